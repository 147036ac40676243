/*
 * Runs one SQL statement against the local MySQL server under the helpdb account and returns the
 * number of affected rows.
 */
using MySql.Data.MySqlClient;

namespace Common
{
    /// <summary>
    /// helpdb数据库操作类
    /// </summary>
    public static class MySQLHelperClass
    {
        /// <summary>
        /// 执行Sql语句，返回受影响行数
        /// </summary>
        public static int ExecuteSql(string sql)
        {
            // The port comes from PublicClass.GetMySQLPort, which returns 3306 when my.ini can't
            // be read.
            string connetStr = "Server=localhost;User Id=helpdb;Password='admin123';port='" + PublicClass.GetMySQLPort() + "';Persist Security Info=True;character set=utf8;";
            // Each call opens and disposes its own connection, and exceptions from opening or
            // executing reach the caller.
            using (MySqlConnection conn = new MySqlConnection(connetStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
