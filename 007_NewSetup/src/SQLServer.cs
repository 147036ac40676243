/*
 * Provides a Windows Forms user control that lists, creates, attaches, edits, backs up, restores
 * and drops SQL Server databases. On load and after each change, bind checks for a SQL Server
 * service, then fills the grid from stored database records. GetMSSQLListNew and GetMSSQLUser keep
 * those records in line with the live server through MSSQLDataSync and MSSQLUserSync. Grid columns
 * 4 to 7 act as buttons: their clicks open an edit, backup or restore dialog, or a delete
 * confirmation that leads to delMSSQL. The mssqlExample field holds the server name that delMSSQL
 * connects to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using McDull.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Common;
using ICSharpCode.SharpZipLib.Zip;

namespace NewSetup
{
    public partial class SQLServer : UserControl
    {
        PublicClass pc = new PublicClass();
        CreateSite cs = new CreateSite();
        /// <summary>
        /// Server name for the connection string in delMSSQL; "." means the local default instance.
        /// delMSSQL replaces it with host\instance when a named-instance service is found, and the
        /// new value stays in the field for later calls.
        /// </summary>
        public string mssqlExample = ".";
        public SQLServer()
        {
            InitializeComponent();
        }
        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderdbpath.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderdbpath.SelectedPath;
            }
            
        }
        private void SQLServer_Load(object sender, EventArgs e)
        {
            bind();
        }
        /// <summary>
        /// Rebuilds the grid from scratch: it reapplies the styling, clears every row, then adds
        /// one row per stored database. It is called on load, after create, attach and edit, and
        /// after a successful delete, so any change in those paths shows up at once.
        /// </summary>
        private void bind()
        {
            this.dgvmssqllist.AllowUserToAddRows = false;
            this.dgvmssqllist.AllowUserToDeleteRows = false;
            this.dgvmssqllist.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.dgvmssqllist.BorderStyle = BorderStyle.None;
            this.dgvmssqllist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle ColumnCellStyle = new DataGridViewCellStyle();
            ColumnCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//列头居中显示
            ColumnCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            ColumnCellStyle.Font = new Font("新宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ColumnCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            ColumnCellStyle.SelectionBackColor = SystemColors.Highlight;
            ColumnCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgvmssqllist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvmssqllist.ColumnHeadersDefaultCellStyle = ColumnCellStyle;
            this.dgvmssqllist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvmssqllist.EnableHeadersVisualStyles = false;        
            this.dgvmssqllist.GridColor = Color.FromArgb(204, 204, 204);      
            // ReadOnly plus full-row selection turns the four text columns after the data into
            // clickable labels rather than editable cells.
            this.dgvmssqllist.ReadOnly = true;    
            this.dgvmssqllist.RowHeadersVisible = false; 
            this.dgvmssqllist.RowTemplate.Height = 32;       
            this.dgvmssqllist.RowTemplate.ReadOnly = true; 
            this.dgvmssqllist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvmssqllist.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//单元格居中显示
            this.dgvmssqllist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvmssqllist.RowsDefaultCellStyle.Font = new Font("新宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // Rows are cleared before the service check, so when SQL Server is missing the grid is
            // left empty rather than showing stale rows.
            dgvmssqllist.Rows.Clear();
            bool b = IsInstallMSSQL();
            if (b == false)
            {
                showmsg("SQL Server 尚未正确配置，请及时进行安装。");
            }
            else
            {

                List<Model.T_DB> mssqlList = GetMSSQLListNew();
                // GetMSSQLListNew returns null when it fails, and the null test in the loop
                // condition then skips the loop and leaves the grid empty.
                for (int i = 0; mssqlList != null && i < mssqlList.Count; i++)
                {
                    // GetMSSQLUser returns "user,password", or "," when it fails; splitting ","
                    // gives two empty strings, so a database with no known user still gets a row
                    // with blank credentials.
                    string msg = GetMSSQLUser(mssqlList[i].dbname,"mssql");
                    string sqlname = "";
                    string sqlpwd = "";
                    if (msg != ""&& msg!=null)
                    {
                        string[] ms = msg.Split(',');
                        sqlname = ms[0];
                        sqlpwd = ms[1];
                    }
                    else
                    {
                        sqlname = "";
                        sqlpwd = "";
                    }
                    string dbname = mssqlList[i].dbname;
                    string dbuser = sqlname;
                    string dbpwd = sqlpwd;
                    string dbpath = mssqlList[i].dbpath;
                    // The column order matters: cell 0 (name) and cell 1 (user) are read back by
                    // index in dgvmssqllist_CellClick, and the four action words fill columns 4 to
                    // 7.
                    object[] vs = new object[] { dbname, dbuser, dbpwd, dbpath, "修改", "备份", "还原", "删除"};
                    dgvmssqllist.Rows.Add(vs);
                }
            }
        }
        /// <summary>
        /// 是否已经安装sqlserver
        /// </summary>
        /// <returns></returns>
        public bool IsInstallMSSQL()
        {
            // Either check is enough: the default-instance service "MSSQLSERVER" or any service
            // found under the "MSSQL$" named-instance prefix counts as installed.
            string sqlserviceName = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!pc.ServiceIsExisted("MSSQLSERVER") && string.IsNullOrEmpty(sqlserviceName))
            {
                return false;
            }
            return true;
        }
        private void showmsg(string msg)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false,false);
            // Centres the dialog on the top-level MainForm; the cast assumes this control is
            // hosted inside one.
            sm.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl),sm);
            sm.ShowDialog();
        }
        /// <summary>
        /// 获取MSSQL数据库列表
        /// </summary>
        /// <returns></returns>
        public List<Model.T_DB> GetMSSQLListNew()
        {
            try
            {
                // A full sync runs only when no "mssql" records are stored yet; otherwise the
                // stored list is returned as it is, so databases changed outside this tool appear
                // only after some other path triggers MSSQLDataSync.
                int num = BLL.BLLDBClass.GetDBNumRow("mssql");
                if (num <= 0)
                {
                    MSSQLDataSync();
                }
                List<Model.T_DB> list = BLL.BLLDBClass.GetDataDBList("mssql");
                return list;
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// MSSQL数据同步
        /// </summary>
        /// <returns></returns>
        public string MSSQLDataSync()
        {
            // Reconciles the stored records with the live server by exact name. For example, with
            // stored {A, B} and live {B, C}, C is added, B's record is rewritten with the live
            // path, and A is deleted. Any exception comes back as its message text instead of
            // being thrown.
            try
            {
                List<Model.T_DB> list = BLL.BLLDBClass.GetDataDBList("mssql");
                List<Model.T_DB> tlist = getmssqlList();
                List<string> namelist = new List<string>();
                #region 更新或添加新的记录
                for (int j = 0; j < tlist.Count; j++)
                {
                    // namelist collects every live name so that the deletion pass below can spot
                    // stored records that no longer exist on the server.
                    namelist.Add(tlist[j].dbname);
                    bool check = false;
                    #region
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (tlist[j].dbname == list[i].dbname)
                        {
                            check = true;
                            break;
                        }
                    }
                    #endregion
                    if (check == false)
                    {
                        // Only names missing from storage get a new record, with an empty
                        // description; names that already match are handled by the else branch, so
                        // a name is not stored twice.
                        string dbname = tlist[j].dbname.Trim();
                        string dbpath = tlist[j].dbpath.Trim();
                        string dbdstype = "mssql";
                        string dbdesc = "";
                        int b = BLL.BLLDBClass.DBEdit(dbname, dbpath, dbdstype, dbdesc);
                    }
                    else
                    {
                        Model.T_DB db = BLL.BLLDBClass.GetDBByName(tlist[j].dbname, "mssql");
                        db.dbname = tlist[j].dbname.Trim();
                        db.dbpath = tlist[j].dbpath.Trim();
                        BLL.BLLDBClass.ModifyDB(db);
                    }
                }
                #endregion
                #region 删除多余的记录
                foreach (Model.T_DB ti in list)
                {
                    if (!namelist.Contains(ti.dbname))
                    {
                        BLL.BLLDBClass.DeleteDBByName(ti.dbname, "mssql");
                    }
                }
                #endregion
                return "同步成功";
            }
            catch (Exception ee)
            {
                return ee.Message;
            }

        }
        /// <summary>
        /// Builds the live list by splitting the comma-separated string from DBRootOperat.MSSQLList
        /// into names and looking up a data path for each one. An empty or null string yields an
        /// empty list, and exceptions pass on to the caller.
        /// </summary>
        public List<Model.T_DB> getmssqlList()
        {
            List<Model.T_DB> list = new List<Model.T_DB>();
            try
            {
                string dblist_str = DBRootOperat.MSSQLList();
                if (!string.IsNullOrEmpty(dblist_str))
                {
                    string[] arr = dblist_str.Split(',');
                    if (arr.Length > 0)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            string dbpath_str = DBRootOperat.getSqlDataPath(arr[i]);
                            Model.T_DB ti = new Model.T_DB();
                            ti.dbname = arr[i];
                            ti.dbpath = dbpath_str;
                            list.Add(ti);
                        }
                    }
                }
            }
            catch { throw; }
            return list;
        }
        public string GetMSSQLUser(string dbname, string sqltype)
        {
            try
            {
                // The sync runs when no user rows are stored, and the next line runs it again on
                // every call, so each grid row leads to a full user reconciliation with the
                // server.
                int num = DBRootOperat.GetDBUserNumRow("mssql");
                if (num <= 0)
                {
                    MSSQLUserSync();
                }
                MSSQLUserSync();
                Model.T_DBUser dbuser = BLL.BLLDBClass.GetDBUserByDBName(dbname, sqltype);
                // An exception anywhere here, including a missing user record, is turned into ","
                // by the catch below.
                return dbuser.dbuser + "," + dbuser.dbupwd;
            }
            catch
            {
                return ",";
            }
        } 
        /// <summary>
        /// MSSQL用户同步
        /// </summary>
        /// <returns></returns>
        public string MSSQLUserSync()
        {
            // Does for user records what MSSQLDataSync does for databases, matched on LRange,
            // which holds the database name set in lrange below. It has no catch of its own, so
            // errors reach GetMSSQLUser's catch.
            List<string> namelist = new List<string>();
            List<Model.T_DBUser> list = BLL.BLLDBClass.GetDataDBUserList("mssql");
            List<Model.T_DB> tlist = getmssqlList();
            #region 更新或添加新的记录
            for (int j = 0; j < tlist.Count; j++)
            {
                namelist.Add(tlist[j].dbname);
                bool check = false;
                #region
                for (int i = 0; i < list.Count; i++)
                {
                    if (tlist[j].dbname == list[i].LRange)
                    {
                        check = true;
                        break;
                    }
                }
                #endregion
                if (check == false)
                {     
                    string dbuser_str = DBRootOperat.getSqlDataUserName(tlist[j].dbname);
                    // A record is added only when the server reports a user name for that
                    // database; the stored password starts out empty.
                    if (!string.IsNullOrEmpty(dbuser_str))
                    {
                        string dbupws = "";
                        string dbdstype = "mssql";
                        string lrange = tlist[j].dbname;
                        int b = DBRootOperat.AddDBUser(dbuser_str, dbupws, dbdstype, lrange, "");
                    }
                }
            }
            #endregion
            #region 删除多余的记录
            foreach (Model.T_DBUser ti in list)
            {
                // Stale entries are found by their LRange database name but deleted by their user
                // name, so deleting one also affects any other stored entry that has the same
                // user.
                if (!namelist.Contains(ti.LRange))
                {
                    BLL.BLLDBClass.DeleteByDBUName(ti.dbuser, "mssql");
                }
            }
            #endregion
            return "同步成功";


        }
        #region 创建数据库
        private void btncrtdb_Click(object sender, EventArgs e)
        {
            try
            {

                string dbuname = txtdbuname.Text.Trim();
                string dbupwd = txtdbpwd.Text.Trim();
                string dbname = txtdbname.Text.Trim();
                string dbpath = txtpath.Text.Trim();
                // The checks run in the order name, user, password, path; the first empty field
                // shows its own prompt and stops the handler. Trim has already run, so input made
                // only of spaces counts as empty.
                if (dbname == "" || dbname == null)
                {
                    showmsg("请输入数据库名");
                    return;
                }
                if (dbuname == "" || dbuname == null)
                {
                    showmsg("请输入数据库用户名");
                    return;
                }
                if (dbupwd == "" || dbupwd == null)
                {
                    showmsg("请输入数据库密码");
                    return;
                }
                if (dbpath == "" || dbpath == null)
                {
                    showmsg("请选择数据库的存放路径");
                    return;
                }
                WaitFormService.Show();
                WaitFormService.SetText("正在创建数据库....");
                string str = cs.crtMSSQL(dbname, dbuname, dbupwd, dbpath);
                // The wait form is closed before bind and the result message, and the catch closes
                // it too, so it does not stay on screen when crtMSSQL throws.
                WaitFormService.Close();
                bind();
                showmsg(str);
            }
            catch (Exception ee)
            {
                WaitFormService.Close();
                showmsg(ee.Message);
            }
        }
        #endregion
        #region 删除数据库
        public string delMSSQL(string dbname)
        {
            DataSet ds = new DataSet();
            string sqlserver = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlserver))
            {
                // For a named instance, the Data Source becomes the machine's host name, a
                // backslash, and the string returned by the service lookup.
                string name = System.Net.Dns.GetHostName();
                mssqlExample = name + "\\" + sqlserver;
            }
            string myConn = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection myConnection = new SqlConnection(myConn);
            try
            {
                myConnection.Open();
                SqlCommand myComm = new SqlCommand();
                string myCommand;
                // The name is wrapped in brackets, and each ']' inside it is doubled so it stays
                // one quoted identifier; for example a]b becomes [a]]b].
                myCommand = "drop database [" + dbname.Replace("]", "]]") + "]";
                myComm.CommandText = myCommand;
                myComm.Connection = myConnection;
                myComm.ExecuteNonQuery();
                PublicClass.setClick(2, 21);
                // Clearing the local database and user records is best effort: failures are
                // swallowed, so the drop is still reported as done.
                try
                {
                    BLL.BLLDBClass.DeleteDBByName(dbname, "mssql");
                   BLL.BLLDBClass.DeleteMSSQLUser(dbname, "mssql");
                }
                catch
                {
                }
                // sm_QueDingEvent compares this exact text to decide between refreshing the grid
                // and showing an error, so the two must stay the same.
                return "数据库已经删除";
            }
            catch (Exception ee)
            {
                return ee.Message;
            }
            finally
            {
                // Runs on success and on failure, so the connection is released even when Open or
                // the drop throws.
                myConnection.Close();
                myConnection.Dispose();
            }
        }
        #endregion

        private void dgvmssqllist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column indexes match the order set in the designer: 4 edit, 5 backup, 6 restore,
                // 7 delete. Only the delete branch checks RowIndex; the others rely on the empty
                // catch below to absorb any exception.
                if (e.ColumnIndex == 7 && e.RowIndex >= 0)
                {
                    ShowMsg sm = new ShowMsg("确定要删除该数据库？", "温馨提示", true, true);
                    sm.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl), sm);
                    // The deletion itself happens in sm_QueDingEvent, which runs only when the
                    // user confirms; cancelling does nothing.
                    sm.QueDingEvent += new QueDing(sm_QueDingEvent);
                    sm.QuXiaoEvent += new QuXiao(sm_QuXiaoEvent);
                    sm.ShowDialog();
                }
                if (e.ColumnIndex == 4)
                {
                    string dbname = dgvmssqllist.Rows[e.RowIndex].Cells[0].Value.ToString();
                    string dbuser = dgvmssqllist.Rows[e.RowIndex].Cells[1].Value.ToString();
                    UpdateSqlserver us = new UpdateSqlserver(dbname,dbuser);
                    us.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl), us);
                    us.QueRenXiuGaiEvent += new QueRenXiuGai(us_QueRenXiuGaiEvent);
                    us.ShowDialog();
                }
                if (e.ColumnIndex == 5)
                {
                    string dbname = dgvmssqllist.Rows[e.RowIndex].Cells[0].Value.ToString();
                    DbBack dbbak = new DbBack(dbname, "mssql");
                    dbbak.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl), dbbak);
                    dbbak.ShowDialog();
                }
                if (e.ColumnIndex == 6)
                {
                    string dbname = dgvmssqllist.Rows[e.RowIndex].Cells[0].Value.ToString();
                    ReDb redb = new ReDb(dbname, "mssql");
                    redb.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl), redb);
                    redb.ShowDialog();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Called back by the edit dialog after a confirmed change, so the grid shows the new user
        /// details.
        /// </summary>
        void us_QueRenXiuGaiEvent()
        {
            bind();
        }
        void sm_QuXiaoEvent()
        {

        }
        void sm_QueDingEvent()
        {
            // Clicking a cell selects its whole row, because selection is full-row and single-row,
            // so SelectedRows[0] is the row whose delete cell was clicked.
            string dbname = dgvmssqllist.SelectedRows[0].Cells[0].Value.ToString();
            string outstr = delMSSQL(dbname);
            if (outstr != null)
            {
                if (outstr == "数据库已经删除")
                {
                    bind();
                }
                else
                {
                    showmsg(outstr);
                }
                
            }
        }

        private void labadddb_Click(object sender, EventArgs e)
        {
            string dbpath = "";
            // If the dialog is cancelled, dbpath stays empty and no attach is attempted.
            if (openFiledb.ShowDialog() == DialogResult.OK)
            {
                dbpath = openFiledb.FileName;
            }
            if (dbpath != "")
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在附加....");
                string str = DBRootOperat.ADDMSSQL(dbpath);
                 WaitFormService.Close();
                bind();
                showmsg(str);
            }
        }
    }
}
