/*
 * The IIS 6 twin of IIS7bak: backs up and restores the IIS 6 metabase with command lines handed in
 * order to PublicClass.Cmd. Backup has iisback.vbs write a named backup (name.MD0 and name.SC0
 * under inetsrv\MetaBack), then xcopy copies those files into <chosen folder>\<name>. Restore
 * copies the chosen folder's files into inetsrv\MetaBack, then has iisback.vbs restore the backup
 * named after the folder's last path segment.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace NewSetup
{
    public partial class IIS6bak : Form
    {
        private const string MetaBack = "C:\\Windows\\system32\\inetsrv\\MetaBack";
        private const string IISBack = "cscript //nologo C:\\Windows\\system32\\iisback.vbs";

        public IIS6bak()
        {
            InitializeComponent();
        }

        private void IIS6bak_Load(object sender, EventArgs e)
        {
            txtbakname.Text = "Prileto_" + string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now);
        }

        /// <summary>
        /// The name goes inside quoted command text, so quotes, '%' and invalid file name
        /// characters are refused.
        /// </summary>
        private static bool IsSafeName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOf('%') < 0;
        }

        /// <summary>
        /// 备份
        /// </summary>
        private void btnbak_Click(object sender, EventArgs e)
        {
            if (!IsSafeName(txtbakname.Text))
            {
                MessageBox.Show("路径错误，请重新选择");
                return;
            }
            string target = txtbakpath.Text + @"\" + txtbakname.Text;
            if (!Directory.Exists(target))
                Directory.CreateDirectory(target);
            string[] strCmd = { IISBack + " /backup /b \"" + txtbakname.Text + "\"", "xcopy /y \"" + MetaBack + "\\" + txtbakname.Text + ".*\" \"" + target + "\"" };
            PublicClass.Cmd(strCmd);
            MessageBox.Show("备份完成！请您妥善保管备份文件夹" + target + "！");
        }

        /// <summary>
        /// 备份浏览
        /// </summary>
        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                txtbakpath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// 还原浏览：备份名取目录的最后一段
        /// </summary>
        private void btnopenpath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
                txtrepath.Text = folderBrowserDialog2.SelectedPath;
            if (txtrepath.Text.EndsWith(@"\"))
            {
                MessageBox.Show("路径错误，请重新选择");
                btnreload.Enabled = false;
            }
            else
            {
                btnreload.Enabled = true;
                string[] temp = txtrepath.Text.Split(new char[] { '\\' });
                txtsource.Text = temp[temp.Length - 1];
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void btnreload_Click(object sender, EventArgs e)
        {
            if (!IsSafeName(txtsource.Text) || txtrepath.Text.IndexOf('"') >= 0 || txtrepath.Text.IndexOf('%') >= 0)
            {
                MessageBox.Show("路径错误，请重新选择");
                return;
            }
            string[] strCmd = { "xcopy /y \"" + txtrepath.Text + "\\*\" \"" + MetaBack + "\"", IISBack + " /restore /b \"" + txtsource.Text + "\"" };
            PublicClass.Cmd(strCmd);
            MessageBox.Show("还原完成！请您测试！");
        }
    }
}
