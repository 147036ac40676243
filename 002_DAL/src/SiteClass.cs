/*
 * Applies an edited site's settings to the machine, and removes site accounts and site
 * directories. ModifySite works in a fixed order. First it may set a new Windows password, which
 * doubles as the FTP password, and new directory permissions. Next it rewrites the IIS site,
 * through the ADSI metabase on IIS 6 or through ServerManager on later versions. Then it updates
 * the FileZilla or Microsoft FTP account and the FTP record, and last the t_site row. Any
 * exception stops the remaining steps and comes back as the error text; steps already done are not
 * undone. The static helpers log their failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using Common;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Model;

namespace DAL
{
    /// <summary>
    /// IIS站点修改、站点账户和站点目录删除
    /// </summary>
    public class SiteClass
    {
        /// <summary>
        /// 修改站点：Windows账户密码、IIS（绑定、目录、默认文档、ASP父路径、PHP、应用程序池、匿名账户）、FTP账户和t_site记录
        /// </summary>
        /// <param name="ip">绑定的IP，"localhost"为不绑定IP</param>
        /// <param name="php">PHP版本，""或"不使用PHP"为不使用</param>
        /// <returns>成功返回null，否则返回错误信息</returns>
        public string ModifySite(string name, string path, string port, string ym, string ip, string php, string pwd, string pool,
            string bzxx, string defaultpage, bool aspchk, string date, string sfkq, string yxdz, string oldpwd)
        {
            try
            {
                //域名每行一个，去重
                List<string> dns = PublicClass.GetString((ym ?? "").Split('\r', '\n', ',')).ToList();
                // "localhost" means no specific IP: IIS 6 bindings get an empty IP part and IIS 7+
                // bindings get "*".
                string bindip = ip == "localhost" ? "" : ip;
                bool usephp = !string.IsNullOrEmpty(php) && php != "不使用PHP";
                // Built even when PHP is off. Example: for PHP version "X" on a machine whose
                // getDisk starts with D, this is D:\webroot\zzidcconf\php\X\php-cgi.exe.
                string phpcgi = PublicClass.getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\php\\" + php + "\\php-cgi.exe";
                // The password counts as changed only when a new one is given and it differs from
                // the old one. An empty pwd keeps the old password everywhere.
                bool pwdchange = !string.IsNullOrEmpty(pwd) && pwd != oldpwd;
                // upwd is what ModifySitePJ receives, so it always gets a usable password even
                // when none was typed.
                string upwd = string.IsNullOrEmpty(pwd) ? oldpwd : pwd;
                T_Site s = DalSiteClass.GetSiteBySName(name);
                // A site with no t_site record is treated as having a changed path, so permissions
                // and FTP are still applied.
                bool pathchange = s == null || s.sitepath != path;

                //站点账户即FTP账户，先改密码，失败则不再修改
                if (pwdchange)
                {
                    using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                    {
                        DirectoryEntry user = machine.Children.Find(name, "user");
                        // SetPassword throws if the user is missing or the password is rejected.
                        // That exception ends ModifySite before IIS or FTP are touched.
                        user.Invoke("SetPassword", new object[] { pwd });
                        user.CommitChanges();
                    }
                }
                if (pathchange)
                {
                    PublicClass.SetDirectoryQX(name, path);
                }

                #region 修改IIS站点
                if (PublicClass.GetIISVersion() == 6)
                {
                    string num = PublicClass.getWebSiteNum(name);
                    if (string.IsNullOrEmpty(num))
                    {
                        // The password and permission changes above have already been applied at
                        // this point.
                        return "IIS中不存在站点" + name;
                    }
                    using (DirectoryEntry site = new DirectoryEntry("IIS://localhost/w3svc/" + num))
                    {
                        // With no domains, one binding with an empty host is written. Example: IP
                        // "localhost", port "81" and domains a.com and b.com give ":81:a.com" and
                        // ":81:b.com".
                        site.Properties["ServerBindings"].Value = (dns.Count == 0 ? new List<string> { "" } : dns).Select(d => bindip + ":" + port + ":" + d).ToArray<object>();
                        site.CommitChanges();
                    }
                    using (DirectoryEntry root = new DirectoryEntry("IIS://localhost/w3svc/" + num + "/root"))
                    {
                        root.Properties["Path"].Value = path;
                        root.Properties["DefaultDoc"].Value = defaultpage;
                        root.Properties["AspEnableParentPaths"].Value = aspchk;
                        root.Properties["AppPoolId"].Value = pool;
                        if (pwdchange)
                        {
                            // The anonymous account follows the site account only when the
                            // password changed.
                            root.Properties["AnonymousUserName"][0] = name;
                            root.Properties["AnonymousUserPass"][0] = pwd;
                        }
                        // Every existing .php script map is dropped first. Switching PHP versions
                        // therefore replaces the map, and turning PHP off removes it.
                        List<object> maps = root.Properties["ScriptMaps"].Cast<object>().Where(m => !m.ToString().StartsWith(".php,")).ToList();
                        if (usephp)
                        {
                            maps.Add(".php," + phpcgi + ",5,GET,HEAD,POST");
                        }
                        root.Properties["ScriptMaps"].Value = maps.ToArray();
                        root.CommitChanges();
                    }
                }
                else
                {
                    using (ServerManager sm = new ServerManager())
                    {
                        Configuration config = sm.GetApplicationHostConfiguration();
                        ConfigurationElement site = config.GetSection("system.applicationHost/sites").GetCollection().FirstOrDefault(e => Convert.ToString(e["name"]) == name);
                        if (site == null)
                        {
                            return "IIS中不存在站点" + name;
                        }
                        //http绑定按域名重建，其它协议（https）保留
                        ConfigurationElementCollection bindings = site.GetCollection("bindings");
                        // ToList copies the matches so that removing them does not change the
                        // collection being enumerated.
                        foreach (ConfigurationElement b in bindings.Where(b => Convert.ToString(b["protocol"]) == "http").ToList())
                        {
                            bindings.Remove(b);
                        }
                        // Example: no IP, port "80" and domains a.com and b.com give "*:80:a.com"
                        // and "*:80:b.com". No domains gives the single binding "*:80:".
                        foreach (string d in dns.Count == 0 ? new List<string> { "" } : dns)
                        {
                            ConfigurationElement b = bindings.CreateElement("binding");
                            b["protocol"] = "http";
                            b["bindingInformation"] = (bindip == "" ? "*" : bindip) + ":" + port + ":" + d;
                            bindings.Add(b);
                        }
                        // Only the physical path of the root virtual directory of the root
                        // application changes; other applications keep their paths.
                        ConfigurationElement app = site.GetCollection().First(a => Convert.ToString(a["path"]) == "/");
                        app.GetCollection().First(v => Convert.ToString(v["path"]) == "/")["physicalPath"] = path;
                        // Sections opened with the site name as location path are written for this
                        // site only.
                        config.GetSection("system.webServer/asp", name)["enableParentPaths"] = aspchk;
                        //PHP处理程序
                        ConfigurationElementCollection handlers = config.GetSection("system.webServer/handlers", name).GetCollection();
                        // Every *.php handler of the site is removed before one PHP_via_FastCGI
                        // entry is added for the chosen version.
                        foreach (ConfigurationElement h in handlers.Where(h => Convert.ToString(h["path"]) == "*.php").ToList())
                        {
                            handlers.Remove(h);
                        }
                        if (usephp)
                        {
                            ConfigurationElementCollection fastcgi = config.GetSection("system.webServer/fastCgi").GetCollection();
                            // The FastCGI application is server-wide and added only once per
                            // php-cgi.exe path. Handlers of other sites that use the same version
                            // share it.
                            if (!fastcgi.Any(f => Convert.ToString(f["fullPath"]) == phpcgi))
                            {
                                ConfigurationElement f = fastcgi.CreateElement("application");
                                f["fullPath"] = phpcgi;
                                fastcgi.Add(f);
                            }
                            ConfigurationElement h = handlers.CreateElement("add");
                            h["name"] = "PHP_via_FastCGI";
                            h["path"] = "*.php";
                            h["verb"] = "*";
                            h["modules"] = "FastCgiModule";
                            h["scriptProcessor"] = phpcgi;
                            h["resourceType"] = "Either";
                            handlers.Add(h);
                        }
                        //默认文档先清空站点自己的，再按输入添加
                        ConfigurationElementCollection files = config.GetSection("system.webServer/defaultDocument", name).GetCollection("files");
                        // The site's own default document list is cleared here and then refilled
                        // by addDefaultDocument after the commit.
                        foreach (ConfigurationElement f in files.ToList())
                        {
                            files.Remove(f);
                        }
                        sm.CommitChanges();
                    }
                    // These helpers run after this ServerManager has committed and been disposed,
                    // so they build on the saved configuration.
                    PublicClass.addDefaultDocument(name, defaultpage);
                    PublicClass.ModifySitePJ(name, pool, upwd);
                    if (pwdchange)
                    {
                        PublicClass.SetAnonymousUser(name, name, pwd);
                    }
                }
                #endregion

                #region 修改FTP
                // FTPTypes() == 1 selects FileZilla ("fz"); any other value selects the Microsoft
                // FTP path ("ms").
                string ftptype = PublicClass.FTPTypes() == 1 ? "fz" : "ms";
                if (pwdchange || pathchange)
                {
                    if (ftptype == "fz")
                    {
                        using (RegistryKey fzKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\FileZilla Server"))
                        {
                            // ImagePath is the service's executable path. Example:
                            // "\"C:\Tools\FileZilla Server.exe\"" gives C:\Tools\FileZilla
                            // Server.xml once the quotes are stripped.
                            string image = fzKey.GetValue("ImagePath").ToString();
                            string xml = (image.Substring(0, image.LastIndexOf("\\")) + "\\FileZilla Server.xml").Replace("\"", "");
                            PublicClass.ModFileZillaXml(xml, name, "", path, pwd, 1);
                        }
                    }
                    else
                    {
                        PublicClass.ModFTPPath(name, pwd, path);
                    }
                    // The stored FTP password is replaced only when a new one was given, while the
                    // path is always replaced.
                    T_FTP mf = DalFTPClass.GetFTPByUser(name, ftptype);
                    if (mf != null)
                    {
                        if (!string.IsNullOrEmpty(pwd))
                        {
                            mf.ftppwd = pwd;
                        }
                        mf.ftppath = path;
                        DalFTPClass.ModifyFTP(mf);
                    }
                }
                #endregion

                #region 修改t_site
                if (s != null)
                {
                    s.sitepath = path;
                    s.siteport = port;
                    // Without domains the displayed address is IP and port. With IP "localhost"
                    // and port "8080" that is ":8080".
                    s.sitedns = dns.Count > 0 ? dns[0] : bindip + ":" + port;
                    s.sitednslist = string.Join(",", dns);
                    s.phpver = php;
                    s.ftptype = ftptype;
                    s.ftpname = name;
                    // Password and remarks keep their stored values when left empty. Every other
                    // field is overwritten with the input.
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        s.ftppwd = pwd;
                    }
                    if (!string.IsNullOrEmpty(bzxx))
                    {
                        s.siteremarks = bzxx;
                    }
                    s.defaultpage = defaultpage;
                    s.aspchk = aspchk ? "true" : "false";
                    s.duedate = date;
                    s.isopentx = sfkq;
                    s.txemail = yxdz;
                    DalSiteClass.ModifySiteBySName(s);
                }
                #endregion
                return null;
            }
            catch (Exception ex)
            {
                PublicClass.log("修改站点异常：" + ex.Message);
                // The message is logged and returned, so a non-null result means the edit stopped
                // part way.
                return ex.Message;
            }
        }

        /// <summary>
        /// 删除本机Windows账户
        /// </summary>
        public static void RemoveUser(string name)
        {
            try
            {
                using (DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    // Find throws when the user does not exist. That case is only logged, like any
                    // other failure here.
                    machine.Children.Remove(machine.Children.Find(name, "user"));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("删除用户异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除站点目录
        /// </summary>
        public static bool DeleteSiteFile(string path)
        {
            try
            {
                // Deletes the whole tree recursively. Any IO or permission error gives false, and
                // the cause is logged.
                Directory.Delete(path, true);
                return true;
            }
            catch (Exception ex)
            {
                PublicClass.log("删除站点目录异常：" + ex.Message);
                return false;
            }
        }
    }
}
