/*
 * Imports a MySQL dump into database db with <mysqlpath>bin\mysql through PublicClass.Cmd, the
 * counterpart of the mysqldump lines the backups run. With url empty, fileOrName is a local .sql
 * file (ReDb). Otherwise url is a cloud backup's download link and fileOrName its name
 * (<db>-yyyyMMddHHmm.zip, ReDbCloud): the zip is downloaded beside the program, unzipped, and the
 * .sql of the same name is imported, as DBRootOperat.reMSSQLCloud does for SQL Server. The work
 * starts when the dialog is shown; the result is shown in a ShowMsg and the dialog closes.
 */
using Common;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class ImportOrExport : Form
    {
        private string user;
        private string pwd;
        private string db;
        private string url;
        private string file;
        private string mysqlpath;

        public ImportOrExport(string user, string pwd, string db, string url, string fileOrName, string mysqlpath)
        {
            InitializeComponent();
            this.user = user;
            this.pwd = pwd;
            this.db = db;
            this.url = url;
            file = fileOrName;
            this.mysqlpath = mysqlpath;
        }

        private void ImportOrExport_Shown(object sender, EventArgs e)
        {
            Thread th = new Thread(() =>
            {
                string msg = Import();
                Invoke(new Action(() =>
                {
                    ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
                    smg.Location = SiteManage.GetFormPoint(this, smg);
                    smg.ShowDialog();
                    Close();
                }));
            });
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Runs the import and returns the message to show.
        /// </summary>
        public string Import()
        {
            try
            {
                if (string.IsNullOrEmpty(mysqlpath))
                {
                    return "还原失败，无法获取MySQL安装路径";
                }
                string sql = file;
                if (url != "")
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory + "Backup";
                    string zip = dir + "\\" + file;
                    PublicClass.NetDownloadFile(url, zip);
                    ZipClass.UnZip(zip, dir);
                    File.Delete(zip);
                    sql = Path.Combine(dir, Path.GetFileNameWithoutExtension(file) + ".sql");
                }
                if (!File.Exists(sql))
                {
                    return "还原失败，未找到备份文件";
                }
                string bin = mysqlpath.EndsWith("\\") ? mysqlpath : mysqlpath + "\\";
                string re = PublicClass.Cmd(new string[] {
                    quote(bin + "bin\\mysql") + " -u" + quote(user) + " -p" + quote(pwd) + " -P" + PublicClass.GetMySQLPort() + " " + quote(db) + " < " + quote(sql) + " 2>&1"
                });
                if (url != "")
                {
                    File.Delete(sql);
                }
                return (re ?? "").Contains("ERROR") ? "还原失败：" + re : "还原成功";
            }
            catch (Exception ex)
            {
                PublicClass.log("还原MySQL数据库：" + ex.Message);
                return ex.Message;
            }
        }

        private static string quote(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "") + "\"";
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
        #endregion
    }
}
