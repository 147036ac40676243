/*
 * Administers a local MySQL server and a local SQL Server instance, and keeps a SQLite record of
 * databases, database users and FTP accounts. The MySQL methods build a localhost connection
 * string from the supplied account and the port from PublicClass.GetMySQLPort, then read or
 * rewrite mysql.user and mysql.db, returning comma-joined lists, flags or counts. Most of them
 * store their connection in the shared static field that ExecuteSql and GetScalar reuse, so those
 * two only work once a caller such as OperatItem has opened it. The SQL Server methods resolve the
 * instance into mssqlExample and use integrated security to list, back up, restore and attach
 * databases. The SQLite methods go through SQLiteHelperClass and insert a record or update an
 * existing one, matching it by name and type.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Windows.Forms;


namespace Common
{
    /// <summary>
    /// Static holder of every operation, so all state lives in the two static fields below and is
    /// shared by every caller in the process.
    /// </summary>
    public static class DBRootOperat
    {
        /// <summary>
        /// Holds the MySQL connection most recently created by one of the root-account methods;
        /// each of them replaces it, and ExecuteSql and GetScalar run their commands on whatever it
        /// holds at that moment.
        /// </summary>
        static MySqlConnection mySqlConnection = null;
        /// <summary>
        /// SQL Server data source; "." is the local default instance. The MSSQL methods overwrite
        /// it with host\instance when PublicClass.MSSQLServiceIsExisted reports a named instance,
        /// and because it is static the new value stays for every later call.
        /// </summary>
        public static string mssqlExample = ".";

        #region mysql权限操作非增删改查
        /// <summary>
        /// Opens a root connection with rootpwd, runs dbsql in one of three modes, then closes. For
        /// itemtype "0" the statement runs without parameters, for "1" with para, and for "2" it
        /// returns 1 if the first cell is non-null, else 0. Any other itemtype opens and closes the
        /// connection and returns 0. Any exception raised here returns -1.
        /// </summary>
        public static int OperatItem(string itemtype, string rootpwd, string dbsql, MySqlParameter[] para = null)
        {
            int rint = 0;
            try
            {
                // The port comes from PublicClass.GetMySQLPort and is written into the connection
                // string. The account is fixed to root here, unlike the methods below, which take
                // it as an argument.
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=root;Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                //建立连接
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //判断操作类型
                switch (itemtype)
                {
                    // Modes "0" and "1" return the affected-row count from ExecuteNonQuery, so 0
                    // here can mean success with no rows changed.
                    case "0":
                        rint = ExecuteSql(dbsql);
                        break;
                    case "1":
                        rint = ExecuteSql(dbsql, para);
                        break;
                    // GetScalar swallows its own errors and returns 0, so in mode "2" a failing
                    // query looks the same as an empty result rather than giving -1.
                    case "2":
                        rint = GetScalar(dbsql, para);
                        break;
                    default:
                        break;
                }
                //关闭连接
                mySqlConnection.Close();
            }
            catch (Exception)
            {
                //关闭连接
                mySqlConnection.Close();
                // -1 tells the caller that connecting or running the statement failed, as opposed
                // to 0 rows affected.
                rint = -1;
            }
            return rint;
        }
        #endregion

        #region 获取数据库列表getListDB
        /// <summary>
        /// Returns the names of the user databases as a comma-joined string, with the system
        /// schemas and the test and helpdb databases left out. Any failure returns whatever had
        /// been collected before the error, which is usually the empty string.
        /// </summary>
        public static string DBItem(string root,string rootpwd)
        {
            string listdb = "";
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                //创建连接对象
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接对象
                mySqlConnection.Open();
                //sql语句
                string sql = "show databases";
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sql, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                        // The comparisons are exact and case-sensitive, so only names that match
                        // these five strings exactly are skipped.
                        if (dr[0].ToString()!="information_schema" && dr[0].ToString()!= "performance_schema" && dr[0].ToString() != "mysql" && dr[0].ToString() != "test" && dr[0].ToString() != "helpdb")
                            listdb = listdb + dr[0].ToString() + ",";
                    }
                }
                // Each name was appended with a trailing comma, so "shop,blog," becomes
                // "shop,blog". With no rows the result stays "".
                listdb = listdb.TrimEnd(',');
                //关闭连接
                mySqlConnection.Close();
            }
            catch
            {
                // Closes the shared connection on any failure so a half-opened connection is not
                // left in the static field.
                mySqlConnection.Close();
            }
            return listdb;
        }
        #endregion

        #region 验证root数据库是否可用
        /// <summary>
        /// Returns true only when the given account can open a connection and read mysql.user to
        /// the end. Wrong credentials or a missing SELECT privilege on that table throw and give
        /// false.
        /// </summary>
        public static bool RootIsTrue(string root, string rootpwd)
        {
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqllLne = "SELECT DISTINCT CONCAT(user,'@',host) AS query FROM mysql.user;";
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sqllLne, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                        string userhost = dr[0].ToString();
                    }
                }
                //关闭连接
                mySqlConnection.Close();
                return true;
            }
            catch 
            {
                mySqlConnection.Close();
                return false;
            }
        }
        #endregion

        #region 查询MysqlDB用户信息
        /// <summary>
        /// Lists every account in the form user@host, except root and helpdb at localhost, % and
        /// 127.0.0.1. Returns "" on any failure, and the finally block closes the connection on
        /// both paths.
        /// </summary>
        public static string getUserList(string root, string rootpwd)
        {
            string Userlist = "";
            string userhost = null;
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqlstra = "SELECT DISTINCT CONCAT(user,'@',host) AS query FROM mysql.user;";
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sqlstra, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                        userhost = dr[0].ToString();
                        // Rows are compared in the CONCAT(user,'@',host) form, so an account such
                        // as root@::1 is not in this list and is included.
                        if (userhost != "root@localhost" && userhost != "root@%" && userhost!= "root@127.0.0.1" && userhost != "helpdb@localhost" && userhost != "helpdb@%" && userhost != "helpdb@127.0.0.1")
                        {
                            Userlist = Userlist + dr[0].ToString() + ",";
                        }
                    }
                }
            }
            catch
            {
                // Returns early with ""; the finally block still closes the shared connection
                // before the method exits.
                return "";
            }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
            // Removes the trailing comma, so "app@%,report@localhost," becomes
            // "app@%,report@localhost".
            if (Userlist != "" && Userlist != null)
            {
                Userlist = Userlist.Substring(0, Userlist.Length - 1);
            }
            return Userlist;
        }
        #endregion

        #region 查询选择DB用户名
        /// <summary>
        /// Lists the users that hold database-level grants on dbname in mysql.db. The query has no
        /// DISTINCT, so a user granted on the same database from two hosts appears twice, for
        /// example "app,app".
        /// </summary>
        public static string getUName(string dbname,string root,string rootpwd)
        {
            string unames = "";
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqlstra = string.Format("SELECT user FROM  mysql.db WHERE Db='{0}'", EscapeMySql(dbname.Trim()));
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sqlstra, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                         unames = unames + dr[0].ToString() + ",";
                    }
                }
                //关闭连接
                mySqlConnection.Close();
            }
            catch
            {
                //关闭连接
                mySqlConnection.Close();
            }
            //去除最后一个,
            if (unames != "" && unames != null)
            {
                unames = unames.Substring(0, unames.Length - 1);
            }
            return unames;
        }
        #endregion

        #region 查询用户名所属数据库
        /// <summary>
        /// The reverse lookup of getUName: returns the distinct databases in which the given user
        /// has a row in mysql.db, comma-joined, or "" when there are none or the query fails.
        /// </summary>
        public static string getUDB(string user, string root, string rootpwd)
        {
            string unames = "";
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqlstra = string.Format("SELECT DISTINCT Db FROM mysql.db where `User`='{0}'", EscapeMySql(user.Trim()));
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sqlstra, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                        unames = unames + dr[0].ToString() + ",";
                    }
                }
                //关闭连接
                mySqlConnection.Close();
            }
            catch
            {
                //关闭连接
                mySqlConnection.Close();
            }
            //去除最后一个,
            if (unames != "" && unames != null)
            {
                unames = unames.Substring(0, unames.Length - 1);
            }
            return unames;
        }
        #endregion

        #region 获取数据库MYSQL安装路径
        public static string getMysqlPath(string root,string rootpwd)
        {
            string path = string.Empty;//返回路径 
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);

                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqlstra = "select @@basedir as basePath from dual ";
                //创建并初始化 命令对象
                MySqlCommand mysqlCmd = new MySqlCommand(sqlstra, mySqlConnection);
                //读取数据
                using (MySqlDataReader dr = mysqlCmd.ExecuteReader())
                {
                    //while循环
                    while (dr.Read())
                    {
                        // The query returns a single row, so the loop leaves the value of that one
                        // row.
                        path = dr[0].ToString();
                    }
                }
                //关闭连接
                mySqlConnection.Close();
            }
            catch
            {
                // Only an error raised before the read gives ""; if a value was already read, the
                // catch falls through and that value is returned.
                if (string.IsNullOrEmpty(path)) return string.Empty;
            }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
            return path;
        }
        #endregion

        #region 数据库添加权限
        /// <summary>
        /// Replaces a user's database-level grants: all mysql.db rows for dbuser are deleted, then
        /// ALL PRIVILEGES is granted to dbuser@yc on each database named in the semicolon-separated
        /// dbstr. The whole batch runs as one multi-statement command, and the result is true once
        /// it executes without error.
        /// </summary>
        public static bool AddUserQX(string dbuser, string dbstr, string yc, string root, string rootpwd)
        {
            bool flag = false;
            try
            {
                // "shop;blog;" splits into "shop", "blog" and "". The empty entry is skipped
                // below, so only two GRANT statements are added.
                string[] sqlstr = dbstr.Split(';');
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr1 = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr1);
                //打开连接
                mySqlConnection.Open();
                // The delete runs first in the batch, so grants on databases missing from dbstr
                // are dropped and not kept alongside the new ones.
                string sql = "delete  from mysql.db where `User`='" + EscapeMySql(dbuser) + "';flush privileges;";
                
                // String.Split always returns at least one element, so this test always passes and
                // the loop always runs.
                if (sqlstr.Length > 0)
                {
                    for (int i = 0; i < sqlstr.Length; i++)
                    {
                        if (sqlstr[i].Trim() == "") continue;
                        // The database name is trimmed and backtick-quoted as an identifier, while
                        // the user and host are escaped as string literals. Each GRANT is followed
                        // by its own flush privileges.
                        sql = sql + " grant all privileges on " + QuoteMySqlName(sqlstr[i]) + ".* to '" + EscapeMySql(dbuser) + "'@'" + EscapeMySql(yc) + "' ;flush privileges;";
                    }
                }
                MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection);
                int result = cmd.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                return false;
            }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
            return flag;
        }
        #endregion

        #region 修改权限
        /// <summary>
        /// Changes the host an account may connect from and returns a status message, or the
        /// exception text on failure. It uses a local connection rather than the shared field.
        /// After the server change, it mirrors the new setting into the LRange column of the SQLite
        /// t_dbuser table.
        /// </summary>
        public static string SetPower(string dbuser, string power, string root, string rootpwd)
        {
            string msg = "";
            MySqlConnection conn=null;
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';";
                conn = new MySqlConnection(sqlstr);
                //打开连接
                conn.Open();
                //sql语句
                string sql = "update mysql.user set host='" + EscapeMySql(power) + "' where user='" + EscapeMySql(dbuser) + "';FLUSH PRIVILEGES;";
                //防止权限更改错误
                if (dbuser.ToLower() == "root")
                {
                    if (power == "%")
                    {
                        sql = "GRANT ALL PRIVILEGES ON *.* TO 'root'@'" + power + "' IDENTIFIED BY '" + EscapeMySql(rootpwd) + "' WITH GRANT OPTION;FLUSH PRIVILEGES;";
                    }
                    else
                    {
                        sql = "delete from mysql.user where user='root' and host='%' ; FLUSH PRIVILEGES;";
                    }
                }
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                int result = cmd.ExecuteNonQuery();
                // The SQLite record is updated only when the server reports affected rows. For
                // example, when "localhost" is requested for root and no root@% row exists, the
                // delete affects 0 rows, no record changes, and "" is returned.
                if (result > 0)
                {
                    // LRange takes one of two labels, and the second is chosen only when power is
                    // exactly "%".
                    string str = "不允许";
                    if (power == "%")
                    {
                        str = "允许";
                    }
                    //修改SQLitedb
                    string sqlLiteudp = "update t_dbuser set LRange=@LRange where dbuser = @dbuser";
                    SQLiteParameter[] parameters = {
                                                  new SQLiteParameter("@dbuser", dbuser), 
                                                  new SQLiteParameter("@LRange", str)};


                    int rint = SQLiteHelperClass.ExecuteNonQuery(sqlLiteudp, parameters);
                    msg = "用户权限已变更完成。";
                }
            }
            catch (Exception e1)
            {
                return e1.Message;
            }
            finally
            {
                conn.Close();
            }
            return msg;
        }
        #endregion

        #region 删除MySQLDB用户名
        /// <summary>
        /// Removes a user completely: first its mysql.db grants, then every mysql.user row with
        /// that name, whatever the host. Returns true once the batch runs and false on any error.
        /// </summary>
        public static bool DelUser(string dbuser, string root, string rootpwd)
        {
            bool flag = false;
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr1 = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr1);
                //打开连接
                mySqlConnection.Open();
                string sql = "delete from mysql.db where `User`='" + EscapeMySql(dbuser) + "';flush privileges;";
                sql = sql + " delete from mysql.`user` where `User`='" + EscapeMySql(dbuser) + "';flush privileges;";
                MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection);
                int result = cmd.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                return false;
            }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
            return flag;
        }
        #endregion

        #region 获取Mysql用户权限

        /// <summary>
        /// Returns true when the user may connect from any host. ExecuteScalar reads only the first
        /// host row, so for a user with rows "localhost" and "%" the answer depends on which row
        /// the server returns first.
        /// </summary>
        public static bool GetPower(string user, string root, string rootpwd)
        {
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';Persist Security Info=True;character set=utf8;";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                //sql语句
                string sqlstra = "select host from mysql.user where user='" + EscapeMySql(user) + "'";
                //创建命令对象
                MySqlCommand mycmd = new MySqlCommand(sqlstra, mySqlConnection);
                //执行数据
                Object o = mycmd.ExecuteScalar();
                // An unknown user gives a null scalar and falls through to true. Only an existing
                // first host other than "%" returns false.
                if (o != null)
                {
                    if (o.ToString() != "%")
                    {
                        return false;
                    }
                }
                return true;
            }
            catch 
            { return false; }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
        }
        #endregion

        #region 执行MYSQLSQL语句
        /// <summary>
        /// 执行Sql保存数据
        /// </summary>
        /// <param name="safeSql"></param>
        public static int ExecuteSql(string safeSql)
        {
            // Runs on the shared static connection without opening it, so the caller must have set
            // and opened mySqlConnection first, as OperatItem does.
            MySqlCommand cmd = new MySqlCommand(safeSql, mySqlConnection);
            int result = cmd.ExecuteNonQuery();
            return result;
        }

        /// <summary>
        /// 执行含有参数的SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static int ExecuteSql(string sql, params MySqlParameter[] values)
        {
            // Like the overload above, this depends on the shared connection already being open.
            // The command is disposed after execution, but the connection is left open for the
            // caller to close.
            using (MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection))
            {
                cmd.Parameters.AddRange(values);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reports existence rather than a value: 1 when the first column of the first row holds
        /// something other than null or DBNull, else 0. Any error, including an unopened shared
        /// connection, also gives 0.
        /// </summary>
        public static int GetScalar(string sql, params MySqlParameter[] values)
        {
            try
            {
                MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection);
                cmd.Parameters.AddRange(values);
                {
                    Object obj = cmd.ExecuteScalar();
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region 创建数据库用户名
        /// <summary>
        /// Creates dbuser@power with password upwd, with all three values escaped into string
        /// literals. It returns false when the statement fails, for example when that user and host
        /// pair already exists.
        /// </summary>
        public static bool CreateMysqlUser(string dbuser, string upwd, string power, string root, string rootpwd)
        {
            bool flag = false;
            try
            {
                string mp = PublicClass.GetMySQLPort();
                //连接字符串
                string sqlstr = "Server=localhost;User Id=" + root + ";Password='" + rootpwd + "';port='"+mp+"';";
                mySqlConnection = new MySqlConnection(sqlstr);
                //打开连接
                mySqlConnection.Open();
                string sqlstra = "create user '" + EscapeMySql(dbuser) + "'@'" + EscapeMySql(power) + "' identified by '" + EscapeMySql(upwd) + "';flush privileges;";
                MySqlCommand mycmd = new MySqlCommand(sqlstra, mySqlConnection);
                int result = mycmd.ExecuteNonQuery();
                flag = true;
            }
            catch 
            { 
                return false; 
            }
            finally
            {
                //关闭连接
                mySqlConnection.Close();
            }
            return flag;
        }
        #endregion

        #region SqLiteDB操作
        /// <summary>
        /// SQLiteHelper数据库增删操作
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbpath"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int DBEdit(string dbname, string dbpath, string dbtype, string loginuser)
        {
            // A lookup error is reported as "not found", so a failed check falls through to AddDB.
            bool bkok = GetDBByDBName(dbname, dbtype);
            if (bkok)
            {
                return ModifyDB(dbname, dbpath, dbtype, loginuser);
            }
            else
            {
                return AddDB(dbname, dbpath, dbtype, loginuser);
            }
        }
        /// <summary>
        /// 根据数据库名称查询SQLite数据
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool GetDBByDBName(string dbname, string dbtype)
        {
            try
            {
                string strsql = "select * from t_db where dbname = @dbname and dbtype=@dbtype";
                SQLiteParameter[] parameters = {
                                                    new SQLiteParameter("@dbname", dbname),
                                                    new SQLiteParameter("@dbtype",dbtype)
								              };
                
                return SQLiteHelperClass.Exists(strsql, parameters);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 修改数据库记录
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbpath"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int ModifyDB(string dbname, string dbpath, string dbtype, string loginuser)
        {
            // dbname and dbtype are set to the same values used in the WHERE clause, so only
            // dbpath and uname actually change.
            string strsql = "update t_db set dbname=@dbname,dbpath=@dbpath,dbtype=@dbtype,uname=@uname where dbname = @dbname and dbtype=@dbtype";
            try
            {
                SQLiteParameter[] parameters = {
                                                  new SQLiteParameter("@dbname", dbname), 
                                                  new SQLiteParameter("@dbpath",dbpath),
                                                  new SQLiteParameter("@dbtype",dbtype),
                                                  new SQLiteParameter("@uname",loginuser)
                                              };


                return SQLiteHelperClass.ExecuteNonQuery(strsql, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 添加数据库记录
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbpath"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int AddDB(string dbname, string dbpath, string dbtype, string loginuser)
        {
            // Builds an id of "db", the current date as yyyyMMdd and a random number. Random.Next
            // excludes its upper bound, so the suffix lies between 1000 and 9998. For example "db"
            // + eight date digits + "4821".
            Random rnd = PublicClass.rnd;
            int r = rnd.Next(1000, 9999);
            try
            {
                // Draws new suffixes until the composed id is not yet in t_db, which keeps ids
                // unique among records created on the same day.
                while (SQLiteHelperClass.Exists("select * from t_db where id = @id", new SQLiteParameter("@id", "db" + DateTime.Now.Date.ToString("yyyyMMdd") + r)))
                    r = rnd.Next(1000, 9999);
                string strsqlAdd = "INSERT INTO t_db (id, dbname, dbpath, dbtype,uname)VALUES (@id, @dbname, @dbpath, @dbtype,@uname)";
                SQLiteParameter[] parameters ={
                      new SQLiteParameter("@id", "db" + DateTime.Now.Date.ToString("yyyyMMdd") + r),                                          
                      new SQLiteParameter("@dbname", dbname),
                      new SQLiteParameter("@dbpath",dbpath),
                      new SQLiteParameter("@dbtype",dbtype),
                      new SQLiteParameter("@uname",loginuser)
                  };
                return SQLiteHelperClass.ExecuteNonQuery(strsqlAdd, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 根据用户名查询SQLite数据库用户记录
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool GetDBUserByName(string dbuser, string dbtype)
        {
            try
            {
                string strsql = "select * from t_dbuser where dbuser = @dbuser and dbtype=@dbtype";
                SQLiteParameter[] parameters = {
                                                    new SQLiteParameter("@dbuser", dbuser),
                                                    new SQLiteParameter("@dbtype",dbtype)
								              };

                return SQLiteHelperClass.Exists(strsql, parameters);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 修改数据库用户记录
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int ModifyDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            // Matches on dbuser and dbtype and rewrites the password, LRange and owner. The key
            // columns are set to their own values.
            string strsql = "update t_dbuser set dbuser=@dbuser,dbupwd=@dbupwd,dbtype=@dbtype,LRange=@LRange,uname=@uname where dbuser = @dbuser and dbtype=@dbtype";
            try
            {
                SQLiteParameter[] parameters = {
                                                  new SQLiteParameter("@dbuser", dbuser), 
                                                  new SQLiteParameter("@dbupwd",dbupwd),
                                                  new SQLiteParameter("@dbtype",dbtype),
                                                  new SQLiteParameter("@LRange",LRange),
                                                  new SQLiteParameter("@uname",uname)
                                              };
                int a = SQLiteHelperClass.ExecuteNonQuery(strsql, parameters);
                return a;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 添加数据库用户记录
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int AddDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            // Uses the same "db" + date + suffix scheme as AddDB, but checks uniqueness against
            // t_dbuser, so the two tables can hold equal ids.
            Random rnd = PublicClass.rnd;
            int r = rnd.Next(1000, 9999);
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_dbuser where id = @id", new SQLiteParameter("@id", "db" + DateTime.Now.Date.ToString("yyyyMMdd") + r)))
                    r = rnd.Next(1000, 9999);
                string strsqlAdd = "INSERT INTO t_dbuser (id,dbuser,dbupwd,dbtype,LRange,uname)VALUES (@id, @dbuser,@dbupwd,@dbtype,@LRange,@uname)";

                SQLiteParameter[] parameters ={
                      new SQLiteParameter("@id", "db" + DateTime.Now.Date.ToString("yyyyMMdd") + r),                                          
                      new SQLiteParameter("@dbuser", dbuser),
                      new SQLiteParameter("@dbupwd",dbupwd),
                      new SQLiteParameter("@dbtype",dbtype),
                      new SQLiteParameter("@LRange",LRange),
                      new SQLiteParameter("@uname",uname)
                  };
                return SQLiteHelperClass.ExecuteNonQuery(strsqlAdd, parameters);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region FTPDB数据处理
        /// <summary>
        /// 根据类型查询ftp数量
        /// </summary>
        /// <returns></returns>
        public static int GetFTPNumRow(string type)
        {
            // The type is quote-doubled because it is spliced into the statement text. The int
            // comes from SQLiteHelperClass.GetScalar run over the matching t_ftp rows.
            string sql = "select * from t_ftp where ftptype='" + EscapeLiteral(type) + "'";
            return SQLiteHelperClass.GetScalar(sql);
        }

        /// <summary>
        /// Inserts or updates the t_ftp account identified by ftp user name and type, in the same
        /// way as DBEdit.
        /// </summary>
        public static int FTPEdit(string uname, string upwd, string upath, string uqx, string ftype, string loginuser)
        {
            bool bool1 = GetFtpByUser(uname, ftype);
            if (bool1)
            {
                return ModifyFTP(uname, upwd, upath, uqx, ftype, loginuser);
            }
            else
            {
                return AddFTP(uname, upwd, upath, uqx, ftype, loginuser);
            }
        }

        /// <summary>
        ///增加FTP记录
        /// </summary>
        /// <returns></returns>
        public static int AddFTP(string uname, string upwd, string upath, string uqx, string ftype, string loginuser)
        {
            Random rnd = PublicClass.rnd;
            int r = rnd.Next(1000, 9999);
            try
            {
                // Ids are "ftp" + yyyyMMdd + a suffix from 1000 to 9998. A new suffix is drawn
                // until no t_ftp row has that id.
                while (SQLiteHelperClass.Exists("select * from t_ftp where id = @id", new SQLiteParameter("@id", "ftp" + DateTime.Now.Date.ToString("yyyyMMdd") + r)))
                    r = rnd.Next(1000, 9999);
                string strsqlAdd = "INSERT INTO t_ftp (id, ftpuser, ftppwd, ftppath,ftpqx,ftptype,uname)VALUES (@id, @ftpuser, @ftppwd, @ftppath,@ftpqx,@ftptype,@uname)";
                SQLiteParameter[] parameters ={
                      new SQLiteParameter("@id", "ftp" + DateTime.Now.Date.ToString("yyyyMMdd") + r),                                          
                      new SQLiteParameter("@ftpuser", uname),
                      new SQLiteParameter("@ftppwd", upwd),
                      new SQLiteParameter("@ftppath", upath),
                      new SQLiteParameter("@ftpqx", uqx),
                      new SQLiteParameter("@ftptype", ftype),
                      new SQLiteParameter("@uname", loginuser)
                  };
                return SQLiteHelperClass.ExecuteNonQuery(strsqlAdd, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 修改FTP记录
        /// </summary>
        /// <returns></returns>
        public static int ModifyFTP(string uname, string upwd, string upath, string uqx, string ftype, string loginuser)
        {
            // The user name and type only select the row; password, path, permission value and
            // owner are replaced.
            string strsql = "update t_ftp set ftppwd=@ftppwd,ftppath=@ftppath,ftpqx=@ftpqx,uname=@uname where ftpuser = @ftpuser and ftptype=@ftptype";
            try
            {
                SQLiteParameter[] parameters = {
                                                  new SQLiteParameter("@ftpuser", uname), 
                                                  new SQLiteParameter("@ftppwd",upwd),
                                                  new SQLiteParameter("@ftppath",upath),
                                                  new SQLiteParameter("@ftpqx",uqx),
                                                  new SQLiteParameter("@ftptype",ftype),
                                                  new SQLiteParameter("@uname",loginuser)
                                              };

                return SQLiteHelperClass.ExecuteNonQuery(strsql, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 根据用名名称查询FTP数据
        /// </summary>
        /// <returns></returns>
        public static bool GetFtpByUser(string ftpuser,string ftptype)
        {
            try
            {
                string strsql = "select * from t_ftp where ftpuser = @ftpuser and ftptype=@ftptype";
                SQLiteParameter[] parameters = {
                                                    new SQLiteParameter("@ftpuser", ftpuser),
                                                    new SQLiteParameter("@ftptype", ftptype)
								              };
                return SQLiteHelperClass.Exists(strsql, parameters);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 根据用名名称删除FTP数据
        /// </summary>
        /// <returns></returns>
        public static bool DeleteByFtpName(string ftpuser,string ftptype)
        {
            // Has no try block, so SQLite errors reach the caller. Returns true only when at least
            // one row was deleted.
            string strsql = "delete from t_ftp where ftpuser=@ftpuser and ftptype=@ftptype";
            SQLiteParameter[] parameters = {
                                                    new SQLiteParameter("@ftpuser", ftpuser), 
                                                    new SQLiteParameter("@ftptype", ftptype)
								              };
            int rint = SQLiteHelperClass.ExecuteNonQuery(strsql, parameters);
            if (rint > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region MSSQL数据库操作

        /// <summary>
        /// 查询Sql数据库列表
        /// </summary>
        /// <returns></returns>
        public static string MSSQLList()
        {
            // Returns the comma-joined names of the instance's non-system databases. If a named
            // instance service is found, mssqlExample becomes host\instance; otherwise the
            // previous value is kept. Connection and query errors are rethrown after the
            // connection is closed.
            string strlist = "";
            string sqlname = "";
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                sqlname = sqlstr1x;
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            //链接字符串   
            string sqlstr = "Data Source="+mssqlExample+";Integrated Security=True";
            //创建连接对象   
            SqlConnection myConn = new SqlConnection(sqlstr);
            // The Reporting Services databases are excluded under the instance-specific names.
            // With no named instance, sqlname is "" and the names compared are ReportServer$ and
            // ReportServer$TempDB.
            string sql = "select name from sysdatabases where name not in('master','tempdb','model','msdb','ReportServer','ReportServerTempDB','ReportServer$" + EscapeLiteral(sqlname) + "','ReportServer$" + EscapeLiteral(sqlname) + "TempDB')";
            //打开连接   
            myConn.Open();
            //执行查询语句   
            SqlCommand myCmd = new SqlCommand(sql, myConn);
            //执行类型   
            myCmd.CommandType = CommandType.Text;
            try
            {
                //准备   
                using (SqlDataReader myDr = myCmd.ExecuteReader())
                {
                    while (myDr.Read())
                    {
                        strlist = strlist + myDr[0].ToString() + ",";
                       
                    }
                    // Removes the trailing comma. The connection is closed inside the using block,
                    // so it is already closed when the reader is disposed.
                    strlist = strlist.TrimEnd(',');
                    myConn.Close();
                }
            }
            catch
            {
                myConn.Close();
                // The connection is closed before the exception is rethrown, so the caller sees
                // the original error.
                throw;
            }
            return strlist;
        }
        #region 获取sqlserver数据库所在的安装路径
        /// <summary>
        /// Returns the directory of the database's physical files by reading sysfiles inside that
        /// database. The database name is bracket-quoted as an identifier.
        /// </summary>
        public static string getSqlDataPath(string dataname)
        {
            string path = string.Empty;//返回路径
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection myConns = new SqlConnection(sqlstr);
            try
            {
                string sqlcmd = string.Format("select filename from  {0}..sysfiles", QuoteMsSqlName(dataname));
                System.Data.SqlClient.SqlCommand trCmd = new System.Data.SqlClient.SqlCommand(sqlcmd);
                trCmd.Connection = myConns;
                myConns.Open();
                using (SqlDataReader datacmd = trCmd.ExecuteReader())
                {
                    while (datacmd.Read())
                    {
                        // Each file overwrites the value, so the directory of the last listed file
                        // wins. For example "D:\Data\shop_log.ldf" gives "D:\Data".
                        path = datacmd[0].ToString();
                        int pos = path.LastIndexOf('\\');
                        path = path.Substring(0, pos);
                    }
                    datacmd.Close();
                }

            }
            catch
            {
                // An error before any row was read returns "". Otherwise the catch falls through
                // and the value set so far is returned.
                if (string.IsNullOrEmpty(path)) return string.Empty;
            }
            finally
            {
                myConns.Close();
            }
            return path;
        }
        #endregion

        #region 查询选择用户数据库
        /// <summary>
        /// 获取数据库用户数量数量
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetDBUserNumRow(string type)
        {
            // Same pattern as GetFTPNumRow, applied to t_dbuser rows of the given database type.
            string sql = "select * from t_dbuser where dbtype='" + EscapeLiteral(type) + "'";
            return SQLiteHelperClass.GetScalar(sql);
        }

        /// <summary>
        /// 查询数据库登录用户
        /// </summary>
        /// <returns></returns>
        public static string getSqlDataUserName(string dataname)
        {
            string unames = "";
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            string strConn = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection myConn = new SqlConnection(strConn);
            // Keeps database users flagged as logins whose names also appear in sys.syslogins,
            // which filters out users with no matching server login.
            string strSqlStat = string.Format("Select name FROM {0}..Sysusers where islogin='1'and name in(select name from sys.syslogins)", QuoteMsSqlName(dataname));
            try
            {
                myConn.Open();
            }
            catch (Exception ep)
            {
                return ep.Message;
            }
            SqlCommand myComm = new SqlCommand(strSqlStat, myConn);
            myComm.CommandType = CommandType.Text;
            SqlDataReader myDR;
            try
            {
                myDR = myComm.ExecuteReader();
                while (myDR.Read())
                {
                    unames = unames + myDR[0].ToString() + ",";
                }
                myConn.Close();
            }
            catch (Exception)
            {
                myConn.Close();
                return "";
            }
            if (!string.IsNullOrEmpty(unames))
            {
                unames = unames.Substring(0,unames.Length - 1);
            }
            // More than one name means there is no single owner to report. For example "dbo,app"
            // becomes "".
            bool isch = unames.Contains(",");
            if (isch)
            {
                unames = "";
            }
            return unames;
        }
        #endregion

        #region 数据库备份操作
        /// <summary>
        /// MSSQL数据库备份至本地
        /// </summary>
        /// <param name="db">要备份的数据库名称</param>
        /// <param name="path">备份至本地目录</param>
        /// <returns></returns>
        public static string BackSqlToLocal(string db, string path)
        {
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection myConn = new SqlConnection(sqlstr);
            if (!string.IsNullOrEmpty(path))
            {
                string sql = "";
                string backname = db + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (!string.IsNullOrEmpty(path))
                {
                    string bkpath = path + "\\" + backname + ".bak";
                    // The database is bracket-quoted as an identifier and the file path is
                    // quote-doubled as a literal. The statement switches to master first so the
                    // backup does not run from inside the target database.
                    sql = string.Format("use master;backup database {0} to disk = '{1}';", QuoteMsSqlName(db), EscapeLiteral(bkpath));
                }
                else
                {
                    sql = string.Format("use master;backup database {0} to disk = '{1}';", QuoteMsSqlName(db), EscapeLiteral(backname + ".bak"));
                }

                //打开连接
                myConn.Open();
                //建立命令对象
                SqlCommand myComm = new SqlCommand(sql, myConn);
                myComm.CommandType = CommandType.Text;
                try
                {
                    myComm.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    string msg = e.Message;
                    // A server error containing the access-denied phrase is replaced by a fixed
                    // message. Any other error returns its own message text.
                    if (msg.Contains("拒绝访问"))
                    {
                        myConn.Close();
                        return "路径被拒绝访问";
                    }
                    else
                    {
                        myConn.Close();
                        return msg;
                    }
                }
                myConn.Close();
                // Reached only when the backup statement completed without error.
                PublicClass.setClick(2, 19);
                return "数据库备份成功";
            }
            else
            {
                return "没选择文件";
            }
        }
        #endregion

        #region 数据库还原操作
        /// <summary>
        /// 数据库还原
        /// </summary>
        /// <param name="dbname">本地数据库</param>
        /// <param name="backfile">备份文件的物理路径</param>
        /// <returns></returns>
        public static string RestoreDatabase(string dbname, string backfile)
        {
            //通过sql語句指定的路径進行還原
            if (!string.IsNullOrEmpty(backfile))
            {
                string message = "";
                string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
                if (!string.IsNullOrEmpty(sqlstr1x))
                {
                    string Servername = Dns.GetHostName();
                    mssqlExample = Servername + "\\" + sqlstr1x;
                }
                string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";
                //链接字符串
                SqlConnection myConn = new SqlConnection();
                myConn.ConnectionString = sqlstr;
                //打开连接
                myConn.Open();
                //查询数据库的连接
                string str1 = "SELECT spid FROM master..sysprocesses ,sysdatabases WHERE sysprocesses.dbid=sysdatabases.dbid AND sysdatabases.Name='" + EscapeLiteral(dbname) + "'";
                //连接Sql server数据库
                SqlCommand myComm = new SqlCommand(str1, myConn);
                SqlDataReader sdr;
                ArrayList spids = new ArrayList();
                try
                {
                    //获取连接Sql server数据库的数据流
                    sdr = myComm.ExecuteReader();
                    //提取该连接流中的所有数据进行关闭这些连接
                    while (sdr.Read())
                    {
                        // spid is a smallint column, so it is read with GetInt16.
                        spids.Add(sdr.GetInt16(0));
                    }
                    //将提取的数据关闭连接
                    sdr.Close();
                }
                catch (Exception ef)
                {
                    message = ef.ToString();
                }
                finally
                {
                    myConn.Close();           //关闭Connection对象
                }
                //执行关闭数据库中所有连接的操作表明用户执行该操作进行关闭所有与指定数据库的连接
                for (int j = 0; j < spids.Count; j++)
                {
                    myConn.Open();
                    myComm = new SqlCommand(string.Format("KILL {0}", spids[j].ToString()), myConn);
                    myComm.ExecuteNonQuery();
                    myConn.Close();
                }
                string conninfo = "Data Source=" + mssqlExample + ";Integrated Security=True";
                string dbnames = dbname;
                string backfiles = backfile;
                string filedata = getSqlDataBackName(backfile);
                string[] backname = filedata.Split(',');
                string apath = getSqlDataPath1(dbname);
                string[] dbdatapath = apath.Split(',');
                // Both lists need at least two entries, data and log, before the MOVE clauses can
                // be built. An unreadable backup or an unknown database gives "" here, which
                // splits into one element.
                if (backname.Length < 2 || dbdatapath.Length < 2)
                {
                    return "无法读取备份文件或数据库文件信息";
                }
                // Files are paired by position. For backup names "shop,shop_log" and current files
                // "D:\Data\shop.mdf,D:\Data\shop_log.ldf", 'shop' is moved to the .mdf and
                // 'shop_log' to the .ldf. Any third file is ignored.
                string cmdLine = "  USE master;  RESTORE DATABASE {0} FROM DISK = '{1}'  with replace, MOVE '{2}' TO '{3}', MOVE '{4}' TO '{5}'  ";
                string dbSql = string.Format(cmdLine, QuoteMsSqlName(dbnames), EscapeLiteral(backfiles), EscapeLiteral(backname[0]), EscapeLiteral(dbdatapath[0]), EscapeLiteral(backname[1]), EscapeLiteral(dbdatapath[1]));
                SqlConnection dbConn = new SqlConnection(conninfo);
                SqlCommand dbCmd = new SqlCommand(dbSql, dbConn);
                //打开连接
                dbConn.Open();
                try
                {
                    //执行还原语句
                    dbCmd.ExecuteNonQuery();
                    PublicClass.setClick(2, 20);
                    message = "还原成功";
                }
                catch (Exception e1)
                {
                    // Known server error fragments are mapped to fixed explanations. Any other
                    // error returns the full exception text.
                    if (e1.Message.Contains("目录查找失败"))
                    {
                        message = "备份文件与数据库文件不是同一数据库无法还原";
                    }
                    else if (e1.Message.Contains("无法覆盖文件"))
                    {
                        message = "要还原的备份文件与数据库备份不符合";
                    }
                    else if (e1.Message.Contains("拒绝访问"))
                    {
                        message = "路径被拒绝访问";
                    }
                    else
                    {
                        message = e1.ToString();
                    }
                }
                finally
                {
                    dbConn.Close();
                }

                return message;
            }
            else
            {
                return "没选择文件";
            }
        }

        #region 还原数据库查询备份文件里面的文件名
        /// <summary>
        /// Runs RESTORE FILELISTONLY on the backup file and returns the first column of each row,
        /// the logical file names, comma-joined in backup order. Errors are logged through
        /// PublicClass.log, and "" is returned if nothing was read.
        /// </summary>
        public static string getSqlDataBackName(string backdatapath)
        {
            string File = string.Empty;//返回值
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";

            SqlConnection Conns = new SqlConnection(sqlstr);
            try
            {
                string cmd = " restore filelistonly from disk='" + EscapeLiteral(backdatapath) + "'";
                SqlCommand trCmd = new SqlCommand(cmd);
                trCmd.Connection = Conns;
                Conns.Open();
                using (SqlDataReader datacmd = trCmd.ExecuteReader())
                {

                    while (datacmd.Read())
                    {
                        File = File + datacmd[0].ToString() + ",";
                    }
                    File = File.TrimEnd(',');
                    datacmd.Close();
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("读取备份文件列表时：" + ex.Message);
                if (string.IsNullOrEmpty(File)) return string.Empty;
            }
            finally
            {
                Conns.Close();
            }
            return File;
        }
        #endregion

        #region 查询还原的数据库目录路径
        /// <summary>
        /// Returns the full physical path of every file of the database, comma-joined in sysfiles
        /// order, for RestoreDatabase to pair with the logical names from the backup. Unlike
        /// getSqlDataPath it keeps whole file paths and not directories.
        /// </summary>
        public static string getSqlDataPath1(string dataname)
        {
            string path = string.Empty;//返回值
            string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlstr1x))
            {
                string Servername = Dns.GetHostName();
                mssqlExample = Servername + "\\" + sqlstr1x;
            }
            string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection myConns = new SqlConnection(sqlstr);
            try
            {
                string sqlcmd = string.Format("select filename from  {0}..sysfiles", QuoteMsSqlName(dataname));
                System.Data.SqlClient.SqlCommand trCmd = new System.Data.SqlClient.SqlCommand(sqlcmd);
                trCmd.Connection = myConns;
                myConns.Open();
                using (SqlDataReader datacmd = trCmd.ExecuteReader())
                {
                    while (datacmd.Read())
                    {
                        path = path + datacmd[0].ToString() + ",";
                    }
                    path = path.TrimEnd(',');
                    datacmd.Close();
                }

            }
            catch
            {
                if (string.IsNullOrEmpty(path)) return string.Empty;
            }
            finally
            {
                myConns.Close();
            }
            return path;
        }
        #endregion

        #endregion

        #region 云备份还原SQL数据库

        /// <summary>
        /// 云备份还原SQL数据库
        /// </summary>
        /// <returns></returns>
        public static string reMSSQLCloud(string dbname, string url, string bkname)
        {
            try
            {
                //获取数据库所在路径
                string upath = getSqlDataPath(dbname);
                //文件删除路径
                string path1 = upath + "\\" + bkname;
                string upath1 = upath + "\\";
                string upath2 = upath + "\\" + dbname + ".bak";
                //下载数据
                HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(url);
                // The 5000 ms limit covers getting the response; the timeout for reading the body
                // is set separately and is not changed here.
                wReq.Timeout = 5000;
                using (HttpWebResponse wResq = (HttpWebResponse)wReq.GetResponse())
                using (Stream s = wResq.GetResponseStream())
                using (Stream stream = new FileStream(path1, FileMode.Create))
                {
                    byte[] bArr = new byte[1024];
                    int size = s.Read(bArr, 0, (int)bArr.Length);
                    while (size > 0)
                    {
                        // The copy runs on the calling UI thread in 1 KB chunks, and DoEvents
                        // keeps the window processing messages between chunks.
                        Application.DoEvents();
                        stream.Write(bArr, 0, size);
                        size = s.Read(bArr, 0, (int)bArr.Length);
                        Application.DoEvents();
                    }
                    stream.Close();
                    s.Close();
                }

                //解压文件
                ZipClass.UnZip(path1, upath1);
                //还原数据库
                string msg = RestoreDatabase(dbname, upath2);
                // Compared with the exact success text returned by RestoreDatabase, so on any
                // other message the downloaded files are left in place.
                if (msg == "还原成功")
                {
                    PublicClass.setClick(2, 20);
                    File.Delete(path1);
                    File.Delete(upath2);
                }
                return msg;
            }
            catch (Exception ep)
            {
                return ep.Message;
            }
        }
        #endregion

        #region SQL附加数据库操作

        /// <summary>
        /// Attaches a database from its data file path. The database name is the file name without
        /// its extension, and the log file is assumed to sit next to it as name_log.ldf. Returns a
        /// status text, or the error message when the attach fails.
        /// </summary>
        public static string ADDMSSQL(string dbpath)
        {
            if (string.IsNullOrEmpty(dbpath))
            {
                return "未选择文件";
            }
            else
            {
                string sqlstr1x = PublicClass.MSSQLServiceIsExisted("MSSQL$");
                if (!string.IsNullOrEmpty(sqlstr1x))
                {
                    string Servername = Dns.GetHostName();
                    mssqlExample = Servername + "\\" + sqlstr1x;
                }
                // For "D:\Data\shop.mdf", pos is the last dot and pos1 the last backslash, giving
                // log base "D:\Data\shop" and name "shop". A path with no dot makes Substring
                // throw before the try block.
                int pos = dbpath.LastIndexOf('.');
                int pos1 = dbpath.LastIndexOf('\\');
                string dbfilelogpath = dbpath.Substring(0, pos);
                string dbfilepath = dbpath.Substring(pos1 + 1, pos - pos1 - 1);
                DataSet ds = new DataSet();
                string sqlstr = "Data Source=" + mssqlExample + ";Integrated Security=True";
                SqlConnection conn = new SqlConnection(sqlstr);
                try
                {
                    conn.Open();
                    SqlCommand form = new SqlCommand();
                    // sp_attach_db takes the new database name followed by its file paths. All
                    // three are quote-doubled literals.
                    form.CommandText = " sp_attach_db   '" + EscapeLiteral(dbfilepath) + "','" + EscapeLiteral(dbpath) + "','" + EscapeLiteral(dbfilelogpath) + "_log.ldf'";
                    form.Connection = conn;
                    form.ExecuteNonQuery();
                    PublicClass.setClick(2, 18);
                    return "附加成功";
                }
                catch (Exception eo1)
                {
                    return eo1.Message;
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();

                }
            }
        }




        #endregion

        #endregion

        #region 通过数据库名查询授权用户和通过授权用户查询数据库
        /// <summary>
        /// 通过数据库名获取授权用户
        /// </summary>
        /// <param name="rootpwd"></param>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static string joinDBUser(string rootpwd, string dbname)
        {
            string returnstr = "";

            string mp = PublicClass.GetMySQLPort();
            string connetStr = "server = localhost; user id = root; password = '" + rootpwd + "';port='"+mp+"';";
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connetStr);

                string cmdText = "SELECT DISTINCT `User` FROM mysql.db where Db='" + EscapeMySql(dbname) + "';";
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                conn.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        returnstr = returnstr + dr[0].ToString() + ",";
                    }
                }
            }
            catch (Exception ef)
            {
                // An error message that contains "password" after its first character is turned
                // into the fixed wrong-password text. Any other error returns its own message.
                if (ef.Message.IndexOf("password") > 0)
                {
                    return "密码不正确";
                }
                else
                {
                    return ef.Message;
                }
            }
            finally
            {
                conn.Close();
            }
            if (returnstr != "" && returnstr != null)
            {
                returnstr = returnstr.Substring(0, returnstr.Length - 1);
            }
            return "0" + returnstr;
        }

        /// <summary>
        /// 通过授权用户获取数据库名
        /// </summary>
        /// <param name="rootpwd"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public static string joinUserDB(string rootpwd, string username)
        {
            // Mirror of joinDBUser: returns "0" followed by the distinct databases the user has
            // grants on, or an error text.
            string returnstr = "";

            string mp = PublicClass.GetMySQLPort();
            string connetStr = "server = localhost; user id = root; password = '" + rootpwd + "';port='"+mp+"';";
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connetStr);

                string cmdText = "SELECT DISTINCT Db FROM mysql.db where `User`='" + EscapeMySql(username) + "';";
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                conn.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        returnstr = returnstr + dr[0].ToString() + ",";
                    }
                }
            }
            catch (Exception ef)
            {
                if (ef.Message.IndexOf("password") > 0)
                {
                    return "密码不正确";
                }
                else
                {
                    return ef.Message;
                }
            }
            finally
            {
                conn.Close();
            }
            if (returnstr != "" && returnstr != null)
            {
                returnstr = returnstr.Substring(0, returnstr.Length - 1);
            }
            return "0" + returnstr;
        }
        #endregion

        #region 检测数据库是非存在
        /// <summary>
        /// 检测mysql是否能使用helpdb用户登录
        /// </summary>
        /// <returns></returns>
        public static bool ISchkMysql()
        {
            string connetStr = "server = localhost; user id = helpdb; password = 'admin123';";
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connetStr);

                string cmdText = "show databases";

                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                return true;
            }
            catch 
            {
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 删除MYSQL数据库
        /// </summary>
        /// <returns></returns>
        public static int DelMySQLHelpDB()
        {
            try
            {
                // Runs through MySQLHelperClass rather than the root connections above. Failures
                // are logged and give 0.
                string sql = "drop database helpdb";
                return MySQLHelperClass.ExecuteSql(sql);
            }
            catch (Exception eo)
            {
                PublicClass.log("删除数据库时：" + eo.Message);
                return 0;
            }
        }
        /// <summary>
        /// 检测数据库helpdb
        /// </summary>
        /// <returns></returns>
        public static bool DBIsExist()
        {
            // Checks for the helpdb schema while logged in as helpdb itself, so a failed login
            // also gives false.
            string connetStr = "Server=localhost;User Id=helpdb;Password='admin123';Persist Security Info=True;character set=utf8;";
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connetStr);
                conn.Open();
                string sqlstr = "select SCHEMA_NAME from information_schema.SCHEMATA where SCHEMA_NAME='helpdb';";
                MySqlCommand mycmd = new MySqlCommand(sqlstr, conn);
                Object o = mycmd.ExecuteScalar();
                conn.Close();
                // A missing schema yields a null scalar, which is reported as false together with
                // DBNull.
                if ((Object.Equals(o, null)) || (Object.Equals(o, System.DBNull.Value)))
                {
                    return false;
                }
                else
                {
                    return true;
                } 
            }
            catch (Exception)
            {
                conn.Close();
                return false;
            }
        }
        /// <summary>
        /// 检测数据库表是否存在
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public static bool DTIsExist(string tablename)
        {
            // Returns whether the named table exists in the helpdb schema. Login and query errors
            // are reported as false.
            string connetStr = "Server=localhost;User Id=helpdb;Password='admin123';Persist Security Info=True;character set=utf8;";
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connetStr);
                conn.Open();
                string sqlstr = "select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_SCHEMA='helpdb' and TABLE_NAME='"+EscapeMySql(tablename)+"' ;";
                MySqlCommand mycmd = new MySqlCommand(sqlstr, conn);
                Object o = mycmd.ExecuteScalar();
                conn.Close();
                if ((Object.Equals(o, null)) || (Object.Equals(o, System.DBNull.Value)))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch(Exception)
            {
                conn.Close();
                return false;
            }
        }
        #endregion

        #region SQL语句转义
        /// <summary>
        /// 转义MySQL字符串值
        /// </summary>
        private static string EscapeMySql(string value)
        {
            // Escapes text for use inside a single-quoted MySQL literal. Null passes through, and
            // concatenating null yields empty text, so a null user name becomes ''.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 以反引号包裹MySQL标识符
        /// </summary>
        private static string QuoteMySqlName(string name)
        {
            // Trims the name, doubles any backtick inside it and wraps it in backticks. For
            // example my`db becomes `my``db`.
            return name == null ? null : "`" + name.Trim().Replace("`", "``") + "`";
        }

        /// <summary>
        /// 转义单引号字符串值
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes for SQLite and SQL Server literals, so O'Brien becomes
            // O''Brien. Null is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 以方括号包裹SQL Server标识符
        /// </summary>
        private static string QuoteMsSqlName(string name)
        {
            // Doubles any closing bracket and wraps the name in brackets. For example a]b becomes
            // [a]]b].
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
        #endregion

    }
}
