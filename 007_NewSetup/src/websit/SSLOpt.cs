/*
 * Shows the certificate recorded for an Apache site (domain, order number, validity) and changes
 * it: 重新部署证书 fetches the order's certificate again (after a renewal) and deploys it through
 * SSLOpen.Deploy; 关闭SSL removes the SSL vhost and the certificate files, as ApacheSiteDel does,
 * clears the t_site ssl fields and restarts Apache. Either raises SSLPeizhiEvent after closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using Common;
using Model;

namespace NewSetup.websit
{
    public partial class SSLOpt : Form
    {
        public delegate void SSLPeizhi();
        /// <summary>
        /// Raised after the dialog has closed, when the certificate was deployed again or removed.
        /// </summary>
        public event SSLPeizhi SSLPeizhiEvent;
        /// <summary>
        /// Site name used on each action to look up the t_site record again and to name the vhost
        /// file conf\sslvhost\&lt;sitename&gt;.conf.
        /// </summary>
        public string sitename;
        /// <summary>
        /// Apache安装目录，以"\"结尾
        /// </summary>
        public string serverpath;
        /// <summary>
        /// Drag state shared by the three panel1 mouse handlers: mouseOff holds the negated press
        /// point, and leftFlag is true between a left press and its release.
        /// </summary>
        private Point mouseOff;
        private bool leftFlag;

        /// <summary>
        /// Reads the site record once, to fill the labels; when no record exists, only the site
        /// label is set and the others keep their designer text.
        /// </summary>
        public SSLOpt(string sname, string serpath)
        {
            InitializeComponent();
            sitename = sname;
            serverpath = serpath;
            T_Site site = BLLSiteClass.GetSiteBySName(sname);
            labsite.Text = "站点：" + sname;
            if (site != null)
            {
                labdomain.Text = "证书域名：" + site.sslzsdz;
                labddh.Text = "订单号：" + site.sslddbh;
                labtime.Text = "有效期：" + site.sslstarttime + " 至 " + site.sslendtime;
            }
        }

        private void btndeploy_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在部署证书....");
            string msg;
            try
            {
                // The bound member account is read as a ';'-separated string; its first two parts
                // are passed to SSLOpen.Deploy together with the site's sslzsgy value.
                string[] bind = GetSysClass.readBindUser().Split(';');
                T_Site site = BLLSiteClass.GetSiteBySName(sitename);
                // Fewer than three parts counts as not logged in, and nothing is deployed: "a;b"
                // gives the login prompt, while "a;b;c" deploys with a and b. If the site has no
                // record, reading sslzsgy throws and that exception text becomes the message.
                msg = bind.Length < 3 ? "请先登录快云会员" : SSLOpen.Deploy(serverpath, site, site.sslzsgy, bind[0], bind[1]);
            }
            catch (Exception ex)
            {
                PublicClass.log("部署SSL证书异常：" + ex.Message);
                msg = ex.Message;
            }
            // The wait form is closed before finish shows its modal message box.
            WaitFormService.Close();
            finish(msg, "SSL证书部署成功");
        }

        private void btnclosessl_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在关闭SSL....");
            string msg = CloseSSL();
            WaitFormService.Close();
            finish(msg, "SSL已关闭");
        }

        /// <summary>
        /// 删除站点的SSL配置和证书文件并清空记录，返回提示信息
        /// </summary>
        public string CloseSSL()
        {
            // Files are removed and Apache restarted before the record is cleared, so if a
            // deletion or the restart throws, the t_site fields keep their values and only the
            // exception message is returned.
            try
            {
                T_Site site = BLLSiteClass.GetSiteBySName(sitename);
                // File.Delete does not throw for a missing file, so closing twice still works, as
                // long as the conf\sslvhost folder exists.
                File.Delete(serverpath + "conf\\sslvhost\\" + sitename + ".conf");
                // Certificate files are named <sslzsgy>.crt, <sslzsgy>.key and
                // <sslzsgy>-ca-bundle.crt under conf\ssl; an empty sslzsgy skips them, so names
                // like conf\ssl\.crt are never touched.
                if (!string.IsNullOrEmpty(site.sslzsgy))
                {
                    foreach (string f in new[] { ".crt", ".key", "-ca-bundle.crt" })
                    {
                        File.Delete(serverpath + "conf\\ssl\\" + site.sslzsgy + f);
                    }
                }
                ApacheOpenSSLClass.restartApache();
                site.sslddbh = site.sslzstype = site.sslzsdz = site.sslzsmm = site.sslzsgy = site.sslzssy = "";
                site.thumbprint = site.sslstarttime = site.sslendtime = "";
                BLLSiteClass.ModifySiteBySName(site);
                PublicClass.log("站点" + sitename + "已关闭SSL");
                return "SSL已关闭";
            }
            catch (Exception ex)
            {
                PublicClass.log("关闭SSL异常：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Shows msg, then closes the dialog and raises SSLPeizhiEvent only when msg equals the
        /// success text ok; an error or the login prompt leaves the dialog open.
        /// </summary>
        private void finish(string msg, string ok)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
            // Success is detected by exact string comparison, so the success text returned by
            // CloseSSL and the ok argument passed with it must stay identical.
            if (msg == ok)
            {
                this.Close();
                if (SSLPeizhiEvent != null)
                {
                    SSLPeizhiEvent();
                }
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
                // The press point is relative to panel1 and stored negated, so adding it to the
                // screen cursor keeps the grab point under the cursor: a press at (10,5) with the
                // cursor later at (300,200) sets Location to (290,195).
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
