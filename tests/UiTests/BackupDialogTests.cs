/*
 * Drives the panel's backup and restore dialogs directly, with the fixture's server holding cloud
 * storage and its command stub recording shell commands. Private controls and handlers are reached
 * by name through Field and Call, so renaming one breaks these tests only at run time. Tests that
 * touch the cloud first write the stub account into settings row sys1001. Archives are checked by
 * unzipping them and comparing both files of site1.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Common;
using Model;
using NewSetup;
using NewSetup.websit;
using Xunit;

namespace UiTests
{
    // The backup and restore dialogs opened from SiteBack, QuickBack and ReDb, with a site folder
    // "site1" (index.html, css/a.css) and a fresh panel.db per test.
    public class BackupDialogTests : IClassFixture<StubServer>, IDisposable
    {
        readonly StubServer stub;
        readonly string dir = Path.Combine(Path.GetTempPath(), "backupdlg-" + Guid.NewGuid().ToString("N"));
        readonly string site1;

        public BackupDialogTests(StubServer stub)
        {
            this.stub = stub;
            // Deleting panel.db beside the binary gives each test a database without rules or
            // sites left over from earlier tests.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
            site1 = Path.Combine(dir, "site1");
            Directory.CreateDirectory(Path.Combine(site1, "css"));
            File.WriteAllText(Path.Combine(site1, "index.html"), "<h1>site1</h1>");
            File.WriteAllText(Path.Combine(site1, "css", "a.css"), "body{}");
            SQLiteHelperClass.ExecuteNonQuery("insert into t_site (sitename, sitepath) values ('site1', @p)", new SQLiteParameter("@p", site1));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static T Field<T>(object o, string name)
        {
            // Looks up a private instance field by its exact name; with a wrong name GetField
            // returns null and the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            // Exceptions raised by the invoked handler come back wrapped in
            // TargetInvocationException.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        void BindCloudAccount()
        {
            T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
            sys.sys_access = StubServer.AK;
            sys.sys_secret = StubServer.SK;
            sys.clouduname = StubServer.User;
            BLLSystemSetClass.ModifySystemSet(sys);
        }

        void AssertHoldsSite1(string zip)
        {
            // Unzips into a folder named after the archive, so that several archives in one test
            // don't collide.
            string target = Path.Combine(dir, "unzipped-" + Path.GetFileName(zip));
            Assert.True(ZipClass.UnZip(zip, target));
            Assert.Equal("<h1>site1</h1>", File.ReadAllText(Path.Combine(target, "index.html")));
            Assert.Equal("body{}", File.ReadAllText(Path.Combine(target, "css", "a.css")));
        }

        [Fact]
        public void LocalBack_ZipsSitesFoundInTSite_AndNamesTheMissingOnes()
        {
            string bak = Path.Combine(dir, "bak");
            LocalBack local = new LocalBack(bak, "site1,gone", "");
            // Only names found in t_site are zipped; "gone" is reported in the message with a
            // trailing space.
            Assert.Equal("以下站点备份失败：gone ", local.BackSites(bak));
            AssertHoldsSite1(Assert.Single(Directory.GetFiles(bak, "site1-*.zip")));
        }

        [Fact]
        public void ModBackRule_ChangesTheRuleQuickBackLists()
        {
            // The rule has cycle "0" and time "3", so the dialog must show hour 3 as combo index
            // 3.
            BLLNewBackRuleClass.AddNewBackRule("site1", "0", "0", "baklocal", "D:\\bak\\", "", "3", null);
            ModBackRule mod = new ModBackRule(BLLNewBackRuleClass.GetNewBackRuleDataList("0")[0].id);
            Assert.Equal(3, Field<ComboBox>(mod, "comtime").SelectedIndex);
            Field<ComboBox>(mod, "comcycle").SelectedIndex = 1;
            Field<ComboBox>(mod, "comrule").SelectedItem = "周三";
            Field<ComboBox>(mod, "comtime").SelectedIndex = 5;
            Call(mod, "btnsave_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, mod.DialogResult);

            QuickBack quick = new QuickBack();
            // After saving cycle 1 with 周三 and index 5, the rule lists under cycle "1" as 周三 and
            // 5点, and no longer under "0".
            Call(quick, "bind", "1");
            DataGridViewRow row = Assert.Single(Field<DataGridView>(quick, "dgvbaklist").Rows.Cast<DataGridViewRow>());
            Assert.Equal(new object[] { "1", "[备份站点]site1", "周三", "5点", "本地" }, row.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
            Assert.Empty(BLLNewBackRuleClass.GetNewBackRuleDataList("0"));
        }

        [Fact]
        public void FrmUpload_SiteLandsInTheCloudUnderSiteBackupFolder()
        {
            BindCloudAccount();
            frmUpload upload = new frmUpload(null, new[] { "site1" }, 1, "site1", "");
            Assert.Equal("备份成功！", upload.Upload());
            string folder = Assert.Single(Directory.GetDirectories(Path.Combine(stub.DataDir, "buckets"), "site1站点备份", SearchOption.AllDirectories));
            AssertHoldsSite1(Assert.Single(Directory.GetFiles(folder, "site1-*.zip")));
        }

        // A MySQL dump db1-201601020304.sql zipped into the account's "db1数据库备份" folder, as
        // BackSiteAndDBClass.backMysqlToCloud leaves it; returns getBkt's listing.
        string UploadDbBackup()
        {
            BindCloudAccount();
            // webBackup gives the account's backup bucket; the zipped dump is uploaded into its
            // db1数据库备份 folder.
            string bucket = CloudUtil.webBackup(StubServer.AK, StubServer.SK, StubServer.User);
            string sql = Path.Combine(dir, "db1-201601020304.sql");
            File.WriteAllText(sql, "create table t (id int);");
            ZipClass.Zip(sql, Path.Combine(dir, "db1-201601020304.zip"));
            CloudUtil.createFolder(StubServer.AK, StubServer.SK, bucket, "db1数据库备份", "");
            Assert.NotEmpty(CloudUtil.uploadFileNoGetUrl(StubServer.AK, StubServer.SK, bucket, Path.Combine(dir, "db1-201601020304.zip"), "db1-201601020304.zip", "db1数据库备份"));
            return GetSysClass.getBkt("db1");
        }

        [Fact]
        public void ImportOrExport_DownloadsTheCloudBackup_AndFeedsItsSqlToMysql()
        {
            // In getBkt's listing, the second comma field after the first '#' is the download URL
            // used here.
            string url = UploadDbBackup().Split('#')[1].Split(',')[1];
            ImportOrExport import = new ImportOrExport("root", "pw", "db1", url, "db1-201601020304.zip", "C:\\mysql\\");
            Assert.Equal("还原成功", import.Import());
            // The restore is checked through the command line the cmd stub logged: mysql from the
            // install folder's bin, port 3306, fed the extracted .sql under Backup.
            Assert.Contains("\"C:\\mysql\\bin\\mysql\" -u\"root\" -p\"pw\" -P3306 \"db1\" < \"" + AppDomain.CurrentDomain.BaseDirectory + "Backup", File.ReadAllText(stub.CmdLog));
            Assert.Contains("db1-201601020304.sql\" 2>&1", File.ReadAllText(stub.CmdLog));
            // An empty install path gives the install-path failure message.
            Assert.Equal("还原失败，无法获取MySQL安装路径", new ImportOrExport("root", "pw", "db1", url, "db1-201601020304.zip", "").Import());
        }

        // 网站搬家's upload refused by the storage (a wrong key): its error shows, no completion message.
        [Fact]
        public void BackDataForm_RefusedUpload_ShowsNoCompletion()
        {
            string zip = Path.Combine(dir, "move.zip");
            ZipClass.Zip(site1, zip);
            BackDataForm form = new BackDataForm("0", "");
            form.Show();
            List<string> shown = new List<string>();
            // uploadZip blocks while its message boxes are modal, but their message loop still
            // runs this timer, which records each box's title and closes it.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToArray())
                {
                    shown.Add(box.Text);
                    box.Close();
                }
            };
            closer.Start();
            Call(form, "uploadZip", zip, "move.zip", "网站搬家", "wrong-ak", "wrong-sk", "nobucket");
            closer.Stop();
            form.Close();
            // Exactly one box, the notice, shows that no completion message followed the refused
            // upload.
            Assert.Equal(new[] { "温馨提示" }, shown);
        }

        [Fact]
        public void ReDbCloud_ListsTheCloudBackupsOfTheDatabase()
        {
            ReDbCloud cloud = new ReDbCloud("db1", UploadDbBackup(), "mssql");
            cloud.Show();
            try
            {
                ComboBox list = Field<ComboBox>(cloud, "comdbsource");
                // The first item is a prompt, followed by each file in the database's cloud folder
                // by name; the selected value is its escaped address.
                Assert.Equal(new[] { "请选择还原文件", "db1-201601020304.zip" }, list.Items.Cast<object>().Select(i => i.ToString()));
                list.SelectedIndex = 1;
                Assert.EndsWith("/db1数据库备份/db1-201601020304.zip", Uri.UnescapeDataString(list.SelectedValue.ToString()));
            }
            finally
            {
                cloud.Close();
            }
        }
    }
}
