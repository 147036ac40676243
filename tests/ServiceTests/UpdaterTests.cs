using System;
using System.IO;
using Setup_update;
using Xunit;

// The updater update.exe: package from the update server stand-in, then panel.db brought up to schema.sql.
public class UpdaterTests : IClassFixture<StubServer>
{
    static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;

    public UpdaterTests(StubServer stub)
    {
        File.Delete(Path.Combine(baseDir, "panel.db"));
        File.Delete(Path.Combine(baseDir, "update.txt"));
    }

    [Fact]
    public void UpdateUnzipsThePackageAndAddsMissingTablesAndColumns()
    {
        PublicClass.OperationDB("CREATE TABLE t_site (id TEXT, sitename TEXT)");
        Assert.False(PublicClass.IsTableColExist("t_site", "nfspath"));

        Assert.True(UpdateForm.RunUpdate(text => { }));

        Assert.True(File.Exists(Path.Combine(baseDir, "update.txt")));
        Assert.True(PublicClass.IsTableColExist("t_site", "nfspath"));
        Assert.True(PublicClass.IsTableExist("t_newbackrule"));
        Assert.Equal(1, PublicClass.IsTableDataExist("select * from t_systemset where id='sys1001'"));
        UpdateForm.UpdateDB();
        Assert.Equal(1, PublicClass.IsTableDataExist("select * from t_systemset"));
    }
}
