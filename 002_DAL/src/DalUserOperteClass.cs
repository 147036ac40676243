/*
 * Stores per-post operation permissions in t_useroperte: each row links a post, stored in
 * usertype, to a column id with integer add, edit and delete flags. Reads convert rows through
 * DataTableToList, which parses the three flags as integers. Saving inserts one row per list item
 * under a generated id. Deleting removes rows by post or by column. Callers that want to replace a
 * post's permissions have to call DelOperteByPid before SaveOperte, because SaveOperte only
 * inserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using System.Data;
using Common;
using System.Data.SQLite;

namespace DAL
{
    public class DalUserOperteClass
    {
        /// <summary>
        /// 根据岗位ID获取操作权限
        /// </summary>
        /// <returns>操作权限列表</returns>
        public static List<T_UserOperte> GetDataByPostID(string postid)
        {
            try
            {
                // The post id is matched against the usertype column, which is where post ids are
                // stored.
                string strSql = "select * from t_useroperte  WHERE usertype=@usertype";

                SQLiteParameter[] parameters = new SQLiteParameter[]{
                       new SQLiteParameter("@usertype",postid) 
                };

                DataTable dataTable = SQLiteHelperClass.ExecuteQuery(strSql, parameters);

                // A flag value that is not an integer makes int.Parse throw, and the catch below
                // turns that into null.
                return DataTableToList(dataTable);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// datatable转换成List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T_UserOperte> DataTableToList(DataTable dt)
        {
            List<T_UserOperte> list = new List<T_UserOperte>();
            int rownum = dt.Rows.Count;
            if (rownum > 0)
            {
                for (int i = 0; i < rownum; i++)
                {
                    T_UserOperte mapperitem = new T_UserOperte();
                    mapperitem.id = dt.Rows[i]["id"].ToString();
                    mapperitem.usertype = dt.Rows[i]["usertype"].ToString();
                    mapperitem.columnid = dt.Rows[i]["columnid"].ToString();
                    // int.Parse throws on NULL (DBNull becomes an empty string) or on non-numeric
                    // text, so one bad row fails the whole conversion.
                    mapperitem.additem = int.Parse(dt.Rows[i]["additem"].ToString());
                    mapperitem.edititem = int.Parse(dt.Rows[i]["edititem"].ToString());
                    mapperitem.delitem = int.Parse(dt.Rows[i]["delitem"].ToString());
                    list.Add(mapperitem);
                }
            }
            return list;
        }


        /// <summary>
        /// 保存操作权限
        /// </summary>
        /// <param name="postid"></param>
        /// <param name="operteList"></param>
        /// <returns></returns>
        public static bool SaveOperte(string postid, List<T_UserOperte> operteList)
        {
            // An empty list inserts nothing and returns false, the same result as a failed insert.
            if (operteList.Count > 0)
            {
                foreach (T_UserOperte item in operteList)
                {
                    Random ran = PublicClass.rnd;
                    var num=ran.Next(1000,9999);
                    try
                    {
                        // Same scheme as the user ids: "operte", the eight-digit date and 1000 to
                        // 9998, redrawn while an existing row already has that id.
                        while (SQLiteHelperClass.Exists("select * from t_useroperte where id = @id", new SQLiteParameter("@id", "operte" + DateTime.Now.Date.ToString("yyyyMMdd") + num)))
                            num = ran.Next(1000, 9999);
                        string strSql = "INSERT INTO T_UserOperte (id, usertype, columnid, additem,edititem,delitem)VALUES (@id, @usertype, @columnid, @additem,@edititem,@delitem)";
                        SQLiteParameter[] parameters = new SQLiteParameter[]{
                new SQLiteParameter("@id","operte"+DateTime.Now.Date.ToString("yyyyMMdd")+num),
                new SQLiteParameter("@usertype",item.usertype),
                new SQLiteParameter("@columnid",item.columnid),
                new SQLiteParameter("@additem",item.additem),
                new SQLiteParameter("@edititem",item.edititem),
                new SQLiteParameter("@delitem",item.delitem)
                           };
                        // The affected row count is not checked; only an exception counts as
                        // failure.
                        SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                    }
                    catch
                    {
                        // Stops at the first failing item; rows inserted in earlier iterations are
                        // not removed here.
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据岗位ID删除用户操作授权
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public static bool DelOperteByPid(string postid)
        {
            try
            {
                string strSql = "delete from t_useroperte WHERE usertype=@usertype";
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                       new SQLiteParameter("@usertype",postid) 
                   };
                SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                // Returns true even when no row matched the post id; only an exception gives
                // false.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 根据栏目ID删除操作岗位授权
        /// </summary>
        /// <param name="columnid"></param>
        /// <returns></returns>
        public static bool DelOperteByCid(string columnid)
        {
            try
            {
                // Removes the permission rows for one column across every post.
                string strSql = "delete from t_useroperte WHERE columnid=@columnid";
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                       new SQLiteParameter("@columnid",columnid) 
                   };
                SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
