/*
 * The "网站搬家" page of the website section: it explains the site migration and opens
 * websit.BackDataForm with the server type ("0" IIS, "1" Apache) and the Apache folder that
 * WebSiteLeft passes in, where the sites and databases to move are backed up.
 */
using System;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class WebsiteMoving : UserControl
    {
        private string sertype;
        private string serpath;

        public WebsiteMoving(string type, string apacheDir)
        {
            InitializeComponent();
            sertype = type;
            serpath = apacheDir;
        }

        private void btnmove_Click(object sender, EventArgs e)
        {
            NewSetup.websit.BackDataForm bdf = new NewSetup.websit.BackDataForm(sertype, serpath);
            bdf.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, bdf);
            bdf.ShowDialog();
        }
    }
}
