/*
 * Shows a grid of site records from BLLSiteClass and offers search, a sync step that reconciles
 * those records with the server's site list, and per-site actions. Most actions are reached
 * through the grid's right-click menu. Records reach the grid through upbind or btnselect_Click,
 * which both normalise each site's binding and colour the status cells. The selected row then
 * drives several things: start and stop through IIS ADSI entries, dialogs for backup, restore,
 * edit, delete and IP rules, and image cloud acceleration through startImgacc. The first load runs
 * on backgroundWorker1, gated by a lock.lock file beside the executable and by loadstate, and
 * upboo lets the Load handler redo the bind if the worker failed. The colour of btnym and
 * btnsitename doubles as the search-mode state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.DirectoryServices;
using Common;
using Model;
using BLL;
using System.Diagnostics;
using System.Text.RegularExpressions;
using ImageCloudService;

namespace NewSetup
{
    public partial class SiteManage : UserControl
    {
        /// <summary>
        /// ls becomes loadstate, and only the value "1" makes the background worker run the server
        /// refresh before binding. The grid is styled first. loadstate is assigned before
        /// RunWorkerAsync so the worker reads the caller's value rather than the field default.
        /// </summary>
        public SiteManage(string ls = "2")
        {
            InitializeComponent();
            // The text box overlaps pictureBox1, which gives the search field its blue frame, so
            // it is brought forward to stay visible and clickable.
            txtselect.BringToFront();
            bind();
            loadstate = ls;
            // The lock file marks that the one-time refresh has already run. When the file exists,
            // the grid is filled synchronously here. Otherwise the worker decides whether to
            // refresh and then binds.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lock.lock"))
            {
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                upbind();
            }
           
        }

        //选择域名
        private void btnym_Click(object sender, EventArgs e)
        {
            // This blue fill is the selected-mode marker: btnselect_Click compares BackColor
            // against exactly this ARGB value to pick a domain search. Changing the colour here
            // means changing the test there as well.
            btnym.BackColor = Color.FromArgb(51, 117, 214);
            btnym.ForeColor = Color.White;
            btnym.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 117, 214);
            btnym.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 117, 214);

            // The other mode button is reset to the pale background, so at most one of the two
            // carries the marker colour.
            btnsitename.BackColor = Color.FromArgb(229, 234, 248);
            btnsitename.ForeColor = Color.FromArgb(51, 51, 51);
            btnsitename.FlatAppearance.MouseDownBackColor = Color.FromArgb(229, 234, 248);
            btnsitename.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 234, 248);
        }
        //选择站点名称
        private void btnsitename_Click(object sender, EventArgs e)
        {
            // Mirror of btnym_Click: it makes site-name search the active mode by giving this
            // button the marker colour that btnselect_Click tests.
            btnsitename.BackColor = Color.FromArgb(51, 117, 214);
            btnsitename.ForeColor = Color.White;
            btnsitename.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 117, 214);
            btnsitename.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 117, 214);

            btnym.BackColor = Color.FromArgb(229, 234, 248);
            btnym.ForeColor = Color.FromArgb(51, 51, 51);
            btnym.FlatAppearance.MouseDownBackColor = Color.FromArgb(229, 234, 248);
            btnym.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 234, 248);
        }
        //绑定站点列表
        void bind()
        {
            // Only styles the grid and adds no rows. Any failure while styling is swallowed,
            // leaving whatever settings were applied before it.
            try
            {
                DataGridViewCellStyle dgvstyle = new DataGridViewCellStyle();
                DataGridViewCellStyle dgvstyle1 = new DataGridViewCellStyle();
                dgvsitelist.AllowUserToAddRows = false;
                dgvsitelist.AllowUserToDeleteRows = false;
                dgvsitelist.BackgroundColor = Color.White;
                dgvsitelist.BorderStyle = BorderStyle.None;
                dgvsitelist.ColumnHeadersBorderStyle =DataGridViewHeaderBorderStyle.Single;
                dgvstyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvstyle1.BackColor = Color.FromArgb(244, 244, 244);
                dgvstyle1.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                dgvstyle1.ForeColor = Color.FromArgb(114, 114, 127);
                dgvstyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dgvstyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                // The later assignment wins, so the headers end up with no border even though
                // Single was set above.
                dgvsitelist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgvsitelist.ColumnHeadersDefaultCellStyle = dgvstyle1;
                dgvsitelist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                // Header visual styles must be off for the custom header colours in dgvstyle1 to
                // show.
                dgvsitelist.EnableHeadersVisualStyles = false;
                dgvsitelist.GridColor = Color.FromArgb(215, 219, 230);
                dgvsitelist.ReadOnly = true;
                dgvsitelist.RowHeadersVisible = false;
                dgvsitelist.RowTemplate.Height = 30;
                dgvsitelist.RowTemplate.ReadOnly = true;
                // Full-row selection makes selecting any cell select its row. That is what lets
                // the action handlers read the clicked site from SelectedRows[0].
                dgvsitelist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvsitelist.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvsitelist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvsitelist.RowsDefaultCellStyle.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            }
            catch 
                
            {
            }
        }
        //绑定站点列表
        void upbind()
        {
            // Reloads every stored site into the grid. Any exception is logged and the grid is
            // left as far as it got.
            try
            {
                // The grid must start empty because rows are addressed below as Rows[id - 1],
                // which assumes the new row is at that index.
                this.dgvsitelist.Rows.Clear();
                List<T_Site> sllist = BLLSiteClass.GetDataList();
                // A null list leaves the grid empty and skips the colouring pass.
                if (sllist != null)
                {
                    // id is the 1-based display number and also one more than the index of the row
                    // just added. It advances only for rows actually shown, so skipped records
                    // leave no gap in the numbering.
                    int id = 1;
                    for (int i = 0; i < sllist.Count; i++)
                    {
                        // The record named ServerHelper is kept out of the list.
                        if (sllist[i].sitename != "ServerHelper")
                        {
                            string sitename = sllist[i].sitename;
                            string sitedns = sllist[i].sitedns;
                            if (!string.IsNullOrEmpty(sitedns))
                            {
                                int b = sitedns.Split(':').Length;
                                if (b > 0)
                                {
                                    if (string.IsNullOrEmpty(sitedns.Split(':')[0]) || sitedns.Split(':')[0] == null)
                                    {
                                        sitedns = "localhost:" + sitedns.Split(':')[1];
                                    }
                                    else
                                    {
                                        if (b == 1)
                                        {
                                            sitedns = sitedns.Split(':')[0];
                                        }
                                        else if (sitedns.Split(':')[1] == "80") { sitedns = sitedns.Split(':')[0]; }
                                    }
                                }
                            }
                            // The column order must match the designer columns: number, name, PHP
                            // version, binding, path, site state, acceleration state. The hidden
                            // ID column is left empty; the record's siteid goes into the first
                            // cell's Tag instead, where the edit, delete, backup, restore and IP
                            // handlers read it.
                            string[] rowstring = { id.ToString(), sitename, sllist[i].phpver, sitedns, sllist[i].sitepath,
                                                   sllist[i].sitestate, sllist[i].iccs };
                            this.dgvsitelist.Rows.Add(rowstring);
                            this.dgvsitelist.Rows[id - 1].Cells[0].Tag = sllist[i].siteid;
                            id++;
                        }
                    }
                    // Second pass colours cells from their text. The path is dark grey. The state
                    // is green only for "已启动" (started). Acceleration is orange for "同步中"
                    // (syncing) and green for "已开启" (on). Everything else is red. Selection
                    // colours are set to the same values so selecting a row does not hide the
                    // status colour.
                    for (int i = 0; i < this.dgvsitelist.Rows.Count; i++)
                    {
                        this.dgvsitelist.Rows[i].Cells[4].Style.ForeColor =System.Drawing.Color.FromArgb(51, 51, 51);
                        this.dgvsitelist.Rows[i].Cells[4].Style.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        this.dgvsitelist.Rows[i].Cells[5].Style.ForeColor = this.dgvsitelist.Rows[i].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                        this.dgvsitelist.Rows[i].Cells[5].Style.SelectionForeColor = this.dgvsitelist.Rows[i].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                        if (this.dgvsitelist.Rows[i].Cells[6].Value.ToString() == "同步中") 
                        {
                            this.dgvsitelist.Rows[i].Cells[6].Style.ForeColor = System.Drawing.Color.Orange;
                            this.dgvsitelist.Rows[i].Cells[6].Style.SelectionForeColor = System.Drawing.Color.Orange;
                        }
                        else
                        {
                            this.dgvsitelist.Rows[i].Cells[6].Style.ForeColor = this.dgvsitelist.Rows[i].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;
                            this.dgvsitelist.Rows[i].Cells[6].Style.SelectionForeColor = this.dgvsitelist.Rows[i].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;
                        }
                    }
                    // Clears any selection left after refilling, so no site counts as chosen until
                    // the user clicks one.
                    dgvsitelist.ClearSelection();
                }

            }
            catch (Exception ex)
            {
                // The message is prefixed with the site-list load error text before logging.
                PublicClass.log("站点列表加载异常：" + ex.Message);
            }
        }
        //站点列表点击事件
        private void dgvsitelist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception is swallowed. This includes a header click, where RowIndex is -1 and
            // indexing Rows throws.
            try
            {
                // Re-applies the selection colours for the clicked row. It then sets the hidden
                // start/stop button's caption and colour from the row's state, so
                // btnstartsite_Click knows whether to stop or start.
                this.dgvsitelist.Rows[e.RowIndex].Cells[4].Style.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.dgvsitelist.Rows[e.RowIndex].Cells[5].Style.SelectionForeColor = this.dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                this.dgvsitelist.Rows[e.RowIndex].Cells[6].Style.SelectionForeColor = this.dgvsitelist.Rows[e.RowIndex].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;

                this.btnstartsite.BackColor = this.dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? Color.FromArgb(116, 113, 255) : Color.FromArgb(51, 117, 214);
                this.btnstartsite.Text = this.dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? "停止站点" : "启动站点";
                if (e.ColumnIndex == 3) 
                {
                    Process.Start("http://" + this.dgvsitelist.Rows[e.RowIndex].Cells[3].Value.ToString());
                }
                // Column 4 is the site path, which opens in Explorer.
                if (e.ColumnIndex == 4)
                {
                    Process.Start("explorer", this.dgvsitelist.Rows[e.RowIndex].Cells[4].Value.ToString());
                }
                // Column 6 is the acceleration state. Clicking it toggles acceleration for this
                // row, passing the displayed state, name, path and binding list.
                if (e.ColumnIndex == 6)
                {
                    string state = this.dgvsitelist.Rows[e.RowIndex].Cells[6].Value.ToString();
                    string sitename = this.dgvsitelist.Rows[e.RowIndex].Cells[1].Value.ToString();
                    string sitepath = this.dgvsitelist.Rows[e.RowIndex].Cells[4].Value.ToString();
                    string sitednslist = this.dgvsitelist.Rows[e.RowIndex].Cells[3].Value.ToString();

                    startImgacc(state, sitename, sitepath, sitednslist);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Set by the constructor. "1" requests the server refresh in backgroundWorker1_DoWork; any
        /// other value skips it.
        /// </summary>
        string loadstate = "2";
        /// <summary>
        /// A new MainForm instance created with the control and used only for its WebSiteUpdate
        /// call in the worker. Dialogs are positioned against the hosting form obtained from
        /// TopLevelControl instead.
        /// </summary>
        MainForm mf = new MainForm();
        /// <summary>
        /// Toggles image cloud acceleration for one site. The first else pairs with the state test
        /// and the last else with the login test. If the user is not logged in, a login prompt is
        /// shown. A state of "已开启" (on) or "同步中" (syncing) stops acceleration, and any other state
        /// starts it.
        /// </summary>
        void startImgacc(string state,string sitename,string sitepath,string sitednslist)
        {
           if(GetSysClass.Islogin())
            if (state == "已开启" || state == "同步中")
            {
                WaitFormService.Show();
                WaitFormService.SetText("正在关闭云加速....");
                // Cloud service results are "code|..." strings, where code "1" means success.
                // After a fixed 2-second pause the wait form closes. On success the selected row
                // is marked "未开启" (off) in place, without reloading the grid.
                string sart = ImageCloudService.ImageCloudClass.stopsubservice(sitepath);
                System.Threading.Thread.Sleep(2000);
                WaitFormService.Close();
                string[] s3 = sart.Split('|');
                if (s3[0] == "1")
                {
                    this.dgvsitelist.SelectedRows[0].Cells[6].Value = "未开启";
                    this.dgvsitelist.SelectedRows[0].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                    this.dgvsitelist.SelectedRows[0].Cells[6].Style.SelectionForeColor = System.Drawing.Color.Red;

                    ShowMsg sm = new ShowMsg("图片云加速已关闭!", "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.ShowDialog();
                }

            }
            else 
            {
                // Only the first entry of the comma-separated binding list is used as the domain.
                string[] dlist = sitednslist.Split(',');
                string ym= dlist[0];
            
                // readICSConfig gives "path|bucket". When it returns empty (no record or a lookup
                // failure), a pair of the site path and an empty bucket is used instead, so s2[1]
                // can still be read.
                string sa = readICSConfig(sitepath);
                string[] s2;
                if (sa != null && sa != "")
                {
                    s2 = sa.Split('|');
                }
                else
                {
                    s2 = new string[2];
                    s2[0] = sitepath;
                    s2[1] = "";
                }
                string yuming = ym;
                // A missing or localhost binding cannot serve as a domain, so the site name is
                // used instead. For example, "localhost:8080" yields the site name.
                if (ym == null || ym == "" || ym.Contains("localhost"))
                {
                    yuming = sitename;
                }
                // There are two branches. If the site already has a bucket recorded, that bucket
                // is used. If none is recorded, the cloud is asked whether the domain is already
                // bound to a bucket.
                if (s2[1] != "")
                {
                    // Bucket names that start with a digit get an "s" prefix before being stored.
                    // For example, "123img" becomes "s123img".
                    string pat = "^\\d.*$";
                    if (Regex.IsMatch(s2[1], pat))
                    {
                        s2[1] = "s" + s2[1];
                    }
                    
                    // A non-empty name is passed, so setICSConfig stores it as is even though
                    // isyijian is true.
                    SiteManage.setICSConfig(sitepath, s2[1], yuming,true);
                    WaitFormService.Show();
                    WaitFormService.SetText("正在玩命加速中....");
                    sa = ImageCloudService.ImageCloudClass.startsubservice(sitepath);
                    System.Threading.Thread.Sleep(2000);
                    WaitFormService.Close();
                    string[] s3 = sa.Split('|');
                    if (s3[0] == "1")
                    {
                        upbind();

                        ShowMsg sm = new ShowMsg("图片云加速已开启！", "温馨提示", false, false);
                        sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                        sm.ShowDialog();
                    }
                }
                else 
                {
                    // An empty result is treated as meaning the domain has no existing bucket
                    // binding.
                    string files = getDomainBind(yuming);
                    if (files == "")
                    {

                        // Here s2[1] is empty and isyijian is true, so setICSConfig creates a
                        // randomly named bucket for the domain before the service is started.
                        SiteManage.setICSConfig(sitepath, s2[1], yuming,true);
                        WaitFormService.Show();
                        WaitFormService.SetText("正在玩命加速中....");
                        sa = ImageCloudService.ImageCloudClass.startsubservice(sitepath);
                        System.Threading.Thread.Sleep(2000);
                        WaitFormService.Close();
                        string[] s3 = sa.Split('|');
                        if (s3[0] == "1")
                        {
                            upbind();

                            ShowMsg sm = new ShowMsg("图片云加速已开启！", "温馨提示", false, false);
                            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                            sm.ShowDialog();
                        }
                    }
                    else 
                    {
                        // checkBucket returns the name only when the current account's keys
                        // confirm the bucket. An empty result means the bound bucket cannot be
                        // used with this account.
                        files = checkBucket(files);

                        if (files == "")
                        {

                            // Asks whether to use a new bucket. Confirming runs cuncumsg, which
                            // opens the login dialog; cancelling runs the empty cunchuquxiaomsg,
                            // and nothing is stored.
                            ShowMsg sm = new ShowMsg("这个域名已经绑定存储空间,但是您并不是这个存储空间的所有者,是否使用新存储空间进行云加速？", "温馨提示", true, true);
                            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                            sm.QueDingEvent +=new QueDing(cuncumsg);
                            sm.QuXiaoEvent +=new QuXiao(cunchuquxiaomsg);
                            sm.ShowDialog();
                        }
                        else
                        {

                            // The bound bucket is reused. isyijian keeps its default of false, so
                            // no new bucket is created.
                            SiteManage.setICSConfig(sitepath, files, yuming);
                            WaitFormService.Show();
                            WaitFormService.SetText("正在玩命加速中....");
                            sa = ImageCloudService.ImageCloudClass.startsubservice(sitepath);
                            System.Threading.Thread.Sleep(2000);
                            WaitFormService.Close();
                            string[] s3 = sa.Split('|');
                            if (s3[0] == "1")
                            {
                                upbind();

                                ShowMsg sm = new ShowMsg("图片云加速已开启！", "温馨提示", false, false);
                                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                                sm.ShowDialog();
                            }
                        }
                    }

                }
            }
           else 
           {
               // Shown when GetSysClass.Islogin() reports no login; no acceleration change is
               // attempted.
               ShowMsg sm = new ShowMsg("请先登录快云会员，并确保已开通快云存储", "温馨提示", false, false);
               sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
               sm.ShowDialog();
           }
        
        }

       /// <summary>
       /// Confirm handler for the bucket prompt in startImgacc. It opens the login dialog, and when
       /// a login name comes back, vl_LoginNameEvent writes it into the hosting MainForm's header.
       /// </summary>
       void  cuncumsg() {
            VipLogin vl = new VipLogin("");
            vl.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, vl);
            vl.LoginNameEvent += new TransLoginName(vl_LoginNameEvent);
            vl.ShowDialog();
        }
       void vl_LoginNameEvent(string value)
       {
           ((MainForm)this.TopLevelControl).menuHeader1.btn1 = value;

       }
       /// <summary>
       /// Cancel handler for the same prompt. Nothing was changed before the prompt, so it has
       /// nothing to do.
       /// </summary>
       void cunchuquxiaomsg()
       {
       
       }
       #region 公共方法
       //验空间名是否有效
       public static string checkBucket(string bucektName)
       {
           // Reads the stored access keys. If there are none, or the bucket check returns false,
           // an empty string is returned, so callers only need to test for "".
           string[] accinfo = ImageCloudClass.rdaccKey();
        
               if (accinfo != null)
               {
                   bool iscreate = CloudUtil.checkBucket(accinfo[0], accinfo[1], bucektName);
                   if (iscreate == true)
                   {
                       return bucektName;
                   }
                   else
                   {
                       return string.Empty;
                   }
               }
               else 
               {
                   return string.Empty;
               }
        
       }
       //查看域名绑定
       public static string getDomainBind(string domain)
       {

          // Passes the domain straight to CloudUtil.getDomainBind. startImgacc treats an empty
          // return as no binding.
          return CloudUtil.getDomainBind(domain);
       }
       /// <summary>
       /// 配置网站带参数的地址路径
       /// </summary>
       public static void setICSConfig(string imagePath, string bucketName = "",
           string yuming = "",
          bool isyijian = false)
       {
           // Any exception is logged and swallowed, so callers get no signal that the bucket was
           // not stored.
           try
           {
               // randomNameWithCreate returns "1|name" on success. Otherwise its last field is
               // logged and bucketName stays empty, and that empty name is then written to the
               // records.
               if (String.IsNullOrEmpty(bucketName) && isyijian)
               {
                   string[] strarr = ImageCloudClass.randomNameWithCreate(yuming).Split('|');
                   if (strarr[0] == "1")
                   {
                       bucketName = strarr[1];
                   }
                   else
                   {
                       PublicClass.log("配置存储空间异常：" + strarr[strarr.Length - 1]);
                   }
               }
               
               // Every record sharing this site path is updated, not just the first. Each is set
               // to acceleration off ("false", "未开启") and given the bucket name. Starting the
               // service afterwards is left to the caller, as startImgacc does.
               List<Model.T_Site> plist = new List<Model.T_Site>();
               plist = BLLSiteClass.GetSiteBySitePath(imagePath);
               if (plist.Count > 0)
               {
                   
                   foreach (Model.T_Site p in plist)
                   {
                       p.isicc = "false";
                       p.iccs = "未开启";
                       p.bucekt =bucketName;
                       BLLSiteClass.ModifySite(p);
                   }

               }
           }
           catch (Exception ex) { PublicClass.log("配置存储空间异常：" + ex.Message); }
       }
       /// <summary>
       /// 查看网站配置文件路径
       /// </summary>
       public static string readICSConfig(string imagePath)
       {
           // Returns "" when no record matches or the lookup fails. Otherwise it returns the first
           // matching record's path plus its htapath with "/" turned into "\", then "|" and the
           // bucket. For example, path "D:\web\a", htapath "/img" and bucket "b1" give
           // "D:\web\a\img|b1".
           string sul = string.Empty;
           try
           {
               List<Model.T_Site> plist = new List<Model.T_Site>();
               plist = BLLSiteClass.GetSiteBySitePath(imagePath);
               if (plist.Count > 0)
               {
                  string strvl= plist[0].htapath;
                   if(!string.IsNullOrEmpty(strvl))
                   {

                       strvl = strvl.Replace("/", "\\");
                   }
                   sul = plist[0].sitepath + strvl + "|" + plist[0].bucekt;
               }
           }
           catch { }
           return sul;
       }
       #endregion
       
        //查询按钮
        private void btnselect_Click(object sender, EventArgs e)
        {
            // The search mode comes from which mode button has the marker colour. If neither
            // matches, dt stays an empty table and the grid stays empty.
            dgvsitelist.Rows.Clear();
            DataTable dt = new DataTable();
            //域名
            if (btnym.BackColor == Color.FromArgb(51, 117, 214))
            {
                dt = BLLSiteClass.GetListByBySiteDns(txtselect.Text.Trim());
            }
            //站点名
            if (btnsitename.BackColor == Color.FromArgb(51, 117, 214))
            {
                dt = BLLSiteClass.GetListBySName(txtselect.Text.Trim());
            }
            // Row building and colouring follow upbind, except that "同步中" (syncing) gets no orange
            // colour here.
            List<T_Site> sllist = ModelConvertHelper<T_Site>.ConvertToModel(dt);
            int id = 1;
            for (int i = 0; i < sllist.Count; i++)
            {
                if (sllist[i].sitename != "ServerHelper")
                {
                    string sitename = sllist[i].sitename;
                    string sitedns = sllist[i].sitedns;
                    if (!string.IsNullOrEmpty(sitedns))
                    {
                        int b = sitedns.Split(':').Length;
                        if (b > 0)
                        {
                            if (string.IsNullOrEmpty(sitedns.Split(':')[0]) || sitedns.Split(':')[0] == null)
                            {
                                sitedns = "localhost:" + sitedns.Split(':')[1];
                            }
                            else
                            {
                                if (b == 1)
                                {
                                    sitedns = sitedns.Split(':')[0];
                                }
                                else if (sitedns.Split(':')[1] == "80") { sitedns = sitedns.Split(':')[0]; }
                            }
                        }
                    }
                    string[] rowstring = { id.ToString(), sitename, sllist[i].phpver, sitedns, sllist[i].sitepath,
                                               sllist[i].sitestate,sllist[i].iccs };
                    this.dgvsitelist.Rows.Add(rowstring);
                    this.dgvsitelist.Rows[id - 1].Cells[0].Tag = sllist[i].siteid;
                    id++;
                }
            }
            for (int i = 0; i < this.dgvsitelist.Rows.Count; i++)
            {
                this.dgvsitelist.Rows[i].Cells[4].Style.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.dgvsitelist.Rows[i].Cells[4].Style.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.dgvsitelist.Rows[i].Cells[5].Style.ForeColor = this.dgvsitelist.Rows[i].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                this.dgvsitelist.Rows[i].Cells[5].Style.SelectionForeColor = this.dgvsitelist.Rows[i].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                this.dgvsitelist.Rows[i].Cells[6].Style.ForeColor = this.dgvsitelist.Rows[i].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;
                this.dgvsitelist.Rows[i].Cells[6].Style.SelectionForeColor = this.dgvsitelist.Rows[i].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;
            }
            dgvsitelist.ClearSelection();
        }

        //显示全部
        private void btnall_Click(object sender, EventArgs e)
        {
            // upbind also clears the rows and reloads every stored site, discarding any search
            // filter.
            this.dgvsitelist.Rows.Clear();
            upbind();
        }
        //启动站点
        private void btnstartsite_Click(object sender, EventArgs e)
        {
            // SelectedRows[0] throws when nothing is selected, and the catch turns that into the
            // select-a-site prompt. The caption set in dgvsitelist_CellClick chooses stop or
            // start. The return codes are not checked; the reload shows whatever state was stored.
            try
            {
                if (btnstartsite.Text == "停止站点")
                {
                    stopWebSite(dgvsitelist.SelectedRows[0].Cells[1].Value.ToString());
                }
                if (btnstartsite.Text == "启动站点")
                {
                    startWebSite(this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString());
                }
                upbind();
                btnstartsite.BackColor = Color.FromArgb(51, 117, 214);
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.StartPosition = FormStartPosition.Manual;
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent +=new QueDing(tishiqueding);
                sm.ShowDialog();

            }
        }
        //启动站点
        public int startWebSite(string siteName)
        {
            PublicClass.setClick(2, 3);
            try
            {
                string webnum = PublicClass.getWebSiteNum(siteName);
                //设置本机 
                string serPath = "IIS://localhost/w3svc/" + webnum;
                using (DirectoryEntry site = new DirectoryEntry(serPath))
                {
                    site.Invoke("Start", new object[] { });
                }
                T_Site site1 = BLLSiteClass.GetSiteBySName(siteName);
                if (site1 != null)
                {
                    site1.sitestate = "已启动";
                    BLLSiteClass.ModifySite(site1);
                }
                // Returns 0 on success and -1 on any failure, whether in IIS or in the database
                // update.
                return 0;
            }
            catch
            {
                return -1;
            }            
        }

        /// <summary>
        /// Same flow as startWebSite, but invokes Stop and stores "已停止" (stopped).
        /// </summary>
        public int stopWebSite(string siteName)
        {
            PublicClass.setClick(2, 4);
            try
            {
                string webnum = PublicClass.getWebSiteNum(siteName);
                //设置本机 
                string serPath = "IIS://localhost/w3svc/" + webnum;
                using (DirectoryEntry site = new DirectoryEntry(serPath))
                {
                    site.Invoke("Stop", new object[] { });
                }
                T_Site site1 = BLLSiteClass.GetSiteBySName(siteName);
                if (site1 != null)
                {
                    site1.sitestate = "已停止";
                    BLLSiteClass.ModifySite(site1);
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        //打开IIS管理器
        private void btnopeniis_Click(object sender, EventArgs e)
        {
            openiis();
        }
        //打开IIS管理器公共类
        public static void openiis()
        {
            PublicClass.setClick(2, 7);
            // Opens the IIS manager from its fixed system path.
            Process.Start(@"C:\Windows\system32\inetsrv\inetmgr.exe");
        }
        //同步站点信息
        private void syncsite_Click(object sender, EventArgs e)
        {
            // Opens the sync confirmation dialog. Continuing raises JiXuEvent, which starts the
            // sync on a new thread.
            Synchro sc = new Synchro();
            sc.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sc);
            sc.JiXuEvent += new JiXu(snc_JiXuEvent);
            sc.ShowDialog();
        }
        //同步站点信息
        void snc_JiXuEvent()
        {
            // The sync runs on its own thread so the database and server work in appendSiteName
            // does not block the UI thread.
            Thread th = new Thread(threadtongbu);
            th.Start();
        }
        //同步站点信息
        void threadtongbu()
        {
            
            // Success is recognised only by the exact "同步成功" string returned by appendSiteName;
            // any other value is shown as the failure reason. Both dialogs reload the grid when
            // confirmed.
            WaitFormService.SetText("正在同步，请稍等.....");
            WaitFormService.Show();
            string zt = appendSiteName();
            WaitFormService.Close();
            ShowMsg sm2;
            if (zt != "同步成功")
            {
                sm2 = new ShowMsg("同步数据失败，失败原因是：" + zt, "温馨提示", true, false);
                sm2.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm2);
                sm2.QueDingEvent +=new QueDing(sm_QueDingEvent);
                sm2.ShowDialog();
            }
            else
            {
                sm2 = new ShowMsg("站点数据同步成功!", "温馨提示", true, false);
                sm2.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm2);
                sm2.QueDingEvent += new QueDing(sm_QueDingEvent);
                sm2.ShowDialog();
            }
        }
        //同步按钮点击完成-回调方法
        void sm_QueDingEvent()
        {
            // The confirm callback comes from the dialog shown on the sync thread, so the reload
            // is marshalled onto the UI thread with Invoke.
            this.Invoke(new Action(() =>
            {
                upbind();
            }));
        }
        //同步站点方法
        public string appendSiteName()
        {           
            // Reconciles the stored records with the server's site list. Server sites missing from
            // the store are added, and ones matched by trimmed name are updated. Stored sites
            // whose name is not in the server list are deleted. Returns "同步成功" (sync succeeded) or
            // the exception message.
            try
            {
                //我们IIS10网站中已有的站点
                List<T_Site> sites = BLLSiteClass.GetDataList();
                //新增服务器中没有增加的站点
                List<T_Site> websitelist = BLLSiteClass.getsiteList();
                PublicClass.log("123" + websitelist.Count);
              
                // Collects every server site name so the final loop can find stored sites that are
                // no longer on the server.
                List<string> strlist = new List<string>();

                for (int i = 0; i < websitelist.Count; i++)
                {
                    strlist.Add(websitelist[i].sitename);
                    //判断有没有增加过
                    bool isadd = false;
                    // Compares against every stored site, so n server sites and m stored ones take
                    // n×m comparisons.
                    for (int j = 0; j < sites.Count; j++)
                    {
                        if (websitelist[i].sitename.Trim() == sites[j].sitename.Trim())
                        {
                            isadd = true;
                        }
                    }
                    // The default page is looked up for both new and existing sites, since both
                    // branches store it.
                    string webdefaultpage = PublicClass.getsitedefaultpage(websitelist[i].sitename.Trim());
                    if (!isadd)
                    {
                        //增加没有增加过的站点    
                        string siteid = websitelist[i].siteid.Trim();
                        string sitename = websitelist[i].sitename.Trim();
                        string siteport = websitelist[i].siteport.Trim();
                        string sitedns = websitelist[i].sitedns.Trim();
                        string sitednslist = websitelist[i].sitednslist.Trim();
                        string sitepath = websitelist[i].sitepath.Trim();
                        
                        string sitestate = websitelist[i].sitestate.Trim();
                        // New records start with acceleration off and no bucket.
                        string isicc = "false";
                        string iccs = "未开启";
                        string bucekt = "";
                        string ftptype = websitelist[i].ftptype.Trim();
                        string ftppwd = websitelist[i].ftppwd.Trim();
                        string phvver = websitelist[i].phpver.Trim();
                        int sid = BLLSiteClass.AddSite(siteid, sitename, siteport, sitedns, sitednslist, sitepath, sitestate, isicc, iccs, bucekt, "", "", ftptype, ftppwd, phvver, "", sitename, "", "", "0", "", webdefaultpage, "false");
                    }
                    else
                    {
                        //已经有了 就修改
                        T_Site site = BLLSiteClass.GetSiteBySName(websitelist[i].sitename);
                        // Only the server-side fields and the default page are overwritten.
                        // Acceleration state, bucket and other stored fields are kept.
                        site.siteid = websitelist[i].siteid.Trim();
                        site.sitename = websitelist[i].sitename.Trim();
                        site.siteport = websitelist[i].siteport.Trim();
                        site.sitedns = websitelist[i].sitedns.Trim();
                        site.sitednslist = websitelist[i].sitednslist.Trim();
                        site.sitepath = websitelist[i].sitepath.Trim();
                        site.sitestate = websitelist[i].sitestate.Trim();
                        site.defaultpage = webdefaultpage;
                        BLLSiteClass.ModifySiteBySName(site);
                    }
                }
                //如果服务器没有此站点，而库里还保存数据，那么就删除该站点
                foreach (var s in sites)
                {
                    // Deletion compares the stored name exactly against the server names as
                    // collected, without trimming.
                    if (!strlist.Contains(s.sitename))
                    {
                        BLLSiteClass.DeleteSiteByName(s.sitename);
                    }
                }
                PublicClass.log("站点信息同步成功！");
                return "同步成功";
            }
            catch (Exception ex)
            {
                PublicClass.log("同步异常：" + ex.Message.ToString());
                return ex.Message;
            }
        }
        //修改站点
        private void btnupsite_Click(object sender, EventArgs e)
        {
            // Opens the edit dialog for the selected site, passing the siteid kept in the first
            // cell's Tag. Saving raises XiuGaiEvent, and su_XiuGaiEvent then reloads the grid.
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    WaitFormService.Show();
                    WaitFormService.SetText("正在加载....");
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteUpdate su = new SiteUpdate();
                    su.StartPosition = FormStartPosition.Manual;
                    su.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, su);
                    su.sid = sid;
                    su.XiuGaiEvent +=new XiuGai(su_XiuGaiEvent);
                    su.ShowDialog();
                }
                else { ShowMsg sm1 = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false); sm1.StartPosition = FormStartPosition.Manual; sm1.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm1); sm1.QueDingEvent +=new QueDing(tishiqueding); sm1.ShowDialog(); }
            }
            catch {
                ShowMsg sm1 = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm1.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm1); sm1.QueDingEvent +=new QueDing(tishiqueding); sm1.ShowDialog(); 
            }
        }
        //修改回调方法
        void su_XiuGaiEvent()
        {
            // Marshals the reload onto the UI thread with Invoke, as sm_QueDingEvent does.
            this.Invoke(new Action(() =>
            {
                upbind();
            }));
        }
        //删除站点
        private void btndelsite_Click(object sender, EventArgs e)
        {
            try
            {
                // Name, path and siteid are taken from the selected row. With no selection the
                // index throws and the catch shows the prompt.
                string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                DelSite DelSite = new DelSite(sitename, sitepath,sid);
                DelSite.StartPosition = FormStartPosition.Manual;
                DelSite.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, DelSite);
                DelSite.QueRenShanChuEvent +=new QueRenShanChu(ds_QueRenShanChuEvent);
                DelSite.ShowDialog();
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent +=new QueDing(tishiqueding);
                sm.ShowDialog();
            }
        }
        //删除站点完成后回调
        void ds_QueRenShanChuEvent()
        {
            // Raised by DelSite after the deletion is confirmed. It reloads directly, without
            // Invoke.
            upbind();
        }
        //备份站点
        private void btnbak_Click(object sender, EventArgs e)
        {
            try
            {
                string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                // SiteBack receives only the name and path.
                SiteBack SiteBack = new SiteBack(sitename, sitepath);
                SiteBack.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, SiteBack);            
                SiteBack.ShowDialog();
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent +=new QueDing(tishiqueding);
                sm.ShowDialog();
            }
        }
        //获取提示窗口应该位于父窗体的坐标（居中）
        public static Point GetFormPoint(Form prantform, Form chileform)
        {
            // Centres the child over the parent. For example, a parent at (100,50) sized 800×600
            // with a child sized 400×200 gives (300,250). StartPosition must be Manual for the
            // returned Location to be used when the form is shown.
            chileform.StartPosition = FormStartPosition.Manual;
            int w = (prantform.Width - chileform.Width) / 2;
            int h = (prantform.Height - chileform.Height) / 2;
            Point p = new Point(prantform.Location.X + w, prantform.Location.Y + h);
            return p;
        }
        //提示框确定后回调
        void tishiqueding()
        {

        }
        //还原站点
        private void btnreload_Click(object sender, EventArgs e)
        {
            try
            {
                string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                // SiteRestore takes the siteid first, then name and path.
                SiteRestore SiteRestore = new SiteRestore(sid, sitename, sitepath);
                SiteRestore.StartPosition = FormStartPosition.Manual;
                SiteRestore.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, SiteRestore);
                SiteRestore.ShowDialog();
            }
            catch
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.StartPosition = FormStartPosition.Manual;
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent +=new QueDing(tishiqueding);
                sm.ShowDialog();
            }
        }
        //IP访问限制
        private void btnaddip_Click(object sender, EventArgs e)
        {
            try
            {
                string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                // IpRestriction takes siteid, name and path, read from the selected row.
                IpRestriction IpRestriction = new IpRestriction(sid, sitename, sitepath);
                IpRestriction.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, IpRestriction);             
                IpRestriction.ShowDialog();
            }
            catch
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent +=new QueDing(tishiqueding);
                sm.ShowDialog();
            }        
        }
        //web面板
        private void btnweb_Click(object sender, EventArgs e)
        {
            // There are three outcomes. If webSiteIsTrue is false, the web helper installer runs.
            // If the .NET check does not return "ok", a message asks for .NET Framework 3.5.
            // Otherwise an upgrade flag of "0" runs the upgrader, and any other value checks the
            // stored web credentials, opening WebPassManage when they are missing.
            if (webSiteIsTrue())
            {
                string dotnet = PublicClass.GetDotNetVersions();
                if (dotnet != "ok")
                {
                    ShowMsg sm = new ShowMsg("该程序需要.net framework3.5版本的支持，请先安装！", "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.ShowDialog();
                }
                else
                {                   
                    // GetWebVersion yields "0" when the file is absent or unreadable, so a missing
                    // file leads to the upgrade path.
                    string issite = GetWebVersion();
                    if (issite == "0")
                    {
                        try
                        {
                            WebUpgrade web = new WebUpgrade();
                            DialogResult DialogResult = web.ShowDialog();
                            // The upgrader's status text is shown after its dialog closes.
                            ShowMsg sm = new ShowMsg(web.upgzt, "温馨提示", false, false);
                            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                            sm.ShowDialog();
                        }
                        catch (Exception exp)
                        {
                            PublicClass.log(exp.Message);
                        }
                    }
                    else
                    {
                        bool isaccc = webUserIsTrue();
                        if (isaccc)
                        {
                            string url = GetSysClass.getUrl();
                        }
                        else
                        {
                            WebPassManage wpw = new WebPassManage();
                            wpw.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, wpw);
                            wpw.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    WebHelperInstall web = new WebHelperInstall();
                    DialogResult DialogResult = web.ShowDialog();
                    // The installer's status text is shown after its dialog closes.
                    ShowMsg sm = new ShowMsg(web.Installzt, "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.ShowDialog();
                }
                catch (Exception exp)
                {
                    PublicClass.log(exp.Message);
                }
            }
        }
        //查看web面板密码
        public bool webUserIsTrue()
        {
            try
            {
                // Credentials are stored on the fixed user id "user10010". A missing name or
                // password, or any lookup error including a null user, counts as not set.
                T_User user = BLLUserClass.GetUserByID("user10010");
                if (string.IsNullOrEmpty(user.uname) || string.IsNullOrEmpty(user.upwd))
                {
                    return false;
                }
                else { return true; }
            }
            catch { return false; }
        }
        //读取本地版本号
        public string GetWebVersion()
        {
            // Defaults to "0". The file's trimmed UTF-8 text replaces it only when the file exists
            // and can be read, so a file holding " 1 " yields "1".
            string data = "0";
            try
            {
                if (File.Exists(Application.StartupPath + @"\isupgrade.txt"))
                {
                    data = File.ReadAllText(Application.StartupPath + @"\isupgrade.txt", Encoding.UTF8).Trim();
                }
                return data;
            }
            catch (Exception)
            {
                return data;
            }
        }
        //判断站点是否存在
        public bool webSiteIsTrue()
        {
            // Returns the inverse of PublicClass.GetSiteEnavaible for the ServerHelper site: true
            // when that call reports false.
            bool b = PublicClass.GetSiteEnavaible("ServerHelper");
            if (!b) { return true; }
            else { return false; }
        }

        private void dgvsitelist_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Having a handler at all stops the grid from showing its default data-error dialog;
            // the body does nothing.
            try { }
            catch (Exception) { }
        }

        /// <summary>
        /// Cleared when the worker fails, so SiteManage_Load binds the grid itself.
        /// </summary>
        bool upboo = true;
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The lock file is checked again in the worker, and the refresh runs only when the
                // file is missing and loadstate is "1". Creating the file afterwards makes later
                // constructions bind synchronously in the constructor.
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lock.lock"))
                {
                    if (loadstate == "1")
                    {
                        WaitFormService.Show();
                        WaitFormService.SetText("正在加载数据....");
                        mf.WebSiteUpdate();
                        // Close releases the stream that File.Create opens, leaving an empty lock
                        // file that is not held open.
                        File.Create(AppDomain.CurrentDomain.BaseDirectory + "lock.lock").Close();
                        WaitFormService.Close();
                    }
                }
                
                // DoWork runs off the UI thread, so the grid bind is marshalled back with Invoke.
                this.Invoke(new Action(() =>
                {
                    upbind();
                }));
            }
            catch (Exception)
            {
                upboo = false;
            }
        }

        private void SiteManage_Load(object sender, EventArgs e)
        {
            // Binds once when the worker failed, then resets the flag so this does not repeat.
            if (!upboo) { upbind(); upboo = true; }
        }
        //修改邮件模板
        private void btneditemail_Click(object sender, EventArgs e)
        {
            // Opens the mail template editor modally; no grid state is involved.
            websit.MailTemp mt = new websit.MailTemp();
            mt.ShowDialog();
        }

        /// <summary>
        /// Context-menu version of btnbak_Click. It checks for an empty selection before showing
        /// the same prompt.
        /// </summary>
        private void back_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteBack SiteBack = new SiteBack(sitename, sitepath);
                    SiteBack.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, SiteBack);
                    SiteBack.ShowDialog();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.StartPosition = FormStartPosition.Manual;
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();
            }
        }

        /// <summary>
        /// Context-menu version of btnreload_Click, with the same empty-selection check.
        /// </summary>
        private void re_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteRestore SiteRestore = new SiteRestore(sid, sitename, sitepath);
                    SiteRestore.StartPosition = FormStartPosition.Manual;
                    SiteRestore.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, SiteRestore);
                    SiteRestore.ShowDialog();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.StartPosition = FormStartPosition.Manual;
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.StartPosition = FormStartPosition.Manual;
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();
            }
        }

        /// <summary>
        /// Context-menu version of btnupsite_Click. It shows the wait form, then the edit dialog
        /// for the selected siteid.
        /// </summary>
        private void mod_MenuItem_Click(object sender, EventArgs e)
        {        
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    WaitFormService.Show();
                    WaitFormService.SetText("正在加载....");
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteUpdate su = new SiteUpdate();
                    su.StartPosition = FormStartPosition.Manual;
                    su.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, su);
                    su.sid = sid;
                    su.XiuGaiEvent += new XiuGai(su_XiuGaiEvent);
                    su.ShowDialog();
                }
                else
                {
                    ShowMsg sm1 = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm1.StartPosition = FormStartPosition.Manual; 
                    sm1.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm1);
                    sm1.QueDingEvent += new QueDing(tishiqueding);
                    sm1.ShowDialog();
                }
            }
            catch
            {
                ShowMsg sm1 = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm1.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm1);
                sm1.QueDingEvent += new QueDing(tishiqueding);
                sm1.ShowDialog();
            }     
        }

        /// <summary>
        /// Starts the selected site directly, without the caption toggle used by
        /// btnstartsite_Click, then reloads to show the stored state.
        /// </summary>
        private void start_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    startWebSite(this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString());
                    upbind();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.StartPosition = FormStartPosition.Manual;
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.StartPosition = FormStartPosition.Manual;
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();

            }
        }

        /// <summary>
        /// Stops the selected site and reloads. The result code of stopWebSite is not checked.
        /// </summary>
        private void stop_MenuItem_Click(object sender, EventArgs e)
        {        
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    stopWebSite(this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString());
                    upbind();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.StartPosition = FormStartPosition.Manual;
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.StartPosition = FormStartPosition.Manual;
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();

            }
        }

        /// <summary>
        /// Context-menu version of btndelsite_Click. DelSite gets name, path and siteid, and
        /// reloads the grid through ds_QueRenShanChuEvent.
        /// </summary>
        private void del_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    DelSite DelSite = new DelSite(sitename, sitepath, sid);
                    DelSite.StartPosition = FormStartPosition.Manual;
                    DelSite.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, DelSite);
                    DelSite.QueRenShanChuEvent += new QueRenShanChu(ds_QueRenShanChuEvent);
                    DelSite.ShowDialog();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();
            }        
        }

        /// <summary>
        /// Context-menu version of btnaddip_Click, with an explicit empty-selection check.
        /// </summary>
        private void addip_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = this.dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = this.dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string sid = this.dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    IpRestriction IpRestriction = new IpRestriction(sid, sitename, sitepath);
                    IpRestriction.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, IpRestriction);
                    IpRestriction.ShowDialog();
                }
                else
                {
                    ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                    sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                    sm.QueDingEvent += new QueDing(tishiqueding);
                    sm.ShowDialog();
                }
            }
            catch
            {
                ShowMsg sm = new ShowMsg("请单击列表项选择一个站点!", "温馨提示", true, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(tishiqueding);
                sm.ShowDialog();
            }        
        }

        private void openiis_MenuItem_Click(object sender, EventArgs e)
        {
            openiis();
        }

        private void editemail_MenuItem_Click(object sender, EventArgs e)
        {
            websit.MailTemp mt = new websit.MailTemp();
            mt.ShowDialog();
        }

        /// <summary>
        /// A right click only opens the menu. Selecting the clicked cell first selects its row
        /// under full-row selection, so the menu handlers act on that row. Header clicks with
        /// RowIndex -1 are ignored, and other failures are swallowed.
        /// </summary>
        private void dgvsitelist_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        { 
            try
            {     
                if (e.RowIndex >= 0)
                {
                    if (e.Button == MouseButtons.Right)
                   {
                       dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                   }
                }  
            }
            catch { }
        }    

        /// <summary>
        /// A nested delegate. Inside this class, new Action(...) resolves to it rather than
        /// System.Action, and it is the type the Invoke calls above construct.
        /// </summary>
        private delegate void Action();
        private delegate void Action<T, T1>(T t, T1 t1);
        private delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
        private delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
