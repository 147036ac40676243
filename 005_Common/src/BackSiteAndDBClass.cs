/*
 * Backs up a website folder or a MySQL database into a timestamped zip under the application's
 * Backup folder, uploads it to cloud storage, and deletes the local zip once an upload URL comes
 * back; two further methods write MySQL or SQL Server backups to a caller-chosen local path
 * instead. Both cloud methods first resolve a storage domain from the access key, secret and
 * account name, and stop with an empty string if none is returned. The MySQL paths ask the running
 * server for its install directory so they can find its mysqldump tool. Failures are logged and
 * reported as an empty string or false rather than thrown.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;

namespace Common
{
    public class BackSiteAndDBClass
    {
        /// <summary>
        /// 备份站点到七牛
        /// </summary>
        /// <param name="siteName"></param>
        /// <param name="sitePath"></param>
        /// <param name="sys_access"></param>
        /// <param name="sys_secret"></param>
        /// <param name="clouduname"></param>
        /// <returns></returns>
        public static String backupSiteToCloud(String siteName, String sitePath, String sys_access, String sys_secret, String clouduname)
        {
            try
            {
                // An empty domain ends the backup before anything is zipped or uploaded, so no
                // local files are left behind.
                String domain = CloudUtil.webBackup(sys_access, sys_secret, clouduname);
                if (String.IsNullOrEmpty(domain))
                {
                    return String.Empty;
                }
                String local_sitebackup_path = AppDomain.CurrentDomain.BaseDirectory + "\\Backup";
                if (!Directory.Exists(local_sitebackup_path))
                {
                    Directory.CreateDirectory(local_sitebackup_path);
                }
                DateTime currentTime = DateTime.Now;
                String bakfolderName = siteName + "站点备份";
                CloudUtil.createFolder(sys_access, sys_secret, domain, bakfolderName, "");
                // The seconds in the timestamp keep two backups of the same site taken a minute
                // apart from sharing a file name, e.g. "blog-" plus fourteen digits plus ".zip".
                String backupFileName = siteName + currentTime.ToString("-yyyyMMddHHmmss") + ".zip";//得到 站点名称_年月日时分秒.zip
                String backfileNamewithPath = local_sitebackup_path + "\\" + backupFileName;

                //1.得到站点路径下文件夹及文件
                ZipClass.Zip(sitePath, backfileNamewithPath);
                //2.文件存储到本地
                //3.文件打包到七牛云
                String backupurl = CloudUtil.uploadFileNoGetUrl(sys_access, sys_secret, domain, backfileNamewithPath, backupFileName, bakfolderName);
                // The local zip is removed only after a URL comes back, so a failed upload leaves
                // the archive on disk; a failed delete is ignored so the URL is still returned.
                if (!String.IsNullOrEmpty(backupurl))
                {
                    try
                    {
                        if (File.Exists(backfileNamewithPath))
                        {
                            File.Delete(backfileNamewithPath);
                        }
                    }
                    catch { }
                }
                // The uploaded file's URL is returned, or an empty string if the upload gave none.
                return backupurl;
            }
            catch (System.Exception ex)
            {
                PublicClass.log("备份站点异常：" + ex.Message);
            }
            return String.Empty;
        }

        /// <summary>
        /// 备份数据库到七牛
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="dbName"></param>
        /// <param name="sys_access"></param>
        /// <param name="sys_secret"></param>
        /// <param name="clouduname"></param>
        /// <returns></returns>
        public static String backMysqlToCloud(String username, String password, String dbName, String sys_access, String sys_secret, String clouduname)
        {
            try
            {
                // Same domain check as the site backup: without a domain nothing is dumped.
                String domain = CloudUtil.webBackup(sys_access, sys_secret, clouduname);
                if (String.IsNullOrEmpty(domain))
                {
                    return String.Empty;
                }
                String local_sitebackup_path = AppDomain.CurrentDomain.BaseDirectory + "Backup";
                if (!Directory.Exists(local_sitebackup_path))
                {
                    Directory.CreateDirectory(local_sitebackup_path);
                }
                DateTime currentTime = DateTime.Now;
                String port = PublicClass.GetMySQLPort();
                // The port is appended after the builder's output, so the connection string always
                // targets the port that GetMySQLPort reports on localhost.
                String connStr = new MySqlConnectionStringBuilder { Server = "localhost", UserID = username, Password = password }.ConnectionString + ";port='" + port + "';";
                MySqlConnection conn = null;
                String rootpath = String.Empty;
                try
                {
                    conn = new MySqlConnection(connStr);
                    conn.Open();
                    // @@basedir is the MySQL installation root, from which the mysqldump path is
                    // built below.
                    String strSql = "select @@basedir as basePath from dual ";
                    MySqlCommand cmd = new MySqlCommand(strSql);
                    cmd.Connection = conn;
                    using (MySqlDataReader read = cmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            // Only one row is expected; if more came back, the last value would
                            // win.
                            rootpath = read[0].ToString();
                        }
                        read.Close();
                    }
                }
                catch
                {
                    // Errors while querying are swallowed; the method gives up only if no base
                    // directory was read, and the finally block still closes the connection before
                    // that return.
                    if (String.IsNullOrEmpty(rootpath))
                    {
                        return String.Empty;
                    }
                }
                finally
                {
                    if (conn != null) conn.Close();
                }
                // A trailing backslash is ensured so that appending "bin\\mysqldump" forms a valid
                // path whether or not the server reported one.
                if (!rootpath.EndsWith(@"\")) rootpath += @"\";
                //备份文件路径
                String fpath = local_sitebackup_path + "\\" + dbName + currentTime.ToString("-yyyyMMddHHmm") + ".sql";
                // The dump output goes through the > redirection into the .sql path, so this is a
                // shell command line, not a plain argument list; --lock-tables=false keeps tables
                // from being locked during the dump.
                string[] array = new string[] {
  QuoteArgument(rootpath + "bin\\mysqldump")+" -u"+QuoteArgument(username)+" -p"+QuoteArgument(password)+" "+QuoteArgument(dbName)+"  --lock-tables=false  >" + QuoteArgument(fpath)
             };


                //1.先备份数据到本地
                PublicClass.Cmd(array);
                //2.数据库打包
                String backupFileName = dbName + currentTime.ToString("-yyyyMMddHHmm") + ".zip";//得到 站点名称_年月日时分秒.zip
                String backfileNamewithPath = local_sitebackup_path + "\\" + backupFileName;
                // The .sql dump is zipped and then deleted, so only the zip remains locally when
                // the upload starts.
                ZipClass.Zip(fpath, backfileNamewithPath);
                if (File.Exists(fpath))
                {
                    File.Delete(fpath);
                }
                //3.打包上传到七牛
                String bakfolderName = dbName + "数据库备份";
                // The per-database folder is requested before every upload, and the archive is
                // uploaded into it.
                CloudUtil.createFolder(sys_access, sys_secret, domain, bakfolderName, "");

                String backupurl = CloudUtil.uploadFileNoGetUrl(sys_access, sys_secret, domain, backfileNamewithPath, backupFileName, bakfolderName);
                // As with the site backup, the zip is kept when no URL comes back and a failed
                // delete is ignored.
                if (!String.IsNullOrEmpty(backupurl))
                {
                    try
                    {
                        if (File.Exists(backfileNamewithPath))
                        {
                            File.Delete(backfileNamewithPath);
                        }
                    }
                    catch { }
                }
                return backupurl;
            }
            catch (System.Exception ex)
            {
                PublicClass.log("备份数据库异常：" + ex.Message);
            }
            return String.Empty;

        }


        /// <summary>
        /// Dumps a MySQL database to a .sql file in dbpath named dbName plus a twelve-digit minute
        /// timestamp; true means the dump command was issued, not that the file was confirmed to
        /// exist.
        /// </summary>
        public static bool BakMySQLLocal(String username, String password, String dbName, String dbpath)
        {
            try
            {
                DateTime currentTime = DateTime.Now;
                String port = PublicClass.GetMySQLPort();
                String connStr = new MySqlConnectionStringBuilder { Server = "localhost", UserID = username, Password = password }.ConnectionString + ";port='" + port + "';";
                MySqlConnection conn = null;
                String rootpath = String.Empty;
                try
                {
                    conn = new MySqlConnection(connStr);
                    String strSql = "select @@basedir as basePath from dual ";
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(strSql);
                    cmd.Connection = conn;
                    using (MySqlDataReader read = cmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            rootpath = read[0].ToString();
                        }
                        read.Close();
                    }
                }
                catch
                {
                    // As in the cloud variant, a query error is fatal only when no base directory
                    // was obtained.
                    if (String.IsNullOrEmpty(rootpath))
                    {
                        return false;
                    }
                }
                finally
                {
                    if (conn != null) conn.Close();
                }
                if (!rootpath.EndsWith(@"\")) rootpath += @"\";
                //备份文件路径
                String fpath = dbpath + "\\" + dbName + currentTime.ToString("-yyyyMMddHHmm") + ".sql";
                string[] array = new string[] {
  QuoteArgument(rootpath + "bin\\mysqldump")+" -u"+QuoteArgument(username)+" -p"+QuoteArgument(password)+" "+QuoteArgument(dbName)+"  --lock-tables=false  >" + QuoteArgument(fpath)
             };
                PublicClass.Cmd(array);

                // Success is reported without checking the output file produced by the command.
                return true;
            }
            catch (System.Exception ex)
            {
                PublicClass.log("备份数据库异常：" + ex.Message);
            }
            return false;
        }


        /// <summary>
        /// Runs a full SQL Server BACKUP DATABASE of dbName to the file path dbpath under the
        /// process's Windows identity, logging the outcome and returning true only when the
        /// statement completes.
        /// </summary>
        public static bool BakMSSQLLocal(String dbName, String dbpath)
        {
            try
            {


                // "." addresses the default local instance; when a named-instance service is
                // found, the host becomes machine name plus instance name instead.
                String host = ".";
                String existedHostName = PublicClass.MSSQLServiceIsExisted("MSSQL$");
                if (!String.IsNullOrEmpty(existedHostName))
                {
                    String pcName = System.Net.Dns.GetHostName();
                    host = pcName + "\\" + existedHostName;
                }

                String conn = @"Data Source=" + host + ";Integrated Security=True";

                SqlConnection objConn = new SqlConnection(conn);

                // An empty path is rejected before any connection is opened, and the failure is
                // logged.
                if (!String.IsNullOrEmpty(dbpath))
                {


                    String sql = "";

                    // The database name and target file are passed as parameters rather than
                    // concatenated into the statement text.
                    sql = "use master;backup database @dbName to disk = @dbPath;";//完整备份语句



                    objConn.Open();
                    SqlCommand cmd = new SqlCommand(sql, objConn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // A null name is replaced with an empty string so the parameter always carries
                    // a value.
                    cmd.Parameters.AddWithValue("@dbName", (object)dbName ?? String.Empty);
                    cmd.Parameters.AddWithValue("@dbPath", dbpath);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {

                        String exStr222 = ex.Message;
                        // This matches the localized "access denied" message so the log can name a
                        // path permission problem; both branches close the connection and return
                        // false.
                        if (exStr222.Contains("拒绝访问"))
                        {
                            objConn.Close();
                            PublicClass.log("备份数据库[" + dbName + "]失败，路径被拒绝访问");
                            return false;
                        }
                        else
                        {
                            objConn.Close();
                            PublicClass.log("备份数据库[" + dbName + "]失败，" + exStr222);
                            return false;
                        }
                    }
                    objConn.Close();
                    PublicClass.log("备份数据库[" + dbName + "]成功！");
                    return true;

                }
                else
                {
                    PublicClass.log("备份数据库[" + dbName + "]失败，没有选择备份文件保存路径！");

                }

                return false; ;
            }
            catch (System.Exception ex)
            {

                PublicClass.log("备份数据库异常：" + ex.Message.ToString());
            }
            return false;


        }

        /// <summary>
        /// Wraps a value in double quotes for the dump command line after removing any quotes
        /// inside it, so ab"c becomes "abc" and null becomes "".
        /// </summary>
        private static String QuoteArgument(String value)
        {
            return "\"" + (value ?? String.Empty).Replace("\"", String.Empty) + "\"";
        }
    }
}
