/*
 * Runs SQL against the SQLite file panel.db in the program folder, opening a new connection for
 * each call, and reports whether a table, a column or any rows exist. Query fills a DataTable
 * through bound parameters, and each existence check counts its rows.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Setup_update
{
    /// <summary>
    /// 面板本地数据库（程序目录下的panel.db）操作类，供升级时迁移表结构
    /// </summary>
    public static class DBHelperClass
    {
        /// <summary>
        /// Built once from the program folder; with these settings SQLite creates panel.db on first
        /// open if it is missing.
        /// </summary>
        static readonly string connStr = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db") + ";Version=3;";

        static DataTable Query(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SQLiteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行增删改，返回受影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 数据表是否存在
        /// </summary>
        public static bool IsTableExist(string tablename)
        {
            // The table name is bound as a parameter and is never spliced into the SQL.
            return Query("select name from sqlite_master where type='table' and name=@t", new SQLiteParameter("@t", tablename)).Rows.Count > 0;
        }

        /// <summary>
        /// 数据表的字段是否存在
        /// </summary>
        public static bool IsTableColExist(string tablename, string colName)
        {
            return Query("select name from pragma_table_info(@t) where name=@c",
                new SQLiteParameter("@t", tablename), new SQLiteParameter("@c", colName)).Rows.Count > 0;
        }

        /// <summary>
        /// 返回查询结果的行数（大于0即数据存在）
        /// </summary>
        public static int GetScalar(string sql)
        {
            // Runs sql exactly as given and loads every row only to count them; 0 means the query
            // found no data.
            return Query(sql).Rows.Count;
        }
    }
}
