/*
 * Manages t_groupconf, the rows that link a group (groupid) to an item (proid) of a given protype,
 * which by the comments may be a board or another group. Readers return raw DataTables,
 * T_GroupConf lists mapped by DataTableToList, or a single model from GetDataGroup, and
 * GetSiteGroup joins t_site, t_groupconf and t_group to show each board with its group. Writers
 * add links with a generated "conf" id, update by link id or by proid, and delete by link id or by
 * group id. They report either an affected-row count or a bool that is true only when a row
 * changed.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Common;
using System.Data.SQLite;

namespace DAL
{
    //版块和分组关系信息表：t_groupconf
    public class DalGroupConfClass
    {
        //获取所有的版块和分组的关系
        public static DataTable GetListAll()
        {
            string strSql = @"select * from t_groupconf";
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql);
            return dt;
        }
        //获取版块和组相对应的表
        public static DataTable GetSiteGroup()
        {
            // The inner subquery pairs each link with its group and drops links whose groupid has
            // no t_group row. The left join then keeps every t_site row, so a board with no
            // remaining link appears once with null id, groupid and groupname, and a board with
            // two links appears twice. Rows are sorted by sitename.
            string strSql = @"select conf.id,site.id as siteid,site.sitename,conf.groupid,conf.groupname from t_site as site left join (select c.id,c.proid,g.id as groupid,g.groupname from t_groupconf c inner join t_group g on c.groupid=g.id ) as conf on site.id=conf.proid order by site.sitename asc";

            try
            {               
                // A failed query is caught and turned into a null return, so callers must check
                // the table before use.
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql);
                return dt;
            }
            catch
            {
                return null;
            }
        }
        //根据栏目类型获取数据列表
        public static List<T_GroupConf> GetDataList(string protype)
        {
            // Lists the links of one protype, with no ordering; an empty result gives an empty
            // list.
            string strSql = @"select * from t_groupconf where protype = @protype";
            SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@protype",protype) 
                                           };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, parameters);

            return DataTableToList(dt);
        }

        //DataTable转成list
        public static List<T_GroupConf> DataTableToList(DataTable dt)
        {
            // Expects the columns id, groupid, proid and protype, and a missing column makes the
            // DataRow indexer throw. So the GetSiteGroup table, which has no proid or protype
            // column, cannot be passed here. An empty table yields an empty list, and DBNull cells
            // become empty strings through ToString.
            List<T_GroupConf> modelList = new List<T_GroupConf>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_GroupConf model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new T_GroupConf();
                    //获取ID
                    model.id = dt.Rows[n]["id"].ToString();

                    //获取分组ID
                    model.groupid = dt.Rows[n]["groupid"].ToString();
                    //获取栏目ID（版块、分组）
                    model.proid = dt.Rows[n]["proid"].ToString();
                    //获取栏目类型 （版块、分组）
                    model.protype = dt.Rows[n]["protype"].ToString();

                    modelList.Add(model);
                }
            }

            return modelList;
        }
        //根据栏目ID判断分组关系是否存在
        public static bool GetGroupConfByProID(string proid)
        {
            // Tells whether any link exists for an item id, whatever its protype or group. Returns
            // false also on an exception.
            try
            {
                string strSql = @"select * from t_groupconf where proid = @proid";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@proid",proid) 
                                       };

                return SQLiteHelperClass.Exists(strSql, parameters);
            }
            catch
            {
                return false;
            }
        }

        //添加分组和栏目(栏目可能是版块也可能是分组)关系
        public static int AddGroupConf(string groupid,string proid,string protype)
        {
            Random rnd = PublicClass.rnd;
            // The id is "conf" plus today's yyyyMMdd plus a suffix from 1000 to 9998, redrawn
            // until it is unused. The same draw is used for the insert below.
            int index = rnd.Next(1000, 9999);
            
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_groupconf where id = @id", new SQLiteParameter("@id", "conf" + DateTime.Now.Date.ToString("yyyyMMdd") + index)))
                    index = rnd.Next(1000, 9999);
                string strSql = @"INSERT INTO t_groupconf (id, groupid, proid, protype)VALUES (@id, @groupid, @proid, @protype)";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id","conf" + DateTime.Now.Date.ToString("yyyyMMdd") + index),  
                                           new SQLiteParameter("@groupid",groupid),
                                           new SQLiteParameter("@proid",proid),
                                           new SQLiteParameter("@protype",protype) 
                                       };

                // Returns 1 when the link is written, or 0 if the id check or the insert throws;
                // the method does not check whether the same groupid and proid pair already
                // exists.
                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }
        //修改分组和栏目(栏目可能是版块也可能是分组)关系
        public static bool ModifyGroupConf(T_GroupConf conf)
        {
            // Rewrites the group, item and type of the link with conf.id. Returns true only when
            // that id existed, and false on no match or any exception.
            string strSql = @"update t_groupconf set groupid=@groupid,proid=@proid,protype=@protype where id = @id";
            try
            {                
                SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@id",conf.id),
                                               new SQLiteParameter("@groupid",conf.groupid), 
                                               new SQLiteParameter("@proid",conf.proid), 
                                               new SQLiteParameter("@protype",conf.protype) 
                                           };

                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                if (result > 0)
                {
                    return true;
                }
                //失败
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Moves every link of the item siteid to groupid, matching on proid alone, so links of any
        /// protype with that proid change together. It returns false when no link existed, and such
        /// an item only gets a link through AddGroupConf.
        /// </summary>
        public static bool ModifyGroupConf(string siteid,string groupid)
        {           
            string strSql = @"update t_groupconf set groupid=@groupid where proid = @proid";
            try
            {
                SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@proid",siteid),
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
            catch
            {
                return false;
            }
        }
        //根据关系ID删除分组和栏目(栏目可能是版块也可能是分组)
        public static bool  DeleteByconfid(string confid)
        {
            //要删除
            string strSql = @"delete from t_groupconf where id=@id"; ;
            // Deletes one link by its own id and returns false when the id was not found.
            // Exceptions are not caught here.
            SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id",confid)
                                       };

            int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (result > 0)
            {
                return true;
            }
            //失败
            return false;
        }
        //根据组ID删除分组和栏目(栏目可能是版块也可能是分组)
        public static bool DeleteByGroupID(string groupid)
        {
            //要删除
            string strSql = @"delete from t_groupconf where groupid=@groupid"; ;
            // Removes all links of a group, the step that goes with DalGroupClass.DeleteByGroupID,
            // which leaves t_groupconf untouched. Returns false when the group had no links.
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

        /// <summary>
        /// Returns the first link for the given protype and item id, or null on no match or an
        /// exception. The query has no ORDER BY, so which of several matches comes back is up to
        /// SQLite.
        /// </summary>
        public static T_GroupConf GetDataGroup(string protype,string proid)
        {
            string strSql = @"select * from t_groupconf where protype = @protype and proid=@proid";   

            SQLiteParameter[] parameters = { 
                                            new SQLiteParameter("@protype",protype),
                                           new SQLiteParameter("@proid",proid)
                                           };

            List<T_GroupConf> conflist = new List<T_GroupConf>();

            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, parameters); 
                foreach (DataRow row in dt.Rows)
                {
                    T_GroupConf model = new T_GroupConf();
                    model.id = row["id"].ToString();
                    model.groupid = row["groupid"].ToString();
                    model.proid = row["proid"].ToString();
                    model.protype = row["protype"].ToString();

                    conflist.Add(model);

                }
                return conflist.Count > 0 ? conflist[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
            
        }

       
    }
}
