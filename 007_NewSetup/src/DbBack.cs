/*
 * The backup twin of ReDb for the database named at construction. "备份到本地" asks for a folder
 * and backs up there: SQL Server with DBRootOperat.BackSqlToLocal, MySQL with
 * BackSiteAndDBClass.BakMySQLLocal. "备份到云端" checks the bound account, then for MySQL opens
 * frmUpload (dump, zip, upload), and for SQL Server backs up to C:\Backup\<db>.bak, zips it and
 * uploads it into "<db>数据库备份" as QuickBack's MSSQL cloud branch does (ReDbCloud's restore
 * unzips <db>.bak from it).
 */
using BLL;
using Common;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class DbBack : Form
    {
        /// <summary>
        /// Holds the database name, its type and the value from BLLDBClass.getRoot(). All three are
        /// fixed in the constructor and read by both button handlers. Each backup call runs inside
        /// a try whose catch turns any exception into the message text. The wait form is closed
        /// before that text is shown through showmsg. The cloud handler first requires a bound
        /// account that still verifies, and bakMSSQLCloud runs only on the SQL Server path.
        /// </summary>
        private string dbname;
        /// <summary>
        /// "mssql" takes the SQL Server path; any other value the MySQL path.
        /// </summary>
        private string dbtype;
        /// <summary>
        /// Passed right after the "root" user name to the MySQL backup and to frmUpload; it is read
        /// once at construction.
        /// </summary>
        private string roo;

        public DbBack(string db, string type)
        {
            InitializeComponent();
            dbname = db;
            dbtype = type;
            roo = BLLDBClass.getRoot();
        }

        private void btnbaklocal_Click(object sender, EventArgs e)
        {
            // Cancelling the folder dialog ends here, before the wait form is shown.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string path = folderBrowserDialog1.SelectedPath;
            WaitFormService.Show();
            WaitFormService.SetText("正在备份....");
            string re;
            try
            {
                if (dbtype == "mssql")
                {
                    re = DBRootOperat.BackSqlToLocal(dbname, path);
                }
                else
                {
                    // BakMySQLLocal reports only success or failure, so its bool is mapped to
                    // message text here, while BackSqlToLocal already returns the text that is
                    // shown.
                    re = BackSiteAndDBClass.BakMySQLLocal("root", roo, dbname, path) ? "数据库备份成功" : "数据库备份失败";
                }
            }
            catch (Exception ex)
            {
                re = ex.Message;
            }
            WaitFormService.Close();
            showmsg(re);
        }

        private void btnbakcloud_Click(object sender, EventArgs e)
        {
            // An empty bound-user record means no account; a non-empty one must also pass the
            // server check, compared against the exact string "验证成功".
            if (GetSysClass.readBindUser() == "")
            {
                showmsg("请先登录账号");
                return;
            }
            if (GetSysClass.UserIsExists() != "验证成功")
            {
                showmsg("请单击用户名重新登录");
                return;
            }
            if (dbtype != "mssql")
            {
                // The MySQL upload is left to frmUpload, shown modally; this dialog closes once it
                // returns, whatever the outcome.
                frmUpload upload = new frmUpload(new string[] { dbname }, null, 2, "root", roo);
                upload.Location = SiteManage.GetFormPoint(this, upload);
                upload.ShowDialog();
                Close();
                return;
            }
            WaitFormService.Show();
            WaitFormService.SetText("正在备份到云端....");
            string re;
            try
            {
                re = bakMSSQLCloud();
            }
            catch (Exception ex)
            {
                re = ex.Message;
            }
            WaitFormService.Close();
            showmsg(re);
        }

        private string bakMSSQLCloud()
        {
            // The bound-user record is split on ';' and its first three fields are used; fewer
            // fields throw here, and the caller's catch shows that exception's message.
            string[] bind = GetSysClass.readBindUser().Split(';');
            string bucket = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
            if (string.IsNullOrEmpty(bucket))
            {
                return "获取存储空间失败！";
            }
            string dir = "C:\\Backup";
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(dir);
            string bak = dir + "\\" + dbname + ".bak";
            if (!BackSiteAndDBClass.BakMSSQLLocal(dbname, bak))
            {
                return "数据库备份失败！";
            }
            // Example: database "shop" gives shop-yyyyMMddHHmmss.zip, stamped with the current
            // time and uploaded into folder "shop数据库备份". The timestamp keeps each upload's name
            // distinct, while the .bak name is reused on every run.
            string zipname = dbname + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
            string zip = dir + "\\" + zipname;
            ZipClass.Zip(bak, zip);
            string folder = dbname + "数据库备份";
            CloudUtil.createFolder(bind[0], bind[1], bucket, folder, "");
            string url = CloudUtil.uploadFileNoGetUrl(bind[0], bind[1], bucket, zip, zipname, folder);
            // Both local files are removed after the upload attempt, whether or not it returned a
            // URL.
            File.Delete(bak);
            File.Delete(zip);
            return string.IsNullOrEmpty(url) ? "用户云储存信息获取失败！" : "数据库备份成功！";
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
        }

        #region 窗体移动
        private Point mouseOff;
        private bool leftFlag;

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the click point negated, so adding it to the screen cursor position gives
                // the form's top-left. A press at (10,5) with the cursor later at (300,200) moves
                // the form to (290,195).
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

        /// <summary>
        /// Turns the text white on hover, against the blue hover background set in the designer;
        /// MouseLeave restores the designer's default blue.
        /// </summary>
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
