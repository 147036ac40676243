/*
 * Keeps the board group records of t_group through SQLiteHelperClass: it lists them, adds one with
 * a generated id, renames by id, checks a name, and deletes by name or by id. Adds and renames
 * return an affected-row count, where 0 also covers a caught exception, and deletes return true
 * only when a row was removed. Ids are "fz" followed by today's yyyyMMdd date and a random
 * four-digit suffix.
 */
using Model;
using System;
using System.Linq;
using System.Data;
using Common;
using System.Data.SQLite;

namespace DAL
{
    //版块分组信息表：t_group
    public class DalGroupClass
    {
        //获取所有的版块分组
        public static DataTable GetListAll()
        {
            string strSql = @"select * from t_group";
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql);
            return dt;
        }
        
        //添加分组
        public static int AddGroup(string groupname)
        {
            Random rnd = PublicClass.rnd;
            // The suffix runs from 1000 to 9998 because Next excludes its upper bound. The loop
            // redraws until no group has that id, so today's date leaves room for at most 8999 new
            // groups.
            int index = rnd.Next(1000, 9999);
            
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_group where id = @id", new SQLiteParameter("@id", "fz" + DateTime.Now.Date.ToString("yyyyMMdd") + index)))
                    index = rnd.Next(1000, 9999);
                string strSql = @"INSERT INTO t_group (id, groupname)VALUES (@id, @groupname)";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id","fz" + DateTime.Now.Date.ToString("yyyyMMdd") + index),  
                                           new SQLiteParameter("@groupname",groupname) 
                                       };

                // Returns 1 when the row is written, or 0 when the id loop or the insert throws.
                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }
        
        //修改分组名称
        public static int ModifyGroup(string groupid,string groupname)
        {
            // Renames a group by id and returns the number of rows changed, which is 0 when the id
            // is unknown or an exception was caught. Parameters are bound by name, so their order
            // relative to the SQL text does not matter.
            string strSql = @"update t_group set groupname=@groupname where id = @groupid";
            try
            {
                SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@groupid",groupid),
                                               new SQLiteParameter("@groupname",groupname) 
                                           };

                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }
        //根据组名判断版块分组是否存在
        public static bool GetGroupByName(string groupname)
        {
            // Lets callers test a name before AddGroup, which checks only its generated id and not
            // the name. Returns false also when the query throws.
            try
            {
                string strSql = @"select * from t_group where groupname = @groupname";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@groupname",groupname) 
                                       };

                return SQLiteHelperClass.Exists(strSql, parameters);
            }
            catch
            {
                return false;
            }
        }
        
        //根据组名删除板块分组
        public static bool DeleteByGroupName(string groupname)
        {
            //要删除
            string strSql = @"delete from t_group where groupname=@groupname"; ;
            // Deletes every group that has this name, so duplicates go together. Returns false
            // when none matched, and exceptions are not caught.
            SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@groupname",groupname)
                                       };

            int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (result > 0)
            {
                return true;
            }
            //失败
            return false;
        }

        //根据组ID删除板块分组
        public static bool DeleteByGroupID(string groupid)
        {
            //要删除
            string strSql = @"delete from t_group where id=@groupid"; ;
            // Removes one group by id. Links in t_groupconf that point at it are not touched here;
            // DalGroupConfClass.DeleteByGroupID removes those.
            SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@groupid",groupid)
                                       };

            int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (result > 0)
            {
                return true;
            }
            //失败
            return false;
        }
    }
}
