/*
 * Static helpers for an update tool, with no shared state: database calls pass straight to
 * DBHelperClass, HTTP downloads are copied to disk, and Windows services are checked for a running
 * state. The IIS helpers work as a chain: sitepath asks getWebSiteNum for the metabase key of the
 * site whose display name matches, opens that w3svc entry, and has GetWebsitePhysicalPath read the
 * Path of its ROOT virtual directory. Failures in the IIS helpers are written through log, which
 * appends to one file per day under C:\log.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using Microsoft.Win32;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.DirectoryServices;


namespace Setup_update
{
   public class PublicClass
    {
        /// <summary>
        /// 数据库操作
        /// </summary>
        /// <param name="strsql"></param>
        /// <returns></returns>
        public static int OperationDB(string strsql)
        {
            return DBHelperClass.ExecuteNonQuery(strsql);
        }

        /// <summary>
        /// 检查数据表是否存在
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public static bool IsTableExist(string tablename)
        {
            return DBHelperClass.IsTableExist(tablename);
        }

        public static bool IsTableColExist(string tablename, string colName)
        {
            return DBHelperClass.IsTableColExist(tablename, colName);
        }

        /// <summary>
        /// Despite the name, this returns the int from DBHelperClass.GetScalar for the given query,
        /// not a boolean.
        /// </summary>
        public static int IsTableDataExist(string sql)
        {
            return DBHelperClass.GetScalar(sql);
        }

        /// <summary>
        /// 下载文件-老方法
        /// </summary>
        /// <param name="fileurl"></param>
        /// <param name="filesavepath"></param>
        public static void DownloadFile1(string fileurl, string filesavepath)
        {
            // Any failure is swallowed, including a failed HTTP status from GetResponse, so the
            // caller gets no signal; NetDownloadFile1 reports the outcome as a bool instead.
            try
            {
                string fileMlPath = filesavepath.Substring(0, filesavepath.LastIndexOf("\\") + 1);
                if (!System.IO.Directory.Exists(fileMlPath))
                {
                    System.IO.Directory.CreateDirectory(fileMlPath);
                }
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(fileurl);
                using (System.Net.HttpWebResponse myrp = (System.Net.HttpWebResponse)myReq.GetResponse())
                using (System.IO.Stream st = myrp.GetResponseStream())
                using (System.IO.Stream so = new System.IO.FileStream(filesavepath, System.IO.FileMode.Create))
                {
                    long totalBytes = myrp.ContentLength;
                    long totalDownloadedByte = 0;
                    byte[] by = new byte[1024];
                    // Reads until Read returns 0 at end of stream. Each pass writes only osize
                    // bytes, because a read may fill less than the buffer.
                    int osize = st.Read(by, 0, (int)by.Length);
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        so.Write(by, 0, osize);
                        osize = st.Read(by, 0, (int)by.Length);

                    }
                    so.Close();
                    st.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 下载文件-新方法--内网环境
        /// </summary>
        /// <param name="fileurl"></param>
        /// <param name="filesavepath"></param>
        public static bool NetDownloadFile1(string fileurl, string filesavepath)
        {
            try
            {
                string fileMlPath = filesavepath.Substring(0, filesavepath.LastIndexOf("\\") + 1);
                if (!System.IO.Directory.Exists(fileMlPath))
                {
                    System.IO.Directory.CreateDirectory(fileMlPath);
                }
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(fileurl);
                // The 3000 ms limit covers GetResponse. Reading the body falls under
                // ReadWriteTimeout, which is left at its default.
                myReq.Timeout = 3000;
                using (System.Net.HttpWebResponse myrp = (System.Net.HttpWebResponse)myReq.GetResponse())
                using (System.IO.Stream st = myrp.GetResponseStream())
                using (System.IO.Stream so = new System.IO.FileStream(filesavepath, System.IO.FileMode.Create))
                {
                    long totalBytes = myrp.ContentLength;
                    long totalDownloadedByte = 0;
                    // Uses a 10 KB buffer, where DownloadFile1 uses 1 KB; the copy loop is
                    // otherwise the same.
                    byte[] by = new byte[10240];
                    int osize = st.Read(by, 0, (int)by.Length);
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        so.Write(by, 0, osize);
                        osize = st.Read(by, 0, (int)by.Length);

                    }
                    so.Close();
                    st.Close();
                }
                // True is returned only after the whole response stream has been copied. Any
                // exception, whether from the folder, the request or the write, gives false.
                return true;
            }
            catch(System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取站点目录
        /// </summary>
        /// <param name="sitename"></param>
        /// <returns></returns>
        public static string sitepath(string sitename)
        {
            string path = "";
            try
            {
                // An empty key comes back when no site has the given name; the error is then
                // logged and "" returned.
                string siteNum = getWebSiteNum(sitename);
                // The using disposes the site entry once its ROOT path has been read.
                using (DirectoryEntry root = new DirectoryEntry(string.Format("IIS://localhost/w3svc/{0}", siteNum)))
                    path = GetWebsitePhysicalPath(root);
                


            }
            catch (Exception ef)
            {
                log("获取站点路径：" + ef.Message.ToString());
            }
            return path;
        }

        /// <summary>
        /// 查询IIS中站点的编号
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public static string getWebSiteNum(string siteName)
        {
            try
            {
                using (DirectoryEntry w3svc = new DirectoryEntry("IIS://localhost/w3svc"))
                {
                    // Only IIsWebServer children are sites. Their ServerComment property holds the
                    // name shown in IIS, and the match with siteName is case-sensitive.
                    foreach (DirectoryEntry e in w3svc.Children)
                    {
                        if (e.SchemaClassName == "IIsWebServer")
                        {
                            if (e.Properties["ServerComment"].Value != null)
                            {
                                string key = e.Properties["ServerComment"].Value.ToString();
                                if (key.Equals(siteName))
                                {
                                    return e.Name;
                                }
                            }
                        }
                    }
                }
                // No match and any exception both give an empty string; only the exception is
                // logged.
                return string.Empty;
            }
            catch (Exception ef)
            {
                log("获取站点编号：" + ef.Message.ToString());
                return string.Empty;
            }

        }

        /// <summary>
        /// 查询IIS中站点路径
        /// </summary>
        /// <param name="rootEntry"></param>
        /// <returns></returns>
        public static string GetWebsitePhysicalPath(DirectoryEntry rootEntry)
        {
            string path = "";
            // Every child entry is disposed after it is checked. The name test ignores case, and
            // if several entries match, the last one wins.
            foreach (DirectoryEntry e in rootEntry.Children)
            using (e)
            {
                if (e.SchemaClassName == "IIsWebVirtualDir" && e.Name.ToLower() == "root")
                {
                    // A ROOT entry without a Path value gives "". So does a site with no ROOT
                    // entry.
                    if (e.Properties["Path"].Value != null)
                    {
                        path = e.Properties["Path"].Value.ToString();

                    }
                    else
                    {
                        path = "";
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="message"></param>
        public static void log(string message)
        {
            try
            {
                // The folder is created on first use, and FileMode.Append below creates the day's
                // file if it is missing.
                if (!Directory.Exists("C:\\log"))
                {
                    Directory.CreateDirectory("C:\\log");
                }
                // Each day gets its own file named by date, e.g. C:\log\yyyy-MM-dd.log. Each entry
                // is one line such as "[14:05:09] message".
                string filePath = string.Format("{0}\\{1}.log", "C:\\log", DateTime.Now.ToString("yyyy-MM-dd"));
                FileStream fs = new FileStream(filePath, FileMode.Append);
                string tempMessage = string.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), message);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(tempMessage);
                sw.Flush();
                // Closing the writer also closes the underlying FileStream. All errors are
                // swallowed, so logging never throws into the caller.
                sw.Close();
                sw.Dispose();
            }
            catch
            {
            }

        }

        /// <summary>
        /// 判断服务是否启动
        /// </summary>
        /// <param name="servername"></param>
        /// <returns></returns>
        public static bool IsServiceStartx(string servername)
        {
            try
            {
                ServiceController[] ste = System.ServiceProcess.ServiceController.GetServices();//创建一个services数组，并将系统的所有服务列入其中
                bool ifStart = false;
                for (int i = 0; i < ste.Length; i++)
                {
                    // Names are upper-cased on both sides, so the match ignores case. The loop
                    // stops at the first running match. The method returns false if the service is
                    // missing, stopped, or the lookup throws.
                    if (ste[i].ServiceName.ToUpper().Equals(servername.ToUpper()))
                    {
                        if (ste[i].Status == ServiceControllerStatus.Running)
                        {
                            ifStart = true;
                            break;
                        }
                    }

                }
                return ifStart;
            }
            catch
            {
                return false;
            }
        }

    }
}
