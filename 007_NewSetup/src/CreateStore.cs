/*
 * Asks for the name of a new cloud storage space (bucket) for image acceleration of the site named
 * at construction. The name box starts with the site name reduced to the characters a bucket name
 * may hold. 创建 checks the name against the storage service's rule (3 to 63 lower-case letters,
 * digits or '-', starting with a letter or digit), closes the dialog and raises StoreChangeEvent
 * with the name; the opener (ImgCloud) creates the bucket.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class CreateStore : Form
    {
        public event StoreChange StoreChangeEvent;

        public CreateStore(string siteName, string domain)
        {
            InitializeComponent();
            labsitename.Text = siteName;
            labdomain.Text = domain;
            txtname.Text = Regex.Replace((siteName ?? "").ToLower(), "[^a-z0-9-]", "");
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            string name = txtname.Text.Trim();
            if (!Regex.IsMatch(name, "^[a-z0-9][a-z0-9-]{2,62}$"))
            {
                ShowMsg smg = new ShowMsg("存储空间名称只能由小写字母、数字和-组成，长度3-63位", "温馨提示", false, false);
                smg.Location = SiteManage.GetFormPoint(this, smg);
                smg.ShowDialog();
                return;
            }
            Close();
            if (StoreChangeEvent != null)
            {
                StoreChangeEvent(name);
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
