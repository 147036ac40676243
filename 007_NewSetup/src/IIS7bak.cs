/*
 * Builds backup and restore as command lines handed in order to PublicClass.Cmd. Backup has appcmd
 * create a named backup under inetsrv\backup, then xcopy copies that folder into the chosen
 * folder. Restore copies a chosen folder into inetsrv\backup under its last path segment, then has
 * appcmd restore that name.
 */
using System;
using System.Windows.Forms;
using Common;
using System.IO;

namespace NewSetup
{
    public partial class IIS7bak : Form
    {
        public IIS7bak()
        {
            InitializeComponent();
        }

        private void IIS7bak_Load(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // The seconds-level yyyyMMdd_HHmmss stamp holds only digits and an underscore, so the
            // default name passes IsSafeName.
            txtbakname.Text = "Prileto_" + string.Format("{0:yyyyMMdd_HHmmss}", dt);
        }

        private static bool IsSafeName(string name)
        {
            // Rejects any character from Path.GetInvalidFileNameChars, which includes the double
            // quote, and any '%', because the name is placed inside quoted command text.
            return name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOf('%') < 0;
        }

        /// <summary>
        /// 备份
        /// </summary>
        private void btnbak_Click(object sender, EventArgs e)
        {
            if (!IsSafeName(txtbakname.Text) || txtbakpath.Text.Length == 0)
            {
                MessageBox.Show("路径错误，请重新选择");
                return;
            }

            // The target folder is made first so xcopy copies into an existing directory.
            if (!Directory.Exists(txtbakpath.Text + @"\" + txtbakname.Text))
                Directory.CreateDirectory(txtbakpath.Text + @"\" + txtbakname.Text);

            // Order matters: appcmd must create inetsrv\backup\<name> before xcopy /e copies it
            // with subfolders; /y overwrites without asking.
            string[] strCmd = {"C:\\Windows\\system32\\inetsrv\\appcmd add backup \"" + txtbakname.Text + "\"", "xcopy /y \"C:\\windows\\system32\\inetsrv\\backup\\" + txtbakname.Text + "\" \"" + txtbakpath.Text + @"\" + txtbakname.Text + "\" /e" };
            PublicClass.Cmd(strCmd);

            MessageBox.Show("备份完成！请您妥善保管备份文件夹" + txtbakpath.Text + @"\" + txtbakname.Text + "！");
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
        /// 还原浏览
        /// </summary>
        private void btnopenpath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
                txtrepath.Text = folderBrowserDialog2.SelectedPath;

            // A drive root such as D:\ ends in a backslash and has no last segment to use as a
            // backup name, so restore is disabled.
            bool isendpath = txtrepath.Text.EndsWith(@"\");
            if (isendpath)
            {
                MessageBox.Show("路径错误，请重新选择");
                btnreload.Enabled = false;
            }
            else
            {
                btnreload.Enabled = true;
                // The last segment becomes the backup name: D:\keep\site1 gives site1.
                string[] temp = txtrepath.Text.Split(new char[] { '\\' });
                txtsource.Text = temp[temp.Length - 1];
            }

        }

        /// <summary>
        /// 还原
        /// </summary>
        private void btnreload_Click(object sender, EventArgs e)
        {
            // The folder path is checked only for quotes and '%', since it must keep backslashes
            // and colons.
            if (!IsSafeName(txtsource.Text) || txtrepath.Text.IndexOf('"') >= 0 || txtrepath.Text.IndexOf('%') >= 0)
            {
                MessageBox.Show("路径错误，请重新选择");
                return;
            }

            if (!Directory.Exists(@"C:\Windows\system32\inetsrv\backup\" + txtsource.Text))
                Directory.CreateDirectory(@"C:\Windows\system32\inetsrv\backup\" + txtsource.Text);
            // Copying must come first, because appcmd restores by name from inetsrv\backup.
            string[] strCmd = { "xcopy /y \"" + txtrepath.Text + "\" \"C:\\Windows\\system32\\inetsrv\\backup\\" + txtsource.Text + "\" /e",  "C:\\Windows\\system32\\inetsrv\\appcmd restore backup \"" + txtsource.Text + "\"" };
            PublicClass.Cmd(strCmd);
            MessageBox.Show("还原完成！请您测试！");
        }

    }
}
