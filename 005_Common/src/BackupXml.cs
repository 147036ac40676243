/*
 * Keeps the panel's backup settings in one XmlDocument, loaded from a file and written back by
 * save or Dispose, and reads or writes several side files in the application base directory. A
 * caller calls load first, then uses the website, rule and record methods. These all work on the
 * shared tree through its WebSiteList, records and rules sections, and nothing reaches disk until
 * save, which writes only once per load. putBackupRecord trims each history to MaxSave entries and
 * returns the entries it dropped. The conversion methods read older rule layouts from backup.xml
 * and statistical.xml and rewrite them through setBackupRule or backRule, reporting progress
 * through the static log method.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Holds one XmlDocument and the path it came from. Dispose calls save, so a using block writes
    /// the changes made inside it back to that path once, provided load has run.
    /// </summary>
    public class BackupXml:IDisposable
    {

        /// <summary>
        /// Backing store for document. Every instance method that works on the configuration file
        /// reads or changes this in-memory tree rather than the file.
        /// </summary>
        XmlDocument _document;

        /// <summary>
        /// Exposed so callers can reach the tree directly. Replacing it through the setter resets
        /// neither path nor cansave, so a later save writes the new tree to the old path if saving
        /// is still allowed.
        /// </summary>
        public XmlDocument document
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Target of save. load sets it before reading, so even when loading fails and an empty
        /// layout is built, save writes to the path that was asked for.
        /// </summary>
        string _path;

        string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Set true by load on both its success path and its rebuild path, and cleared after one
        /// save. As a result save writes nothing before load has run, and nothing a second time
        /// without another load.
        /// </summary>
        bool cansave = false;

        /// <summary>
        /// Upper bound on bkfile entries kept under one record by putBackupRecord. It is static, so
        /// changing it affects every instance. With the value 7, an eighth backup pushes out the
        /// oldest one.
        /// </summary>
        public  static int MaxSave = 7;        //备份记录最大保存数

        /// <summary>
        /// Result of the most recent backRule call made by OldToNewBackup, where "0" means success
        /// and anything else is an exception message. Being a field, it keeps its value from
        /// earlier calls.
        /// </summary>
        string rutu = "";

        /// <summary>
        /// 初始化备份XML类
        /// </summary>
        public BackupXml()
        {
            // Parameterless construction leaves path unset and cansave false, so save and Dispose
            // do nothing until load is called.
            document = new XmlDocument();
        }

        /// <summary>
        /// 初始化备份XML类
        /// </summary>
        /// <param name="xmlFilePath">备份xml的路径</param>
        public BackupXml(string xmlFilePath)
        {
            document = new XmlDocument();
            // Loading here leaves the instance ready to save as soon as it is built, whether or
            // not the file existed.
            load(xmlFilePath);
        }

        /// <summary>
        /// 加载备份XML
        /// </summary>
        /// <param name="xmlFilePath">备份xml的路径</param>
        public void load(string xmlFilePath)
        {
            // Stored before the read, so save targets this path even if the file is missing or
            // unreadable.
            path = xmlFilePath;
            try
            {
                // Any exception from here on falls to the catch below, which replaces the whole
                // tree with an empty layout. That includes a missing file, malformed XML, or a
                // root without configurations, which makes AppendChild run on null.
                document.Load(xmlFilePath);
                cansave = true;
                // Each of the three sections is added only when it is missing, so an older file
                // that lacks one gains it without losing its content. The later methods assume all
                // three sections exist.
                if (document.SelectSingleNode("//WebSiteList") == null)
                {
                    XmlNode nwebsitelist = document.CreateElement("WebSiteList");
                    document.SelectSingleNode("configurations").AppendChild(nwebsitelist);
                }
                if (document.SelectSingleNode("//records") == null)
                {
                    XmlNode nbackups = document.CreateElement("records");
                    document.SelectSingleNode("configurations").AppendChild(nbackups);
                }
                if (document.SelectSingleNode("//rules") == null)
                {
                    XmlNode nrules = document.CreateElement("rules");
                    document.SelectSingleNode("configurations").AppendChild(nrules);
                }
                GC.Collect();
            }
            catch
            {
                // Clears everything loaded so far, including a file that parsed but had the wrong
                // root. It then builds a declaration, a comment, and a configurations root holding
                // the three empty sections.
                document.RemoveAll();
                document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", ""));
                document.AppendChild(document.CreateComment("配置文件 \r\n请不要手动修改, 若要修改请您做好备份 \r\n若损坏请删除此文件"));
                XmlNode nconfiguration = document.CreateElement("configurations");
                XmlNode nwebsitelist = document.CreateElement("WebSiteList");
                XmlNode nbackups = document.CreateElement("records");
                XmlNode nrules = document.CreateElement("rules");
                nconfiguration.AppendChild(nwebsitelist);
                nconfiguration.AppendChild(nbackups);
                nconfiguration.AppendChild(nrules);
                document.AppendChild(nconfiguration);
                cansave = true;
            }
        }

        /// <summary>
        /// 保存备份XML到指定的路径
        /// </summary>
        public void save()
        {
            // Writes only after a load and then clears the flag, so calling save again after
            // further changes writes nothing until load is called again.
            if (cansave)
            {
                document.Save(path);
                cansave = false;
            }
        }

        /// <summary>
        /// Lets a using block persist its changes, subject to the once-per-load rule in save.
        /// </summary>
        public void Dispose()
        {
            save();
        }


        /// <summary>
        /// 写入备份规则
        /// </summary>
        /// <param name="weekdays">星期数组(逗号分开)</param>
        /// <param name="sites">网站名称(逗号分开)</param>
        public void setBackupRule(string weekdays,string time,string sites ,string baktype,string bakto,string backdb)
        {
            // Replaces the rule named default. The old one is always removed first, and a new one
            // is written only when weekdays is non-empty, so an empty weekdays deletes the
            // schedule. The new rule stores weekdays, time, baktype, bakto and backdb as given,
            // sets enabled to 1, and holds a comment plus one website target per comma-separated
            // site. Exceptions are swallowed, and the change lives in memory until save.
            try
            {
                XmlNode nrules = document.SelectSingleNode("//rules");
                // Only the rule named default is touched; any other rule elements under rules stay
                // as they are.
                XmlNode noldrule = nrules.SelectSingleNode("rule[@name='default']");  //获取rule的那个节点    
                if (noldrule != null)
                {
                    nrules.RemoveChild(noldrule);
                }
                if (!string.IsNullOrEmpty(weekdays))
                {
                    XmlElement nrule = document.CreateElement("rule");
                    nrule.SetAttribute("name", "default");
                    nrule.SetAttribute("weekdays", weekdays);
                    nrule.SetAttribute("baktype", baktype);
                    nrule.SetAttribute("bakto", bakto);
                    nrule.SetAttribute("time", time);
                    nrule.SetAttribute("backdb", backdb);
                    nrule.SetAttribute("enabled", "1");
                    // The comment child comes before the targets and has no attributes, which is
                    // why getBackupRule has to step over it when reading targets back.
                    nrule.AppendChild(document.CreateComment("默认定时备份规则"));
                    nrules.AppendChild(nrule);

                    if (!string.IsNullOrEmpty(sites))
                    {
                        // Example: sites "a,b" gives two target elements named a and b, in that
                        // order, each with type website.
                        string[] files = sites.Split(',');
                        if (files.Length > 0)
                        {
                            foreach (string item in files)
                            {
                                XmlElement ntarget = document.CreateElement("target");
                                ntarget.SetAttribute("name", item);
                                ntarget.SetAttribute("type", "website");
                                nrule.AppendChild(ntarget);
                            }
                        }
                    }
                }

            }
            catch { }
        }


        /// <summary>
        /// 读取备份规则
        /// </summary>
        /// <returns>备份规则对象</returns>

        public BackupConfig getBackupRule()    //// 读取备份数据库和网站规则
        {
            // Reads the default rule back into a BackupConfig, splitting weekdays on commas. It
            // returns null when there is no such rule, or when any of the five attributes is
            // missing, because the indexer then yields null and reading Value throws into the
            // outer catch.
            try
            {
                XmlNode nrules = document.SelectSingleNode("//rules");
                XmlNode nrule = nrules.SelectSingleNode("rule[@name='default']");  //获取rule的那个节点
                if (nrule != null)
                {
                    BackupConfig conf = new BackupConfig();
                    // An empty weekdays attribute splits into a list holding one empty string, not
                    // an empty list.
                    conf.weekdays = new List<string>(nrule.Attributes["weekdays"].Value.Split(','));
                    
                    conf.time = nrule.Attributes["time"].Value; 
                    conf.baktype = nrule.Attributes["baktype"].Value;
                    conf.bakto = nrule.Attributes["bakto"].Value;
                    conf.backdb = nrule.Attributes["backdb"].Value;

                    StringBuilder builder = new StringBuilder();
                    XmlNodeList ntargets=nrule.ChildNodes;
                    // The comment child written by setBackupRule has no attribute collection, so
                    // reading type on it throws. The inner catch skips that node and any target
                    // lacking type or name, keeping only website targets. sites is left unset only
                    // when the rule has no child nodes at all.
                    if (ntargets != null && ntargets.Count > 0)
                    {

                        List<string> sites = new List<string>();
                        foreach (XmlNode ntarget in ntargets)
                        {
                            try
                            {
                                if (ntarget.Attributes["type"].Value == "website")
                                {
                                    sites.Add(ntarget.Attributes["name"].Value);
                                }
                            }
                            catch { }
                        }
                        conf.sites =sites;
                    }
                    return conf;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }

        }


        /// <summary>
        /// 读取备份的数据库
        /// </summary>
        /// <returns>自建备份数据库对象</returns>
        public BackupConfig getBackupDB()    // 读取备份 数据库规则
        {
            // Reads backupdb.xml from the base directory, not the loaded document, and builds a
            // BackupConfig from the first child of BackupDB only. A target counts when its type
            // attribute is webdb. Missing attributes read as empty strings through GetAttribute,
            // and any failure makes the method return null.
            XmlReader reader = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                ////忽略文档里面的注释
                settings.IgnoreComments = true;
                reader = XmlReader.Create(AppDomain.CurrentDomain.BaseDirectory + "backupdb.xml", settings);
                doc.Load(reader);
                XmlNode nrules = doc.SelectSingleNode("//BackupDB");
                XmlNodeList ndbs = nrules.ChildNodes;//获取BACKUPDB控制下的节点列表

                if (ndbs != null && ndbs.Count > 0)
                {
                    // Only the first child is read; any further rule elements under BackupDB are
                    // ignored.
                    XmlElement attr = (XmlElement)ndbs[0];

                    BackupConfig conf = new BackupConfig();
                    // As in getBackupRule, an empty weekdays attribute becomes a list holding one
                    // empty string.
                    conf.weekdays = new List<string>(attr.GetAttribute("weekdays").Split(','));
                    conf.time = attr.GetAttribute("time");
                    conf.baktype = attr.GetAttribute("baktype");
                    conf.bakto = attr.GetAttribute("bakto");//获取备份对象
                    XmlNodeList nwebdbNodes = ndbs[0].ChildNodes;//获取节点 webdbMysql
                    
                    List<string> sites = new List<string>();
                    foreach (XmlNode nwebdb in nwebdbNodes)
                    {
                        XmlElement ndbitem = (XmlElement)nwebdb;
                        if (ndbitem.GetAttribute("type") == "webdb")
                        {
                            sites.Add(ndbitem.GetAttribute("name"));
                        }
                    }
                    conf.sites = sites;
                    reader.Close();
                    return conf;

                }
                reader.Close();
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return null;
        }
    /// <summary>
    /// 添加备份记录
    /// </summary>
    /// <param name="name">网站或数据库名称</param>
    /// <param name="type">备份类型 website/database</param>
    /// <param name="time">备份时间</param>
    /// <param name="path">文件所在路径</param>
    /// <param name="cfile">所在object下的路径</param>
    /// <returns></returns>
        public List<BackupRecord> putBackupRecord(string name, string type,string time,string path,string cfile)
        {
            // Appends one backup entry under the record for this name and type, creating that
            // record on first use, then trims the oldest entries so at most MaxSave remain. It
            // returns the removed entries, whose path and cfile the caller can act on. It returns
            // null when nothing was removed or anything failed. The change stays in memory until
            // save.
            try
            {
                XmlNode nbackups = document.SelectSingleNode("//records");
                
                #region 添加
                ///////判断是否有相同的record
                XmlNode nnotes = nbackups.SelectSingleNode("record[@name='" + name + "' and @type='" + type + "']");
                // Matching on both name and type lets a website and a database share a name while
                // keeping separate histories.
                if (nnotes == null)
                {
                    nnotes = document.CreateElement("record");
                    ((XmlElement)nnotes).SetAttribute("name", name);
                    ((XmlElement)nnotes).SetAttribute("type", type);
                    // The comment becomes the record's first child. The bkfile queries below
                    // select by element name, so the comment never counts as a backup.
                    nnotes.AppendChild(document.CreateComment(name + "的备份记录"));
                    nbackups.AppendChild(nnotes);
                }
                #endregion

                #region 添加备份记录
                ////添加备份记录
                XmlElement nbackup = document.CreateElement("bkfile");
                nbackup.SetAttribute("time", time);
                nbackup.SetAttribute("path", path);
                nbackup.SetAttribute("cfile", cfile);
                // New entries go at the end, so document order is oldest first. Both the trim
                // below and the newest-first listing in getBackupRecords rely on that order.
                nnotes.AppendChild(nbackup);
                #endregion

                XmlNodeList nnotesbkfiles = nnotes.SelectNodes("bkfile");
                
                #region 操作最大 并返回最旧存储文件路径
                // Example: with MaxSave 7 and a record now holding 9 bkfile entries, len is 2, so
                // the entries at positions 0 and 1, the two oldest, are copied out and removed.
                // Returned items carry time, path and cfile, but not name or type.
                if (nnotesbkfiles.Count > MaxSave)
                {
                    List<BackupRecord> backs = new List<BackupRecord>();
                    int len= nnotesbkfiles.Count - MaxSave;
                    for (int i = 0; i < len; i++)
                    {
                        BackupRecord back = new BackupRecord();
                        back.time = nnotesbkfiles[i].Attributes["time"].Value;
                        back.path = nnotesbkfiles[i].Attributes["path"].Value;
                        back.cfile = nnotesbkfiles[i].Attributes["cfile"].Value;
                        backs.Add(back);
                        nnotes.RemoveChild(nnotesbkfiles[i]);
                    }
                    return backs;
                }
                #endregion
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 获取备份记录
        /// </summary>
        /// <param name="name">网站或数据库名称</param>
        /// <param name="type">备份类型 website/database</param>
        /// <returns></returns>
        public List<BackupRecord> getBackupRecords(string name, string type)
        {
            // Returns the bkfile entries for one name and type, newest first. It returns null when
            // the record is missing, has no entries, or an entry lacks time, path or cfile.
            try
            {
                XmlNode nbackups = document.SelectSingleNode("//records");
                XmlNode nnotes = nbackups.SelectSingleNode(string.Concat("record[@name='", name, "' and @type='", type, "']"));
                if (nnotes != null)
                {
                    XmlNodeList nbks = nnotes.SelectNodes("bkfile");
                    if (nbks != null && nbks.Count > 0)
                    {
                        List<BackupRecord> ledbks = new List<BackupRecord>();
                        // The reverse walk turns oldest-first storage into newest-first output:
                        // entries t1, t2, t3 come back as t3, t2, t1.
                        for (int i = nbks.Count - 1; i >= 0; i--)
                        {
                            BackupRecord bk = new BackupRecord();
                            bk.name = name;
                            bk.type = type;
                            bk.time = nbks[i].Attributes["time"].Value;
                            bk.path = nbks[i].Attributes["path"].Value;
                            bk.cfile = nbks[i].Attributes["cfile"].Value;
                            ledbks.Add(bk);
                        }
                        return ledbks;
                    }

                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 获取所有网站资料
        /// </summary>
        /// <returns></returns>
        public List<WebSiteInfo> getAllWebSite()
        {
            // Maps every child of WebSiteList to a WebSiteInfo, turning each missing attribute
            // into an empty string. There is no catch here, so a missing WebSiteList throws to the
            // caller. When there are no sites the result is an empty list, never null.
            List<WebSiteInfo> listwebsite = new List<WebSiteInfo>();

            XmlNode nwebsitelist = document.SelectSingleNode("//WebSiteList");

            XmlNodeList nwebsites = nwebsitelist.ChildNodes;

            if (nwebsites != null && nwebsites.Count > 0)
            {
                foreach (XmlNode nwebsite in nwebsites)
                {
                    WebSiteInfo website = new WebSiteInfo();
                    website.sid = nwebsite.Attributes["sid"] == null ? string.Empty : nwebsite.Attributes["sid"].Value;
                    website.path = nwebsite.Attributes["path"] == null ? string.Empty : nwebsite.Attributes["path"].Value;
                    website.status = nwebsite.Attributes["status"] == null ? string.Empty : nwebsite.Attributes["status"].Value;
                    website.isicc = nwebsite.Attributes["isicc"] == null ? string.Empty : nwebsite.Attributes["isicc"].Value;
                    website.iccs = nwebsite.Attributes["iccs"] == null ? string.Empty : nwebsite.Attributes["iccs"].Value;
                    website.htapath = nwebsite.Attributes["htapath"] == null ? string.Empty : nwebsite.Attributes["htapath"].Value;
                    website.bucekt = nwebsite.Attributes["bucekt"] == null ? string.Empty : nwebsite.Attributes["bucekt"].Value;
                    website.closet = nwebsite.Attributes["closet"] == null ? string.Empty : nwebsite.Attributes["closet"].Value;
                    website.phpver = nwebsite.Attributes["phpver"] == null ? string.Empty : nwebsite.Attributes["phpver"].Value;
                    website.ftptype = nwebsite.Attributes["ftptype"] == null ? string.Empty : nwebsite.Attributes["ftptype"].Value;
                    website.ftppwd = nwebsite.Attributes["ftppwd"] == null ? string.Empty : nwebsite.Attributes["ftppwd"].Value;
                    website.duedate = nwebsite.Attributes["duedate"] == null ? string.Empty : nwebsite.Attributes["duedate"].Value;
                    website.siteName = nwebsite.Attributes["siteName"] == null ? string.Empty : nwebsite.Attributes["siteName"].Value;
                    website.port = nwebsite.Attributes["port"] == null ? string.Empty : nwebsite.Attributes["port"].Value;
                    website.dns = nwebsite.Attributes["dns"] == null ? string.Empty : nwebsite.Attributes["dns"].Value;
                    website.dnslist = nwebsite.Attributes["dnslist"] == null ? string.Empty : nwebsite.Attributes["dnslist"].Value;
                    listwebsite.Add(website);
                }
            }
            return listwebsite;
        }

        /// <summary>
        /// 获取网站
        /// </summary>
        /// <param name="filter">筛选值</param>
        /// <returns></returns>
        public List<WebSiteInfo> getWebSite(WebSiteInfo filter)
        {
            // Builds one XPath predicate from the non-empty fields among sid, path, status, isicc,
            // iccs, bucekt, closet, phpver, ftptype and ftppwd, joined with and; the other fields
            // of filter are ignored. Example: sid "3" and status "1" give
            // //WebSiteList/WebSite[@sid='3' and @status='1'].
            List<WebSiteInfo> listwebsite = new List<WebSiteInfo>();

            StringBuilder xpath = new StringBuilder("//WebSiteList/WebSite[");
            // Stays true while no condition has been written yet, so only the second and later
            // conditions get a leading and.
            bool sarch_before = true;
            if (!string.IsNullOrEmpty(filter.sid))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@sid='" + filter.sid + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.path))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@path='" + filter.path + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.status))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@status='" + filter.status + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.isicc))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@isicc='" + filter.isicc + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.iccs))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@iccs='" + filter.iccs + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.bucekt))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@bucekt='" + filter.bucekt + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.closet))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@closet='" + filter.closet + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.phpver))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@phpver='" + filter.phpver + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.ftptype))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@ftptype='" + filter.ftptype + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.ftppwd))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@ftppwd='" + filter.ftppwd + "'");
                sarch_before = false;
            }
            xpath.Append("]");
            string fullxpath = xpath.ToString();
            // When no field was set, the path ends in an empty [], which this removes, so an empty
            // filter returns every WebSite element.
            fullxpath = fullxpath.Replace("[]", string.Empty);

            XmlNodeList nwebsites = document.SelectNodes(fullxpath);

            // Each match is copied with missing attributes read as empty strings. The mapping is
            // the same as in getAllWebSite, plus crtdate.
            if (nwebsites != null && nwebsites.Count > 0)
            {
                foreach (XmlNode nwebsite in nwebsites)
                {
                    WebSiteInfo website = new WebSiteInfo();
                    website.sid = nwebsite.Attributes["sid"] == null ? string.Empty : nwebsite.Attributes["sid"].Value;
                    website.path = nwebsite.Attributes["path"] == null ? string.Empty : nwebsite.Attributes["path"].Value;
                    website.status = nwebsite.Attributes["status"] == null ? string.Empty : nwebsite.Attributes["status"].Value;
                    website.isicc = nwebsite.Attributes["isicc"] == null ? string.Empty : nwebsite.Attributes["isicc"].Value;
                    website.iccs = nwebsite.Attributes["iccs"] == null ? string.Empty : nwebsite.Attributes["iccs"].Value;
                    website.htapath = nwebsite.Attributes["htapath"] == null ? string.Empty : nwebsite.Attributes["htapath"].Value;
                    website.bucekt = nwebsite.Attributes["bucekt"] == null ? string.Empty : nwebsite.Attributes["bucekt"].Value;
                    website.closet = nwebsite.Attributes["closet"] == null ? string.Empty : nwebsite.Attributes["closet"].Value;
                    website.phpver = nwebsite.Attributes["phpver"] == null ? string.Empty : nwebsite.Attributes["phpver"].Value;
                    website.ftptype = nwebsite.Attributes["ftptype"] == null ? string.Empty : nwebsite.Attributes["ftptype"].Value;
                    website.ftppwd = nwebsite.Attributes["ftppwd"] == null ? string.Empty : nwebsite.Attributes["ftppwd"].Value;
                    website.crtdate = nwebsite.Attributes["crtdate"] == null ? string.Empty : nwebsite.Attributes["crtdate"].Value;
                    website.duedate = nwebsite.Attributes["duedate"] == null ? string.Empty : nwebsite.Attributes["duedate"].Value;
                    website.siteName = nwebsite.Attributes["siteName"] == null ? string.Empty : nwebsite.Attributes["siteName"].Value;
                    website.port = nwebsite.Attributes["port"] == null ? string.Empty : nwebsite.Attributes["port"].Value;
                    website.dns = nwebsite.Attributes["dns"] == null ? string.Empty : nwebsite.Attributes["dns"].Value;
                    website.dnslist = nwebsite.Attributes["dnslist"] == null ? string.Empty : nwebsite.Attributes["dnslist"].Value;
                    listwebsite.Add(website);
                }
            }
            return listwebsite;
        }

        /// <summary>
        /// 删除网站
        /// </summary>
        /// <param name="filter"></param>
        public void delWebSite(WebSiteInfo filter)
        {
            // Uses the same predicate as getWebSite and removes every match, so a filter with all
            // ten fields empty removes every site. The removal stays in memory until save.
            StringBuilder xpath = new StringBuilder("//WebSiteList/WebSite[");
            bool sarch_before = true;
            if (!string.IsNullOrEmpty(filter.sid))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@sid='" + filter.sid + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.path))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@path='" + filter.path + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.status))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@status='" + filter.status + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.isicc))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@isicc='" + filter.isicc + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.iccs))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@iccs='" + filter.iccs + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.bucekt))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@bucekt='" + filter.bucekt + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.closet))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@closet='" + filter.closet + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.phpver))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@phpver='" + filter.phpver + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.ftptype))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@ftptype='" + filter.ftptype + "'");
                sarch_before = false;
            }
            if (!string.IsNullOrEmpty(filter.ftppwd))
            {
                if (!sarch_before) { xpath.Append(" and "); }
                xpath.Append("@ftppwd='" + filter.ftppwd + "'");
                sarch_before = false;
            }
            xpath.Append("]");
            string fullxpath = xpath.ToString();
            fullxpath = fullxpath.Replace("[]", string.Empty);

            XmlNodeList nwebsites = document.SelectNodes(fullxpath);

            if (nwebsites != null && nwebsites.Count > 0)
            {
                // Every node the path can match is a WebSite child of WebSiteList, so RemoveChild
                // on that section accepts each one.
                XmlNode nwebsitelist = document.SelectSingleNode("//WebSiteList");
                foreach (XmlNode nwebsite in nwebsites)
                {
                    nwebsitelist.RemoveChild(nwebsite);
                }
            }
        }

        /// <summary>
        /// 写入网站资料
        /// </summary>
        /// <param name="siteInfo"></param>
        public void WriteWebSite(WebSiteInfo siteInfo)
        {
            // Inserts or updates the WebSite element keyed by sid. A new element is appended when
            // none matches, and in either case the second block writes all seventeen attributes
            // from siteInfo, so the stored element matches the object afterwards. Without a
            // WebSiteList section the lookup throws to the caller.
            XmlNode nwebsitelist = document.SelectSingleNode("//WebSiteList");
            // sid is the only key, so two calls with the same sid update one element instead of
            // adding a second.
            XmlElement nwebsite = nwebsitelist.SelectSingleNode(string.Format("WebSite[@sid='{0}']", siteInfo.sid)) as XmlElement;
            if (nwebsite == null)
            {
                nwebsite = document.CreateElement("WebSite");
                nwebsite.SetAttribute("sid", siteInfo.sid);
                nwebsite.SetAttribute("isicc", siteInfo.isicc);
                nwebsite.SetAttribute("iccs", siteInfo.iccs);
                nwebsite.SetAttribute("htapath", siteInfo.htapath);
                nwebsite.SetAttribute("bucekt", siteInfo.bucekt);
                nwebsite.SetAttribute("status", siteInfo.status);
                nwebsite.SetAttribute("path", siteInfo.path);
                nwebsite.SetAttribute("closet", siteInfo.closet);
                nwebsite.SetAttribute("phpver", siteInfo.phpver);
                nwebsite.SetAttribute("ftptype", siteInfo.ftptype);
                nwebsite.SetAttribute("ftppwd", siteInfo.ftppwd);
                nwebsite.SetAttribute("crtdate", siteInfo.crtdate);
                nwebsite.SetAttribute("duedate", siteInfo.duedate);
                nwebsite.SetAttribute("siteName", siteInfo.siteName);
                nwebsite.SetAttribute("port", siteInfo.port);
                nwebsite.SetAttribute("dns", siteInfo.dns);
                nwebsite.SetAttribute("dnslist", siteInfo.dnslist);
                nwebsitelist.AppendChild(nwebsite);
            }
            if (nwebsite != null)
            {
                nwebsite.SetAttribute("sid", siteInfo.sid);
                nwebsite.SetAttribute("isicc", siteInfo.isicc);
                nwebsite.SetAttribute("iccs", siteInfo.iccs);
                nwebsite.SetAttribute("htapath", siteInfo.htapath);
                nwebsite.SetAttribute("bucekt", siteInfo.bucekt);
                nwebsite.SetAttribute("status", siteInfo.status);
                nwebsite.SetAttribute("path", siteInfo.path);
                nwebsite.SetAttribute("closet", siteInfo.closet);
                nwebsite.SetAttribute("phpver", siteInfo.phpver);
                nwebsite.SetAttribute("ftptype", siteInfo.ftptype);
                nwebsite.SetAttribute("ftppwd", siteInfo.ftppwd);
                nwebsite.SetAttribute("crtdate", siteInfo.crtdate);
                nwebsite.SetAttribute("duedate", siteInfo.duedate);
                nwebsite.SetAttribute("siteName", siteInfo.siteName);
                nwebsite.SetAttribute("port", siteInfo.port);
                nwebsite.SetAttribute("dns", siteInfo.dns);
                nwebsite.SetAttribute("dnslist", siteInfo.dnslist);
            }
        }


        //以下为 旧有代码转换备份代码


        #region 将原来的CC云盾配置文件中  关于CC云盾自动备份的配置转换到新的配置中去
        /// <summary>
        /// 将原来的CC云盾配置文件中  关于CC云盾自动备份的配置转换到新的配置中去
        /// </summary>
        public void trunOldToNewConfig()
        {
            // Moves the schedule stored in statistical.xml into the default rule of this document.
            // The day, time and browser values are decrypted and passed to setBackupRule as
            // weekdays, time and sites, with baktype bakcloud and backdb false. The old nodes are
            // then removed and that file is saved. statisticalPath is relative, so it resolves
            // against the process current directory.
            string statisticalPath = "statistical.xml";
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(statisticalPath);
                XmlNode node = xmlDocument.SelectSingleNode("//statistical");
                if (node != null)
                {
                    XmlNode nbrowser = node.SelectSingleNode("browser");
                    // A missing browser node means the values have already been moved out, so a
                    // second call returns without touching either document.
                    if (nbrowser == null)
                    {
                        return;
                    }
                                        XmlNode nbktname = node.SelectSingleNode("bktname");
                    XmlNode nfolder = node.SelectSingleNode("folder");
                    XmlNode nday = node.SelectSingleNode("day");
                    XmlNode ntime = node.SelectSingleNode("time");

                    // The three values are stored encrypted and decrypted before use. If any call
                    // throws, including reading InnerText of a missing day or time node, the empty
                    // catch leaves both documents as they were.
                    string browser = DESEncrypt.Decrypt(nbrowser.InnerText, "CHANGEME");
                    string day = DESEncrypt.Decrypt(nday.InnerText, "CHANGEME");
                    string time = DESEncrypt.Decrypt(ntime.InnerText, "CHANGEME");

                    // This changes only the in-memory document of this instance; it reaches disk
                    // when save runs.
                    setBackupRule(day, time, browser, "bakcloud", "", "false");
                    node.RemoveChild(nbrowser);
                    node.RemoveChild(nbktname);
                    node.RemoveChild(nfolder);
                    node.RemoveChild(nday);
                    node.RemoveChild(ntime);
                    xmlDocument.Save(statisticalPath);
                }
            }
            catch (Exception)
            {

            }

        }
        #endregion
        #region 转换Old&New  ///现可忽略该方法
        /// <summary>
        /// 转换Old&New
        /// </summary>
        public void OldToNewBackup()
        {
            // Turns the default rule of backup.xml into backrule.xml entries through backRule.
            // When all seven weekdays are listed, each website target becomes a daily entry with
            // backfre 0. Otherwise each listed day and site becomes a weekly entry with backfre 1,
            // with the day in the form Week returns. When the last status is "0", the rule is
            // removed before backup.xml is saved. Errors are logged.
            XmlReader reader = null;
            XmlDocument doc = new XmlDocument();
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                //忽略文档里面的注释
                settings.IgnoreComments = true;

                reader = XmlReader.Create(AppDomain.CurrentDomain.BaseDirectory + "backup.xml", settings);
                doc.Load(reader);

                //卸载节点
                XmlNode nrules = doc.SelectSingleNode("//rules");
                XmlNode nrule = nrules.SelectSingleNode("rule[@name='default']");  //获取rule的那个节点

                if (nrule != null)
                {
                    // A missing attribute on the default rule throws here. It is logged, and
                    // backup.xml is left unchanged.
                    string weekdays = nrule.Attributes["weekdays"].Value;   //获取属性  weekdays的值

                    if (!string.IsNullOrEmpty(weekdays))
                    {
                        List<string> lsdate = new List<string>(weekdays.Split(','));

                        string time = nrule.Attributes["time"].Value;
                        string backType = nrule.Attributes["baktype"].Value;
                        string backTo = nrule.Attributes["bakto"].Value;
                        string backDb = nrule.Attributes["backdb"].Value;

                        XmlNodeList ntargets = nrule.ChildNodes;
                        if (ntargets != null && ntargets.Count > 0)
                        {
                            // Example: a rule with seven weekday names and sites a and b makes two
                            // backRule calls with backfre 0 and empty backdata. Weekdays
                            // "Monday,Friday" with the same sites makes four calls with backfre 1
                            // and backdata taken from Week.
                            if (lsdate.Count == 7)  //天策略
                            {
                                List<string> sites = new List<string>();
                                foreach (XmlNode ntarget in ntargets)
                                {
                                    if (ntarget.Attributes["type"].Value == "website")
                                    {
                                        string sitename = ntarget.Attributes["name"].Value;
                                        rutu = backRule(sitename, "0", "", time, backType, backTo, backDb);
                                    }
                                }
                            }
                            else
                            {
                                // One pass per listed day; inside it, every website target is sent
                                // with that day's label.
                                foreach (string date in lsdate)
                                {
                                    List<string> sites = new List<string>();
                                    foreach (XmlNode ntarget in ntargets)
                                    {
                                        if (ntarget.Attributes["type"].Value == "website")
                                        {
                                            string sitename = ntarget.Attributes["name"].Value;
                                            rutu = backRule(sitename, "1", Week(date), time, backType, backTo, backDb);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // rutu holds only the result of the last backRule call, or its earlier value
                    // when no call was made.
                    log("规则添加状态： " + rutu);
                    if (rutu == "0")
                    {
                        // The reader is closed before the file is written back, because it still
                        // holds backup.xml open for reading.
                        reader.Close();
                        nrule.ParentNode.RemoveChild(nrule);
                    }
                    // backup.xml is written back whenever the default rule exists, whether or not
                    // the rule was removed.
                    reader.Close();
                    doc.Save(AppDomain.CurrentDomain.BaseDirectory + "backup.xml");
                }
            }
            catch (Exception ex)
            {
                log("出错了： " + ex.Message);
            }
            finally
            {
                // Covers the paths that throw before the earlier Close is reached.
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }
        #endregion

        private static readonly object logLock = new object();

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="message"></param>
        public static void log(string message)
        {
            // Appends one line, formatted as [HH:mm:ss] message, to a file named after the current
            // day (yyyy-MM-dd.log) in the log folder under the base directory. FileMode.Append
            // creates the file when it is missing, but not the folder. Example: message "x" logged
            // at 14:05:09 becomes "[14:05:09] x".
            lock (logLock)
            {
                string filename = string.Format("{0}\\{1}.log", AppDomain.CurrentDomain.BaseDirectory + "log", DateTime.Now.ToString("yyyy-MM-dd"));
                FileStream stream = new FileStream(filename, FileMode.Append);
                string log = string.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), message);
                StreamWriter writer = new StreamWriter(stream);
                writer.WriteLine(log);
                writer.Flush();
                writer.Close();
                writer.Dispose();
            }
        }

        //移除节点
        public void Delnode()
        {
            // Removes the default rule from backup.xml in the base directory and writes the file
            // back. Failures are logged rather than thrown.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "backup.xml");
                XmlNode nrules = doc.SelectSingleNode("//rules");
                XmlNode nrule = nrules.SelectSingleNode("rule[@name='default']");
                if (nrule != null)
                {
                    log("开始移除节点 ");
                    nrule.ParentNode.RemoveChild(nrule);
                    XmlNode nrulechild = nrules.SelectSingleNode("rule[@name='default']");
                    if (nrulechild != null)
                    {
                        log("节点没有移除");
                        nrulechild.ParentNode.RemoveChild(nrulechild);
                    }
                }
                doc.Save(AppDomain.CurrentDomain.BaseDirectory + "backup.xml");
            }
            catch (Exception ex)
            {
                log("移除节点出现异常： " + ex.Message);
            }
        }

        //读取每天每周备份类型
        public static List<string> rulepl()
        {
            // Lists the backfre value of every child of backrule in backrule.xml, in file order.
            // GetAttribute gives an empty string for a child without backfre. Any failure, such as
            // a missing file or a child that is not an element, stops the loop and returns what
            // was collected so far.
            List<string> rulepl = new List<string>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                XmlNode backrule = doc.SelectSingleNode("//backrule");
                XmlNodeList rules = backrule.ChildNodes;
                foreach (XmlNode rule in rules)
                {
                    XmlElement ers = (XmlElement)rule;
                    string backfre = ers.GetAttribute("backfre");
                    rulepl.Add(backfre);
                }
            }
            catch { }
            return rulepl;
        }

        public static List<SiteRuleList> readrulelist(string rule)
        {
            // Finds the first child of backrule whose backfre equals rule, such as "0" or "1", and
            // turns each of its children into a SiteRuleList. The break means later groups with
            // the same backfre are ignored. Missing attributes become empty strings, and on any
            // failure the entries gathered so far are returned.
            List<SiteRuleList> readrulelist = new List<SiteRuleList>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                XmlNode backrule = doc.SelectSingleNode("//backrule");
                XmlNodeList rules = backrule.ChildNodes;
                foreach (XmlNode xmlnode in rules)
                {
                    XmlElement xmlelement = (XmlElement)xmlnode;
                    string backfre = xmlelement.GetAttribute("backfre");
                    if (backfre == rule)
                    {
                        XmlNodeList xmlnodelist = xmlnode.ChildNodes;
                        foreach (XmlNode ndlist in xmlnodelist)
                        {
                            SiteRuleList sitelist = new SiteRuleList();
                            XmlElement ndelement = (XmlElement)ndlist;
                            sitelist.siteName = ndelement.GetAttribute("sitename");
                            sitelist.backType = ndelement.GetAttribute("backtype");
                            sitelist.backTo = ndelement.GetAttribute("backto");
                            sitelist.backDb = ndelement.GetAttribute("backdb");
                            sitelist.backData = ndelement.GetAttribute("backdata");
                            sitelist.backTime = ndelement.GetAttribute("backtime");
                            readrulelist.Add(sitelist);
                        }
                        break;
                    }
                }
            }
            catch { }

            return readrulelist;
        }

        //写入备份规则
        public string backRule(string sitename, string backfre, string backdata, string backtime, string backtype, string backto, string backdb)
        {
            // Adds or replaces per-site targets in backrule.xml under the group whose backfre
            // matches, creating the file or the group if needed. It returns "0" on success or the
            // exception message otherwise. sitename may hold several names separated by commas,
            // and each becomes one target with the same backtype, backto, backdb, backdata and
            // backtime.
            try
            {
                // File.Exists chooses between editing the existing file and building a new one
                // from scratch.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                    XmlNode backrule = doc.SelectSingleNode("//backrule");
                    XmlElement xmlelement = (XmlElement)backrule;
                    XmlNodeList xmlnodelist = backrule.ChildNodes;
                    bool isback = false;
                    foreach (XmlNode backfrenode in xmlnodelist)
                    {
                        XmlNode trulednode = (XmlNode)backfrenode;
                        XmlElement ntruledelement = (XmlElement)trulednode;
                        // Only the first group with this backfre is changed; the break after it
                        // ends the search.
                        if (ntruledelement.GetAttribute("backfre") == backfre)
                        {
                            isback = true;
                            XmlNodeList trulednodelist = backfrenode.ChildNodes;
                            // For each name, an existing target with the same sitename is removed
                            // before the new one is appended at the end of the group.
                            if (!string.IsNullOrEmpty(sitename))
                            {
                                string[] sitelist = sitename.Split(',');
                                foreach (string sitenames in sitelist)
                                {
                                    foreach (XmlNode ntrulednode in trulednodelist)
                                    {
                                        XmlElement nselement = (XmlElement)ntrulednode;
                                        if (nselement.GetAttribute("sitename") == sitenames)
                                        {
                                            ntrulednode.ParentNode.RemoveChild(ntrulednode);
                                        }
                                    }
                                    XmlElement target = doc.CreateElement("target");
                                    target.SetAttribute("sitename", sitenames);
                                    target.SetAttribute("backtype", backtype);
                                    target.SetAttribute("backto", backto);
                                    target.SetAttribute("backdb", backdb);
                                    target.SetAttribute("backdata", backdata);
                                    target.SetAttribute("backtime", backtime);
                                    backfrenode.AppendChild(target);
                                }
                                // The file is saved only when sitename is non-empty. With an empty
                                // sitename, a matching group leaves the file unchanged and the
                                // method still returns "0".
                                doc.Save(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                            }
                            break;
                        }
                    }
                    // No group matched, so a new rules element is created: named day for backfre
                    // "0", week for "1" and month for anything else. It is appended before the
                    // targets are added.
                    if (!isback)
                    {
                        XmlElement rule = doc.CreateElement("rules");
                        if(backfre=="0"){
                            rule.SetAttribute("name", "day"); 
                        }
                        else if(backfre=="1"){
                            rule.SetAttribute("name", "week");
                        }
                        else{
                            rule.SetAttribute("name", "month");
                        }
                        
                        rule.SetAttribute("backfre", backfre);
                        backrule.AppendChild(rule);
                        if (!string.IsNullOrEmpty(sitename))
                        {
                            // xmlnodelist is the live child list of backrule, so it now includes
                            // the group just appended. The loop finds that group by backfre and
                            // fills it.
                            foreach (XmlNode backfrenode in xmlnodelist)
                            {
                                XmlNode trulednode = (XmlNode)backfrenode;
                                XmlElement ntruledelement = (XmlElement)trulednode;
                                if (ntruledelement.GetAttribute("backfre") == backfre)
                                {
                                    string[] sitelist = sitename.Split(',');
                                    foreach (string sitenames in sitelist)
                                    {
                                        string snames = sitenames;
                                        XmlElement target = doc.CreateElement("target");
                                        target.SetAttribute("sitename", snames);
                                        target.SetAttribute("backtype", backtype);
                                        target.SetAttribute("backto", backto);
                                        target.SetAttribute("backdb", backdb);
                                        target.SetAttribute("backdata", backdata);
                                        target.SetAttribute("backtime", backtime);
                                        backfrenode.AppendChild(target);
                                    }
                                }
                            }
                        }
                        // Unlike the matching-group branch, this save runs even when sitename is
                        // empty, so an empty group can be written.
                        doc.Save(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                    }

                }
                else
                {
                    try
                    {
                        // No backrule.xml yet: a fresh document with a declaration, a backrule
                        // root and one rules group is built and written.
                        XmlDocument doc = new XmlDocument();
                        XmlNode declaration = doc.CreateXmlDeclaration("1.0", "utf-8", "");
                        doc.AppendChild(declaration);
                        XmlElement backrule = doc.CreateElement("backrule");
                        doc.AppendChild(backrule);
                        XmlNode backfrenode = doc.SelectSingleNode("backrule");
                        XmlElement rule = doc.CreateElement("rules");
                        if(backfre=="0"){
                            rule.SetAttribute("name", "day");

                        }
                        else if(backfre=="1"){
                            rule.SetAttribute("name", "week");
                        }
                        else{
                            rule.SetAttribute("name", "month");
                        }
                        
                        rule.SetAttribute("backfre", backfre);
                        backfrenode.AppendChild(rule);
                        if (!string.IsNullOrEmpty(sitename))
                        {
                            // The new root has no other child, so this finds the group just
                            // created, which receives the targets.
                            XmlNode backrulenode = backrule.SelectSingleNode("rules");
                            string[] sitelist = sitename.Split(',');
                            foreach (string sitenames in sitelist)
                            {
                                string snames = sitenames;
                                XmlElement target = doc.CreateElement("target");
                                target.SetAttribute("sitename", snames);
                                target.SetAttribute("backtype", backtype);
                                target.SetAttribute("backto", backto);
                                target.SetAttribute("backdb", backdb);
                                target.SetAttribute("backdata", backdata);
                                target.SetAttribute("backtime", backtime);
                                backrulenode.AppendChild(target);
                            }
                        }
                        doc.Save(AppDomain.CurrentDomain.BaseDirectory + "backrule.xml");
                    }
                    catch { }
                }
                // Reached after either branch. Failures inside the new-file branch are absorbed by
                // its own catch and also end here.
                return "0";
            }
            catch (Exception ex)
            {
                // This message is the status that OldToNewBackup records and logs.
                return ex.Message;
            }
        }

    
        //星期转换为中文格式方法
        public string Week(string weekName)
        {
            // Maps an English weekday name to its Chinese label. Matching is exact and
            // case-sensitive, and any other input, including an empty string, returns the Monday
            // label. Example: "Friday" returns 周五, while "friday" returns 周一.
            string week = "周一";
            switch (weekName)
            {
                case "Sunday":
                    week = "周日";
                    break;
                case "Monday":
                    week = "周一";
                    break;
                case "Tuesday":
                    week = "周二";
                    break;
                case "Wednesday":
                    week = "周三";
                    break;
                case "Thursday":
                    week = "周四";
                    break;
                case "Friday":
                    week = "周五";
                    break;
                case "Saturday":
                    week = "周六";
                    break;
                default:
                    break;
            }
            return week;
        }


    }
}
