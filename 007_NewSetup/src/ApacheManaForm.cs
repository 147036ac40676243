/*
 * Manages Apache virtual-host sites for an Apache Windows service by keeping three stores in step:
 * the top-level folders under httpd.conf's DocumentRoot, the VirtualHost blocks in
 * conf\vhosts.conf, and a site list in apachepro.xml beside the executable, which feeds the grid.
 * On load the form picks a service and derives its install directory into serverpath, and every
 * later file call builds its path from that value plus "conf\\...". vhosts.conf is parsed line by
 * line with fixed offsets that assume the 13-line block crtconf writes and CRLF line endings, so
 * crtconf, removenode, removesitenode and getnode must stay in agreement. The sync button
 * reconciles all three stores and then restarts the service with net stop and net start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Common;
using Model;
using McDull.Windows.Forms;

namespace NewSetup
{
    public partial class ApacheManaForm : Form
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string servername = string.Empty;
        /// <summary>
        /// 安装目录
        /// </summary>
        public string serverpath = string.Empty;
        /// <summary>
        /// Instance helper used only for the service queries in the Load handler; the path lookup
        /// and the command runner are called statically on PublicClass.
        /// </summary>
        PublicClass pc = new PublicClass();
        public ApacheManaForm()
        {
            InitializeComponent();
        }
        private void ApacheManaForm_Load(object sender, EventArgs e)
        {
            // Enabled here so that only the no-service branch below turns it off again.
            this.btnmodpord.Enabled = true;
            // Installed services matching "Apache"; an empty list disables every action button and
            // leaves lbpath with its designer text, so serverpath stays empty and the grid is
            // never filled.
            List<string> list = pc.IsExistedService("Apache");
            if (list.Count == 0)
            {
                this.btnsync.Enabled = false;
                this.btnstar.Enabled = false;
                this.btnstop.Enabled = false;
                this.btnmodpord.Enabled = false;
                this.BtnNewAdd.Enabled = false;
                return;
            }
            bool b = false;
            // Defaults to the first service so that a choice exists when none of them is running.
            servername = list[0];
            // The first running service wins and the start/stop buttons reflect that; serverpath
            // is overwritten on each pass, so after a full loop with nothing running it holds the
            // last service's path and is reset below.
            foreach (string ap in list)
            {
                serverpath = PublicClass.GetServicePathStatic(ap);
                if (pc.IsServiceStart(ap))
                {
                    b = true;
                    servername = ap;
                    this.btnstar.Enabled = false;
                    this.btnstop.Enabled = true;
                    break;
                }
            }
            if (!b)
            {
                // With nothing running, the path is taken again from the default first service so
                // that servername and serverpath describe the same service.
                serverpath = PublicClass.GetServicePathStatic(servername);
                this.btnstar.Enabled = true;
                this.btnstop.Enabled = false;
            }
            if (!string.IsNullOrEmpty(serverpath))
            {
                // Cuts the service command line at its last \bin (case-insensitive), keeping the
                // trailing backslash that every later "conf\\..." concatenation relies on.
                // Example: C:\apache\bin\httpd.exe has that backslash at 9, so Substring(0, 10)
                // gives C:\apache\; the quoted form "C:\apache\bin\httpd.exe" -k runservice has it
                // at 10, and Substring(1, 10) drops the quote and gives the same result.
                int num = serverpath.LastIndexOf("\\bin", System.StringComparison.OrdinalIgnoreCase);
                if (serverpath.StartsWith("\""))
                {
                    serverpath = serverpath.Substring(1, num);
                }
                else
                {
                    serverpath = serverpath.Substring(0, num + 1);
                }
               
            }
            // Shows the derived directory in place of the "not installed" text.
            this.lbpath.Text = serverpath;
            ProjectList();
        }
        /// <summary>
        /// 项目列表
        /// </summary>
        void ProjectList()
        {
            // Columns come only from the designer, each bound by its DataPropertyName, so no
            // further columns are generated from ProjectList's properties.
            dgwProjectList.AutoGenerateColumns = false;
            // Rebinding to a freshly read list is how every handler here refreshes the grid after
            // editing the XML or vhosts.conf.
            dgwProjectList.DataSource = GetApachesiteList(serverpath);
        }
        /// <summary>
        /// 获取Apache站点列表
        /// </summary>
        /// <returns></returns>
        public List<ProjectList> GetApachesiteList(string serpath)
        {
            List<ProjectList> joblist = new List<ProjectList>();
            try
            {
                //判断当前程序目录下是否有apachepro.xml文件
                bool xml = File.Exists(Application.StartupPath + "\\apachepro.xml");
                // The XML is built from the folders under DocumentRoot only when the file is
                // missing; after that the file is the only source until a sync or an edit changes
                // it. Any exception yields an empty list, shown as an empty grid.
                if (!xml)
                {
                    //设置项目
                    setapachexml(serpath);
                }
                joblist = readapachexml();
            }
            catch
            { }
            return joblist;
        }
        /// <summary>
        /// 读取项目
        /// </summary>
        public List<ProjectList> readapachexml()
        {
            List<ProjectList> joblist = new List<ProjectList>();
            // Row numbers are assigned 1, 2, 3 in document order at read time and are not stored,
            // so they shift whenever an entry is removed or re-appended at the end.
            int num = 1;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Application.StartupPath + "\\apachepro.xml");
                // A missing WebProList root makes node null and the loop throw, giving an empty
                // list; a child that is not an element fails the cast and the catch returns only
                // the entries read before it.
                XmlNode node = xmldoc.SelectSingleNode("//WebProList");
                XmlElement n = (XmlElement)node;
                XmlNodeList joblists = node.ChildNodes;
                foreach (XmlNode job in joblists)
                {
                    XmlElement j = (XmlElement)job;
                    ProjectList list = new ProjectList();
                    list.proNum = num.ToString();
                    // GetAttribute returns an empty string for an absent attribute, so entries
                    // lacking some attribute still load with blank fields.
                    list.proName = j.GetAttribute("proname");
                    string prodns = j.GetAttribute("prodns");
                    list.proDns = prodns;
                    list.proPort = j.GetAttribute("proport");
                    list.proPath = j.GetAttribute("propath");
                    list.ftpType = j.GetAttribute("ftptype");
                    list.ftpPwd = j.GetAttribute("ftppwd");
                    num++;
                    joblist.Add(list);
                }
            }
            catch
            { }
            return joblist;
        }
        /// <summary>
        /// 初始化项目
        /// </summary>
        public void setapachexml(string serpath)
        {
            List<string> joblist = new List<string>();
            try
            {
                //获取主配置文件的端口号
                string serport = selectconfport(serpath);
                //读取文件路径
                string conf = selecthttpdconf(serpath);
                // Each top-level folder of the DocumentRoot becomes one site entry; files and
                // nested folders are ignored.
                DirectoryInfo root = new DirectoryInfo(conf + "\\");
                DirectoryInfo[] allDir = root.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                //创建xml文件
                XmlDocument xmldoc = new XmlDocument();
                XmlNode xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", "");
                xmldoc.AppendChild(xmldecl);
                XmlElement xmlnode = xmldoc.CreateElement("WebProList");
                // The main Listen port from httpd.conf is kept on the root element, which
                // ModapacheProtXml later rewrites.
                xmlnode.SetAttribute("serport", serport);
                xmldoc.AppendChild(xmlnode);
                XmlNode node = xmldoc.SelectSingleNode("WebProList");
                foreach (DirectoryInfo d in allDir)
                {
                    string dirName = d.Name;
                    XmlElement xmlnode2 = xmldoc.CreateElement("WebProNode");
                    xmlnode2.SetAttribute("proname", dirName);
                    // Example: with Listen 80 and a folder named blog, the entry gets proname
                    // blog, prodns localhost:80, proport 80 and propath DocumentRoot\blog.
                    xmlnode2.SetAttribute("prodns", "localhost:" + serport);
                    xmlnode2.SetAttribute("proport", serport);
                    xmlnode2.SetAttribute("propath", conf + "\\" + dirName);
                    xmlnode2.SetAttribute("ftptype", "");
                    xmlnode2.SetAttribute("ftppwd", "");
                    xmlnode2.SetAttribute("phpver", "php5.4");
                    node.AppendChild(xmlnode2);
                }
                // On failure nothing is saved and the message is shown; readapachexml then fails
                // to load the file and the grid comes up empty.
                xmldoc.Save(Application.StartupPath + "\\apachepro.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 同步更新配置文件
        /// </summary>
        /// <param name="sitepath"></param>
        /// <param name="serpath"></param>
        public string syncapachexml(string sitepath, string serpath)
        {
            try
            {
                // Snapshot of the XML taken before any change; the final deletion pass walks only
                // this snapshot, so entries added during this run are never checked there.
                List<ProjectList> plist = readapachexml();//工具xml文件里的站点
                // Folder names under DocumentRoot are the reference set: they decide which vhost
                // blocks get created and which XML entries survive.
                List<string> dirList = getApacheList(sitepath);//添加网站里的站点
                //删除conf配置文件里无效的配置
                removesitenode(serpath);
                // Read after the cleanup so that blocks whose DocumentRoot folder no longer exists
                // are not counted.
                List<string> ConfdirList = getApacheconfList(serpath);//配置文件里的站点
                //补充缺少的站点
                bool jyapach = false;//判断有没有新增的配置
                // A folder with no block whose ServerAdmin equals its name gets a default block:
                // path DocumentRoot\name, the main port and ServerName localhost.
                for (int n = 0; n < dirList.Count; n++)
                {
                    bool ddd = false;
                    for (int j = 0; j < ConfdirList.Count; j++)
                    {
                        if (dirList[n] == ConfdirList[j])
                        {
                            ddd = true;
                            break;
                        }
                    }
                    if (!ddd)
                    {
                        this.crtconf(serpath, dirList[n], "", "", "");
                        jyapach = true;
                    }
                }
                //重新判断
                if (jyapach)
                {
                    // Re-read so the blocks just created also reach the XML pass below.
                    ConfdirList = getApacheconfList(serpath);//配置文件里的站点
                }
                //同步工具Apachexml里的站点，缺少则添加
                for (int n = 0; n < ConfdirList.Count; n++)
                {
                    // For each vhost block, the XML entry of the same name is refreshed or created
                    // from the block's own path and port.
                    bool aaa = false;
                    string proinde = string.Empty;
                    for (int j = 0; j < plist.Count; j++)
                    {
                        if (ConfdirList[n] == plist[j].proName)
                        {
                            aaa = true;
                            string allvirtualcontent = getnode(serpath, ConfdirList[n]);
                            if (!string.IsNullOrEmpty(allvirtualcontent))
                            {
                                // getnode returns name,path,port, so arr[1] is the path and arr[2]
                                // the port.
                                string[] arr = allvirtualcontent.Split(',');
                                // Only a port or path mismatch triggers a rewrite; a custom domain
                                // is kept, while an empty or localhost domain is rebuilt for the
                                // new port, e.g. localhost:80 becomes localhost:8080. The
                                // rewritten entry moves to the end of the list.
                                if (plist[j].proPort != arr[2] || plist[j].proPath != arr[1])
                                {
                                    this.appendapachexml(ConfdirList[n], (string.IsNullOrEmpty(plist[j].proDns) || plist[j].proDns.Contains("localhost:")) ? "localhost:" + arr[2] : plist[j].proDns, arr[2], arr[1], plist[j].ftpType, plist[j].ftpPwd, null);
                                }
                            }
                            break;
                        }
                    }
                    if (!aaa)
                    {
                        string allvirtualcontent = getnode(serpath, ConfdirList[n]);
                        if (!string.IsNullOrEmpty(allvirtualcontent))
                        {
                            string[] arr = allvirtualcontent.Split(',');
                            // A block unknown to the XML gets a localhost domain on its own port
                            // and empty FTP fields.
                            this.appendapachexml(ConfdirList[n], "localhost:" + arr[2], arr[2], arr[1], "", "", null);
                        }
                        else
                        {
                            // When getnode finds no block, an entry holding only the name is still
                            // written.
                            this.appendapachexml(ConfdirList[n], "", "", "", "", "", null);
                        }
                    }
                }
                //删除工具Apachexml里站点目录上已经不存在的站点
                foreach (ProjectList sss in plist)
                {
                    // An entry whose name is not a folder under DocumentRoot is dropped, even if
                    // its own propath lies elsewhere; an empty dirList therefore drops every
                    // entry.
                    if (!dirList.Contains(sss.proName))
                    {
                        DelapacheXml(sss.proName);
                    }
                }
                // btnsync_Click compares this exact text to decide whether to restart the service,
                // so the two must change together.
                return "同步成功";
            }
            catch (Exception ex)
            {
                // Any failure, including a missing vhosts.conf in removesitenode, comes back as
                // the message text instead of an exception.
                return ex.Message;
            }
        }
        /// <summary>
        /// 增加和修改xml
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="dirport"></param>
        /// <param name="dirpath"></param>
        public void appendapachexml(string dirName, string dnsname, string dirport, string dirpath, string ftptype, string ftppwd, string phpver)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Application.StartupPath + "\\apachepro.xml");
                XmlNode node = xmldoc.SelectSingleNode("//WebProList");
                //去除原有节点
                XmlNodeList ro = node.ChildNodes;
                // Entries with this name are removed first so one call serves as both insert and
                // update; the new entry is always appended last.
                foreach (XmlNode rover in ro)
                {
                    XmlElement rovers = (XmlElement)rover;
                    if (rovers.GetAttribute("proname") == dirName)
                    {
                        rover.ParentNode.RemoveChild(rover);
                    }
                }
                XmlElement xmlnode1 = xmldoc.CreateElement("WebProNode");
                xmlnode1.SetAttribute("proname", dirName);
                xmlnode1.SetAttribute("prodns", dnsname);
                xmlnode1.SetAttribute("proport", dirport);
                xmlnode1.SetAttribute("propath", dirpath);
                xmlnode1.SetAttribute("ftptype", ftptype);
                xmlnode1.SetAttribute("ftppwd", ftppwd);
                // The phpver attribute is always written as php5.4.
                xmlnode1.SetAttribute("phpver", "php5.4");
                node.AppendChild(xmlnode1);
                xmldoc.Save(Application.StartupPath + "\\apachepro.xml");
            }
            catch
            {
                // Rethrown so that syncapachexml reports the failure as its result text.
                throw;
            }
        }

        /// <summary>
        /// 查询项目是否存在
        /// </summary>
        /// <param name="dirName"></param>
        public bool selectproxml(string dirName)
        {
            // True only when some entry's proname equals dirName exactly; a missing or unreadable
            // file gives false.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Application.StartupPath + "\\apachepro.xml");
                XmlNode node = xmldoc.SelectSingleNode("//WebProList");
                XmlNodeList ro = node.ChildNodes;
                foreach (XmlNode rover in ro)
                {
                    XmlElement rovers = (XmlElement)rover;
                    if (rovers.GetAttribute("proname") == dirName)
                    {
                        return true;
                    }
                }
            }
            catch
            { }
            return false;
        }
        /// <summary>
        /// 删除站点方法
        /// </summary>
        /// <param name="dirName"></param>
        public void DelapacheXml(string dirName)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Application.StartupPath + "\\apachepro.xml");
                // Selecting WebProList from the document node matches the root element, the same
                // node the //WebProList queries elsewhere find.
                XmlNodeList node = xmldoc.SelectSingleNode("WebProList").ChildNodes;
                foreach (XmlNode ro in node)
                {
                    XmlElement rover = (XmlElement)ro;
                    if (rover.GetAttribute("proname") == dirName)
                    {
                        ro.ParentNode.RemoveChild(ro);
                    }
                }
                // The file is saved even when nothing matched, leaving its entries unchanged for
                // an unknown name.
                xmldoc.Save(Application.StartupPath + "\\apachepro.xml");
            }
            catch
            {
                // Rethrown so the sync result text or the grid's message box shows the failure.
                throw;
            }
        }
        /// <summary>
        /// 修改端口号
        /// </summary>
        /// <param name="newport"></param>
        /// <returns></returns>
        public bool ModapacheProtXml(string newport)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Application.StartupPath + "\\apachepro.xml");
                XmlNode node = xmldoc.SelectSingleNode("WebProList");
                XmlElement n = (XmlElement)node;
                // Only the root serport attribute changes; the per-site proport values are left as
                // they are. Any failure returns false.
                n.SetAttribute("serport", newport);
                xmldoc.Save(Application.StartupPath + "\\apachepro.xml");
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region 查询端口号
        /// <summary>
        /// 查询配置文件Apache主端口号(仅适用小皮安装的Apache)
        /// </summary>
        /// <param name="serpath">Apache安装目录</param>
        /// <returns></returns>
        public string selectconfport(string serpath)
        {
            try
            {
                // serpath must end with a backslash, as the Load handler leaves it.
                serpath += "conf\\httpd.conf";
                System.IO.StreamReader sr = new System.IO.StreamReader(serpath);
                string con = sr.ReadToEnd();
                sr.Close();
                // Splitting on \n leaves each line's trailing \r, which the extraction below uses
                // as its end marker.
                string[] node = con.Split('\n');
                for (int i = 0; i < node.Length; i++)
                {
                    if (!string.IsNullOrEmpty(node[i]))
                    {
                        string dd = node[i].Substring(0, 1);
                        // Lines starting with # or containing # anywhere, trailing comments
                        // included, are skipped.
                        if (dd != "#" && !node[i].Contains("#"))
                        {
                            // The first remaining line mentioning Listen decides. Example: "Listen
                            // 80\r" gives start 0 + 7 and length 9 - 0 - 7 = 2, so "80". A line
                            // without \r, such as an LF-only file, makes Substring throw and the
                            // catch returns an empty string.
                            if (node[i].Contains("Listen"))
                            {
                                string port = node[i].Substring(node[i].IndexOf("Listen") + 7, node[i].IndexOf("\r") - node[i].IndexOf("Listen") - 7).Trim();
                                return port;
                            }
                        }
                    }
                }
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// 查询配置文件中网站默认根目录(仅适用小皮安装的Apache)
        /// </summary>
        /// <param name="serpath">Apache安装目录</param>
        /// <returns></returns>
        public string selecthttpdconf(string serpath)
        {
            try
            {
                serpath += "conf\\httpd.conf";
                System.IO.StreamReader sr = new System.IO.StreamReader(serpath);
                string con = sr.ReadToEnd();
                sr.Close();
                string[] node = con.Split('\n');
                for (int i = 0; i < node.Length; i++)
                {
                    if (!string.IsNullOrEmpty(node[i]))
                    {
                        string dd = node[i].Substring(0, 1);
                        if (dd != "#" && !node[i].Contains("#"))
                        {
                            if (node[i].Contains("DocumentRoot"))
                            {
                                string qq = node[i];
                                string allvirtualcontent = node[i].Substring(node[i].IndexOf("\"") + 1, node[i].IndexOf("\"\r") - node[i].IndexOf("\"") - 1).Replace("/", "\\");
                                return allvirtualcontent;
                            }
                        }
                    }
                }
            }
            catch
            { }
            return "";
        }
        #endregion
        /// <summary>
        /// 获取站点目录下的站点列表
        /// </summary>
        /// <param name="sitepath"></param>
        /// <returns></returns>
        public List<string> getApacheList(string sitepath)
        {
            // Returns the names of immediate subfolders only; a missing folder or an access error
            // gives an empty list.
            List<string> joblist = new List<string>();
            try
            {
                DirectoryInfo root = new DirectoryInfo(sitepath + "\\");
                DirectoryInfo[] allDir = root.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                foreach (DirectoryInfo d in allDir)
                {
                    string dirName = d.Name;
                    joblist.Add(dirName);
                }
            }
            catch
            { }
            return joblist;
        }
        /// <summary>
        /// 删除conf中无效站点
        /// </summary>
        /// <param name="confpath"></param>
        public void removesitenode(string confpath)
        {
            // No try here, so a missing vhosts.conf throws to the caller; btnsync_Click creates an
            // empty file first for this reason.
            System.IO.StreamReader sr = new System.IO.StreamReader(confpath + "conf\\vhosts.conf");
            string con = sr.ReadToEnd();
            sr.Close();

            string[] node = con.Split('\n');
            for (int i = 0; i < node.Length; i++)
            {
                if (!string.IsNullOrEmpty(node[i]))
                {
                    string dd = node[i].Substring(0, 1);
                    if (dd != "#" && !node[i].Contains("#"))
                    {
                        // In a block written by crtconf, DocumentRoot is the second line, so i-1
                        // is VirtualHost and i+11 the closing VirtualHost tag; blanking those 13
                        // lines removes the whole block, while a Listen and NameVirtualHost pair
                        // written before it stays.
                        if (node[i].Contains("DocumentRoot"))
                        {
                            string aa = node[i];
                            int a = node[i].IndexOf("\"") + 1;
                            int b = node[i].IndexOf("\"\r");
                            string allvirtualcontent = node[i].Substring(node[i].IndexOf("\"") + 1, node[i].IndexOf("\"\r") - node[i].IndexOf("\"") - 1).Replace("/", "\\");
                            // Only blocks whose site folder no longer exists on disk are removed.
                            if (!Directory.Exists(allvirtualcontent))
                            {
                                int first = i - 1;
                                int second = i + 11;
                                for (int m = first; m <= second; m++)
                                {
                                    node[m] = "";
                                }
                            }
                        }
                    }
                }
            }
            // The file is rewritten from the kept lines, dropping every empty line, including
            // blank lines that were there before.
            System.IO.StreamWriter ssr = new System.IO.StreamWriter(confpath + "conf\\vhosts.conf", false);
            foreach (string qr in node)
            {
                if (!string.IsNullOrEmpty(qr))
                {
                    ssr.WriteLine(qr);
                }
            }
            ssr.Close();
        }
        /// <summary>
        /// 获取Apache配置文件的站点列表
        /// </summary>
        /// <param name="serpath"></param>
        /// <returns></returns>
        public List<string> getApacheconfList(string serpath)
        {
            List<string> joblist = new List<string>();
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(serpath + "conf\\vhosts.conf");
                string con = sr.ReadToEnd();
                sr.Close();
                string[] node = con.Split('\n');
                for (int i = 0; i < node.Length; i++)
                {
                    if (!string.IsNullOrEmpty(node[i]))
                    {
                        string dd = node[i].Substring(0, 1);
                        if (dd != "#" && !node[i].Contains("#"))
                        {
                            if (node[i].Contains("ServerAdmin"))
                            {
                                // ServerAdmin carries the site name in blocks crtconf writes, so
                                // it serves as the site key. Example: "  ServerAdmin blog \r" has
                                // ServerAdmin at 2, so start 14 and length 19 - 2 - 12 = 5, "blog
                                // " trimmed to "blog".
                                string allvirtualcontent = node[i].Substring(node[i].IndexOf("ServerAdmin") + 12, node[i].IndexOf("\r") - node[i].IndexOf("ServerAdmin") - 12).Trim();
                                joblist.Add(allvirtualcontent);
                            }
                        }
                    }
                }
            }
            catch
            { }
            return joblist;
        }
        /// <summary>
        /// 生成配置文件
        /// </summary>
        /// <param name="confpath"></param>Apache安装目录
        /// <param name="sitename"></param> 站点名称
        /// <param name="sitepath"></param>站点目录
        public void crtconf(string confpath, string sitename, string sitepath, string siteport,string dns)
        {
            try
            {
                // Domains entered one per line become a comma list; the first goes to ServerName
                // and all go to ServerAlias. Example: "a.com\r\nb.com" gives ServerName a.com and
                // ServerAlias a.com b.com.
                dns = dns.Replace("\r\n", ",");
                string serport = selectconfport(confpath);//Apache主配置文件端口号
                string httppeot = selecthttpdconf(confpath);//查询配置文件中网站默认根目录
                // An empty path or port falls back to DocumentRoot\sitename and the Listen port
                // from httpd.conf.
                if (string.IsNullOrEmpty(sitepath))
                {
                    sitepath = httppeot + "\\" + sitename;//拼凑站点默认路径
                }
                if (string.IsNullOrEmpty(siteport))
                {
                    siteport = serport;//站点端口号
                }
                // Both checks run before removenode, which leaves Listen lines in place, so the
                // port answer stays valid after the old block is gone.
                bool siteaa = Sitesfcz(confpath, sitename);
                bool portaa = Portsfcz(confpath, siteport);
                if (siteaa)
                {
                    // An existing block with this name is removed first, so calling this for an
                    // existing site replaces it instead of duplicating it.
                    removenode(confpath, sitename);
                }
                // FileMode.Append creates vhosts.conf if absent and puts the new block at its end.
                using (System.IO.FileStream fs = new System.IO.FileStream(confpath + "conf\\vhosts.conf", System.IO.FileMode.Append))
                {
                    string zu = "";
                    // The main port needs no extra Listen; another port gets Listen and
                    // NameVirtualHost only the first time it appears, detected by Portsfcz
                    // matching the "Listen {port} " text, trailing space included, written here.
                    if (siteport == serport || string.IsNullOrEmpty(siteport))
                    {
                        zu = zu + string.Format("<VirtualHost *:{0}>", serport) + "\r\n";
                    }
                    else
                    {
                        if (portaa)
                        {
                            zu = zu + string.Format("<VirtualHost *:{0}>", siteport) + "\r\n";
                        }
                        else
                        {
                            zu = zu + string.Format("Listen {0} ", siteport) + "\r\n";
                            zu = zu + string.Format("NameVirtualHost *:{0} ", siteport) + "\r\n";
                            zu = zu + string.Format("<VirtualHost *:{0}>", siteport) + "\r\n";
                        }
                    }
                    // The fixed 13-line layout from VirtualHost to its closing tag is what
                    // removenode, removesitenode and getnode count on; adding or removing a line
                    // here shifts all their offsets.
                    zu = zu + string.Format("  DocumentRoot \"{0}\"", sitepath) + "\r\n";
                    // The site name is followed by a space; lookups match "ServerAdmin name " so
                    // that blog does not match a block for blog2.
                    zu = zu + string.Format("  ServerAdmin {0} ", sitename) + "\r\n";
                    if (!string.IsNullOrEmpty(dns))
                    {
                        string dnss = dns.Split(',')[0];
                        zu = zu + string.Format("  ServerName {0} ", dnss) + "\r\n";
                    }
                    else
                    {
                        zu = zu + string.Format("  ServerName localhost ") + "\r\n";
                    }
                    zu = zu + string.Format("  ServerAlias {0}", dns.Replace(",", " ")) + " \r\n";
                    zu = zu + string.Format("   <Directory \"{0}\">", sitepath) + "\r\n";
                    zu = zu + string.Format("      Options FollowSymLinks ExecCGI ") + "\r\n";
                    zu = zu + string.Format("      AllowOverride All ") + "\r\n";
                    zu = zu + string.Format("      Order allow,deny ") + "\r\n";
                    zu = zu + string.Format("      Allow from all ") + "\r\n";
                    // The # makes every parser here skip this line, while the block offsets still
                    // count it.
                    zu = zu + string.Format("      #Require all granted ") + "\r\n";
                    zu = zu + string.Format("   </Directory> ") + "\r\n";
                    zu = zu + string.Format("</VirtualHost>") + "\r\n";
                    byte[] data1 = System.Text.Encoding.Default.GetBytes(zu);
                    fs.Write(data1, 0, data1.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 获取某个节点信息
        /// </summary>
        /// <param name="confpath"></param>Apache安装目录
        /// <param name="sitename"></param> 站点名称
        public string getnode(string confpath, string sitename)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(confpath + "conf\\vhosts.conf");
            string con = sr.ReadToEnd();
            sr.Close();
            string[] node = con.Split('\n');
            for (int i = 0; i < node.Length; i++)
            {
                if (!string.IsNullOrEmpty(node[i]))
                {
                    string dd = node[i].Substring(0, 1);
                    if (dd != "#" && !node[i].Contains("#"))
                    {
                        // Finds the block by its ServerAdmin line and reads the two lines above it
                        // per crtconf's layout: i-1 is DocumentRoot and i-2 is VirtualHost.
                        string cc = string.Format("ServerAdmin {0} ", sitename);
                        if (node[i].Contains(cc))
                        {
                            string bb = node[i].Substring(node[i].IndexOf("ServerAdmin") + 12, node[i].IndexOf("\r") - node[i].IndexOf("ServerAdmin") - 12).Trim();
                            string aa = node[i - 1];
                            string path = aa.Substring(aa.IndexOf("\"") + 1, aa.IndexOf("\"\r") - aa.IndexOf("\"") - 1).Replace("/", "\\");
                            string pp = node[i - 2];
                            // Example: "<VirtualHost *:8080>\r" has * at 13 and > at 19, so start
                            // 15 and length 19 - 13 - 2 = 4, giving 8080.
                            string portt = pp.Substring(pp.IndexOf("*:") + 2, pp.IndexOf(">") - pp.IndexOf("*") - 2).Trim();
                            // Joined with commas; syncapachexml splits this back, so index 1 is
                            // the path and index 2 the port.
                            return bb + "," + path + "," + portt;
                        }
                    }
                }
            }
            // null when no block carries this name; the file itself must exist or the reader
            // throws.
            return null;
        }
        /// <summary>
        /// 查询站点
        /// </summary>
        /// <param name="confpath"></param>Apache安装目录
        /// <param name="sitename"></param> 站点名称
        public bool Sitesfcz(string confpath, string sitename)
        {
            // Unlike the list readers this does not catch, so a missing vhosts.conf throws into
            // crtconf and on to its caller.
            System.IO.StreamReader sr = new System.IO.StreamReader(confpath + "conf\\vhosts.conf");
            string con = sr.ReadToEnd();
            sr.Close();
            string[] node = con.Split('\n');
            for (int i = 0; i < node.Length; i++)
            {
                if (!string.IsNullOrEmpty(node[i]))
                {
                    string dd = node[i].Substring(0, 1);
                    if (dd != "#" && !node[i].Contains("#"))
                    {
                        string cc = string.Format("ServerAdmin {0} ", sitename);
                        if (node[i].Contains(cc))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 查询站点配置文件里是否已监听该端口号
        /// </summary>
        /// <param name="confpath"></param>Apache安装目录
        /// <param name="siteport"></param> 站点端口号
        public bool Portsfcz(string confpath, string siteport)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(confpath + "conf\\vhosts.conf");
            string con = sr.ReadToEnd();
            sr.Close();
            string[] node = con.Split('\n');
            for (int i = 0; i < node.Length; i++)
            {
                if (!string.IsNullOrEmpty(node[i]))
                {
                    string dd = node[i].Substring(0, 1);
                    if (dd != "#" && !node[i].Contains("#"))
                    {
                        // Only Listen lines written by crtconf, with their trailing space, are
                        // found; the main Listen lives in httpd.conf, not in this file.
                        string cc = string.Format("Listen {0} ", siteport);
                        if (node[i].Contains(cc))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="confpath"></param>
        /// <param name="sitename"></param>
        public void removenode(string confpath, string sitename)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(confpath + "conf\\vhosts.conf");
            string con = sr.ReadToEnd();
            sr.Close();
            string[] node = con.Split('\n');
            for (int i = 0; i < node.Length; i++)
            {
                if (!string.IsNullOrEmpty(node[i]))
                {
                    string dd = node[i].Substring(0, 1);
                    if (dd != "#" && !node[i].Contains("#"))
                    {
                        string cc = string.Format("ServerAdmin {0} ", sitename);
                        if (node[i].Contains(cc))
                        {
                            // With ServerAdmin at i, i-2 is VirtualHost and i+10 its closing tag:
                            // the same 13 lines removesitenode clears when counting from
                            // DocumentRoot.
                            int first = i - 2;
                            int second = i + 10;
                            for (int m = first; m <= second; m++)
                            {
                                node[m] = "";
                            }
                        }
                    }
                }
            }
            System.IO.StreamWriter ssr = new System.IO.StreamWriter(confpath + "conf\\vhosts.conf", false);
            foreach (string qr in node)
            {
                if (!string.IsNullOrEmpty(qr))
                {
                    ssr.WriteLine(qr);
                }
            }
            ssr.Close();
        }
        #region 控件事件
        private void btnsync_Click(object sender, EventArgs e)
        {
            // An empty serverpath means no Apache service was found at load.
            if (!string.IsNullOrEmpty(serverpath))
            {
                //判断是否存在Apache协议的配置文件
                bool xml1 = System.IO.File.Exists(serverpath + "conf\\vhosts.conf");
                // An empty vhosts.conf is created so that removesitenode and the other readers can
                // open it.
                if (!xml1)
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(serverpath + "conf\\vhosts.conf", System.IO.FileMode.Create))
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
                // If DocumentRoot cannot be read, nothing further happens and no message is shown.
                string confpath = selecthttpdconf(serverpath);
                if (!string.IsNullOrEmpty(confpath))
                {
                    string fanhhu = syncapachexml(confpath, serverpath);
                    if (fanhhu == "同步成功")
                    {
                        // The service is restarted so Apache reloads the rewritten vhosts.conf;
                        // the grid is refreshed only on success, while the message shows either
                        // way.
                        string[] cmdStrings = new string[] { "net stop " + servername };
                        PublicClass.Cmd(cmdStrings);
                        string[] cmdStrings1 = new string[] { "net start " + servername };
                        PublicClass.Cmd(cmdStrings1);
                        ProjectList();
                    }
                    MessageBox.Show(fanhhu);
                }
            }
            else
            {
                MessageBox.Show("您还未安装Apache或服务未开启", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnstar_Click(object sender, EventArgs e)
        {
            try
            {
                string[] cmdStrings = new string[] { "net start " + servername };
                PublicClass.Cmd(cmdStrings);
                // The buttons flip once Cmd returns; only an exception from it keeps the old
                // state.
                btnstar.Enabled = false;
                btnstop.Enabled = true;
            }
            catch
            { }
        }

        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                string[] cmdStrings = new string[] { "net stop " + servername };
                PublicClass.Cmd(cmdStrings);
                btnstar.Enabled = true;
                btnstop.Enabled = false;
            }
            catch
            { }
        }
        /// <summary>
        /// 修改Apache端口号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnmodpord_Click(object sender, EventArgs e)
        {
            ModApachePort apa = new ModApachePort(serverpath, servername);
            apa.ShowDialog();
            // The grid is reloaded only when the dialog reports a change through its state field.
            if (apa.state)
            {
                ProjectList();
            }
        }
        #endregion

        private void dgwProjectList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored; only the four link
                // columns act.
                if (dgwProjectList.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    if (dgwProjectList.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))
                    {
                        string clicolname = dgwProjectList.Columns[e.ColumnIndex].Name;
                        //站点信息
                        string proName = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proName"].Value.ToString().Trim();
                        string proDns = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proDns"].Value.ToString().Trim();
                        string proPort = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proPort"].Value.ToString().Trim();
                        string proPath = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["propath"].Value.ToString().Trim();
                        string ftppwd = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["ftppwd"].Value.ToString().Trim();
                        string dns = "localhost:" + proPort;
                        if (!string.IsNullOrEmpty(proDns))
                        {
                            if (proDns.Contains("localhost:"))
                            {
                            }
                            else
                            {
                                if (proDns.Contains(","))
                                {
                                    dns = proDns.Split(',')[0];
                                }
                                else
                                {
                                    dns = proDns;
                                }
                            }
                        }
                        if (clicolname == "proDns")
                        {
                            if (dns.Contains("localhost"))
                            {
                                System.Diagnostics.Process.Start("http://" + dns + "/");
                            }
                            else
                            {
                                System.Diagnostics.Process.Start("http://" + dns + ":" + proPort + "/");
                            }
                        }
                        if (clicolname == "propath")
                        {
                            // Process.Start on a folder path opens it in the shell.
                            System.Diagnostics.Process.Start(proPath);
                        }
                        else if (clicolname == "btnmod")
                        {
                            // A localhost domain is cleared so the edit dialog starts with no
                            // custom domain.
                            if (proDns.Contains("localhost:"))
                            {
                                proDns = "";
                            }
                            NewAddSite sit = new NewAddSite(0, serverpath, servername, proName, ftppwd, proPath, proPort, proDns);
                            sit.ShowDialog();
                            // Reloaded after the dialog closes whether or not anything changed.
                            ProjectList();
                        }
                        else if (clicolname == "btndel")
                        {
                            if (MessageBox.Show("您确认要删除该站点吗？删除后站点文件将一并删除", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Site files go first, subfolders and then the folder itself
                                // recursively; if deletion throws, the XML entry and vhosts block
                                // stay and the error is shown.
                                DirectoryInfo di = new DirectoryInfo(proPath);
                                if (di.Exists)
                                {
                                    DirectoryInfo[] list = di.GetDirectories();
                                    foreach (DirectoryInfo li in list)
                                    {
                                        li.Delete(true);
                                    }
                                    di.Delete(true);
                                }
                                DelapacheXml(proName);
                                // No service restart follows, so the running Apache keeps the
                                // removed block until the service restarts.
                                removenode(serverpath, proName);
                                ProjectList();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 新增一个站点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNewAdd_Click(object sender, EventArgs e)
        {
            // The grid reloads after the dialog closes regardless of its outcome.
            NewAddSite sit = new NewAddSite(0, serverpath, servername);
            sit.ShowDialog();
            ProjectList();
        }
    }
}
