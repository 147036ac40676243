/*
 * Runs the MySQL management page of the setup tool: storing and changing the root password,
 * switching remote access for root, and creating databases with either a new or an existing MySQL
 * user. MySQL_Load lays out the panels and calls bind, which reads the stored root password,
 * checks that the MySQL service is running and fills the existing-user list. The stored root
 * password, read from settings record "sys1001" by getDBRootInterface, is shared by every database
 * method. Each of them builds its own localhost connection on the port from
 * PublicClass.GetMySQLPort and closes it in a finally block. saveRoot and modifyRoot write that
 * password both to the encrypted dbconf.txt file and to the settings record, and the password must
 * be stored before database creation works.
 */
using System;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using Common;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace NewSetup
{
    public partial class MySQL : UserControl
    {
        /// <summary>
        /// Instance helper used here only for the service checks (ServiceIsExisted,
        /// IsServiceStart); the other PublicClass calls are static.
        /// </summary>
        PublicClass pc = new PublicClass();
        public MySQL()
        {
            // Builds the controls and wires the click, check and Load handlers declared in the
            // designer part.
            InitializeComponent();

        }
        #region 配置Root密码[修改事件和实现流程]
        //是否修改Root密码
        private void btnupdate_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the toggle state: the edit caption opens the
            // change-password panel, and any other caption closes it.
            if (btnupdate.Text == "修改")
            {
                btnupdate.Text = "取消";
                panel2.Visible = true;
                // Stacks the panels below the now visible panel2 with a 20 px gap. With the
                // designer sizes, panel2 at Y 76 and 135 high puts panel1 at 231, and panel1 48
                // high puts panel3 at 299.
                panel1.Location = new System.Drawing.Point(panel1.Location.X, panel2.Location.Y+panel2.Height + 20);
                panel3.Location = new System.Drawing.Point(panel3.Location.X, panel1.Location.Y+panel1.Height + 20);
            }
            else
            {
                btnupdate.Text = "修改";
                panel2.Visible = false;
                // Returns panel1 to the fixed collapsed position 88, so panel3 lands at 88 + 48 +
                // 20 = 156, the same layout MySQL_Load produces.
                panel1.Location = new System.Drawing.Point(panel1.Location.X, 88);
                panel3.Location = new System.Drawing.Point(panel3.Location.X, panel1.Location.Y+panel1.Height + 20);
            }
        }
        //加载事件
        private void MySQL_Load(object sender, EventArgs e)
        {
            // Overrides the designer positions so the page opens in the collapsed layout before
            // bind possibly moves panel3 again for the no-root-password case.
            panel1.Location = new System.Drawing.Point(panel1.Location.X, 88);
            panel3.Location = new System.Drawing.Point(panel3.Location.X, panel1.Location.Y + panel1.Height + 20);
            bind();
            // Preselects the first encoding ("utf8"), so btncrtdb_Click can read
            // comcode.SelectedItem without a null check.
            comcode.SelectedIndex = 0;
        }
        //重置Root密码
        private void btnrepwd_Click(object sender, EventArgs e)
        {
            // Two-button confirmation dialog; the reset only runs when its confirm event fires.
            ShowMsg sm = new ShowMsg("是否需要将ROOT密码重置为：dravadex123", "温馨提示", true, true);
            // Requires the page to be hosted in a MainForm; otherwise the cast throws
            // InvalidCastException.
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.QueDingEvent += new QueDing(sm_QueDingEvent);
            sm.QuXiaoEvent += new QuXiao(sm_QuXiaoEvent);
            sm.ShowDialog();
        }
        /// <summary>
        /// Cancel handler; declining the dialog leaves everything unchanged.
        /// </summary>
        void sm_QuXiaoEvent()
        {
        }
        void sm_QueDingEvent()
        {
            // Shared by both reset buttons, btnrepwd and btnreroot, whose dialogs subscribe to
            // this same handler.
            resetRoot();
        }
        /// <summary>
        /// 重置Root密码公共方法
        /// </summary>
        /// <returns></returns>
        public void resetRoot()
        {
            // Without a Windows service named "mysql" there is no server to reset, so the method
            // stops before killing any process.
            bool isexist = pc.ServiceIsExisted("mysql");
            if (!isexist)
            {
                MessageBox.Show("未检测到安装MySQL，无法重置密码", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }
            try
            {
                // Force-stops the running server process first, so the batch files that follow
                // find the server down.
                string[] com = new string[] { "taskkill /im mysqld.exe /f" };
                PublicClass.Cmd(com);
                // Process.Start returns as soon as each batch file is launched and does not wait
                // for it; the fixed 1 s and 2 s sleeps are the only ordering between the two
                // scripts and the code after them.
                Process.Start(Application.StartupPath + "\\sql\\reroot1.bat");
                Thread.Sleep(1000);
                Process.Start(Application.StartupPath + "\\sql\\reroot2.bat");

                Thread.Sleep(2000);

                try
                {
                    // Only the settings record receives the fixed reset password; dbconf.txt is
                    // not rewritten here, unlike saveRoot and modifyRoot.
                    Model.T_SystemSet sysmodel = BLL.BLLSystemSetClass.GetEntityByID("sys1001");
                    sysmodel.sys_root = "dravadex123";
                    bool result = BLL.BLLSystemSetClass.ModifySystemSet(sysmodel);
                }
                catch (Exception ex)
                {
                    // A settings failure is shown but does not stop the completion message, since
                    // the server-side reset has already run.
                    MessageBox.Show(ex.Message);
                }
                // The page is not rebound here, so the prompt asks the user to reload it to pick
                // up the new stored password.
                MessageBox.Show("重置密码操作完成，请重新加载界面", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }
        //修改Root密码确定方法
        private void btnuproot_Click(object sender, EventArgs e)
        {
            //原密码
            string oldpwd = txtoldpwd.Text.Trim();
            //新密码
            string newpwd = txtnewpwd.Text.Trim();
            //确认新密码
            string confirmpwd = txtnewrootpwd.Text.Trim();
            // Text.Trim never yields null, so in practice this is the empty-field check; the same
            // holds for the new-password check below.
            if (oldpwd == ""||oldpwd==null)
            {
                showmsg("请输入老密码");
                return;
            }
            if (newpwd == "" || newpwd == null)
            {
                showmsg("请输入新密码");
                return;
            }
            // New passwords of fewer than 4 characters after trimming are rejected, e.g. "abc".
            if (newpwd.Length < 4)
            {
                showmsg("密码不能小于4位");
                return;
            }
            // Compared after both values are trimmed, so "abcd " and "abcd" count as the same.
            if (newpwd != confirmpwd)
            {
                showmsg("两次输入的密码不一致");
                return;
            }
            // Passwords are later placed inside single-quoted Password='…' parts of connection
            // strings in this class, so quotes are rejected before anything is changed.
            if (newpwd.IndexOf("'") >= 0 || newpwd.IndexOf("\"") >= 0)
            {
                showmsg("密码中不能包含单引号、双引号！");
                return;
            }
            // A null or empty return means success; any other string is an error message to show.
            string flag = modifyRoot(oldpwd, newpwd, confirmpwd);
            if (string.IsNullOrEmpty(flag))
            {
                showmsg("新密码修改成功");
                btnupdate.Text = "修改";
                // On success the page goes back to the collapsed layout, the same as pressing the
                // cancel caption.
                panel2.Visible = false;
                panel1.Location = new System.Drawing.Point(panel1.Location.X, 88);
                panel3.Location = new System.Drawing.Point(panel3.Location.X, panel1.Location.Y + panel1.Height + 20);
            }
            else
            {
                showmsg(flag);
            }

        }

        /// <summary>
        /// 修改Root密码公共方法
        /// </summary>
        /// <param name="p1">老密码</param>
        /// <param name="p2">新密码</param>
        /// <param name="p3">确认密码</param>
        /// <returns></returns>
        public string modifyRoot(string p1, string p2, string p3)
        {
            // Repeats the caller's match check because this method is public and can be called
            // without btnuproot_Click's validation.
            if (p2 != p3)
            {
                return "两次输入的密码不一致";
            }
            int errcode = 0;
            //获得mysql端口
            string port = PublicClass.GetMySQLPort();
            //验证老空是否正确
            string linkstr = "Server=localhost;User Id=root;Password='" + p1 + "';port='" + port + "';Persist Security Info=True";
            // Declared outside the try so the finally block can close it even when Open fails.
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(linkstr);
                //设置root密码
                string comstr = "use mysql; UPDATE user SET password=PASSWORD('" + MySqlHelper.EscapeString(p2) + "') WHERE user='root'; FLUSH PRIVILEGES;";
                //去除最后一个
                comstr = comstr.TrimEnd('-');
                // Opening the connection with the old password is what verifies it; a wrong
                // password fails here before any UPDATE runs.
                linkmy.Open();
                MySqlCommand com = new MySqlCommand(comstr, linkmy);
                // The UPDATE changes every row whose user is 'root', whatever its host, and FLUSH
                // PRIVILEGES makes it take effect without restarting the server.
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only an "Access denied" failure is turned into the wrong-password message; any
                // other error text is returned as is.
                if (ex.Message.IndexOf("Access denied") < 0)
                {
                    return ex.Message;
                }
                errcode = 1;
            }
            finally
            {
                if (linkmy != null)
                {
                    linkmy.Close();
                }
            }
            if (errcode == 1)
            {
                // Reported after the finally block has closed the connection.
                return "密码不正确";
            }
            try
            {
                // StreamWriter with only a path overwrites dbconf.txt, so the file holds just the
                // single encrypted line for the latest password.
                using (StreamWriter sw = new StreamWriter(Application.StartupPath + "\\dbconf.txt"))
                {
                    try
                    {
                        //将Root密码保存到系统文件中
                        string replypwd = DESEncrypt.Encrypt(p2, "changeme");
                        sw.WriteLine(replypwd);
                        sw.Close();
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                }
                try
                {
                    // The settings record is the copy the rest of this page reads back through
                    // getDBRootInterface, so a failure here leaves the page using the old password
                    // even though the server has changed.
                    Model.T_SystemSet sysmodel = BLL.BLLSystemSetClass.GetEntityByID("sys1001");
                    sysmodel.sys_root = p2;
                    bool result = BLL.BLLSystemSetClass.ModifySystemSet(sysmodel);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // Null signals success to btnuproot_Click.
            return null;
        }

        private void showmsg(string msg)
        {
            // Single-button message dialog centred on the MainForm; ShowDialog blocks until it is
            // closed.
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.ShowDialog();
        }
        //远程管理权限
        private void btnyc_Click(object sender, EventArgs e)
        {
            // "localhost" keeps root local-only; "%" is the MySQL host wildcard that allows
            // connections from any host.
            string newstr = "localhost";
            if (chkyuancheng.Checked)
            {
                newstr = "%";
            }
            string result = BLL.BLLDBClass.SetPower("root", newstr);
            // SetPower reports success with a null or empty string, otherwise its text is an error
            // message.
            showmsg(string.IsNullOrEmpty(result) ? "操作完成" : result);
        }
        #endregion
        //创建数据库 使用已有用户
        private void checkuser_CheckedChanged(object sender, EventArgs e)
        {
            // With an existing user the name and password rows are hidden, and the database,
            // encoding and create-button rows move up into the freed space.
            if (checkuser.Checked)
            {
                // Both branches set the same position for the existing-user label and combo; only
                // their visibility changes.
                labhaveuser.Location = new System.Drawing.Point(17, 81);
                comhaveuser.Location = new System.Drawing.Point(114, 78);

                labusername.Visible = false;
                labpwd.Visible = false;
                chkuseryc.Visible = false;
                txtuser.Visible = false;
                txtdbpwd.Visible = false;

                labhaveuser.Visible = true;
                comhaveuser.Visible = true;

                labdb.Location = new System.Drawing.Point(17, 118);
                txtdbname.Location = new System.Drawing.Point(114, 115);

                labcode.Location = new System.Drawing.Point(256, 118);
                comcode.Location = new System.Drawing.Point(291, 115);

                btncrtdb.Location = new System.Drawing.Point(442, 111);


            }
            else
            {
                labhaveuser.Location = new System.Drawing.Point(17, 81);
                comhaveuser.Location = new System.Drawing.Point(114, 78);

                labusername.Visible = true;
                labpwd.Visible = true;
                chkuseryc.Visible = true;
                txtuser.Visible = true;
                txtdbpwd.Visible = true;

                labhaveuser.Visible = false;
                comhaveuser.Visible = false;

                // Restores the designer positions of the database row for the new-user layout.
                labdb.Location = new System.Drawing.Point(17, 155);
                txtdbname.Location = new System.Drawing.Point(114, 152);

                labcode.Location = new System.Drawing.Point(256, 155);
                comcode.Location = new System.Drawing.Point(291, 151);

                btncrtdb.Location = new System.Drawing.Point(442, 151);
            }
        }
        //绑定权限方法
        private void bind()
        {

            // Empty or null means no root password is stored yet, which decides which panels are
            // shown below.
            string root = getDBRootInterface();
            bool isexist = DBIsTrue();
            //当前是否有远程权限
            bool haspower = getPower("root");
            if (haspower)
            {
                chkyuancheng.Checked = true;
            }
            if (root != "" && root != null)
            {

                labroot.Visible = true;
                btnupdate.Visible = true;
                btnrepwd.Visible = true;
                panel1.Visible = true;
                // With a stored password the change and reset controls show and the first-time
                // setup panel stays hidden.
                panel4.Visible = false;
            }
            else
            {
                labroot.Visible = false;
                btnupdate.Visible = false;
                btnrepwd.Visible = false;
                panel1.Visible = false;
                // Without a stored password panel4 takes the top slot at Y 53, and panel3 follows
                // at 53 + 51 + 20 = 124.
                panel4.Location = new System.Drawing.Point(33, 53);
                panel4.Visible = true;
                panel3.Location = new System.Drawing.Point(panel3.Location.X, panel4.Location.Y+panel4.Height + 20);
            }
            string dbstr;
            string[] dbarr;
            int i;
            string dbname;
            string[] str;

            if (isexist)
            {
                if (root == "" || root == null)
                {
                    // The service is running but no password is stored, so the user list cannot be
                    // read.
                    showmsg("请先配置root密码");
                }
                else
                {
                    dbstr = joinMySQLUser("root", root);
                    // joinMySQLUser returns this exact text when the error message contains
                    // "password"; other failures return a message that does not start with "0",
                    // which the next check catches.
                    if (dbstr == "密码不正确")
                    {
                        showmsg("账号或密码不正确,请重新配置Root密码");
                    }
                    else if (dbstr.Substring(0, 1) != "0")
                    {
                        showmsg("账号或密码不正确,请重新配置Root密码");
                    }
                    else
                    {
                        // Drops the leading "0" status marker. For "0app@%,web@localhost" this
                        // yields ["app@%", "web@localhost"]; for a bare "0" it yields one empty
                        // string, so the list gets a single empty entry.
                        dbstr = dbstr.Substring(1);
                        dbarr = dbstr.Split(',');


                        if (dbarr.Length > 0)
                        {
                            comhaveuser.Items.Clear();
                            for (i = 0; i < dbarr.Length; i++)
                            {
                                dbname = "";
                                // Keeps only the part before '@', so "app@%" adds "app". A user
                                // with several host rows is added once per row.
                                str = dbarr[i].Split('@');
                                if (str.Length > 1)
                                {
                                    dbname = str[0];
                                }

                                comhaveuser.Items.Add(dbname);
                            }
                            // Safe because the loop has added at least one item.
                            comhaveuser.SelectedIndex = 0;
                        }
                    }
                }

            }
            else
            {
                showmsg("MySQL数据库未安装或服务未启动");
            }
        }

        /// <summary>
        /// 判断是否有MYSql服务，并启动
        /// </summary>
        /// <returns></returns>
        public bool DBIsTrue()
        {

            //判断是否有mysql服务
            try
            {
                // Both conditions are needed: the service must exist and be running. Any exception
                // from the service queries counts as not available.
                bool isexist = pc.ServiceIsExisted("mysql");
                //是否已启动
                bool isstart = pc.IsServiceStart("mysql");
                if (isexist && isstart)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        ///  获得服务端玩安装的mysql的ROOT密码
        /// </summary>
        /// <returns></returns>
        public string getDBRootInterface()
        {
            //获得服务端玩安装的mysql的ROOT密码
            try
            {
                // All stored settings live in the record with key "sys1001"; any exception,
                // including a missing record, is reported as no password.
                Model.T_SystemSet sys = BLL.BLLSystemSetClass.GetEntityByID("sys1001");
                return sys.sys_root;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 拼接数据库用户
        /// ///0表示成功，否则为错误信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string joinMySQLUser(string name, string pwd)
        {
            // The result is a status string: "0" followed by a comma-separated list on success, or
            // an error text without the leading "0".
            string value = "";
            //[127.0.0.1][::1][%][localhost]
            string temp = null;

            string port = PublicClass.GetMySQLPort();
            string selectStr = "server = localhost; user id = " + name.ToLower() + "; password = '" + pwd + "';port='" + port + "';";
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(selectStr);
                // Lists each distinct user@host pair, so a user with two hosts appears twice.
                string comstr = "SELECT DISTINCT CONCAT(user,'@',host) AS query FROM mysql.user;";
                MySqlCommand com = new MySqlCommand(comstr);
                com.Connection = linkmy;
                linkmy.Open();
                using (MySqlDataReader mysqlread = com.ExecuteReader())
                {
                    while (mysqlread.Read())
                    {

                        temp = mysqlread[0].ToString();
                        // Root's own entries are left out, so root never shows in the
                        // existing-user list; other root hosts such as "root@::1" are still
                        // listed.
                        if (temp != "root@localhost" && temp != "root@%" && temp != "root@127.0.0.1")
                        {
                            value += mysqlread[0].ToString() + ",";
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                // The match must be past position 0, so a message that starts with "password"
                // falls through to the raw message.
                if (ex.Message.IndexOf("password") > 0)
                {
                    return "密码不正确";
                }
                return ex.Message;
            }
            finally
            {
                linkmy.Close();
            }
            if (value != "" && value != null)
            {
                // Removes the trailing comma, e.g. "app@%,web@localhost," becomes
                // "app@%,web@localhost"; an empty list stays empty and the method returns just
                // "0".
                value = value.Substring(0, value.Length - 1);
            }
            return "0" + value;
        }


        //选择已有用户创建数据库
        private void btncrtdb_Click(object sender, EventArgs e)
        {
            try
            {
                // comcode is a DropDownList preset to index 0 in MySQL_Load, so this holds "utf8"
                // or "gb2312".
                string charstr = comcode.SelectedItem.ToString();
                string dbstr = txtdbname.Text.Trim();
                // Read in both modes, even though the box is hidden when an existing user is
                // chosen.
                bool use = chkuseryc.Checked;
                //使用Root创建
                bool libuser = checkuser.Checked;
                string msg = "";
                // Every exit path after this point closes the wait form before showing a message,
                // so the wait form never stays on top of a dialog.
                WaitFormService.Show();
                WaitFormService.SetText("正在创建数据库....");

                if (libuser)
                {
                    if (comhaveuser.SelectedItem == null)
                    {
                        WaitFormService.Close();
                        showmsg("请先选择数据库用户");
                        return ;
                    }
                    string name = comhaveuser.SelectedItem.ToString();
                    // User and database names are lowercased before the call, so "Shop" creates
                    // and checks "shop".
                    msg = CreateMysqlDB(name.ToLower(), charstr, dbstr.ToLower(), use);
                }
                else
                {
                    string name = txtuser.Text.Trim();
                    string pwd = txtdbpwd.Text.Trim();
                    msg = CreateMysqlDataBase(name.ToLower(), pwd, charstr, dbstr.ToLower(), use);
                }

                // Both create methods return the text to show, whether it is a success or an error
                // message.
                WaitFormService.Close();
                showmsg(msg);
            }
            catch (Exception ex)
            {
                WaitFormService.Close();
                showmsg(ex.Message);
            }

        }

        //选择已有用户创建数据库
        public string CreateMysqlDB(string user, string charset, string db, bool chk)
        {
            PublicClass.setClick(2, 13);
            // Database names must start with a letter and then use only letters, digits and
            // underscores: "shop_01" passes, "1shop" and "my-db" fail.
            Regex rg = new Regex("^[a-zA-Z][a-zA-Z0-9_]*$");
            //获得root密码
            string rootstr = getDBRootInterface();
            if (rootstr == "" || rootstr == null)
            {
                return "请先配置您的ROOT密码";
            }

            if (string.IsNullOrEmpty(user))
            {
                return "数据库管理用户不能为空";
            }
            if (db == "" || db == null)
            {
                return "请输入要创建的数据库名";
            }
            if (!rg.IsMatch(db))
            {
                return "数据库名须以字母开头，只能包含字母、数字、下划线！";
            }
            if (charset == null || charset == "")
            {
                return "请选择数据库编码";
            }
            // The leading status character is dropped without being checked; on success what
            // remains is the list of user databases.
            string str = joinMySQL("root", rootstr);
            str = str.Substring(1);
            string[] strs = str.Split(',');
            for (int i = 0; i < strs.Length; i++)
            {
                // Exact match against the lowercased name; joinMySQL already omits the system
                // databases, so e.g. "mysql" is not caught here.
                if (db.ToLower() == strs[i])
                {
                    return "数据库已存在";
                }
            }
            bool flag = false;
            string txt = "";
            //创建数据库
            string port = PublicClass.GetMySQLPort();
            // Database creation and grants run as root, using the stored root password.
            string createStr = "Server=localhost;User Id=root; Password='" + rootstr + "';port='" + port + "'; Persist Security Info=True ;";
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(createStr);
                //创建数据库
                string createcomstr = "create database if not exists " + db.ToLower() + " character set=" + charset + ";";
                // getPower reports whether the user's first host row in mysql.user is "%", so the
                // grant targets the host the user already has.
                bool iflocal = getPower(user);
                string tstr = "localhost";
                if (iflocal)
                {
                    tstr = "%";
                }
                string powgrantstr = "grant all privileges on " + db.ToLower() + ".* to '" + MySqlHelper.EscapeString(user.ToLower()) + "'@'"+tstr+"' ;FLUSH PRIVILEGES;";

                linkmy.Open();
                //执行创建数据库
                MySqlCommand com = new MySqlCommand("set names " + charset + ";" + createcomstr, linkmy);
                com.ExecuteNonQuery();
                try
                {
                    //执行授权数据库
                    com = new MySqlCommand(powgrantstr, linkmy);
                    com.ExecuteNonQuery();
                    if (!chk)
                    {
                        // When remote access is not wanted, every host row of the user is
                        // rewritten to localhost, and the flush applies it at once.
                        string comlocal = "update mysql.user set host='localhost' where user='" + MySqlHelper.EscapeString(user.ToLower()) + "'; FLUSH PRIVILEGES;";
                        com = new MySqlCommand(comlocal, linkmy);
                        com.ExecuteNonQuery();

                    }
                }
                catch (Exception ex)
                {
                    // Only the "CREATE USER failed" error is handled here; any other error is
                    // rethrown to the outer catch and returned as the message.
                    if (!ex.Message.Contains("Operation CREATE USER failed for"))
                    {
                        throw;
                    }
                    //包含用户已存在
                    if (ex.Message.Contains("Operation CREATE USER failed for"))
                    {
                        flag = true;
                        // Fallback: grants again to the user at the host getPower reports, then
                        // applies the same localhost restriction when remote access is off.
                        bool powflag = getPower(user.ToLower());
                        string str2 = "localhost";
                        if (powflag)
                        {
                            str2 = "%";
                        }
                        else
                        {
                            str2 = "localhost";
                        }
                        powgrantstr = "grant all privileges on " + db.ToLower() + ".* to '" + MySqlHelper.EscapeString(user.ToLower()) + "'@'"+str2+"' ;";
                        com = new MySqlCommand(powgrantstr, linkmy);
                        com.ExecuteNonQuery();

                        if (!chk)
                        {
                            string comlocal = "update mysql.user set host='localhost' where user='" + MySqlHelper.EscapeString(user.ToLower()) + "'; FLUSH PRIVILEGES;";
                            com = new MySqlCommand(comlocal, linkmy);
                            com.ExecuteNonQuery();

                        }

                        // Appended to the success message so the user learns the database was
                        // linked to the existing account.
                        txt = " 现已关联管理用户。";
                    }
                }




            }
            catch (Exception ex)
            {
                // A message containing "password" (past position 0) is reported as a wrong
                // password; any other failure returns its raw text.
                if (ex.Message.IndexOf("password") > 0)
                {
                    return "您输入的密码不正确";
                }
                return ex.Message;
            }
            finally
            {
                linkmy.Close();
            }
            //解决删除数据库后仍无法登陆
            try
            {
                // Registers the new database with the application's own records through DBEdit;
                // any error in this step is ignored and the database still counts as created.
                string path = Common.DBRootOperat.getMysqlPath("root", rootstr);
                if (!path.EndsWith("\\")) path += "\\";
                BLL.BLLDBClass.DBEdit(db.ToLower(), path, "mysql", "");
            }
            catch { }
            return "恭喜，您的MySQL数据库创建成功。" + txt;


        }

        /// <summary>
        /// 拼接MySQL数据库(获取所有)
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string joinMySQL(string name, string pwd)
        {
            // Same "0"-prefixed status format as joinMySQLUser, but listing database names.
            string value = "";
            //[127.0.0.1][::1][%][localhost]
            string temp = null;

            string port = PublicClass.GetMySQLPort();
            //---添加utf8
            string selectStr = "server = localhost; user id = " + name.ToLower() + "; password = '" + pwd + "';port='" + port + "';Persist Security Info=True;character set=utf8;"; 
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(selectStr);
                //只select db不包含info跟mysql跟test库
                string comstr = "show databases";
                MySqlCommand com = new MySqlCommand(comstr);
                com.Connection = linkmy;
                linkmy.Open();
                using (MySqlDataReader mysqlread = com.ExecuteReader())
                {
                    while (mysqlread.Read())
                    {

                        temp = mysqlread[0].ToString();
                        //--增加helpdb
                        if (temp != "information_schema" && temp != "performance_schema" && temp != "mysql" && temp != "test" && temp != "helpdb")
                        {
                            value += mysqlread[0].ToString() + ",";
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("password") > 0)
                {
                    return "密码不正确";
                }
                return ex.Message;
            }
            finally
            {
                linkmy.Close();
            }
            if (value != "" && value != null)
            {
                // Example: "shop,blog," becomes "shop,blog" and the method returns "0shop,blog".
                value = value.Substring(0, value.Length - 1);
            }
            return "0" + value;
        }
        //创建MySQLDB
        //创建用户数据库
        public string CreateMysqlDataBase(string user, string pwd, string charset, string db, bool chk)
        {
            // Text label for the remote-access choice, later stored with the user record through
            // AddDBUser or ModifyDBUser.
            string chkmsg = "不允许";
            if (chk)
            {
                chkmsg = "允许";
            }
            PublicClass.setClick(2, 13);
            Regex rg = new Regex("^[a-zA-Z][a-zA-Z0-9_]*$");
            //获得root密码
            string rootstr = getDBRootInterface();
            if (rootstr == "" || rootstr == null)
            {
                return "请输入您的ROOT密码";
            }
            if (user == "" || user == null)
            {
                return "请输入管理该数据库的新用户名";
            }
            // The caller lowercases the name, so "Root" is also caught here.
            if (user == "root")
            {
                return "新用户名不能为 root ";
            }
            // Accepts 4 to 16 characters: "ab" is rejected, "shopadmin" passes.
            if (user.Length > 16)
            {
                return "用户名位数不能大于16位";
            }
            if (user.Length < 4)
            {
                return "用户名不能小于4位";
            }
            if (pwd == "" || pwd == null)
            {
                return "请输入用户的密码";
            }
            if (db == "" || db == null)
            {
                return "请输入要创建的数据库名";
            }
            if (!rg.IsMatch(db))
            {
                return "数据库名须以字母开头，只能包含字母、数字、下划线！";
            }
            if (charset == null || charset == "")
            {
                return "请选择数据库编码";
            }
            string str = joinMySQL("root", rootstr);
            str = str.Substring(1);
            string[] strs = str.Split(',');
            for (int i = 0; i < strs.Length; i++)
            {
                if (db.ToLower() == strs[i])
                {
                    return "数据库已存在";
                }
            }
            bool flag = false;
            string txt = "";
            //创建数据库
            string port = PublicClass.GetMySQLPort();
            string createStr = "Server=localhost;User Id=root; Password='" + rootstr + "';port='" + port + "'; Persist Security Info=True ;";
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(createStr);
                //创建数据库
                string createcomstr = "create database if not exists " + db.ToLower() + " character set=" + charset + ";";
                // New users are first created with host '%' and the given password; the later
                // update narrows them to localhost when remote access is off.
                string usercomstr = "create user '" + MySqlHelper.EscapeString(user.ToLower()) + "'@'%' identified by '" + MySqlHelper.EscapeString(pwd) + "';";
                //授权
                string powgrantstr = "grant all privileges on " + db.ToLower() + ".* to '" + MySqlHelper.EscapeString(user.ToLower()) + "'@'%' ;";
                linkmy.Open();
                //执行创建数据库
                MySqlCommand com = new MySqlCommand("set names " + charset + ";" + createcomstr, linkmy);
                com.ExecuteNonQuery();
                try
                {
                    //执行创建用户
                    //创建用户
                    com = new MySqlCommand(usercomstr + powgrantstr, linkmy);
                     com.ExecuteNonQuery();
                    if (!chk)
                    {
                        chkmsg = "不允许";
                        string comlocal = "update mysql.user set host='localhost' where user='" + MySqlHelper.EscapeString(user.ToLower()) + "'; FLUSH PRIVILEGES;"; 
                        com = new MySqlCommand(comlocal, linkmy); 
                        com.ExecuteNonQuery(); 
                        
                    }
                }
                catch (Exception ex)
                {
                    if (!ex.Message.Contains("Operation CREATE USER failed for"))
                    {
                        throw;
                    }
                    //包含用户已存在
                    if (ex.Message.Contains("Operation CREATE USER failed for"))
                    {
                        flag = true;
                        // Unlike CreateMysqlDB this passes the name as received, which is already
                        // lowercased by btncrtdb_Click.
                        bool powflag = getPower(user);
                        string str2 = "localhost";
                        if (powflag)
                        {
                            str2 = "%";
                        }
                        else
                        {
                            str2 = "localhost";
                        }
                        powgrantstr = "grant all privileges on " + db.ToLower() + ".* to '" + MySqlHelper.EscapeString(user.ToLower()) + "'@'"+str2+"' ;";
                        com = new MySqlCommand(powgrantstr, linkmy);
                        com.ExecuteNonQuery();

                        if (!chk)
                        {
                            chkmsg = "不允许";
                            string comlocal = "update mysql.user set host='localhost' where user='" + MySqlHelper.EscapeString(user.ToLower()) + "'; FLUSH PRIVILEGES;"; 
                            com = new MySqlCommand(comlocal, linkmy); 
                            com.ExecuteNonQuery(); 
                            
                        }
                        // The note tells the user that the name already existed and that the
                        // database was attached to that existing user.
                        txt = " 创建管理用户失败:\r\n原因是管理用户已存在，现已关联管理用户。";
                    }
                }




            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("password") > 0)
                {
                    return "您输入的密码不正确";
                }
                return ex.Message;
            }
            finally
            {
                linkmy.Close();
            }
            //解决删除数据库后仍无法登陆
            string pathroot = Common.DBRootOperat.getMysqlPath("root",rootstr);
            if (!pathroot.EndsWith("\\")) pathroot += "\\";
            BLL.BLLDBClass.DBEdit(db.ToLower(), pathroot, "mysql", "");

            //创建并授权管理权限
            bool isexist = Common.DBRootOperat.GetDBUserByName(user.ToLower(), "mysql");
            if (isexist)
            {
                Common.DBRootOperat.ModifyDBUser(user.ToLower(), pwd, "mysql", chkmsg, "");
            }
            else
            {
                Common.DBRootOperat.AddDBUser(user.ToLower(), pwd, "mysql", chkmsg, "");
            }
            return "恭喜，您的MySQL数据库创建成功。" + txt;


        }

        /// <summary>
        /// 获得mysql用户是否有远程权限
        /// false表示无权限
        /// true表示有权限
        /// user
        /// </summary>
        /// <returns></returns>
        public bool getPower(string user)
        {
            //获得root密码
            string rootstr = getDBRootInterface();
            // With no stored root password the check cannot be made, and the user is reported as
            // remote.
            if (rootstr == "" || rootstr == null)
            {
                return true;
            }
            //地址
            string port = PublicClass.GetMySQLPort();
            string selectStr = "server = localhost; user id = root; password = '" + rootstr + "';port='" + port + "';";
            MySqlConnection linkmy = new MySqlConnection(selectStr);
            // ExecuteScalar reads only the first row, so for a user with several hosts only that
            // row's host decides.
            string comstr = "select host from mysql.user where user='" + MySqlHelper.EscapeString(user.ToLower()) + "'";
            MySqlCommand com = new MySqlCommand(comstr);
            try
            {
                com.Connection = linkmy;
                linkmy.Open();
                object rel = com.ExecuteScalar();
                // No row (unknown user) returns null and counts as remote; any host other than "%"
                // counts as local-only.
                if (rel != null && rel.ToString() != "%")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any connection or query failure is treated as no remote access.
                return false;
            }
            finally
            {
                linkmy.Close();
            }
        }
        //配置Root密码
        //按下按钮
        private void btnsaverootpwd_Click(object sender, EventArgs e)
        {
            string msg = "";
            // The check uses the untrimmed text, so input made only of spaces passes here and is
            // trimmed to an empty password before verification.
            if (txtrootpwd.Text != "")
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在配置ROOT密码....");
                // A null or empty result means the password was verified and stored.
                msg = saveRoot(txtrootpwd.Text.Trim());
                WaitFormService.Close();
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "保存成功";
                }
                showmsg(msg);
            }
            else
            {
                showmsg("请输入密码");
            }
        }

        // 保存root密码
        public string saveRoot(string msg)
        {
            int errcode = 0;
            //获得mysql端口
            string port = PublicClass.GetMySQLPort();
            //验证老空是否正确
            string linkstr = "server = localhost; user id = root; password = '" + msg + "';port='" + port + "';";
            MySqlConnection linkmy = null;
            try
            {
                linkmy = new MySqlConnection(linkstr);
                string showstr = "show databases";
                MySqlCommand com = new MySqlCommand(showstr);
                com.Connection = linkmy;
                linkmy.Open();

            }
            catch (Exception ex)
            {
                PublicClass.log("保存密码时错误：" + ex.Message);
                // The failure reason goes only to the log, and the user sees the generic
                // wrong-password message.
                errcode = 1;
            }
            finally
            {
                if (linkmy != null)
                {
                    linkmy.Close();
                }
            }
            if (errcode == 1)
            {
                return "密码不正确";
            }
            try
            {
                // Same storage steps as modifyRoot: overwrite dbconf.txt with the encrypted
                // password, then update the settings record read by getDBRootInterface.
                using (StreamWriter sw = new StreamWriter(Application.StartupPath + "\\dbconf.txt"))
                {
                    try
                    {
                        //将Root密码保存到系统文件中
                        string replypwd = DESEncrypt.Encrypt(msg, "changeme");
                        sw.WriteLine(replypwd);
                        sw.Close();
                    }
                    catch (Exception ex)
                    {
                        return ex.Message.ToString();
                    }
                }
                try
                {
                    Model.T_SystemSet sysmodel = BLL.BLLSystemSetClass.GetEntityByID("sys1001");
                    sysmodel.sys_root = msg;
                    bool result = BLL.BLLSystemSetClass.ModifySystemSet(sysmodel);
                }
                catch (Exception ex)
                {
                    return ex.Message.ToString();
                }
            }
            catch (Exception ex)
            {
                return ex.Message.ToString();
            }
            // Null signals success to btnsaverootpwd_Click.
            return null;
        }
        //重置Root密码按钮
        private void btnreroot_Click(object sender, EventArgs e)
        {
            // Same confirmation and reset path as btnrepwd_Click, shown from the first-time setup
            // panel when no root password is stored yet.
            ShowMsg sm = new ShowMsg("是否需要将ROOT密码重置为：dravadex123", "温馨提示", true, true);
            sm.QueDingEvent += new QueDing(sm_QueDingEvent);
            sm.QuXiaoEvent += new QuXiao(sm_QuXiaoEvent);
            sm.ShowDialog();
        }
    }
}
