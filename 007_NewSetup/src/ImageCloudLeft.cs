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
        public ImageCloudLeft()
        {
            InitializeComponent();
        }

        private void ImageCloudLeft_Load(object sender, EventArgs e)
        {
            btnimglist_Click(btnimglist, e);
        }

        private void btnimglist_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnimglist, () => new ImgCloud());
        }

        private void btnrefresh_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnrefresh, () => new RefreshCloud());
        }
    }
}
