/*
 * Backs sites up to an FTP server the user names (address, port, user, password, folder) with the
 * framework's FtpWebRequest. Mode "upload" (SiteBack) zips each site, as the local backup does,
 * into <site>-yyyyMMddHHmm.zip and sends it to the folder. Mode "download" (site restore) fetches
 * the newest <site>-*.zip of the folder back and unzips it into the site with
 * GetSysClass.ReplaceFile. The result is shown in a ShowMsg; the dialog closes on success.
 */
using BLL;
using Common;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class UploadFTP : Form
    {
        /// <summary>
        /// Chooses the action on every click: "download" runs Download, and any other value runs
        /// Upload.
        /// </summary>
        private string mode;
        /// <summary>
        /// In upload mode this is a comma-separated list of site names. In download mode it is one
        /// name, used as the file-name prefix.
        /// </summary>
        private string sname;
        /// <summary>
        /// May be null or empty; Upload then passes a null path list to LocalBack.SitePath.
        /// </summary>
        private string spath;

        public UploadFTP(string type, string sitename, string sitepath)
        {
            InitializeComponent();
            mode = type;
            sname = sitename;
            spath = sitepath;
            if (mode == "download")
            {
                labtitle.Text = "从FTP还原站点";
                btnok.Text = "下载并还原";
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // Only host and user are required; the password may be empty, and the port text goes
            // into the URI as typed.
            if (txthost.Text.Trim() == "" || txtuser.Text.Trim() == "")
            {
                showmsg("请输入FTP地址和用户名");
                return;
            }
            // Stays disabled for the whole run, because state pumps messages through DoEvents and
            // a second click could otherwise start another transfer.
            btnok.Enabled = false;
            string msg;
            try
            {
                msg = mode == "download" ? Download() : Upload();
            }
            catch (Exception ex)
            {
                // Any failure becomes the text shown to the user, after being logged.
                PublicClass.log("FTP备份：" + ex.Message);
                msg = ex.Message;
            }
            showmsg(msg);
            btnok.Enabled = true;
            // Success is recognised by exact text. Upload returns "备份成功！", while Download passes
            // ReplaceFile's result through, so a restore closes the dialog only if that text is
            // "还原成功".
            if (msg == "备份成功！" || msg == "还原成功")
            {
                Close();
            }
        }

        /// <summary>
        /// Zips every site into the Backup folder beside the program, sends the zip to the FTP folder
        /// and deletes it.
        /// </summary>
        public string Upload()
        {
            // Names and paths line up by position; the index i is handed to SitePath along with
            // the path list.
            string[] names = sname.Split(',');
            string[] paths = string.IsNullOrEmpty(spath) ? null : spath.Split(',');
            // The bar counts sites: with 3 sites, state sets 0, 1 and 2 before each upload and 3
            // at the end.
            progressBar1.Maximum = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                state(i, "正在上传站点 " + names[i] + "....");
                // The stamp has minute resolution, so two backups of one site in the same minute
                // get the same name.
                string file = names[i] + DateTime.Now.ToString("-yyyyMMddHHmm") + ".zip";
                string zip = localfile(file);
                ZipClass.Zip(LocalBack.SitePath(names[i], paths, i), zip);
                // The request stream is closed by the using block before GetResponse, which
                // completes the upload.
                FtpWebRequest req = ftp(file, WebRequestMethods.Ftp.UploadFile);
                using (FileStream fs = File.OpenRead(zip))
                using (Stream s = req.GetRequestStream())
                {
                    fs.CopyTo(s);
                }
                req.GetResponse().Close();
                File.Delete(zip);
            }
            state(names.Length, "");
            return "备份成功！";
        }

        /// <summary>
        /// Downloads the newest backup of the site (names carry yyyyMMddHHmm, so the greatest name is
        /// the newest) and restores it into the site.
        /// </summary>
        public string Download()
        {
            // Two steps: listing the folder, then downloading the chosen file.
            progressBar1.Maximum = 2;
            state(0, "正在读取FTP目录....");
            string latest = "";
            using (StreamReader r = new StreamReader(ftp("", WebRequestMethods.Ftp.ListDirectory).GetResponse().GetResponseStream()))
            {
                for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                {
                    // GetFileName drops any leading path in a listing line.
                    string f = Path.GetFileName(line.Trim());
                    // The stamp after the prefix has a fixed width, so the ordinal maximum is the
                    // newest backup. Any match compares greater than the empty starting value.
                    if (f.StartsWith(sname + "-") && f.EndsWith(".zip") && string.CompareOrdinal(f, latest) > 0)
                    {
                        latest = f;
                    }
                }
            }
            // Still empty only when no file matched the prefix and the .zip suffix.
            if (latest == "")
            {
                return "FTP目录中没有站点" + sname + "的备份文件";
            }
            state(1, "正在下载 " + latest + "....");
            string zip = localfile(latest);
            using (Stream s = ftp(latest, WebRequestMethods.Ftp.DownloadFile).GetResponse().GetResponseStream())
            using (FileStream fs = File.Create(zip))
            {
                s.CopyTo(fs);
            }
            string re = GetSysClass.ReplaceFile(sname, zip);
            File.Delete(zip);
            state(2, "");
            return re;
        }

        private FtpWebRequest ftp(string file, string method)
        {
            string folder = txtfolder.Text.Trim().Trim('/');
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + txthost.Text.Trim() + ":" + txtport.Text.Trim() + "/" + (folder == "" ? "" : folder + "/") + file);
            req.Method = method;
            // The user name is trimmed but the password is used exactly as typed.
            req.Credentials = new NetworkCredential(txtuser.Text.Trim(), txtpwd.Text);
            req.UseBinary = true;
            // Null proxy makes the request connect directly instead of through the system proxy.
            req.Proxy = null;
            return req;
        }

        private static string localfile(string file)
        {
            // The Backup folder under the program directory holds the temporary zips;
            // CreateDirectory does nothing if it already exists.
            string dir = AppDomain.CurrentDomain.BaseDirectory + "Backup";
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, file);
        }

        private void state(int value, string text)
        {
            // Callers keep value between 0 and the Maximum they set.
            progressBar1.Value = value;
            labstate.Text = text;
            // The transfer blocks the UI thread, so this lets the bar and label repaint.
            Application.DoEvents();
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            // The dialog is modal, so btnok_Click resumes only after the box is closed.
            smg.ShowDialog();
        }

        #region 窗体移动
        private Point mouseOff;
        private bool leftFlag;

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The grab point inside the title bar is stored negated. Adding it to the screen
                // cursor gives the borderless form's new top-left, so the grab point stays under
                // the cursor.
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
