/*
 * Edits one existing site, identified by sid, and can also rebuild its Windows account and IIS
 * settings. On load the PHP, pool and IP lists are filled with defaults first, and bind then
 * overwrites the selections from the stored site record, so that order matters. Saving runs upsite
 * on a worker thread, which reads the controls through Invoke and hands everything to
 * SiteClass.ModifySite. It can then reset the MySQL user of the same lowercased name, reports the
 * outcome in a ShowMsg dialog and closes the form, raising XiuGaiEvent only on success. The repair
 * path goes from the RepairQx dialog's event to rq_XiuFuEvent, which reads the same fields and
 * calls RepairPer, which in turn calls updateModify to write the site record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Common;
using System.DirectoryServices;
using DAL;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;

namespace NewSetup
{
    public partial class SiteUpdate : Form
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public string sid = "";
        /// <summary>
        /// 旧FTP密码
        /// </summary>
        public string oldpwd = "";
        /// <summary>
        /// Resolved once when the form is constructed; bind falls back to it when the value bound
        /// to the site is not a valid IP address.
        /// </summary>
        private string serverip = PublicClass.getserverIP();
        /// <summary>
        /// Shared helper instances: pc serves list lookups and the default-page and IIS helpers,
        /// and sc performs the full site update in upsite.
        /// </summary>
        private PublicClass pc = new PublicClass();
        private SiteClass sc = new SiteClass();
        //修改的委托
        public event XiuGai XiuGaiEvent;
        /// <summary>
        /// Holds the most recent result dialog; upsite replaces it on every run and shows it
        /// modally from the worker thread.
        /// </summary>
        private ShowMsg sm;
        /// <summary>
        /// Filled by PublicClass.NetUserEnum in RepairPer: EntriesRead is the number of USER_INFO_0
        /// records that bufPtr points to, and bufPtr is released with NetApiBufferFree after they
        /// are read.
        /// </summary>
        int EntriesRead;
        int TotalEntries;
        int Resume;
        IntPtr bufPtr;
      
        /// <summary>
        /// Drag state for the borderless form: mouseOff is the negated click position inside
        /// panel1, and leftFlag is true only between a left-button press and its release.
        /// </summary>
        Point mouseOff;
        bool leftFlag;
        public SiteUpdate()
        {
            InitializeComponent();

        }

        //站点修改窗口关闭按钮
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hover colour for the close button; MouseLeave restores the Designer's starting colour
        /// (0,155,234).
        /// </summary>
        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        /// <summary>
        /// MouseHover is raised only after the pointer rests, so MouseMove applies the same white
        /// as soon as the pointer moves over the button.
        /// </summary>
        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }


        private void btnupdate_MouseHover(object sender, EventArgs e)
        {
            btnupdate.ForeColor = Color.White;
        }

        private void btnupdate_MouseLeave(object sender, EventArgs e)
        {
            // Restores the update button's starting foreground colour from the Designer.
            btnupdate.ForeColor = Color.FromArgb(0, 115, 234);
        }

        private void btnupdate_MouseMove(object sender, MouseEventArgs e)
        {
            btnupdate.ForeColor = Color.White;
        }

        //窗口加载事件
        private void SiteUpdate_Load(object sender, EventArgs e)
        {
            // Both lists are filled with their first entry selected (type 0). bind runs afterwards
            // and sets the site's own PHP version and pool through the combo boxes' Text, so it
            // has to follow these calls and follow ClientIP, which fills comip.
            getPhp(0,"");
            getPool(0,"");
            ClientIP();
            bind();
            //关闭启动界面
            WaitFormService.Close();
        }

        /// <summary>
        /// 获取应用程序池
        /// </summary>
        private void getPool(int type,string pool)
        {
            string[] pools = pc.AppPoolList();
            compool.Items.Clear();
            if (pools.Length > 0)
            {
                // pools has no leading placeholder, so the 1-based counter j of a match maps to
                // index j-1. Example: pools [A,B,C] with pool "B" gives j=2 and index 1. With no
                // match j stays 0, and type 1 sets index -1, which leaves nothing selected.
                int i = 0;
                int j = 0;
                foreach (string p in pools)
                {
                    this.compool.Items.Add(p);
                    i++;
                    if (p == pool)
                    {
                        j = i;
                    }
                }
                // type 0 selects the first pool; this form only calls getPool with type 0.
                if (type == 0)
                {
                    this.compool.SelectedIndex = 0;
                }
                else
                {
                    this.compool.SelectedIndex = j-1;
                }
                    
            }
            else
            { 
                this.compool.SelectedIndex = -1;
            }
           
        }

        /// <summary>
        /// 获取php版本
        /// </summary>
        /// <param name="type">0:添加站点，1：修改站点</param>
        /// <param name="phpversion">当前版本</param>
        private void getPhp(int type,string phpversion)
        {
            this.comphp.Items.Clear();
            // Index 0 is always the no-PHP entry, so versions start at index 1.
            comphp.Items.Add("不使用PHP");
            string phplist = pc.phplist();
            // An empty list hides the combo box and shows linkphp instead; upsite and
            // rq_XiuFuEvent test linkphp.Visible and then leave php empty.
            if (string.IsNullOrEmpty(phplist))
            {
                this.comphp.Visible = false;
                this.linkphp.Visible = true;//检到有有phplist节点但无php版本时，在php版本下拉处显示一个小链接,
            }
            else
            {
                this.comphp.Visible = true;
                this.linkphp.Visible = false;
                // Because of the no-PHP entry at index 0, the 1-based counter j equals the
                // matching version's index. Example: list "5.6,7.4" with phpversion "7.4" gives
                // j=2, item "7.4". With no match j stays 0, and type 1 selects the no-PHP entry.
                int i = 0;
                int j = 0;
                foreach (string p in phplist.Split(','))
                {
                    this.comphp.Items.Add(p);
                    i++;
                    if (p == phpversion)
                    {
                        j = i;
                    }
                }
                if (type == 0)
                {
                    this.comphp.SelectedIndex = 0;
                }
                else
                {
                    this.comphp.SelectedIndex = j;
                }
            }
        }

        /// <summary>
        /// 绑定属性数据
        /// </summary>
        private void bind()
        {
            // Loads the record by sid, so sid has to be assigned before the form loads. The
            // record's ftppwd also becomes oldpwd, which upsite passes to ModifySite alongside the
            // possibly edited password.
            Model.T_Site model = BLL.BLLSiteClass.GetSiteBySID(sid);
            this.txtsitename.Text = model.sitename;
            this.txtftp.Text = model.ftppwd;
            oldpwd = model.ftppwd;
            this.comphp.Text = model.phpver;
            this.compool.Text = pc.AppPoolNameBySName(model.sitename);
            // Stored domains are comma-separated; the text box shows one per line, so
            // "a.com,b.com" becomes two lines.
            this.txtym.Text = model.sitednslist.Replace(",", "\r\n");
            this.txtport.Text = model.siteport;
            string defaultpage=model.defaultpage;
            // An empty stored default page falls back to PublicClass.getsitedefaultpage for the
            // site name.
            if (string.IsNullOrEmpty(defaultpage))
            {
                defaultpage=PublicClass.getsitedefaultpage(model.sitename);
            }
            this.txtdefaultpage.Text = defaultpage;
            //绑定站点ASP启用父路径数据
            bool chk = false;
            // Only the exact text "true" checks the box; null, empty or any other value leaves it
            // unchecked.
            if (!string.IsNullOrEmpty(model.aspchk))
            {
                if (model.aspchk == "true")
                {
                    chk = true;
                }
            }
            this.chkasp.Checked = chk;//绑定站点ASP启用父路径属性

            //绑定到期时间
            if (model.duedate == "")
            {
                // Setting Checked to false raises no CheckedChanged when it is already false, so
                // the reminder controls are disabled here directly.
                chkDate.Checked = false;
                dateTimePicker1.Enabled = false;
                ckbMail.Enabled = false;
                txtEmail.Enabled = false;
            }
            else
            {
                // Checking the box raises chkDate_CheckedChanged, which enables the date picker
                // and, when both email template files exist, the reminder controls.
                chkDate.Checked = true;
                dateTimePicker1.Text = model.duedate;
                // The email is shown only when reminders were switched on, that is when isopentx
                // is "1".
                if (model.isopentx == "1")
                {
                    ckbMail.Checked = true;
                    txtEmail.Text = model.txemail;
                }
            }

            string ip = pc.GetSiteIPBySiteName(model.sitename);//计算使用的IP，直接用site结点ip无法知道该IP是否为公网IP
            // A non-empty value that is not an IP address is replaced by the server IP; an empty
            // value means the site binds no IP.
            if(!PublicClass.IsIP(ip) && !string.IsNullOrEmpty(ip))
            {
                ip=serverip;
            }
            if (string.IsNullOrEmpty(ip))
            {
                // Entries are ListItem objects shown by their Text, so FindString searches the
                // displayed text; when nothing matches it returns -1 and the selection is cleared.
                this.comip.SelectedIndex = comip.FindString("不绑定IP");
            }
            else
            {
                this.comip.SelectedIndex = comip.FindString(ip);
            }
                
            this.txtpath.Text = model.sitepath;
        }

        /// <summary>
        /// 获取服务器上绑定的IP
        /// </summary>
        public void ClientIP()
        {
            // Rebuilds the list from the addresses DNS returns for this host's name, with the
            // "不绑定IP" entry first when the lookup succeeds.
            this.comip.Items.Clear();
            System.Net.IPHostEntry IPHostEntry = new System.Net.IPHostEntry();
            // Any lookup failure is swallowed, leaving the list empty or holding only the entries
            // added before the failure.
            try
            {
                IPHostEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                //添加不绑定IP
                comip.Items.Add(new ListItem("不绑定IP","localhost"));

                // Link-local IPv6 addresses (starting "fe80") and the IPv6 loopback "::1" are left
                // out; other IPv4 and IPv6 addresses are listed by their text.
                for (int i = 0; i < IPHostEntry.AddressList.Length; i++)
                {
                    //屏蔽站点不支持IPv6系列地址
                    if (!IPHostEntry.AddressList[i].ToString().StartsWith("fe80"))
                    {
                        if (IPHostEntry.AddressList[i].ToString() != "::1"){
                            this.comip.Items.Add(
                                new ListItem(IPHostEntry.AddressList[i].ToString(), IPHostEntry.AddressList[i].ToString())
                                );
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
            
        }
        //浏览目录
        private void btnbrowser_Click(object sender, EventArgs e)
        {
            // Opens the browser at the current path; txtpath is read-only, so in this form the
            // path changes only through this dialog or bind.
            this.folderBrowserDialog1.SelectedPath = this.txtpath.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// 确认修改
        /// </summary>
        private void btnupdate_Click(object sender, EventArgs e)
        {
            // An invalid reminder email stops the save with a message; every other combination
            // starts upsite on a new thread, so the UI stays responsive while the site is changed.
            if (chkDate.Checked)//启用到期时间
            { 
                if(ckbMail.Checked)//启用邮件提醒
                {
                    string txemail = txtEmail.Text.Trim();//收件人邮箱
                    if (!pc.IsEmail(txemail))
                    {
                        MessageBox.Show("您输入的邮箱格式不正确！");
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
            else
            {
                Thread th = new Thread(upsite);
                th.Start(); 
            }
        }


        private void upsite()
        {
            try
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在修改站点，请稍等....");
                string name = "";
                string pwd = "";
                string php = "";
                string pool = "";
                string port = "";
                string ym = "";
                string bzxx = "";
                string path = "";
                string sip = "";
                string defaultpage = "";
                bool aspchk = false;
                string date = "";
                string sfkq = "0";
                string yxdz = "";
               
                // Control values have to be read on the UI thread; Invoke runs this block there
                // and blocks the worker until it finishes, so the locals are filled before
                // ModifySite runs.
                this.Invoke(new Action(() =>
                    {
                        name = this.txtsitename.Text.Trim();
                        pwd = this.txtftp.Text.Trim();
                        if (!this.linkphp.Visible)
                        {
                            php = this.comphp.SelectedItem.ToString();
                        }
                        pool = this.compool.SelectedItem.ToString();
                        port = this.txtport.Text.Trim();
                        ym = this.txtym.Text.Trim();
                        bzxx = "";
                        path = this.txtpath.Text;
                        // The no-IP entry is passed as "localhost"; any other entry passes its
                        // address text.
                        sip = this.comip.SelectedItem.ToString() == "不绑定IP" ? "localhost" : this.comip.SelectedItem.ToString();
                        defaultpage = this.txtdefaultpage.Text.Trim();
                        if (this.chkasp.Checked)
                        {
                            aspchk = true;
                        }

                        // With no expiry, date stays empty, sfkq is "0" and the email is empty;
                        // with expiry and reminder, sfkq is "1" and yxdz carries the address.
                        if (chkDate.Checked)
                        { 
                            date = dateTimePicker1.Text;

                            if (ckbMail.Checked)
                            {
                                sfkq = "1";
                                yxdz = txtEmail.Text.Trim();
                            }
                        }
                        else
                        {
                            sfkq = "0";
                            yxdz = "";
                        }
                    })
                    );
                //更新网站信息
                string newstr = sc.ModifySite(name, path, port, ym, sip, php, pwd, pool, bzxx, defaultpage, aspchk,date, sfkq, yxdz, this.oldpwd);
                
                // ModifySite returns null on success and a message on failure. Both paths show the
                // text and close the form, but only success runs the MySQL step and raises
                // XiuGaiEvent.
                if (newstr == null)
                {
                    string stu = "站点信息修改成功\n";
                    // The MySQL step needs a configured root password and a non-empty FTP
                    // password; an empty FTP password skips it without a message. The database
                    // user is the lowercased site name, so "MySite" becomes "mysite".
                    if (chkmysqldb.Checked)//同时修改同名数据库用户存在
                    { 
                        //先判断root密码是否有填写，没有填写不处理修改
                        string root = BLL.BLLDBClass.getRoot();
                        if (!string.IsNullOrEmpty(root))
                        {
                            if (!string.IsNullOrEmpty(pwd))
                            {
                                string result = BLL.BLLDBClass.ModDBUser(root, name.ToLower(), pwd);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    // Any non-empty reply other than the success text is appended
                                    // to the summary as the failure reason.
                                    if (result != "数据库用户密码修改成功")
                                    {
                                        stu = stu + "数据库用户密码修改失败，失败原因：" + result+".";
                                    }
                                   
                                }
                            }
                        }
                        else
                        {
                            stu =stu + "  数据库用户密码修改失败，失败原因：请检查root密码是否配置.";
                        }
                        
                    }
                    WaitFormService.Close();
                    
                    // Newlines are removed so the log entry and the dialog show a single line.
                    stu = stu.Replace("\n", "");
                    PublicClass.log(stu);
                    // ShowDialog runs its own message loop on this worker thread and blocks it
                    // until the user dismisses the message.
                    sm = new ShowMsg(stu, "温馨提示", false,false);
                    sm.Location = SiteManage.GetFormPoint(this, sm);
                    sm.ShowDialog();
                    // Close is marshalled to the UI thread; XiuGaiEvent is raised afterwards, so
                    // its subscribers run after the form has closed.
                    this.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                    this.XiuGaiEvent.Invoke();
                }
                else
                {
                    WaitFormService.Close();
                    
                    newstr = newstr.Replace("\n", "");
                    PublicClass.log(newstr);
                    sm = new ShowMsg(newstr, "温馨提示", false,false);
                    sm.Location = SiteManage.GetFormPoint(this, sm);
                    sm.ShowDialog();
                    this.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading the controls, is logged and
                // shown the same way, and the form is then closed.
                WaitFormService.Close();
                string str = ex.Message;
                PublicClass.log(str);
                sm = new ShowMsg(str, "温馨提示", false, false);
                sm.Location = SiteManage.GetFormPoint(this, sm);
                sm.ShowDialog();
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
                
            }
        }
  

        #region 修复权限
       

        private void labrepair_Click(object sender, EventArgs e)
        {
            // The handler is attached before ShowDialog, so a XiuFuEvent raised while RepairQx is
            // open starts the repair.
            RepairQx yz = new RepairQx();
            yz.Location = SiteManage.GetFormPoint(this, yz);
            yz.XiuFuEvent += new XiuFu(rq_XiuFuEvent);
            yz.ShowDialog();
        }

        //修复权限
        void rq_XiuFuEvent()
        {
            // Reads the controls directly rather than through Invoke, so this handler has to run
            // on the UI thread.
            WaitFormService.Show();
            WaitFormService.SetText("正在修复....");
            string name = "";
            string pwd = "";
            string php = "";
            string pool = "";
            string port = "";
            string ym = "";
            string bzxx = "";
            string path = "";
            string sip = "";
            string defaultpage = "";
            // aspchk travels as the text "true" or "false", the same form bind compares against.
            string aspchk = "false";

            name = this.txtsitename.Text.Trim();
            pwd = this.txtftp.Text.Trim();
            if (!this.linkphp.Visible)
            {
                php = this.comphp.SelectedItem.ToString();
            }
            pool = this.compool.SelectedItem.ToString();
            port = this.txtport.Text.Trim();
            ym = this.txtym.Text.Trim();
            bzxx = "";
            path = this.txtpath.Text;
            sip = this.comip.SelectedItem.ToString() == "不绑定IP" ? "localhost" : this.comip.SelectedItem.ToString();
            defaultpage = this.txtdefaultpage.Text.Trim();
            if (this.chkasp.Checked)
            {
                aspchk = "true";
            }
            //更新网站信息
            string newstr = RepairPer(name, path, port, ym, sip, php, "", pwd, pool, "",aspchk);
            // RepairPer's returned text, either "已修复" or an error message, is shown in the dialog,
            // and the form stays open afterwards.
            WaitFormService.Close();
            ShowMsg sm = new ShowMsg(newstr, "温馨提示", false,false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
        }

        /// <summary>
        /// 修复站点权限
        /// </summary>
        public string RepairPer(string name, string path, string port, string ym, string ip, string php, string ftptype, string pwd, string apppoolname, string date,string aspchk)
        {
            // Returns "已修复" when every step finishes. A failed account creation returns early with
            // its message before IIS is touched, and any exception returns its message.
            try
            {
                #region 创建用户
                //创建用户//会自动把用户加入到users组，无需单独添加
                if (string.IsNullOrEmpty(pwd))//如果用户没有输入密码且检测不到内网用户密码则自动生成一个12位的不包含特殊字符的密码
                {
                    pwd = pc.getPwd();
                }
                // A missing account is created with pwd. CreateUser returns null on success, and
                // any other reply is mapped by its content to one of three messages.
                if (PublicClass.ExistWinUser(name) == false)//不存在创建用户
                {
                    string t = PublicClass.CreateUser(name, pwd);
                    if (t != null)
                    {
                        if (t.Contains("密码不满足密码策略的要求"))
                        {
                            return "密码不满足密码策略的要求。检查最小密码长度、密码复杂性和密码历史的要求。";
                        }
                        else if (t == "error")
                        {
                            return "您的系统初始化配置不完整，请【重启系统】后在进行操作";
                        }
                        else
                        {
                            return "用户创建失败，同步站点操作取消。";
                        }
                    }
                }
                else//存在更新用户
                {
                    if (!string.IsNullOrEmpty(pwd))//判断密码是否为空，为空表示没有内网IP
                    {
                        //获取当前账户下的匿名账户，删除所有的同名账户
                        PublicClass.NetUserEnum(null, 0, PublicClass.FILTER_NORMAL_ACCOUNT, ref bufPtr, -1, out this.EntriesRead, out this.TotalEntries, out this.Resume);
                        // NetUserEnum lists normal accounts into a buffer of USER_INFO_0 records.
                        // Each record is copied out, the pointer is advanced by the record size,
                        // and any account named like the site is removed before it is created
                        // again.
                        if (this.EntriesRead > 0)
                        {
                            PublicClass.USER_INFO_0[] iter = new PublicClass.USER_INFO_0[this.EntriesRead];
                            IntPtr tmpBuf = bufPtr;
                            for (int i = 0; i < EntriesRead; ++i)
                            {
                                iter[i] = (PublicClass.USER_INFO_0)Marshal.PtrToStructure(tmpBuf, typeof(PublicClass.USER_INFO_0));
                                tmpBuf = new IntPtr(tmpBuf.ToInt64() + Marshal.SizeOf(typeof(PublicClass.USER_INFO_0)));
                                if (iter[i].Username == name)
                                {
                                    SiteClass.RemoveUser(name);//删除现有的同名账户防止因FTP创建的账户类型跟新建的站点名称相同导致的FTP站点匿名登陆匿名账户类型不对问题
                                }
                            }
                            // The enumeration buffer is released once all EntriesRead records have
                            // been copied.
                            PublicClass.NetApiBufferFree(bufPtr);
                        }


                        //删除以后再从新创建
                        string t = PublicClass.CreateUser(name, pwd);
                        // Recreating the account with pwd keeps its password equal to the one
                        // written to IIS and FTP below.
                        PublicClass.log("创建用户返回信息：" + t);
                        if (t != null)
                        {
                            if (t.Contains("密码不满足密码策略的要求"))
                            {
                                return "密码不满足密码策略的要求。检查最小密码长度、密码复杂性和密码历史的要求。";
                            }
                            else if (t == "error")
                            {
                                return "您的系统初始化配置不完整，请【重启系统】后在进行操作";
                            }
                            else
                            {
                                return "用户创建失败，同步站点操作取消。";
                            }
                        }
                    }
                }
                #endregion

                // The default page comes from the site's current configuration, falling back to
                // sys_index of the first system settings row when that is empty.
                string defaultpage=PublicClass.getsitedefaultpage(name);
                if(string.IsNullOrEmpty(defaultpage))
                {
                    defaultpage=BLL.GetSysClass.GetSysData()[0].sys_index;
                }

                //iis站点首页配置和权限配置//获取本机操作系统版本
               #region 设置默认文档
                if (PublicClass.GetIISVersion()==6)
                {
                    string num = PublicClass.getWebSiteNum(name);
                    string webpath = "IIS://localhost/w3svc/" + num + "/root";
                    DirectoryEntry w = new DirectoryEntry(webpath);
                    w.Properties["DefaultDoc"].Value = defaultpage;//默认文档
                    //重新写入站点目录权限
                    w.Properties["Path"].Value = path;
                    //重新写入匿名账户用户名和密码
                    w.Properties["AnonymousUserName"][0] = name;//属性的值是数组类型，[0]表示第一个元素
                    w.Properties["AnonymousUserPass"][0] = pwd;//属性的值是数组类型，[0] 表示第一个元素
                    w.CommitChanges();
                    w.Close();
                    //重新写入ftp用户根目录权限
                    string ftpdir = System.Environment.SystemDirectory.Substring(0, System.Environment.SystemDirectory.IndexOf('\\')) + "\\inetpub\\ftproot";

                    // Directory permissions for the account are reapplied to path on both IIS
                    // branches.
                    PublicClass.SetDirectoryQX(name, path);
                }
                else
                {
                    // On other IIS versions the same settings go through PublicClass helpers:
                    // permissions, default-document entries, and the anonymous user with pwd.
                    PublicClass.SetDirectoryQX(name, path);
                    CreateSite.existsMRWD(name);//iis7、8设置默认文档
                    PublicClass.addDefaultDocument(name, defaultpage);
                    PublicClass.SetAnonymousUser(name, name, pwd);//iis7、8 设置匿名账户
                }
                #endregion
                // Without domains the primary binding is localhost plus the port, so port "8080"
                // gives "localhost:8080".
                string CName = "localhost:" + port;//绑定IP地址，第一域名
                if (ym != "" && ym != null)
                {//把换行符变为逗号
                    // Line breaks become commas and a trailing comma is dropped, so
                    // "a.com\r\nb.com\r\n" becomes "a.com,b.com" and CName is "a.com".
                    ym = ym.Replace("\r\n", ",");
                    ym = ym.Replace("\n", ",");
                    ym = ym.TrimEnd(',');//去掉最后一个逗号
                    CName = ym.Split(',')[0];//重绑定IP地址为域名中的第一个
                }

                // FTPTypes==1为外网ftp，2为内网ftp
                int FtpType = PublicClass.FTPTypes();
                if (FtpType == 1)
                {
                    ftptype = "fz";//外网ftp
                }
                else//内网ftp
                {
                    ftptype = "ms";
                }
                //修改站点表信息
                updateModify(name, php, ftptype, pwd, path, date, port,  CName, ym, defaultpage, aspchk);
                // IIS is restarted through pc.reIIS after the record is updated and before the FTP
                // path and pool are changed.
                pc.reIIS();
                 
                //修改ftp路径，如果原iis的ftp信息没有，ftp重新生成
                try
                {
                    // FTP path failures are ignored so the pool and account steps still run.
                    PublicClass.ModFTPPath(name, pwd, path);
                }
                catch (Exception)
                { 
                }
                
                //修改应用程序池名
                PublicClass.ModifySitePJ(name, name, pwd);

                // Passes the pool chosen on the form together with the site's account name and
                // pwd.
                PublicClass.ModappBS(apppoolname, name, pwd);

                // Force-ends any running inetmgr.exe process before success is reported.
                string[] cmd = { "taskkill /im inetmgr.exe  /f" };
                PublicClass.Cmd(cmd);
                return "已修复";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        #endregion
        /// <summary>
        /// 更新修改xml文件目前
        /// </summary>
        /// <param name="site">网站名称</param>
        /// <param name="port">端口号</param>
        /// <param name="php">PHP版本</param>
        /// <param name="type">FTP类型</param>
        /// <param name="pwd">FTP密码</param>
        public void updateModify(string site, string php, string type, string pwd, string sitePath, string duedate, string port, string dns, string dnslist, string defaultpage, string aspchk)
        {
            // Exceptions are passed on to the caller, so a record that is not written is
            // reported there.
            try
            {
                // Spaces are removed and leading commas trimmed. The list is then split on line
                // breaks, passed through PublicClass.GetString and joined with commas. From
                // RepairPer the list arrives already comma-separated, so it reaches GetString as a
                // single element such as "a.com,b.com".
                if (!string.IsNullOrEmpty(dnslist))
                {
                    dnslist = dnslist.Replace(" ", "");
                    dnslist = dnslist.TrimStart(',');
                    //去重截断
                    string val = "";
                    string[] vals = dnslist.Split('\n');
                    if (vals.Length > 0)
                    {
                        vals = PublicClass.GetString(vals);
                        for (int i = 0; i < vals.Length; i++)
                        {
                            val = val + vals[i] + ",";
                        }
                        dnslist = val.TrimEnd(',');
                    }
                    else
                    {
                        dnslist = dnslist.Replace("\n", "");
                    }
                }
                
                // An empty list stores the port alone, so port "80" gives ":80".
                dnslist = dnslist == "" ? (":" + port) : dnslist;
                
                string num = PublicClass.getWebSiteNum(site);
                // A site with no IIS id returns before the record is changed.
                if (num == "" || num == null) { return; }
                //修改站点数据

                    Model.T_Site model = BLL.BLLSiteClass.GetSiteBySName(site);
                    // Only the listed fields are overwritten, and the FTP user name is set to the
                    // site name; a missing record leaves the store unchanged.
                    if (model!=null)
                    {
                        model.sitepath = sitePath;
                        model.siteport = port;
                        model.sitedns =dns;
                        model.sitednslist = dnslist;
                        model.phpver = php;
                        model.ftpname =site ;
                        model.ftppwd =pwd;
                        model.defaultpage = defaultpage;
                        model.aspchk=aspchk;
                        BLL.BLLSiteClass.ModifySite(model);
                    }

            }
            catch
            { throw; }
        }

        private void linkphp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reached when no PHP versions were found; KeyInstall opens modally over this form.
            KeyInstall ki = new KeyInstall();
            ki.Location = SiteManage.GetFormPoint(this, ki);
            ki.ShowDialog();
        }

        #region
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: pressing at (30,10) inside panel1 stores (-30,-10).
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // The form moves to the screen cursor plus the stored offset. With the cursor at
                // (500,300) it is placed at (470,290), so the grabbed point stays under the
                // cursor. panel1 starts at the client origin of a borderless form, so panel and
                // form coordinates agree.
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

        private void linkbtntxsm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens ExpRem modally from the link labelled as the expiry reminder guide.
            NewSetup.websit.ExpRem er = new NewSetup.websit.ExpRem();
            er.ShowDialog();
        }

        private void editTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NewSetup.websit.MailTemp mt = new NewSetup.websit.MailTemp();
            mt.ShowDialog();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)//启用到期时间
            {
                dateTimePicker1.Enabled = true;

                //验证模板和xml文件知否存在，如果都存在，则显示启用邮件提醒
                if (File.Exists(Application.StartupPath + "\\EmailXml.xml") && File.Exists(Application.StartupPath + "\\EmailXml.html"))
                {
                    // Reminder controls are enabled only when both EmailXml.xml and EmailXml.html
                    // exist in the application's start folder.
                    ckbMail.Enabled = true;
                    txtEmail.Enabled = true;
                }

            }
            else
            {
                // Unchecking disables the picker and both reminder controls but keeps their
                // values; upsite ignores them whenever chkDate is unchecked.
                dateTimePicker1.Enabled = false;
                ckbMail.Enabled = false;
                txtEmail.Enabled = false;
            }
        }

        /// <summary>
        /// These nested delegates hide System.Action inside the class, so the new Action(...) calls
        /// in upsite build this parameterless type.
        /// </summary>
        private delegate void Action();
        private delegate void Action<T, T1>(T t, T1 t1);
        private delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
        private delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
