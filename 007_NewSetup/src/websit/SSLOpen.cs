/*
 * Sets up SSL for an Apache site that has no certificate record yet. For the domain chosen from
 * the site's domains it orders a certificate from the certificate service with the bound cloud
 * account (reply Model.ResultInfoSSL, whose order number is kept), then Deploy fetches the issued
 * files (reply Model.SSLDownLoad), unpacks <domain>.key, <domain>.crt and <domain>-ca-bundle.crt
 * into conf\ssl, writes the SSL vhost with ApacheOpenSSLClass.pzsslconf, restarts Apache and keeps
 * the certificate in the site's t_site ssl fields. SSLPeizhiEvent lets ApacheManage reload.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BLL;
using Common;
using Model;

namespace NewSetup.websit
{
    public partial class SSLOpen : Form
    {
        public delegate void SSLPeizhi();
        /// <summary>
        /// Raised after the dialog has closed, when a certificate was deployed.
        /// </summary>
        public event SSLPeizhi SSLPeizhiEvent;
        /// <summary>
        /// Apply uses this name to read the site's row back before saving the order number.
        /// </summary>
        public string sitename;
        /// <summary>
        /// Apache安装目录，以"\"结尾
        /// </summary>
        public string serverpath;
        /// <summary>
        /// Negated cursor offset inside panel1 at the moment the left button goes down. Because
        /// panel1 is docked at the top of this borderless form, it is also the offset inside the
        /// form.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True only between a left-button press and its release on panel1, so moves without a
        /// press don't drag the form.
        /// </summary>
        private bool leftFlag;

        public SSLOpen(string sname, string serpath)
        {
            InitializeComponent();
            sitename = sname;
            serverpath = serpath;
            labsite.Text = "站点：" + sname;
            // Domains come from the comma-separated sitednslist. When there are none, the combo
            // stays empty at SelectedIndex -1, which btnapply checks before applying.
            T_Site site = BLLSiteClass.GetSiteBySName(sname);
            if (site != null && !string.IsNullOrEmpty(site.sitednslist))
            {
                comdomain.Items.AddRange(site.sitednslist.Split(','));
                comdomain.SelectedIndex = 0;
            }
        }

        private void btnapply_Click(object sender, EventArgs e)
        {
            if (comdomain.SelectedIndex < 0)
            {
                showmsg("站点没有绑定域名，无法申请证书");
                return;
            }
            WaitFormService.Show();
            WaitFormService.SetText("正在申请并部署证书....");
            string msg = Apply(comdomain.Text);
            WaitFormService.Close();
            showmsg(msg);
            // Success is detected by exact text equality with Deploy's return value, so the two
            // strings must stay identical.
            if (msg == "SSL证书部署成功")
            {
                this.Close();
                if (SSLPeizhiEvent != null)
                {
                    SSLPeizhiEvent();
                }
            }
        }

        /// <summary>
        /// 为域名申请证书并部署，返回提示信息
        /// </summary>
        public string Apply(string domain)
        {
            try
            {
                // The stored binding must split on ';' into at least three parts; only the first
                // two are used, as access key and secret key.
                string[] bind = GetSysClass.readBindUser().Split(';');
                if (bind.Length < 3)
                {
                    return "请先登录快云会员";
                }
                Parameters param = Keys(bind[0], bind[1]);
                param.set("domain", domain);
                ResultInfoSSL r = Request<ResultInfoSSL>("sslApply", param);
                // Request returns null for any network or parse failure; a reply that did arrive
                // is judged by code and result below.
                if (r == null)
                {
                    return "请求证书服务失败，请稍后重试";
                }
                if (r.code != 0 || r.result == null)
                {
                    return r.message;
                }
                T_Site site = BLLSiteClass.GetSiteBySName(sitename);
                // The order number is saved before deploying because Deploy reads it from
                // site.sslddbh.
                site.sslddbh = r.result.ddh;
                site.sslzstype = r.result.entry;
                BLLSiteClass.ModifySiteBySName(site);
                return Deploy(serverpath, site, domain, bind[0], bind[1]);
            }
            catch (Exception ex)
            {
                PublicClass.log("申请SSL证书异常：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// 按订单号(site.sslddbh)下载证书，部署为站点的SSL配置并记录，返回提示信息
        /// </summary>
        public static string Deploy(string serverpath, T_Site site, string domain, string ak, string sk)
        {
            Parameters param = Keys(ak, sk);
            param.set("ddh", site.sslddbh);
            SSLDownLoad d = Request<SSLDownLoad>("sslDownload", param);
            if (d == null)
            {
                return "请求证书服务失败，请稍后重试";
            }
            if (d.code != 0 || d.result == null)
            {
                return d.message;
            }
            // serverpath ends with a backslash, so for example "C:\\Apache\\" gives
            // "C:\\Apache\\conf\\ssl\\".
            string ssldir = serverpath + "conf\\ssl\\";
            string zip = Path.Combine(Path.GetTempPath(), domain + "-ssl.zip");
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(d.result.URL, zip);
            }
            // The temporary zip is deleted whether or not unpacking succeeded.
            bool unzip = ZipClass.UnZip(zip, ssldir);
            File.Delete(zip);
            if (!unzip)
            {
                return "证书文件解压失败";
            }
            ApacheOpenSSLClass.pzsslconf(serverpath, site.sitename, site.sitepath, site.siteport, site.sitednslist, site.defaultpage, site.phpver,
                ssldir + domain + ".key", ssldir + domain + ".crt", ssldir + domain + "-ca-bundle.crt", site.isrewrite);
            ApacheOpenSSLClass.restartApache();
            // These values are saved only after the vhost is written and Apache restarted; a
            // failure earlier leaves the ssl fields as they were.
            site.sslzsdz = domain;
            site.sslzsgy = domain;
            site.sslzssy = site.sitename;
            site.sslzsmm = d.result.Password;
            site.sslstarttime = d.result.StartTime;
            site.sslendtime = d.result.EndTime;
            BLLSiteClass.ModifySiteBySName(site);
            PublicClass.log("站点" + site.sitename + "SSL证书(" + domain + ")部署成功");
            return "SSL证书部署成功";
        }

        private static Parameters Keys(string ak, string sk)
        {
            // Every certificate-service call carries the key pair as query parameters built here.
            Parameters param = new Parameters();
            param.set("acccessKey", ak);
            param.set("secretKey", sk);
            return param;
        }

        /// <summary>
        /// 请求证书服务（云存储同一服务地址下的接口），返回解析后的应答，失败返回null
        /// </summary>
        private static T Request<T>(string action, Parameters param) where T : class
        {
            // Any exception, including a reply that doesn't deserialize into T, is logged and
            // turned into null, so callers check only for null.
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // The URL is built from the action name: "sslApply" becomes CloudUtil.HOST +
                    // "/api/sslApply" plus the encoded parameters. UTF-8 is set so non-ASCII text
                    // in replies decodes correctly.
                    return new JavaScriptSerializer().Deserialize<T>(wc.DownloadString(param.ToString(CloudUtil.HOST + "/api/" + action)));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("证书服务请求" + action + "失败：" + ex.Message);
                return null;
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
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
                // For example, a press at (10,5) in panel1 stores (-10,-5); a cursor at screen
                // (300,200) then puts the form at (290,195).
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
