/*
 * Backs the sites passed in (comma-separated names, and paths that may be empty) up to a local
 * folder, as QuickBack's local branch does: each site folder is zipped into
 * <folder>\<site>-yyyyMMddHHmm.zip, the progress bar steps once per site, and the result is shown
 * in a ShowMsg before the dialog closes. The folder starts as the configured backup folder.
 */
using BLL;
using Common;
using Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class LocalBack : Form
    {
        private string sname;
        private string spath;

        public LocalBack(string bakdir, string sitename, string sitepath)
        {
            InitializeComponent();
            txtpath.Text = bakdir;
            sname = sitename;
            spath = sitepath;
        }

        /// <summary>
        /// Path of the i-th site: the i-th of the comma-separated paths when given, otherwise the
        /// site's t_site row ("" when there is none).
        /// </summary>
        internal static string SitePath(string sitename, string[] paths, int i)
        {
            if (paths != null && i < paths.Length && paths[i] != "")
            {
                return paths[i];
            }
            T_Site st = BLLSiteClass.GetSiteBySName(sitename);
            return st == null ? "" : st.sitepath;
        }

        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnbak_Click(object sender, EventArgs e)
        {
            if (txtpath.Text.Trim() == "")
            {
                showmsg("请选择您要保存备份文件的地址");
                return;
            }
            btnbak.Enabled = false;
            showmsg(BackSites(txtpath.Text.Trim()));
            Close();
        }

        /// <summary>
        /// Zips every site into dir and returns the message to show; a site whose folder is
        /// missing or fails to zip is logged and named in the message.
        /// </summary>
        public string BackSites(string dir)
        {
            PublicClass.setClick(2, 9);
            string[] names = sname.Split(',');
            string[] paths = string.IsNullOrEmpty(spath) ? null : spath.Split(',');
            string fail = "";
            progressBar1.Maximum = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                labstate.Text = "正在备份站点 " + names[i] + "....";
                Application.DoEvents();
                try
                {
                    string path = SitePath(names[i], paths, i);
                    if (!Directory.Exists(path))
                    {
                        throw new DirectoryNotFoundException("站点文件不存在！");
                    }
                    Directory.CreateDirectory(dir);
                    ZipClass.Zip(path, Path.Combine(dir, names[i] + DateTime.Now.ToString("-yyyyMMddHHmm") + ".zip"));
                }
                catch (Exception ex)
                {
                    PublicClass.log("备份站点" + names[i] + "异常：" + ex.Message);
                    fail += names[i] + " ";
                }
                progressBar1.Value = i + 1;
            }
            labstate.Text = "";
            return fail == "" ? "备份成功！" : "以下站点备份失败：" + fail;
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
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

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }
        #endregion
    }
}
