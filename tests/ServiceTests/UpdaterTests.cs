/*
 * Builds an older panel.db from schema.sql, then runs the updater with its downloads going through
 * the fixture's local server. It checks that update.txt arrives, that the missing table and column
 * are added, and that another schema pass inserts no duplicate seed rows.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Setup_update;
using Xunit;

// The updater update.exe: package from the update server stand-in, then panel.db brought up to schema.sql.
public class UpdaterTests : IClassFixture<StubServer>
{
    static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;

    // An older panel.db: the shipped schema without the table t_systemset (and its row) and without t_site.nfspath.
    public UpdaterTests(StubServer stub)
    {
        File.Delete(Path.Combine(baseDir, "panel.db"));
        File.Delete(Path.Combine(baseDir, "update.txt"));
        string schema = File.ReadAllText(Path.Combine(baseDir, "schema.sql"));
        // The regex drops each CREATE TABLE or INSERT INTO statement for t_systemset up to its
        // semicolon, and \b keeps longer table names from matching.
        PublicClass.OperationDB(Regex.Replace(schema, @"(CREATE TABLE|INSERT INTO) t_systemset\b[^;]*;", "").Replace("isrewrite TEXT, nfspath TEXT", "isrewrite TEXT"));
    }

    [Fact]
    public void UpdateUnzipsThePackageAndAddsMissingTablesAndColumns()
    {
        Assert.False(PublicClass.IsTableExist("t_systemset"));
        Assert.True(PublicClass.IsTableExist("t_site"));
        Assert.False(PublicClass.IsTableColExist("t_site", "nfspath"));
        Assert.True(PublicClass.IsTableColExist("t_newbackrule", "nfspath"));

        Assert.True(UpdateForm.RunUpdate(text => { }));

        Assert.True(File.Exists(Path.Combine(baseDir, "update.txt")));
        Assert.True(PublicClass.IsTableColExist("t_site", "nfspath"));
        Assert.Equal(1, PublicClass.IsTableDataExist("select * from t_systemset where id='sys1001'"));
        // UpdateDB run a second time must not insert the seed rows again.
        UpdateForm.UpdateDB();
        Assert.Equal(1, PublicClass.IsTableDataExist("select * from t_systemset"));
        Assert.Equal(1, PublicClass.IsTableDataExist("select * from t_user"));
    }
}
