/*
 * Stores and reads backup rules in the SQLite table t_newbackrule through
 * Common.SQLiteHelperClass, passing every value as a SQL parameter. An insert builds an ID from
 * "rule", today's date as yyyyMMdd and a random four-digit number, and draws a new number while
 * GetNewBackRuleByID still finds that ID. Two row mappers turn query DataTables into T_NewBackRule
 * objects. NewBackRuleToList fills every column, while NewRuleToList fills only backfre for the
 * distinct-frequency query. Most failures are caught and reported as 0, false, null or an empty
 * list; only the object overload of ModifyNewBackRule rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using Model;

namespace DAL
{
    public class DalNewBackRuleClass
    {
        /// <summary>
        /// Inserts one rule under a newly generated ID and returns the helper's ExecuteNonQuery
        /// result, or 0 if anything throws; nfspath is accepted but not stored.
        /// </summary>
        public static int AddNewBackRule(string rulevalue, string ruletype, string backfre, string backtype, string backto, string backdate, string backtime, string nfspath = null)
        {
            Random rd = Common.PublicClass.rnd;
            // Random.Next excludes its upper bound, so num runs from 1000 to 9998 and always has
            // four digits; "rule" plus eight date digits plus "4821" gives a 16-character ID.
            int num = rd.Next(1000, 9999);
            // Draws again until no stored rule has the candidate ID; GetNewBackRuleByID also
            // returns null when its query fails, so a failed lookup counts as a free ID.
            while (GetNewBackRuleByID("rule" + DateTime.Now.Date.ToString("yyyyMMdd") + num) != null)
                num = rd.Next(1000, 9999);
            try
            {
                string sql = "INSERT INTO t_newbackrule (id, rulevalue, ruletype, backfre, backtype,backto, backdate, backtime)VALUES (@id, @rulevalue, @ruletype, @backfre, @backtype,@backto, @backdate, @backtime)";
                SQLiteParameter[] parameters = new SQLiteParameter[] {
            new SQLiteParameter("@id",("rule" + DateTime.Now.Date.ToString("yyyyMMdd") + num)),
            new SQLiteParameter("@rulevalue", rulevalue),
            new SQLiteParameter("@ruletype", ruletype),
            new SQLiteParameter("@backfre", backfre),
            new SQLiteParameter("@backtype", backtype),
            new SQLiteParameter("@backto", backto),
            new SQLiteParameter("@backdate",backdate),
            new SQLiteParameter("@backtime", backtime)};
                return Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Overwrites the editable columns of the rule with the given ID and returns the helper's
        /// affected-row result, or 0 when an exception occurs; ruletype is left unchanged and
        /// nfspath is unused.
        /// </summary>
        public static int ModifyNewBackRule(string ruleid, string rulevalue, string backtype, string backfre, string backto, string backdate, string backtime, string nfspath = null)
        {
            string sql = "update t_newbackrule set "
                       + " rulevalue=@rulevalue, "
                       + "backtype=@backtype, "
                       + "backfre=@backfre, "
                       + "backto=@backto, "
                       + "backdate=@backdate, "
                       + "backtime=@backtime "
                       + " where id = @id";
            try
            {
                SQLiteParameter[] parameters = new SQLiteParameter[] {
                               new SQLiteParameter("@id",ruleid),
                               new SQLiteParameter("@rulevalue", rulevalue),
                               new SQLiteParameter("@backtype", backtype),
                               new SQLiteParameter("@backfre",backfre),
                               new SQLiteParameter("@backto",backto),
                               new SQLiteParameter("@backdate",backdate),
                               new SQLiteParameter("@backtime",backtime)};
                return Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Runs the same update as the string overload, taking its values from a T_NewBackRule. It
        /// returns true only when at least one row changed, and on an exception it writes the
        /// message to the console and throws it to the caller instead of returning false.
        /// </summary>
        public static bool ModifyNewBackRule(T_NewBackRule rule)
        {
            string sql = "update t_newbackrule set "
                       + " rulevalue=@rulevalue, "
                       + "backtype=@backtype, "
                       + "backfre=@backfre, "
                       + "backto=@backto, "
                       + "backdate=@backdate, "
                       + "backtime=@backtime "
                       + " where id = @id";
            try
            {
                SQLiteParameter[] parameters = new SQLiteParameter[] 
                            {
                               new SQLiteParameter("@id",rule.id),
                               new SQLiteParameter("@rulevalue", rule.rulevalue),
                               new SQLiteParameter("@backtype", rule.backtype),
                               new SQLiteParameter("@backfre",rule.backfre),
                               new SQLiteParameter("@backto",rule.backto),
                               new SQLiteParameter("@backdate",rule.backdate),
                               new SQLiteParameter("@backtime",rule.backtime)};
                int a = Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                if (a > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex.Message);
                throw ex;
               
            }          
        }

     

        
        /// <summary>
        /// Deletes the rule with the given ID; false means either that no row matched or that the
        /// delete threw.
        /// </summary>
        public static bool DeleteRuleByID(string ruleid)
        {
            try
            {
                string sql = "delete from t_newbackrule where id=@id";
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@id",ruleid)};
                int a = Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                if (a > 0)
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
        /// Clears the whole table and returns false when zero rows are affected, so an already
        /// empty table also gives false without any error.
        /// </summary>
        public static bool DeleteRuleAll()
        {
            try
            {
                string sql = "delete from t_newbackrule";
                int a = Common.SQLiteHelperClass.ExecuteNonQuery(sql);
                if (a > 0)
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
        /// Returns every full rule whose backfre equals the argument: an empty list when none
        /// match, but null when the query or the mapping throws, so callers must check for both.
        /// </summary>
        public static List<Model.T_NewBackRule> GetNewBackRuleDataList(string backfre)
        {
            try
            {
                string sqlSelect = "select * from t_newbackrule where backfre=@backfre";
                SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@backfre", backfre) };

                DataTable dt = Common.SQLiteHelperClass.ExecuteQuery(sqlSelect, parameters);

                return NewBackRuleToList(dt);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each row to a T_NewBackRule by column name. ToString turns a database NULL into an
        /// empty string, and a missing column throws, which GetNewBackRuleDataList catches.
        /// </summary>
        public static List<T_NewBackRule> NewBackRuleToList(DataTable dt)
        {
            List<T_NewBackRule> list = new List<T_NewBackRule>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    T_NewBackRule rule = new T_NewBackRule();
                    rule.id = dt.Rows[i]["id"].ToString();
                    rule.rulevalue = dt.Rows[i]["rulevalue"].ToString();
                    rule.ruletype = dt.Rows[i]["ruletype"].ToString();
                    rule.backtype = dt.Rows[i]["backtype"].ToString();
                    rule.backfre = dt.Rows[i]["backfre"].ToString();
                    rule.backto = dt.Rows[i]["backto"].ToString();
                    rule.backdate = dt.Rows[i]["backdate"].ToString();
                    rule.backtime = dt.Rows[i]["backtime"].ToString();

                    list.Add(rule);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the first rule with the given ID, or null when none exists or the query fails;
        /// AddNewBackRule relies on the null result to accept a generated ID.
        /// </summary>
        public static T_NewBackRule GetNewBackRuleByID(string ruleid)
        {
            string sql = "select * from t_newbackrule where id = @id";
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", ruleid) };
            List<T_NewBackRule> list = new List<T_NewBackRule>();
            try
            {
                DataTable dt = Common.SQLiteHelperClass.ExecuteQuery(sql, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    T_NewBackRule rule = new T_NewBackRule();
                    rule.id = row["id"].ToString();
                    rule.rulevalue = row["rulevalue"].ToString();
                    rule.ruletype = row["ruletype"].ToString();
                    rule.backtype = row["backtype"].ToString();
                    rule.backfre = row["backfre"].ToString();
                    rule.backto = row["backto"].ToString();
                    rule.backdate = row["backdate"].ToString();
                    rule.backtime = row["backtime"].ToString();
                    list.Add(rule);
                }
                return list.Count > 0 ? list[0] : null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct backfre value once, wrapped in a T_NewBackRule whose other fields
        /// stay unset; rows with backfre values A, B, A yield two objects. Any error yields an
        /// empty list, never null.
        /// </summary>
        public static List<T_NewBackRule> GetNewBackRuleList()
        {
            List<T_NewBackRule> list = new List<T_NewBackRule>();
            try
            {
                string sql = "select distinct backfre from t_newbackrule";
                DataTable dt = Common.SQLiteHelperClass.ExecuteQuery(sql);
                list = NewRuleToList(dt);
                return list;
            }
            catch (System.Exception)
            {
                return list;
            }
        }

        /// <summary>
        /// Reads only the backfre column, matching the single-column result of the distinct query
        /// in GetNewBackRuleList.
        /// </summary>
        public static List<T_NewBackRule> NewRuleToList(DataTable dt)
        {
            List<T_NewBackRule> list = new List<T_NewBackRule>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    T_NewBackRule rule = new T_NewBackRule();
                    rule.backfre = dt.Rows[i]["backfre"].ToString();
                    list.Add(rule);
                }
            }

            return list;
        }

        /// <summary>
        /// Passes a full-table select to the helper's GetScalar and returns its integer result
        /// unchanged.
        /// </summary>
        public static int GetNewBackRuleNumRow()
        {
            string sqlSelect = "select * from t_newbackrule";
            return Common.SQLiteHelperClass.GetScalar(sqlSelect);
        }
    }
}
