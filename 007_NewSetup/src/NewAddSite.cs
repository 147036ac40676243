/*
 * Adds or modifies one project of ApacheManaForm (type 0) or NginxManaForm (type 1). An Apache
 * project gets its vhosts.conf entry and apachepro.xml node the way ApacheManaForm's crtconf and
 * appendapachexml write them, then the service restarts. An nginx project gets
 * conf\vhosts_conf\<name>.conf and its nginxpro.xml node from the static helpers below, which
 * NginxManaForm also calls for its sync, and nginx restarts. An empty folder or port takes the
 * server's document root plus the project name and the server's own port.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace NewSetup
{
    public partial class NewAddSite : Form
    {
        /// <summary>
        /// 0 Apache，1 Nginx
        /// </summary>
        public int type;
        /// <summary>
        /// 服务器目录：Apache以"\"结尾，Nginx不带结尾的"\"
        /// </summary>
        public string serpath;
        /// <summary>
        /// Windows service name that the Apache branch of SaveProject stops and starts with net
        /// stop / net start.
        /// </summary>
        public string sername;
        /// <summary>
        /// Used only for the IsIPPort check on the port field.
        /// </summary>
        private PublicClass pc = new PublicClass();

        /// <summary>
        /// Add mode: every field starts empty, so SaveProject fills in the default folder and port.
        /// </summary>
        public NewAddSite(int type, string serpath, string sername)
        {
            InitializeComponent();
            this.type = type;
            this.serpath = serpath;
            this.sername = sername;
        }

        /// <summary>
        /// 修改项目
        /// </summary>
        public NewAddSite(int type, string serpath, string sername, string proname, string ftppwd, string propath, string proport, string prodns)
            : this(type, serpath, sername)
        {
            // Edit mode. The name is locked because SaveProject uses it to find the project's XML
            // node and conf file; a new name would add a second project rather than change this
            // one.
            txtname.Text = proname;
            txtname.ReadOnly = true;
            txtftppwd.Text = ftppwd;
            txtpath.Text = propath;
            txtport.Text = proport;
            // Domains are stored comma-separated but shown one per line; SaveProject turns them
            // back into a comma list.
            txtdns.Text = prodns.Replace(",", "\r\n");
            this.Text = "修改站点";
        }

        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = SaveProject(txtname.Text.Trim(), txtpath.Text.Trim(), txtport.Text.Trim(), txtdns.Text.Trim(), txtftppwd.Text.Trim());
            // A null result from SaveProject means success. The form stays open on any error so
            // the user can correct the input.
            MessageBox.Show(msg ?? "保存成功！");
            if (msg == null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 保存项目：写配置文件和项目xml并重启服务，成功返回null
        /// </summary>
        public string SaveProject(string name, string path, string port, string dns, string ftppwd)
        {
            try
            {
                // Only the name is required. An empty port passes the check and is replaced by the
                // server's default port further down.
                if (name == "")
                {
                    return "请输入项目名称";
                }
                if (port != "" && !pc.IsIPPort(port))
                {
                    return "端口号输入不符合规则";
                }
                // Newlines and commas both act as separators. For example, "a.com\r\nb.com,c.com"
                // splits into a.com, b.com and c.com, goes through PublicClass.GetString, and is
                // joined back with commas.
                dns = string.Join(",", PublicClass.GetString(dns.Replace("\r\n", "\n").Split('\n', ',')));
                if (type == 0)
                {
                    // serpath ends with "\" for Apache, so it is joined directly. This makes sure
                    // vhosts.conf exists before crtconf works on it.
                    if (!File.Exists(serpath + "conf\\vhosts.conf"))
                    {
                        File.WriteAllText(serpath + "conf\\vhosts.conf", "");
                    }
                    // The form is created only for its Apache helper methods and is disposed as
                    // soon as they return.
                    using (ApacheManaForm apa = new ApacheManaForm())
                    {
                        path = path == "" ? apa.selecthttpdconf(serpath) + "\\" + name : path;
                        port = port == "" ? apa.selectconfport(serpath) : port;
                        Directory.CreateDirectory(path);
                        apa.crtconf(serpath, name, path, port, dns);
                        // With no domain, the XML stores "localhost:<port>", e.g.
                        // "localhost:8080", as the project's address.
                        apa.appendapachexml(name, dns == "" ? "localhost:" + port : dns, port, path, "", ftppwd, null);
                    }
                    PublicClass.Cmd(new[] { "net stop " + sername, "net start " + sername });
                    return null;
                }
                // The nginx serpath has no trailing "\", so the helpers below add one themselves.
                path = path == "" ? nginxsitepath(serpath, name) : path;
                port = port == "" ? selectnginxport(serpath) : port;
                Directory.CreateDirectory(path);
                crtnginxconf(serpath, name, path, port, dns);
                appendnginxxml(name, dns == "" ? "localhost:" + port : dns, port, path, "", ftppwd, null);
                string re = restartNginx(serpath);
                // restartNginx returns "0" on success. Otherwise it returns the config-check
                // output, which is shown to the user as the error.
                return re == "0" ? null : re;
            }
            catch (Exception ex)
            {
                // Any exception, such as a folder that cannot be created, is reported through the
                // same message path as validation errors.
                return ex.Message;
            }
        }

        /// <summary>
        /// 未注释的配置行（去掉首尾空白）
        /// </summary>
        private static string[] ConfLines(string ngpath)
        {
            // Removes lines that begin with "#". A directive followed by a trailing comment is
            // kept.
            return File.ReadAllLines(ngpath + "\\conf\\nginx.conf").Select(l => l.Trim()).Where(l => !l.StartsWith("#")).ToArray();
        }

        /// <summary>
        /// nginx.conf中默认站点的根目录；为相对目录html时返回"html"
        /// </summary>
        public static string selectnginxconf(string ngpath)
        {
            try
            {
                // Takes the first active root directive in nginx.conf, whichever block it is in.
                string line = ConfLines(ngpath).FirstOrDefault(l => l.StartsWith("root ") || l.StartsWith("root\t"));
                if (line != null)
                {
                    // For example, 'root   "D:/www";' becomes D:\www, and 'root   html;' becomes
                    // html.
                    return line.Substring(4).Trim().TrimEnd(';').Trim().Trim('"').Replace("/", "\\");
                }
            }
            catch (Exception)
            {
            }
            // A missing file, a read error or no root line all lead to the relative default.
            return "html";
        }

        /// <summary>
        /// 默认根目录（相对目录html在nginx目录下）中的同名目录
        /// </summary>
        private static string nginxsitepath(string ngpath, string name)
        {
            string root = selectnginxconf(ngpath);
            // For example, ngpath "D:\nginx" and name "site1" give D:\nginx\html\site1. Any other
            // root is used exactly as read.
            return (root == "html" ? ngpath + "\\html" : root) + "\\" + name;
        }

        /// <summary>
        /// nginx.conf中默认站点的端口，读取失败返回"80"
        /// </summary>
        public static string selectnginxport(string ngpath)
        {
            try
            {
                // Takes the first active line that starts with "listen", e.g. "listen       80;"
                // gives "80".
                string line = ConfLines(ngpath).FirstOrDefault(l => l.StartsWith("listen"));
                if (line != null)
                {
                    return line.Substring(6).Trim().TrimEnd(';').Trim();
                }
            }
            catch (Exception)
            {
            }
            // Fallback when nginx.conf cannot be read or has no listen line.
            return "80";
        }

        /// <summary>
        /// 写站点配置conf\vhosts_conf\站点名.conf（NginxManaForm.getnginxnode按行读取其中的端口和目录）；
        /// 目录、端口、域名为空时取默认根目录下的同名目录、默认端口和localhost
        /// </summary>
        public static void crtnginxconf(string ngpath, string sitename, string sitepath, string port, string dns)
        {
            if (string.IsNullOrEmpty(sitepath))
            {
                sitepath = nginxsitepath(ngpath, sitename);
            }
            if (string.IsNullOrEmpty(port))
            {
                port = selectnginxport(ngpath);
            }
            if (string.IsNullOrEmpty(dns))
            {
                dns = "localhost";
            }
            // The file for the site is overwritten on every save, which is how an edited project
            // replaces its old settings.
            Directory.CreateDirectory(ngpath + "\\conf\\vhosts_conf");
            string txt = "server {\r\n";
            txt += "        listen       " + port + ";\r\n";
            // nginx separates server_name values with spaces, so the stored commas are replaced.
            txt += "        server_name  " + dns.Replace(",", " ") + ";\r\n";
            txt += "        index  index.html index.htm index.php;\r\n";
            // Backslashes are turned into forward slashes, and the path is quoted so folders with
            // spaces still parse.
            txt += "        root   \"" + sitepath.Replace("\\", "/") + "\";\r\n";
            txt += "}\r\n";
            File.WriteAllText(ngpath + "\\conf\\vhosts_conf\\" + sitename + ".conf", txt);
        }

        /// <summary>
        /// 增加或修改nginxpro.xml中的项目节点
        /// </summary>
        public static void appendnginxxml(string proname, string prodns, string proport, string propath, string ftptype, string ftppwd, string phpver)
        {
            try
            {
                string file = Application.StartupPath + "\\nginxpro.xml";
                XmlDocument doc = new XmlDocument();
                if (File.Exists(file))
                {
                    doc.Load(file);
                }
                else
                {
                    // When nginxpro.xml does not exist yet, a new one is started with an empty
                    // WebProList root.
                    doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", ""));
                    doc.AppendChild(doc.CreateElement("WebProList"));
                }
                XmlElement root = doc.DocumentElement;
                // Every node with the same proname is removed so only one remains. ToList copies
                // the matches first, so nodes are not removed from ChildNodes while it is being
                // enumerated.
                foreach (XmlElement old in root.ChildNodes.OfType<XmlElement>().Where(x => x.GetAttribute("proname") == proname).ToList())
                {
                    root.RemoveChild(old);
                }
                XmlElement node = doc.CreateElement("WebProNode");
                node.SetAttribute("proname", proname);
                node.SetAttribute("prodns", prodns);
                node.SetAttribute("proport", proport);
                node.SetAttribute("propath", propath);
                node.SetAttribute("ftptype", ftptype);
                node.SetAttribute("ftppwd", ftppwd);
                // A null phpver is stored as an empty attribute.
                node.SetAttribute("phpver", phpver ?? "");
                root.AppendChild(node);
                doc.Save(file);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so SaveProject still goes on to restart
                // nginx.
                PublicClass.log("写入nginx项目异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 检查配置后重启nginx，成功返回"0"，否则返回检查结果
        /// </summary>
        public static string restartNginx(string ngpath)
        {
            // The first command switches to the drive, e.g. "D:" from "D:\nginx", so that the cd
            // that follows takes effect.
            string[] cd = { ngpath.Substring(0, 2), "cd \"" + ngpath + "\"" };
            // nginx -t writes its report to stderr, and 2>&1 merges it into the output that is
            // checked here.
            string test = PublicClass.Cmd(cd.Concat(new[] { "nginx.exe -t 2>&1" }).ToArray());
            if (test.Contains("test failed") || test.Contains("[emerg]"))
            {
                return test;
            }
            // Kills every nginx.exe process, then starts a new one from the nginx folder. This
            // only runs after the config check has passed.
            PublicClass.Cmd(new[] { "taskkill /f /im nginx.exe" }.Concat(cd).Concat(new[] { "start nginx.exe" }).ToArray());
            return "0";
        }
    }
}
