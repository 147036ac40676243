/*
 * The panel's main window: the MenuHeader tab bar across the top, and below it splitContainer1,
 * whose Panel1 holds the left menu of the chosen tab and Panel2 the page that menu opened. At start
 * it shows the website section with WebSiteLeft("1"), the only place that asks the site list to
 * run the first-run import (WebSiteUpdate). The constructor only builds the controls: SiteManage
 * and ApacheManage each create a hidden MainForm of their own to call WebSiteUpdate on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Common;
using Model;

namespace NewSetup
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            WebSiteLeft websiteLeft = new WebSiteLeft("1");
            websiteLeft.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(websiteLeft);
        }

        /// <summary>
        /// For the left menus: marks the chosen button of the menu with the hover colour (the others
        /// with the menu colour) and puts its page into Panel2.
        /// </summary>
        public static void ShowPage(Control menu, Button btn, Func<Control> page)
        {
            try
            {
                foreach (Control c in menu.Controls)
                {
                    c.BackColor = c == btn ? System.Drawing.Color.FromArgb(229, 234, 248) : System.Drawing.Color.FromArgb(244, 246, 252);
                }
                Control p = page();
                p.Dock = DockStyle.Fill;
                ((MainForm)menu.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)menu.TopLevelControl).splitContainer1.Panel2.Controls.Add(p);
            }
            catch (Exception ex)
            {
                PublicClass.log("加载异常" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// First-run import: adds to t_site every site of the server that it does not hold yet, the
        /// way the site sync adds new ones. Touches no control, so it may run on a worker thread.
        /// </summary>
        public void WebSiteUpdate()
        {
            try
            {
                List<T_Site> sites = BLLSiteClass.GetDataList();
                List<T_Site> websitelist = BLLSiteClass.getsiteList();
                foreach (T_Site w in websitelist)
                {
                    string sitename = w.sitename.Trim();
                    if (sites.Exists(s => s.sitename.Trim() == sitename))
                    {
                        continue;
                    }
                    string webdefaultpage = PublicClass.getsitedefaultpage(sitename);
                    BLLSiteClass.AddSite(w.siteid.Trim(), sitename, w.siteport.Trim(), w.sitedns.Trim(), w.sitednslist.Trim(), w.sitepath.Trim(), w.sitestate.Trim(), "false", "未开启", "", "", "", w.ftptype.Trim(), w.ftppwd.Trim(), w.phpver.Trim(), "", sitename, "", "", "0", "", webdefaultpage, "false");
                }
                PublicClass.log("站点信息导入完成！");
            }
            catch (Exception ex)
            {
                PublicClass.log("站点信息导入异常：" + ex.Message);
            }
        }
    }
}
