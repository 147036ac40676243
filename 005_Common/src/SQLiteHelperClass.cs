/*
 * Gives the program a small SQLite access layer. Every public method opens its own connection
 * through Open, runs one statement and disposes the connection, so no connection is shared between
 * calls. Open places panel.db in the application base directory and, when that file is missing,
 * runs schema.sql on the new connection. Parameters go through as SQLiteParameter arrays, while
 * GetScalar and GetDataNum take SQL only.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Common
{
    /// <summary>
    /// 本地SQLite数据库操作类
    /// The database is panel.db beside the exe (the services run with another current
    /// directory); when it is absent it is created from schema.sql beside it.
    /// </summary>
    public static class SQLiteHelperClass
    {
        static readonly string dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db");
        /// <summary>
        /// Serialises Open so two threads cannot both see the file missing and both run the schema.
        /// </summary>
        static readonly object createLock = new object();

        static SQLiteConnection Open()
        {
            lock (createLock)
            {
                // Checked before conn.Open, because opening a missing SQLite file creates it
                // empty, and a later check would then always find it.
                bool create = !File.Exists(dbPath);
                SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;");
                conn.Open();
                if (create)
                {
                    string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                    using (SQLiteCommand cmd = new SQLiteCommand(schema, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return conn;
            }
        }

        /// <summary>
        /// 执行增删改，返回受影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回数据表
        /// </summary>
        public static DataTable ExecuteQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 查询是否存在记录
        /// </summary>
        public static bool Exists(string sql, params SQLiteParameter[] parameters)
        {
            // Reads the whole result into a DataTable only to count rows, so any returned row
            // counts as existing, even one holding nulls.
            return ExecuteQuery(sql, parameters).Rows.Count > 0;
        }

        /// <summary>
        /// 返回查询结果的总行数
        /// </summary>
        public static int GetScalar(string sql)
        {
            // Counts the rows the query returns instead of reading a value, so a count(*) query
            // always yields 1 here.
            return ExecuteQuery(sql).Rows.Count;
        }

        /// <summary>
        /// 返回 count(*) 查询的数量
        /// </summary>
        public static string GetDataNum(string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
