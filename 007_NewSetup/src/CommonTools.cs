/*
 * Hosts a panel of tool buttons whose handlers open IIS backup/restore windows, the IIS manager
 * and an FTP server's interface, or download and run helpers for disk cleanup, process viewing,
 * remote password change and a tools installer. Each download helper first tries the primary site.
 * If that fails, it pings a mirror IP read from app settings; if the ping succeeds it tries port
 * 8888 on that mirror, and otherwise or after that fails, it uses a fixed fallback mirror. The
 * local file is launched whatever the download calls return. WaitFormService is a shared progress
 * dialog that is closed before launch, and again in finally or catch blocks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Common;
using BLL;
using NewSetup.CPanel;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.Administration;
using System.Data.SqlClient;
using Microsoft.Win32;
using Model;
using System.Management;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using NewSetup;
using NewSetup.ServiceCenter;
using NewSetup.MostUsedTools;

namespace NewSetup
{
    public partial class CommonTools : UserControl
    {
        /// <summary>
        /// Read once, when the control is built; a null version becomes 0, so an undetected IIS is
        /// handled like any version other than 6.
        /// </summary>
        int IISVersionMajor = PublicClass.GetIISVersion() ?? 0;
        PublicClass pc = new PublicClass();
        public CommonTools()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both branches record the same click ids and differ only in the backup window they open:
        /// version 6 gets IIS6bak, and every other value (7, 10 or the fallback 0) gets IIS7bak.
        /// </summary>
        private void btniisreback_Click(object sender, EventArgs e)
        {
            if (IISVersionMajor == 6)
            {
                PublicClass.setClick(2, 31);
                IIS6bak Iis6bak = new IIS6bak();
                // The cast requires this control to sit inside a MainForm; GetFormPoint uses that
                // form to place the new window. Any other top-level control makes the cast throw
                // InvalidCastException.
                Iis6bak.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, Iis6bak);
                Iis6bak.Show();
            }
            else
            {
                PublicClass.setClick(2, 31);
                IIS7bak iis7bak = new IIS7bak();
                iis7bak.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, iis7bak);
                iis7bak.Show();
            }
        }
        private void btniis_Click(object sender, EventArgs e)
        {
            SiteManage.openiis();
        }
        private void btnftp_Click(object sender, EventArgs e)
        {
              openftp();
        }
        public void openftp()
        {
            // Any exception, such as a missing registry value or a failed launch, is caught here
            // and the method returns without telling the user.
            try
            {
                // When the service is not registered, the user is only offered the KeyInstall
                // dialog, and no click is recorded.
                if (!pc.ServiceIsExisted("FileZilla Server"))
                {
                    if (MessageBox.Show("FileZilla Server尚未配置。是否需要现在进行安装配置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                    {
                        KeyInstall k = new KeyInstall();
                        k.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, k);
                        // ShowDialog blocks this handler until the install dialog closes.
                        k.ShowDialog();
                    }
                }
                else
                {
                    // The service's registry entry holds its executable path in ImagePath. The
                    // interface executable is expected in that same folder.
                    RegistryKey zkey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\FileZilla Server", true);
                    string str = zkey.GetValue("ImagePath").ToString();
                    // Worked example: an ImagePath of "C:\Srv\server.exe", with quotes, is cut at
                    // its last backslash to "C:\Srv, the interface file name is appended, and
                    // removing quotes gives C:\Srv\ followed by that file name.
                    str = (str.Substring(0, str.LastIndexOf("\\")) + "\\FileZilla Server Interface.exe").Replace("\"", "");
                    Process.Start(str);
                    PublicClass.setClick(2, 33);
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// The finally closes the wait form even when clearc throws, but the exception itself still
        /// propagates out of the click handler.
        /// </summary>
        private void btnclearc_Click(object sender, EventArgs e)
        {
            try
            {
                clearc();
            }
            finally
            {
                WaitFormService.Close();
            }
        }
         public void clearc()
         {
             bool flag = false;
             bool flag1 = false;
             // The two-argument overload is the primary-site attempt; its result alone decides
             // whether any fallback runs.
             flag1 = PublicClass.NetDownloadFile("http://servermanager.example/servermanager/most/cleanup.bat", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\cleanup.bat");
             if (!flag1) //判断如果直接域名下载失败则用原来方法下载
             {
                 Ping pingHeadfish = new Ping();//headfish为固定IP
                 // The mirror IP comes from the mirrorIP app setting, and the ping waits at most
                 // 1000 ms.
                 PingReply pr = pingHeadfish.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);//1000为毫秒数
                 // The wait form is shown only on the fallback path, because a direct download
                 // that succeeds needs no progress text.
                 WaitFormService.Show();
                 WaitFormService.SetText("正在下载....");
                 if (pr.Status == IPStatus.Success)
                 {
                     // The mirror copy is fetched over port 8888 and passes 3000 as the extra
                     // numeric argument. When it returns false, the fixed fallback mirror is tried
                     // next.
                     flag = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/cleanup.bat", 3000, System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\cleanup.bat", null, null);
                     if (!flag)
                     {
                         PublicClass.DownloadFile("http://mirror.example/most/cleanup.bat", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\cleanup.bat");
                     }
                 }
                 else
                 {
                     PublicClass.DownloadFile("http://mirror.example/most/cleanup.bat", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\cleanup.bat");
                 }
             }
             // The close happens on every path, because the form may already be shown from the
             // fallback branch. The batch file is then started even if every download call
             // reported failure.
             WaitFormService.Close();
             System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\cleanup.bat");
             PublicClass.setClick(2, 34);
         }

         private void btntask_Click(object sender, EventArgs e)
         {
             try
             {
                 openprocess();
             }
             finally
             {
                 WaitFormService.Close();
             }
         }

         /// <summary>
         /// Follows the same primary, then pinged mirror, then fallback mirror chain as clearc, but
         /// for the process viewer executable. It is saved into the same SoftMgr folder and then
         /// launched.
         /// </summary>
         public void openprocess()
         {
             bool flag = false;
             bool flag1 = false;
             flag1 = PublicClass.NetDownloadFile("http://servermanager.example/servermanager/most/ProcessExplorer.exe", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\ProcessExplorer.exe");
             if (!flag1) //判断如果直接域名下载失败则用原来方法下载
             {
                 Ping pingHeadfish = new Ping();//headfish为固定IP
                 PingReply pr = pingHeadfish.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);//1000为毫秒数
                 WaitFormService.Show();
                 WaitFormService.SetText("正在下载....");
                 if (pr.Status == IPStatus.Success)
                 {
                     flag = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/ProcessExplorer.exe", 3000, System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\ProcessExplorer.exe", null, null);
                     if (!flag)
                     {
                         PublicClass.DownloadFile("http://mirror.example/most/ProcessExplorer.exe", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\ProcessExplorer.exe");
                     }
                 }
                 else
                 {
                     PublicClass.DownloadFile("http://mirror.example/most/ProcessExplorer.exe", System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\ProcessExplorer.exe");
                 }
             }
             // The executable is launched regardless of the download results. A missing file
             // surfaces as an exception, which the caller's finally does not catch.
             WaitFormService.Close();
             Process.Start(System.Windows.Forms.Application.StartupPath + "\\SoftMgr\\ProcessExplorer.exe");
             PublicClass.setClick(2, 35);
         }

         private void btnycpwd_Click(object sender, EventArgs e)
         {
             pwdserver();
         }

         /// <summary>
         /// The installer is downloaded only when no changePassword service exists. Otherwise the
         /// user is told to change the password from the member center.
         /// </summary>
         public void pwdserver()
         {
             try
             {
                 if (!pc.ServiceIsExisted("changePassword"))
                 {
                     bool flag = false;
                     bool flag1 = false;
                     // Unlike the SoftMgr helpers, this package is saved to the Windows Temp
                     // folder, and Process.Start opens the .msi through its file association.
                     flag1 = PublicClass.NetDownloadFile("http://servermanager.example/servermanager/most/ChangePasswordServer.msi", "C:\\Windows\\Temp\\ChangePasswordServer.msi");
                     if (!flag1) //判断如果直接域名下载失败则用原来方法下载
                     {
                         Ping pingHeadfish = new Ping();//headfish为固定IP
                         PingReply pr = pingHeadfish.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);//1000为毫秒数
                         WaitFormService.Show();
                         WaitFormService.SetText("正在下载....");
                         if (pr.Status == IPStatus.Success)
                         {
                             flag = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/ChangePasswordServer.msi", 3000, "C:\\Windows\\Temp\\ChangePasswordServer.msi", null, null);
                             if (!flag)
                             {
                                 PublicClass.DownloadFile("http://mirror.example/most/ChangePasswordServer.msi", "C:\\Windows\\Temp\\ChangePasswordServer.msi");
                             }
                         }
                         else
                         {
                             PublicClass.DownloadFile("http://mirror.example/most/ChangePasswordServer.msi", "C:\\Windows\\Temp\\ChangePasswordServer.msi");
                         }
                     }
                     WaitFormService.Close();
                     Process.Start("C:\\Windows\\Temp\\ChangePasswordServer.msi");
                     PublicClass.setClick(2, 21);
                 }
                 else
                 {
                     MessageBox.Show("该服务已经配置，您可以通过您的会员中心对服务器进行密码修改");
                 }
             }
             catch (Exception)
             {
                 WaitFormService.Close();
             }

         }

         private void btnvmtool_Click(object sender, EventArgs e)
         {
             vmtool();
         }
         /// <summary>
         /// The download is chosen by the string pc.retVal returns: "32" fetches the 32-bit
         /// installer and "64" fetches the 64-bit one. Any other value downloads and launches
         /// nothing.
         /// </summary>
         public void vmtool()
         {
             try
             {
                 if (!pc.ServiceIsExisted("VMTools"))
                 {
                     // Unlike the other helpers, the wait form is shown before any download
                     // attempt, so it also covers the primary-site try.
                     WaitFormService.Show();
                     WaitFormService.SetText("正在下载....");
                     // retVal is called again for the "64" test, so both comparisons depend on it
                     // returning the same value each time.
                     if (pc.retVal() == "32")
                     {
                         bool flag = false;
                         bool flag1 = false;
                         flag1 = PublicClass.NetDownloadFile("http://servermanager.example/servermanager/most/vmtools_setup.exe", "C:\\Windows\\Temp\\vmtools_setup.exe");
                         if (!flag1) //判断如果直接域名下载失败则用原来方法下载
                         {
                             Ping pingHeadfish = new Ping();//headfish为固定IP
                             PingReply pr = pingHeadfish.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);//1000为毫秒数
                             if (pr.Status == IPStatus.Success)
                             {
                                 flag = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vmtools_setup.exe", 3000, "C:\\Windows\\Temp\\vmtools_setup.exe", null, null);
                                 if (!flag)
                                 {
                                     PublicClass.DownloadFile("http://mirror.example/most/vmtools_setup.exe", "C:\\Windows\\Temp\\vmtools_setup.exe");
                                 }
                             }
                             else
                             {
                                 PublicClass.DownloadFile("http://mirror.example/most/vmtools_setup.exe", "C:\\Windows\\Temp\\vmtools_setup.exe");
                             }
                         }
                         WaitFormService.Close();
                         Process.Start("C:\\Windows\\Temp\\vmtools_setup.exe");
                         // Both architecture branches record the same click ids.
                         PublicClass.setClick(2, 22);
                     }
                     else if (pc.retVal() == "64")
                     {
                         bool flag = false;
                         bool flag1 = false;
                         flag1 = PublicClass.NetDownloadFile("http://servermanager.example/servermanager/most/vmtools_setup64.exe", "C:\\Windows\\Temp\\vmtools_setup64.exe");
                         if (!flag1) //判断如果直接域名下载失败则用原来方法下载
                         {
                             Ping pingHeadfish = new Ping();//headfish为固定IP
                             PingReply pr = pingHeadfish.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);//1000为毫秒数
                             if (pr.Status == IPStatus.Success)
                             {
                                 flag = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vmtools_setup64.exe", 3000, "C:\\Windows\\Temp\\vmtools_setup64.exe", null, null);
                                 if (!flag)
                                 {
                                     PublicClass.DownloadFile("http://mirror.example/most/vmtools_setup64.exe", "C:\\Windows\\Temp\\vmtools_setup64.exe");
                                 }
                             }
                             else
                             {
                                 PublicClass.DownloadFile("http://mirror.example/most/vmtools_setup64.exe", "C:\\Windows\\Temp\\vmtools_setup64.exe");
                             }
                         }
                         WaitFormService.Close();
                         Process.Start("C:\\Windows\\Temp\\vmtools_setup64.exe");
                         PublicClass.setClick(2, 22);
                     }
                 }
                 else
                 {
                     MessageBox.Show("该服务已经配置");
                 }
             }
             catch
             {
                 WaitFormService.Close();
             }
         }
        }
   }
