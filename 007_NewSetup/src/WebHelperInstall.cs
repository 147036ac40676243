/*
 * Installs the web panel site "ServerHelper" when SiteManage finds it missing, the twin of
 * WebUpgrade: it downloads ServerHelper.zip the way WebUpgrade does, unpacks it into
 * <data disk>webroot\ServerHelper, creates the IIS site on the panel port of the system settings
 * (which GetSysClass.getUrl opens) and marks the installed version in isupgrade.txt. Installzt holds
 * the outcome that SiteManage shows after the dialog closes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Common;
using Model;

namespace NewSetup
{
    public partial class WebHelperInstall : Form
    {
        public WebHelperInstall()
        {
            InitializeComponent();
        }
        public string Installzt = "取消安装";
        private void btninstall_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(install);
            th.Start();
        }
        private void install()
        {
            this.Invoke(new Action(() =>
            {
                try
                {
                    btninstall.Visible = false;
                    blsj.Text = "正在安装WEB面板，请耐心等待……";
                    Directory.CreateDirectory(Application.StartupPath + "\\SoftMgr");
                    string zippath = Application.StartupPath + "\\SoftMgr\\ServerHelper.zip";
                    string sitepath = PublicClass.getDisk() + "webroot\\ServerHelper";
                    WebUpgrade.DownloadSite();
                    if (!FileOperatClass.UnZip1(zippath, sitepath))
                    {
                        Installzt = "web面板下载或解压失败，请稍后重试";
                        this.Close();
                        return;
                    }
                    //web面板端口，未设置时使用8090
                    T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
                    if (string.IsNullOrEmpty(sys.sys_serport))
                    {
                        sys.sys_serport = "8090";
                        BLLSystemSetClass.ModifySystemSet(sys);
                    }
                    CreateSite.AddIISSite("ServerHelper", sitepath, sys.sys_serport);
                    File.WriteAllText(Application.StartupPath + "\\isupgrade.txt", "1");
                    Installzt = "安装成功";
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    Installzt = "安装web面板引发异常：" + ex.Message;
                    PublicClass.log("安装web面板引发异常：" + ex.Message);
                    this.Close();
                }
            }));
        }
    }
}
