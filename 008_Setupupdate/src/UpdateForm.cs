/*
 * Upgrades the installed panel in place. It reads the new version number, kills the running
 * NewSetup processes and stops whichever listed services are running. It then downloads update.zip
 * from one of two mirrors, unpacks it into the program folder (ServerHelper/ entries go to that
 * site's folder), brings panel.db up to schema.sql and restarts the services it stopped. Finally
 * it relaunches NewSetup.exe. The work runs on a thread started from Load, and each progress text
 * reaches the label through Invoke and is also logged. Any exception ends the run with false, and
 * services already stopped are then not started again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace Setup_update
{
    /// <summary>
    /// 升级窗口：关闭面板和服务，下载并解压升级包，升级本地数据库，再启动面板
    /// </summary>
    public partial class UpdateForm : Form
    {
        const string UpdateXml = "http://update.example//update//update.xml";
        const string WebSite = "ServerHelper";
        static readonly string[] packageUrls = { "http://download.example/servermanager/most/update/update.zip", "http://update.example/most/update/update.zip" };
        /// <summary>
        /// Only those of these services found running are stopped, and only those are restarted
        /// afterwards.
        /// </summary>
        static readonly string[] services = { "autostartservices", "PriletoImageService" };
        static readonly string basePath = AppDomain.CurrentDomain.BaseDirectory;

        public UpdateForm()
        {
            InitializeComponent();
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            // The upgrade runs off the UI thread, so the marquee keeps moving; IsBackground lets
            // the process exit if the window is closed during the run.
            new Thread(() =>
            {
                // Invoke blocks the worker until the UI thread has set the label.
                bool ok = RunUpdate(text => this.Invoke(new Action(() => lblmsg.Text = text)));
                this.Invoke(new Action(() =>
                {
                    // Switching to Continuous stops the marquee, whether or not the upgrade
                    // worked.
                    progress.Style = ProgressBarStyle.Continuous;
                    // On failure the window stays open showing the message; on success
                    // NewSetup.exe is started, a start error is only logged, and the window
                    // closes.
                    if (!ok)
                    {
                        lblmsg.Text = "升级失败，请稍后重试或联系客服";
                        return;
                    }
                    try
                    {
                        Process.Start(Path.Combine(basePath, "NewSetup.exe"));
                    }
                    catch (Exception ex)
                    {
                        PublicClass.log("启动面板：" + ex.Message);
                    }
                    this.Close();
                }));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 执行升级，show显示进度文字，成功返回true
        /// </summary>
        public static bool RunUpdate(Action<string> show)
        {
            // Combining the delegates sends every progress text first to the label and then to the
            // log, in that order.
            show += PublicClass.log;
            try
            {
                show("正在获取更新信息……");
                // GetVersion gives "" on failure and the upgrade still goes on, so the text then
                // reads "正在下载v升级包……".
                string version = GetVersion();
                show("正在关闭面板及服务……");
                // Each panel process is killed and given up to 5 seconds to exit before the
                // package overwrites the program files.
                foreach (Process p in Process.GetProcessesByName("NewSetup"))
                {
                    p.Kill();
                    p.WaitForExit(5000);
                }
                List<string> stopped = new List<string>();
                foreach (string name in services)
                {
                    if (PublicClass.IsServiceStartx(name))
                    {
                        using (ServiceController sc = new ServiceController(name))
                        {
                            sc.Stop();
                            // WaitForStatus throws a TimeoutException after 30 seconds, which ends
                            // the upgrade through the catch below.
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                        }
                        stopped.Add(name);
                    }
                }
                show("正在下载v" + version + "升级包……");
                string zip = Path.Combine(basePath, "update\\update.zip");
                // An old package is removed first, so the File.Exists check below only sees a
                // fresh download.
                if (File.Exists(zip))
                {
                    File.Delete(zip);
                }
                // The second mirror is tried only when the first download reports failure; that
                // second try is judged only by whether the file now exists.
                if (!PublicClass.NetDownloadFile1(packageUrls[0], zip))
                {
                    PublicClass.DownloadFile1(packageUrls[1], zip);
                }
                if (!File.Exists(zip))
                {
                    PublicClass.log("升级包下载失败");
                    return false;
                }
                show("正在安装升级包……");
                UnZipPackage(zip);
                File.Delete(zip);
                show("正在升级数据库……");
                // The database is upgraded before the services are started again.
                UpdateDB();
                foreach (string name in stopped)
                {
                    using (ServiceController sc = new ServiceController(name))
                    {
                        sc.Start();
                    }
                }
                PublicClass.log("升级到v" + version + "完成");
                return true;
            }
            catch (Exception ex)
            {
                PublicClass.log("升级失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读取update.xml中的新版本号
        /// </summary>
        static string GetVersion()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the XML fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(UpdateXml);
                // A missing //update/version node throws a NullReferenceException, which is caught
                // below and gives "".
                return doc.SelectSingleNode("//update/version").InnerText;
            }
            catch (Exception ex)
            {
                PublicClass.log("读取更新信息：" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 解压升级包到程序目录；ServerHelper/下的文件解压到web面板站点目录（未安装该站点则跳过）
        /// </summary>
        public static void UnZipPackage(string zipFile)
        {
            // Looked up once, on the first ServerHelper/ entry; "" from sitepath means the site is
            // not installed, and every such entry is then skipped.
            string webPath = null;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile)))
            {
                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    string name = entry.Name, dir = basePath;
                    // The prefix is matched without regard to case: ServerHelper/bin/a.dll goes to
                    // <webPath>bin/a.dll, while lib/x.dll goes to <program folder>lib/x.dll.
                    if (name.StartsWith(WebSite + "/", StringComparison.OrdinalIgnoreCase))
                    {
                        if (webPath == null)
                        {
                            webPath = PublicClass.sitepath(WebSite);
                        }
                        if (webPath == "")
                        {
                            continue;
                        }
                        name = name.Substring(WebSite.Length + 1);
                        dir = webPath;
                    }
                    string target = Path.Combine(dir, name);
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    // Creates the parent folder even when the zip holds no directory entry for it.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (FileStream fs = File.Create(target))
                    {
                        // CopyTo reads the ZipInputStream only up to the end of the current entry.
                        s.CopyTo(fs);
                    }
                }
            }
        }

        /// <summary>
        /// 按程序目录下的schema.sql补齐panel.db中缺少的表、字段和空表的初始数据
        /// </summary>
        public static void UpdateDB()
        {
            string schema = File.ReadAllText(Path.Combine(basePath, "schema.sql"));
            // Each whole "CREATE TABLE name (...);" statement is matched, and the column list is
            // everything up to the first ';': for "CREATE TABLE t_a (id INTEGER, name TEXT);" the
            // table is t_a and the columns are "id INTEGER" and " name TEXT".
            foreach (Match m in Regex.Matches(schema, @"CREATE TABLE (\w+) \(([^;]*)\);"))
            {
                string table = m.Groups[1].Value;
                // After a new table is created, the column loop below finds every column already
                // present.
                if (!PublicClass.IsTableExist(table))
                {
                    PublicClass.OperationDB(m.Value);
                    PublicClass.log("升级数据库：新建表" + table);
                }
                // Columns are split on every ','; the first word of each trimmed definition is
                // taken as the column name, so "name TEXT DEFAULT ''" checks for name and adds the
                // whole definition.
                foreach (string col in m.Groups[2].Value.Split(','))
                {
                    string def = col.Trim();
                    if (!PublicClass.IsTableColExist(table, def.Split(' ')[0]))
                    {
                        PublicClass.OperationDB("ALTER TABLE " + table + " ADD COLUMN " + def);
                        PublicClass.log("升级数据库：" + table + "新增字段" + def);
                    }
                }
                // Initial rows are written only when the table is empty, so a rerun adds no
                // duplicates. Every matching INSERT runs in file order, and \b keeps t_a from also
                // matching t_ab.
                if (PublicClass.IsTableDataExist("select * from " + table) == 0)
                {
                    foreach (Match insert in Regex.Matches(schema, @"INSERT INTO " + table + @"\b[^;]*;"))
                    {
                        PublicClass.OperationDB(insert.Value);
                        PublicClass.log("升级数据库：" + table + "写入初始数据");
                    }
                }
            }
        }
    }
}
