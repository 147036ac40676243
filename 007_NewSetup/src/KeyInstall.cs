/*
 * The one-click environment installer, offered where PHP, MySQL or FileZilla Server is missing and
 * shown on the 环境检测管理 tab until the user ticks 不再提示 (isshow.txt = "1"). Each chosen
 * component is downloaded (servermanager, then the mirror on port 8888, then the public mirror),
 * unzipped under <data disk>:\webroot\zzidcconf\ and set up: PHP gets its php.ini paths, the VC++
 * runtime of its build and, on IIS 6, a web service extension; MySQL gets its my.ini paths and the
 * service "MySQL"; FileZilla Server gets its service. The static installers are shared with the
 * 建站必备 page (WebSitPackge); each returns the text shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;

namespace NewSetup
{
    public partial class KeyInstall : Form
    {
        PublicClass pc = new PublicClass();

        public KeyInstall()
        {
            InitializeComponent();
            comphp.SelectedItem = "5.6";
        }

        /// <summary>
        /// Install folder of the environment: &lt;data disk&gt;:\webroot\zzidcconf\
        /// </summary>
        public static string Root
        {
            get { return PublicClass.getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\"; }
        }

        private void KeyInstall_Load(object sender, EventArgs e)
        {
            labpath.Text = "安装目录：" + Root;
            mark(chkphp, pc.phplist() != "");
            mark(chkmysql, pc.ServiceIsExisted("MySQL"));
            mark(chkfz, pc.ServiceIsExisted("FileZilla Server"));
        }

        /// <summary>
        /// An installed component is shown as such and left unticked; a missing one is ticked.
        /// </summary>
        private static void mark(CheckBox chk, bool installed)
        {
            chk.Checked = !installed;
            if (installed)
            {
                chk.Text += "（已安装）";
            }
        }

        private void btninstall_Click(object sender, EventArgs e)
        {
            List<string> msgs = new List<string>();
            WaitFormService.Show();
            if (chkphp.Checked)
            {
                WaitFormService.SetText("正在安装PHP" + comphp.Text + "....");
                msgs.Add(InstallPhp(comphp.Text));
            }
            if (chkmysql.Checked)
            {
                WaitFormService.SetText("正在安装MySQL....");
                msgs.Add(InstallMySQL());
            }
            if (chkfz.Checked)
            {
                WaitFormService.SetText("正在安装FileZilla Server....");
                msgs.Add(InstallFileZilla());
            }
            WaitFormService.Close();
            ShowMsg smg = new ShowMsg(msgs.Count == 0 ? "请选择要安装的组件" : string.Join("\r\n", msgs), "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
        }

        private void chknoshow_CheckedChanged(object sender, EventArgs e)
        {
            File.WriteAllText(Application.StartupPath + "\\isshow.txt", chknoshow.Checked ? "1" : "0", Encoding.UTF8);
        }

        /// <summary>
        /// Downloads a package of the "most/web" folder to SoftMgr\web\ beside the exe and unzips it
        /// into dir; false when no source gave a package that unzips.
        /// </summary>
        public static bool DownloadAndUnZip(string name, string dir)
        {
            string file = Application.StartupPath + "\\SoftMgr\\web\\" + name;
            bool flag = PublicClass.NetDownloadFile(PublicClass.GetFileUrl("servermanager", "most/web/" + name), file)
                || PublicClass.NetDownloadFile("http://" + ConfigurationManager.AppSettings["mirrorIP"] + ":8888/" + name, file)
                || PublicClass.NetDownloadFile("http://mirror.example/most/web/" + name, file);
            return flag && ZipClass.UnZip(file, dir);
        }

        /// <summary>
        /// PHP ver into php\ver\ with php-cgi.exe, the php.ini paths and opcache off, then the VC++
        /// runtime its build needs (5.2-5.4 VC9, 5.5/5.6 VC11, 7.x VC14; x86 builds, plus x64 on a
        /// 64-bit system).
        /// </summary>
        public static string InstallPhp(string ver)
        {
            try
            {
                string dir = Root + "php\\" + ver + "\\";
                if (!DownloadAndUnZip("php" + ver + ".zip", dir))
                {
                    return "PHP" + ver + "下载失败，请稍后重试";
                }
                PublicClass.replaceIni(dir + "php.ini");
                PublicClass.EditiniFile(dir + "php.ini");
                string path = Application.StartupPath;
                bool x64 = PublicClass.OperatSystem() == "64";
                if (ver.StartsWith("7"))
                {
                    if (!PublicClass.checkVCRuntime(3))
                    {
                        PublicClass.vc2015x86(path);
                        if (x64) PublicClass.vc2015(path);
                    }
                }
                else if (ver == "5.5" || ver == "5.6")
                {
                    if (!PublicClass.checkVCRuntime(2))
                    {
                        PublicClass.vc2012(path);
                        if (x64) PublicClass.vc2012x64(path);
                    }
                }
                else
                {
                    if (!PublicClass.checkVCRuntime(1))
                    {
                        PublicClass.vc2008(path, 1);
                        if (x64) PublicClass.vc2008(path);
                    }
                    PublicClass.phpdll();
                }
                if (PublicClass.GetIISVersion() == 6)
                {
                    PublicClass.editWebSvcExt(dir + "php-cgi.exe", "PHP" + ver);
                }
                return "PHP" + ver + "安装完成";
            }
            catch (Exception ex)
            {
                PublicClass.log("安装PHP" + ver + "异常：" + ex.Message);
                return "PHP" + ver + "安装失败：" + ex.Message;
            }
        }

        /// <summary>
        /// MySQL into mysql\ with its my.ini paths, installed and started as service "MySQL".
        /// </summary>
        public static string InstallMySQL()
        {
            try
            {
                string dir = Root + "mysql\\";
                if (!DownloadAndUnZip("mysql.zip", dir))
                {
                    return "MySQL下载失败，请稍后重试";
                }
                PublicClass.replacemyIni(dir + "my.ini");
                PublicClass.Cmd(new string[] { "\"" + dir + "bin\\mysqld.exe\" --install MySQL --defaults-file=\"" + dir + "my.ini\"", "net start MySQL" });
                return "MySQL安装完成";
            }
            catch (Exception ex)
            {
                PublicClass.log("安装MySQL异常：" + ex.Message);
                return "MySQL安装失败：" + ex.Message;
            }
        }

        /// <summary>
        /// FileZilla Server into FileZilla Server\, installed as an automatic service and started.
        /// </summary>
        public static string InstallFileZilla()
        {
            try
            {
                string dir = Root + "FileZilla Server\\";
                if (!DownloadAndUnZip("FileZillaServer.zip", dir))
                {
                    return "FileZilla Server下载失败，请稍后重试";
                }
                PublicClass.Cmd(new string[] { "\"" + dir + "FileZilla Server.exe\" /install auto", "net start \"FileZilla Server\"" });
                return "FileZilla Server安装完成";
            }
            catch (Exception ex)
            {
                PublicClass.log("安装FileZilla Server异常：" + ex.Message);
                return "FileZilla Server安装失败：" + ex.Message;
            }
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
