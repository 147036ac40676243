using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NewSetup;
using Xunit;

namespace UiTests
{
    // The main window: each MenuHeader tab puts its left menu into Panel1, and that menu its
    // first page into Panel2.
    public class ShellTests
    {
        static void Click(Control parent, string button)
        {
            ((Button)parent.Controls.Find(button, true)[0]).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void MainForm_TabsSwitchLeftMenuAndFirstPage()
        {
            MainForm mf = new MainForm();
            // Pages tell of what this machine lacks in message boxes, and the 环境检测管理 tab offers
            // the environment installer; each such window is closed here.
            List<Form> closed = new List<Form>();
            Timer closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f != mf && !(f is WaitForm)) { closed.Add(f); f.Close(); break; } };
            closer.Start();
            mf.Show();
            Application.DoEvents();
            try
            {
                Assert.IsType<WebSiteLeft>(mf.splitContainer1.Panel1.Controls[0]);
                Assert.IsType<SiteManage>(mf.splitContainer1.Panel2.Controls[0]);

                Click(mf.menuHeader1, "btndb");
                Assert.IsType<DbLeft>(mf.splitContainer1.Panel1.Controls[0]);
                Assert.IsType<MySQL>(mf.splitContainer1.Panel2.Controls[0]);
                // The MySQL database list restores a database through ReDb's MySQL branch.
                Common.DBRootOperat.AddDB("shopdb", "", "mysql", "root");
                Click(mf.splitContainer1.Panel1, "btnmysqldb");
                Assert.IsType<MySQLDbList>(mf.splitContainer1.Panel2.Controls[0]);
                DataGridView grid = (DataGridView)mf.splitContainer1.Panel2.Controls.Find("dgvmysqllist", true)[0];
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "shopdb").Index;
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(3, row) });
                ReDb redb = (ReDb)closed.Last();
                Assert.Equal("shopdb", typeof(ReDb).GetField("dbname", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(redb));
                Assert.Equal("mysql", typeof(ReDb).GetField("dbtype", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(redb));

                Click(mf.menuHeader1, "btnsys");
                Assert.IsType<SettingLeft>(mf.splitContainer1.Panel1.Controls[0]);
                Assert.IsType<CommonTools>(mf.splitContainer1.Panel2.Controls[0]);

                // Without a running IIS the image tab only says so and keeps the current menu.
                Click(mf.menuHeader1, "btnimg");
                Assert.IsType<SettingLeft>(mf.splitContainer1.Panel1.Controls[0]);
                ImageCloudLeft imageLeft = new ImageCloudLeft();
                mf.splitContainer1.Panel1.Controls.Clear();
                mf.splitContainer1.Panel1.Controls.Add(imageLeft);
                Assert.IsType<ImgCloud>(mf.splitContainer1.Panel2.Controls[0]);

                Click(mf.menuHeader1, "btnwebsite");
                Assert.IsType<WebSiteLeft>(mf.splitContainer1.Panel1.Controls[0]);
                Assert.IsType<SiteManage>(mf.splitContainer1.Panel2.Controls[0]);
            }
            finally
            {
                closer.Stop();
                mf.Close();
            }
        }

        // 环境检测管理's Apache and Nginx project windows build their link columns and open.
        [Fact]
        public void ApacheAndNginxProjectWindows_OpenWithTheirProjectLists()
        {
            foreach (Form form in new Form[] { new ApacheManaForm(), new NginxManaForm() })
            {
                form.Show();
                Application.DoEvents();
                DataGridView list = (DataGridView)form.Controls.Find("dgwProjectList", true).Single();
                Assert.Equal(8, list.Columns.Count);
                Assert.Equal(System.Drawing.Color.DodgerBlue, ((DataGridViewLinkColumn)list.Columns["btndel"]).ActiveLinkColor);
                form.Close();
            }
        }
    }
}
