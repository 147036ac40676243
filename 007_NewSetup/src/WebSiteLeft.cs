/*
 * Left-hand menu of the site-management screen, which fills the right panel
 * (splitContainer1.Panel2) of the enclosing MainForm with the page for the chosen menu item. On
 * load it checks whether the IIS service W3SVC is started; if not, it checks whether the Apache2.4
 * service is installed, started or located under zzidcconf\Apache24, and stores the answers in
 * fields. The click handlers read only those cached fields, so Load must run first and a later
 * change in service state is not seen until the control is loaded again. Each handler highlights
 * its own button, clears the panel and adds a newly built, fill-docked page; the cast of
 * TopLevelControl to MainForm means the control must sit inside a MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NewSetup.websit;
namespace NewSetup
{
/// <summary>
/// 网站管理左侧
/// </summary>
    public partial class WebSiteLeft : UserControl
    {
        /// <summary>
        /// Mark passed to the page that Load builds; the click handlers pass the literal "2"
        /// instead of this field, so it only affects the first page shown.
        /// </summary>
        string l = "2";
        bool isastart = false;//Apache服务是否已启动
        bool isistart = false;//IIS是否已启动
        /// <summary>
        /// After Load converts it, this holds the Apache install directory ending in a backslash
        /// (the part before "\bin"), not the executable path the service reports.
        /// </summary>
        string strpath = string.Empty;//Apache服务路径
        /// <summary>
        /// Set true only when the service list contains a name equal to Apache2.4 ignoring case;
        /// nothing sets it back to false.
        /// </summary>
        bool isinsapa = false;//是否安装Apache
        /// <summary>
        /// Same value as the control's own BackColor in the designer, so an unselected button
        /// blends into the menu background.
        /// </summary>
        System.Drawing.Color menucolor = System.Drawing.Color.FromArgb(244, 246, 252);
        /// <summary>
        /// Same value as every button's MouseOverBackColor and MouseDownBackColor, so the selected
        /// button looks like a hovered one.
        /// </summary>
        System.Drawing.Color hovercolor = System.Drawing.Color.FromArgb(229, 234, 248);
        /// <summary>
        /// Instance helper used for the service queries; logging and GetServicePathStatic are
        /// called statically on the class instead.
        /// </summary>
        Common.PublicClass pc = new Common.PublicClass();
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ls">Iisexpress和Iis站点管理标记</param>
        public WebSiteLeft(string ls = "2")
        {
            InitializeComponent();
            // When the caller passes no argument the default "2" is kept, matching the value the
            // click handlers hard-code.
            this.l = ls;
        }
 
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebSiteLeft_Load(object sender, EventArgs e)
        {
 
//默认选择站点管理
            btnsitemange.BackColor = this.hovercolor;
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
            
            // Declared outside the try so the catch block can build the fallback page with the
            // same variable.
            SiteManage sitem;
            try
            {
                // IIS wins: when W3SVC reports started, the Apache branch never runs, so isastart,
                // isinsapa and strpath keep their defaults and every later click takes the IIS
                // path.
                isistart = pc.IsServiceStart("W3SVC");
                if (isistart)
                {
                    sitem = new SiteManage(l);
                    sitem.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem);
 
                }
                else
                {
                    // Running state and service path of Apache2.4 are read here and cached for all
                    // the click handlers.
                    isastart = pc.IsServiceStart("Apache2.4");
                    strpath = Common.PublicClass.GetServicePathStatic("Apache2.4");
                    #region 转换为Apache安装路径
                    // Worked example: for a quoted path "C:\x\Apache24\bin\httpd.exe" -k
                    // runservice, i is the index of the backslash before bin; Substring(1, i)
                    // skips the opening quote and keeps characters 1 through i, giving
                    // C:\x\Apache24\ with its trailing backslash.
                    int i;
                    if(!string.IsNullOrEmpty(strpath)){
                         i = strpath.LastIndexOf("\\bin", StringComparison.OrdinalIgnoreCase);
                        // An image path that contains spaces is usually quoted, so the leading
                        // quote has to be skipped and the length shortened by one.
                        if (strpath.StartsWith("\""))
                        {
                            // If "\bin" is not found, i is -1 and Substring(1, -1) throws, which
                            // sends control to the catch block and the IIS-style site page.
                            strpath = strpath.Substring(1, i);
                        }
                        else
                        {
                            // Unquoted case: characters 0 through i, again ending with the
                            // backslash; with i = -1 this yields an empty string instead of
                            // throwing.
                            strpath = strpath.Substring(0, i+1);
                        }
                    }
                  
                    #endregion
                    List<string> appName = new List<string>();
                    // Returns the names of services matching "Apache"; only an exact Apache2.4
                    // name, compared in lower case, counts as installed, and the loop stops at the
                    // first match.
                    appName = pc.IsExistedService("Apache");
                    if (appName.Count > 0)
                    {
                        foreach (var name in appName)
                        {
                            if (name.ToLower() == "Apache2.4".ToLower())
                            {
                                isinsapa = true;
                                break;
                            }
                        }
                    }
                    // Three-way choice reused by several handlers: installed and started gives the
                    // Apache page; installed but stopped still gives it when the path lies under
                    // zzidcconf\Apache24; anything else, such as a stopped Apache2.4 in
                    // D:\other\Apache24\, falls back to SiteManage.
                    if (isinsapa && isastart)
                    {
                        NewSetup.websit.ApacheManage sitem3 = new NewSetup.websit.ApacheManage(strpath, l);
                        sitem3.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem3);
                    }
                    else if (isinsapa && strpath.Contains(@"zzidcconf\Apache24"))
                    {
//没启动Apache服务也可以打开Apache页面，因为可以启动服务
                        NewSetup.websit.ApacheManage sitem3 = new NewSetup.websit.ApacheManage(strpath, l);
                        // Both Apache branches build the same page with the converted install
                        // directory and the mark l.
                        sitem3.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem3);
                    }
                    else
                    {
                        // Fallback when IIS is not started and Apache does not qualify either.
                        sitem = new SiteManage(l);
                        sitem.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem);
                    }
                   
 
                }
            }
            catch (Exception ex)
            {
                // Any exception during detection is logged and SiteManage is still shown, because
                // the panel was already cleared above; flags set before the exception keep their
                // values.
                Common.PublicClass.log("站点列表加载异常：" + ex.Message.ToString());
                sitem = new SiteManage(l);
                sitem.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem);
            }
        }
        #region 左侧菜单功能

        /// <summary>
        /// 网站管理标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsitemange_Click(object sender, EventArgs e)
        {
            try 
	        {
                // Highlight rule shared by all seven handlers: the clicked button gets hovercolor
                // and the other six get menucolor, so only one button appears selected.
                btnsitemange.BackColor = hovercolor;
                btnnecessary.BackColor = menucolor;
                btncrtsite.BackColor = menucolor;
                btnquickbak.BackColor = menucolor;
                btnftp.BackColor = menucolor;
                btnfirewall.BackColor = menucolor;
                btnsitemove.BackColor = menucolor;
                SiteManage sitem;
                // Same decision as in Load, but from the cached flags only; services are not
                // queried again.
                if (isistart)
                {
                    // The literal "2" is passed here, not the constructor's mark l.
                    sitem = new SiteManage("2");
                    sitem.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem);
                }
                else
                {
                    if (isinsapa && isastart)
                    {
                        // The page's content is chosen by server type, so this button shows
                        // ApacheManage rather than SiteManage whenever Apache qualified in Load.
                        NewSetup.websit.ApacheManage sitem3 = new NewSetup.websit.ApacheManage(strpath, "2");
                        sitem3.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem3);
                    }
                    else if (isinsapa && strpath.Contains(@"zzidcconf\Apache24"))
                    {
                        NewSetup.websit.ApacheManage sitem3 = new NewSetup.websit.ApacheManage(strpath, "2");
                        sitem3.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem3);
                    }
                    else
                    {
                        sitem = new SiteManage("2");
                        sitem.Dock = DockStyle.Fill;
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                        ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(sitem);
                    }

                }
	        }
	        catch (Exception ex)
	        {               
               // Failures while building the page are only logged; the panel may then be left in
               // whatever state the failure reached.
               Common.PublicClass.log("加载异常" + ex.Message.ToString());
	        }
        }

        /// <summary>
        /// 创建站点标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncrtsite_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = menucolor;
            btncrtsite.BackColor = hovercolor;
            btnquickbak.BackColor = menucolor;
            btnftp.BackColor = menucolor;
            btnfirewall.BackColor = menucolor;
            btnsitemove.BackColor = menucolor;
            CreateSite crts;
            // IIS and the fallback case use CreateSite with no arguments; the Apache cases use
            // ApacheCrtSite, which needs the install directory derived in Load.
            if (isistart)
            {
                crts = new CreateSite();
                crts.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(crts);
            }
            else
            {
                if (isinsapa && isastart)
                {
                    NewSetup.websit.ApacheCrtSite apache = new NewSetup.websit.ApacheCrtSite(strpath);
                    apache.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(apache);
                }
                else if (isinsapa && strpath.Contains(@"zzidcconf\Apache24"))
                {
                    NewSetup.websit.ApacheCrtSite apache = new NewSetup.websit.ApacheCrtSite(strpath);
                    apache.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(apache);
                }
                else
                {
                    crts = new CreateSite();
                    crts.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(crts);
                }
 
            }       
        }

        /// <summary>
        /// 快速备份标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquickbak_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = menucolor;
            btncrtsite.BackColor = menucolor;
            btnquickbak.BackColor = hovercolor;
            btnftp.BackColor = menucolor;
            btnfirewall.BackColor = menucolor;
            btnsitemove.BackColor = menucolor;
            // Quick backup, like FTP and firewall, shows the same page whatever server type was
            // detected, so these handlers skip the flag checks.
            QuickBack quickbak = new QuickBack();
            quickbak.Dock = DockStyle.Fill;
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(quickbak);
        }

        /// <summary>
        /// 建站必备标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnnecessary_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = hovercolor;
            btncrtsite.BackColor = menucolor;
            btnquickbak.BackColor = menucolor;
            btnftp.BackColor = menucolor;
            btnfirewall.BackColor = menucolor;
            btnsitemove.BackColor = menucolor;
            
            WebSitPackge webpack;
            // WebSitPackge is told the server type by its first argument: "0" with no path for IIS
            // or fallback, "1" with the Apache install directory.
            if (isistart)
            {
                webpack = new WebSitPackge("0", null);
                webpack.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webpack);
            }
            else
            {
                // Apache is only considered once IIS has been ruled out, keeping the same priority
                // as Load.
                if (isinsapa && isastart)
                {
                    webpack = new WebSitPackge("1", strpath);
                    webpack.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webpack);
                }
                else if (isinsapa && strpath.Contains(@"zzidcconf\Apache24"))
                {
                    webpack = new WebSitPackge("1", strpath);
                    webpack.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webpack);
                }
                else
                {
                    // Fallback mirrors the IIS case, so a machine with neither server running
                    // still gets the IIS-style package page.
                    webpack = new WebSitPackge("0", null);
                    webpack.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webpack);
                }
 
            }
 
        }

        /// <summary>
        /// FTP管理标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnftp_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = menucolor;
            btncrtsite.BackColor = menucolor;
            btnquickbak.BackColor = menucolor;
            btnftp.BackColor = hovercolor;
            btnfirewall.BackColor = menucolor;
            btnsitemove.BackColor = menucolor;
            // Each click builds a new FTPManage page; the page shown before is removed from the
            // panel by the Clear call.
            FTPManage ftp = new FTPManage();
            ftp.Dock = DockStyle.Fill;
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(ftp);
        }

        /// <summary>
        /// 防火墙管理标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfirewall_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = menucolor;
            btncrtsite.BackColor = menucolor;
            btnquickbak.BackColor = menucolor;
            btnftp.BackColor = menucolor;
            btnfirewall.BackColor = hovercolor;
            btnsitemove.BackColor = menucolor;
            // The firewall page likewise ignores the cached server flags.
            FireWallManage fire = new FireWallManage();
            fire.Dock = DockStyle.Fill;
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
            ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(fire);
        }

        /// <summary>
        /// 网站搬家标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsitemove_Click(object sender, EventArgs e)
        {
            btnsitemange.BackColor = menucolor;
            btnnecessary.BackColor = menucolor;
            btncrtsite.BackColor = menucolor;
            btnquickbak.BackColor = menucolor;
            btnftp.BackColor = menucolor;
            btnfirewall.BackColor = menucolor;
            btnsitemove.BackColor = hovercolor;

            WebsiteMoving webmove;
            // WebsiteMoving takes the same "0"/null or "1"/directory pair as WebSitPackge, chosen
            // by the same IIS-then-Apache rule.
            if (isistart)
            {
                webmove = new WebsiteMoving("0", null);
                webmove.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webmove);
            }
            else
            {
                if (isinsapa && isastart)
                {
                    webmove = new WebsiteMoving("1", strpath);
                    webmove.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webmove);
                }
                else if (isinsapa && strpath.Contains(@"zzidcconf\Apache24"))
                {
                    // A stopped Apache under zzidcconf\Apache24 is still treated as Apache here,
                    // as in Load.
                    webmove = new WebsiteMoving("1", strpath);
                    webmove.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webmove);
                }
                else
                {
                    // Any other state falls back to the IIS-style move page with no path.
                    webmove = new WebsiteMoving("0", null);
                    webmove.Dock = DockStyle.Fill;
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                    ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(webmove);
                }
 
            }
        }
        #endregion
    }
}
