/*
 * Static helpers for a Windows web-server management tool. They cover four jobs: reading IIS site
 * configuration, downloading files, editing PHP-style ini text files, and installing runtime
 * packages. Each installer method first downloads its executable through a chain of fallback
 * downloads, then builds a shell command line with quoted path segments and hands it to Cmd.
 * NetDownloadFile reports failure as false, so it drives the next fallback step; DownloadFile
 * throws instead. The IP helpers either scrape a public lookup page or read request server
 * variables, and the zip helper wraps a SharpZipLib stream. No fields are shared: every method is
 * static and depends only on its arguments, files, the registry, app settings or the current HTTP
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Security;
using ICSharpCode.SharpZipLib.Zip;
using System.Timers;
using Microsoft.Web.Administration;

namespace Common
{
    public partial class PublicClass
    {
        /// <summary>
        /// 获取IIS7.0以上的虚拟目录名称集合
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public static List<string> getIIS7FtpVirtualDirectory(string siteName)
        {
            // Returns the paths of the virtual directories under the root application of the named
            // site, excluding the root "/" itself. A site with entries "/", "/ftp1" and "/logs"
            // yields ["/ftp1", "/logs"]. The result is null when the site is not found or any step
            // throws, and an empty list when the site exists but has only the root directory.
            List<string> returnDate = null;
            try
            {
                // ServerManager reads the server's applicationHost configuration. The using block
                // disposes it on every path, including when the catch below swallows an exception.
                using (ServerManager sm = new ServerManager())
                {
                    Configuration config = sm.GetApplicationHostConfiguration();
                    ConfigurationSection sitesSection = config.GetSection("system.applicationHost/sites");
                    ConfigurationElementCollection sitesCollection = sitesSection.GetCollection();
                    // 获取指定的站点
                    ConfigurationElement siteElement = FindElement(sitesCollection, "site", "name", siteName);
                    // The list is created only once the site is found, which lets callers tell "no
                    // such site" (null) apart from "no virtual directories" (empty list).
                    if (siteElement != null)
                    {
                        returnDate = new List<string>();
                        // 获取指定的站点下的应用程序集合
                        ConfigurationElementCollection sitesCollection2 = siteElement.GetCollection();
                        // 获取指定的应用程序
                        ConfigurationElement applicationElement = FindElement(sitesCollection2, "application", "path", "/");
                        // If the site has no application whose path is "/", applicationElement is
                        // null and this call throws. The catch then turns the whole result into
                        // null.
                        ConfigurationElementCollection sitesCollection3 = applicationElement.GetCollection();
                        foreach (var item in sitesCollection3)
                        {
                            // The root virtual directory of the root application always has path
                            // "/"; only the non-root entries are collected.
                            if (item.Attributes["path"].Value.ToString() == "/")
                            {
                            }
                            else
                            {
                                returnDate.Add(item.Attributes["path"].Value.ToString());
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, whether configuration access, a missing attribute or a null
                // element, collapses to null, and no error detail is kept.
                returnDate = null;
            }
            return returnDate;
        }


        /// <summary>
        /// Streams the HTTP response at fileurl into filesavepath, creating the target directory
        /// first. It uses the default request timeout and a 1 KB buffer. Any failure propagates to
        /// the caller, which is why the installer fallbacks use it as the last resort.
        /// </summary>
        public static void DownloadFile(string fileurl, string filesavepath)
        {
            try
            {
                // Everything up to and including the last backslash is taken as the directory. A
                // path with no backslash gives an empty string here, and CreateDirectory rejects
                // that, so callers must pass a path that contains a backslash.
                string filepath = filesavepath.Substring(0, filesavepath.LastIndexOf("\\") + 1);
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                }
                HttpWebRequest myrq = (HttpWebRequest)HttpWebRequest.Create(fileurl);
                HttpWebResponse myrp = (HttpWebResponse)myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                Stream st = myrp.GetResponseStream();
                // FileMode.Create overwrites any existing file at the target path.
                Stream so = new FileStream(filesavepath, FileMode.Create);
                try
                {
                    long totalDownloadedByte = 0;
                    // Chunks are copied until Read returns 0, which marks the end of the response
                    // body.
                    byte[] by = new byte[1024];
                    int osize = st.Read(by, 0, (int)by.Length);
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        so.Write(by, 0, osize);
                        osize = st.Read(by, 0, (int)by.Length);
                    }
                }
                finally
                {
                    so.Close();
                    st.Close();
                    myrp.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same download as DownloadFile, but with a 3000 ms request timeout and a 10 KB buffer. It
        /// returns true on success and false on any exception, including directory creation
        /// failures. The installers use the false result to move on to their next download source.
        /// </summary>
        public static bool NetDownloadFile(string fileurl, string filesavepath)
        {
            try
            {
                string filepath = filesavepath.Substring(0, filesavepath.LastIndexOf("\\") + 1);
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                }

                HttpWebRequest myrq = (HttpWebRequest)HttpWebRequest.Create(fileurl);
                // HttpWebRequest.Timeout is in milliseconds and covers getting the response. A
                // slow or unreachable primary host therefore fails after about three seconds.
                myrq.Timeout = 3000;
                HttpWebResponse myrp = (HttpWebResponse)myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                Stream st = myrp.GetResponseStream();
                Stream so = new FileStream(filesavepath, FileMode.Create);
                try
                {
                    long totalDownloadedByte = 0;
                    byte[] by = new byte[1024 * 10];
                    int osize = st.Read(by, 0, (int)by.Length);
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        so.Write(by, 0, osize);
                        osize = st.Read(by, 0, (int)by.Length);
                    }
                }
                finally
                {
                    so.Close();
                    st.Close();
                    myrp.Close();
                }
                // True is reached only after the whole body has been written and all three streams
                // closed.
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }


        /// <summary>
        /// Replaces every "zzidcpath" placeholder in the text file at path with a php folder under
        /// the webroot of the drive that getDisk reports. Exceptions are logged, not thrown.
        /// </summary>
        public static void replaceIni(string path)
        {
            // Only the first character of getDisk's result is kept as the drive letter. If getDisk
            // returns "D:\", act becomes "D:\webroot\zzidcconf\".
            string act = getDisk().Substring(0, 1);
            act += ":\\webroot\\zzidcconf\\";
            try
            {
                string itemHtml = "";
                System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader texts = new System.IO.StreamReader(file);
                itemHtml = texts.ReadToEnd();
                // With act = "D:\webroot\zzidcconf\", each placeholder becomes
                // "D:\webroot\zzidcconf\php\".
                itemHtml = itemHtml.Replace("zzidcpath", act + "php\\");
                texts.Close();
                file.Close();
                // The file is read fully and closed before it is reopened for writing, so the read
                // and write handles never overlap.
                System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Write);
                StreamWriter sw = new System.IO.StreamWriter(stream);
                // WriteLine appends a line terminator after the replaced content.
                sw.WriteLine(itemHtml);
                sw.Close();
                stream.Close();
            }
            catch (Exception e)
            {
                log("replaceIni异常：" + e.Message.ToString());
            }
        }
        /// <summary>
        /// Comments out every line of the ini file that mentions php_opcache, matched
        /// case-insensitively, by prefixing a semicolon. All other lines are kept, and every line
        /// is rewritten with CRLF endings. There is no try block, so I/O errors reach the caller.
        /// </summary>
        public static void EditiniFile(string path)
        {
            System.IO.FileStream fs = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            string item = sr.ReadLine();
            StringBuilder sb = new StringBuilder();
            while (item != null)
            {
                // A line already starting with ';' that mentions php_opcache gets a second
                // semicolon; the check does not look for an existing prefix.
                if (item.ToLower().Contains("php_opcache"))
                {
                    sb.Append(";" + item + "\r\n");
                }
                else
                {
                    // ReadLine strips the original line ending, so every line is rewritten with
                    // "\r\n" whatever the file used before.
                    sb.Append(item + "\r\n");
                }
                item = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            // The whole rewritten text is built in memory before the file is reopened for writing,
            // so the reader is closed first.
            System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Write);
            StreamWriter sw = new System.IO.StreamWriter(stream);
            sw.Write(@sb.ToString());
            sw.Close();
            fs.Close();

        }
        /// <summary>
        /// Replaces the "zzidcpath" placeholder with the file's own path minus its last six
        /// characters. For "C:\x\my.ini" the replacement is "C:\x\". Any failure, including a path
        /// shorter than six characters, is silently ignored.
        /// </summary>
        public static void replacemyIni(string path)
        {
            try
            {
                // The fixed six-character cut assumes a six-character file name such as "my.ini";
                // longer names leave part of the name in the result.
                string mypath = path.Substring(0, path.Length - 6);

                string itemHtml = "";
                System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader texts = new System.IO.StreamReader(file);
                itemHtml = texts.ReadToEnd();
                itemHtml = itemHtml.Replace("zzidcpath", mypath);
                texts.Close();
                file.Close();
                // FileMode.Truncate empties the file before writing, so the new content fully
                // replaces the old.
                System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Truncate, System.IO.FileAccess.Write);
                StreamWriter sw = new System.IO.StreamWriter(stream);
                sw.WriteLine(itemHtml);
                sw.Close();
                stream.Close();
            }
            catch
            {
            }
        }

        //添加扩展
        public static void editWebSvcExt(string dllpath, string extName)
        {
            try
            {
                // Connects through ADSI to the local IIS W3SVC metabase node, whose
                // WebSvcExtRestrictionList property holds the web service extension entries as
                // strings.
                System.DirectoryServices.DirectoryEntry iisObj
                    = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC");

                // If the property has no value, the cast yields null and the List constructor
                // below throws, which is rethrown to the caller.
                object[] exts = (object[])iisObj.Properties["WebSvcExtRestrictionList"].Value;
                List<object> exts1 = new List<object>(exts);
                // A new entry has the form "1,<dllpath>,1,,<extName>", built from the two
                // arguments.
                string newExt = string.Format(@"1,{0},1,,{1}", dllpath, extName);

                // The duplicate check compares only the "1,<dllpath>,1," prefix with a
                // case-sensitive StartsWith. An existing entry for the same dll under a different
                // name therefore still counts as present.
                bool needAdd = true;
                foreach (object obj in exts)
                {
                    if (obj.ToString().StartsWith(string.Format(@"1,{0},1,", dllpath)))
                    {
                        needAdd = false;
                        break;
                    }
                }
                if (needAdd)
                {
                    exts1.Add(newExt);
                }


                // The list is written back and committed even when nothing was added, so
                // CommitChanges runs on every successful call.
                iisObj.Properties["WebSvcExtRestrictionList"].Value = exts1.ToArray();
                iisObj.CommitChanges();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Copies msvcr71.dll from the process's current working directory into the system DLL
        /// folders. The source is a relative path, so the copy depends on which directory is
        /// current when this runs.
        /// </summary>
        public static void phpdll()
        {
            try
            {
                // SysWOW64 exists only on 64-bit Windows, and there the copy is skipped when the
                // file is already present.
                if (Directory.Exists("C:\\Windows\\SysWOW64"))
                {
                    string O_path1 = "msvcr71.dll";
                    string N_path1 = "C:\\Windows\\SysWOW64\\" + "msvcr71.dll";
                    if (!File.Exists(N_path1))
                        File.Copy(O_path1, N_path1, false);
                }
                // This copy has no existence check. With overwrite false, File.Copy throws when
                // the target exists, and the catch logs the message.
                if (Directory.Exists("C:\\WINDOWS\\system32"))
                {
                    string O_path2 = "msvcr71.dll";
                    string N_path2 = "C:\\WINDOWS\\system32\\" + "msvcr71.dll";
                    File.Copy(O_path2, N_path2, false);
                }

            }
            catch (Exception e)
            {
                log(e.Message);
            }
        }

        /// <summary>
        /// Reports whether a runtime is installed by probing a DevDiv servicing registry key chosen
        /// by type: 2 selects the 11.0 subkey, 3 selects 14.0, and any other value selects 9.0. On
        /// 64-bit systems the Wow6432Node path is tried first, then the native path. For types
        /// other than 2 and 3, a found key must also pass checkvcversion.
        /// </summary>
        public static bool checkVCRuntime(int type)
        {
            // OperatSystem returns the processor address width as text; only "64" triggers the
            // Wow6432Node probe.
            string bit = OperatSystem();
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

            Microsoft.Win32.RegistryKey keyForVersion = null;
            // Keys are opened with writable set to true, which needs write permission on HKLM.
            // Without it, OpenSubKey throws rather than returning null.
            if (bit == "64")
            {
                if (type == 2)
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\DevDiv\VC\Servicing\11.0", true);

                }
                else if (type == 3)
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\DevDiv\VC\Servicing\14.0", true);
                }
                else
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\DevDiv\VC\Servicing\9.0", true);
                }

            }

            // Reached on 32-bit systems, or on 64-bit ones where the Wow6432Node key was absent.
            if (keyForVersion == null)
            {
                if (type == 2)
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Microsoft\DevDiv\VC\Servicing\11.0", true);

                }
                else if (type == 3)
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Microsoft\DevDiv\VC\Servicing\14.0", true);
                }
                else
                {
                    keyForVersion = key.OpenSubKey(@"SOFTWARE\Microsoft\DevDiv\VC\Servicing\9.0", true);
                }
            }
            // Types 2 and 3 need only the key. For example, type 0 with the 9.0 key present still
            // returns false unless checkvcversion finds a matching uninstall entry.
            if (keyForVersion == null) return false;
            else return type == 2 || type == 3 || checkvcversion();
        }

        /// <summary>
        /// Scans the 32-bit view of the Uninstall registry node for a product whose DisplayName
        /// contains both the 2008 runtime name and "x86". It returns true on the first match and
        /// false when there is none or the scan throws.
        /// </summary>
        public static bool checkvcversion()
        {
            string bit = OperatSystem();
            object objDisplayName = null;
            Microsoft.Win32.RegistryKey regkeyUninstall1 = null;
            string uninstallNode = null;
            // On 64-bit Windows, 32-bit programs register under Wow6432Node, so that node is
            // searched instead of the native one.
            if (bit == "64")
            {
                uninstallNode = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            }
            else
            {
                uninstallNode = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            }
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(uninstallNode);
            try
            {
                // If the Uninstall node cannot be opened, key is null, the call here throws, and
                // the catch returns false.
                foreach (string strSubKeyName in key.GetSubKeyNames())
                {
                    regkeyUninstall1 = key.OpenSubKey(strSubKeyName);
                    objDisplayName = regkeyUninstall1.GetValue("DisplayName");
                    regkeyUninstall1.Close();
                    if (objDisplayName != null)
                    {
                        // Both substrings must be present, so a 2008 runtime entry without "x86"
                        // in its display name does not count.
                        if (objDisplayName.ToString().Contains("Microsoft Visual C++ 2008") && objDisplayName.ToString().Contains("x86"))
                        {
                            key.Close();
                            return true;
                        }
                    }

                }
            }
            catch
            {
                return false;
            }
            key.Close();
            return false;

        }

        // 判断64位,32位
        public static string OperatSystem()
        {
            // Queries WMI for Win32_Processor.AddressWidth on the local machine and returns it as
            // text, such as "64" or "32". With several processors the last one enumerated wins,
            // and with none the result is an empty string.
            string address = string.Empty;
            System.Management.ConnectionOptions op = new System.Management.ConnectionOptions();
            System.Management.ManagementScope ms = new System.Management.ManagementScope("\\\\localhost", op);
            System.Management.ObjectQuery oq = new System.Management.ObjectQuery("select AddressWidth from Win32_Processor");
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(ms, oq);
            System.Management.ManagementObjectCollection moc = mos.Get();

            // Each processor instance overwrites address, so only the final value is returned.
            foreach (System.Management.ManagementObject mo in moc)
            {
                address = mo["AddressWidth"].ToString();
            }

            return address;
        }
        /// <summary>
        /// Downloads the 2008 runtime installer into &lt;path&gt;\SoftMgr\ unless it is already
        /// there, then runs it through Cmd with /QB REBOOT=Suppress under "start /wait". All
        /// exceptions are swallowed. A null path concatenates as an empty string, so the folders
        /// become relative to the current drive root.
        /// </summary>
        public static void vc2008(string path = null, int type = 0)
        {
            try
            {
                string bit = OperatSystem();
                // The x86 installer is the default. The 64-bit one is used only when the machine
                // reports "64" and type is 0, so any non-zero type forces the x86 package.
                string nameexe = "vc2008_86.exe";
                // The web subfolder is created even though this method saves its installer one
                // level up, in SoftMgr itself.
                if (!System.IO.Directory.Exists(path + "\\SoftMgr\\web\\")) //检查组件目录是否存在
                {
                    System.IO.Directory.CreateDirectory(path + "\\SoftMgr\\web\\"); //创建目录
                }
                if (bit == "64" && type == 0)
                {
                    nameexe = "vc2008_64.exe";
                }
                // An existing installer is reused as is; unlike the other installer methods, this
                // one does not delete and re-download.
                if (!File.Exists(path + "\\SoftMgr\\" + nameexe))
                {
                    bool flag = false;
                    bool flag1 = false;
                    // Fallback chain: the primary server, with a 3 s timeout, comes first. If it
                    // fails, the mirror IP from app settings is pinged and, if it answers, tried
                    // on port 8888. When that also fails or the ping fails, the last-resort host
                    // is used through DownloadFile, whose exceptions end the method in the empty
                    // catch.
                    flag1 = NetDownloadFile("http://servermanager.example/servermanager/most/web/" + nameexe, path + "\\SoftMgr\\" + nameexe);
                    if (!flag1)
                    {
                        // Ping.Send with a 1000 ms timeout. A missing mirrorIP setting or a ping
                        // error throws and ends the method through the catch.
                        Ping ping2 = new Ping();
                        PingReply result1 = ping2.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);
                        if (result1.Status == IPStatus.Success)
                        {

                            flag = NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/" + nameexe, path + "\\SoftMgr\\" + nameexe);
                            if (!flag)
                            {
                                DownloadFile("http://mirror.example/most/web/" + nameexe, path + "\\SoftMgr\\" + nameexe);

                            }
                        }
                        else
                        {
                            // When the mirror does not answer, the pingIP setting is probed. Every
                            // branch here ends with a DownloadFile from the same last-resort host.
                            bool flag2 = false;
                            Ping ping = new Ping();
                            PingReply result = ping.Send(System.Configuration.ConfigurationManager.AppSettings["pingIP"], 1000);
                            if (result.Status == IPStatus.Success)
                            {
                                DownloadFile("http://mirror.example/most/web/" + nameexe, path + "\\SoftMgr\\" + nameexe);
                                if (!flag2)
                                {
                                    DownloadFile("http://mirror.example/most/web/" + nameexe, path + "\\SoftMgr\\" + nameexe);
                                }
                            }
                            else
                            {
                                DownloadFile("http://mirror.example/most/web/" + nameexe, path + "\\SoftMgr\\" + nameexe);
                            }
                        }
                    }
                }

                // The full installer path is rebuilt segment by segment so cmd.exe can parse it:
                // any segment with a space or a shell metacharacter (& | < > ^ ( )) is wrapped in
                // double quotes. "C:\Program Files\SoftMgr\vc2008_86.exe" becomes C:\"Program
                // Files"\SoftMgr\vc2008_86.exe.
                string fileshortname = path + "\\SoftMgr\\" + nameexe;
                string[] test = fileshortname.Split('\\');
                string tempname = null;
                foreach (string  t in test)
                {
                    if (t.IndexOfAny(new char[] { ' ', '&', '|', '<', '>', '^', '(', ')' }) >= 0)
                    {
                        tempname = tempname + "\"" + t + "\"" + "\\";
                    }
                    else
                    {
                        tempname = tempname + t + "\\";
                    }
                }
                // Each segment was appended with a trailing backslash, so the last character is
                // removed to end on the file name.
                tempname = tempname.Substring(0, tempname.Length - 1);
                // "start /wait" makes cmd.exe wait for the installer to exit. /QB and
                // REBOOT=Suppress are passed to the installer as its arguments.
                string[] str = { "start /wait " + tempname + " /QB REBOOT=Suppress" };
                Cmd(str);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Installs the 2012 runtime from &lt;path&gt;\SoftMgr\web\vc2012.exe. It always deletes
        /// any earlier copy and re-downloads through the same fallback chain as vc2008, then hands
        /// "start &lt;quoted path&gt; /s" to Cmd. Exceptions are swallowed without logging.
        /// </summary>
        public static void vc2012(string path = null, int type = 0)
        {
            try
            {
                if (!System.IO.Directory.Exists(path + "\\SoftMgr\\web\\")) //检查组件目录是否存在
                {
                    System.IO.Directory.CreateDirectory(path + "\\SoftMgr\\web\\"); //创建目录
                }
                // Deleting first means a later download failure leaves no stale installer behind
                // to be run.
                if (File.Exists(path + "\\SoftMgr\\web\\vc2012.exe"))
                {
                    File.Delete(path + "\\SoftMgr\\web\\vc2012.exe");
                }

                bool flag = false;
                bool flag1 = false;
                // Primary, then mirror-IP:8888 and then last-resort host, in the same order as
                // vc2008. When the pingIP host answers, it first tries a URL on the last-resort
                // host without the "web" folder before the DownloadFile fallback.
                flag1 = NetDownloadFile("http://servermanager.example/servermanager/most/web/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                if (!flag1)
                {
                    Ping ping2 = new Ping();
                    PingReply result1 = ping2.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);
                    if (result1.Status == IPStatus.Success)
                    {

                        flag = NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                        if (!flag)
                        {
                            DownloadFile("http://mirror.example/most/web/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                        }
                    }
                    else
                    {
                        bool flag2 = false;
                        Ping ping = new Ping();
                        PingReply result = ping.Send(System.Configuration.ConfigurationManager.AppSettings["pingIP"], 1000);
                        if (result.Status == IPStatus.Success)
                        {
                            flag2 = NetDownloadFile("http://mirror.example/most/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                            if (!flag2)
                            {
                                DownloadFile("http://mirror.example/most/web/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                            }

                        }
                        else
                        {
                            DownloadFile("http://mirror.example/most/web/vc2012.exe", path + "\\SoftMgr\\web\\vc2012.exe");
                        }
                    }
                }

                string fileshortname = path + "\\SoftMgr\\web\\vc2012.exe";
                string[] test = fileshortname.Split('\\');
                string tempname = null;
                foreach (string t in test)
                {
                    if (t.IndexOfAny(new char[] { ' ', '&', '|', '<', '>', '^', '(', ')' }) >= 0)
                    {
                        tempname = tempname + "\"" + t + "\"" + "\\";
                    }
                    else
                    {
                        tempname = tempname + t + "\\";
                    }
                }
                tempname = tempname.Substring(0, tempname.Length - 1);
                // Unlike vc2008, the command has no /wait, so cmd.exe's start does not wait for
                // the installer to finish.
                string[] str = { "start " + tempname + " /s" };
                Cmd(str);

            }
            catch
            {

            }
        }
        /// <summary>
        /// The 64-bit variant of vc2012, with the same delete, fallback download, path quoting and
        /// "start ... /s" steps for vc2012_x64.exe. Failures are logged.
        /// </summary>
        public static void vc2012x64(string path = null, int type = 0)
        {
            try
            {
                if (!System.IO.Directory.Exists(path + "\\SoftMgr\\web\\")) //检查组件目录是否存在
                {
                    System.IO.Directory.CreateDirectory(path + "\\SoftMgr\\web\\"); //创建目录
                }
                // The previous installer is removed so the file run below always comes from this
                // call's download.
                if (File.Exists(path + "\\SoftMgr\\web\\vc2012_x64.exe"))
                {
                    File.Delete(path + "\\SoftMgr\\web\\vc2012_x64.exe");
                }
                bool flag = false;
                bool flag1 = false;
                // Fallback order matches vc2012: primary with a 3 s timeout, then mirror IP on
                // port 8888 if it pings, otherwise the pingIP-gated attempts on the last-resort
                // host.
                flag1 = NetDownloadFile("http://servermanager.example/servermanager/most/web/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                if (!flag1)
                {
                    Ping ping2 = new Ping();
                    PingReply result1 = ping2.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);
                    if (result1.Status == IPStatus.Success)
                    {

                        flag = NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                        if (!flag)
                        {
                            DownloadFile("http://mirror.example/most/web/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                        }
                    }
                    else
                    {
                        bool flag2 = false;
                        Ping ping = new Ping();
                        PingReply result = ping.Send(System.Configuration.ConfigurationManager.AppSettings["pingIP"], 1000);
                        if (result.Status == IPStatus.Success)
                        {
                            flag2 = NetDownloadFile("http://mirror.example/most/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                            if (!flag2)
                            {
                                DownloadFile("http://mirror.example/most/web/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                            }
                        }
                        else
                        {
                            DownloadFile("http://mirror.example/most/web/vc2012_x64.exe", path + "\\SoftMgr\\web\\vc2012_x64.exe");
                        }
                    }
                }
                string fileshortname = path + "\\SoftMgr\\web\\vc2012_x64.exe";
                string[] test = fileshortname.Split('\\');
                string tempname = null;
                foreach (string t in test)
                {
                    if (t.IndexOfAny(new char[] { ' ', '&', '|', '<', '>', '^', '(', ')' }) >= 0)
                    {
                        tempname = tempname + "\"" + t + "\"" + "\\";
                    }
                    else
                    {
                        tempname = tempname + t + "\\";
                    }
                }
                tempname = tempname.Substring(0, tempname.Length - 1);
                // The silent switch /s is passed to the installer; no /wait is used.
                string[] str = { "start " + tempname + " /s" };
                Cmd(str);
            }
            catch (Exception e)
            {
                // Any exception, including a failed last-resort DownloadFile or a failed ping,
                // ends up here as a log line.
                log("安装vc11异常：" + e.Message.ToString());
            }
        }
        /// <summary>
        /// Installs the 2015 runtime from &lt;path&gt;\SoftMgr\web\vc2015.exe, using the same
        /// delete, fallback download, quoting and "start ... /s" sequence as vc2012. Exceptions are
        /// logged.
        /// </summary>
        public static void vc2015(string path = null, int type = 0)
        {
            try
            {
                if (!System.IO.Directory.Exists(path + "\\SoftMgr\\web\\")) //检查组件目录是否存在
                {
                    System.IO.Directory.CreateDirectory(path + "\\SoftMgr\\web\\"); //创建目录
                }
                // Removing the old file forces a fresh download on every call.
                if (File.Exists(path + "\\SoftMgr\\web\\vc2015.exe"))
                {
                    File.Delete(path + "\\SoftMgr\\web\\vc2015.exe");
                }

                bool flag = false;
                bool flag1 = false;
                // In this method, the pingIP-success branch tries the "web" URL twice on the
                // last-resort host. The branch where that ping fails uses the URL without the
                // "web" folder.
                flag1 = NetDownloadFile("http://servermanager.example/servermanager/most/web/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                if (!flag1)
                {
                    Ping ping2 = new Ping();
                    PingReply result1 = ping2.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);
                    if (result1.Status == IPStatus.Success)
                    {

                        flag = NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                        if (!flag)
                        {
                            DownloadFile("http://mirror.example/most/web/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                        }
                    }
                    else
                    {
                        bool flag2 = false;
                        Ping ping = new Ping();
                        PingReply result = ping.Send(System.Configuration.ConfigurationManager.AppSettings["pingIP"], 1000);
                        if (result.Status == IPStatus.Success)
                        {
                            flag2 = NetDownloadFile("http://mirror.example/most/web/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                            if (!flag2)
                            {
                                DownloadFile("http://mirror.example/most/web/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                            }
                        }
                        else
                        {
                            DownloadFile("http://mirror.example/most/vc2015.exe", path + "\\SoftMgr\\web\\vc2015.exe");
                        }
                    }
                }


                string fileshortname = path + "\\SoftMgr\\web\\vc2015.exe";
                string[] test = fileshortname.Split('\\');
                string tempname = null;
                foreach (string t in test)
                {
                    if (t.IndexOfAny(new char[] { ' ', '&', '|', '<', '>', '^', '(', ')' }) >= 0)
                    {
                        tempname = tempname + "\"" + t + "\"" + "\\";
                    }
                    else
                    {
                        tempname = tempname + t + "\\";
                    }
                }
                tempname = tempname.Substring(0, tempname.Length - 1);
                // Handed to Cmd as a single-element command array; this method does not wait for
                // the installer's result.
                string[] str = { "start " + tempname + " /s" };
                Cmd(str);
            }
            catch (Exception e)
            {
                log("下载安装异常：" + e.Message.ToString());
            }
        }
        /// <summary>
        /// The x86 counterpart of vc2015 for vc2015x86.exe, with identical control flow. Exceptions
        /// are logged with their message.
        /// </summary>
        public static void vc2015x86(string path = null, int type = 0)
        {

            try
            {
                if (!System.IO.Directory.Exists(path + "\\SoftMgr\\web\\")) //检查组件目录是否存在
                {
                    System.IO.Directory.CreateDirectory(path + "\\SoftMgr\\web\\"); //创建目录
                }
                // A stale copy is deleted so the later Cmd call runs only a file downloaded in
                // this call.
                if (File.Exists(path + "\\SoftMgr\\web\\vc2015x86.exe"))
                {
                    File.Delete(path + "\\SoftMgr\\web\\vc2015x86.exe");
                }
                bool flag = false;
                bool flag1 = false;
                // Same fallback chain as vc2012x64: primary, mirror IP on port 8888, then the
                // pingIP-gated last-resort attempts.
                flag1 = NetDownloadFile("http://servermanager.example/servermanager/most/web/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                if (!flag1)
                {
                    Ping ping2 = new Ping();
                    PingReply result1 = ping2.Send(System.Configuration.ConfigurationManager.AppSettings["mirrorIP"], 1000);
                    if (result1.Status == IPStatus.Success)
                    {

                        flag = NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                        if (!flag)
                        {
                            DownloadFile("http://mirror.example/most/web/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                        }
                    }
                    else
                    {
                        bool flag2 = false;
                        Ping ping = new Ping();
                        PingReply result = ping.Send(System.Configuration.ConfigurationManager.AppSettings["pingIP"], 1000);
                        if (result.Status == IPStatus.Success)
                        {
                            flag2 = NetDownloadFile("http://mirror.example/most/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                            if (!flag2)
                            {
                                DownloadFile("http://mirror.example/most/web/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                            }
                        }
                        else
                        {
                            DownloadFile("http://mirror.example/most/web/vc2015x86.exe", path + "\\SoftMgr\\web\\vc2015x86.exe");
                        }
                    }
                }
                string fileshortname = path + "\\SoftMgr\\web\\vc2015x86.exe";
                string[] test = fileshortname.Split('\\');
                string tempname = null;
                foreach (string t in test)
                {
                    if (t.IndexOfAny(new char[] { ' ', '&', '|', '<', '>', '^', '(', ')' }) >= 0)
                    {
                        tempname = tempname + "\"" + t + "\"" + "\\";
                    }
                    else
                    {
                        tempname = tempname + t + "\\";
                    }
                }
                tempname = tempname.Substring(0, tempname.Length - 1);
                string[] str = { "start " + tempname + " /s" };
                // The quoted path plus /s is passed to Cmd as one command string.
                Cmd(str);
            }
            catch (Exception e)
            {
                log("安装vc14异常：" + e.Message.ToString());
            }
        }
        public static string GetIP()
        {
            string ip = "127.0.0.1";
            try
            {
                // First source: the page body is scanned for the first dotted-quad match, with a
                // 10 s request timeout.
                WebRequest request = WebRequest.Create("http://ip.qq.com/");
                request.Timeout = 10000;
                WebResponse response = request.GetResponse();
                Stream resStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(resStream, Encoding.Default);
                string html = sr.ReadToEnd();
                // Each octet is limited to 0-255. The final octet cannot be a lone 0, because its
                // single-digit alternative is [1-9].
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"((25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|[1-9])");
                System.Text.RegularExpressions.Match mc = re.Match(html);
                // When nothing matches, Groups[0].Value is an empty string and is returned as is;
                // no fallback runs, because no exception was thrown.
                ip = mc.Groups[0].Value;
                resStream.Close();
                sr.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    // Second source: reached only if the first request or parse threw.
                    string tempip = "http://www.ip138.com/ip2city.asp";
                    Uri ur = new Uri(tempip);
                    WebRequest wr = WebRequest.Create(ur);
                    Stream resStream = wr.GetResponse().GetResponseStream();
                    StreamReader sr = new StreamReader(resStream, Encoding.Default);//防止乱码
                    string strList = sr.ReadToEnd();
                    int startx = strList.IndexOf("[") + 1;
                    // Substring throws when fewer than 15 characters remain, and that moves on to
                    // the third source.
                    ip = strList.Substring(startx, 15);
                    string str = ip.Replace("]", "").Replace(" ", "");
                    ip = str;
                    sr.Close();
                    resStream.Close();
                }
                catch
                {
                    //一号查不到就用二号
                    try
                    {
                        WebRequest wr = WebRequest.Create("http://www.ip138.com/ips138.asp");
                        Stream resStream = wr.GetResponse().GetResponseStream();
                        StreamReader sr = new StreamReader(resStream, Encoding.Default);//防止乱码
                        string strList = sr.ReadToEnd();

                        //获取查询到的IP信息
                        int first = strList.IndexOf("您的IP地址是：[") + 9;
                        // first points just past the nine-character label that ends in "[", and
                        // end is the next "]". The text between them is the address.
                        int end = strList.IndexOf("]", first);
                        ip = strList.Substring(first, (end - first));

                        sr.Close();
                        resStream.Close();
                    }
                    catch
                    {

                    }
                }

            }

            return ip;
        }
        public static string GetIPAddress()
        {
            // REMOTE_ADDR is read only when UserHostAddress comes back null or empty.
            string address = HttpContext.Current.Request.UserHostAddress;
            if (string.IsNullOrEmpty(address))
            {
                address = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }

            if (!string.IsNullOrEmpty(address) && IsIP(address))
                return address;
            else return "127.0.0.1";
        }

        public static bool IsIP(string ip)
        {
            // [01]?\d\d? allows one to three digits with leading zeros up to 199, while the
            // 2[0-4]\d and 25[0-5] branches cover 200-255.
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// Returns the client address, preferring the forwarded-for header when the request carries
        /// a Via header. The value is not validated and can be a comma-separated list of addresses.
        /// </summary>
        public static string GetClientIP()
        {
            string address = string.Empty;
            //HttpRequest.UserHostAddress 属性： 客户端的 IP 地址.在通过代理服务器获取客户端 IP 的方式下，该属性的值将是该代理服务器的 IP 地址
            //因此，有些情况下通过 UserHostAddress 属性获取的是代理服务器的 IP 信息。

            //进一步说， HttpRequest.UserHostAddress 属性实际上是通过 ServerVariables["REMOTE_ADDR"] 实现的.
            //因此，通常情况下使用 HttpRequest.ServerVariables["REMOTE_ADDR"] 和 Request.UserHostAddress属性的效果是一样的.

            //当通过代理服务器访问时，Request.ServerVariables("REMOTE_HOST") 返回的是 代理服务器的 IP 地址

            //HttpRequest.ServerVariables 属性
            //此属性的常用环境变量主要有以下几个：
            //ALL_HTTP、  HTTP_ACCEPT_LANGUAGE、   REMOTE_PORT、  HTTP_CONNECTION、   REMOTE_USER、  LOGON_USER、
            //HTTP_HOST、   REMOTE_ADDR（常用）、REMOTE_HOST（最常用）、SERVER_NAME、  SERVER_PORT、URL、   SCRIPT_NAME
            if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)
            {
                // With a Via header but no X-Forwarded-For, the connecting proxy's address is used
                // instead.
                if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    // The raw header is returned whole, so a chain such as "client, proxy1" comes
                    // back as that full string.
                    address = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
                }
                else
                {
                    address = HttpContext.Current.Request.UserHostAddress;
                }
            }
            else
            {
                // Without a Via header, the direct connection address is used. ToString on a
                // missing variable would throw.
                address = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
            }
            return address;
        }

        /// <summary>
        /// Creates or overwrites the zip at fileName and fills it through the recursive overload,
        /// starting with dirPath as the root. level is the SharpZipLib compression level, 0 to 9,
        /// and bufferSize sets the copy buffer shared by all entries.
        /// </summary>
        public static void CompressDirectory(string dirPath, string fileName, int level, int bufferSize)
        {
            byte[] bytes = new byte[bufferSize];
            // File.Create replaces an existing archive of the same name.
            using (ZipOutputStream s = new ZipOutputStream(File.Create(fileName)))
            {
                // The level must be set before any entry is written.
                s.SetLevel(level);
                // dirPath is passed twice so the overload has both the root and the current
                // folder.
                CompressDirectory(dirPath, dirPath, s, bytes);
                // Finish writes the zip central directory; without it the archive cannot be read.
                s.Finish();
                s.Close();
            }
        }

    }


}
