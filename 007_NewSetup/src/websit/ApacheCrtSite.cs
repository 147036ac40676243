/*
 * The Apache "创建站点" page, the creating twin of AUpdateSite: it writes the site's vhost
 * (conf\vhost\<site>.conf, which ApacheSiteDel deletes again) through ApacheOpenSSLClass.crtconf,
 * restarts Apache, creates the FTP account as AUpdateSite changes it, and adds the t_site row that
 * ApacheManage lists. The Apache root (with its trailing backslash) comes from WebSiteLeft.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Common;
using Microsoft.Win32;
using Model;

namespace NewSetup.websit
{
    public partial class ApacheCrtSite : UserControl
    {
        /// <summary>
        /// Apache安装目录，以"\"结尾
        /// </summary>
        public string serverpath = "";
        private PublicClass pc = new PublicClass();

        public ApacheCrtSite(string serpath)
        {
            InitializeComponent();
            serverpath = serpath;
        }

        private void ApacheCrtSite_Load(object sender, EventArgs e)
        {
            comphp.Items.Add("不使用PHP");
            string phplist = pc.phplist();
            comphp.Visible = phplist != "";
            linkphp.Visible = phplist == "";
            if (phplist != "")
            {
                comphp.Items.AddRange(phplist.Split(','));
            }
            comphp.SelectedIndex = 0;
            txtdefaultpage.Text = "index.html,index.htm,index.php";
        }

        //站点目录默认为数据盘webroot下的同名目录
        private void txtsitename_TextChanged(object sender, EventArgs e)
        {
            txtpath.Text = PublicClass.getDisk() + "webroot\\" + txtsitename.Text.Trim();
        }

        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btncreate_Click(object sender, EventArgs e)
        {
            // A failing check sets msg instead of returning, so every outcome, success or error,
            // ends in the same ShowMsg dialog at the bottom. The first check that fails wins: name
            // or path, then port, then email.
            string name = txtsitename.Text.Trim();
            string port = txtport.Text.Trim();
            string mail = txtEmail.Text.Trim();
            string msg;
            if (name == "" || txtpath.Text.Trim() == "")
            {
                msg = "请输入站点名称和站点目录";
            }
            else if (!pc.IsIPPort(port))
            {
                msg = "端口号输入不符合规则";
            }
            else if (chkDate.Checked && ckbMail.Checked && !pc.IsEmail(mail))
            {
                msg = "您输入的邮箱格式不正确！";
            }
            else
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在创建站点，请稍等....");
                // PHP is sent as "" when no PHP is installed (the link is showing instead of the
                // combo). The rewrite flag goes as the text "true"/"false", and the date as the
                // picker's text or "". The reminder flag is "1" and the address is set only when
                // both expiry and mail are ticked.
                msg = crtsite(name, txtpath.Text.Trim(), port, txtym.Text.Trim(), linkphp.Visible ? "" : comphp.Text, txtftp.Text.Trim(),
                    txtdefaultpage.Text.Trim(), chkrewrite.Checked ? "true" : "false", chkDate.Checked ? dateTimePicker1.Text : "",
                    chkDate.Checked && ckbMail.Checked ? "1" : "0", chkDate.Checked && ckbMail.Checked ? mail : "");
                WaitFormService.Close();
                // crtsite returns null on success. Clearing txtsitename raises TextChanged, which
                // resets txtpath to the default webroot folder with an empty site name.
                if (msg == null)
                {
                    msg = "站点" + name + "创建成功！";
                    txtsitename.Text = "";
                    txtftp.Text = "";
                    txtym.Text = "";
                }
            }
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            // The cast requires this control to be hosted inside a MainForm; the dialog is placed
            // relative to that form.
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.ShowDialog();
        }

        /// <summary>
        /// 创建Apache站点
        /// </summary>
        /// <param name="ym">域名，每行一个或逗号分隔</param>
        /// <param name="pwd">FTP密码，为空则不创建FTP账户</param>
        /// <param name="rewritezt">是否启用伪静态 "true"/"false"</param>
        /// <returns>成功返回null，否则返回错误信息</returns>
        public string crtsite(string name, string path, string port, string ym, string php, string pwd, string defaultpage,
            string rewritezt, string date, string sfkq, string yxdz)
        {
            try
            {
                // A null list is treated as empty, so the duplicate check and the id calculation
                // below still run. The name match is exact and case-sensitive.
                List<T_Site> sites = BLLSiteClass.GetDataList() ?? new List<T_Site>();
                if (sites.Any(s => s.sitename == name))
                {
                    return "站点" + name + "已存在";
                }
                // Domains may be split by CRLF, LF or commas. For example, "a.com\r\nb.com,c.com"
                // splits into a.com, b.com and c.com, and whatever GetString returns from those
                // pieces is joined back with commas.
                ym = string.Join(",", PublicClass.GetString(ym.Replace("\r\n", "\n").Split('\n', ',')));
                Directory.CreateDirectory(path);
                // The vhost is written before the restart so that the restarted Apache loads the
                // new site.
                ApacheOpenSSLClass.crtconf(serverpath, name, path, port, "", ym, defaultpage, php, rewritezt);
                ApacheOpenSSLClass.restartApache();
                #region FTP
                string ftptype = "";
                // An empty password skips FTP entirely, and ftptype stays "" in the saved row.
                if (pwd != "")
                {
                    // Type 1 selects FileZilla and 2 the Microsoft FTP server; any other value
                    // creates no account and no FTP row.
                    int typefz = pc.FTPType();
                    if (typefz == 1)
                    {
                        ftptype = "fz";
                        using (RegistryKey fzKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\FileZilla Server"))
                        {
                            string image = fzKey.GetValue("ImagePath").ToString();
                            // ImagePath is the service executable and may be quoted. For example,
                            // "\"C:\\FZ\\FileZilla Server.exe\"" is cut at the last backslash to
                            // "\"C:\\FZ", gets "\\FileZilla Server.xml" appended and loses its
                            // quotes, giving C:\FZ\FileZilla Server.xml.
                            PublicClass.ModFileZillaXml((image.Substring(0, image.LastIndexOf("\\")) + "\\FileZilla Server.xml").Replace("\"", ""), name, "", path, pwd, 1);
                        }
                    }
                    else if (typefz == 2)
                    {
                        ftptype = "ms";
                        PublicClass.ModFTPPath(name, pwd, path);
                    }
                    if (ftptype != "")
                    {
                        BLLFTPClass.AddFTP(name, pwd, path, "3", ftptype, "");
                    }
                }
                #endregion
                //主地址为第一个域名（非80端口加端口），无域名时为 :端口
                string sitedns = ym == "" ? ":" + port : ym.Split(',')[0] + (port == "80" ? "" : ":" + port);
                //Apache站点没有IIS站点ID，取已有最大数字ID加1
                int siteid = sites.Select(s => { int v; int.TryParse(s.siteid, out v); return v; }).DefaultIfEmpty(0).Max() + 1;
                // With ym "a.com,b.com" and port 8080, sitedns is "a.com:8080"; with no domains it
                // is ":8080". Existing ids "3" and "abc" parse to 3 and 0, so the new id is 4. A
                // result of 0 or less counts as a failed insert.
                if (BLLSiteClass.AddSite(siteid.ToString(), name, port, sitedns, ym, path, "已启动", "false", "未开启", "", "", "", ftptype, pwd, php,
                    "", name, yxdz, "", sfkq, date, defaultpage, "false") <= 0)
                {
                    return "站点信息保存失败";
                }
                // The rewrite flag is stored in a second step: the row just added is read back by
                // name and updated.
                T_Site site = BLLSiteClass.GetSiteBySName(name);
                site.isrewrite = rewritezt;
                BLLSiteClass.ModifySiteBySName(site);
                PublicClass.log("站点：" + name + "创建成功！");
                return null;
            }
            catch (Exception ex)
            {
                PublicClass.log("创建apache站点异常：" + ex.Message);
                // The exception text becomes the error message that btncreate shows.
                return ex.Message;
            }
        }

        private void linkphp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            KeyInstall ki = new KeyInstall();
            ki.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, ki);
            ki.ShowDialog();
        }

        private void linkbtntxsm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new ExpRem().ShowDialog();
        }

        private void editTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new MailTemp().ShowDialog();
        }

        //启用到期时间；模板文件都存在时才能启用邮件提醒
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the expiry box disables the mail controls. btncreate also ignores a ticked
            // mail box unless the expiry box is ticked.
            bool tpl = File.Exists(Application.StartupPath + "\\EmailXml.xml") && File.Exists(Application.StartupPath + "\\EmailXml.html");
            dateTimePicker1.Enabled = chkDate.Checked;
            ckbMail.Enabled = chkDate.Checked && tpl;
            txtEmail.Enabled = chkDate.Checked && tpl;
        }
    }
}
