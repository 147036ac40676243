/*
 * Restores a site from one of the places SiteBack backs it up to: a local zip chosen in a file
 * dialog, the newest backup in the cloud folder "<site>站点备份" of the bound account, or an FTP
 * server (UploadFTP in its "download" mode). A zip is unpacked into the site's folder by
 * GetSysClass.ReplaceFile, and its result is shown in a ShowMsg. The borderless window is dragged
 * by its title panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BLL;
using Common;

namespace NewSetup
{
    public partial class SiteRestore : Form
    {
        /// <summary>
        /// Each button's restore path yields a result string, which showmsg shows and which closes
        /// this window only on success. The local and cloud paths run on the UI thread between
        /// WaitFormService.Show and Close. sname and spath are set once by the constructor and are
        /// the only site state the paths share. sname names the site for ReplaceFile and the cloud
        /// folder; spath goes only to the FTP dialog. RestoreCloud turns every exception into its
        /// returned message, so the cloud button always reaches WaitFormService.Close.
        /// </summary>
        public string sname;
        public string spath;
        private Point mouseOff;
        private bool leftFlag;

        public SiteRestore(string siteid, string sitename, string sitepath)
        {
            InitializeComponent();
            sname = sitename;
            spath = sitepath;
            labtitle.Text = "站点还原：" + sitename;
        }

        private void btnrelocal_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在还原....");
                string re = GetSysClass.ReplaceFile(sname, openFileDialog1.FileName);
                WaitFormService.Close();
                showmsg(re);
            }
        }

        private void btnrecloud_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在从云端下载备份....");
            string re = RestoreCloud();
            WaitFormService.Close();
            showmsg(re);
        }

        private void btnreftp_Click(object sender, EventArgs e)
        {
            // The FTP dialog carries out the restore itself, so this window closes after it
            // returns, whatever the outcome, without a message of its own.
            UploadFTP ftp = new UploadFTP("download", sname, spath);
            ftp.Location = SiteManage.GetFormPoint(this, ftp);
            ftp.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 下载云端最新的站点备份并还原到站点目录，返回提示信息
        /// </summary>
        public string RestoreCloud()
        {
            try
            {
                // The bound user record must split on ';' into at least three parts; the first
                // three choose the backup bucket, and the first two are reused for the listing and
                // URL calls.
                string[] bind = GetSysClass.readBindUser().Split(';');
                if (bind.Length < 3)
                {
                    return "请先登录景安账号！";
                }
                string bkt = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
                // An empty bucket name from webBackup skips the listing, so it is reported with
                // the same timeout text as a null listing.
                string json = string.IsNullOrEmpty(bkt) ? null : CloudUtil.getAllFile(bind[0], bind[1], bkt, sname + "站点备份");
                if (json == null)
                {
                    return "请求云存储超时";
                }
                ResultModel.AllFileResult files = ResultModel.AllFileResult.DesAllFileResultJson(json);
                // A nonzero code, a missing list and an empty list all count as no backup for this
                // site.
                if (files.code != 0 || files.message == null || files.message.Count == 0)
                {
                    return "云端没有该站点的备份";
                }
                //备份文件名为 站点名-年月日时分秒.zip，名称最大的即最新的
                ResultModel.MessageItem last = files.message.OrderBy(f => f.name, StringComparer.Ordinal).Last();
                string url = CloudUtil.getfileUrlContent(bind[0], bind[1], last.bucketName, last.folderName + last.name).message;
                // The zip is saved in the temp folder under its cloud name, replacing any file
                // already there with that name.
                string zip = Path.Combine(Path.GetTempPath(), last.name);
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url, zip);
                }
                string re = GetSysClass.ReplaceFile(sname, zip);
                // The temp zip is removed only after ReplaceFile returns; if the download or
                // ReplaceFile throws, the catch returns the exception text and the file is left
                // behind.
                File.Delete(zip);
                PublicClass.log("站点" + sname + "从云端备份" + last.name + "还原：" + re);
                return re;
            }
            catch (Exception ex)
            {
                PublicClass.log("站点云端还原异常：" + ex.Message);
                return ex.Message;
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
            // Only the exact text 还原成功 closes the window; any other result leaves it open for
            // another attempt.
            if (msg == "还原成功")
            {
                this.Close();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        #region 窗体移动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Storing the negated press point lets MouseMove place the window so the cursor
                // stays on the same spot of the title panel.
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
