/*
 * Left menu of the 图片云加速 tab, hosted in MainForm.splitContainer1.Panel1: the image acceleration
 * list and the image cache refresh. Like WebSiteLeft, Load opens the first page in Panel2 and each
 * page button swaps Panel2's content and marks itself with the hover colour.
 */
using System;
using System.Windows.Forms;
namespace NewSetup
{
/// <summary>
/// 图片云加速左侧
/// </summary>
    public partial class ImageCloudLeft : UserControl
    {
        System.Drawing.Color menucolor = System.Drawing.Color.FromArgb(244, 246, 252);
        System.Drawing.Color hovercolor = System.Drawing.Color.FromArgb(229, 234, 248);
        public ImageCloudLeft()
        {
            InitializeComponent();
        }

        private void ImageCloudLeft_Load(object sender, EventArgs e)
        {
            btnimglist_Click(btnimglist, e);
        }

        /// <summary>
        /// Marks the chosen page button and puts its page into Panel2.
        /// </summary>
        private void showpage(Button btn, Func<Control> page)
        {
            try
            {
                btnimglist.BackColor = menucolor;
                btnrefresh.BackColor = menucolor;
                btn.BackColor = hovercolor;
                Control p = page();
                p.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(p);
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("加载异常" + ex.Message.ToString());
            }
        }

        private void btnimglist_Click(object sender, EventArgs e)
        {
            showpage(btnimglist, () => new ImgCloud());
        }

        private void btnrefresh_Click(object sender, EventArgs e)
        {
            showpage(btnrefresh, () => new RefreshCloud());
        }
    }
}
