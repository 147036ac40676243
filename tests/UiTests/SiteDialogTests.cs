/*
 * Drives the website section's pages and dialogs directly and checks what they leave behind: IIS
 * sites, folders, t_site rows, nginx and Apache config files, the mail template files and cloud
 * backups. xUnit builds a new instance for each test. The constructor clears panel.db and
 * nginxpro.xml, creates a unique temporary folder holding site1, and inserts site1 into t_site
 * with siteid 7. Dispose removes the folder and nginxpro.xml again. Private controls are reached
 * by name through Field, so a renamed control fails only at run time. IIS configuration and the
 * application folder outlive a test, so the tests use unique names there or clean up in finally
 * blocks.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Common;
using Microsoft.Web.Administration;
using Model;
using NewSetup;
using NewSetup.EmailClassFile;
using NewSetup.websit;
using Xunit;

namespace UiTests
{
    // The website section's pages and dialogs whose job ends in data the panel keeps, on a temporary
    // folder with a site "site1" (index.html) in t_site and a fresh panel.db per test.
    public class SiteDialogTests : IClassFixture<StubServer>, IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) keeps runs from sharing or reusing a
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sitedlg-" + Guid.NewGuid().ToString("N"));
        readonly string site1;

        public SiteDialogTests(StubServer stub)
        {
            // File.Delete does nothing when the file is missing, so a first run needs no existing
            // database.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
            File.Delete(Path.Combine(Application.StartupPath, "nginxpro.xml"));
            site1 = Path.Combine(dir, "site1");
            Directory.CreateDirectory(site1);
            File.WriteAllText(Path.Combine(site1, "index.html"), "<h1>site1</h1>");
            // Id '7' is the id the DelSite and SiteRestore tests pass. The path is bound as a
            // parameter, so characters in the temp path cannot break the SQL text.
            SQLiteHelperClass.ExecuteNonQuery("insert into t_site (siteid, sitename, sitepath) values ('7', 'site1', @p)", new SQLiteParameter("@p", site1));
        }

        public void Dispose()
        {
            // Recursive delete. It still works after the DelSite test has removed site1, because
            // site1's parent folder remains.
            Directory.Delete(dir, true);
            File.Delete(Path.Combine(Application.StartupPath, "nginxpro.xml"));
        }

        /// <summary>
        /// Reads a private instance field by reflection. An unknown name makes GetField return null
        /// and the call throw NullReferenceException. A wrong T throws InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Looks in the system.applicationHost/sites section for an entry whose name matches
        /// exactly. Each call opens its own ServerManager and disposes it.
        /// </summary>
        static bool IISHasSite(string name)
        {
            using (ServerManager sm = new ServerManager())
            {
                return sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection().Any(s => (string)s["name"] == name);
            }
        }

        [Fact]
        public void DelSite_RemovesIISSiteFolderAndTSiteRow()
        {
            // IIS sites are machine-wide and persist, so each run adds a site under a fresh name.
            string name = "del" + Guid.NewGuid().ToString("N");
            CreateSite.AddIISSite(name, site1, "8081");
            Assert.True(IISHasSite(name));
            // The first delete succeeds. The next asserts show that it removed the IIS site, the
            // site1 folder and the t_site row for id 7.
            Assert.Equal("站点删除成功！", new DelSite(name, site1, "7").DeleteSite(true, false));
            Assert.False(IISHasSite(name));
            Assert.False(Directory.Exists(site1));
            Assert.Null(BLLSiteClass.GetSiteBySID("7"));
            // Repeating the delete for the now-missing site, with the first flag false, returns
            // the failure message.
            Assert.Equal("站点删除失败！", new DelSite(name, site1, "7").DeleteSite(false, false));
        }

        [Fact]
        public void WebPassManage_SetsTheWebPanelAccountSiteManageChecks()
        {
            WebPassManage wpm = new WebPassManage();
            // The two passwords differ only in their last letter. The mismatch is rejected before
            // anything is stored, as the still-empty upwd of user10010 shows next.
            Assert.Equal("两次输入的密码不一致", wpm.SavePass("Pa55word", "Pa55wore"));
            Assert.Equal("", BLLUserClass.GetUserByID("user10010").upwd);
            Assert.Equal("web面板密码设置成功", wpm.SavePass("Pa55word", "Pa55word"));
            T_User user = BLLUserClass.GetUserByID("user10010");
            // Saving also sets the account name to administrator. GetUser with the plain password
            // finding the user shows that the stored value passes GetUser's check.
            Assert.Equal("administrator", user.uname);
            Assert.NotNull(BLLUserClass.GetUser("user10010", "Pa55word"));
        }

        [Fact]
        public void MailTemp_SavesTheTemplateThroughEmailClass_AndReadsItBack()
        {
            // Both template files sit in the application's startup folder, not the temp folder, so
            // finally deletes them.
            string xml = Path.Combine(Application.StartupPath, "EmailXml.xml"), html = Path.Combine(Application.StartupPath, "EmailXml.html");
            MailTemp edit = new MailTemp();
            edit.Show();
            Field<TextBox>(edit, "txtAddresser").Text = "no-reply@example.com";
            Field<TextBox>(edit, "txtPwd").Text = "code123";
            Field<RadioButton>(edit, "rbday7").Checked = true;
            Field<TextBox>(edit, "txtName").Text = "运维";
            Field<TextBox>(edit, "txTitle").Text = "站点即将到期";
            Field<TextBox>(edit, "txtsmtp").Text = "smtp.example.com";
            Field<McDull.Windows.Forms.HTMLTextBox>(edit, "htmlTextBoxBody").Text = "<p>请续费</p>";
            try
            {
                // BuildMessage performs the save and returns a message that contains the success
                // text.
                Assert.Contains("保存成功", edit.BuildMessage());
                edit.Close();
                // Mono's DateTimePicker rejects the date text MailTemp_Load sets first, so the form cannot
                // load here; the fields are read back the way Load splits them.
                EmailClass hc = Field<EmailClass>(edit, "hc");
                // Fields are split on the fullwidth '＃', not ASCII '#'. Index 2 is "7" because
                // rbday7 was checked.
                string[] strs = hc.readEmailXml().Split('＃');
                Assert.Equal(new[] { "no-reply@example.com", "code123", "7", "运维", "站点即将到期", "smtp.example.com" }, new[] { strs[0], strs[1], strs[2], strs[3], strs[5], strs[6] });
                // Index 4 holds a time the test never sets, so only its h:m shape is checked.
                Assert.Matches(@"^\d{1,2}:\d{1,2}$", strs[4]);
                Assert.Equal("<p>请续费</p>", hc.readEmailHtml());
            }
            finally
            {
                File.Delete(xml);
                File.Delete(html);
            }
        }

        /// <summary>
        /// Builds nginx/conf and nginx/html under the temp folder. Its nginx.conf has a commented
        /// "#listen 80" before the active "listen 8088". The tests expect 8088, so the reader must
        /// skip the commented line.
        /// </summary>
        string NginxDir()
        {
            string ng = Path.Combine(dir, "nginx");
            Directory.CreateDirectory(Path.Combine(ng, "conf"));
            Directory.CreateDirectory(Path.Combine(ng, "html"));
            File.WriteAllText(Path.Combine(ng, "conf", "nginx.conf"),
                "http {\r\n    server {\r\n        #listen 80;\r\n        listen       8088;\r\n        server_name  localhost;\r\n        location / {\r\n            root   html;\r\n        }\r\n    }\r\n}\r\n");
            return ng;
        }

        // Mono cannot build NginxManaForm's grid (DataGridViewLinkColumn.ActiveLinkColor throws), and
        // the list methods used here touch no control, so the form is taken unconstructed.
        static NginxManaForm NginxList()
        {
            // GetUninitializedObject runs no constructor and no field initializer, so every field
            // is null or default. Any method called on the result must not touch those fields.
            return (NginxManaForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(NginxManaForm));
        }

        [Fact]
        public void NewAddSite_NginxProjectGetsTheConfAndXmlNginxManaFormReads()
        {
            string ng = NginxDir();
            // SaveProject returns null on success. The two CRLF-separated domains come back
            // comma-joined in proDns.
            Assert.Null(new NewAddSite(1, ng, "").SaveProject("proj", "", "", "a.com\r\nb.com", "ftp1"));
            string path = ng + "\\html\\proj";
            Assert.True(Directory.Exists(Path.Combine(ng, "html", "proj")));
            NginxManaForm list = NginxList();
            // getnginxnode returns one string, "name,path,port", for the named project.
            Assert.Equal("proj," + path.Replace("/", "\\") + ",8088", list.getnginxnode(ng, "proj"));
            ProjectList p = Assert.Single(list.readnginxxml());
            Assert.Equal(new[] { "proj", "a.com,b.com", "8088", path, "ftp1" }, new[] { p.proName, p.proDns, p.proPort, p.proPath, p.ftpPwd });
        }

        [Fact]
        public void NginxManaForm_SyncWritesConfAndXmlForEachProjectFolder()
        {
            string ng = NginxDir();
            // A project folder "old" exists before the sync with no conf file or xml entry.
            Directory.CreateDirectory(Path.Combine(ng, "html", "old"));
            NginxManaForm list = NginxList();
            Assert.Equal("同步成功", list.syncnginxxml(ng + "\\html", ng));
            Assert.True(File.Exists(Path.Combine(ng, "conf", "vhosts_conf", "old.conf")));
            ProjectList p = Assert.Single(list.readnginxxml());
            // With no domain given, proDns becomes "localhost:8088", taken from nginx.conf's
            // server_name and listen.
            Assert.Equal(new[] { "old", "localhost:8088", "8088" }, new[] { p.proName, p.proDns, p.proPort });
        }

        [Fact]
        public void ApacheCrtSite_WritesTheVhostApacheSiteDelDeletes_AndTheTSiteRow()
        {
            string apache = Path.Combine(dir, "Apache24");
            string path = Path.Combine(dir, "www", "site2");
            // The Apache root is passed with a trailing backslash.
            ApacheCrtSite page = new ApacheCrtSite(apache + "\\");
            // site1 is already in t_site from the constructor, so the name is rejected before any
            // file is written.
            Assert.Equal("站点site1已存在", page.crtsite("site1", path, "80", "", "", "", "index.html", "false", "", "0", ""));
            Assert.Null(page.crtsite("site2", path, "80", "a.com\r\nwww.a.com\r\na.com", "", "", "index.html,index.php", "true", "", "0", ""));
            string vhost = File.ReadAllText(Path.Combine(apache, "conf", "vhost", "site2.conf"));
            Assert.Contains("DocumentRoot \"" + path + "\"", vhost);
            Assert.Contains("ServerAlias a.com www.a.com", vhost);
            Assert.Contains("RewriteEngine On", vhost);
            Assert.True(Directory.Exists(path));
            T_Site site = BLLSiteClass.GetSiteBySName("site2");
            // The new row gets siteid 8, one past the 7 inserted by the constructor.
            Assert.Equal(new[] { "8", "a.com", "a.com,www.a.com", path, "true" }, new[] { site.siteid, site.sitedns, site.sitednslist, site.sitepath, site.isrewrite });
        }

        // A new Apache port changes only the first active Listen line; the CRLF file keeps its other bytes.
        [Fact]
        public void ModApachePort_ChangesTheListenLineOfHttpdConf()
        {
            string apache = Path.Combine(dir, "Apache24") + "\\";
            string conf = Path.Combine(dir, "Apache24", "conf", "httpd.conf");
            Directory.CreateDirectory(Path.GetDirectoryName(conf));
            // The "#Listen 12" line comes before the active "Listen 80", to show that commented
            // lines are passed over.
            File.WriteAllText(conf, "ServerRoot \"x\"\r\n#Listen 12\r\nListen 80\r\nDocumentRoot y\r\n");
            Assert.True(new ModApachePort(apache, "Apache2.4").modconfport(apache, "8080"));
            Assert.Equal("ServerRoot \"x\"\r\n#Listen 12\r\nListen 8080\r\nDocumentRoot y\r\n", File.ReadAllText(conf));
        }

        [Fact]
        public void SiteRestore_PutsTheNewestCloudBackupBackIntoTheSite()
        {
            // Stores the StubServer keys and user in settings row sys1001, which the cloud calls
            // below read.
            T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
            sys.sys_access = StubServer.AK;
            sys.sys_secret = StubServer.SK;
            sys.clouduname = StubServer.User;
            BLLSystemSetClass.ModifySystemSet(sys);
            // Before any backup exists, the restore reports that the cloud has none for this site.
            Assert.Equal("云端没有该站点的备份", new SiteRestore("7", "site1", site1).RestoreCloud());
            Assert.NotEmpty(BackSiteAndDBClass.backupSiteToCloud("site1", site1, StubServer.AK, StubServer.SK, StubServer.User));
            // Overwrites the page so that the restored content can be told apart from the current
            // content.
            File.WriteAllText(Path.Combine(site1, "index.html"), "defaced");
            Assert.Equal("还原成功", new SiteRestore("7", "site1", site1).RestoreCloud());
            Assert.Equal("<h1>site1</h1>", File.ReadAllText(Path.Combine(site1, "index.html")));
        }

        [Fact]
        public void IpRestriction_KeepsTheSiteIPListInIIS()
        {
            string name = "ip" + Guid.NewGuid().ToString("N");
            // Saves allow mode (true) with two IPs under a unique site name, since the rules are
            // kept in IIS.
            Assert.Equal("IP访问限制保存成功", new IpRestriction("9", name, site1).SaveRules(true, new[] { "10.0.0.1", "10.0.0.2" }));
            IpRestriction load = new IpRestriction("9", name, site1);
            // A new dialog for the same site shows the saved rules once shown: allow checked and
            // both IPs in saved order.
            load.Show();
            Assert.True(Field<RadioButton>(load, "rballow").Checked);
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, Field<ListBox>(load, "lstip").Items.Cast<string>());
            load.Close();
        }
    }
}
