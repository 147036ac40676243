/*
 * Holds the user-account queries for the t_user table: lookups by login name, by id or by post,
 * listing, inserts, updates and deletes. Most methods go through SQLiteHelperClass with bound
 * parameters; one method reads all users from a MySQL database and converts them with UserToList.
 * Every loader maps the same nine columns into T_User with ToString, so NULL columns become empty
 * strings. New ids come from "user", the current date as eight digits and a random four-digit
 * number, retried until unused. Most methods catch exceptions and return null, 0 or false, so a
 * failure often looks the same as "not found" or "nothing changed".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using Common;
using Model;
using System.Data;

namespace DAL
{
    public class DalUserClass
    {
        /// <summary>
        /// 获取用户
        /// </summary>
        /// <returns></returns>
        public static T_User GetEntity(string loginKey, string passWord)
        {
            // Both the login name and the password must equal the stored column values exactly;
            // the password is compared as given, with no transformation here.
            string strsql = "select * from t_user where uname = @uname and upwd=@upwd";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@uname",loginKey),
                new SQLiteParameter("@upwd" ,passWord)
            };

            List<T_User> list = new List<T_User>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, parameters);
                foreach (DataRow item in dt.Rows)
                {
                    T_User user = new T_User();
                    user.id = item["id"].ToString();
                    user.uname = item["uname"].ToString();
                    user.upwd = item["upwd"].ToString();
                    user.username = item["username"].ToString();
                    user.upost = item["upost"].ToString();
                    user.slxz = item["slxz"].ToString();
                    user.sitenum = item["sitenum"].ToString();
                    user.dbnum = item["dbnum"].ToString();
                    user.ftpnum = item["ftpnum"].ToString();

                    list.Add(user);
                }
                // Returns the first matching row or null when the name and password pair does not
                // match.
                return list.Count>0?list[0]:null ;
            }
            catch (Exception e)
            {
                // The exception message is logged and null returned, the same result as a wrong
                // password.
                PublicClass.log(e.Message);
                return null;
            }
        }

        public static T_User GetUser(string userid, string passWord)
        {
            // Same check as GetEntity but keyed on the user id instead of the login name.
            string strsql = "select * from t_user where id = @id and upwd=@upwd";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@id",userid),
                new SQLiteParameter("@upwd" ,passWord)
            };

            List<T_User> list = new List<T_User>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, parameters);
                foreach (DataRow item in dt.Rows)
                {
                    T_User user = new T_User();
                    user.id = item["id"].ToString();
                    user.uname = item["uname"].ToString();
                    user.upwd = item["upwd"].ToString();
                    user.username = item["username"].ToString();
                    user.upost = item["upost"].ToString();
                    user.slxz = item["slxz"].ToString();
                    user.sitenum = item["sitenum"].ToString();
                    user.dbnum = item["dbnum"].ToString();
                    user.ftpnum = item["ftpnum"].ToString();

                    list.Add(user);
                }
                return list.Count > 0 ? list[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static DataTable GetListAll()
        {
            // An inner join, so a user whose upost has no matching t_post row is left out of the
            // result; the table gains a postname column from t_post.
            string strsql = "select u.*,p.postname from t_user u join t_post p on u.upost=p.id";
            // Not wrapped in try/catch: query errors reach the caller.
            return SQLiteHelperClass.ExecuteQuery(strsql);
        }

        #region MySQL数据库相关

        /// <summary>
        /// MySQL数据库获取所有用户
        /// </summary>
        /// <returns></returns>
        public static List<T_User> GetMySQLUserList()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                // No database is named in the connection string, so the query qualifies the table
                // with helpdb.
                string ConstrSQL = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                conn = new MySql.Data.MySqlClient.MySqlConnection(ConstrSQL);
                string strsql = "select * from helpdb.t_user";
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strsql, conn))
                {
                    cmd.Connection = conn;
                    using (MySql.Data.MySqlClient.MySqlDataAdapter adap = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                        dt = ds.Tables[0];
                    }
                }

                // Converts the rows with the same column mapping the SQLite loaders use.
                var list = UserToList(dt);

                return list;
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                // On error the caller gets null, not an empty list; an empty table gives an empty
                // list.
                return null;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 用户列表转换成集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T_User> UserToList(DataTable dt)
        {
            List<T_User> list = new List<T_User>();
            // An empty table skips the loop and returns an empty list, never null.
            int rownum = dt.Rows.Count;
            if (rownum > 0)
            {
                for (int i = 0; i < rownum; i++)
                {
                    T_User user = new T_User();
                    user.id = dt.Rows[i]["id"].ToString();
                    user.uname = dt.Rows[i]["uname"].ToString();
                    user.upwd = dt.Rows[i]["upwd"].ToString();
                    user.username = dt.Rows[i]["username"].ToString();
                    user.upost = dt.Rows[i]["upost"].ToString();
                    user.slxz = dt.Rows[i]["slxz"].ToString();
                    user.sitenum = dt.Rows[i]["sitenum"].ToString();
                    user.dbnum = dt.Rows[i]["dbnum"].ToString();
                    user.ftpnum = dt.Rows[i]["ftpnum"].ToString();
                    list.Add(user);
                }
            }
            return list;
        }

        /// <summary>
        /// 新增用户
        /// </summary>
        /// <param name="uname">用户账户</param>
        /// <param name="upwd">密码</param>
        /// <param name="username">用户姓名</param>
        /// <param name="upost">岗位ID</param>
        /// <returns></returns>
        public static int AddUser(string uname, string upwd, string username, string upost, string slxz, string sitenum, string dbnum, string ftpnum)
        {
            // The shared generator from PublicClass is used; Next(1000, 9999) excludes the upper
            // bound, so num is between 1000 and 9998.
            Random ran = PublicClass.rnd;
            var num = ran.Next(1000, 9999);
            try
            {
                // Redraws num until no row has the candidate id, e.g. num 4321 gives "user" + the
                // eight-digit date + "4321". Because the date is part of the id, only ids from the
                // same day can collide.
                while (SQLiteHelperClass.Exists("select * from t_user where id = @id", new SQLiteParameter("@id", "user"+DateTime.Now.Date.ToString("yyyyMMdd")+num)))
                    num = ran.Next(1000, 9999);
                // creattime is stored as DateTime.Now.ToString(), so its text follows the current
                // culture's date format.
                string strSql = "INSERT INTO t_user (id, uname, upwd, username,upost,slxz,sitenum,dbnum,ftpnum,creattime)VALUES (@id, @uname, @upwd, @username,@upost,@slxz,@sitenum,@dbnum,@ftpnum,@creattime)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                new SQLiteParameter("@id", "user"+DateTime.Now.Date.ToString("yyyyMMdd")+num),
                new SQLiteParameter("@uname", uname),
                new SQLiteParameter("@upwd", upwd),
                new SQLiteParameter("@username", username),
                new SQLiteParameter("@upost", upost),
                 new SQLiteParameter("@slxz", slxz),
                 new SQLiteParameter("@sitenum", sitenum),
                 new SQLiteParameter("@dbnum", dbnum),
                 new SQLiteParameter("@ftpnum", ftpnum),
                 new SQLiteParameter("@creattime", DateTime.Now.ToString())
                };
                // Returns the affected row count, 1 on success; 0 also stands for any logged
                // failure.
                return SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// 新增用户(数据初始化重新生成ID)
        /// </summary>
        public static int AddUser(string id, string uname, string upwd, string username, string upost, string slxz, string sitenum, string dbnum, string ftpnum)
        {
            Random ran = PublicClass.rnd;
            var num = ran.Next(1000, 9999);
            try
            {
                // The caller supplies the id, and nothing here checks whether it already exists
                // before inserting.
                string strSql = "INSERT INTO t_user (id, uname, upwd, username,upost,slxz,sitenum,dbnum,ftpnum,creattime)VALUES (@id, @uname, @upwd, @username,@upost,@slxz,@sitenum,@dbnum,@ftpnum,@creattime)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                     new SQLiteParameter("@id", id),
                new SQLiteParameter("@uname", uname),
                new SQLiteParameter("@upwd", upwd),
                new SQLiteParameter("@username", username),
                new SQLiteParameter("@upost", upost),
                 new SQLiteParameter("@slxz", slxz),
                 new SQLiteParameter("@sitenum", sitenum),
                 new SQLiteParameter("@dbnum", dbnum),
                 new SQLiteParameter("@ftpnum", ftpnum),
                 new SQLiteParameter("@creattime", DateTime.Now.ToString())
                };
                return SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static bool DeleteUserByID(string userid)
        {
            try
            {
                string strSql = "delete from t_user where id=@userid";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                     new SQLiteParameter("@userid",userid)
                };
                int num = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                // False means no user has that id or the delete failed; the two cases are not told
                // apart.
                if (num > 0)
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
        /// 删除所有用户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteUser()
        {
            try
            {
                // Removes every user row with no condition.
                string strSql = "delete from t_user";
                int num = SQLiteHelperClass.ExecuteNonQuery(strSql);
                // An already empty table gives false, the same as an error.
                if (num > 0)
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
        public static bool DeleteUserBypostID(string postid)
        {
            // Deletes all users in the given post; with no try/catch, database errors propagate to
            // the caller.
            string strSql = "delete from t_user where upost=@upost";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@upost",postid)
            };

            int num = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取T_User
        /// </summary>
        /// <returns></returns>
        public static T_User GetUserByID(string userid)
        {
            // Looks up by id alone, with no password check, unlike GetUser.
            string strsql = "select * from t_user where id = @userid";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@userid",userid)
            };

            List<T_User> list = new List<T_User>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, parameters);
                foreach (DataRow item in dt.Rows)
                {
                    T_User user = new T_User();
                    user.id = item["id"].ToString();
                    user.uname = item["uname"].ToString();
                    user.upwd = item["upwd"].ToString();
                    user.username = item["username"].ToString();
                    user.upost = item["upost"].ToString();
                    user.slxz = item["slxz"].ToString();
                    user.sitenum = item["sitenum"].ToString();
                    user.dbnum = item["dbnum"].ToString();
                    user.ftpnum = item["ftpnum"].ToString();

                    list.Add(user);
                }
                return list.Count > 0 ? list[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 判断是否存在用户名
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static bool GetUserByUName(string username)
        {
            try
            {
                string strSql = "select * from t_user where uname = @uname";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@uname",username)
                };
                // Exists reports whether the query returns any row; an exception also gives false,
                // which looks like "name is free".
                return SQLiteHelperClass.Exists(strSql, parameters);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更改用户信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool ModifyUser(T_User user)
        {
            // Every listed column is overwritten, creattime included; the loaders in this class do
            // not fill creattime, so it carries whatever value the T_User object holds.
            string strSql = "update t_user set uname=@uname,upwd=@upwd,upost=@upost,username=@username,slxz=@slxz,sitenum=@sitenum,dbnum=@dbnum,ftpnum=@ftpnum,creattime=@creattime where id = @userid";
            try
            {
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@userid",user.id),
                    new SQLiteParameter("@uname",user.uname),
                    new SQLiteParameter("@upwd",user.upwd),
                    new SQLiteParameter("@upost",user.upost),
                     new SQLiteParameter("@username",user.username),
                    new SQLiteParameter("@slxz",user.slxz),
                    new SQLiteParameter("@sitenum", user.sitenum),
                    new SQLiteParameter("@dbnum", user.dbnum),
                    new SQLiteParameter("@ftpnum", user.ftpnum),
                    new SQLiteParameter("@creattime", user.creattime)
                };
                int num = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                if (num > 0)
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

        public static bool updateuser(string siteupwd)
        {
            // The new password is passed through DESEncrypt.Encrypt before storing, unlike AddUser
            // and ModifyUser, which store upwd as passed.
            siteupwd=DESEncrypt.Encrypt(siteupwd);
            bool flag = false;
            try
            {
                // Updates only the row whose id is the fixed value "user10010", setting its login
                // name, display name and post to fixed literals as well.
                string strSql = "update t_user set uname=@uname,upwd=@upwd,username=@username,upost=@upost  where id = @id";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@uname","administrator"),
                    new SQLiteParameter("@upwd",siteupwd),
                    new SQLiteParameter("@username", "系统管理员"),
                    new SQLiteParameter("@upost", "post1001"),
                    new SQLiteParameter("@id", "user10010")
                };
                int num = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                if (num > 0)
                {
                    flag = true;
                }
            }
            catch (Exception)
            {
                // Errors give false; zero affected rows leaves flag false too, so both look the
                // same.
                return false;
            }
            return flag;
        }
        #endregion

    }
}
