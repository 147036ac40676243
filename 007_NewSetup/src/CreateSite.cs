/*
 * The IIS "创建站点" page. It takes the fields SiteUpdate edits (name, FTP password, PHP version,
 * application pool, IP, domains, port, default documents, ASP parent paths, folder, expiry date and
 * reminder mail) and creates the site: the site's Windows account (also its FTP account) with rights
 * on the folder, the IIS site, the t_ftp and t_site rows, and then the rest of the IIS and FTP
 * settings through SiteClass.ModifySite, as an edit of the new site. It also holds existsMRWD, which
 * SiteUpdate's repair calls, and crtMSSQL, with which the SQL Server page creates a database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Common;
using DAL;
using Microsoft.Web.Administration;

namespace NewSetup
{
    public partial class CreateSite : UserControl
    {
        /// <summary>
        /// A single PublicClass instance serves the page's helpers: PHP and pool lists, port and
        /// mail checks, and password generation.
        /// </summary>
        private PublicClass pc = new PublicClass();

        public CreateSite()
        {
            InitializeComponent();
        }

        private void CreateSite_Load(object sender, EventArgs e)
        {
            // Index 0 is a real entry, so when PHP versions exist but none is chosen, btncreate
            // passes this text as the php argument.
            comphp.Items.Add("不使用PHP");
            string phplist = pc.phplist();
            // With no PHP versions, the combo is hidden and linkphp is shown instead. btncreate
            // tests linkphp.Visible and then passes an empty php value.
            comphp.Visible = phplist != "";
            linkphp.Visible = phplist == "";
            if (phplist != "")
            {
                comphp.Items.AddRange(phplist.Split(','));
            }
            comphp.SelectedIndex = 0;
            // btncreate treats index 0 as "use a pool named after the site" and passes the site
            // name as the pool.
            compool.Items.Add("新建同名应用池");
            compool.Items.AddRange(pc.AppPoolList());
            compool.SelectedIndex = 0;
            // btncreate maps index 0 to "localhost", which crtsite's callee reads as no IP
            // binding.
            comip.Items.Add("不绑定IP");
            try
            {
                // If host lookup throws, the catch leaves only the "no IP" entry. The filter drops
                // only fe80-prefixed and ::1 addresses, so other address strings, including other
                // IPv6 forms, are added.
                foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                {
                    //屏蔽站点不支持IPv6系列地址
                    if (!ip.ToString().StartsWith("fe80") && ip.ToString() != "::1")
                    {
                        comip.Items.Add(ip.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            comip.SelectedIndex = 0;
            try
            {
                // An empty system data list throws here and is swallowed. The built-in list below
                // then fills the field.
                txtdefaultpage.Text = GetSysClass.GetSysData()[0].sys_index;
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(txtdefaultpage.Text))
            {
                txtdefaultpage.Text = "index.html,index.htm,default.aspx,index.asp,index.php";
            }
        }

        //站点目录默认为数据盘webroot下的同名目录
        private void txtsitename_TextChanged(object sender, EventArgs e)
        {
            // The path is plain concatenation with no separator added after getDisk(). Each
            // keystroke overwrites any folder picked with the browse button, so browsing must come
            // after typing the name.
            txtpath.Text = PublicClass.getDisk() + "webroot\\" + txtsitename.Text.Trim();
        }

        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btncreate_Click(object sender, EventArgs e)
        {
            string name = txtsitename.Text.Trim();
            string port = txtport.Text.Trim();
            string mail = txtEmail.Text.Trim();
            string msg = null;
            // The checks run in order and only the first failure is reported. The mail address is
            // validated only when both expiry and mail reminder are ticked.
            if (name == "" || txtpath.Text.Trim() == "")
            {
                msg = "请输入站点名称和站点目录";
            }
            else if (!pc.IsIPPort(port))
            {
                msg = "端口号输入不符合规则";
            }
            else if (chkDate.Checked && ckbMail.Checked && !pc.IsEmail(mail))
            {
                msg = "您输入的邮箱格式不正确！";
            }
            else
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在创建站点，请稍等....");
                // Arguments are normalised here. Without expiry, date is "". The reminder flag is
                // "1" only when both boxes are ticked, and the address is sent only in that case.
                msg = crtsite(name, txtpath.Text.Trim(), port, txtym.Text.Trim(), comip.SelectedIndex == 0 ? "localhost" : comip.Text,
                    linkphp.Visible ? "" : comphp.Text, txtftp.Text.Trim(), compool.SelectedIndex == 0 ? name : compool.Text,
                    txtdefaultpage.Text.Trim(), chkasp.Checked, chkDate.Checked ? dateTimePicker1.Text : "",
                    chkDate.Checked && ckbMail.Checked ? "1" : "0", chkDate.Checked && ckbMail.Checked ? mail : "");
                WaitFormService.Close();
                // A null result means success. Clearing txtsitename fires TextChanged, which
                // resets txtpath to the bare webroot folder.
                if (msg == null)
                {
                    msg = "站点" + name + "创建成功！";
                    txtsitename.Text = "";
                    txtftp.Text = "";
                    txtym.Text = "";
                }
            }
            // The same dialog shows validation errors, creation errors and the success text.
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.ShowDialog();
        }

        /// <summary>
        /// 创建IIS站点
        /// </summary>
        /// <param name="ip">绑定的IP，"localhost"为不绑定IP</param>
        /// <param name="pwd">站点账户及FTP密码，为空则自动生成</param>
        /// <returns>成功返回null，否则返回错误信息</returns>
        public string crtsite(string name, string path, string port, string ym, string ip, string php, string pwd, string pool,
            string defaultpage, bool aspchk, string date, string sfkq, string yxdz)
        {
            try
            {
                // A name is refused if PublicClass reports it unavailable or if a site record with
                // that name already exists.
                if (!PublicClass.GetSiteEnavaible(name) || BLLSiteClass.GetSiteBySName(name) != null)
                {
                    return "站点" + name + "已存在";
                }
                if (string.IsNullOrEmpty(pwd))
                {
                    // The generated password is used for the Windows account, the FTP row, the
                    // site row and ModifySite alike.
                    pwd = pc.getPwd();
                }
                //创建用户，会自动加入users组
                if (!PublicClass.ExistWinUser(name))
                {
                    // Only a new account is created. CreateUser returns null on success, "error",
                    // or a message. An existing account is reused and its password is not changed
                    // here, though pwd is still stored for FTP.
                    string t = PublicClass.CreateUser(name, pwd);
                    if (t != null)
                    {
                        if (t.Contains("密码不满足密码策略的要求"))
                        {
                            return "密码不满足密码策略的要求。检查最小密码长度、密码复杂性和密码历史的要求。";
                        }
                        return t == "error" ? "您的系统初始化配置不完整，请【重启系统】后在进行操作" : "用户创建失败：" + t;
                    }
                }
                // The folder must exist before rights are granted and before IIS points at it.
                // CreateDirectory does nothing for an existing folder.
                Directory.CreateDirectory(path);
                PublicClass.SetDirectoryQX(name, path);
                // The IIS site is created before the database rows because AddSite needs the ID it
                // returns.
                string siteid = AddIISSite(name, path, port);
                // FTPTypes() equal to 1 selects "fz". Any other value selects "ms", and the same
                // tag goes into both the FTP and site rows.
                string ftptype = PublicClass.FTPTypes() == 1 ? "fz" : "ms";
                BLLFTPClass.AddFTP(name, pwd, path, "3", ftptype, "");
                BLLSiteClass.AddSite(siteid, name, port, ":" + port, "", path, "已启动", "false", "未开启", "", "", "", ftptype, pwd, php,
                    "", name, yxdz, "", sfkq, date, defaultpage, aspchk ? "true" : "false");
                //绑定、PHP、默认文档、父路径、应用程序池、匿名账户、FTP和站点记录按修改站点写入
                string re = new SiteClass().ModifySite(name, path, port, ym, ip, php, pwd, pool, "", defaultpage, aspchk, date, sfkq, yxdz, "");
                // ModifySite's result is both logged and returned. A non-null result means the
                // site exists but later settings failed.
                PublicClass.log(re == null ? "站点：" + name + "创建成功！" : "站点：" + name + "创建后设置失败：" + re);
                return re;
            }
            catch (Exception ex)
            {
                // Steps finished before the exception, such as the account, folder or IIS site,
                // are not undone here.
                PublicClass.log("创建站点异常：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// 在IIS中新建站点（根目录为path，绑定所有IP的port端口，使用同名应用程序池），返回站点ID
        /// </summary>
        public static string AddIISSite(string name, string path, string port)
        {
            // On IIS 6 the ADSI CreateNewSite call binds ":port:" (all IPs, no host name) and
            // returns the new site ID. No application pool is created on this path.
            if (PublicClass.GetIISVersion() == 6)
            {
                using (DirectoryEntry w3svc = new DirectoryEntry("IIS://localhost/w3svc"))
                {
                    return Convert.ToString(w3svc.Invoke("CreateNewSite", name, new object[] { ":" + port + ":" }, path));
                }
            }
            using (ServerManager sm = new ServerManager())
            {
                Configuration config = sm.GetApplicationHostConfiguration();
                ConfigurationElementCollection pools = config.GetSection("system.applicationHost/applicationPools").GetCollection();
                // An existing pool with the site's name is reused rather than duplicated.
                if (!pools.Any(p => Convert.ToString(p["name"]) == name))
                {
                    pools.Add(pools.CreateElement("add"))["name"] = name;
                }
                ConfigurationElementCollection sites = config.GetSection("system.applicationHost/sites").GetCollection();
                // The new ID is the highest existing ID plus one. For example, IDs 1, 2 and 5 give
                // 6, and no sites gives 1.
                int id = sites.Select(s => Convert.ToInt32(s["id"])).DefaultIfEmpty(0).Max() + 1;
                // The site gets a root application "/" in the same-named pool, holding a root
                // virtual directory mapped to path.
                ConfigurationElement site = sites.Add(sites.CreateElement("site"));
                site["name"] = name;
                site["id"] = id;
                ConfigurationElementCollection apps = site.GetCollection();
                ConfigurationElement app = apps.Add(apps.CreateElement("application"));
                app["path"] = "/";
                app["applicationPool"] = name;
                ConfigurationElementCollection vdirs = app.GetCollection();
                ConfigurationElement vdir = vdirs.Add(vdirs.CreateElement("virtualDirectory"));
                vdir["path"] = "/";
                vdir["physicalPath"] = path;
                ConfigurationElementCollection bindings = site.GetCollection("bindings");
                ConfigurationElement binding = bindings.Add(bindings.CreateElement("binding"));
                binding["protocol"] = "http";
                // The binding format is IP:port:host. For example, port 80 gives "*:80:", meaning
                // all addresses and no host header.
                binding["bindingInformation"] = "*:" + port + ":";
                // Nothing reaches applicationHost.config until this commit, so an exception before
                // it leaves IIS unchanged.
                sm.CommitChanges();
                return id.ToString();
            }
        }

        /// <summary>
        /// iis7、8默认文档：清空站点自己设置的默认文档（随后由addDefaultDocument按输入重新添加），返回原来是否设有
        /// </summary>
        public static bool existsMRWD(string sitename)
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    // Passing the site name reads that site's location section, not the
                    // server-wide default document list.
                    ConfigurationElementCollection files = sm.GetApplicationHostConfiguration().GetSection("system.webServer/defaultDocument", sitename).GetCollection("files");
                    // The entries are copied first so that removals do not alter the collection
                    // being enumerated.
                    List<ConfigurationElement> list = files.ToList();
                    foreach (ConfigurationElement f in list)
                    {
                        files.Remove(f);
                    }
                    sm.CommitChanges();
                    // The count of the copy tells whether the site had its own entries before
                    // clearing.
                    return list.Count > 0;
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("清空站点默认文档异常：" + ex.Message);
                // On error it returns false, the same answer as "no entries".
                return false;
            }
        }

        /// <summary>
        /// 创建SQL Server数据库（文件放在dbpath）及同名授权登录，并记录到本地库，返回提示信息
        /// </summary>
        public string crtMSSQL(string dbname, string dbuser, string dbpwd, string dbpath)
        {
            // "." targets the default instance. When a named-instance service is found, the server
            // becomes host\instance.
            string server = ".";
            string instance = PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(instance))
            {
                server = System.Net.Dns.GetHostName() + "\\" + instance;
            }
            // Integrated Security means the SQL work runs with the current Windows user's rights.
            using (SqlConnection conn = new SqlConnection("Data Source=" + server + ";Integrated Security=True"))
            {
                try
                {
                    conn.Open();
                    // CREATE DATABASE cannot take parameters, so the statement is built in T-SQL.
                    // QUOTENAME brackets the names and REPLACE doubles quotes inside the file
                    // paths. sp_addlogin then makes the login with the new database as its
                    // default.
                    SqlCommand comm = new SqlCommand(@"DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@db)
                        + N' ON (NAME = ' + QUOTENAME(@db + N'_data') + N', FILENAME = N''' + REPLACE(@mdf, N'''', N'''''') + N''')'
                        + N' LOG ON (NAME = ' + QUOTENAME(@db + N'_log') + N', FILENAME = N''' + REPLACE(@ldf, N'''', N'''''') + N''')';
                        EXEC (@sql); EXEC sp_addlogin @user, @pwd, @db;", conn);
                    comm.Parameters.AddWithValue("@db", dbname);
                    // Files go straight into dbpath. For example, dbname "shop" gives shop.mdf and
                    // shop_log.ldf there.
                    comm.Parameters.AddWithValue("@mdf", Path.Combine(dbpath, dbname + ".mdf"));
                    comm.Parameters.AddWithValue("@ldf", Path.Combine(dbpath, dbname + "_log.ldf"));
                    comm.Parameters.AddWithValue("@user", dbuser);
                    comm.Parameters.AddWithValue("@pwd", dbpwd);
                    comm.ExecuteNonQuery();
                    // Switching to the new database makes sp_adduser map the login there, as a
                    // user of the same name in db_owner.
                    conn.ChangeDatabase(dbname);
                    comm = new SqlCommand("EXEC sp_adduser @user, @user, 'db_owner';", conn);
                    comm.Parameters.AddWithValue("@user", dbuser);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    PublicClass.log("创建SQL Server数据库异常：" + ex.Message);
                    // If failure comes after the database is created, the database stays but no
                    // local record is written.
                    return ex.Message;
                }
            }
            // Local records are written only after both SQL commands succeed.
            BLLDBClass.DBEdit(dbname, dbpath, "mssql", "");
            DBRootOperat.AddDBUser(dbuser, dbpwd, "mssql", dbname, "");
            // Unlike crtsite, success returns a message rather than null.
            return "数据库创建成功";
        }

        private void linkphp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This link appears only when no PHP versions were found.
            KeyInstall ki = new KeyInstall();
            ki.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, ki);
            ki.ShowDialog();
        }

        private void linkbtntxsm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the expiry-reminder dialog modally.
            new NewSetup.websit.ExpRem().ShowDialog();
        }

        private void editTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the mail-template dialog modally.
            new NewSetup.websit.MailTemp().ShowDialog();
        }

        //启用到期时间；模板文件都存在时才能启用邮件提醒
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The mail reminder needs both template files in the program's startup folder.
            bool tpl = File.Exists(Application.StartupPath + "\\EmailXml.xml") && File.Exists(Application.StartupPath + "\\EmailXml.html");
            dateTimePicker1.Enabled = chkDate.Checked;
            // Without the templates, the reminder checkbox and address box stay disabled even when
            // an expiry date is enabled.
            ckbMail.Enabled = chkDate.Checked && tpl;
            txtEmail.Enabled = chkDate.Checked && tpl;
        }
    }
}
