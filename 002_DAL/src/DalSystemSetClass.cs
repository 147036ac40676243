/*
 * Reads and updates the system settings record, mostly from the local SQLite database through
 * SQLiteHelperClass and once from a MySQL database on localhost. Both read paths turn every result
 * row into a T_SystemSet with the same column-to-property mapping, then return only the first, or
 * null. The update writes every settings column back for the entity's id. The SQLite read and the
 * MySQL read log errors through PublicClass.log and return null, while the update writes the error
 * to the console and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using Common;
using Model;

namespace DAL
{
    /// <summary>
    /// Stateless static data-access methods for the t_systemset table; no fields are shared between
    /// calls.
    /// </summary>
    public class DalSystemSetClass
    {
        /// <summary>
        /// 根据ID获取系统设置信息
        /// </summary>
        /// <returns></returns>
        public static T_SystemSet GetEntityByID(string sysid)
        {
            // The id goes in as a bound parameter, so it is never spliced into the SQL text.
            string strsql = "select * from t_systemset where id = @sysid";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@sysid",sysid)
            };

            List<T_SystemSet> list = new List<T_SystemSet>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, parameters);
                // Each column is read with ToString, so a NULL column (DBNull) becomes an empty
                // string rather than null in the entity.
                foreach (DataRow item in dt.Rows)
                {
                    T_SystemSet entity = new T_SystemSet();
                    entity.id = item["id"].ToString();
                    entity.sys_site = item["sys_site"].ToString();
                    entity.sys_bak = item["sys_bak"].ToString();
                    entity.sys_root = item["sys_root"].ToString();
                    entity.sys_index = item["sys_index"].ToString();
                    entity.sys_serip = item["sys_serip"].ToString();
                    entity.sys_serport = item["sys_serport"].ToString();
                    entity.sys_serdns = item["sys_serdns"].ToString();
                    entity.sys_ly = item["sys_ly"].ToString();
                    entity.sys_access = item["sys_access"].ToString();
                    entity.sys_secret = item["sys_secret"].ToString();
                    entity.clouduname = item["clouduname"].ToString();
                    entity.sys_backsl = item["sys_backsl"].ToString();
                    entity.sys_ping = item["sys_ping"].ToString();
                    entity.cloudupwd = item["cloudupwd"].ToString();
                    

                    list.Add(entity);
                }
                // If the id matches more than one row, all rows are still mapped but only the
                // first is returned; no match gives null.
                return list.Count>0?list[0]:null ;
            }
            catch (Exception e)
            {
                // A failed query and a missing id both give null, so callers cannot tell them
                // apart from the return value.
                PublicClass.log(e.Message);
                return null;
            }
        }

       /// <summary>
        /// 更改系统设置
       /// </summary>
       /// <param name="sys"></param>
       /// <returns></returns>
        public static bool ModifySystemSet(T_SystemSet sys)
        {
            // Every settings column is overwritten, so a property left unset on the entity is
            // written as its current value rather than being skipped.
            string strSql = "update t_systemset set sys_site=@sys_site,sys_bak=@sys_bak,sys_root=@sys_root,sys_index=@sys_index,sys_serip=@sys_serip,sys_serport=@sys_serport,sys_serdns=@sys_serdns,sys_ly=@sys_ly,sys_access=@sys_access,sys_secret=@sys_secret,clouduname=@clouduname,sys_backsl=@sys_backsl,sys_ping=@sys_ping,cloudupwd=@cloudupwd  where id = @sysid";
            try
            {
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@sysid",sys.id),
                    new SQLiteParameter("@sys_site",sys.sys_site),
                    new SQLiteParameter("@sys_bak",sys.sys_bak),
                    new SQLiteParameter("@sys_root",sys.sys_root),
                    new SQLiteParameter("@sys_index",sys.sys_index),
                    new SQLiteParameter("@sys_serip",sys.sys_serip),
                    new SQLiteParameter("@sys_serport",sys.sys_serport),
                    new SQLiteParameter("@sys_serdns",sys.sys_serdns),
                    new SQLiteParameter("@sys_ly",sys.sys_ly),
                    new SQLiteParameter("@sys_access",sys.sys_access),
                    new SQLiteParameter("@sys_secret",sys.sys_secret),
                    new SQLiteParameter("@clouduname",sys.clouduname),
                    new SQLiteParameter("@sys_backsl",sys.sys_backsl),
                    new SQLiteParameter("@sys_ping",sys.sys_ping),
                    new SQLiteParameter("@cloudupwd",sys.cloudupwd)
                };
                int num = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                // Zero affected rows means no record has that id, and the method returns false; it
                // does not insert a new row in that case.
                if (num > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // Unlike the read methods, errors here are not swallowed: the message goes to the
                // console and the exception reaches the caller.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        #region MySQL数据库相关

        /// <summary>
        /// 根据ID获取MySQL数据库中的系统设置
        /// </summary>
        /// <param name="sysid">系统设置ID</param>
        /// <returns></returns>
        public static T_SystemSet GetMySQLSYSList(string sysid)
        {
            // Declared outside the try so that the finally block can close it.
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            List<T_SystemSet> list = new List<T_SystemSet>();
            try
            {
                // The connection string names no database, which is why the query below qualifies
                // the table as helpdb.t_systemset.
                string ConstrSQL = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                conn = new MySql.Data.MySqlClient.MySqlConnection(ConstrSQL);
                string strsql = "select * from helpdb.t_systemset where id = @sysid";
                MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[]
            {
                new MySql.Data.MySqlClient.MySqlParameter("@sysid",sysid)
            };
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strsql, conn))
                {
                    cmd.Connection = conn;
                    cmd.Parameters.AddRange(parameters);
                    using (MySql.Data.MySqlClient.MySqlDataAdapter adap = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                        // Fill puts the single result set into the DataSet's first table.
                        dt = ds.Tables[0];
                    }
                }


                // Same mapping as the SQLite read, so NULL columns also become empty strings here.
                foreach (DataRow item in dt.Rows)
                {
                    T_SystemSet entity = new T_SystemSet();
                    entity.id = item["id"].ToString();
                    entity.sys_site = item["sys_site"].ToString();
                    entity.sys_bak = item["sys_bak"].ToString();
                    entity.sys_root = item["sys_root"].ToString();
                    entity.sys_index = item["sys_index"].ToString();
                    entity.sys_serip = item["sys_serip"].ToString();
                    entity.sys_serport = item["sys_serport"].ToString();
                    entity.sys_serdns = item["sys_serdns"].ToString();
                    entity.sys_ly = item["sys_ly"].ToString();
                    entity.sys_access = item["sys_access"].ToString();
                    entity.sys_secret = item["sys_secret"].ToString();
                    entity.clouduname = item["clouduname"].ToString();
                    entity.sys_backsl = item["sys_backsl"].ToString();
                    entity.sys_ping = item["sys_ping"].ToString();
                    entity.cloudupwd = item["cloudupwd"].ToString();

                    list.Add(entity);
                }
                return list.Count > 0 ? list[0] : null;
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return null;
            }
            finally
            {
                // Closes the connection on success, on a found or missing row, and after a logged
                // exception.
                conn.Close();
            }
        }

        
        #endregion
    }
}
