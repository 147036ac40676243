/*
 * Reads and writes FTP account rows of the t_ftp table, mostly through SQLiteHelperClass with
 * named parameters, while one method reads the same table from a MySQL server instead. Query
 * methods turn result tables into T_FTP lists through DataTableToList, while GetFTPByUser builds
 * its model inline. Writers report success in one of two ways: as an affected-row count, where 0
 * also stands for a caught exception, or as a bool that is true only when at least one row
 * changed. Most updates, lookups and deletes match rows on the pair ftpuser and ftptype. New rows
 * get string ids made from a prefix, today's date and a random number.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Common;
using System.Data.SQLite;
using MySql.Data.MySqlClient;

namespace DAL
{
    public class DalFTPClass
    {
        /// <summary>
        /// Returns every t_ftp row as a raw DataTable, without filtering or ordering, for callers
        /// that bind the table directly.
        /// </summary>
        public static DataTable GetListAll()
        {
            string strSql = @"select * from t_ftp";
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql);
            return dt;
        }

        /// <summary>
        /// Lists the accounts of one ftptype, newest id first. AddFTP builds ids as "ftp" plus an
        /// eight-digit yyyyMMdd date plus four digits, so the descending text order puts later days
        /// first, while rows of the same day follow their random suffix rather than their insert
        /// order.
        /// </summary>
        public static List<T_FTP> GetDataList(string type)
        {
            string strSql = @"select * from t_ftp where ftptype = @ftptype order by id desc";
            SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@ftptype",type) 
                                           };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, parameters);

            return DataTableToList(dt);
        }

        //链接行集数据库
        public static List<T_FTP> GetMySQLFTPList(string type)
        {            
                // Reads the accounts of one ftptype from the helpdb schema on a local MySQL server
                // instead of the SQLite file. When anything inside the try throws, it logs the
                // exception message through PublicClass.log and returns null, not an empty list,
                // so callers must check for null.
                MySqlConnection connection = null;
                DataSet dataSet = new DataSet();
                DataTable dt = new DataTable();
                try
                {
                    string constr = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                    connection = new MySqlConnection(constr);
                    string strSql = @"select * from helpdb.t_ftp where ftptype = @ftptype";
                    MySqlParameter[] parameters = { 
                                               new MySqlParameter("@ftptype",type) 
                                           };
                    // The connection is opened before the adapter runs, and the finally block
                    // closes it whether the query returns or throws.
                    connection.Open();
                    using (MySqlCommand cmd = new MySqlCommand(strSql, connection))
                    {
                        cmd.Connection = connection;
                        cmd.Parameters.AddRange(parameters);
                        using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                        {
                            // Fill puts the result set into the first table of the DataSet, which
                            // is then handed to DataTableToList. The adapter and command are
                            // disposed by their using blocks, and the connection is closed by the
                            // finally block.
                            adapter.Fill(dataSet);
                            dt = dataSet.Tables[0];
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
                    connection.Close();
                }            

        }

        /// <summary>
        /// Filters on both ftptype and the uname column, which holds the login user recorded by
        /// AddFTP, with no ordering.
        /// </summary>
        public static List<T_FTP> GetDataList(string type,string uname)
        {
            string strSql = @"select * from t_ftp where ftptype = @ftptype and uname = @uname";
            SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@ftptype",type), 
                                               new SQLiteParameter("@uname",uname) 
                                           };
            DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, parameters);

            return DataTableToList(dt);
        }
        //DataTable转成list
        public static List<T_FTP> DataTableToList(DataTable dt)
        {
            // Maps each row to a T_FTP by column name, so the table must have the columns id,
            // ftpuser, ftppwd, ftppath, ftpqx, ftptype and uname; a missing column makes the
            // DataRow indexer throw. An empty table gives an empty list, never null, and every
            // value goes through ToString, so a DBNull cell becomes an empty string.
            List<T_FTP> modelList = new List<T_FTP>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_FTP model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Every backslash in ftppath is doubled, so a stored path C:\ftp\a comes out
                    // as C:\\ftp\\a. GetFTPByUser copies the path unchanged, so the two readers
                    // give different path text for the same row.
                    model = new T_FTP();
                    //获取ID
                    model.id = dt.Rows[n]["id"].ToString();
                    
                    //获取FTP对应的用户名
                    model.ftpuser = dt.Rows[n]["ftpuser"].ToString();
                    //获取FTP对应的密码
                    model.ftppwd = dt.Rows[n]["ftppwd"].ToString();
                    //获取FTP对应的路径
                    model.ftppath = dt.Rows[n]["ftppath"].ToString().Replace("\\","\\\\");
                    //获取FTP对应的权限
                    model.ftpqx = dt.Rows[n]["ftpqx"].ToString();
                    //获取FTP对应的类型（ftp类型或者ftp超级管理员）
                    model.ftptype = dt.Rows[n]["ftptype"].ToString();                  
                    //获取FTP对应的操作行政人员
                    model.uname = dt.Rows[n]["uname"].ToString();                  

                    modelList.Add(model);
                }
            }

            return modelList;
        }

        /// <summary>
        /// Inserts one account and returns the affected-row count, or 0 if any step throws. The
        /// uname argument is the FTP account name and goes into ftpuser, while loginuser is stored
        /// in the uname column.
        /// </summary>
        public static int AddFTP(string uname,string upwd,string upath,string uqx,string ftype,string loginuser, string ftpcreatedate = null)
        {
            Random rnd = PublicClass.rnd;
            // Random.Next excludes its upper bound, so the suffix runs from 1000 to 9998, giving
            // at most 8999 ids per day. The loop below draws again until no row has the id "ftp"
            // plus today's yyyyMMdd plus the suffix; for example, suffix 4821 gives an id ending
            // in 4821.
            int index = rnd.Next(1000, 9999);
            
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_ftp where id = @id", new SQLiteParameter("@id", "ftp" + DateTime.Now.Date.ToString("yyyyMMdd") + index)))
                    index = rnd.Next(1000, 9999);
                string strSql = @"INSERT INTO t_ftp (id, ftpuser, ftppwd, ftppath,ftpqx,ftptype,uname)VALUES (@id, @ftpuser, @ftppwd, @ftppath,@ftpqx,@ftptype,@uname)";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@id","ftp" + DateTime.Now.Date.ToString("yyyyMMdd") + index), 
                                           new SQLiteParameter("@ftpuser",uname),
                                           new SQLiteParameter("@ftppwd",upwd), 
                                           new SQLiteParameter("@ftppath",upath), 
                                           new SQLiteParameter("@ftpqx",uqx) ,
                                           new SQLiteParameter("@ftptype",ftype),
                                           new SQLiteParameter("@uname",loginuser)
                                       };

                // The insert uses the same prefix, date format and suffix as the id just checked
                // by the loop.
                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }

        public static int ModifyFTP(string uname, string upwd, string upath, string uqx, string ftype,string loginuser, string ftpcreatedate = null)
        {
            string strSql = @"update t_ftp set ftppwd=@ftppwd,ftppath=@ftppath,ftpqx=@ftpqx,uname=@uname where ftpuser = @ftpuser and ftptype=@ftptype";
            try
            {                
                SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@ftpuser",uname),
                                               new SQLiteParameter("@ftppwd",upwd), 
                                               new SQLiteParameter("@ftppath",upath), 
                                               new SQLiteParameter("@ftpqx",uqx) ,
                                               new SQLiteParameter("@ftptype",ftype),
                                               new SQLiteParameter("@uname",loginuser)
                                           };

                int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
                return result;
            }
            catch
            {
                return 0;
            }
        }

        public static bool ModifyFTP(T_FTP ftp)
        {
            string strSql = @"update t_ftp set ftpuser=@ftpuser,ftppwd=@ftppwd,ftppath=@ftppath,ftpqx=@ftpqx,uname=@uname where ftpuser = @ftpuser and ftptype=@ftptype";
            try
            {                
                SQLiteParameter[] parameters = { 
                                               new SQLiteParameter("@ftpuser",ftp.ftpuser),
                                               new SQLiteParameter("@ftppwd",ftp.ftppwd), 
                                               new SQLiteParameter("@ftppath",ftp.ftppath), 
                                               new SQLiteParameter("@ftpqx",ftp.ftpqx) ,
                                               new SQLiteParameter("@ftptype",ftp.ftptype),
                                               new SQLiteParameter("@uname",ftp.uname)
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
        /// Checks whether an account name exists within an ftptype. A caught exception also returns
        /// false, so false cannot tell absence apart from failure.
        /// </summary>
        public static bool GetFtpByUser(string ftpuser,string ftptype)
        {
            try
            {
                string strSql = @"select * from t_ftp where ftpuser = @ftpuser and ftptype=@ftptype";
                SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@ftpuser",ftpuser), 
                                           new SQLiteParameter("@ftptype",ftptype) 
                                       };

                return SQLiteHelperClass.Exists(strSql, parameters);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first row matching the account name and ftptype as a T_FTP, or null when
        /// nothing matches or the query throws. The query has no ORDER BY, so with several matches
        /// the returned row is whichever one SQLite yields first.
        /// </summary>
        public static T_FTP GetFTPByUser(string ftpuser, string ftptype)
        {
            string strSql = @"select * from t_ftp where ftpuser = @ftpuser and ftptype=@ftptype";   

            SQLiteParameter[] parameters = { 
                                            new SQLiteParameter("@ftpuser",ftpuser), 
                                            new SQLiteParameter("@ftptype",ftptype) 
                                           };

            List<T_FTP> ftplist = new List<T_FTP>();

            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strSql, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    T_FTP model = new T_FTP();
                    model.id = row["id"].ToString();
                    model.ftpuser = row["ftpuser"].ToString();
                    model.ftppwd = row["ftppwd"].ToString();
                    model.ftppath = row["ftppath"].ToString();
                    model.ftpqx = row["ftpqx"].ToString();
                    model.ftptype = row["ftptype"].ToString();
                    model.uname = row["uname"].ToString();

                    ftplist.Add(model);

                }
                return ftplist.Count > 0 ? ftplist[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
            
        }
        //根据ftpName 删除
        public static bool DeleteByFtpName(string ftpuser,string ftptype)
        {
            //要删除
            string strSql = @"delete from t_ftp where ftpuser=@ftpuser and ftptype=@ftptype"; ;
            // Deletes all rows with this account name and ftptype and returns true when at least
            // one was removed. There is no try/catch here, so an exception from the helper reaches
            // the caller.
            SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@ftpuser",ftpuser),
                                           new SQLiteParameter("@ftptype",ftptype) 
                                       };

            int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (result > 0)
            {
                return true;
            }
            //失败
            return false;
            

        }
        #region 按FTP类型删除FTP 
        /// <summary>
        /// Removes every account of the given ftptype in one statement; false means no row had that
        /// type.
        /// </summary>
        public static bool DeleteDBByType(String ftype)
        {            
            //要删除
            string strSql = @"delete from t_ftp where ftptype=@ftptype"; ;
            SQLiteParameter[] parameters = { 
                                           new SQLiteParameter("@ftptype",ftype) 
                                       };

            int result = SQLiteHelperClass.ExecuteNonQuery(strSql, parameters);
            if (result > 0)
            {
                return true;
            }
            //失败
            return false;
        }
        #endregion

        /// <summary>
        /// The type is put into the SQL text with each single quote doubled, so a value like a'b
        /// becomes 'a''b' and stays one literal, and a null type is treated as an empty string. The
        /// number comes from SQLiteHelperClass.GetScalar run on this select * statement.
        /// </summary>
        public static int GetNumRow(String type)
        {
            string strSql = @"select * from t_ftp where ftptype='"+(type ?? "").Replace("'", "''")+"'";            
            return SQLiteHelperClass.GetScalar(strSql);
        }

        /// <summary>
        /// Counts the rows of one ftptype with count(*) aliased as cou and returns the string that
        /// GetDataNum produces. Quote doubling and null handling are the same as in GetNumRow.
        /// </summary>
        public static string GetNumDataRow(String type)
        {
            string strSql = @"select count(*) as cou from t_ftp where ftptype='" + (type ?? "").Replace("'", "''") + "'";
            return SQLiteHelperClass.GetDataNum(strSql);
        }
        /// <summary>
        /// Gives the same count narrowed to one recorded login user as well, with both values
        /// quote-doubled and a null read as an empty string.
        /// </summary>
        public static string GetNumDataRow(String uname, String type)
        {
            string strSql = @"select count(*) as cou from t_ftp where uname='" + (uname ?? "").Replace("'", "''") + "' and ftptype='" + (type ?? "").Replace("'", "''") + "'";
            return SQLiteHelperClass.GetDataNum(strSql);
        }
    }
}
