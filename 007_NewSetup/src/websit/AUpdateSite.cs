/*
 * Loads one site's stored record into an edit dialog and, on confirm, applies the edited fields to
 * the server. Load fills the PHP list first and then binds the record, so the stored version can
 * be matched against a populated list. Confirm starts upsite on a worker thread, which reads the
 * controls through Invoke and passes the values to ModSite. ModSite writes the web server and SSL
 * configuration, restarts Apache, updates the FTP account when the password changed, and saves the
 * site row. After a successful save, upsite may also change the same-named MySQL user's password,
 * then closes the dialog and raises XiuGaiEvent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NewSetup.websit
{
    public partial class AUpdateSite : Form
    {
        #region 变量定义

        /// <summary>
        /// Site name given by the caller; bind looks the record up by it.
        /// </summary>
        public string sname = "";
        /// <summary>
        /// Server root used as a prefix for config paths, e.g. serverpath + "conf\\ssl\\" + domain
        /// + ".key", so it needs a trailing backslash.
        /// </summary>
        public string serverpath = "";
        private ShowMsg sm;
        /// <summary>
        /// FTP password as loaded by bind; ModSite compares the submitted password against it and
        /// touches the FTP server only when they differ.
        /// </summary>
        string oldpwd = "";
        /// <summary>
        /// Backing delegate for XiuGaiEvent, invoked after a successful save.
        /// </summary>
        private XiuGai ax;
        private string serverip = Common.PublicClass.getserverIP();
        Common.PublicClass pc = new Common.PublicClass();
        DAL.SiteClass sc = new DAL.SiteClass();
        /// <summary>
        /// Negated cursor offset inside panel1 at mouse-down; adding it to the screen cursor
        /// position gives the form's new top-left corner.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        /// <summary>
        /// Rewrite flag copied from the site record in bind and passed unchanged to both config
        /// writers.
        /// </summary>
        private string rewritezt = "false";
        /// <summary>
        /// Domain whose certificate files the SSL config uses; ModSite falls back to the first
        /// domain when this is empty.
        /// </summary>
        private string sslzsym = "";

        #endregion

        ///
        /// 构造函数,取站点名称，参数1：站点名称
        ///
        public AUpdateSite(string sitename, string serpath)
        {
            InitializeComponent();
            sname = sitename;
            serverpath = serpath;
        }

        ///
        /// 页面初始化
        ///
        private void AUpdateSite_Load(object sender, EventArgs e)
        {
            // getPhp(0, "") fills the list and selects "no PHP"; bind then sets comphp.Text to the
            // stored version, which in a DropDownList selects the matching item when the list
            // holds it.
            getPhp(0, "");
            bind(); //赋绑定
            WaitFormService.Close();
        }

        ///
        /// 绑定信息
        ///
        private void bind()
        {
            // Domains are stored comma-separated and shown one per line, e.g. "a.com,b.com"
            // becomes "a.com\r\nb.com"; ModSite turns them back into commas.
            Model.T_Site m = BLL.BLLSiteClass.GetSiteBySName(sname);
            txtsitename.Text = m.sitename;
            txtftp.Text = m.ftppwd;
            oldpwd = m.ftppwd;
            comphp.Text = m.phpver;
            txtym.Text = m.sitednslist.Replace(",", "\r\n");
            txtport.Text = m.siteport;
            rewritezt = m.isrewrite;
            sslzsym = m.sslzsgy;
            string dpage = m.defaultpage;
            // An empty stored default page falls back to the value derived from the site name.
            if (string.IsNullOrEmpty(dpage))
            {
                dpage = Common.PublicClass.getsitedefaultpage(m.sitename);
            }
            txtdefaultpage.Text = dpage;
            // An empty due date means no expiry, so the date and mail controls stay disabled and
            // keep their designer defaults.
            if (m.duedate == "")
            {
                chkDate.Checked = false;
                dateTimePicker1.Enabled = false;
                ckbMail.Enabled = false;
                txtEmail.Enabled = false;
            }
            else
            {
                // Setting Checked to true fires chkDate_CheckedChanged, which enables the picker
                // and, when the template files exist, the mail controls.
                chkDate.Checked = true;
                dateTimePicker1.Text = m.duedate;
                // "1" marks the reminder as on; only then is the stored address shown.
                if (m.isopentx == "1")
                {
                    ckbMail.Checked = true;
                    txtEmail.Text = m.txemail;
                }
            }
            txtpath.Text = m.sitepath;
        }


        private void btnbrowser_Click(object sender, EventArgs e)
        {
            // txtpath is read-only, so this dialog is the only way to change the folder; it opens
            // at the current path.
            btnfbrowser.SelectedPath = txtpath.Text;
            if (btnfbrowser.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = btnfbrowser.SelectedPath;
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnupdate_Click(object sender, EventArgs e)
        {
            // The email format is checked only when both expiry and mail are ticked; every other
            // path starts upsite directly, on a worker thread so the form keeps pumping messages
            // while the configs are rewritten and Apache restarts.
            if (chkDate.Checked)
            {
                if (ckbMail.Checked)
                {
                    string mail = txtEmail.Text.Trim();
                    if (!pc.IsEmail(mail))
                    {
                        MessageBox.Show("您输入的邮箱格式不正确！");
                        return;
                    }
                    Thread th = new Thread(upsite);
                    th.Start();
                }
                else
                {
                    Thread th = new Thread(upsite);
                    th.Start();
                }
            }
            else
            {
                Thread th = new Thread(upsite);
                th.Start();
            }
        }

        /// <summary>
        /// Lock-free add and remove: each pass reads ax, builds the combined or reduced delegate,
        /// and swaps it in only if ax is still the value read; if another thread changed it in
        /// between, the loop retries.
        /// </summary>
        public event XiuGai XiuGaiEvent
        {
            add
            {
                XiuGai xia;
                XiuGai xib;
                do
                {
                    xia = ax;
                    xib = (XiuGai)Delegate.Combine(xia, value);
                } while (Interlocked.CompareExchange(ref ax, xib, xia)!=xia);
                
            }
            remove
            {
                XiuGai xia;
                XiuGai xib;
                do
                {
                    xia = ax;
                    xib = (XiuGai) Delegate.Remove(xia, value);
                } while (Interlocked.CompareExchange(ref ax, xib, xia) != xia);
            }
        }
        private void upsite()
        {
            try
            {
                string name, pwd, php, port, ym, bzxx, path, defaultpage, date, sfkq, yxdz;
                WaitFormService.Show();
                WaitFormService.SetText("正在修改站点，请稍等....");
                name = "";
                pwd = "";
                php = "";
                port = "";
                ym = "";
                bzxx = "";
                path = "";
                string sip = "";
                defaultpage = "";
                date = "";
                sfkq = "0";
                yxdz = "";
                // The *1 copies are what the lambda assigns on the UI thread; Invoke blocks until
                // the lambda finishes, so they are filled when they are copied back.
                var name1 = name;
                var pwd1 = pwd;
                var php1 = php;
                var port1 = port;
                var ym1 = ym;
                
                var path1 = path;
                
                var defaultpage1 = defaultpage;
                var date1 = date;
                var sfkq1 = sfkq;
                var yxdz1 = yxdz;
                Invoke(new Action(() =>
                {
                    name1 = txtsitename.Text.Trim();
                    pwd1 = txtftp.Text.Trim();
                    // php1 stays "" when getPhp found no PHP versions and showed the download link
                    // instead of the list.
                    if (!linkphp.Visible)
                    {
                        php1 = comphp.SelectedItem.ToString();
                    }
                    port1 = txtport.Text.Trim();
                    ym1 = txtym.Text.Trim();
                   
                    path1 = txtpath.Text;
                    
                    defaultpage1 = txtdefaultpage.Text.Trim();
                    // With expiry ticked but mail unticked, sfkq1 stays "0" and yxdz1 stays "";
                    // with expiry unticked, date1 also stays "", which bind later reads as no
                    // expiry.
                    if (chkDate.Checked)
                    {
                        date1 = dateTimePicker1.Text;
                        if (ckbMail.Checked)
                        {
                            sfkq1 = "1";
                            yxdz1 = txtEmail.Text.Trim();
                        }
                    }
                    else
                    {
                        sfkq1 = "0";
                        yxdz1 = "";
                    }
                }));
                name = name1;
                pwd = pwd1;
                php = php1;
                port = port1;
                ym = ym1;
                
                path = path1;
                
                defaultpage = defaultpage1;
                date = date1;
                sfkq = sfkq1;
                yxdz = yxdz1;
                // sip and bzxx are always "" here, so the remarks are never changed and a site
                // without domains gets sitedns ":" + port, e.g. ":8080". ModSite returns null on
                // success and the error text otherwise.
                string str = ModSite(name, path, port, ym, sip, php, pwd, bzxx, defaultpage, date, sfkq,yxdz,rewritezt,sslzsym);
                if (str == null)
                {
                    string restr = "站点信息修改成功\n";
                    // The database step runs only after the site has been saved, only when a root
                    // password is configured and the new password is non-empty. The user is the
                    // site name lowercased, e.g. "MySite" becomes "mysite". An empty result or the
                    // success text counts as success; any other text is appended as the reason.
                    if (chkmysqldb.Checked)
                    {
                        string root = BLL.BLLDBClass.getRoot();
                        if (!string.IsNullOrEmpty(root))
                        {
                            if (!string.IsNullOrEmpty(pwd))
                            {
                                string ss = BLL.BLLDBClass.ModDBUser(root, name.ToLower(), pwd);
                                if (!string.IsNullOrEmpty(ss) && ss != "数据库用户密码修改成功")
                                {
                                    restr += "数据库用户密码修改失败，失败原因：" + ss + ".";
                                }
                            }
                        }
                        else
                        {restr += @"  数据库用户密码修改失败，失败原因：请检查root密码是否配置.";}
                    }
                    WaitFormService.Close();
                    // Newlines are removed so the log entry and the message stay on one line.
                    restr=restr.Replace("\n", "");
                    Common.PublicClass.log(restr);
                    sm = new ShowMsg(restr, "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint(this, sm);
                    sm.ShowDialog();
                    // Close is marshalled to the UI thread because upsite runs on the worker; the
                    // event is raised only on this success path.
                    Invoke(new Action(Close));
                    ax.Invoke();
                }
                else
                {
                    // On failure the dialog still closes, but XiuGaiEvent is not raised.
                    WaitFormService.Close();
                    str=str.Replace("\n", "");
                    Common.PublicClass.log(str);
                    sm = new ShowMsg(str, "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint(this, sm);
                    sm.ShowDialog();
                    Invoke(new Action(Close));
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the gather step and the database and dialog calls; ModSite
                // catches its own failures and reports them through its return value.
                WaitFormService.Close();
                string restr = ex.Message;
                Common.PublicClass.log(restr);
                sm = new ShowMsg(restr, "温馨提示", false, false);
                sm.Location = SiteManage.GetFormPoint(this, sm);
                sm.ShowDialog();
                Invoke(new Action(Close));
            }
        }

        ///
        /// 修改站点
        ///
        /// 站点名称
        /// 站点目录
        /// 站点端口
        /// 站点域名
        /// 站点独立IP
        /// PHP版本
        /// FtpPWD
        /// 备注信息
        public string ModSite(string sitename, string sitepath, string siteport, string siteym, string sip,
            string php, string ftppwd, string bzxx,string defaultpage,string date,string sfkq,string yxdz,string rewritezt,string sslzsym)
        {
            try
            {
                // Turns one domain per line into a list, e.g. "a.com\r\nb.com" becomes
                // "a.com,b.com"; the config is written from this list before the SSL check.
                if (!string.IsNullOrEmpty(siteym))
                {
                    siteym = siteym.Replace("\r\n", ",");
                }
                Common.ApacheOpenSSLClass.crtconf(serverpath, sitename, sitepath, siteport, sip, siteym, defaultpage,
                    php, rewritezt);
                // The SSL check uses the first domain; the SSL config is rewritten only when it
                // returns the string "true".
                var chk = BLL.GetSysClass.IsOpenToSSL(sitename,siteym.Split(',')[0]);
              
                if (chk == "true")
                {
                    if (string.IsNullOrEmpty(sslzsym))
                    {
                        sslzsym = siteym.Split(',')[0];
                    }
                    // Certificate files are taken by domain from conf\ssl, e.g. a.com.key,
                    // a.com.crt and a.com-ca-bundle.crt.
                    Common.ApacheOpenSSLClass.pzsslconf(serverpath,sitename,sitepath,siteport,siteym,defaultpage,php,serverpath+"conf\\ssl\\"+sslzsym+".key",serverpath+"conf\\ssl\\"+sslzsym+".crt",serverpath+"conf\\ssl\\"+sslzsym+"-ca-bundle.crt",rewritezt);
                }
                // Restarting once, after both configs are written, applies the plain and SSL
                // changes together.
                Common.ApacheOpenSSLClass.restartApache();
                if (oldpwd != ftppwd)
                {
                    ////修改FTP
                    

                        string ftptype = "";
                        // A result of 1 selects the FileZilla path and 2 the other FTP path. For
                        // any other value ftptype stays "", no FTP server config is changed, and
                        // the record lookup uses "".
                        int typefz = pc.FTPType();
                        if (typefz == 1)
                        {
                            ftptype = "fz";
                            RegistryKey fzKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\FileZilla Server", true);
                            // The XML path comes from the service ImagePath: for
                            // "\"C:\FZ\FileZilla Server.exe\"" the text up to the last backslash,
                            // "\"C:\FZ", gets "\\FileZilla Server.xml\"" added, and the quotes are
                            // stripped on the next line.
                            string Fzlj = fzKey.GetValue("ImagePath").ToString().Substring(0, fzKey.GetValue("ImagePath").ToString().LastIndexOf("\\")) + "\\FileZilla Server.xml\"";
                            fzKey.Close();
                            string Fzlj2 = Fzlj.Replace("\"", "");
                            Common.PublicClass.ModFileZillaXml(Fzlj2, sitename, "", sitepath, ftppwd, 1);
                        }
                        else if (typefz == 2)
                        {
                            ftptype = "ms";
                            Common.PublicClass.ModFTPPath(sitename, ftppwd, sitepath);
                        }
                        
                        Model.T_FTP mf = DAL.DalFTPClass.GetFTPByUser(sitename, ftptype);
                        if (mf != null)
                        {
                            mf.ftpuser = sitename;
                            // An empty password leaves the stored FTP password unchanged; the path
                            // and type are always overwritten.
                            if (!string.IsNullOrEmpty(ftppwd))
                            {
                                mf.ftppwd = ftppwd;
                            }
                            mf.ftppath = sitepath;
                            mf.ftptype = ftptype;
                            DAL.DalFTPClass.ModifyFTP(mf);
                        }
                }
                // The site's primary address defaults to ip:port and becomes the first domain when
                // any are given; TrimEnd drops a trailing comma so "a.com," yields "a.com" and not
                // an empty entry.
                string snames = sip + ":" + siteport;
                if (!string.IsNullOrEmpty(siteym))
                {
                    siteym = siteym.Replace("\r\n", ",").TrimEnd(',');
                    snames = siteym.Split(',')[0];
                }
                ////修改BLL_Site表

                Model.T_Site s = DAL.DalSiteClass.GetSiteBySName(sitename);
                if (s != null)
                {
                    s.sitepath = sitepath;
                    s.siteport = siteport;
                    // A non-80 port is appended to the domain, e.g. "a.com" on 8080 becomes
                    // "a.com:8080", while port 80 stays "a.com"; without domains snames already
                    // carries the port.
                    if (!string.IsNullOrEmpty(siteym) && siteport != "80")
                    {
                        s.sitedns = snames + ":" + siteport;
                    }
                    else
                    {
                        s.sitedns = snames;
                    }
                    s.sitednslist = siteym;
                    s.phpver = php;
                    s.ftpname = sitename;
                    if (!string.IsNullOrEmpty(ftppwd))
                    {
                        s.ftppwd = ftppwd;
                    }
                    if (!string.IsNullOrEmpty(bzxx))
                    {
                        s.siteremarks = bzxx;
                    }
                    s.defaultpage = defaultpage;
                    // The due date, reminder address and flag are always overwritten, so unticking
                    // expiry clears all three in the record.
                    s.duedate = date;
                    s.txemail = yxdz;
                    s.isopentx = sfkq;
                    DAL.DalSiteClass.ModifySiteBySName(s);
                }
                // null signals success even when no site row was found.
                return null;
            }
            catch (Exception x)
            {
                 // Steps completed before the exception, such as the written config or the
                 // restart, stay in effect; only the message goes back to upsite.
                 Common.PublicClass.log("修改站点异常："+x.Message.ToString());
                return x.Message.ToString();
            }
        }

        private void linkbtntxsm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExpRem erm = new ExpRem();
            erm.ShowDialog();
        }

        //是否启用过期 checkbox
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The mail controls are enabled only when both email template files exist in the
            // startup folder; unticking always disables all three controls.
            if (chkDate.Checked)
            {
                dateTimePicker1.Enabled = true;
                if (File.Exists(Application.StartupPath + "\\EmailXml.xml") && File.Exists(Application.StartupPath + "\\EmailXml.html"))
                {
                    ckbMail.Enabled = true;
                    txtEmail.Enabled = true;
                }
            }
            else
            {
                dateTimePicker1.Enabled = false;
                ckbMail.Enabled = false;
                txtEmail.Enabled = false;
            }
        }



        private void linkphp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            KeyInstall ki = new KeyInstall();
            // GetFormPoint places the dialog relative to this form.
            ki.Location = SiteManage.GetFormPoint(this, ki);
            ki.ShowDialog();
        }

        #region 界面特效

        #region 关闭按钮

        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the close button's designer colour when the cursor leaves it.
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }
        #endregion

        #region 确认按钮
        private void btnupdate_MouseHover(object sender, EventArgs e)
        {
            btnupdate.ForeColor = Color.White;
        }

        private void btnupdate_MouseLeave(object sender, EventArgs e)
        {
            // Restores the confirm button's designer colour when the cursor leaves it.
            btnupdate.ForeColor = Color.FromArgb(0, 115, 234);
        }

        private void btnupdate_MouseMove(object sender, MouseEventArgs e)
        {
            btnupdate.ForeColor = Color.White;
        }

        #endregion

        #region 界面拖动相关

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // panel1 is docked at the form's top-left, so its coordinates equal form
                // coordinates. Pressing at (30,10) stores (-30,-10); a later cursor at screen
                // (500,300) moves the form to (470,290).
                this.mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        #endregion
        #endregion

        #region 取PHP列表 结束
        /// <summary>
        /// Item 0 is always "no PHP", so the version at list position i becomes item i+1, which is
        /// what jssl counts. For "5.6,7.4" and phpversion "7.4", req is 2. With no match req stays
        /// 0, and type 0 always selects item 0. An empty list hides the combo box and shows the
        /// download link.
        /// </summary>
        private void getPhp(int type, string phpversion)
        {
            comphp.Items.Clear();
            comphp.Items.Add("不使用PHP");
            string lists1 = pc.phplist();
            if (!string.IsNullOrEmpty(lists1))
            {
                comphp.Visible = true;
                linkphp.Visible = false;
                int jssl = 0;
                int req = 0;
                string[] lists = lists1.Split(',');
                foreach (string phpver in lists)
                {
                    comphp.Items.Add(phpver);
                    jssl++;
                    if (phpver == phpversion)
                    {
                        req = jssl;
                    }
                }
                if (type == 0)
                {
                    comphp.SelectedIndex = 0;
                }
                else
                {
                    comphp.SelectedIndex = req;
                }
            }
            else
            {
                comphp.Visible = false;
                linkphp.Visible = true;
            }
        }
        #endregion
        /// <summary>
        /// These private delegates shadow System.Action inside this class; Invoke(new
        /// Action(Close)) and the lambdas in upsite bind to the parameterless one.
        /// </summary>
        private delegate void Action();

        private delegate void Action<in T, in T1>(T t, T1 t1);

        private delegate void Action<in T, in T1, in T2>(T t, T1 t1, T2 t2);

        private delegate void Action<in T, in T1, in T2, in T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
