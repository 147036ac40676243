/*
 * Builds a backup of selected websites and MySQL databases, either into a folder the user picks or
 * into a staging folder that is zipped and uploaded to cloud storage. On load, the site and
 * database checklists are filled, along with two grids that hold each item's details at the same
 * row index. The backup button checks the inputs and starts a BackgroundWorker. DoWork takes one
 * of four paths: config only or config plus data files, each stored locally or in the cloud. Every
 * path appends caret-separated lines to a bakPath.txt file, with site lines first, then a "---"
 * line, then database lines. The count and dbcount fields carry the number of checked items from
 * the click handler into the progress messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Model;
using Common;
using McDull.Windows.Forms;
using System.IO;
using MySql.Data.MySqlClient;
using System.Threading;
using System.Net;
namespace NewSetup.websit
{
    public partial class BackDataForm : Form
    {
        PublicClass pc = new PublicClass();
        /// <summary>
        /// Keeps the two constructor arguments in fields before the designer builds the controls.
        /// </summary>
        public BackDataForm(string sertype,string serpath)
        {
            servertype = sertype;
            serverpath = serpath;

            InitializeComponent();
        }
        string servertype;
        string serverpath;
        /// <summary>
        /// Filled by btnBackup_Click with the number of checked sites and databases, and read by
        /// the backup methods only to show "item n of count" progress text.
        /// </summary>
        int count = 0;
        int dbcount = 0;
        /// <summary>
        /// Fills the site and database lists once, when the form first loads.
        /// </summary>
        private void BackDataForm_Load(object sender, EventArgs e)
        {
            // Turns off the WinForms cross-thread check, so bgwBakAll_DoWork can read and write
            // controls directly from the worker thread.
            CheckForIllegalCrossThreadCalls = false;
            getSiteList();
            getDBList();
        }

        /// <summary>
        /// Adds each site's name to chksitelist and, in the same loop pass, a matching row to
        /// dgvsite. Item i in the list and row i in the grid therefore describe the same site, and
        /// the backup methods depend on that pairing. dgvsite sits below the form's 650-pixel
        /// client height, so the grid works as hidden per-row storage. Any exception is logged, and
        /// the lists keep whatever was added before it.
        /// </summary>
        private void getSiteList()
        {
            chksitelist.Items.Clear();
            try
            {
                List<T_Site> list = BLL.BLLSiteClass.GetDataList();
                foreach (T_Site site in list)
                {
                    chksitelist.Items.Add(site.sitename.ToString());
                    DataGridViewRow dr = new DataGridViewRow();
                    // The row's cells hold the domain list, port and site folder. SaveSiteConfFile
                    // and siteBak later read them back by position as cells 0, 1 and 2.
                    int rowsindex = dgvsite.Rows.Add(dr);
                    dgvsite.Rows[rowsindex].Cells[0].Value = site.sitednslist.ToString();
                    dgvsite.Rows[rowsindex].Cells[1].Value = site.siteport.ToString();
                    dgvsite.Rows[rowsindex].Cells[2].Value = site.sitepath.ToString();
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("获取站点列表异常：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Connects to the local MySQL server as root, using the stored root password and the
        /// configured port, and lists every database. The system schemas test, information_schema,
        /// performance_schema and mysql are skipped. For each remaining database it adds a
        /// checklist item and a dgvdb row at the same index, so the two line up the same way as the
        /// site list and grid.
        /// </summary>
        private void getDBList()
        {
            string rootPassword = BLL.BLLSystemSetClass.GetEntityByID("sys1001").sys_root;//获取mysql root密码            
            string MysqlPort = PublicClass.GetMySQLPort();//获取mysql端口
            string connStr = "server = localhost; user id = root; password = '" + rootPassword + "';port='" + MysqlPort + "';";
            MySqlConnection conn = new MySqlConnection(connStr);
            try
            {
                string exuser = null;
                string expwd = null;
                string exuserpass = null;
                string sql = "show databases";
                MySqlCommand Command = new MySqlCommand(sql);
                Command.Connection = conn;
                conn.Open();
                chkdblist.Items.Clear();
                using (var reader = Command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only user databases get past this filter. The item count of chkdblist
                        // and the row count of dgvdb grow together.
                        if (reader[0].ToString() != "test" && reader[0].ToString() != "information_schema" && reader[0].ToString() != "performance_schema" && reader[0].ToString() != "mysql")
                        {
                            chkdblist.Items.Add(reader[0].ToString());
                            // Looks up the account tied to this database. When none is found, the
                            // user and password cells are set to null, so values from the previous
                            // database don't carry over.
                            T_DBUser dbuser = BLL.BLLDBClass.GetDBUserByDBUser(reader[0].ToString(), "mysql");
                            if (dbuser != null)
                            {
                                exuser = dbuser.dbuser;
                                expwd = dbuser.dbupwd;
                            }
                            else
                            {
                                exuser = null;
                                expwd = null;
                            }

                            // Column 0 is the user, column 1 the password, column 2 an empty
                            // string and column 3 the literal "utf8". dbBak and SaveDBConfFile
                            // read them back by these positions.
                            int rowsindex = dgvdb.Rows.Add();
                            dgvdb.Rows[rowsindex].Cells[0].Value = exuser;
                            dgvdb.Rows[rowsindex].Cells[1].Value = expwd;
                            dgvdb.Rows[rowsindex].Cells[2].Value = "";
                            dgvdb.Rows[rowsindex].Cells[3].Value = "utf8";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // When the exception message mentions "password" past its first character, the
                // error shows in the red status label instead of a message box. The finally block
                // still closes the connection.
                if (ex.Message.IndexOf("password") > 0)
                {
                    this.labdbstate.Text = "MySQL数据库Root密码不正确";
                    return;
                }
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Fills the read-only path box with the chosen folder. The box is disabled, so this dialog
        /// is the only way to set it.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (BrowserFolder.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = BrowserFolder.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the path panel for local storage. Cloud backups use a fixed staging folder
        /// instead.
        /// </summary>
        private void rbcflocal_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = true;
        }

        private void rbcfcloud_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }

        /// <summary>
        /// Checks or unchecks every site item to match the select-all box. Setting items one by one
        /// does not raise this box's CheckedChanged event again.
        /// </summary>
        private void chkSite_CheckedChanged(object sender, EventArgs e)
        {
            bool b = false;
            if (chkSite.Checked)
            {
                b = true;
            }
            for (int i = 0; i < chksitelist.Items.Count; i++)
            {
                chksitelist.SetItemChecked(i, b);
            }
        }

        private void chkDB_CheckedChanged(object sender, EventArgs e)
        {
            bool b = false;
            if (chkDB.Checked)
            {
                b = true;
            }
            for (int i = 0; i < chkdblist.Items.Count; i++)
            {
                chkdblist.SetItemChecked(i, b);
            }
        }

        /// <summary>
        /// Counts the checked sites and databases into the shared fields, checks that the options
        /// fit together, and then starts the worker.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            count = 0;
            dbcount = 0;
            for (int i = 0; i < chksitelist.Items.Count; i++)
            {
                if (chksitelist.GetItemChecked(i))
                {
                    count++;
                }
            }
            for (int i = 0; i < chkdblist.Items.Count; i++)
            {
                if (chkdblist.GetItemChecked(i))
                {
                    dbcount++;
                }
            }
            // At least one site must be checked. Zero checked databases is allowed, and the
            // database methods then only write the "---" line.
            if (count == 0)
            {
                MessageBox.Show("请勾选需要备份的网站", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Local storage needs a folder chosen through the browse button.
            if (rbcflocal.Checked)
            {
                if (string.IsNullOrEmpty(txtPath.Text))
                {
                    MessageBox.Show("请选搬家数据的存放路径", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }
            // Cloud storage needs a stored bound account. bgwBakAll_DoWork later splits that same
            // value into key, secret and bucket.
            if (rbcfcloud.Checked)
            {
                string user = BLL.GetSysClass.readBindUser();
                if (user == "")
                {
                    MessageBox.Show("请先登录景安账号！");
                    return;
                }
            }
            // DoWork disables the button, so the worker can't be started again while it is busy.
            this.bgwBakAll.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. It disables the input groups first, and
        /// bgwBakAll_RunWorkerCompleted turns them back on even after one of the early returns
        /// below. The outer branch picks config-only or config-plus-data, and the inner branch
        /// picks local or cloud.
        /// </summary>
        private void bgwBakAll_DoWork(object sender, DoWorkEventArgs e)
        {
            gbdata.Enabled = false;
            gbtype.Enabled = false;
            gbpath.Enabled = false;
            btnBackup.Enabled = false;
            // The picked folder is read once, here. The cloud branches overwrite localpath with
            // their own staging root.
            string localpath = this.txtPath.Text.Trim();

            // One timestamp is shared by the folder name, the zip name and the uploaded file name.
            // For a run at 2:05:09 PM, the suffix is 20xxMMdd140509, and the names all line up.
            DateTime time = DateTime.Now;
            //系统配置
            if (rbbackjg.Checked)
            {
                if (rbcflocal.Checked)
                {
                    // The output goes in a new timestamped subfolder of the chosen path. If it
                    // can't be created, the backup stops with a message.
                    string newzip = localpath + "\\网站搬家(仅配置信息)" + time.ToString("yyyyMMddHHmmss");
                    if (!System.IO.Directory.Exists(newzip))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(newzip);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("网站搬家备份失败，原因是：" + ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // The site lines must be written before SaveDBConfFile adds its "---" line and
                    // the database lines, which gives bakPath.txt its two-section layout.
                    SaveSiteConfFile(newzip);
                    SaveDBConfFile(newzip);
                }
                else
                {
                    string access = null;
                    string secret = null;
                    string bucketName = null;
                    try
                    {
                        // The bound-user value is split on ';'. Fields 0, 1 and 2 are the access
                        // key, secret key and bucket name. If there are fewer than three fields,
                        // the index throws, which lands in the catch and stops the backup.
                        string bindUser = BLL.GetSysClass.readBindUser();
                        string[] arrBindUser = bindUser.Split(';');
                        if (arrBindUser == null)
                        {
                            return;
                        }
                        access = arrBindUser[0];
                        secret = arrBindUser[1];
                        bucketName = arrBindUser[2];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // Asks the cloud helper for a target folder. An empty result stops the backup
                    // with a network message.
                    string folder = Common.CloudUtil.webBackup(access, secret, bucketName);
                    if (string.IsNullOrEmpty(folder))
                    {
                        MessageBox.Show("获取存储空间失败，请检查您的网络");
                        return;
                    }

                    // Files are staged under a webroot folder at the root of the drive that
                    // getDisk returns, using only its first character as the drive letter.
                    localpath = Common.PublicClass.getDisk().Substring(0, 1) + ":\\webroot";

                    string newzip = localpath + "\\网站搬家(仅配置信息)" + time.ToString("yyyyMMddHHmmss");
                    if (!System.IO.Directory.Exists(newzip))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(newzip);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("网站搬家备份失败，原因是：" + ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    SaveSiteConfFile(newzip);
                    SaveDBConfFile(newzip);
                    lbBakMsg.Text = "网站搬家配置数据已经备份完成，正在打包上传，请耐心等待。";
                    // Zips the staging folder into a sibling file named as the folder plus ".zip".
                    // That is the same path as newzip + ".zip", which uploadZip receives on the
                    // next line.
                    ZipClass.Zip(newzip, localpath + "\\网站搬家(仅配置信息)" + time.ToString("yyyyMMddHHmmss") + ".zip", 6);
                    lbBakMsg.Text = "正在上传，请耐心等待。";
                    // The folder returned by webBackup goes into uploadZip's bucketName parameter.
                    // The fixed folder name becomes the remote folder.
                    uploadZip(newzip + ".zip", "网站搬家(仅配置信息)" + time.ToString("yyyyMMddHHmmss") + ".zip", "网站搬家", access, secret, folder);
                }
            }
            else
            {
                if (rbcflocal.Checked)
                {
                    // Same as the config-only local branch, except that siteBak and dbBak also
                    // write site zips and SQL dumps into this folder next to bakPath.txt.
                    string newzip = localpath + "\\网站搬家(含数据文件)" + time.ToString("yyyyMMddHHmmss");
                    if (!System.IO.Directory.Exists(newzip))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(newzip);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("网站搬家备份失败，原因是：" + ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // Sites come before databases here as well, so dbBak's "---" line separates
                    // the two sections.
                    siteBak(newzip);
                    dbBak(newzip);
                }
                else
                {
                    string access = null;
                    string secret = null;
                    string bucketName = null;
                    try
                    {
                        string bindUser = BLL.GetSysClass.readBindUser();
                        string[] arrBindUser = bindUser.Split(';');
                        if (arrBindUser == null)
                        {
                            return;
                        }
                        access = arrBindUser[0];
                        secret = arrBindUser[1];
                        bucketName = arrBindUser[2];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    string folder = Common.CloudUtil.webBackup(access, secret, bucketName);
                    if (string.IsNullOrEmpty(folder))
                    {
                        MessageBox.Show("获取存储空间失败，请检查您的网络");
                        return;
                    }

                    localpath = Common.PublicClass.getDisk().Substring(0, 1) + ":\\webroot";

                    string newzip = localpath + "\\网站搬家(含数据文件)" + time.ToString("yyyyMMddHHmmss");
                    if (!System.IO.Directory.Exists(newzip))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(newzip);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("网站搬家备份失败，原因是：" + ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    siteBak(newzip);
                    dbBak(newzip);
                    lbBakMsg.Text = "网站搬家数据已经备份完成，正在打包上传，请耐心等待。";
                    ZipClass.Zip(newzip, localpath + "\\网站搬家(含数据文件)" + time.ToString("yyyyMMddHHmmss") + ".zip", 6);
                    lbBakMsg.Text = "正在上传，请耐心等待。";
                    uploadZip(newzip + ".zip", "网站搬家(含数据文件)" + time.ToString("yyyyMMddHHmmss") + ".zip", "网站搬家", access, secret, folder);
                }
            }
        }

        #region 软件搬家
        /// <summary>
        /// 保存站点配置文件
        /// </summary>
        /// <param name="rootPath"></param>
        public void SaveSiteConfFile(string rootPath)
        {
            // For each checked site, appends "name^domain^port^path" to bakPath.txt without
            // copying any files. Checklist index i is used to read row i of dgvsite. Any exception
            // ends the loop and is only logged, so sites after the failing one are left out.
            try
            {
                string sitename = null;
                string domain = null;
                string port = null;
                string path = null;
                int systemcount = 0;
                for (int i = 0; i < chksitelist.Items.Count; i++)
                {
                    if (chksitelist.GetItemChecked(i))
                    {
                        systemcount++;
                        sitename = chksitelist.GetItemText(chksitelist.Items[i]);
                        lbBakMsg.Text = "需要备份的站点有【" + count + "】个，当前正在备份第【" + systemcount + "】个站点：" + sitename + "，请耐心等待。";
                        domain = dgvsite.Rows[i].Cells[0].Value.ToString();
                        port = dgvsite.Rows[i].Cells[1].Value.ToString();
                        path = dgvsite.Rows[i].Cells[2].Value.ToString();
                        // Four fields joined by '^'. A name or path that contains '^' would add
                        // extra fields to the line.
                        string bakresult = sitename + "^" + domain + "^" + port + "^" + path;
                        writeBak(rootPath, bakresult);
                    }
                }
                lbBakMsg.Text = "";

            }
            catch (Exception ex)
            {
                Common.PublicClass.log("保存站点配置文件异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 备份网站并保存网站配置文件
        /// </summary>
        /// <param name="rootPath"></param>
        private void siteBak(string rootPath)
        {
            // Like SaveSiteConfFile, but before writing each config line it zips the site's folder
            // into rootPath, naming the zip after the site. Two checked sites with the same name
            // would write to the same zip path.
            try
            {
                string sitename = null;
                string domain = null;
                string port = null;
                string path = null;
                int systemcount = 0;
                for (int i = 0; i < chksitelist.Items.Count; i++)
                {
                    if (chksitelist.GetItemChecked(i))
                    {
                        systemcount++;
                        sitename = chksitelist.GetItemText(chksitelist.Items[i]);
                        lbBakMsg.Text = "需要备份的站点有【" + count + "】个，当前正在备份第【" + systemcount + "】个站点：" + sitename + "，请耐心等待。";
                        domain = dgvsite.Rows[i].Cells[0].Value.ToString();
                        port = dgvsite.Rows[i].Cells[1].Value.ToString();
                        path = dgvsite.Rows[i].Cells[2].Value.ToString();
                        string zippath = "" + sitename + ".zip";
                        //写备份文件            
                        string zipdir = rootPath + "\\" + zippath;
                        // The compression level is 6, as in every ZipClass.Zip call in this file.
                        // The zip is written before its config line, so the line is only appended
                        // when compression doesn't throw.
                        ZipClass.Zip(path, zipdir, 6);
                        string bakresult = sitename + "^" + domain + "^" + port + "^" + path;
                        writeBak(rootPath, bakresult);
                    }
                }
                lbBakMsg.Text = "";

            }
            catch (Exception ex)
            {
                Common.PublicClass.log("备份站点信息并保存配置文件：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 写入站点备份配置信息
        /// </summary>
        /// <param name="path">需要存储的路径</param>
        /// <param name="result">存储的内容</param>
        private void writeBak(string path, string result)
        {
            // Appends one line to rootPath\bakPath.txt, ending in CRLF. FileMode.Append creates
            // the file on first use, so the first caller doesn't need to create it.
            // Encoding.Default uses the system's ANSI code page, so reading the file back on a
            // machine with another code page can garble non-ASCII names. Write failures are only
            // logged.
            try
            {
                using (FileStream fs = new FileStream(path + "\\bakPath.txt", FileMode.Append))
                {
                    byte[] data = Encoding.Default.GetBytes(result + "\r\n");
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("写入配置信息：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 备份数据库并保存配置文件
        /// </summary>
        /// <param name="rootPath"></param>
        private void dbBak(string rootPath)
        {
            // Writes the "---" separator, then dumps each checked database into rootPath as
            // name.sql and appends its config line. The dump always runs as root with the stored
            // root password, not as the per-database user held in dgvdb.
            try
            {
                string dbname = null;
                string dbuser = null;
                string pwd = null;
                string charset = null;
                string dumppassword = null;
                int systemcount = 0;
                writeBak(rootPath, "---");
                for (int i = 0; i < chkdblist.Items.Count; i++)
                {
                    if (chkdblist.GetItemChecked(i))
                    {
                        systemcount++;
                        dbname = chkdblist.GetItemText(chkdblist.Items[i]);
                        lbBakMsg.Text = "需要备份的数据库有【" + dbcount + "】个，当前正在备份第【" + systemcount + "】个数据库：" + dbname + "，请耐心等待。";
                        // Convert.ToString turns the null user or password that getDBList stores
                        // for unmatched databases into an empty string. Cells 2 and 3 use
                        // ToString, which works here because getDBList never leaves them null.
                        dbuser = Convert.ToString(dgvdb.Rows[i].Cells[0].Value);
                        pwd = Convert.ToString(dgvdb.Rows[i].Cells[1].Value);
                        charset = dgvdb.Rows[i].Cells[2].Value.ToString();
                        dumppassword = dgvdb.Rows[i].Cells[3].Value.ToString();
                        // A type of 1 gives a dump file named only after the database, with no
                        // timestamp. That lets the name in the config line point to its .sql file
                        // in the same folder.
                        bool isok = BakMySQLLocal("root", BLL.BLLSystemSetClass.GetEntityByID("sys1001").sys_root, dbname, rootPath, 1);
                        // The fourth field is column 3 of dgvdb, which getDBList fills with
                        // "utf8". For a database shop with user u1 and password p1, the line is
                        // shop^u1^p1^utf8.
                        string bakresult = dbname + "^" + dbuser + "^" + pwd + "^" + dumppassword;
                        //存储数据库信息
                        writeBak(rootPath, bakresult);
                    }
                }

                lbBakMsg.Text = "全部备份已完成。";
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("备份数据库并保存配置文件异常：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 保存数据配置文件
        /// </summary>
        /// <param name="rootPath"></param>
        public void SaveDBConfFile(string rootPath)
        {
            // Writes the same "---" separator and database lines as dbBak but runs no dump, which
            // suits the config-only mode.
            try
            {
                string dbname = null;
                string dbuser = null;
                string pwd = null;
                string charset = null;
                string dumppassword = null;
                int systemcount = 0;
                writeBak(rootPath, "---");
                for (int i = 0; i < chkdblist.Items.Count; i++)
                {
                    if (chkdblist.GetItemChecked(i))
                    {
                        systemcount++;
                        dbname = chkdblist.GetItemText(chkdblist.Items[i]);
                        lbBakMsg.Text = "需要备份的数据库有【" + dbcount + "】个，当前正在备份第【" + systemcount + "】个数据库：" + dbname + "，请耐心等待。";
                        dbuser = Convert.ToString(dgvdb.Rows[i].Cells[0].Value);
                        pwd = Convert.ToString(dgvdb.Rows[i].Cells[1].Value);
                        charset = dgvdb.Rows[i].Cells[2].Value.ToString();
                        dumppassword = dgvdb.Rows[i].Cells[3].Value.ToString();
                        string bakresult = dbname + "^" + dbuser + "^" + pwd + "^" + dumppassword;
                        //存储数据库信息
                        writeBak(rootPath, bakresult);
                    }
                }

                lbBakMsg.Text = "全部备份已完成。";
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("保存数据库配置文件：" + ex.Message.ToString());
            }
        }

        public bool BakMySQLLocal(string username, string password, string dbName, string dbpath, int type = 0)
        {
            try
            {
                //备份文件
                if (!System.IO.Directory.Exists(dbpath))
                {
                    System.IO.Directory.CreateDirectory(dbpath);
                }
                string bdpath = dbpath;
                DateTime time = DateTime.Now;
                string MysqlPort = PublicClass.GetMySQLPort();//获取mysql端口

                // The builder sets the server, user and password, and the port is appended as a
                // raw segment after it.
                string connStr = new MySqlConnectionStringBuilder { Server = "localhost", UserID = username, Password = password }.ConnectionString + ";port='" + MysqlPort + "';";
                string basedir = string.Empty;
                MySqlConnection conn = new MySqlConnection(connStr);
                try
                {
                    // @@basedir is the folder of the running MySQL server. The loop keeps the last
                    // row, and the query returns a single one.
                    string sql2 = "select @@basedir as basePath from dual ";//获取mysql安装位置
                    MySqlCommand Command2 = new MySqlCommand(sql2);
                    Command2.Connection = conn;
                    conn.Open();
                    using (var reader = Command2.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            basedir = reader[0].ToString();
                        }
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    PublicClass.log(ex.Message);
                    // An exception only aborts the backup if the install folder had not been read
                    // yet. Otherwise the dump still runs.
                    if (string.IsNullOrEmpty(basedir))
                    {
                        return false;
                    }
                }
                finally
                {
                    conn.Close();
                }
                // Adds a trailing backslash so the path joins cleanly with "bin\\mysqldump". For
                // example, C:\mysql becomes C:\mysql\bin\mysqldump.
                if (!basedir.EndsWith("\\")) basedir += "\\";
                string dump = null;
                if (type == 0)
                {
                    dump = dbpath + "\\" + dbName + time.ToString("-yyyyMMddHHmmss") + ".sql";
                }
                else
                {

                    dump = dbpath + "\\" + dbName + ".sql";
                }
                // Each path is wrapped in quotes so folders with spaces still work.
                // --lock-tables=false dumps without locking the tables.
                string[] cmds = { "\"" + basedir + "bin\\mysqldump\" -u" + username + " -p" + "\"" + password + "\"" + " " + "\"" + dbName + "\"" + " --lock-tables=false > " + "\"" + dump + "\"" };
                Common.PublicClass.Cmd(cmds);
                Common.PublicClass.log("执行备份:" + dbName + " > " + dump);
                return true;
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 压缩文件并上传
        /// </summary>
        /// <param name="fullPath">压缩文件路径</param>
        /// <param name="fileName">压缩文件名</param>
        /// <param name="folderName">存储文件夹</param>
        /// <param name="access">对象存储用户的ak</param>
        /// <param name="secret">对象存储用户的sk</param>
        /// <param name="bucketName">存储的目录</param>
        private void uploadZip(string fullPath, string fileName,string folderName ,string access, string secret, string bucketName)
        {
            // Hides the message panel so the progress panel shows, builds the upload query from
            // the keys, bucket, file name and folder, and streams the zip through Upload_Request.
            // An empty folder name is sent as "/".
            try
            {
                this.panel2.Visible = false;
                string objectName = string.Empty;
                if (string.IsNullOrEmpty(folderName))//具体到桶是不存在文件夹的，文件夹名就是文件名
                    objectName = fileName;
                else
                    objectName = folderName + "/" + fileName;

                Parameters param = new Parameters();
                param.set("acccessKey", access);
                param.set("secretKey", secret);
                param.set("bucketName", bucketName);
                param.set("fileName", fileName);
                if (!string.IsNullOrEmpty(folderName))
                {
                    param.set("folder", folderName);
                }
                else
                {
                    param.set("folder", "/");
                }
                // The final request address is built by Parameters from CloudUtil's upload URL.
                int result = Upload_Request(param.ToString(CloudUtil.URL_UPLOAD_FILE), fullPath, this.progressBar1);
                // Upload_Request returns 0 only when the response contained neither the result-1
                // marker nor the capacity message. A return of 1 means it has already shown its
                // own message box.
                if (result == 0)
                {
                    lblSpeed.Text = " 操作已完成。";
                    MessageBox.Show("网站搬家数据已经备份操作已完成");
                }

            }
            catch (Exception ex)
            {
                Common.PublicClass.log("压缩：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 上传到存储空间
        /// </summary>
        /// <param name="address"></param>
        /// <param name="fullPath"></param>
        /// <param name="progressBar"></param>
        /// <returns></returns>
        private int Upload_Request(string address, string fullPath, ProgressBar progressBar)
        {
            // Posts the file's raw bytes to the address in 4 KB chunks, updating the progress bar
            // and labels after each chunk, then reads the first line of the response to decide the
            // outcome. It returns 1 on a result-1 reply, a capacity reply or an exception, and 0
            // otherwise. The finally block closes the file, reader and response and aborts the
            // request, whatever the outcome.
            int mode = 0;
            FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fileStream);
            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            //创建请求
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(address));
            WebResponse wr = null;
            request.Method = "POST";
            //true是上传至服务器，false是缓存到内存了，知道为什么dopost请求获取不到流，一直是0
            request.AllowWriteStreamBuffering = false;
            // The timeout is in milliseconds: 2,000,000 ms is about 33 minutes.
            request.Timeout = 2000000;
            request.ContentType = "multipart/form-data; boundary=" + strBoundary;
            long length = fileStream.Length;
            // With write buffering turned off, ContentLength must match the bytes written exactly.
            // It is taken from the file's length before any reading.
            request.ContentLength = length;
            try
            {

                //设置进度条的最大值
                progressBar.Maximum = Int32.MaxValue;
                //设置进度条的最小值
                progressBar.Minimum = 0;
                //设置当前值
                progressBar.Value = 0;

                // Each loop pass reads at most this many bytes. The loop ends when Read returns 0
                // at the end of the file.
                int bufferLength = 1024 * 4;
                byte[] buffer = new byte[bufferLength];
                long offset = 0;
                DateTime timeNow = DateTime.Now;


                int size = r.Read(buffer, 0, bufferLength);
                // With no write buffering, bytes go out over the network as Write is called, so
                // the progress shown below follows the actual sending.
                Stream postStream = request.GetRequestStream();

                while (size > 0)
                {
                    postStream.Write(buffer, 0, size);
                    // The bar is scaled against Int32.MaxValue. For a 1,000,000-byte file the step
                    // is 2147483647 / 1000000 = 2147 (integer division), so after 500,000 bytes
                    // the value is 1,073,500,000, which is about half.
                    offset += size;
                    //进度条的值依赖于总长度的值，2147483647为int最大值
                    progressBar.Value = (int)(offset * (2147483647 / length));
                    TimeSpan span = DateTime.Now - timeNow;
                    double time = span.TotalSeconds;
                    lblTime.Text = "已用时：" + time.ToString("F2") + "秒";
                    // The first chunks can arrive in under a millisecond, so the speed is only
                    // shown after that. For example, 2,048,000 bytes after 4 s gives 2000 / 4 =
                    // 500 KB per second.
                    if (time > 0.001)
                    {
                        lblSpeed.Text = " 平均速度：" + (offset / 1024 / time).ToString("0") + "KB/秒";
                    }
                    else
                    {
                        lblSpeed.Text = " 连接中，等待上传…";
                    }
                    // Percentage and MB figures use floating-point division. For example, 524,288
                    // bytes of 1,048,576 shows 50.00% and 0.50M/1.00M.
                    lblState.Text = "已上传：" + (offset * 100.0 / length).ToString("F2") + "%";
                    lblSize.Text = (offset / (1024.0 * 1024.0)).ToString("F2") + "M/" + (length / (1024.0 * 1024.0)).ToString("F2") + "M";
                    System.Windows.Forms.Application.DoEvents(); //避免程序的假死
                    size = r.Read(buffer, 0, bufferLength);

                }
                // Sets the bar to full, since the truncated step can leave it just short of the
                // maximum.
                progressBar.Value = Int32.MaxValue;
                postStream.Close();
                wr = request.GetResponse();
                Stream s = wr.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                // Only the first line of the response is read. A multi-line reply is judged on
                // that line alone.
                var jsonstr = sr.ReadLine();
                s.Close();
                sr.Close();
                wr.Close();

                if (jsonstr.IndexOf("\"result\":1") > -1)
                {
                    // Takes the text after the last colon, skipping the colon and opening quote
                    // and dropping the last two characters. In a reply ending :"ok"}, the piece
                    // from the colon is 6 characters long, so 2 characters are kept, giving ok.
                    string info = jsonstr.Substring(jsonstr.LastIndexOf(":") + 2, jsonstr.Substring(jsonstr.LastIndexOf(":")).Length - 4);
                    MessageBox.Show(info, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mode = 1;

                }
                else if (jsonstr.IndexOf("容量已经超出限制") > -1)
                {
                    MessageBox.Show("容量已经超出限制,请扩容您的存储空间", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mode = 1;
                }
                else
                {
                    // A response that matches neither check returns 0, and uploadZip treats that
                    // as finished.
                    mode = 0;
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("上传===" + ex.Message.ToString());
                MessageBox.Show(ex.Message);
                // Network and parsing errors are logged and shown, and the method returns 1 so
                // uploadZip shows no completion message.
                mode = 1;
            }
            finally
            {
                fileStream.Close();
                r.Close();
                if (wr != null)
                {
                    wr.Close();

                }
                if (request != null) request.Abort();
            }

            // Forces a garbage collection after the transfer, once all streams have been closed.
            System.GC.Collect();
            return mode;

        }

        #endregion

        /// <summary>
        /// Runs after DoWork returns, including after its early returns. It re-enables the three
        /// groups and the backup button so another backup can be started.
        /// </summary>
        private void bgwBakAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            gbdata.Enabled = true;
            gbtype.Enabled = true;
            gbpath.Enabled = true;
            btnBackup.Enabled = true;
        }
    }
}
