/*
 * The 建站必备 page: the components PHP sites need on this server, with their state and an 安装
 * cell for a missing one. The server's FastCGI part comes first: for IIS ("0") the IIS CGI feature
 * (iisfcgi.dll, enabled with dism), for Apache ("1") mod_fcgid in the Apache folder given (loaded
 * from httpd.conf, Apache restarted). PHP versions, MySQL and FileZilla Server follow, installed
 * with KeyInstall's installers under <data disk>:\webroot\zzidcconf\.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace NewSetup
{
    public partial class WebSitPackge : UserControl
    {
        PublicClass pc = new PublicClass();
        /// <summary>
        /// "0" IIS, "1" Apache.
        /// </summary>
        string type;
        /// <summary>
        /// Apache's install folder with a trailing '\' (type "1").
        /// </summary>
        string apacheDir;
        /// <summary>
        /// Both bind and install test this file. FastCGI counts as installed only when iisfcgi.dll
        /// exists here.
        /// </summary>
        const string IISFcgi = "C:\\Windows\\System32\\inetsrv\\iisfcgi.dll";

        public WebSitPackge(string type, string apacheDir)
        {
            InitializeComponent();
            this.type = type;
            this.apacheDir = apacheDir;
            // Any type other than "1" is treated as IIS, here and in bind.
            title1.title = type == "1" ? "Apache建站必备组件" : "IIS建站必备组件";
        }

        private void WebSitPackge_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void bind()
        {
            // bind rebuilds the whole table, and CellClick calls it again after each install so
            // the status column shows the new state.
            dgvpackage.Rows.Clear();
            if (type == "1")
            {
                // The path is built by plain concatenation, so apacheDir needs its trailing '\'.
                // For example, "D:\Apache\" gives "D:\Apache\modules\mod_fcgid.so".
                add("mod_fcgid", "Apache的FastCGI模块，运行PHP必需", File.Exists(apacheDir + "modules\\mod_fcgid.so"));
            }
            else
            {
                add("FastCGI", "IIS的CGI(FastCGI)组件，运行PHP必需", File.Exists(IISFcgi));
            }
            foreach (string ver in new string[] { "5.2", "5.3", "5.4", "5.5", "5.6", "7.0" })
            {
                // A version counts as installed when php-cgi.exe is under KeyInstall.Root +
                // "php\<ver>\". The row name "PHP5.6" is later cut to "5.6" for InstallPhp.
                add("PHP" + ver, "PHP " + ver + "（FastCGI方式运行）", File.Exists(KeyInstall.Root + "php\\" + ver + "\\php-cgi.exe"));
            }
            add("MySQL", "MySQL数据库", pc.ServiceIsExisted("MySQL"));
            add("FileZilla Server", "FTP服务器", pc.ServiceIsExisted("FileZilla Server"));
        }

        private void add(string name, string desc, bool installed)
        {
            // Columns are name, description, status and action. The action cell holds "安装" only
            // for a missing component, and CellClick looks for that text.
            dgvpackage.Rows.Add(new object[] { name, desc, installed ? "已安装" : "未安装", installed ? "" : "安装" });
        }

        private void dgvpackage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1), clicks on other columns and clicks on installed rows
            // (empty action cell) do nothing.
            if (e.RowIndex < 0 || e.ColumnIndex != 3 || dgvpackage.Rows[e.RowIndex].Cells[3].Value.ToString() != "安装")
            {
                return;
            }
            string name = dgvpackage.Rows[e.RowIndex].Cells[0].Value.ToString();
            WaitFormService.Show();
            WaitFormService.SetText("正在安装" + name + "....");
            // The install runs on the UI thread between showing and closing the wait form.
            string re = install(name);
            WaitFormService.Close();
            bind();
            ShowMsg sm = new ShowMsg(re, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.ShowDialog();
        }

        private string install(string name)
        {
            if (name.StartsWith("PHP"))
            {
                // Substring(3) drops "PHP", so "PHP7.0" becomes "7.0".
                return KeyInstall.InstallPhp(name.Substring(3));
            }
            if (name == "MySQL")
            {
                return KeyInstall.InstallMySQL();
            }
            if (name == "FileZilla Server")
            {
                return KeyInstall.InstallFileZilla();
            }
            if (name == "FastCGI")
            {
                // The dism output is not read. Success is judged only by whether iisfcgi.dll
                // exists afterwards.
                PublicClass.Cmd(new string[] { "dism /online /enable-feature /featurename:IIS-CGI" });
                return File.Exists(IISFcgi) ? "FastCGI安装完成" : "FastCGI安装失败，请在服务器管理器中添加IIS的CGI角色服务";
            }
            // bind creates no other row names, so reaching this point means name is "mod_fcgid".
            try
            {
                if (!KeyInstall.DownloadAndUnZip("mod_fcgid.zip", apacheDir + "modules\\"))
                {
                    return "mod_fcgid下载失败，请稍后重试";
                }
                string conf = apacheDir + "conf\\httpd.conf";
                // If httpd.conf already mentions mod_fcgid.so, nothing is appended, so repeated
                // installs add no duplicate LoadModule line.
                if (!File.ReadAllText(conf).Contains("mod_fcgid.so"))
                {
                    File.AppendAllText(conf, "\r\nLoadModule fcgid_module modules/mod_fcgid.so\r\n");
                }
                // Apache is restarted so it loads the newly added module.
                ApacheOpenSSLClass.restartApache();
                return "mod_fcgid安装完成";
            }
            catch (Exception ex)
            {
                // Failures in the download, the config read or write, or the restart are logged
                // and returned as the message.
                PublicClass.log("安装mod_fcgid异常：" + ex.Message);
                return "mod_fcgid安装失败：" + ex.Message;
            }
        }
    }
}
