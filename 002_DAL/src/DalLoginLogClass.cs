/*
 * Records user login attempts in t_loginlog and lists or deletes them through SQLiteHelperClass.
 * Each entry holds a user name, a client address, a login state string and the time, and gets an
 * id made of "log", today's yyyyMMdd date and a random four-digit suffix.
 */
using Model;
using System;
using System.Linq;
using System.Data;
using Common;
using System.Data.SQLite;

namespace DAL
{   
    //用户登录日志
    public class DalLoginLogClass
    {
        public static DataTable GetListAll()
        {
            // Returns the newest entries first by logintime, which AddLoginLog stores as the text
            // of DateTime.Now.ToString() in the current culture's format, so the sort compares
            // those strings.
            string strSql = @"select * from t_loginlog order by logintime desc";
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql);
            return dt;
        }

        public static int AddLoginLog(string username,string userip,string loginstate)
        {
            // Returns the inserted row count, or 0 if the id check or the insert throws. The
            // suffix runs from 1000 to 9998 and is redrawn until no entry has that id for today.
            Random rnd = PublicClass.rnd;
            int index = rnd.Next(1000, 9999);
            
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_loginlog where id = @id", new SQLiteParameter("@id", "log" + DateTime.Now.Date.ToString("yyyyMMdd") + index)))
                    index = rnd.Next(1000, 9999);
                string strSql = @"INSERT INTO t_loginlog (id, username, userip, loginstate,logintime)VALUES (@id,@username,@userip,@loginstate,@logintime)";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id","log" + DateTime.Now.Date.ToString("yyyyMMdd") + index), 
                                           new SQLiteParameter("@username",username),
                                           new SQLiteParameter("@userip",userip), 
                                           new SQLiteParameter("@loginstate",loginstate),
                                           new SQLiteParameter("@logintime",DateTime.Now.ToString())
                                       };

                int result = SQLiteHelperClass.ExecuteNonQuery(strSql,parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }
        //删除登录日志
        public static bool DelLoginLog(string rzid)
        {
            try
            {
                // Deletes one entry by id. Returns false when the id is unknown or the delete
                // throws.
                string strSql = @"delete from t_loginlog where id=@id";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id",rzid)
                                       };

                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                if (result > 0)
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
    }
}
