/*
 * Writes the Apache virtual host files for a site. crtconf first makes sure a non-80 port is
 * listed in Apache's port configuration, then writes a vhost on that port. pzsslconf writes a
 * vhost on *:443 with the certificate lines and ignores siteport. Both pass their text to
 * WriteConf, which builds the shared VirtualHost body, and both log errors instead of throwing.
 * The new files take effect only after restartApache.
 */
using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// Apache站点及SSL配置类
    /// Writes conf\vhost\&lt;site&gt;.conf and conf\sslvhost\&lt;site&gt;.conf under the Apache root
    /// (serverpath, with a trailing backslash), in the form ApacheManage.crtconf writes.
    /// </summary>
    public static class ApacheOpenSSLClass
    {
        /// <summary>
        /// 创建Apache站点conf文件
        /// </summary>
        /// <param name="serverpath">Apache所在目录</param>
        /// <param name="sip">站点IP，空则为 *</param>
        /// <param name="siteym">域名，逗号分隔</param>
        /// <param name="rewritezt">是否启用伪静态 "true"/"false"</param>
        public static void crtconf(string serverpath, string sitename, string sitepath, string siteport, string sip,
            string siteym, string defaultpage, string php, string rewritezt)
        {
            try
            {
                //Port
                if (siteport != "80")
                {
                    // Port 80 is never appended. Other ports are appended only when Portsfcz
                    // reports them absent, which keeps the list free of duplicates.
                    if (!PublicClass.Portsfcz(serverpath, siteport))
                    {
                        PublicClass.AppendPortText(serverpath, siteport);
                    }
                }
                // An empty IP makes Apache accept the port on any address.
                string host = string.IsNullOrEmpty(sip) ? "*" : sip;
                WriteConf(serverpath + "conf\\vhost\\" + sitename + ".conf", host + ":" + siteport, sitename, sitepath,
                    siteym, defaultpage, php, rewritezt, "");
            }
            catch (Exception ex)
            {
                PublicClass.log("创建apache站点异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 创建Apache站点SSL(443)conf文件
        /// </summary>
        /// <param name="keyFile">私钥文件</param>
        /// <param name="crtFile">证书文件</param>
        /// <param name="caBundleFile">证书链文件，不存在则不写</param>
        public static void pzsslconf(string serverpath, string sitename, string sitepath, string siteport, string siteym,
            string defaultpage, string php, string keyFile, string crtFile, string caBundleFile, string rewritezt)
        {
            try
            {
                string ssl = "  SSLEngine on\r\n";
                ssl += string.Format("  SSLCertificateFile \"{0}\"", crtFile) + "\r\n";
                ssl += string.Format("  SSLCertificateKeyFile \"{0}\"", keyFile) + "\r\n";
                // A missing chain file is skipped instead of producing a line that points at
                // nothing.
                if (File.Exists(caBundleFile))
                {
                    ssl += string.Format("  SSLCertificateChainFile \"{0}\"", caBundleFile) + "\r\n";
                }
                WriteConf(serverpath + "conf\\sslvhost\\" + sitename + ".conf", "*:443", sitename, sitepath,
                    siteym, defaultpage, php, rewritezt, ssl);
            }
            catch (Exception ex)
            {
                PublicClass.log("创建apache站点SSL配置异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 重启Apache服务
        /// </summary>
        public static void restartApache()
        {
            // The stop and start commands are run in order; both use the service name Apache2.4.
            PublicClass.Cmd(new string[] { "net stop Apache2.4", "net start Apache2.4" });
        }

        static void WriteConf(string filename, string address, string sitename, string sitepath, string ym,
            string indexpage, string phpver, string rewritezt, string extra)
        {
            // Creates vhost or sslvhost when needed. The file itself is overwritten on every call.
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            string txt = "";
            txt += string.Format("<VirtualHost {0}>", address) + "\r\n";
            txt += string.Format("  DocumentRoot \"{0}\"", sitepath) + "\r\n";
            txt += string.Format("  ServerAdmin {0} ", sitename) + "\r\n";
            // Example: "a.com,b.com" gives ServerName a.com and ServerAlias "a.com b.com". No
            // domains gives ServerName localhost and an empty alias.
            txt += string.Format("  ServerName {0} ", string.IsNullOrEmpty(ym) ? "localhost" : ym.Split(',')[0]) + "\r\n";
            txt += string.Format("  ServerAlias {0}", (ym ?? "").Replace(",", " ")) + " \r\n";
            // SSL directives, or nothing for the plain vhost, go right after the names.
            txt += extra;
            if (rewritezt == "true")
            {
                txt += "  RewriteEngine On\r\n";
            }
            // The PHP block is added only for a real version whose php-cgi.exe exists. Otherwise
            // .php files get no FastCGI handler.
            if (phpver != "不使用PHP" && phpver != null && phpver != "" && phpver != "暂无")
            {
                string phps = PublicClass.getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\php\\" + phpver + "\\php-cgi.exe";
                if (File.Exists(phps))
                {
                    txt += "   <Files ~ \"\\.php$\"> \r\n";
                    txt += "     Options FollowSymLinks ExecCGI \r\n";
                    txt += "     AddHandler fcgid-script .php \r\n";
                    // Backslashes become forward slashes in the wrapper path.
                    txt += string.Format("     FcgidWrapper  \"{0}\" .php", phps.Replace("\\", "/")) + " \r\n";
                    txt += "   </Files> \r\n";
                }
            }
            txt += string.Format("   <Directory \"{0}\">", sitepath) + "\r\n";
            txt += "      Options FollowSymLinks ExecCGI\r\n";
            txt += "      AllowOverride All\r\n";
            txt += "      Require all granted\r\n";
            // Comma-separated default pages become the space-separated list that DirectoryIndex
            // expects.
            txt += string.Format("      DirectoryIndex {0}", (indexpage ?? "").Replace(",", " ")) + "\r\n";
            txt += "   </Directory> \r\n";
            txt += "</VirtualHost>\r\n";
            // Encoded with the system's ANSI code page, not UTF-8.
            File.WriteAllBytes(filename, System.Text.Encoding.Default.GetBytes(txt));
        }
    }
}
