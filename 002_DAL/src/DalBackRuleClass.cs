/*
 * Reads and writes two SQLite tables of backup schedules: t_backrule, whose rows become
 * Model.T_BackRule, and t_dbbackrule, whose rows become Model.T_DBBackRule. Queries run through
 * SQLiteHelperClass, and the results go through BackRuleToList or DBBackRuleToList, which read
 * columns by name. Two methods read the same tables from a local MySQL helpdb schema instead,
 * opening and closing their own connection on each call. Insert methods build an ID from a prefix,
 * today's date and a random four-digit number, and retry until no row has it. Most methods catch
 * exceptions and return null, 0 or false, though some rethrow or let them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using Common;
using MySql.Data.MySqlClient;

namespace DAL
{
    /// <summary>
    /// Holds no fields and every member is static, so each call stands on its own and calls can
    /// come in any order.
    /// </summary>
    public class DalBackRuleClass
    {

        /// <summary>
        /// 获得备份数量
        /// </summary>
        /// <returns></returns>
        public static int GetBackRuleNumRow()
        {
            // There is no try/catch here, so a database error reaches the caller, unlike most
            // methods in this class.
            string sql = "select * from t_backrule";
            return SQLiteHelperClass.GetScalar(sql);
        }
        /// <summary>
        /// 根据ID获取计划任务
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static Model.T_BackRule GetBackRuleByID(string ruleid)
        {
            string sql = "select * from t_backrule where id = @id";
            SQLiteParameter[] parameters = {
                                            new SQLiteParameter("@id", ruleid )           
										};
            // The list collects every matching row, but only the first one is returned.
            List<Model.T_BackRule> ruleinfos = new List<Model.T_BackRule>();
            try
            {
                // Any failure while querying or mapping is logged through PublicClass.log and
                // turns into a null return.
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql, parameters);
                // Mirrors BackRuleToList column by column, so a column added to the table must be
                // mapped in both places; a DBNull value becomes an empty string through ToString.
                foreach (DataRow dr in dt.Rows)
                {
                    Model.T_BackRule ruleinfo = new Model.T_BackRule();
                    ruleinfo.id = dr["id"].ToString();
                    ruleinfo.sitename = dr["sitename"].ToString();
                    ruleinfo.backtype = dr["backtype"].ToString();
                    ruleinfo.backfre = dr["backfre"].ToString();
                    ruleinfo.backto = dr["backto"].ToString();
                    ruleinfo.backdb = dr["backdb"].ToString();
                    ruleinfo.backdate = dr["backdate"].ToString();
                    ruleinfo.backtime = dr["backtime"].ToString();
                    ruleinfos.Add(ruleinfo);
                }
                // AddBackRule checks that an ID is free before inserting, so at most one row is
                // expected here; no match returns null, the same value as an error.
                return ruleinfos.Count > 0 ? ruleinfos[0] : null;
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return null;
            }

        }
        /// <summary>
        /// 根据数据库类型获取计划备份程序
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_DBBackRule> GetDBBackRuleDataList(string dbtype)
        {
            try
            {
                // An exact match on dbtype; when no row matches, DBBackRuleToList returns an empty
                // list rather than null.
                string sql = "select * from t_dbbackrule  where dbtype=@dbtype";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@dbtype",dbtype)   
                };
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql, parameters);
                return DBBackRuleToList(dt);
            }
            catch (Exception)
            {
                // The exception is swallowed without logging, so a null result is the only sign
                // that the query failed.
                return null;
            }

        }
        /// <summary>
        /// 根据备份频率获取全部计划备份程序
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_BackRule> GetBackRuleDataList(string backfre)
        {
            try
            {
                // Filters on an exact backfre value, and an unknown frequency yields an empty
                // list.
                string sql = "select * from t_backrule where backfre=@backfre";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@backfre",backfre)   
                };
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql, parameters);
                return BackRuleToList(dt);
            }
            catch (Exception e)
            {
                // Unlike the unfiltered overload, this one logs the error before returning null.
                PublicClass.log(e.Message);
                return null;
            }

        }
        /// <summary>
        /// 获取计划频率列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_BackRule> GetBackRuleList()
        {
            try
            {
                // Returns one object per distinct frequency, and each object only has backfre set;
                // every other property keeps the model's default.
                string sql = "select distinct backfre from t_backrule";
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql);
                List<Model.T_BackRule> ruleinfos = new List<Model.T_BackRule>();
                foreach (DataRow dr in dt.Rows)
                {
                    Model.T_BackRule ruleinfo = new Model.T_BackRule();
                    ruleinfo.backfre = dr["backfre"].ToString();
                    ruleinfos.Add(ruleinfo);
                }
                return ruleinfos;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// 获取全部计划备份程序
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_BackRule> GetBackRuleDataList()
        {
            try
            {
                // Returns every rule regardless of frequency, or null without logging if the query
                // or mapping throws.
                string sql = "select * from t_backrule";
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql);
                return BackRuleToList(dt);
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// 获取全部计划备份程序
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_BackRule> GetMySQLBackRuleList()
        {
            // Uses its own MySQL connection instead of SQLiteHelperClass, so nothing written
            // through the SQLite methods shows up in this result.
            MySqlConnection cnn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                // The connection string names no database, which is why the query qualifies the
                // table as helpdb.t_backrule.
                string connStr = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                cnn = new MySqlConnection(connStr);
                string sql = "select * from helpdb.t_backrule";
                cnn.Open();
                using (MySqlCommand cmd = new MySqlCommand(sql, cnn))
                {
                    cmd.Connection = cnn;
                    //填充表
                    using (MySqlDataAdapter dap = new MySqlDataAdapter(cmd))
                    {
                        // Fill creates a table in the DataSet for the result set, and the first
                        // table holds the selected rows.
                        dap.Fill(ds);
                        dt = ds.Tables[0];
                    }
                }
                // The same converter as the SQLite path is used, so the MySQL table must have the
                // same column names or the mapping throws and the method returns null.
                return BackRuleToList(dt);
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return null;
            }
            finally
            {
                // The return value has already been built into an in-memory list before this
                // finally block runs, so closing the connection here does not affect the returned
                // data.
                cnn.Close();
            }

        }
        /// <summary>
        /// 计划备份程序数据转换
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<Model.T_BackRule> BackRuleToList(DataTable dt)
        {
            // An empty table yields an empty list, never null; a missing column makes the row
            // indexer throw, and the calling method's catch handles that.
            List<Model.T_BackRule> ruleinfos = new List<Model.T_BackRule>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Model.T_BackRule ruleinfo = new Model.T_BackRule();
                    // Each ToString turns a DBNull value into an empty string, so nullable columns
                    // come back as "" and not null.
                    ruleinfo.id = dt.Rows[i]["id"].ToString();
                    ruleinfo.sitename = dt.Rows[i]["sitename"].ToString();
                    ruleinfo.backtype = dt.Rows[i]["backtype"].ToString();
                    ruleinfo.backfre = dt.Rows[i]["backfre"].ToString();
                    ruleinfo.backto = dt.Rows[i]["backto"].ToString();
                    ruleinfo.backdb = dt.Rows[i]["backdb"].ToString();
                    ruleinfo.backdate = dt.Rows[i]["backdate"].ToString();
                    ruleinfo.backtime = dt.Rows[i]["backtime"].ToString();
                    ruleinfos.Add(ruleinfo);
                }
            }
            return ruleinfos;
        }
        /// <summary>
        /// 添加计划任务
        /// </summary>
        /// <param name="sitename">中心名称</param>
        /// <param name="backtype">备份类型</param>
        /// <param name="backfre">备份频率</param>
        /// <param name="backto">备份至</param>
        /// <param name="backdate">备份日期</param>
        /// <param name="backtime">备份时间</param>
        /// <returns></returns>
        public static int AddBackRule(string sitename, string backtype, string backfre, string backto, string backdb, string backdate, string backtime)
        {
            // Shares the application-wide Random from PublicClass rather than creating one per
            // call.
            Random ro = PublicClass.rnd;
            // Next(1000, 9999) excludes its upper bound, so the suffix is always four digits
            // between 1000 and 9998.
            int ba = ro.Next(1000, 9999);
            try
            {
                // The candidate ID is "rule", then the date as eight digits, then the four-digit
                // suffix, 16 characters in all; a new suffix is drawn until Exists finds no row
                // with it.
                while (SQLiteHelperClass.Exists("select * from t_backrule where id = @id", new SQLiteParameter("@id", "rule"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba)))
                    ba = ro.Next(1000, 9999);
                string sql = "INSERT INTO t_backrule (id, sitename, backtype, backfre, backto,backdb, backdate, backtime)VALUES (@id, @sitename, @backtype, @backfre, @backto,@backdb, @backdate, @backtime)";
                // The ID passed here is built the same way as the one checked in the loop, so the
                // inserted ID is the one just found to be free.
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", "rule"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba ),   
                        new SQLiteParameter("@sitename", sitename),   
                        new SQLiteParameter("@backtype", backtype),   
                        new SQLiteParameter("@backfre",backfre), 
                        new SQLiteParameter("@backto", backto),   
                        new SQLiteParameter("@backdb", backdb),   
                        new SQLiteParameter("@backdate", backdate),
                        new SQLiteParameter("@backtime", backtime) 
                };

                // Returns the affected row count, 1 for a successful insert; on error the message
                // is logged and 0 is returned.
                int a = SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                return a;
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return 0;
            }
        }
        /// <summary>
        /// 修改计划任务
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static bool ModifyBackRule(Model.T_BackRule rule)
        {
            // Updates every column except id, which is only used to find the row, so a rule's ID
            // never changes through this method.
            string sql = "update t_backrule set sitename=@sitename, backtype=@backtype, backfre=@backfre, backto=@backto,backdb=@backdb, backdate=@backdate, backtime=@backtime  where id = @id";
            try
            {
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", rule.id ),   
                        new SQLiteParameter("@sitename", rule.sitename),   
                        new SQLiteParameter("@backtype", rule.backtype),   
                        new SQLiteParameter("@backfre",rule.backfre), 
                        new SQLiteParameter("@backto",rule.backto),   
                        new SQLiteParameter("@backdb", rule.backdb),   
                        new SQLiteParameter("@backdate", rule.backdate),
                        new SQLiteParameter("@backtime", rule.backtime) 
                };

                int i = SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                // Returns true only when a row with that id was updated; an unknown id gives false
                // with no exception.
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
                // The error is written to the console and rethrown, whereas the string-based
                // overload returns 0 on failure.
                Console.WriteLine(e.Message);
                throw e;
            }


        }
        /// <summary>
        /// 修改计划任务
        /// </summary>
        /// <param name="ruleid"></param>
        /// <param name="sitename"></param>
        /// <param name="backtype"></param>
        /// <param name="backfre"></param>
        /// <param name="backto"></param>
        /// <param name="backdate"></param>
        /// <param name="backtime"></param>
        /// <returns></returns>
        public static int ModifyBackRule
            (string ruleid, string sitename, string backtype, string backfre, string backto, string backdb, string backdate, string backtime)
        {
            // The same update as the model-based overload, but it returns the raw row count: 1
            // when the id matched, and 0 both for no match and for any exception.
            string sql = "update t_backrule set " +
            " sitename=@sitename, backtype=@backtype, backfre=@backfre, backto=@backto,backdb=@backdb, backdate=@backdate, backtime=@backtime " +
            " where id = @id";
            try
            {
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", ruleid ),   
                        new SQLiteParameter("@sitename", sitename),   
                        new SQLiteParameter("@backtype", backtype),  
                        new SQLiteParameter("@backfre", backfre),  
                        new SQLiteParameter("@backto", backto),  
                        new SQLiteParameter("@backdb", backdb),   
                        new SQLiteParameter("@backdate", backdate),
                        new SQLiteParameter("@backtime", backtime) 
                };

                return SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 删除规定计划任务
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static bool DeleteRuleByID(string ruleid)
        {
            try
            {
                // Deletes the rule whose id matches; the result is false both when no row matched
                // and when the delete threw.
                string sql = "delete from t_backrule where id=@id";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", ruleid )   
                };
                int i = SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除所有计划任务
        /// </summary>
        /// <returns></returns>
        public static bool DeleteRule()
        {
            try
            {
                // Clears the whole table; on an already empty table the row count is 0, so the
                // method returns false even though nothing failed.
                string sql = "delete from t_backrule";
                int i = SQLiteHelperClass.ExecuteNonQuery(sql);
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        // 数据库自动备份规则
        /// <summary>
        /// 获取全部数据库备份计划
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_DBBackRule> GetDBBackRuleDataList()
        {
            try
            {
                // Returns every database backup rule, or null without logging on error.
                string sql = "select * from t_dbbackrule";
                DataTable dt = SQLiteHelperClass.ExecuteQuery(sql);
                return DBBackRuleToList(dt);
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// 获取全部mysql数据库计划备份程序
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_DBBackRule> GetMySQLDBBackRuleList()
        {
            // Mirrors GetMySQLBackRuleList but reads helpdb.t_dbbackrule and maps it with
            // DBBackRuleToList.
            MySqlConnection cnn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                string connStr = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                cnn = new MySqlConnection(connStr);
                // The table is schema-qualified because the connection string selects no database.
                string sql = "select * from helpdb.t_dbbackrule";
                cnn.Open();
                using (MySqlCommand cmd = new MySqlCommand(sql, cnn))
                {
                    cmd.Connection = cnn;
                    //填充表
                    using (MySqlDataAdapter dap = new MySqlDataAdapter(cmd))
                    {
                        dap.Fill(ds);
                        dt = ds.Tables[0];
                    }
                }
                // The mapping reads the same column names as the SQLite table, so the MySQL table
                // must provide all seven.
                return DBBackRuleToList(dt);
            }
            catch (Exception e)
            {
                PublicClass.log(e.Message);
                return null;
            }
            finally
            {
                // Runs after the list has already been built, on both the success and the failure
                // path.
                cnn.Close();
            }

        }
        /// <summary>
        /// 数据库备份程序数据转换
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<Model.T_DBBackRule> DBBackRuleToList(DataTable dt)
        {
            // Reads id, dbname, dbtype, backtype, weekdays, backto and backtime by name; DBNull
            // becomes "", and an empty table gives an empty list.
            List<Model.T_DBBackRule> ruleinfos = new List<Model.T_DBBackRule>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Model.T_DBBackRule ruleinfo = new Model.T_DBBackRule();
                    ruleinfo.id = dt.Rows[i]["id"].ToString();
                    ruleinfo.dbname = dt.Rows[i]["dbname"].ToString();
                    ruleinfo.dbtype = dt.Rows[i]["dbtype"].ToString();
                    ruleinfo.backtype = dt.Rows[i]["backtype"].ToString();
                    ruleinfo.weekdays = dt.Rows[i]["weekdays"].ToString();
                    ruleinfo.backto = dt.Rows[i]["backto"].ToString();
                    ruleinfo.backtime = dt.Rows[i]["backtime"].ToString();
                    ruleinfos.Add(ruleinfo);
                }
            }
            return ruleinfos;
        }
        /// <summary>
        /// 删除规定的计划备份数据库任务
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteRuleByType(string dbtype)
        {
            try
            {
                // Removes every rule with this dbtype, not just one, and returns true if at least
                // one row went.
                string sql = "delete from t_dbbackrule where dbtype=@dbtype";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@dbtype",dbtype)   
                };
                int i = SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获得备份数量
        /// </summary>
        /// <returns></returns>
        public static int GetDBBackRuleNumRow()
        {
            // Counts database backup rules the same way GetBackRuleNumRow counts t_backrule, and
            // also lets exceptions propagate.
            string sql = "select * from t_dbbackrule";
            return SQLiteHelperClass.GetScalar(sql);
        }
        /// <summary>
        /// 添加数据库计划备份任务
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <param name="backtype"></param>
        /// <param name="weekdays"></param>
        /// <param name="backto"></param>
        /// <param name="backtime"></param>
        /// <returns></returns>
        public static int AddDBBackRule(string dbname, string dbtype, string backtype,
            string weekdays, string backto, string backtime)
        {
            // Uses the same ID scheme as AddBackRule, with the prefix "dbrule": six letters, eight
            // date digits and four random digits, 18 characters in all.
            Random ro = PublicClass.rnd;
            int ba = ro.Next(1000, 9999);
            try
            {
                // A new suffix from 1000 to 9998 is drawn until no t_dbbackrule row has the
                // candidate ID.
                while (SQLiteHelperClass.Exists("select * from t_dbbackrule where id = @id", new SQLiteParameter("@id", "dbrule"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba)))
                    ba = ro.Next(1000, 9999);
                string sql = "INSERT INTO t_dbbackrule (id, dbname,dbtype, backtype, weekdays, backto, backtime)VALUES (@id, @dbname,@dbtype, @backtype, @weekdays, @backto, @backtime)";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@id", "dbrule"+System.DateTime.Now.Date.ToString("yyyyMMdd")+ba ),   
                        new SQLiteParameter("@dbname", dbname),   
                        new SQLiteParameter("@dbtype", dbtype),   
                        new SQLiteParameter("@backtype", backtype),   
                        new SQLiteParameter("@weekdays",weekdays), 
                        new SQLiteParameter("@backto", backto),   
                        new SQLiteParameter("@backtime", backtime) 
                };

                // Returns 1 on a successful insert, and 0 on any error, which is not logged.
                return SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 按数据库类型修改数据库计划任务
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <param name="backtype"></param>
        /// <param name="weekdays"></param>
        /// <param name="backto"></param>
        /// <param name="backtime"></param>
        /// <returns></returns>
        public static int ModifyDBBackRule(string dbname, string dbtype, string backtype,
            string weekdays, string backto, string backtime)
        {
            // The WHERE clause matches on dbtype, not id, so every rule of that type is updated at
            // once, and dbtype is assigned its own value.
            string sql = "update t_dbbackrule set " +
            " dbname=@dbname, dbtype=@dbtype, backtype=@backtype, weekdays=@weekdays," +
            "backto=@backto, backtime=@backtime " +
            " where dbtype = @dbtype";
            try
            {
                // The one @dbtype parameter supplies both the SET value and the WHERE filter.
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@dbname", dbname), 
                        new SQLiteParameter("@dbtype", dbtype), 
                        new SQLiteParameter("@backtype", backtype), 
                        new SQLiteParameter("@weekdays", weekdays), 
                        new SQLiteParameter("@backto", backto), 
                        new SQLiteParameter("@backtime", backtime) 
                };

                // Returns how many rows were updated: 0 means either no rule of that type exists
                // or the update threw.
                return SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据类型判断备份任务是否存在
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool GetRuleByType(string dbtype)
        {
            try
            {
                // Returns true when any rule of this type exists; false covers both no match and a
                // failed query.
                string sql = "select * from t_dbbackrule where dbtype=@dbtype";
                SQLiteParameter[] parameters =
                { 
                        new SQLiteParameter("@dbtype", dbtype) 
                };
                return SQLiteHelperClass.Exists(sql, parameters);
            }
            catch
            {
                return false;
            }
        }

    }
}
