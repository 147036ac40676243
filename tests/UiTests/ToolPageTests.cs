/*
 * Exercises pages outside the website section: cloud login, FTP accounts, SQL Server sync,
 * dead-link scan, panel upgrade, firewall and the environment installer. The constructor deletes
 * panel.db for each test. There is no Dispose, so files a test writes into the application folder
 * stay unless it removes them. Pages are driven through private fields and methods by reflection
 * (Field, Call), so renamed members fail only at run time. Command lines handed to cmd are checked
 * by reading the StubServer's CmdLog file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Common;
using Microsoft.Win32;
using NewSetup;
using Xunit;

namespace UiTests
{
    // The cloud member login, the FTP and firewall pages and the environment installer, with a
    // fresh panel.db per test.
    public class ToolPageTests : IClassFixture<StubServer>
    {
        readonly StubServer stub;

        public ToolPageTests(StubServer stub)
        {
            this.stub = stub;
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a private instance method and returns its result boxed, or null for void. An
        /// exception thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void VipLogin_StoresTheKeysTheServiceReturns_AndRaisesTheName()
        {
            string raised = null;
            VipLogin login = new VipLogin("");
            // The event passes the logged-in name, which the lambda captures for the assert.
            login.LoginNameEvent += v => raised = v;
            login.Show();
            Field<TextBox>(login, "txtuser").Text = StubServer.User;
            Field<TextBox>(login, "txtpwd").Text = StubServer.Password;
            // The login completes inside PerformClick, since the event has fired and the form is
            // disposed by the next lines.
            Field<Button>(login, "btnlogin").PerformClick();
            Assert.Equal(StubServer.User, raised);
            Assert.True(login.IsDisposed);
            // The stored binding is key, secret and user joined by semicolons.
            Assert.Equal(StubServer.AK + ";" + StubServer.SK + ";" + StubServer.User, GetSysClass.readBindUser());
            Assert.True(GetSysClass.Islogin());
        }

        [Fact]
        public void FTPManage_AddChangeDelete_ChangeTFtpAndTheFtpServerAsTheListShows()
        {
            // IIS FTP (no FileZilla service here): the account is the Windows account, and the
            // Windows-only provider stops the save before anything is written.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");
            // A minimal applicationHost.config with one ftp site at D:\ftp bound to port 21,
            // written to the base directory.
            File.WriteAllText(config, "<configuration><system.applicationHost><sites><site name=\"ftp\">" +
                "<application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"D:\\ftp\" /></application>" +
                "<bindings><binding protocol=\"ftp\" bindingInformation=\"*:21:\" /></bindings></site></sites></system.applicationHost></configuration>");
            string fz = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fz");
            Directory.CreateDirectory(fz);
            string xml = Path.Combine(fz, "FileZilla Server.xml");
            File.WriteAllText(xml, "<FileZillaServer><Users /></FileZillaServer>");
            const string service = "SYSTEM\\CurrentControlSet\\Services\\FileZilla Server";
            try
            {
                FTPManage page = new FTPManage();
                // The IIS FTP save fails with the error prefix. No t_ftp row of type "ms" and no
                // virtual directory is created.
                Assert.StartsWith("FTP服务器设置失败：", (string)Call(page, "saveftp", "ftp1", "pw1", @"D:\ftp1", "3"));
                Assert.Empty(BLLFTPClass.GetDataList("ms"));
                Assert.Empty(PublicClass.VirtualDirectoryList());

                // FileZilla Server: the user in its Server.xml, found through the service's ImagePath.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service))
                {
                    key.SetValue("ImagePath", "\"" + fz.Replace('/', '\\') + "\\FileZilla Server.exe\"");
                }
                // Switches the page to FileZilla mode by setting its private ftptype field
                // directly.
                page.GetType().GetField("ftptype", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, "fz");
                DataGridView grid = Field<DataGridView>(page, "dgvftp");
                Assert.Equal("FTP账号添加成功", Call(page, "saveftp", "ftp1", "pw1", @"D:\ftp1", "3"));
                // Saving an existing name again is a modification: the new password, folder and
                // permission replace the old ones.
                Assert.Equal("FTP账号修改成功", Call(page, "saveftp", "ftp1", "pw2", @"D:\ftp2", "1"));
                Call(page, "bind");
                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // Permission "1" shows as 只读 in the third column.
                Assert.Equal(new object[] { "ftp1", @"D:\ftp2", "只读" }, row.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
                Assert.Equal("pw2", Assert.Single(BLLFTPClass.GetDataList("fz")).ftppwd);
                // ReadFileZillaXml lists each user as "name,folder".
                Assert.Equal(new[] { @"ftp1,D:\ftp2" }, PublicClass.ReadFileZillaXml(xml));

                Call(page, "delftp", "ftp1");
                Call(page, "bind");
                Assert.Empty(grid.Rows);
                Assert.Empty(BLLFTPClass.GetDataList("fz"));
                Assert.Empty(PublicClass.ReadFileZillaXml(xml));
            }
            finally
            {
                // With false, DeleteSubKeyTree does not throw when the key is absent, so cleanup
                // works even if the test failed before creating it.
                Registry.LocalMachine.DeleteSubKeyTree(service, false);
                File.Delete(config);
            }
        }

        // 死链检测 on a five-page site with two dead links: the scan reaches every page and lists both.
        // With SQL Server out of reach (none runs here) the SQL Server page's sync reports the error
        // and keeps the databases it stored.
        [Fact]
        public void SQLServerSync_WithoutTheServer_KeepsTheStoredDatabases()
        {
            // AddDB returns 1 when the database is stored.
            Assert.Equal(1, DBRootOperat.AddDB("shopdb", "", "mssql", "administrator"));
            Assert.NotEqual("同步成功", new SQLServer().MSSQLDataSync());
            Assert.NotNull(BLLDBClass.GetDBByName("shopdb", "mssql"));
        }

        [Fact]
        public void CheckDieHref_ScansEveryPageAndListsTheDeadLinks()
        {
            // An HTTP/1.0 server, as simple local ones are: a response left open keeps its connection.
            TcpListener site = new TcpListener(IPAddress.Loopback, 0);
            site.Start();
            int port = ((IPEndPoint)site.LocalEndpoint).Port;
            // The root links p1 to p4 and gone1, and p1 to p4 link in a chain. gone2 is reached
            // only through p4, so listing it shows the scan got to the last page.
            Dictionary<string, string> pages = new Dictionary<string, string>
            {
                { "/", "<a href=\"p1.html\">1</a><a href=\"p2.html\">2</a><a href=\"p3.html\">3</a><a href=\"p4.html\">4</a><a href=\"gone1.html\">img</a>" },
                { "/p1.html", "<a href=\"p2.html\">2</a>" },
                { "/p2.html", "<a href=\"p3.html\">3</a>" },
                { "/p3.html", "<a href=\"p4.html\">4</a>" },
                { "/p4.html", "<a href=\"gone2.html\">y</a>" },
            };
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient c = site.AcceptTcpClient())
                        using (StreamReader request = new StreamReader(c.GetStream()))
                        {
                            // The request line has the form "GET /path HTTP/1.x", so the second
                            // token is the path.
                            string html, path = request.ReadLine().Split(' ')[1];
                            // Reads and discards the request headers up to the blank line that
                            // ends them.
                            while (request.ReadLine() != "") { }
                            // Unknown paths, gone1.html and gone2.html among them, get a 404 with
                            // an empty body.
                            string status = pages.TryGetValue(path, out html) ? "200 OK" : "404 Not Found";
                            byte[] body = Encoding.UTF8.GetBytes(html ?? "");
                            // Content-Length tells the client where the body ends. The using
                            // blocks then close the connection after each reply.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: text/html\r\nContent-Length: " + body.Length + "\r\n\r\n");
                            c.GetStream().Write(head, 0, head.Length);
                            c.GetStream().Write(body, 0, body.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true }.Start();
            CheckDieHref page = new CheckDieHref();
            try
            {
                page.Show();
                Field<TextBox>(page, "txtaddress").Text = "127.0.0.1:" + port;
                // Scans on a pool thread while this UI thread pumps messages with DoEvents, so the
                // page's control updates can be processed.
                Task scan = Task.Run(() => Call(page, "checkURL", new List<string> { "http://127.0.0.1:" + port }));
                // Waits at most 1500 × 20 ms = 30 s.
                for (int i = 0; i < 1500 && !scan.IsCompleted; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(scan.IsCompleted);
                ListBox list = Field<ListBox>(page, "lstresult");
                string[] results = list.Items.Cast<string>().ToArray();
                Assert.Contains(results, r => r.StartsWith("http://127.0.0.1:" + port + "/gone1.html[检测结果]"));
                Assert.Contains(results, r => r.StartsWith("http://127.0.0.1:" + port + "/gone2.html[检测结果]"));
                Assert.Equal("打不开页面总数：2", Field<Label>(page, "lbErr").Text);
                // A dead link whose text holds "img" but no image tag shows no picture.
                list.SelectedItem = results.Single(r => r.EndsWith("里面的：img"));
                Call(page, "lstresult_Click", list, EventArgs.Empty);
                Assert.Null(Field<PictureBox>(page, "picimg").Image);
            }
            finally
            {
                page.Close();
                site.Stop();
            }
        }

        // Under Mono the web panel's site is not found (its path is read through IIS:// only), so
        // nothing is unpacked.
        [Fact]
        public void WebUpgrade_WhenTheSiteIsNotFound_ReportsFailure()
        {
            WebUpgrade web = new WebUpgrade();
            web.Show();
            Field<Button>(web, "btnupgrade").PerformClick();
            // Up to 600 × 50 ms = 30 s for the form to close itself after the failed upgrade.
            for (int i = 0; i < 600 && !web.IsDisposed; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(web.IsDisposed);
            // upgzt holds the outcome text the form set before closing.
            Assert.Equal("升级失败", web.upgzt);
        }

        [Fact]
        public void FireWallManage_HandsNetshLinesToCmd()
        {
            // The page is added to a Form as a control and the form is shown before it is driven.
            Form host = new Form();
            FireWallManage page = new FireWallManage();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<TextBox>(page, "txtname").Text = "web8080";
                Field<TextBox>(page, "txtport").Text = "8080";
                Field<Button>(page, "btnadd").PerformClick();
                // The first row is FTP, not enabled here, so its cell opens it.
                Call(page, "dgvfirewall_CellClick", null, new DataGridViewCellEventArgs(5, 0));
                string[] lines = File.ReadAllLines(stub.CmdLog);
                Assert.Contains("netsh firewall show portopening", lines);
                // Adding writes a netsh line that enables the given port under the given name.
                Assert.Contains("netsh firewall set portopening all 8080 \"web8080\" enable", lines);
                Assert.Contains("netsh firewall set portopening all 21 \"FTP\" enable", lines);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void KeyInstall_NoShowAgain_WritesIsShow()
        {
            string isshow = Path.Combine(Application.StartupPath, "isshow.txt");
            File.Delete(isshow);
            KeyInstall install = new KeyInstall();
            // Setting Checked raises the checkbox handler at once, which writes isshow.txt. Trim
            // allows a trailing newline.
            Field<CheckBox>(install, "chknoshow").Checked = true;
            Assert.Equal("1", File.ReadAllText(isshow).Trim());
        }

        // 一键安装环境's MySQL: the package from the mirror unpacks under the data disk's zzidcconf,
        // my.ini gets its folder and the service lines go to cmd.
        [Fact]
        public void KeyInstall_InstallMySQL_UnpacksThePackageAndInstallsTheService()
        {
            try
            {
                Assert.Equal("MySQL安装完成", KeyInstall.InstallMySQL());
                // InstallMySQL unpacks under KeyInstall.Root + "mysql\\", and my.ini's basedir
                // points there.
                string dir = KeyInstall.Root + "mysql\\";
                Assert.Contains("basedir=\"" + dir + "\"", File.ReadAllText(dir + "my.ini"));
                Assert.Contains("\"" + dir + "bin\\mysqld.exe\" --install MySQL --defaults-file=\"" + dir + "my.ini\"", File.ReadAllLines(stub.CmdLog));
            }
            finally
            {
                // Under Mono the data disk is C:\, unpacked into ./C:/ (and literal C:\ folders) here.
                foreach (string d in Directory.GetDirectories(Environment.CurrentDirectory, "C:*"))
                {
                    Directory.Delete(d, true);
                }
            }
        }
    }
}
