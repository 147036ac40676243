/*
 * Writes, lists and deletes operation-log rows in the SQLite table t_operatelog through
 * Common.SQLiteHelperClass. A new row gets an ID built from "log", today's date as yyyyMMdd and a
 * random four-digit number, drawn again while an existing row already has it. Each row also gets a
 * timestamp text taken when it is built.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace DAL
{
    public class DalOperateLogClass
    {
        /// <summary>
        /// Returns all log rows as a raw DataTable, sorted descending by the operatetime text
        /// column.
        /// </summary>
        public static DataTable GetListAll()
        {
            string strsql = "select * from t_operatelog order by operatetime desc";
            return Common.SQLiteHelperClass.ExecuteQuery(strsql);
        }

        public static int AddOperateLog(string operateuser, string operateip, string operatetype, string operatedetail)
        {
            Random rd = Common.PublicClass.rnd;
            int num = rd.Next(1000, 9999);
            try
            {
                // Exists is checked before each insert, and a collision draws num again from 1000
                // to 9998; an exception here ends in the catch, which returns 0.
                while (Common.SQLiteHelperClass.Exists("select * from t_operatelog where id = @id", new SQLiteParameter("@id", "log" + DateTime.Now.Date.ToString("yyyyMMdd") + num)))
                    num = rd.Next(1000, 9999);
                string sql = "INSERT INTO t_operatelog (id,operateuser, operateip, operatetype, operatedetail,operatetime)VALUES (@id,@operateuser, @operateip,@operatetype,@operatedetail,@operatetime)";
                // operatetime is stored as DateTime.Now.ToString(), so its text format follows the
                // current culture.
                SQLiteParameter[] parameters = new SQLiteParameter[] {
            new SQLiteParameter("@id" ,"log" + DateTime.Now.Date.ToString("yyyyMMdd") + num),
            new SQLiteParameter("@operateuser", operateuser),
            new SQLiteParameter("@operateip", operateip),
            new SQLiteParameter("@operatetype", operatetype),
            new SQLiteParameter("@operatedetail", operatedetail),
            new SQLiteParameter("@operatetime",DateTime.Now.ToString())
             };
                return Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns true only when a row with that ID was removed; no match and an exception both
        /// give false.
        /// </summary>
        public static bool DelOperateLog(string rzid)
        {
            try
            {
                string sql = "delete from t_operatelog where id=@id";
                SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", rzid) };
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
    }
}
