/*
 * Packs a website folder or a database into a zip and then either leaves it in a local folder or
 * sends it to a cloud drive account. The cloud methods share one sequence. They resolve the remote
 * backup directory from the bind array and ensure a local Backup staging folder under the
 * application base directory. They then create a per-site or per-database remote folder, zip,
 * upload, and delete the local zip. MySQL dumps find mysqldump through the server's @@basedir and
 * the port through the Windows service's my.ini, while SQL Server backups run a BACKUP DATABASE
 * statement. Failures are mostly swallowed and reported as an empty string or false.
 */
using Common;
using Model;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Management;

namespace autostartService
{
    public class BackupUtils
    {
        /// <summary>
        /// 备份站点
        /// </summary>
        /// <param name="siteName">站点名</param>
        /// <param name="sitePath">站点物理路径</param>
        /// <param name="bind">域名绑定</param>
        /// <param name="backdb">是否备份数据库</param>
        /// <returns></returns>
        public static string backupWebsite(string siteName, string sitePath, string[] bind, string backdb)
        {
            // Declared outside the try so the catch can remove a zip that was written but not
            // uploaded.
            string zipPath = null;
            try
            {
                #region 是否备份数据库
                // Only the exact string "true" enables the dump, which uses root as the user and
                // the site name as the database name; the URL it returns is discarded. It runs
                // before the bind check below, but backupMysql checks bind itself and returns
                // empty when it is missing.
                if (!string.IsNullOrEmpty(backdb) && backdb == "true")
                {
                    string dbPwd = getDBRoot();
                    // An empty password, which getDBRoot also returns on a lookup failure, skips
                    // the dump without any log entry.
                    if (!string.IsNullOrEmpty(dbPwd))
                    {
                        backupMysql("root", dbPwd, siteName, bind);
                    }
                }
                #endregion

                // Three entries are read: bind[0] and bind[1] go to every cloud call and bind[2]
                // only to webBackup. A one- or two-element array throws on the next line, and the
                // outer catch turns that into an empty result.
                if (bind == null || bind.Length < 1) return string.Empty;
                //获取云备份目录
                string bakDir = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
                // An empty remote directory ends the backup before anything is written locally.
                if (string.IsNullOrEmpty(bakDir)) return string.Empty;
                //定义集团账户的备份目录.
                string backupDefaultPath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Backup";
                if (!Directory.Exists(backupDefaultPath))
                {
                    //如果备份文件夹不存在，则创建文件夹
                    Directory.CreateDirectory(backupDefaultPath);
                }
                DateTime dateTime = DateTime.Now;
                // One remote folder per site, named by the site name plus a fixed suffix;
                // createFolder is called on every run, and all zips for that site collect there.
                string webBakRemoteFolder = siteName + "站点备份";
                CloudUtil.createFolder(bind[0], bind[1], bakDir, webBakRemoteFolder, "");
                //压缩文件
                String zipFileName = siteName + dateTime.ToString("-yyyyMMddHHmmss") + ".zip";
                zipPath = backupDefaultPath + Path.DirectorySeparatorChar + zipFileName;
                //真正压缩备份文件
                ZipClass.Zip(sitePath, zipPath);
                //最后上传压缩好的备份文件
                string url = CloudUtil.uploadFileNoGetUrl(bind[0], bind[1], bakDir, zipPath, zipFileName, webBakRemoteFolder);
                // The local zip is removed whatever the upload returned; a failed delete is only
                // logged and does not change the returned URL.
                try
                {
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
                return url;
            }
            catch (Exception)
            {
                // Cleanup after any failure in the main path; the exception itself is neither
                // logged nor rethrown.
                try
                {
                    if (!string.IsNullOrEmpty(zipPath))
                    {
                        if (File.Exists(zipPath))
                        {
                            System.GC.Collect();//垃圾回收，释放被占用的文件资源
                            File.Delete(zipPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
            }
            finally
            { }
            // Reached only through the catch, so every failure yields an empty string.
            return string.Empty;
        }

        /// <summary>
        /// 备份站点到本地
        /// </summary>
        /// <param name="siteName">站点名</param>
        /// <param name="sitePath">站点物理路径</param>
        /// <param name="backpath">备份目录</param>
        /// <param name="backdb">是否备份数据库</param>
        /// <returns></returns>
        public static string backupWebsiteToLocal(string siteName, string sitePath, string backpath, string backdb)
        {
            try
            {
                #region 是否备份数据库
                // Same "true" switch as backupWebsite, but the dump is written into backpath next
                // to the site zip, and the success flag it returns is not used.
                if (!string.IsNullOrEmpty(backdb) && backdb == "true")
                {
                    string dbPwd = getDBRoot();
                    if (!string.IsNullOrEmpty(dbPwd))
                    {
                        bool success = BakMySQLLocal("root", dbPwd, siteName, backpath);
                    }
                }
                #endregion

                //压缩文件
                DateTime dateTime = DateTime.Now;
                // Timestamp to the minute only, unlike the cloud path, so two runs within one
                // minute produce the same file name.
                String zipFileName = siteName + dateTime.ToString("-yyyyMMddHHmm") + ".zip";
                // No directory is created for backpath here; it is used exactly as passed.
                string zipPath = backpath + Path.DirectorySeparatorChar + zipFileName;
                //真正压缩备份文件
                ZipClass.Zip(sitePath, zipPath);
                // Returns only the file name, not the full path; callers combine it with backpath
                // themselves.
                return zipFileName;
            }
            catch (Exception e)
            {
                PublicClass.log("定时备份站点异常:" + e.Message.ToString());
            }
            finally
            { }
            // An empty string signals a failure that has already been logged.
            return string.Empty;
        }


        /// <summary>
        /// 备份站点到本地
        /// </summary>
        /// <param name="siteName">站点名</param>
        /// <param name="sitePath">站点物理路径</param>
        /// <param name="backpath">备份目录</param>
        /// <returns></returns>
        public static string backupSiteToLocal(string siteName, string sitePath,string backpath)
        {
            //压缩文件
            DateTime dateTime = DateTime.Now;
            // Minute precision as in backupWebsiteToLocal: site "shop" gives "shop-" plus twelve
            // digits and ".zip".
            String zipFileName = siteName + dateTime.ToString("-yyyyMMddHHmm") + ".zip";
            string zipPath = backpath + Path.DirectorySeparatorChar + zipFileName;
            // Only the zip step is guarded, and no database is dumped on this path.
            try
            {
                //真正压缩备份文件
                ZipClass.Zip(sitePath, zipPath);
            }
            catch (Exception e)
            {
                PublicClass.log("定时备份站点异常:" + e.Message.ToString());
                return string.Empty;
            }
            return zipFileName;
        }

        /// <summary>
        /// 备份站点到指定账号云盘
        /// </summary>
        /// <param name="siteName">站点名</param>
        /// <param name="sitePath">站点物理路径</param>
        /// <param name="bind">域名绑定</param>
        /// <returns></returns>
        public static string backupSiteToCloud(string siteName, string sitePath, string[] bind)
        {
            // Starts empty, so any failure before the upload returns an empty string; once the
            // upload has returned, its value is kept because the delete below has its own catch.
            string fileUrl = string.Empty;
            try
            {
                // Same three-entry bind layout as backupWebsite; a shorter array ends in the
                // silent outer catch.
                if (bind == null || bind.Length < 1) return string.Empty;
                //获取云备份目录
                string bakDir = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
                if (string.IsNullOrEmpty(bakDir)) return string.Empty;
                //定义集团账户的备份目录.
                string backupDefaultPath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Backup";
                if (!Directory.Exists(backupDefaultPath))
                {
                    //如果备份文件夹不存在，则创建文件夹
                    Directory.CreateDirectory(backupDefaultPath);
                }
                DateTime dateTime = DateTime.Now;
                string webBakRemoteFolder = siteName + "站点备份";
                CloudUtil.createFolder(bind[0], bind[1], bakDir, webBakRemoteFolder, "");
                //压缩文件
                String zipFileName = siteName + dateTime.ToString("-yyyyMMddHHmmss") + ".zip";
                string zipPath = backupDefaultPath + Path.DirectorySeparatorChar + zipFileName;
                //真正压缩备份文件
                ZipClass.Zip(sitePath, zipPath);
                //最后上传压缩好的备份文件
                fileUrl = CloudUtil.uploadFileNoGetUrl(bind[0], bind[1], bakDir, zipPath, zipFileName, webBakRemoteFolder);
                // The local staging zip is removed after upload, and a failed delete is only
                // logged.
                try
                {
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
            }
            catch
            { }
            // Every failure on this path gives an empty string, and none is logged.
            return fileUrl;
        }

        /// <summary>
        /// 获取系统设置库的root密码
        /// </summary>
        /// <returns></returns>
        public static string getRoot()
        {
            // dbconf.txt sits directly in the application base directory; its text is trimmed, so
            // a trailing newline in the file does not reach the decryption.
            string dbconf = (System.AppDomain.CurrentDomain.BaseDirectory) + "dbconf.txt";
            // A missing file gives null here, whereas getDBRoot gives an empty string on failure.
            if (File.Exists(dbconf))
            {
                string content = File.ReadAllText(dbconf, Encoding.UTF8).Trim();
                // DESEncrypt.Decrypt receives the trimmed file text and a fixed key, and its
                // output is returned unchanged.
                content = DESEncrypt.Decrypt(content, "changeme");
                return content;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取数据库密码根密码
        /// </summary>
        /// <returns></returns>
        public static string getDBRoot()
        {
            try
            {
                // Reads the settings record with the fixed id "sys1001"; a null record throws on
                // the next line, and that or any lookup error is caught.
                T_SystemSet set = BLL.BLLSystemSetClass.GetEntityByID("sys1001");
                return set.sys_root;
            }
            catch
            {
                // Callers treat an empty string as "no password" and skip the database dump.
                return "";
            }
        }

        /// <summary>
        /// 命令行参数中不能含有引号或换行
        /// </summary>
        private static bool IsSafeCmdArgument(string value)
        {
            // Null is accepted. A double quote or line break is rejected because every value is
            // later wrapped in double quotes inside the mysqldump command line: "abc" passes,
            // while a value containing a quote fails.
            return value == null || value.IndexOfAny(new char[] { '"', '\r', '\n' }) < 0;
        }

        /// <summary>
        /// MYSQL数据库备份到本地.
        /// </summary>
        public static bool BakMySQLLocal(string username, string password, string dbName, string dbpath)
        {
            try
            {
                string backupPath = dbpath;
                //DateTime
                DateTime dateTime = DateTime.Now;

                // The port comes from the MySQL service's my.ini, with 3306 as the fallback.
                string Port = GetMySQLPort();
                // The builder formats server, user and password, and the port is appended
                // afterwards as a separate key.
                string connStr = new MySqlConnectionStringBuilder { Server = "localhost", UserID = username, Password = password }.ConnectionString + ";port='" + Port + "';";
                MySqlConnection conn = null;
                string BaseDir = string.Empty;
                try
                {
                    conn = new MySqlConnection(connStr);

                    // @@basedir is the MySQL install directory, and bin\mysqldump is located below
                    // it.
                    string strSql = "select @@basedir as basePath from dual ";
                    MySqlCommand cmd = new MySqlCommand(strSql);
                    cmd.Connection = conn;
                    conn.Open();
                    using (MySqlDataReader sqldr = cmd.ExecuteReader())
                    {
                        // BaseDir is set only inside this loop, so it stays empty if the query
                        // returns no row.
                        while (sqldr.Read())
                        {
                            BaseDir = sqldr[0].ToString();
                        }
                        sqldr.Close();
                    }
                }
                catch
                {
                    // An exception that leaves BaseDir empty, such as a refused connection or a
                    // bad password, aborts with false; one raised after the read lets the backup
                    // continue.
                    if (string.IsNullOrEmpty(BaseDir))
                        return false;
                }
                finally
                {
                    // conn is assigned before anything in the try can fail except the constructor,
                    // which leaves it null.
                    if (conn != null) conn.Close();
                }
                // A quote or line break in the user, password or database name aborts before the
                // command line is built.
                if (!IsSafeCmdArgument(username) || !IsSafeCmdArgument(password) || !IsSafeCmdArgument(dbName))
                    return false;
                // Ensures bin\mysqldump is appended as a subfolder; an empty BaseDir becomes just
                // "\".
                if (!BaseDir.EndsWith(@"\")) BaseDir += @"\";
                //备份后sql文件位置
                string backupFilePath = backupPath + Path.DirectorySeparatorChar + dbName + dateTime.ToString("-yyyyMMddHHmm") + ".sql";
                // One command line: the quoted mysqldump path, then -u and -p each followed
                // directly by a quoted value, then the quoted database name and
                // --lock-tables=false. The redirect '>' to the quoted .sql path is part of the
                // string; database "shop" gives "shop-" plus twelve digits and ".sql" in dbpath.
                string[] cmds = { @"""" + BaseDir + @"bin\mysqldump"" -u" + "\"" + username + "\"" + " -p" + "\"" + password + "\"" + " " + "\"" + dbName + "\"" + " --lock-tables=false >" + "\"" + backupFilePath + "\"" };
                PublicClass.Cmd(cmds);
                // true means only that the command was handed to PublicClass.Cmd; the dump's
                // outcome and the .sql file are not checked here.
                return true;
            }
            catch
            {

            }
            // Reached when anything outside the inner query block throws.
            return false;
        }

        /// <summary>
        /// 备份mysql
        /// </summary>
        public static string backupMysql(string username, string password, string dbName, string[] bind)
        {
            // Declared outside the try so the finally can delete both files; File.Exists returns
            // false for null, so a failure before they are assigned simply skips those deletes.
            string backupFilePath = null, zipPath = null;
            try
            {
                // Same three-entry bind layout as the site backups.
                if (bind == null || bind.Length < 1) return string.Empty;
                //获取云备份目录
                string bakDir = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
                if (string.IsNullOrEmpty(bakDir)) return string.Empty;
                //定义集团账户的备份目录
                string backupDefaultPath = AppDomain.CurrentDomain.BaseDirectory + "Backup";
                if (!Directory.Exists(backupDefaultPath))
                {
                    //如果备份文件夹不存在，则创建文件夹
                    Directory.CreateDirectory(backupDefaultPath);
                }
                DateTime dateTime = DateTime.Now;
                string Port = GetMySQLPort();
                // Same connection string and @@basedir lookup as BakMySQLLocal.
                string connStr = new MySqlConnectionStringBuilder { Server = "localhost", UserID = username, Password = password }.ConnectionString + ";port='" + Port + "';";
                MySqlConnection conn = null;
                string BaseDir = string.Empty;
                try
                {
                    conn = new MySqlConnection(connStr);
                    string strSql = "select @@basedir as basePath from dual ";
                    MySqlCommand cmd = new MySqlCommand(strSql);
                    cmd.Connection = conn;
                    conn.Open();
                    using (MySqlDataReader sqldr = cmd.ExecuteReader())
                    {
                        while (sqldr.Read())
                        {
                            BaseDir = sqldr[0].ToString();
                        }
                        sqldr.Close();
                    }
                }
                catch
                {
                    // Fails only if the base directory was never read, as in BakMySQLLocal.
                    if (string.IsNullOrEmpty(BaseDir))
                        return string.Empty;
                }
                finally
                {
                    if (conn != null) conn.Close();
                }

                if (!IsSafeCmdArgument(username) || !IsSafeCmdArgument(password) || !IsSafeCmdArgument(dbName))
                    return string.Empty;
                if (!BaseDir.EndsWith(@"\")) BaseDir += @"\";
                //备份后sql文件位置
                //mysql备份文件不再用年月日时分秒
                backupFilePath = backupDefaultPath + Path.DirectorySeparatorChar + dbName + dateTime.ToString("-yyyyMMddHHmm") + ".sql";
                // Same mysqldump command as BakMySQLLocal, but the output goes to the local Backup
                // folder.
                string[] cmds = { @"""" + BaseDir + @"bin\mysqldump"" -u" + "\"" + username + "\"" + " -p" + "\"" + password + "\"" + " " + "\"" + dbName + "\"" + " --lock-tables=false >" + "\"" + backupFilePath + "\"" };
                PublicClass.Cmd(cmds);
                //压缩文件
                string zipFileName = dbName + dateTime.ToString("-yyyyMMddHHmm") + ".zip";
                zipPath = backupDefaultPath + Path.DirectorySeparatorChar + zipFileName;
                //真正压缩备份文件
                ZipClass.Zip(backupFilePath, zipPath);
                //删除sql文件
                if (File.Exists(backupFilePath))
                {
                    // The .sql file is removed once zipped; only the zip is uploaded.
                    File.Delete(backupFilePath);
                }
                // One remote folder per database, separate from the site folder that holds site
                // zips.
                string webBakRemoteFolder = dbName + "数据库备份";
                CloudUtil.createFolder(bind[0], bind[1], bakDir, webBakRemoteFolder, "");
                //最后上传压缩好的备份文件
                string url = CloudUtil.uploadFileNoGetUrl(bind[0], bind[1], bakDir, zipPath, zipFileName, webBakRemoteFolder);
                // On success the zip is deleted here, and the finally below then finds nothing
                // left.
                try
                {
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
                // The finally still runs after this return.
                return url;
            }
            catch
            { }
            finally
            {
                //备份失败时也删除本地的sql和压缩文件
                try
                {
                    // Runs on success and failure alike, so neither the .sql nor the .zip stays in
                    // the Backup folder.
                    if (File.Exists(backupFilePath))
                    {
                        File.Delete(backupFilePath);
                    }
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
            }
            // Reached only after the empty catch has swallowed an exception.
            return string.Empty;
        }

        /// <summary>
        /// 备份mssql
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public static string backupMssql(string username, string password, string dbName, string[] bind)
        {
            try
            {
                // Same three-entry bind layout as the other cloud methods.
                if (bind == null || bind.Length < 1) return string.Empty;
                //获取云备份目录
                string bakDir = CloudUtil.webBackup(bind[0], bind[1], bind[2]);
                if (string.IsNullOrEmpty(bakDir)) return string.Empty;
                //定义集团账户的备份目录
                string backupDefaultPath = AppDomain.CurrentDomain.BaseDirectory + "Backup";
                if (!Directory.Exists(backupDefaultPath))
                {
                    //如果备份文件夹不存在，则创建文件夹
                    Directory.CreateDirectory(backupDefaultPath);
                }
                DateTime dateTime = DateTime.Now;
                //备份后bak文件位置
                string backupFilePath = backupDefaultPath + Path.DirectorySeparatorChar + dbName + ".bak";
                // BACKUP ... TO DISK is written by the database server process, not this one. The
                // file is therefore created empty first, and the local "Users" group is given full
                // control over it.
                if (!File.Exists(backupFilePath))
                {
                    File.WriteAllText(backupFilePath, string.Empty);
                    FileInfo fileInfo = new FileInfo(backupFilePath);
                    System.Security.AccessControl.FileSecurity fileSecurity = fileInfo.GetAccessControl();
                    fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Users", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    fileInfo.SetAccessControl(fileSecurity);
                }
                // "server=." targets the default local instance with SQL authentication. The ??
                // applies to the whole concatenated string, which is never null, so a null
                // password just contributes nothing.
                string connStr = "server=.;database=master;uid=" + username + ";pwd=" + password ?? "";
                SqlConnection conn = new SqlConnection(connStr);
                // The database name and the target path are passed as parameters rather than being
                // spliced into the statement text.
                string strSql = @"BACKUP DATABASE @dbName TO DISK = @backupFilePath ";
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(strSql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@dbName", dbName);
                    cmd.Parameters.AddWithValue("@backupFilePath", backupFilePath);
                    int responses = cmd.ExecuteNonQuery();
                }
                catch
                {
                    // Any open or backup error returns empty, and the empty .bak created above
                    // stays in the Backup folder.
                    return string.Empty;
                }
                finally
                {
                    // Runs whether the backup statement succeeded or not.
                    conn.Close();
                }
                //压缩文件
                String zipFileName = dbName + dateTime.ToString("-yyyyMMddHHmm") + ".zip";
                string zipPath = backupDefaultPath + Path.DirectorySeparatorChar + zipFileName;
                //真正压缩备份文件
                ZipClass.Zip(backupFilePath, zipPath);
                //删除bak文件
                if (File.Exists(backupFilePath))
                {
                    // The .bak is deleted once zipped; only the zip is uploaded.
                    File.Delete(backupFilePath);
                }
                string webBakRemoteFolder = dbName + "数据库备份";
                CloudUtil.createFolder(bind[0], bind[1], bakDir, webBakRemoteFolder, "");
                //最后上传压缩好的备份文件
                string url = CloudUtil.uploadFileNoGetUrl(bind[0], bind[1], bakDir, zipPath, zipFileName, webBakRemoteFolder);
                // The local zip is removed after upload, and a failed delete is only logged.
                try
                {
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                }
                catch (Exception e)
                {
                    PublicClass.log("删除压缩备份文件异常:" + e.Message.ToString());
                }
                return url;
            }
            catch
            {

            }
            finally
            { }

            // Any exception outside the backup statement ends here with an empty string.
            return string.Empty;
        }

        /// <summary>
        /// 获取mysql服务的端口.
        /// </summary>
        /// <returns></returns>
        public static string GetMySQLPort()
        {
            // The default MySQL port, returned whenever the service or its my.ini cannot be read.
            string port = "3306";
            try
            {
                string path = GetServicePathStatic("mysql");
                // A path without "\bin", including the empty string returned when no service
                // matches, gives -1; Substring then throws and the catch returns "3306".
                int index = path.LastIndexOf(@"\bin", StringComparison.OrdinalIgnoreCase);
                // Service path C:\mysql\bin\mysqld.exe becomes install folder C:\mysql and config
                // file C:\mysql\my.ini.
                path = path.Substring(0, index) + @"\my.ini";
                bool isExists = File.Exists(path);
                if (isExists)
                {
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);
                    string content = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                    fs.Close();
                    fs.Dispose();
                    // Split on \n only, so lines from a CRLF file keep a trailing \r, which is
                    // trimmed below.
                    string[] stringArray = content.Split("\n".ToCharArray());
                    for (int i = 0; i < stringArray.Length; i++)
                    {
                        // The first line containing "port=" wins, with no check for sections or
                        // comment markers, and a line written "port = 3307" with spaces does not
                        // match.
                        if (stringArray[i].Contains("port="))
                        {
                            // Takes everything after "port=": "port=3307\r" becomes "3307" after
                            // the trim.
                            port = stringArray[i].Substring(stringArray[i].IndexOf("port=") + 5);
                            port = port.TrimEnd(new char[] { '\r' }).TrimEnd(new char[] { '\n' });
                            break;
                        }
                    }
                }
                return port;
            }
            catch
            {
                // Any read or parse error also falls back to the default.
                return "3306";
            }
            finally
            { }
        }

        public static string GetServicePathStatic(string name)
        {
            try
            {
                // WQL query on Win32_Service by exact name; backslashes and single quotes are
                // escaped for the WQL string literal, and a null name is treated as empty.
                string strQuery = string.Format("Select Name, PathName from Win32_Service where Name='{0}'", (name ?? "").Replace("\\", "\\\\").Replace("'", "\\'"));
                ManagementObjectSearcher mcSearcher = new ManagementObjectSearcher(strQuery);
                // Returns the PathName of the first matching service; a null PathName throws on
                // ToString and ends in the empty result.
                foreach (ManagementObject mo in mcSearcher.Get())
                {
                    string serviceName = mo["Name"].ToString();
                    string PathName = mo["PathName"].ToString();
                    return PathName;
                }
            }
            catch
            {
            }
            // Empty when no service matches or the WMI query throws.
            return "";
        }
    }
}
