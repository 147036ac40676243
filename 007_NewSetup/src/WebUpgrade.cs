/*
 * Shows a prompt asking to upgrade the web panel and performs the upgrade on a worker thread. The
 * worker stops phpService, downloads the ServerHelper zip through a chain of fallback sources, and
 * looks up the IIS site's physical folder. It then unzips the package there, writes a marker file
 * and closes the form, with DialogResult OK on success and Cancel otherwise. Controls are only
 * touched through Invoke, and the outcome text is left in upgzt for the caller.
 */
using Common;
using System;
using System.DirectoryServices;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;

namespace NewSetup
{
    public partial class WebUpgrade : Form
    {
        public WebUpgrade()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Status text readable after the dialog closes; it starts as the cancel message and is
        /// replaced with the success, failure or exception text.
        /// </summary>
        public string upgzt = "取消升级";
        private void btnupgrade_Click(object sender, EventArgs e)
        {
            // Running the upgrade off the UI thread keeps the window responsive during the
            // download and unzip.
            System.Threading.Thread up = new Thread(up1);
            up.Start();
        }
        private void up1()
        {
            try
            {
                // Controls belong to the UI thread, so the worker marshals these changes through
                // Invoke.
                this.Invoke(new Action(() =>
                {
                    btnupgrade.Visible = false;
                    blsj.Text = "正在升级WEB面板，请耐心等待……";
                }));
                // Force-ends the phpService process before the site files are replaced.
                string[] commands1 ={"taskkill /im phpService.exe /f"};
                PublicClass.Cmd(commands1);
                string zippath = Application.StartupPath + "\\SoftMgr\\ServerHelper.zip";
                bool flag = DownloadSite();
                // flag1 stays false unless both the download and the unzip succeed, and it decides
                // both the status text and the DialogResult.
                bool flag1 = false;
                if (flag == true)
                {
                    string sitePath = GetSitePath("ServerHelper");
                    flag1 = FileOperatClass.UnZip1(zippath, sitePath);
                    if(flag1==true)
                    {
                        // The marker file containing "1" is written only after a successful unzip.
                        using (StreamWriter outfile = new StreamWriter(Application.StartupPath + "\\isupgrade.txt"))
                        {
                            string content = "1";
                            outfile.WriteLine(content);
                            outfile.Close();
                        }
                    }
                }

                upgzt = flag1 ? "升级成功" : "升级失败";
                this.Invoke(new Action(() =>
                {
                    DialogResult = flag1 ? DialogResult.OK : DialogResult.Cancel;
                    this.Dispose();
                    this.Close();
                }));
            }
            catch (Exception ex)
            {
                // On an exception, this method leaves the form open and only records the message
                // in upgzt and the log.
                upgzt = "升级web助手引发异常：" + ex.Message;
                PublicClass.log("升级web助手引发异常：" + ex.Message);
            }
        }
        public string GetSitePath(string sitename)
        {
            string sitepath = "";
            try
            {
                string siteid = PublicClass.getWebSiteNum(sitename);
                DirectoryEntry newdir = new DirectoryEntry(string.Format("IIS://localhost/w3svc/{0}", siteid));
                sitepath = f.GetWebsitePhysicalPath(newdir);
            }
            catch { }
            return sitepath;

        }
        Common.FtpClass f = new FtpClass();
        /// <summary>
        /// Deletes any earlier zip, then tries the primary server. If that fails, it pings the
        /// configured mirrorIP with a 1000 ms timeout: when reachable it tries port 8888 and then
        /// the public mirror, otherwise the public mirror and then the managerIP host. It returns
        /// false only when an exception is thrown.
        /// </summary>
        public static bool DownloadSite()//下载内容
        {
            try
            {
                
                 string site = Application.StartupPath + "\\SoftMgr\\ServerHelper.zip";
                 if (File.Exists(site))
                 {
                     File.Delete(site);
                 }
                {
                    bool tt = false;
                    bool flag = false;
                     flag = PublicClass.NetDownloadFile("http://updates.example/servermanager/most/web/ServerHelper.zip", site);
                    if (flag == false)
                    {

                        System.Net.NetworkInformation.Ping ping1 = new System.Net.NetworkInformation.Ping();
                        System.Net.NetworkInformation.PingReply pr1 = ping1.Send(ConfigurationManager.AppSettings["mirrorIP"], 1000);
                        if (pr1.Status == System.Net.NetworkInformation.IPStatus.Success)
                        {
                            tt = PublicClass.NetDownloadFile("http://" + ConfigurationManager.AppSettings["mirrorIP"] + ":8888/ServerHelper.zip", site);
                            if (tt == false)
                            {
                                PublicClass.DownloadFile("http://mirror.example/most/web/ServerHelper.zip", site);
                            }
                        }
                        else
                        {
                            bool t1 = false;
                            t1 = PublicClass.NetDownloadFile("http://mirror.example/most/web/ServerHelper.zip", site);
                            if (t1 == false)
                            {
                                PublicClass.DownloadFile("http://" + ConfigurationManager.AppSettings["managerIP"] + "/manager/ServerHelper.zip", site);
                            }

                        }
                    }
                 }
                 
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// These private delegates hide System.Action inside this class; the Invoke calls above use
        /// the parameterless one.
        /// </summary>
        private delegate void Action();
        private delegate void Action<T, T1>(T t, T1 t1);
        private delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
        private delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
