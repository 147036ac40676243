/*
 * Uploads backups to the bound cloud storage while showing which item is under way on a progress
 * bar, then reports the result and closes. Type 1 backs up sites (paths from t_site when none are
 * given) with BackSiteAndDBClass.backupSiteToCloud into "<site>站点备份"; type 2 dumps MySQL
 * databases with BackSiteAndDBClass.backMysqlToCloud (user name, password pwd) into
 * "<db>数据库备份". QuickBack's batch MySQL backup passes names {"Don't Window"}, which closes the
 * dialog without the result message.
 */
using BLL;
using Common;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class frmUpload : Form
    {
        private string[] sources;
        private string[] names;
        private int type;
        private string uname;
        private string upwd;

        public frmUpload(string[] dataSources, string[] file, int type, string name, string pwd)
        {
            InitializeComponent();
            sources = dataSources;
            names = file;
            this.type = type;
            uname = name;
            upwd = pwd;
        }

        private void frmUpload_Shown(object sender, EventArgs e)
        {
            Thread th = new Thread(() =>
            {
                string msg = Upload();
                Invoke(new Action(() =>
                {
                    if (names == null || names.Length == 0 || names[0] != "Don't Window")
                    {
                        ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
                        smg.Location = SiteManage.GetFormPoint(this, smg);
                        smg.ShowDialog();
                    }
                    Close();
                }));
            });
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Uploads every site or database and returns the message to show.
        /// </summary>
        public string Upload()
        {
            string[] bind = GetSysClass.readBindUser().Split(';');
            if (bind.Length < 3)
            {
                return "请先登录账号";
            }
            string[] items = type == 1 ? names : sources;
            string fail = "";
            for (int i = 0; i < items.Length; i++)
            {
                state(i, items.Length, "正在上传 " + items[i] + "....");
                string url = type == 1
                    ? BackSiteAndDBClass.backupSiteToCloud(items[i], LocalBack.SitePath(items[i], sources, i), bind[0], bind[1], bind[2])
                    : BackSiteAndDBClass.backMysqlToCloud(uname, upwd, items[i], bind[0], bind[1], bind[2]);
                if (string.IsNullOrEmpty(url))
                {
                    fail += items[i] + " ";
                }
            }
            state(items.Length, items.Length, "");
            return fail == "" ? "备份成功！" : "以下数据备份到云存储失败：" + fail;
        }

        private void state(int value, int max, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => state(value, max, text)));
                return;
            }
            progressBar1.Maximum = max;
            progressBar1.Value = value;
            labstate.Text = text;
        }

        #region 窗体移动
        private Point mouseOff;
        private bool leftFlag;

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }
        #endregion
    }
}
