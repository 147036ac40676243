/*
 * Keeps bookkeeping records in two SQLite tables, t_db for databases and t_dbuser for database
 * accounts, and drives a MySQL server through DBRootOperat to create, grant, re-password and drop
 * real databases and accounts. The MySQL workflows (CreateMysqlDataBase, CreateMysqlDataBaseB,
 * CreateMysqlDB, ModDBUser) act on the server first. Only after a positive result from the server
 * do they write the matching t_dbuser row, so the SQLite records follow the server. Most SQLite
 * statements bind values as parameters. Server statements such as DDL and GRANT are built as text
 * with the three quoting helpers at the top. Lookups return the first matching row or null,
 * deletes report whether any row went away, and many methods turn exceptions into 0, false, null
 * or a message string instead of throwing.
 */
using Common;
using MySql.Data.MySqlClient;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace DAL
{
    /// <summary>
    /// Every member is static and nothing is kept between calls; each method hands its work to
    /// SQLiteHelperClass, DBRootOperat or a MySqlConnection opened for that call.
    /// </summary>
    public class DalDBClass
    {
        /// <summary>
        /// Quotes a value as an SQLite string literal by doubling each single quote, and treats
        /// null as empty. Example: a'b becomes 'a''b', and null becomes ''.
        /// </summary>
        private static string SQLiteLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Quotes a value as a MySQL string literal with MySqlHelper.EscapeString, which escapes
        /// quotes and backslashes, and treats null as empty. Used where a server statement such as
        /// CREATE USER, GRANT or SET NAMES is assembled as text.
        /// </summary>
        private static string MySqlLiteral(string value)
        {
            return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
        }

        /// <summary>
        /// Wraps a name in backticks so it can be used as a MySQL identifier, doubling any backtick
        /// inside so the name cannot end the quote early. Example: my`db becomes `my``db`.
        /// </summary>
        private static string MySqlIdentifier(string name)
        {
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// The type is embedded as an escaped literal rather than bound as a parameter, and the int
        /// from SQLiteHelperClass.GetScalar is returned unchanged.
        /// </summary>
        public static int GetDBNumRow(string type)
        {
            string strsql = "select * from t_db where dbtype=" + SQLiteLiteral(type);
            return SQLiteHelperClass.GetScalar(strsql);
        }
        /// <summary>
        /// Counts the t_db rows of one type; the count comes back as the string that GetDataNum
        /// produces for the column aliased cou.
        /// </summary>
        public static string GetNumDataRow(string type)
        {
            string strSQL = "select count(*) as cou from t_db where dbtype=" + SQLiteLiteral(type);
            return SQLiteHelperClass.GetDataNum(strSQL);
        }

        /// <summary>
        /// Same count as the single-argument overload, narrowed to the records owned by uname; both
        /// values are embedded as escaped literals.
        /// </summary>
        public static string GetNumDataRow(string uname, string type)
        {
            string strSQL = "select count(*) as cou from t_db where uname=" + SQLiteLiteral(uname) + " and dbtype=" + SQLiteLiteral(type);
            return SQLiteHelperClass.GetDataNum(strSQL);
        }

        /// <summary>
        /// Returns every t_db record of the given type, mapped through DataTableToDBList, so no
        /// match gives an empty list rather than null.
        /// </summary>
        public static List<T_DB> GetDataDBList(string dbtype)
        {
            string strSQL = "select * from t_db where dbtype = @dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbtype", dbtype),
                                              };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSQL, p);
            return DataTableToDBList(dt);
        }

        /// <summary>
        /// Reads t_db records of a type from a MySQL copy of the table instead of SQLite. Returns
        /// null when anything fails, so callers must check for null as well as for an empty list.
        /// </summary>
        public static List<T_DB> GetMySQLDBDataList(string type)
        {
            MySqlConnection conn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                // The connection string names no default database, which is why the query below
                // qualifies the table as helpdb.t_db.
                string connStr = "server = localhost; user id = 'helpdb'; password = 'your_password';Persist Security Info=True;character set=utf8;";
                conn = new MySqlConnection(connStr);

                string strSQL = "select * from helpdb.t_db where dbtype = @dbtype";
                MySqlParameter[] p ={
                                                  new MySqlParameter("@dbtype", type),
                                              };


                // The connection is opened explicitly before the adapter runs, and the finally
                // block closes it on both the success path and the error path.
                conn.Open();

                using (var cmd = new MySqlCommand(strSQL, conn))
                {
                    cmd.Connection = conn;
                    cmd.Parameters.AddRange(p);
                    using (var adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(ds);
                        // Fill places the result of this single SELECT in the DataSet's first
                        // table, which is the table that gets mapped.
                        dt = ds.Tables[0];
                    }
                }

                return DataTableToDBList(dt);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the null return is the only signal the
                // caller gets.
                PublicClass.log(ex.Message);
                return null;
            }
            finally
            {
                conn.Close();
            }


        }
        /// <summary>
        /// Returns the t_db records of one type owned by uname, mapped the same way as
        /// GetDataDBList.
        /// </summary>
        public static List<T_DB> GetDataDBList(string uname, string dbtype)
        {
            string strSQL = "select * from t_db where uname=@uname and dbtype = @dbtype";
            SQLiteParameter[] p ={
                                                    new SQLiteParameter("@uname", uname),
                                                  new SQLiteParameter("@dbtype", dbtype),
                                              };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSQL, p);
            return DataTableToDBList(dt);
        }
        /// <summary>
        /// Copies each row into a T_DB by column name. The table must have the columns id, dbname,
        /// dbpath, dbtype, uname and dbcreatedate, or the DataRow indexer throws. Database nulls
        /// become empty strings through DBNull.ToString. An empty table yields an empty list, never
        /// null.
        /// </summary>
        public static List<T_DB> DataTableToDBList(DataTable dt)
        {
            List<T_DB> modelList = new List<T_DB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_DB model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new T_DB();
                    model.id = dt.Rows[n]["id"].ToString();
                    model.dbname = dt.Rows[n]["dbname"].ToString();
                    model.dbpath = dt.Rows[n]["dbpath"].ToString();
                    model.dbtype = dt.Rows[n]["dbtype"].ToString();
                    model.uname = dt.Rows[n]["uname"].ToString();
                    model.dbcreatedate = dt.Rows[n]["dbcreatedate"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 按数据库名称查数据库是否存在
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool GetDBByDBName(string dbname, string dbtype)
        {
            // Any exception is turned into false, so a failed query looks the same to the caller
            // as "no such database".
            try
            {
                string strSql = "select * from t_db where dbname = @dbname and dbtype=@dbtype";
                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbname", dbname),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };
                bool r = SQLiteHelperClass.Exists(strSql, p);
                return r;
            }
            catch
            {
                return false;
            }
        }
        public static int ModifyDB(string dbname, string dbpath, string dbtype, string loginuser, string dbcreatedate = null)
        {
            // dbname and dbtype appear in both SET and WHERE with the same parameters. The row is
            // therefore found by that pair, and only dbpath and uname actually change.
            string strSql = "update t_db set dbname=@dbname,dbpath=@dbpath,dbtype=@dbtype,uname=@uname where dbname = @dbname and dbtype=@dbtype";
            try
            {

                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbname", dbname),
                                                    new SQLiteParameter("@dbpath", dbpath),
                                                new SQLiteParameter("@dbtype", dbtype),
                                                  new SQLiteParameter("@uname", loginuser),
                                              };
                int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                // Runs after the main update even when that update matched no rows; a null
                // dbcreatedate leaves the stored date as it is.
                SetDBCreateDate(dbname, dbtype, dbcreatedate);
                return r;
            }
            catch
            {
                // A failure in either step returns 0, the same value as "no row matched".
                return 0;
            }

        }

        /// <summary>
        /// 保存数据库创建时间（为空则不改）
        /// </summary>
        private static void SetDBCreateDate(string dbname, string dbtype, string dbcreatedate)
        {
            // Only null skips the write; an empty string is stored as an empty date. The date goes
            // to every row sharing this dbname and dbtype.
            if (dbcreatedate != null)
            {
                SQLiteHelperClass.ExecuteNonQuery("update t_db set dbcreatedate=@dbcreatedate where dbname=@dbname and dbtype=@dbtype",
                    new SQLiteParameter("@dbcreatedate", dbcreatedate), new SQLiteParameter("@dbname", dbname), new SQLiteParameter("@dbtype", dbtype));
            }
        }

        /// <summary>
        /// 修改数据库信息【保存到sqlite】
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ModifyDB(T_DB db)
        {
            // Same SET/WHERE shape as the string overload: the row is found by dbname and dbtype,
            // only dbpath and uname change, and dbcreatedate is not touched.
            string strSql = "update t_db set dbname=@dbname,dbpath=@dbpath,dbtype=@dbtype,uname=@uname  where dbname = @dbname and dbtype=@dbtype";
            try
            {
                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@id", db.id),
                                                  new SQLiteParameter("@dbname", db.dbname),
                                                    new SQLiteParameter("@dbpath", db.dbpath),
                                                new SQLiteParameter("@dbtype", db.dbtype),
                                                new SQLiteParameter("@uname", db.uname),
                                              };
                int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                // True when at least one row was updated.
                if (r > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Unlike the string overload, errors here are printed to the console and rethrown,
                // so the caller sees the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        ///添加数据库信息到sqlite
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbpath"></param>
        /// <param name="dbtype"></param>
        /// <param name="loginuser"></param>
        /// <returns></returns>
        public static int AddDB(string dbname, string dbpath, string dbtype, string loginuser, string dbcreatedate = null)
        {
            // The id is "db", then the current date as yyyyMMdd, then a random number from 1000 to
            // 9998, since Next excludes its upper bound. For example, the eight date digits plus
            // 4821 give a 14-character id.
            Random rnd = PublicClass.rnd;
            int r = rnd.Next(1000, 9999);
            try
            {
                // Draws again for as long as a t_db row already has the drawn id, so a new id is
                // unique within t_db; 8999 numbers are available per day.
                while (SQLiteHelperClass.Exists("select * from t_db where id = @id", new SQLiteParameter("@id", "db"+DateTime.Now.Date.ToString("yyyyMMdd")+r)))
                    r = rnd.Next(1000, 9999);
                // The insert leaves dbcreatedate out; SetDBCreateDate writes the date afterwards,
                // matching the row by dbname and dbtype.
                string strSql = "INSERT INTO t_db (id, dbname, dbpath, dbtype,uname)"
                                               + "VALUES (@id, @dbname, @dbpath, @dbtype,@uname)";
                SQLiteParameter[] p ={
                                                   new SQLiteParameter("@id", "db"+DateTime.Now.Date.ToString("yyyyMMdd")+r),
                                                  new SQLiteParameter("@dbname", dbname),
                                                    new SQLiteParameter("@dbpath", dbpath),
                                                new SQLiteParameter("@dbtype", dbtype),
                                                  new SQLiteParameter("@uname", loginuser),
                                              };
                int resu = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                SetDBCreateDate(dbname, dbtype, dbcreatedate);
                return resu;
            }
            catch
            {
                // Any failure, including one in the id check, returns 0 instead of throwing.
                return 0;
            }

        }

        /// <summary>
        /// 按数据库名称查数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static T_DB GetDBByName(string dbname, string dbtype)
        {
            // Returns the first row that matches the name and type, or null when there is none or
            // the query fails.
            string strSql = "select * from t_db where dbname = @dbname and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbname", dbname),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };

            var modelList = new List<T_DB>();
            try
            {

                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, p);
                foreach (DataRow dr in dt.Rows)
                {
                    // Unlike DataTableToDBList, this mapping does not copy dbcreatedate, so that
                    // field stays unset on the returned model.
                    T_DB model = new T_DB();
                    model.id = dr["id"].ToString();
                    model.dbname = dr["dbname"].ToString();
                    model.dbpath = dr["dbpath"].ToString();
                    model.dbtype = dr["dbtype"].ToString();
                    model.uname = dr["uname"].ToString();
                    modelList.Add(model);
                }
                return modelList.Count > 0 ? modelList[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 删除数据库记录
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteDBByName(string dbname, string dbtype)
        {
            // Removes every t_db row with this name and type and returns true if any went away;
            // exceptions are not caught here.
            string strSql = "delete from t_db where dbname=@dbname and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbname", dbname),
                                                  new SQLiteParameter("@dbtype", dbtype),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 按类型删除数据库记录
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteDBByType(string dbtype)
        {
            // Removes every t_db record of one type in a single statement; returns true if at
            // least one row was deleted.
            string strSql = "delete from t_db where dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbtype", dbtype),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns all of t_dbuser as a raw DataTable, with no mapping or filtering.
        /// </summary>
        public static DataTable GetListAll()
        {
            string strSql = "select * from t_dbuser";
            return SQLiteHelperClass.ExecuteQuery(strSql);
        }

        /// <summary>
        /// 添加用户信息
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <param name="LRange"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static int AddDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            // Uses the same id scheme as AddDB ("db", the date, and a random number from 1000 to
            // 9998), but checks uniqueness only against t_dbuser.
            Random rnd = PublicClass.rnd;
            int r = rnd.Next(1000, 9999);
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_dbuser where id = @id", new SQLiteParameter("@id", "db"+DateTime.Now.Date.ToString("yyyyMMdd")+r)))
                    r = rnd.Next(1000, 9999);
                string strSql = "INSERT INTO t_dbuser (id,dbuser,dbupwd,dbtype,LRange,uname)"
                                               + "VALUES (@id, @dbuser,@dbupwd,@dbtype,@LRange,@uname)";
                SQLiteParameter[] p ={
                                                   new SQLiteParameter("@id", "db"+DateTime.Now.Date.ToString("yyyyMMdd")+r),
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                    new SQLiteParameter("@dbupwd", dbupwd),
                                                new SQLiteParameter("@dbtype", dbtype),
                                                 new SQLiteParameter("@LRange", LRange),
                                                  new SQLiteParameter("@uname", uname),
                                              };
                // Returns the inserted row count; any failure, including in the id check, gives 0.
                int msg = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                return msg;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <param name="LRange"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static int ModifyDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            // The row is found by dbuser and dbtype, which are also written back unchanged. Only
            // dbupwd, LRange and uname change, on every row with that user and type.
            string strSql = "update t_dbuser set dbuser=@dbuser,dbupwd=@dbupwd,dbtype=@dbtype,LRange=@LRange,uname=@uname where dbuser = @dbuser and dbtype=@dbtype";
            try
            {

                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                    new SQLiteParameter("@dbupwd", dbupwd),
                                                new SQLiteParameter("@dbtype", dbtype),
                                                 new SQLiteParameter("@LRange", LRange),
                                                  new SQLiteParameter("@uname", uname),
                                              };
                int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                return r;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int ModifyMSSQLDBUser(string dbuser, string dbupwd, string dbtype)
        {
            // Changes only dbupwd, on every t_dbuser row with this user and type, whatever their
            // LRange. Failures give 0.
            string strSql = "update t_dbuser set dbuser=@dbuser,dbupwd=@dbupwd,dbtype=@dbtype where dbuser = @dbuser and dbtype=@dbtype";
            try
            {

                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                    new SQLiteParameter("@dbupwd", dbupwd),
                                                new SQLiteParameter("@dbtype", dbtype)
                                              };
                int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                return r;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Compares the dbname argument with the LRange column. Returns the first matching record,
        /// or null when nothing matches or the query fails.
        /// </summary>
        public static T_DBUser GetByMSSQLDBUName(string dbuser, string dbtype, string dbname)
        {
            string strSql = "select * from t_dbuser where dbuser=@dbuser and dbtype=@dbtype and LRange=@LRange";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                                    new SQLiteParameter("@LRange", dbname),
                                              };

            var modelList = new List<T_DBUser>();
            try
            {

                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, p);
                foreach (DataRow dr in dt.Rows)
                {
                    T_DBUser model = new T_DBUser();
                    model.id = dr["id"].ToString();
                    model.dbuser = dr["dbuser"].ToString();
                    model.dbupwd = dr["dbupwd"].ToString();
                    model.dbtype = dr["dbtype"].ToString();
                    model.LRange = dr["LRange"].ToString();
                    model.uname = dr["uname"].ToString();
                    modelList.Add(model);
                }
                return modelList.Count > 0 ? modelList[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 删除数据库用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool DeleteByMSSQLDBUName(string dbuser, string dbtype, string dbname)
        {
            // Deletes by user, type and LRange, so rows for the same user under a different LRange
            // stay. Exceptions are not caught here.
            string strSql = "delete from t_dbuser where dbuser=@dbuser and dbtype=@dbtype and LRange=@LRange";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                                    new SQLiteParameter("@LRange",dbname),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 修改用户【用户信息保存到sqlite中】
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ModifyDBUser(T_DBUser db)
        {
            // The row is found by id, so unlike the other updates this one can rename dbuser;
            // dbtype keeps its stored value.
            string strSql = "update t_dbuser set dbuser=@dbuser,dbupwd=@dbupwd,LRange=@LRange,uname=@uname where id = @dbid";
            try
            {
                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbid", db.id),
                                                  new SQLiteParameter("@dbuser", db.dbuser),
                                                    new SQLiteParameter("@dbupwd", db.dbupwd),
                                                new SQLiteParameter("@LRange", db.LRange),
                                                new SQLiteParameter("@uname", db.uname),
                                              };
                int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
                if (r > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Printed to the console and rethrown, so a failure reaches the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Checks whether t_dbuser has a row for this user and type; a non-empty dbname adds a
        /// condition on LRange. Exceptions give false.
        /// </summary>
        public static bool GetDBUserByName(string dbuser, string dbtype, string dbname = "")
        {
            try
            {
                string strSql = "select * from t_dbuser where dbuser = @dbuser and dbtype=@dbtype";
                SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };
                if (!string.IsNullOrEmpty(dbname))
                {
                    strSql += " and LRange=@LRange";
                    // The array is rebuilt to append the third parameter, reusing the first two.
                    p = new SQLiteParameter[] { p[0], p[1], new SQLiteParameter("@LRange", dbname) };
                }
                 var r = SQLiteHelperClass.Exists(strSql, p);
                return r;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Works like GetDBNumRow but on t_dbuser, with the type embedded as an escaped literal.
        /// </summary>
        public static int GetNumRow(string type)
        {
            string strsql = "select * from t_dbuser where dbtype=" + SQLiteLiteral(type);
            return SQLiteHelperClass.GetScalar(strsql);
        }

        /// <summary>
        /// Returns all t_dbuser records of one type, mapped by DataTableToList; an empty result
        /// gives an empty list.
        /// </summary>
        public static List<T_DBUser> GetDataList(string type)
        {
            string strSQL = "select * from t_dbuser where dbtype = @dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbtype", type),
                                              };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSQL, p);
            return DataTableToList(dt);
        }

        /// <summary>
        /// MySQL counterpart of GetDataList. It reads helpdb.t_dbuser with the same connection
        /// handling as GetMySQLDBDataList and returns null after logging any failure.
        /// </summary>
        public static List<T_DBUser> GetMySQLDBUserList(string type)
        {
            MySqlConnection conn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                string connStr = "server = localhost; user id = 'helpdb'; password = 'your_password';Persist Security Info=True;character set=utf8;";
                conn = new MySqlConnection(connStr);

                string strSQL = "select * from helpdb.t_dbuser where dbtype = @dbtype";
                MySqlParameter[] p ={
                                                  new MySqlParameter("@dbtype", type),
                                              };


                conn.Open();

                using (var cmd = new MySqlCommand(strSQL, conn))
                {
                    cmd.Connection = conn;
                    cmd.Parameters.AddRange(p);
                    using (var adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(ds);
                        dt = ds.Tables[0];
                    }
                }

                return DataTableToList(dt);
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                return null;
            }
            finally
            {
                conn.Close();
            }


        }

        /// <summary>
        /// Returns the t_dbuser records of one type owned by uname, mapped by DataTableToList.
        /// </summary>
        public static List<T_DBUser> GetDataUserList(string uname, string type)
        {
            string strSQL = "select * from t_dbuser where uname=@uname and dbtype = @dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@uname", uname),
                                                  new SQLiteParameter("@dbtype", type),
                                              };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSQL, p);
            return DataTableToList(dt);
        }

        /// <summary>
        /// Copies each row into a T_DBUser by column name; the table must have id, dbuser, dbupwd,
        /// dbtype, LRange and uname. Database nulls become empty strings, and an empty table yields
        /// an empty list.
        /// </summary>
        public static List<T_DBUser> DataTableToList(DataTable dt)
        {
            List<T_DBUser> modelList = new List<T_DBUser>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_DBUser model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new T_DBUser();
                    model.id = dt.Rows[n]["id"].ToString();
                    model.dbuser = dt.Rows[n]["dbuser"].ToString();
                    model.dbupwd = dt.Rows[n]["dbupwd"].ToString();
                    model.dbtype = dt.Rows[n]["dbtype"].ToString();
                    model.LRange = dt.Rows[n]["LRange"].ToString();
                    model.uname = dt.Rows[n]["uname"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 按用户名查数据库用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static T_DBUser GetByDBUName(string dbuser, string dbtype)
        {
            // Returns the first record matching the user and type, or null when there is none or
            // the query fails.
            string strSql = "select * from t_dbuser where dbuser=@dbuser and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };

            var modelList = new List<T_DBUser>();
            try
            {

                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, p);
                foreach (DataRow dr in dt.Rows)
                {
                    T_DBUser model = new T_DBUser();
                    model.id = dr["id"].ToString();
                    model.dbuser = dr["dbuser"].ToString();
                    model.dbupwd = dr["dbupwd"].ToString();
                    model.dbtype = dr["dbtype"].ToString();
                    model.LRange = dr["LRange"].ToString();
                    model.uname = dr["uname"].ToString();
                    modelList.Add(model);
                }
                return modelList.Count > 0 ? modelList[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 删除数据库用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteByDBUName(string dbuser, string dbtype)
        {
            // Deletes every row for this user and type, whatever its LRange; returns true if any
            // went away.
            string strSql = "delete from t_dbuser where dbuser=@dbuser and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbuser", dbuser),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteByID(string dbid)
        {
            // Deletes the t_dbuser row with this id; true if such a row existed.
            string strSql = "delete from t_dbuser where id=@dbid";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbid", dbid),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteByDBType(string dbtype)
        {
            // Removes every t_dbuser record of one type; true if at least one row was deleted.
            string strSql = "delete from t_dbuser where dbtype=@dbtype";
            SQLiteParameter[] p ={                                                 
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool DBIsExist(string rootpwd, string dbname)
        {
            // Looks the schema up in information_schema.SCHEMATA through DBRootOperat.OperatItem,
            // with mode "2" and the root password; any positive return counts as "exists".
            string strSql = "select * from information_schema.SCHEMATA where SCHEMA_NAME=@dbname";
            MySqlParameter[] p ={
                                                  new MySqlParameter("@dbname", dbname),
                                              };
            int r = DBRootOperat.OperatItem("2", rootpwd, strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DBUserIsExist(string rootpwd, string dbuser)
        {
            // Checks mysql.user by the User column only, so an account with this name under any
            // host counts as existing.
            string strSql = "select * from mysql.user where User=@dbuser";
            MySqlParameter[] p ={
                                                  new MySqlParameter("@dbuser", dbuser),
                                              };
            int r = DBRootOperat.OperatItem("2", rootpwd, strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static int CreateDB(string rootpwd, string dbname, string charset)
        {
            // MySQL does not accept a database name as a bound parameter in DDL, so the text is
            // built here: the name as a backticked identifier and the charset as an escaped
            // literal. Example: db shop with charset utf8 gives set names 'utf8';create database
            // if not exists `shop` character set='utf8';
            string strSql = "set names  " + MySqlLiteral(charset) + ";create database if not exists " + MySqlIdentifier(dbname) + "  character set=" + MySqlLiteral(charset) + ";";
            return DBRootOperat.OperatItem("0", rootpwd, strSql, null);
        }
        public static int CreateDBUser(string rootpwd, string db, string user, string pwd)
        {
            // Creates the account for host '%', grants it all privileges on every table of db, and
            // reloads the grant tables, all in one batch run with mode "0".
            string strSql = "create user " + MySqlLiteral(user) + "@'%' identified by " + MySqlLiteral(pwd) + ";grant all privileges on " + MySqlIdentifier(db) + ".* to " + MySqlLiteral(user) + "@'%';flush privileges;";
            return DBRootOperat.OperatItem("0", rootpwd, strSql, null);
        }
        public static int SetDBUserQX(string rootpwd, string db, string user, string qx)
        {
            try
            {
                // The host part comes from qx as a quoted literal: qx "localhost" grants to
                // user@'localhost', and "%" grants from any host. Errors are logged and give 0.
                string strSql = "grant all privileges on " + MySqlIdentifier(db) + ".* to " + MySqlLiteral(user) + "@" + MySqlLiteral(qx) + " ;FLUSH PRIVILEGES;";
                return DBRootOperat.OperatItem("0", rootpwd, strSql, null);
            }
            catch (Exception e)
            {
                PublicClass.log("添加权限异常：" + e.Message.ToString());
                return 0;
            }
           
        }
        public static string ModDBUser(string rootpwd, string user, string pwd)
        {
            string msg = "";
            try
            {
                // Sets the server password through PASSWORD() in the mysql schema. The stored
                // dbupwd is updated only when OperatItem returns a positive value.
                string strSql = "use mysql; UPDATE user SET password=PASSWORD(" + MySqlLiteral(pwd) + ") WHERE user=" + MySqlLiteral(user) + "; FLUSH PRIVILEGES;";
                int r = DBRootOperat.OperatItem("0", rootpwd, strSql, null);
                if (r > 0)
                {
                    // Matches on dbuser alone, so every t_dbuser row for this account gets the new
                    // password, whatever its type.
                    string strSql1 = "update t_dbuser set dbupwd=@dbupwd where dbuser = @dbuser";
                    SQLiteParameter[] p1 ={
                                                  new SQLiteParameter("@dbuser", user),
                                                    new SQLiteParameter("@dbupwd", pwd),
                                              };
                    int r1 = SQLiteHelperClass.ExecuteNonQuery(strSql1, p1);

                    msg += "数据库用户密码修改成功";
                }
                else
                {
                    msg += "数据库用户密码修改失败";
                }
            }
            catch (Exception e)
            {
                // The exception text becomes the returned message, so callers can tell the outcome
                // only by reading the string.
                msg += e.Message;
            }
           
            return msg;
        }
        public static int SetUserqx(string rootpwd, string user)
        {
            // Moves the account's rows in mysql.user and mysql.db to host localhost. The first
            // statement embeds the user as a literal, while the second binds @user, which is
            // passed in the parameter array with mode "1".
            string strSql = "update mysql.user set host='localhost' where user=" + MySqlLiteral(user) + "; update mysql.db set host='localhost' where user=@user; flush privileges;";
            return DBRootOperat.OperatItem("1", rootpwd, strSql, new MySqlParameter[] { new MySqlParameter("@user", user) });
        }

        public static bool modrootpwd(string rootpwd,string newpwd)
        {
            // Sets the root account's password, with the new value escaped as a literal; returns
            // true on a positive result.
            string strSql = "use mysql;UPDATE mysql.USER SET Password=PASSWORD(" + MySqlLiteral(newpwd) + ")WHERE User='root'; flush privileges;";
            int r = DBRootOperat.OperatItem("0", rootpwd, strSql, null);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new database and a new account together, and neither may already exist on the
        /// server. After CreateDB succeeds, it passes the data path to DBRootOperat.DBEdit and
        /// creates the user for '%'. When chk is false, SetUserqx then narrows the account to
        /// localhost. The result is recorded in t_dbuser under type "mysql", with LRange set to
        /// "允许" or "不允许", updating an existing row or adding one.
        /// </summary>
        public static string CreateMysqlDataBase(string rootpwd, string user, string pwd,string charset, string db, bool chk,string uname)
        {
            try
            {
                // Both checks run before any message is chosen, so the case where both exist gets
                // its own message.
                bool db_r = DBIsExist(rootpwd, db);
                bool dbuser_r = DBUserIsExist(rootpwd, user);
                if (db_r && dbuser_r)
                {
                    return "该数据库和数据库用户已存在";
                }
                if (db_r)
                {
                    return "该数据库已存在";
                }
                if (dbuser_r)
                {
                    return "该数据库用户已存在";
                }
                int r = CreateDB(rootpwd, db,charset);
                string are = "允许";
                if (r > 0)
                {
                    string path = DBRootOperat.getMysqlPath("root", rootpwd);
                    // Adds a trailing backslash when missing, so the path passed to DBEdit always
                    // ends with a separator.
                    if (!path.EndsWith("\\")) path += "\\";
                    DBRootOperat.DBEdit(db, path, "mysql","");
                    int r1 = CreateDBUser(rootpwd, db, user, pwd);
                    // With chk false, the account created for '%' is moved to localhost
                    // afterwards, and the record stores "不允许" instead of "允许".
                    if (!chk)
                    {
                        are = "不允许";
                        SetUserqx(rootpwd, user);
                    }
                    // The lookup uses the user and "mysql" only, without LRange, so an existing
                    // record for this account is overwritten instead of a second one being added.
                    var v_dbuser = GetDBUserByName(user ,"mysql");
                    if (v_dbuser)
                    {
                        ModifyDBUser(user, pwd, "mysql", are, uname);
                    }
                    else
                    {
                        AddDBUser(user, pwd, "mysql", are, uname);
                    }                   
                    return "恭喜,数据库创建成功";
                }
                else
                {
                    return "数据库创建失败";
                }
            }
            catch (Exception e)
            {
                // Exceptions become the returned message, so success and failure both reach the
                // caller as plain strings.
                return e.Message;
            }

        }
        /// <summary>
        /// Variant that accepts an existing server account; only an existing database stops it. A
        /// missing account is created as in CreateMysqlDataBase. An existing account is instead
        /// granted all privileges on the new database, from '%' when chk is true and from localhost
        /// otherwise. The t_dbuser record is then written the same way.
        /// </summary>
        public static string CreateMysqlDataBaseB(string rootpwd, string user, string pwd, string charset, string db, bool chk, string uname)
        {
            try
            {
                bool db_r = DBIsExist(rootpwd, db);
                bool dbuser_r = DBUserIsExist(rootpwd, user);
                if (db_r && dbuser_r)
                {
                    return "该数据库和数据库用户已存在";
                }
                if (db_r)
                {
                    return "该数据库已存在";
                }
                int r = CreateDB(rootpwd, db, charset);
                string are = "允许";
                if (r > 0)
                {
                    string path = DBRootOperat.getMysqlPath("root", rootpwd);
                    if (!path.EndsWith("\\")) path += "\\";
                    DBRootOperat.DBEdit(db, path, "mysql","");
                    if (!dbuser_r)
                    {
                        int r1 = CreateDBUser(rootpwd, db, user, pwd);
                    }
                    else
                    {
                        string host = "localhost";
                        // Picks the grant host from chk: "%" when true, "localhost" when false.
                        if (chk) { host = "%"; }
                        SetDBUserQX(rootpwd, db,user, host);
                    }
                    // Runs for new and existing accounts alike, so with chk false an existing
                    // account is also moved to localhost on the server.
                    if (!chk)
                    {
                        are = "不允许";
                        SetUserqx(rootpwd, user);
                    }
                    var v_dbuser = GetDBUserByName(user, "mysql");
                    if (v_dbuser)
                    {
                        ModifyDBUser(user, pwd, "mysql", are, uname);
                    }
                    else
                    {
                        AddDBUser(user, pwd, "mysql", are, uname);
                    } 
                    return "恭喜,数据库创建成功";
                }
                else
                {
                    return "数据库创建失败";
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }

        }
        /// <summary>
        /// Creates a database for an account that already exists on the server and grants it all
        /// privileges, without creating the user or setting its password. LongRange decides the
        /// grant: true gives host '%' and "允许", false gives localhost and "不允许".
        /// </summary>
        public static string CreateMysqlDB(string rootpwd, string user, string charset, string db,string uname)
        {
            try
            {
                bool db_r = DBIsExist(rootpwd, db);
                if (db_r)
                {
                    return "数据库已存在";
                }
                int r = CreateDB(rootpwd, db, charset);
                if (r > 0)
                {
                    var v= LongRange(user,"root",rootpwd);
                    string are = "不允许";
                    string  host="localhost";
                    if (v)
                    {
                        are = "允许";
                        host = "%";
                    }                   
                    SetDBUserQX(rootpwd, db, user, host);
                    // A t_dbuser row is added only when none exists for this user and type, with
                    // an empty stored password. An existing row is left unchanged.
                    var v_dbuser = GetDBUserByName(user, "mysql");
                    if (!v_dbuser)
                    {
                        AddDBUser(user, "","mysql", are, uname);
                    }
                    return "恭喜,数据库创建成功";
                }
                else
                {
                    return "数据库创建失败";
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }

        }

        /// <summary>
        /// The methods from here to DelMySQLUser pass their arguments straight to a DBRootOperat
        /// member and return its result unchanged, with no logic of their own.
        /// </summary>
        public static string DBListItem(string root, string rootpwd)
        {
            return DBRootOperat.DBItem(root, rootpwd);
        }
        public static bool RootIsTrue(string root, string rootpwd)
        {
            return DBRootOperat.RootIsTrue(root, rootpwd);
        }
        public static string DBUserList(string root, string rootpwd)
        {
            return DBRootOperat.getUserList(root, rootpwd);
        }
        public static string DBManaUser(string dbname, string root, string rootpwd)
        {
            return DBRootOperat.getUName(dbname, root, rootpwd);
        }
        public static string GetUserDB(string user, string root, string rootpwd)
        {
            return DBRootOperat.getUDB(user, root, rootpwd);
        }

        public static string GetDBPath(string root, string rootpwd)
        {
            return DBRootOperat.getMysqlPath(root, rootpwd);
        }
        public static bool AddUserDB(string dbuser,string dbstr,string yc,string root, string rootpwd)
        {
            return DBRootOperat.AddUserQX(dbuser, dbstr, yc, root, rootpwd);
        }
        public static string SetPower(string dbuser, string power, string root, string rootpwd)
        {
            return DBRootOperat.SetPower(dbuser, power, root, rootpwd);
        }
        public static bool DelMySQLUser(string dbuser, string root, string rootpwd)
        {
            return DBRootOperat.DelUser(dbuser, root, rootpwd);
        }

        public static bool DelDB(string dbname,string rootpwd)
        {
            // Drops the database named by the backticked identifier and returns true on a positive
            // result. t_db rows are not touched here; DeleteDBByName removes those.
            string strSql = "drop database " + MySqlIdentifier(dbname) + "; ";
            int r = DBRootOperat.OperatItem("0", rootpwd, strSql, null);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns DBRootOperat.GetPower for the account; CreateMysqlDB reads true as allowing
        /// grants from host '%'.
        /// </summary>
        public static bool LongRange(string dbuser, string root, string rootpwd)
        {
            return DBRootOperat.GetPower(dbuser, root, rootpwd);
        }

        /// <summary>
        /// Passes straight through to DBRootOperat.CreateMysqlUser and returns its result.
        /// </summary>
        public static bool CreateMysqlUser(string dbuser, string upwd, string power, string root, string rootpwd)
        {
            return DBRootOperat.CreateMysqlUser(dbuser, upwd, power, root, rootpwd);
        }
        /// <summary>
        /// Runs the given statement text unchanged against SQLite, without escaping or checks, and
        /// returns the result of SQLiteHelperClass.ExecuteNonQuery.
        /// </summary>
        public static int AddColumn(string sql)
        {
            return SQLiteHelperClass.ExecuteNonQuery(sql);
        }

        public static T_DBUser GetDBUserByDBName(string dbname, string dbtype)
        {
            // Compares the dbname argument with the LRange column for the given type. Returns the
            // first matching record, or null when nothing matches or the query fails.
            string strSql = "select * from t_dbuser where LRange=@LRange and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@LRange", dbname),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };

            var modelList = new List<T_DBUser>();
            try
            {

                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, p);
                foreach (DataRow dr in dt.Rows)
                {
                    T_DBUser model = new T_DBUser();
                    model.id = dr["id"].ToString();
                    model.dbuser = dr["dbuser"].ToString();
                    model.dbupwd = dr["dbupwd"].ToString();
                    model.dbtype = dr["dbtype"].ToString();
                    model.LRange = dr["LRange"].ToString();
                    model.uname = dr["uname"].ToString();
                    modelList.Add(model);
                }
                return modelList.Count > 0 ? modelList[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static T_DBUser GetDBUserByDBUser(string dbname, string dbtype)
        {
            // The value passed as dbname is compared with the dbuser column, so this lookup
            // returns the same record as GetByDBUName for the same arguments.
            string strSql = "select * from t_dbuser where dbuser=@dbuser and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                new SQLiteParameter("@dbuser", dbname),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };

            var modelList = new List<T_DBUser>();
            try
            {

                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, p);
                foreach (DataRow dr in dt.Rows)
                {
                    T_DBUser model = new T_DBUser();
                    model.id = dr["id"].ToString();
                    model.dbuser = dr["dbuser"].ToString();
                    model.dbupwd = dr["dbupwd"].ToString();
                    model.dbtype = dr["dbtype"].ToString();
                    model.LRange = dr["LRange"].ToString();
                    model.uname = dr["uname"].ToString();
                    modelList.Add(model);
                }
                return modelList.Count > 0 ? modelList[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Runs the same query as GetDataList but maps the rows with DataTableToDBUserList.
        /// </summary>
        public static List<T_DBUser> GetDataDBUserList( string type)
        {
            string strSQL = "select * from t_dbuser where dbtype = @dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@dbtype", type),
                                              };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSQL, p);
            return DataTableToDBUserList(dt);
        }

        /// <summary>
        /// Copies the same six columns as DataTableToList, by name, into T_DBUser models. Database
        /// nulls become empty strings, and an empty table yields an empty list.
        /// </summary>
        public static List<T_DBUser> DataTableToDBUserList(DataTable dt)
        {
            List<T_DBUser> modelList = new List<T_DBUser>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_DBUser model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new T_DBUser();
                    model.id = dt.Rows[n]["id"].ToString();
                    model.dbuser = dt.Rows[n]["dbuser"].ToString();
                    model.dbupwd = dt.Rows[n]["dbupwd"].ToString();
                    model.dbtype = dt.Rows[n]["dbtype"].ToString();
                    model.LRange = dt.Rows[n]["LRange"].ToString();
                    model.uname = dt.Rows[n]["uname"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public static bool DeleteMSSQLUser(string dbname, string dbtype)
        {
            // Removes every t_dbuser row whose LRange equals dbname for the given type; true if
            // any went away. Exceptions are not caught here.
            string strSql = "delete from t_dbuser where LRange=@LRange and dbtype=@dbtype";
            SQLiteParameter[] p ={
                                                  new SQLiteParameter("@LRange", dbname),
                                                   new SQLiteParameter("@dbtype", dbtype),
                                              };
            int r = SQLiteHelperClass.ExecuteNonQuery(strSql, p);
            if (r > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
