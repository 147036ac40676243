/*
 * Left menu of the 环境检测管理 tab, hosted in MainForm.splitContainer1.Panel1: the system tool pages,
 * and the tool dialogs for the remote desktop port, the Windows account password, IPv6, dead links
 * and the Apache and Nginx projects. Like WebSiteLeft, Load opens the first page in Panel2 and
 * each page button swaps Panel2's content and marks itself with the hover colour; the dialog
 * buttons open their window over MainForm.
 */
using System;
using System.Windows.Forms;
namespace NewSetup
{
/// <summary>
/// 环境检测管理左侧
/// </summary>
    public partial class SettingLeft : UserControl
    {
        public SettingLeft()
        {
            InitializeComponent();
        }

        private void SettingLeft_Load(object sender, EventArgs e)
        {
            btntools_Click(btntools, e);
        }

        /// <summary>
        /// Opens a tool dialog centred over MainForm.
        /// </summary>
        private void showdialog(Func<Form> dialog)
        {
            try
            {
                Form f = dialog();
                f.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, f);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("加载异常" + ex.Message.ToString());
            }
        }

        private void btntools_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btntools, () => new CommonTools());
        }

        private void btnreboot_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnreboot, () => new RebootService());
        }

        private void btnupdate_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnupdate, () => new CheckUpdate());
        }

        private void btnport_Click(object sender, EventArgs e)
        {
            showdialog(() => new ModPort());
        }

        private void btnpwd_Click(object sender, EventArgs e)
        {
            showdialog(() => new ModPwd());
        }

        private void btnipv6_Click(object sender, EventArgs e)
        {
            showdialog(() => new SetIpv6());
        }

        private void btndiehref_Click(object sender, EventArgs e)
        {
            showdialog(() => new CheckDieHref());
        }

        private void btnapache_Click(object sender, EventArgs e)
        {
            showdialog(() => new ApacheManaForm());
        }

        private void btnnginx_Click(object sender, EventArgs e)
        {
            showdialog(() => new NginxManaForm());
        }
    }
}
