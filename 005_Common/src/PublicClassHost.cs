/*
 * Host-administration helpers shared across the panel: a daily log file, running cmd lines (plain
 * or elevated), Windows service and local account queries, IIS site, default-document,
 * anonymous-user and application-pool settings, FTP users for either IIS FTP or FileZilla Server,
 * and assorted checks and downloads. Most methods catch their exceptions and return an empty
 * value, false or a default; some also log the error. The IIS 7+ methods each open their own
 * ServerManager, edit applicationHost.config through the private FindElement and FindSite lookups,
 * and commit. ModifySitePJ commits its new pool before ModappBS reopens the configuration to find
 * it. getDisk supplies the drive that phplist searches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.Administration;
using Microsoft.Win32;

namespace Common
{
    // PublicClass 的另一半：日志、命令行、服务、IIS、系统账户、FTP 等公共方法
    public partial class PublicClass
    {
        public static Random rnd = new Random();
        /// <summary>
        /// Serialises log writes within the process, so lines from concurrent callers don't
        /// interleave or collide on the open file.
        /// </summary>
        private static readonly object logLock = new object();

        // 记录日志：<程序目录>log\yyyy-MM-dd.log，不抛异常
        public static void log(string message)
        {
            try
            {
                lock (logLock)
                {
                    // The log folder sits under the application base directory and is created on
                    // first use. Each day gets its own file, named by the yyyy-MM-dd pattern, and
                    // every line starts with an [HH:mm:ss] stamp.
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        string.Format("[{0}] {1}\r\n", DateTime.Now.ToString("HH:mm:ss"), message));
                }
            }
            catch
            {
            }
        }

        // 在同一个 cmd.exe 会话中依次执行各行命令，等待结束并返回输出
        public static string Cmd(string[] lines)
        {
            // All lines are typed into one cmd.exe session, so a cd or set in an early line
            // affects the later ones.
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    };
                    p.Start();
                    p.StandardInput.AutoFlush = true;
                    foreach (string line in lines)
                    {
                        p.StandardInput.WriteLine(line);
                    }
                    // Without this exit, cmd would keep waiting for input and ReadToEnd would
                    // never return.
                    p.StandardInput.WriteLine("exit");
                    // Only standard output is captured, because standard error is not redirected.
                    // Reading everything before WaitForExit keeps the child from blocking on a
                    // full output pipe.
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output;
                }
            }
            catch (Exception e)
            {
                // On failure the exception message comes back in place of the command output.
                return e.Message;
            }
        }

        // 以管理员身份执行命令（写入临时批处理后提权运行）
        public static void AdminCmd(string[] lines)
        {
            // A GUID-named batch file in the temp folder keeps concurrent calls from overwriting
            // each other's commands.
            string bat = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bat");
            try
            {
                File.WriteAllLines(bat, lines, Encoding.Default);
                // With runas and UseShellExecute, Windows starts cmd elevated and may show a UAC
                // prompt. Declining the prompt throws, which ends up in the log.
                ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c \"" + bat + "\"")
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                using (Process p = Process.Start(info))
                {
                    // Waiting keeps the batch file in place until cmd has finished with it. The
                    // finally block then deletes it even if start-up failed, and any delete error
                    // is ignored.
                    p.WaitForExit();
                }
            }
            catch (Exception e)
            {
                log("管理员执行命令异常：" + e.Message);
            }
            finally
            {
                try { File.Delete(bat); } catch { }
            }
        }

        // 使用统计：statistical.xml 中第 num 个节点的第 index 项计数加一
        public static void setClick(int num, int index)
        {
            try
            {
                // num is 1-based: num 1 selects click and num 8 selects time.
                string[] nodes = { "click", "use", "boo", "browser", "bktname", "folder", "day", "time" };
                XmlDocument xml = new XmlDocument();
                // The path is relative, so the file is read and saved in the current working
                // directory.
                xml.Load("statistical.xml");
                XmlNode node = xml.SelectSingleNode("//statistical/" + nodes[num - 1]);
                // Each node holds a comma-separated list of counters encrypted with DESEncrypt.
                // The list is decrypted, one counter is raised and the list is encrypted again.
                // For example, 3,0,5 with index 2 becomes 3,0,6.
                int[] counts = DESEncrypt.Decrypt(node.InnerText, "CHANGEME").Split(',').Select(int.Parse).ToArray();
                // A bad num or index, a missing file or a malformed value throws before Save runs,
                // so the file stays unchanged and the error is ignored.
                counts[index]++;
                node.InnerText = DESEncrypt.Encrypt(string.Join(",", counts), "CHANGEME");
                xml.Save("statistical.xml");
            }
            catch
            {
            }
        }

        // 获取mysql服务的端口：服务路径 bin 的上级目录中 my.ini 的 port=，默认 3306
        public static string GetMySQLPort()
        {
            try
            {
                // WMI 的 PathName 通常带引号（"C:\...\bin\mysqld.exe" ...），去掉开头的引号再截取
                string path = GetServicePathStatic("mysql").TrimStart('"');
                // Everything from the last \bin onward is cut off and my.ini appended. For
                // example, C:\mysql\bin\mysqld.exe MySQL becomes C:\mysql\my.ini. When the service
                // is absent the path is empty, LastIndexOf gives -1, Substring throws, and 3306 is
                // returned.
                path = path.Substring(0, path.LastIndexOf(@"\bin", StringComparison.OrdinalIgnoreCase)) + @"\my.ini";
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        // The first line anywhere in the file that contains port= wins, whatever
                        // its section. For example, port=3307 gives 3307 with surrounding spaces
                        // trimmed.
                        if (line.Contains("port="))
                        {
                            return line.Substring(line.IndexOf("port=") + 5).Trim();
                        }
                    }
                }
            }
            catch
            {
            }
            return "3306";
        }

        // 服务的可执行路径（WMI Win32_Service.PathName，原样返回）
        public static string GetServicePathStatic(string name)
        {
            try
            {
                // Backslashes and single quotes are escaped for the WQL string literal, so the
                // name stays inside the quoted value.
                string strQuery = string.Format("Select Name, PathName from Win32_Service where Name='{0}'", (name ?? "").Replace("\\", "\\\\").Replace("'", "\\'"));
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(strQuery))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        // Only the first matching service is read. If none is found, or WMI fails,
                        // the result is an empty string.
                        return mo["PathName"].ToString();
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        // 第一个以 prefix（MSSQL$）开头的服务的实例名
        public static string MSSQLServiceIsExisted(string prefix)
        {
            try
            {
                foreach (ServiceController sc in ServiceController.GetServices())
                {
                    if (sc.ServiceName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        // Returns what follows the prefix in the first service that starts with
                        // it, ignoring case. For example, prefix MSSQL$ and service
                        // MSSQL$SQLEXPRESS give SQLEXPRESS. No match gives an empty string.
                        return sc.ServiceName.Substring(prefix.Length);
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        // 服务是否存在
        public bool ServiceIsExisted(string name)
        {
            return ServiceIsExistedx(name);
        }

        public static bool ServiceIsExistedx(string name)
        {
            try
            {
                // Names are compared ignoring case. If the service list can't be read, the answer
                // is false.
                return ServiceController.GetServices().Any(s => s.ServiceName.Equals(name, StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                return false;
            }
        }

        // 服务是否已启动
        public bool IsServiceStart(string name)
        {
            return IsServiceStartx(name);
        }

        public static bool IsServiceStartx(string servername)
        {
            try
            {
                // Upper-casing both names ignores case as ServiceIsExistedx does. A stopped or
                // pending service counts as not started, and a null name throws inside and yields
                // false.
                return ServiceController.GetServices().Any(s => s.ServiceName.ToUpper().Equals(servername.ToUpper()) && s.Status == ServiceControllerStatus.Running);
            }
            catch
            {
                return false;
            }
        }

        // 名称中包含 name 的已安装服务
        public List<string> IsExistedService(string name)
        {
            try
            {
                // A case-insensitive substring match, so sql matches both MySQL and MSSQL$X.
                // Errors give an empty list.
                return ServiceController.GetServices().Select(s => s.ServiceName).Where(n => n.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        // 查询IIS中站点的编号，找不到返回 ""
        public static string getWebSiteNum(string siteName)
        {
            try
            {
                // Walks the IIS 6 metabase for a web server whose ServerComment equals siteName
                // exactly, with case counting. The entry's name is the numeric site id that other
                // metabase paths use.
                using (DirectoryEntry w3svc = new DirectoryEntry("IIS://localhost/w3svc"))
                {
                    foreach (DirectoryEntry e in w3svc.Children)
                    {
                        if (e.SchemaClassName == "IIsWebServer" && e.Properties["ServerComment"].Value != null
                            && e.Properties["ServerComment"].Value.ToString().Equals(siteName))
                        {
                            return e.Name;
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ef)
            {
                // Failures, such as the metabase provider being absent, are logged and treated as
                // not found.
                log("获取站点编号：" + ef.Message);
                return string.Empty;
            }
        }

        public static string GetWebSiteNum(string siteName)
        {
            return getWebSiteNum(siteName);
        }

        // 数据盘：已有 webroot 的固定磁盘，否则第一个非系统盘，否则 C:\
        public static string getDisk()
        {
            try
            {
                string system = Path.GetPathRoot(Environment.SystemDirectory);
                // Only fixed drives that are ready are considered. A drive that already holds a
                // webroot folder is preferred, otherwise the first non-system drive is used. For
                // example, with C: as system, D: and E: fixed, and E:\webroot present, the result
                // is E:\.
                DriveInfo[] drives = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).ToArray();
                DriveInfo drive = drives.FirstOrDefault(d => Directory.Exists(d.Name + "webroot"))
                    ?? drives.FirstOrDefault(d => !d.Name.Equals(system, StringComparison.OrdinalIgnoreCase));
                if (drive != null)
                {
                    return drive.Name;
                }
            }
            catch
            {
            }
            // The fallback keeps the same root form with a trailing backslash, which the d.Name +
            // webroot check above also relies on.
            return "C:\\";
        }

        // IIS 主版本号（注册表 InetStp\MajorVersion），未安装返回 null
        public static int? GetIISVersion()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
                {
                    object v = key == null ? null : key.GetValue("MajorVersion");
                    // A missing key or value gives null. getsitedefaultpage treats 6 as the
                    // metabase branch and every other result, null included, as the ServerManager
                    // branch.
                    return v == null ? (int?)null : Convert.ToInt32(v);
                }
            }
            catch
            {
                return null;
            }
        }

        // 站点的默认文档，逗号分隔
        public static string getsitedefaultpage(string siteName)
        {
            try
            {
                if (GetIISVersion() == 6)
                {
                    // In IIS 6 the site root's DefaultDoc property already holds the
                    // comma-separated list.
                    using (DirectoryEntry root = new DirectoryEntry("IIS://localhost/w3svc/" + getWebSiteNum(siteName) + "/root"))
                    {
                        return Convert.ToString(root.Properties["DefaultDoc"].Value);
                    }
                }
                using (ServerManager sm = new ServerManager())
                {
                    // Reading the section at siteName's location gives the effective list,
                    // including entries inherited from the server level. For example, files
                    // Default.htm and index.php give Default.htm,index.php.
                    ConfigurationSection section = sm.GetApplicationHostConfiguration().GetSection("system.webServer/defaultDocument", siteName);
                    return string.Join(",", section.GetCollection("files").Select(f => Convert.ToString(f["value"])));
                }
            }
            catch (Exception e)
            {
                log("获取站点默认文档异常：" + e.Message);
                return "";
            }
        }

        // IIS7+ 为站点添加默认文档（已有的不重复添加）
        public static void addDefaultDocument(string siteName, string defaultPages)
        {
            using (ServerManager sm = new ServerManager())
            {
                ConfigurationSection section = sm.GetApplicationHostConfiguration().GetSection("system.webServer/defaultDocument", siteName);
                // The feature is switched on too, so the added pages take effect even where
                // default documents had been disabled.
                section["enabled"] = true;
                ConfigurationElementCollection files = section.GetCollection("files");
                // Pages are comma-separated and trimmed. Blanks, and pages already listed (matched
                // ignoring case), are skipped, so repeating a page in defaultPages adds it once.
                foreach (string page in defaultPages.Split(',').Select(p => p.Trim()))
                {
                    if (page != "" && FindElement(files, "add", "value", page) == null)
                    {
                        ConfigurationElement add = files.CreateElement("add");
                        add["value"] = page;
                        files.Add(add);
                    }
                }
                // Nothing reaches applicationHost.config until this commit. Exceptions are not
                // caught here and reach the caller.
                sm.CommitChanges();
            }
        }

        // IIS7+ 设置站点匿名访问账户
        public static void SetAnonymousUser(string siteName, string user, string pwd)
        {
            using (ServerManager sm = new ServerManager())
            {
                // Written at the site's location path, so only this site's anonymous identity
                // changes. Exceptions reach the caller.
                ConfigurationSection section = sm.GetApplicationHostConfiguration().GetSection("system.webServer/security/authentication/anonymousAuthentication", siteName);
                section["enabled"] = true;
                section["userName"] = user;
                section["password"] = pwd;
                sm.CommitChanges();
            }
        }

        // 修改站点的应用程序池：站点所有应用改用名为 poolName 的池（不存在则创建），池以站点账户（站点名）运行
        public static void ModifySitePJ(string siteName, string poolName, string pwd)
        {
            using (ServerManager sm = new ServerManager())
            {
                Configuration config = sm.GetApplicationHostConfiguration();
                ConfigurationElementCollection pools = config.GetSection("system.applicationHost/applicationPools").GetCollection();
                // A pool with IIS defaults is created only when no pool of that name exists,
                // compared ignoring case.
                if (FindElement(pools, "add", "name", poolName) == null)
                {
                    ConfigurationElement pool = pools.CreateElement("add");
                    pool["name"] = poolName;
                    pools.Add(pool);
                }
                // Every application of the site moves to the pool, not just the root. An unknown
                // site makes FindSite return null and throws here before anything is committed.
                foreach (ConfigurationElement app in FindSite(config, siteName).GetCollection())
                {
                    app["applicationPool"] = poolName;
                }
                sm.CommitChanges();
            }
            // Runs after the commit because ModappBS opens a fresh ServerManager and must find the
            // new pool. The pool's identity becomes the account named after the site, using pwd.
            ModappBS(poolName, siteName, pwd);
        }

        // 修改应用程序池标识为指定账户
        public static void ModappBS(string poolName, string user, string pwd)
        {
            using (ServerManager sm = new ServerManager())
            {
                ConfigurationElementCollection pools = sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/applicationPools").GetCollection();
                // The pool must already exist. Otherwise FindElement returns null and this line
                // throws.
                ConfigurationElement processModel = FindElement(pools, "add", "name", poolName).GetChildElement("processModel");
                // SpecificUser makes the pool's worker processes run as user, so that account must
                // exist with this password for the pool to start.
                processModel["identityType"] = "SpecificUser";
                processModel["userName"] = user;
                processModel["password"] = pwd;
                sm.CommitChanges();
            }
        }

        // 所有应用程序池名称
        public string[] AppPoolList()
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    // If the IIS configuration can't be read, the result is an empty array.
                    return sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/applicationPools").GetCollection()
                        .Select(p => Convert.ToString(p["name"])).ToArray();
                }
            }
            catch
            {
                return new string[0];
            }
        }

        // 站点使用的应用程序池
        public string AppPoolNameBySName(string siteName)
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    // Reads the pool of the site's root application, path /. An unknown site or a
                    // missing root throws inside, and an empty string is returned.
                    return Convert.ToString(FindElement(FindSite(sm.GetApplicationHostConfiguration(), siteName).GetCollection(), "application", "path", "/")["applicationPool"]);
                }
            }
            catch
            {
                return "";
            }
        }

        // 站点绑定的IP，未绑定IP返回 ""
        public string GetSiteIPBySiteName(string siteName)
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    ConfigurationElement binding = FindSite(sm.GetApplicationHostConfiguration(), siteName).GetCollection("bindings").FirstOrDefault();
                    string ip = Convert.ToString(binding["bindingInformation"]).Split(':')[0];
                    return ip == "*" ? "" : ip;
                }
            }
            catch
            {
                return "";
            }
        }

        // 站点名是否可用（IIS中不存在该站点时为 true）
        public static bool GetSiteEnavaible(string siteName)
        {
            // Uses the IIS 6 metabase lookup. Because lookup errors also return empty, a failed
            // lookup reports the name as available.
            return string.IsNullOrEmpty(getWebSiteNum(siteName));
        }

        // 重启IIS
        public void reIIS()
        {
            // Cmd runs iisreset without elevation, so the calling process itself needs
            // administrator rights for the restart to work.
            Cmd(new[] { "iisreset" });
        }

        // FTP类型：1 FileZilla Server，2 微软FTP，0 未安装
        public static int FTPTypes()
        {
            // FileZilla Server is checked first, so a host with both servers reports 1. ftpsvc and
            // MSFTPSVC are the service names of the IIS 7+ and IIS 6 FTP services.
            if (ServiceIsExistedx("FileZilla Server"))
            {
                return 1;
            }
            return ServiceIsExistedx("ftpsvc") || ServiceIsExistedx("MSFTPSVC") ? 2 : 0;
        }

        public int FTPType()
        {
            return FTPTypes();
        }

        // 微软FTP：用户虚拟目录 "用户名,物理路径"
        public static List<string> VirtualDirectoryList()
        {
            List<string> list = new List<string>();
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    foreach (ConfigurationElement vdir in FtpRoots(sm.GetApplicationHostConfiguration()).SelectMany(app => app.GetCollection()))
                    {
                        string path = Convert.ToString(vdir["path"]);
                        if (path != "/")
                        {
                            list.Add(path.Substring(path.LastIndexOf('/') + 1) + "," + vdir["physicalPath"]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged, and whatever entries were collected before the failure are
                // still returned.
                log("获取FTP虚拟目录异常：" + e.Message);
            }
            return list;
        }

        // 微软FTP：FTP账户即Windows账户，先设密码（没有则创建），再把用户的虚拟目录指向 path（没有则创建 /LocalUser/用户名）
        public static void ModFTPPath(string user, string pwd, string path)
        {
            // An empty pwd leaves the Windows account alone and only repoints the FTP directory.
            if (!string.IsNullOrEmpty(pwd))
            {
                if (!ExistWinUser(user))
                {
                    string t = CreateUser(user, pwd);
                    if (t != null)
                    {
                        // CreateUser returns null on success. error means the local Users group
                        // wasn't found, which is reported as an incomplete system setup.
                        throw new Exception(t == "error" ? "您的系统初始化配置不完整，请【重启系统】后在进行操作" : "用户创建失败：" + t);
                    }
                }
                else
                {
                    using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                    {
                        DirectoryEntry account = machine.Children.Find(user, "user");
                        // For an existing account only the password is reset, through the ADSI
                        // SetPassword method.
                        account.Invoke("SetPassword", new object[] { pwd });
                        account.CommitChanges();
                    }
                }
            }
            using (ServerManager sm = new ServerManager())
            {
                foreach (ConfigurationElement app in FtpRoots(sm.GetApplicationHostConfiguration()))
                {
                    ConfigurationElementCollection vdirs = app.GetCollection();
                    // In each FTP site's root, the first virtual directory whose path ends in
                    // /user (ignoring case) is reused. Otherwise /LocalUser/user is added, the
                    // path form IIS FTP user isolation uses for local accounts. Every FTP site
                    // gets the mapping.
                    ConfigurationElement vdir = vdirs.FirstOrDefault(v => Convert.ToString(v["path"]).EndsWith("/" + user, StringComparison.OrdinalIgnoreCase));
                    if (vdir == null)
                    {
                        vdir = vdirs.Add(vdirs.CreateElement("virtualDirectory"));
                        vdir["path"] = "/LocalUser/" + user;
                    }
                    vdir["physicalPath"] = path;
                }
                // The account step runs before this commit, so a failure here still leaves the new
                // password in place. Exceptions reach the caller.
                sm.CommitChanges();
            }
        }

        // FileZilla Server.xml：用户 "用户名,主目录"
        public static List<string> ReadFileZillaXml(string xmlPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            List<string> list = new List<string>();
            foreach (XmlElement user in doc.SelectNodes("//Users/User"))
            {
                XmlElement home = HomePermission(user);
                list.Add(user.GetAttribute("Name") + "," + (home == null ? "" : home.GetAttribute("Dir")));
            }
            return list;
        }

        // FileZilla Server.xml：添加或修改用户（组、密码、主目录；mode 为写入/删除权限 1/0），然后重新加载配置
        public static void ModFileZillaXml(string xmlPath, string user, string group, string homeDir, string pwd, int mode)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            // A missing Users element is added under the document root. Users are matched by
            // exact, case-sensitive Name.
            XmlElement users = (XmlElement)doc.SelectSingleNode("//Users") ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Users"));
            XmlElement u = users.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("Name") == user);
            if (u == null)
            {
                u = (XmlElement)users.AppendChild(doc.CreateElement("User"));
                u.SetAttribute("Name", user);
                // New users start enabled, and existing users keep their Enabled option.
                SetOption(u, "Enabled", "1");
            }
            using (MD5 md5 = MD5.Create())
            {
                // The password is stored as 32 lowercase hex characters: the MD5 of its UTF-8
                // bytes.
                SetOption(u, "Pass", string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(pwd)).Select(b => b.ToString("x2"))));
            }
            XmlNode salt = u.SelectSingleNode("Option[@Name='Salt']");
            if (salt != null)
            {
                // Any Salt option is removed so it isn't paired with the unsalted hash just
                // written.
                u.RemoveChild(salt);
            }
            SetOption(u, "Group", group);
            XmlElement permissions = (XmlElement)u.SelectSingleNode("Permissions") ?? (XmlElement)u.AppendChild(doc.CreateElement("Permissions"));
            // The permission marked IsHome is reused, or a new Permission is appended. Its Dir
            // becomes homeDir.
            XmlElement home = HomePermission(u) ?? (XmlElement)permissions.AppendChild(doc.CreateElement("Permission"));
            home.SetAttribute("Dir", homeDir);
            // Read and listing rights are granted on every call. mode sets all five write and
            // delete rights together: 1 allows them and 0 denies them.
            foreach (string right in new[] { "FileRead", "DirList", "DirSubdirs", "IsHome" })
            {
                SetOption(home, right, "1");
            }
            foreach (string right in new[] { "FileWrite", "FileDelete", "FileAppend", "DirCreate", "DirDelete" })
            {
                SetOption(home, right, mode.ToString());
            }
            doc.Save(xmlPath);
            // The server executable is expected beside the XML file. For example, C:\FZ\FileZilla
            // Server.xml leads to running C:\FZ\FileZilla Server.exe /reload-config through Cmd,
            // so the running service picks up the change.
            Cmd(new[] { "\"" + xmlPath.Substring(0, xmlPath.LastIndexOf('\\')) + "\\FileZilla Server.exe\" /reload-config" });
        }

        // 本机Windows用户名
        public static List<string> GetSysUserNames()
        {
            List<string> names = new List<string>();
            try
            {
                using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    foreach (DirectoryEntry child in machine.Children)
                    {
                        // The WinNT provider lists groups and other objects next to accounts, so
                        // only User entries are kept. Errors are logged, and the names found so
                        // far are returned.
                        if (child.SchemaClassName == "User")
                        {
                            names.Add(child.Name);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log("获取系统用户异常：" + e.Message);
            }
            return names;
        }

        // Windows用户是否存在
        public static bool ExistWinUser(string name)
        {
            try
            {
                using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    // Find throws when the account doesn't exist, and the catch turns that into
                    // false, as it does for any other ADSI failure.
                    machine.Children.Find(name, "user");
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        // 创建Windows用户并加入Users组：成功返回 null，系统不完整返回 "error"，否则返回错误信息
        public static string CreateUser(string name, string pwd)
        {
            try
            {
                using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    DirectoryEntry users;
                    try
                    {
                        // The Users group is looked up before anything is created, so error means
                        // no account was made.
                        users = machine.Children.Find("Users", "group");
                    }
                    catch
                    {
                        return "error";
                    }
                    DirectoryEntry user = machine.Children.Add(name, "user");
                    user.Invoke("SetPassword", pwd);
                    // The account is committed first, because the group's Add needs its ADSI path.
                    // If adding it to Users fails, the account remains and an error message is
                    // returned.
                    user.CommitChanges();
                    users.Invoke("Add", user.Path);
                    return null;
                }
            }
            catch (Exception e)
            {
                // Invoke wraps ADSI errors in a TargetInvocationException, so the inner exception
                // carries the useful message.
                return (e.InnerException ?? e).Message;
            }
        }

        /// <summary>
        /// The NetUserEnum filter value for ordinary user accounts.
        /// </summary>
        public const int FILTER_NORMAL_ACCOUNT = 2;

        /// <summary>
        /// Layout of a level-0 NetUserEnum entry, which holds only the user name as a wide string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct USER_INFO_0
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Username;
        }

        /// <summary>
        /// On success, 0 is returned and bufptr points to an array of entries, which must later be
        /// released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll")]
        public static extern int NetUserEnum([MarshalAs(UnmanagedType.LPWStr)] string servername, int level, int filter, ref IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, out int resume_handle);

        [DllImport("Netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr buffer);

        // 给用户目录完全控制权限（NTFS）
        public static void SetDirectoryQX(string user, string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            DirectorySecurity security = dir.GetAccessControl();
            // Adds an allow rule for full control that inherits to subfolders and files, and
            // existing rules stay. The folder must exist, and errors reach the caller.
            security.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            dir.SetAccessControl(security);
        }

        // 生成12位不含特殊字符的随机密码（含大小写字母和数字）
        public string getPwd()
        {
            const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            byte[] bytes = new byte[12];
            string pwd;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                // Each random byte picks a character as b % 62. Draws repeat until the 12
                // characters include at least one uppercase letter, one lowercase letter and one
                // digit.
                do
                {
                    rng.GetBytes(bytes);
                    pwd = new string(bytes.Select(b => chars[b % chars.Length]).ToArray());
                }
                while (!(pwd.Any(char.IsUpper) && pwd.Any(char.IsLower) && pwd.Any(char.IsDigit)));
            }
            return pwd;
        }

        // 服务器IP：第一个非回环的IPv4地址
        public static string getserverIP()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address))
                        {
                            return a.Address.ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            return "127.0.0.1";
        }

        // 是否安装了 .NET 3.5
        public static string GetDotNetVersions()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5"))
                {
                    // Returns ok only when the v3.5 setup key has Install equal to 1. A missing
                    // key or value gives an empty string.
                    return key != null && Convert.ToInt32(key.GetValue("Install", 0)) == 1 ? "ok" : "";
                }
            }
            catch
            {
                return "";
            }
        }

        // 下载地址
        public static string GetFileUrl(string siteKey, string relPath)
        {
            // Joins the fixed host, siteKey and relPath with slashes and no escaping, so relPath
            // a/b.zip keeps its inner slash.
            return "http://servermanager.example/" + siteKey + "/" + relPath;
        }

        // 带超时的下载，可显示进度
        public static bool NetDownloadFile(string fileurl, int timeout, string filesavepath, ProgressBar prog, Label label)
        {
            try
            {
                // The folder part, up to and including the last backslash, is created first.
                string filepath = filesavepath.Substring(0, filesavepath.LastIndexOf("\\") + 1);
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                HttpWebRequest myrq = (HttpWebRequest)WebRequest.Create(fileurl);
                // timeout limits waiting for the response, not the length of the whole transfer.
                myrq.Timeout = timeout;
                using (HttpWebResponse myrp = (HttpWebResponse)myrq.GetResponse())
                using (Stream st = myrp.GetResponseStream())
                using (Stream so = new FileStream(filesavepath, FileMode.Create))
                {
                    long total = myrp.ContentLength, done = 0;
                    byte[] by = new byte[1024 * 10];
                    int osize;
                    while ((osize = st.Read(by, 0, by.Length)) > 0)
                    {
                        so.Write(by, 0, osize);
                        done += osize;
                        // The percentage comes from Content-Length: 51200 of 204800 bytes gives
                        // 25. When the server sends no length, total is -1 and progress stays at
                        // 0.
                        int percent = total > 0 ? (int)(done * 100 / total) : 0;
                        // The bar is capped at its Maximum. The controls are updated on the
                        // calling thread, so when they are passed in the call belongs on the UI
                        // thread.
                        if (prog != null) prog.Value = Math.Min(percent, prog.Maximum);
                        if (label != null) label.Text = percent + "%";
                    }
                }
                return true;
            }
            catch
            {
                // Any failure returns false, and a partly written file may be left behind.
                return false;
            }
        }

        // 已安装的PHP版本，逗号分隔
        public string phplist()
        {
            try
            {
                // Only the drive letter from getDisk is used, so D:\ leads to
                // D:\webroot\zzidcconf\php\. Each subfolder holding php-cgi.exe is listed by its
                // folder name.
                string dir = getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\php\\";
                return string.Join(",", Directory.GetDirectories(dir).Where(d => File.Exists(Path.Combine(d, "php-cgi.exe"))).Select(Path.GetFileName));
            }
            catch
            {
                return "";
            }
        }

        // 去重截断
        public static string[] GetString(string[] values)
        {
            // Trims each value, drops empty ones and removes duplicates, with case counting. For
            // example, a, b, blank and a give a and b.
            return values.Select(v => v.Trim()).Where(v => v != "").Distinct().ToArray();
        }

        public bool IsEmail(string email)
        {
            return Regex.IsMatch(email ?? "", @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        // 端口号是否有效
        public bool IsIPPort(string port)
        {
            int p;
            // Accepts only 1 through 65535. Zero, negatives, non-numbers and null all fail.
            return int.TryParse(port, out p) && p > 0 && p <= 65535;
        }

        // httpd.conf 是否已监听该端口
        public static bool Portsfcz(string serverpath, string port)
        {
            return File.ReadAllLines(serverpath + "conf\\httpd.conf").Any(l => l.Trim() == "Listen " + port);
        }

        // httpd.conf 追加监听端口
        public static void AppendPortText(string serverpath, string port)
        {
            // Doesn't look for an existing line. Portsfcz is the check for that.
            File.AppendAllText(serverpath + "conf\\httpd.conf", "\r\nListen " + port + "\r\n");
        }

        // 判断64位,32位
        public string retVal()
        {
            return OperatSystem();
        }

        // 运行中进程的完整路径
        public string getProcessPath(string processName)
        {
            try
            {
                // Uses the first process with that name, given without .exe. If none is running,
                // [0] throws and an empty string is returned. The same happens when MainModule
                // can't be read, for example for a process of a different bitness.
                return Process.GetProcessesByName(processName)[0].MainModule.FileName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// keyValues holds attribute name and value pairs, such as name and site1. An element
        /// matches when its tag and every pair match, ignoring case. The first match is returned,
        /// or null.
        /// </summary>
        private static ConfigurationElement FindElement(ConfigurationElementCollection collection, string elementTagName, params string[] keyValues)
        {
            foreach (ConfigurationElement element in collection)
            {
                if (string.Equals(element.ElementTagName, elementTagName, StringComparison.OrdinalIgnoreCase))
                {
                    bool matches = true;
                    for (int i = 0; i < keyValues.Length; i += 2)
                    {
                        if (!string.Equals(Convert.ToString(element.GetAttributeValue(keyValues[i])), keyValues[i + 1], StringComparison.OrdinalIgnoreCase))
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (matches)
                    {
                        return element;
                    }
                }
            }
            return null;
        }

        private static ConfigurationElement FindSite(Configuration config, string siteName)
        {
            // Returns null for an unknown site name.
            return FindElement(config.GetSection("system.applicationHost/sites").GetCollection(), "site", "name", siteName);
        }

        // 带 ftp 绑定的站点的根应用
        private static IEnumerable<ConfigurationElement> FtpRoots(Configuration config)
        {
            // A site counts as FTP when any binding's protocol equals ftp exactly. Its root
            // application, path /, is returned, and sites without one are skipped. The query is
            // lazy, so it must be enumerated while its ServerManager is still open.
            return config.GetSection("system.applicationHost/sites").GetCollection()
                .Where(s => s.GetCollection("bindings").Any(b => "ftp".Equals(b["protocol"])))
                .Select(s => FindElement(s.GetCollection(), "application", "path", "/"))
                .Where(app => app != null);
        }

        private static XmlElement HomePermission(XmlElement user)
        {
            // Returns the Permission whose IsHome option is 1, or null. The null-conditional skips
            // permissions that lack that option.
            return user.SelectNodes("Permissions/Permission").OfType<XmlElement>()
                .FirstOrDefault(p => p.SelectSingleNode("Option[@Name='IsHome']")?.InnerText == "1");
        }

        private static void SetOption(XmlElement parent, string name, string value)
        {
            // Reuses the direct Option child with that Name or appends one, so repeated calls
            // update it instead of duplicating it.
            XmlElement option = parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == "Option" && e.GetAttribute("Name") == name);
            if (option == null)
            {
                option = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("Option"));
                option.SetAttribute("Name", name);
            }
            option.InnerText = value;
        }

        // 递归压缩目录，条目名相对于 rootDir
        private static void CompressDirectory(string rootDir, string currentDir, ZipOutputStream s, byte[] buffer)
        {
            // Files are added before the method recurses into subfolders. Entry names are relative
            // to rootDir with leading separators trimmed, so root C:\site and file
            // C:\site\css\a.css give css\a.css. Folders without files get no entry, and one buffer
            // serves every file.
            foreach (string file in Directory.GetFiles(currentDir))
            {
                ZipClass.AddFile(s, file, file.Substring(rootDir.Length).TrimStart('\\', '/'), buffer);
            }
            foreach (string dir in Directory.GetDirectories(currentDir))
            {
                CompressDirectory(rootDir, dir, s, buffer);
            }
        }
    }
}
