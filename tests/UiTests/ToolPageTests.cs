using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Common;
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

        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void VipLogin_StoresTheKeysTheServiceReturns_AndRaisesTheName()
        {
            string raised = null;
            VipLogin login = new VipLogin("");
            login.LoginNameEvent += v => raised = v;
            login.Show();
            Field<TextBox>(login, "txtuser").Text = StubServer.User;
            Field<TextBox>(login, "txtpwd").Text = StubServer.Password;
            Field<Button>(login, "btnlogin").PerformClick();
            Assert.Equal(StubServer.User, raised);
            Assert.True(login.IsDisposed);
            Assert.Equal(StubServer.AK + ";" + StubServer.SK + ";" + StubServer.User, GetSysClass.readBindUser());
            Assert.True(GetSysClass.Islogin());
        }

        [Fact]
        public void FTPManage_AddChangeDelete_ChangeTFtpAndTheFtpSiteAsTheListShows()
        {
            // No FileZilla service here, so the accounts are IIS FTP ones: a home virtual directory
            // on the FTP site of the IIS configuration.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");
            File.WriteAllText(config, "<configuration><system.applicationHost><sites><site name=\"ftp\">" +
                "<application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"D:\\ftp\" /></application>" +
                "<bindings><binding protocol=\"ftp\" bindingInformation=\"*:21:\" /></bindings></site></sites></system.applicationHost></configuration>");
            try
            {
                FTPManage page = new FTPManage();
                DataGridView grid = Field<DataGridView>(page, "dgvftp");
                Assert.Equal("FTP账号添加成功", Call(page, "saveftp", "ftp1", "pw1", @"D:\ftp1", "3"));
                Assert.Equal("FTP账号修改成功", Call(page, "saveftp", "ftp1", "pw2", @"D:\ftp2", "1"));
                Call(page, "bind");
                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(new object[] { "ftp1", @"D:\ftp2", "只读" }, row.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
                Assert.Equal("pw2", Assert.Single(BLLFTPClass.GetDataList("ms")).ftppwd);
                Assert.Equal(new[] { @"ftp1,D:\ftp2" }, PublicClass.VirtualDirectoryList());

                Call(page, "delftp", "ftp1");
                Call(page, "bind");
                Assert.Empty(grid.Rows);
                Assert.Empty(BLLFTPClass.GetDataList("ms"));
                Assert.Empty(PublicClass.VirtualDirectoryList());
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void FireWallManage_HandsNetshLinesToCmd()
        {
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
            Field<CheckBox>(install, "chknoshow").Checked = true;
            Assert.Equal("1", File.ReadAllText(isshow).Trim());
        }
    }
}
