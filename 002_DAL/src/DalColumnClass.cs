/*
 * Reads and writes the t_column menu table in SQLite through SQLiteHelperClass, mapping rows to
 * Model.T_Column. GetList joins t_useroperte so that only columns linked to a given user type
 * under one parent are returned; the other reads list all rows except one fixed id, or only
 * top-level rows, whose parentid is empty. AddMenu builds IDs from "menu", today's date and four
 * random digits, retrying until the ID is unused. Error handling differs by method: some return
 * null, 0 or false, ModifyColumn rethrows, and GetListAll, GetDataList and GetListParentmenu let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using System.Data.SQLite;
using System.Data;
using Model;

namespace DAL
{
   /// <summary>
   /// Has no fields; every member is static, so calls do not depend on each other's order.
   /// </summary>
   public class DalColumnClass
    {
        /// <summary>
        /// 获得栏目列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetList(string upost, string parentid)
        {
            try
            {
                // A column is returned only if t_useroperte has a row linking its id to the given
                // user type, and only if it is a direct child of parentid.
                string sql = "select c.* FROM t_useroperte o join t_column c on o.columnid=c.id WHERE o.usertype=@upost and c.parentid=@parentid";
                SQLiteParameter[] parameters =
                {
                     new SQLiteParameter("@upost", upost), 
                     new SQLiteParameter("@parentid", parentid) 
                   };
                // ORDER BY is appended after the parameters are built, which is fine because it
                // adds no placeholders; higher menuorder values come first, so 5 is listed before
                // 1.
                sql += " order by menuorder desc";
                return SQLiteHelperClass.ExecuteQuery(sql, parameters);
            }
            catch
            {
                // Any error yields null rather than an empty table.
                return null;
            }

        }
        /// <summary>
        /// 获得栏目至顶菜单列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            // No try/catch, so a query error reaches the caller.
            string sql = "select * from t_column where id <> 'menu10021' order by menuorder desc";// t_column除掉基础数据维护以外的栏目
            return SQLiteHelperClass.ExecuteQuery(sql);
        }

        /// <summary>
        /// 获取栏目数据列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_Column> GetDataList()
        {
            // Unsorted and uncaught; a menuorder value that int.Parse rejects in DataTableToList
            // also propagates from here.
            string sql = "select * from t_column where id <> 'menu10021'";// t_column除掉基础数据维护以外的栏目
            DataTable dt = SQLiteHelperClass.ExecuteQuery(sql);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 转换栏目列表到泛类型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<Model.T_Column> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list; every listed column, including iconurl and
            // creattime, must be in the query or the indexer throws.
            List<Model.T_Column> menuinfos = new List<Model.T_Column>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Model.T_Column menuinfo = new Model.T_Column();
                    menuinfo.id = dt.Rows[i]["id"].ToString();
                    menuinfo.menuname = dt.Rows[i]["menuname"].ToString();
                    menuinfo.parentid = dt.Rows[i]["parentid"].ToString();
                    menuinfo.pageurl = dt.Rows[i]["pageurl"].ToString();
                    menuinfo.iconurl = dt.Rows[i]["iconurl"].ToString();
                    // A DBNull menuorder becomes "" through ToString and makes int.Parse throw a
                    // FormatException, as does any non-integer text.
                    menuinfo.menuorder = int.Parse(dt.Rows[i]["menuorder"].ToString());
                    menuinfo.creattime = dt.Rows[i]["creattime"].ToString();
                    menuinfos.Add(menuinfo);
                }
            }
            return menuinfos;
        }
        /// <summary>
        /// 获得父栏目列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListParentmenu()
        {      
            // Under SQL rules a NULL parentid is not equal to '', so only rows with an
            // empty-string parent count as top-level.
            string sql = "select * from t_column where parentid=''  order by menuorder desc";//parentid=''表示顶级
            return SQLiteHelperClass.ExecuteQuery(sql);
        }
        /// <summary>
        /// 增加栏目
        /// </summary>
        /// <param name="menuname"></param>
        /// <param name="parentid"></param>
        /// <param name="menudz"></param>
        /// <param name="iconurl"></param>
        /// <param name="morder"></param>
        /// <returns></returns>
        public static int AddMenu(string menuname, string parentid, string menudz, string iconurl, int morder)
        {
            // Candidate IDs are "menu", the date as eight digits and a suffix from 1000 to 9998,
            // 16 characters in all; a new suffix is drawn until no t_column row uses it.
            Random ro = PublicClass.rnd;
            int ba = ro.Next(1000, 9999);
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_column where id = @id", new SQLiteParameter("@id", "menu"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba)))
                    ba = ro.Next(1000, 9999);
                string sql = "INSERT INTO t_column (id, menuname, parentid, pageurl, iconurl, menuorder, creattime)VALUES (@id, @menuname, @parentid, @pageurl, @iconurl, @menuorder, @creattime)";
                // creattime is stored as DateTime.Now.ToString(), so its text format follows the
                // current culture, and readers get it back as a string.
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", "menu"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba ),   
                        new SQLiteParameter("@menuname", menuname),   
                        new SQLiteParameter("@parentid", parentid),   
                        new SQLiteParameter("@pageurl", menudz),   
                        new SQLiteParameter("@iconurl", iconurl),   
                        new SQLiteParameter("@menuorder",morder), 
                        new SQLiteParameter("@creattime", System.DateTime.Now.ToString()) 
                };


                // Returns 1 on success; on error the message goes to the console and 0 is
                // returned.
                return SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }
        /// <summary>
        /// 修改栏目
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static bool ModifyColumn(Model.T_Column col)
        {
            // Only name, parent, page URL and order are updated; iconurl and creattime keep their
            // stored values.
            string sql = "update t_column set menuname=@menuname,parentid=@parentid,pageurl=@pageurl,menuorder=@menuorder where id = @menuid";
            try
            {
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@menuid", col.id ),   
                        new SQLiteParameter("@menuname", col.menuname),   
                        new SQLiteParameter("@parentid", col.parentid),   
                        new SQLiteParameter("@pageurl", col.pageurl),   
                        new SQLiteParameter("@menuorder",col.menuorder)
                };

                int i = SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                // True when the id matched a row; an unknown id gives false.
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Unlike most methods in this file, the exception is rethrown after being printed.
                Console.WriteLine(e.Message);
                throw e;
            }


        }
        /// <summary>
        /// 根据id删除栏目
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static bool DelColumnById(string cloumnid)
        {
            try
            {
                string sql = "delete from t_column WHERE id=@cloumnid";
                SQLiteParameter[] parameters =
                      { 
                        
                        new SQLiteParameter("@cloumnid", cloumnid)   
                };
                // The row count is ignored, so the method returns true even when no column had
                // that id; false only means the delete threw.
                SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 根据栏目ID判断栏目是否存在栏目表中
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static bool SelectColumnById(string cloumnid)
        {
            try
            {
                // Reports whether the id exists; a failed query also gives false.
                string sql = "select * from t_column WHERE id=@cloumnid";
                SQLiteParameter[] parameters =
                      { 
                        
                        new SQLiteParameter("@cloumnid", cloumnid)   
                };
                bool b = SQLiteHelperClass.Exists(sql, parameters);
                return b;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 根据栏目id获取栏目
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static T_Column GetColumnByID(string cloumnid)
        {
            string sql = "select * from t_column where id = @cloumnid";
            SQLiteParameter[] parameters = {
                                             new SQLiteParameter("@cloumnid", cloumnid )                                     
										};
            List<Model.T_Column> columninfos = new List<Model.T_Column>();
            try
            {

                // Any error in the query or in the casts below lands in the catch and returns
                // null, the same result as when no row matches.
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql, parameters);

                foreach (DataRow dr in dt.Rows)
                {
                    Model.T_Column columninfo = new Model.T_Column();

                    // These are direct casts rather than ToString, so a DBNull or a value of
                    // another runtime type throws InvalidCastException; iconurl and creattime are
                    // left unset on the returned object.
                    columninfo.id = (string)dr["id"];
                    columninfo.menuname = (string)dr["menuname"];
                    columninfo.parentid = (string)dr["parentid"];
                    columninfo.pageurl = (string)dr["pageurl"];
                    columninfo.menuorder = (int)dr["menuorder"];
                  
                   
                    columninfos.Add(columninfo);
                }
                return columninfos.Count > 0 ? columninfos[0] : null;

            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
