/*
 * Runs the backup service's rule checks against a t_site row "shop" whose folder is a temp
 * directory holding one page, and also calls the archive helper and the due-time check directly.
 * Each test instance deletes panel.db beside the test binary before inserting its own row, so
 * rules added by one test don't carry into the next. The cloud test first writes the StubServer
 * account into settings row sys1001, and then looks for the upload in the bucket folders on disk
 * under DataDir.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using autostartService;
using BLL;
using Common;
using Model;
using Xunit;

// The backup service's own rule check (AutoStartService.CheckRules) running rules through BackupUtils.
public class BackupServiceTests : IClassFixture<StubServer>
{
    readonly StubServer stub;
    readonly string site, backto;

    public BackupServiceTests(StubServer stub)
    {
        this.stub = stub;
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
        string root = Path.Combine(Path.GetTempPath(), "bakrule-" + Guid.NewGuid().ToString("N"));
        site = Path.Combine(root, "site");
        backto = Path.Combine(root, "to");
        Directory.CreateDirectory(site);
        Directory.CreateDirectory(backto);
        File.WriteAllText(Path.Combine(site, "index.html"), "hello");
        SQLiteHelperClass.ExecuteNonQuery("insert into t_site (siteid, sitename, sitepath) values ('1', 'shop', @p)", new SQLiteParameter("@p", site));
    }

    static void RunService(DateTime now)
    {
        AutoStartService service = new AutoStartService();
        service.LoadRules();
        // CheckRules runs twice with the same time, and the daily test's Single() requires that a
        // rule already handled in this hour does not back up again.
        service.CheckRules(now);
        service.CheckRules(now);
    }

    [Fact]
    public void DueDailySiteRuleZipsTheSiteIntoItsFolderOncePerHour()
    {
        DateTime now = DateTime.Now;
        // The last argument is the hour, taken from now so that the rule is due at once; the
        // archive name begins with the site name.
        BLLNewBackRuleClass.AddNewBackRule("shop", "0", "0", "baklocal", backto, "", now.Hour.ToString());
        RunService(now);
        string zip = Directory.GetFiles(backto, "shop-*.zip").Single();
        Assert.True(new FileInfo(zip).Length > 0);
    }

    [Fact]
    public void SiteToLocal_WithTheSiteFolderGone_GivesNoArchiveName()
    {
        Assert.Equal("", BackupUtils.backupSiteToLocal("shop", Path.Combine(site, "gone"), backto));
    }

    [Theory]
    [InlineData("1", "周三", "9", "2024-01-03 09:30", true)]
    [InlineData("1", "周三", "9", "2024-01-03 10:30", false)]
    [InlineData("1", "周四", "9", "2024-01-03 09:30", false)]
    [InlineData("2", "5日", "", "2024-01-05 00:10", true)]
    [InlineData("2", "5日", "", "2024-02-06 00:10", false)]
    public void RuleIsDueOnItsDayAndHour(string backfre, string backdate, string backtime, string now, bool due)
    {
        T_NewBackRule rule = new T_NewBackRule { backfre = backfre, backdate = backdate, backtime = backtime };
        // With backfre "1", a day name pairs with an hour: only the matching day at that hour is
        // due, while 10:30 or another day name is not. With backfre "2", "5日" and no hour is due
        // on the fifth but not on the sixth.
        Assert.Equal(due, AutoStartService.IsDue(rule, DateTime.Parse(now)));
    }

    [Fact]
    public void DueCloudSiteRuleUploadsIntoTheSiteBackupFolder()
    {
        SQLiteHelperClass.ExecuteNonQuery("update t_systemset set sys_access=@a, sys_secret=@s, clouduname=@u where id='sys1001'",
            new SQLiteParameter("@a", StubServer.AK), new SQLiteParameter("@s", StubServer.SK), new SQLiteParameter("@u", StubServer.User));
        DateTime now = DateTime.Now;
        BLLNewBackRuleClass.AddNewBackRule("shop", "0", "0", "bakcloud", "", "", now.Hour.ToString());
        RunService(now);
        // AllDirectories is used because the code under test chooses the bucket name; the folder
        // is the site name followed by 站点备份.
        string folder = Directory.GetDirectories(Path.Combine(stub.DataDir, "buckets"), "shop站点备份", SearchOption.AllDirectories).Single();
        Assert.Single(Directory.GetFiles(folder, "shop-*.zip"));
    }
}
