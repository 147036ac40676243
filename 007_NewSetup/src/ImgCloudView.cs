/*
 * A Windows Forms user control that lists the sites, lets the user pick a local folder and a cloud
 * storage space for a site, and turns the image acceleration service on or off for that folder. On
 * load it reads the bound-user string, fills the storage-space combo box (bindcom) and then the
 * site grid (bind). Clicking a row copies that site's folder, storage space and status into the
 * textbox, combo box and buttons. The start and stop buttons call
 * ImageCloudService.ImageCloudClass, then rebuild both the combo box and the grid. The cloud
 * helpers return "1" for success or "0|message" on failure, and callers split the result on '|'.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using Common;
using Model;
using BLL;
using System.Diagnostics;
using McDull.Windows;
using Microsoft.Web.Administration;

namespace NewSetup
{
    public partial class ImgCloud : UserControl
    {
        //授权key
        private string access = null;
        /// <summary>
        /// Together with access, these are set from the first three ';'-separated parts of the
        /// bound-user string on load.
        /// </summary>
        private string secret = null;
        private string user = null;
        public ImgCloud()
        {
            InitializeComponent();
        }
        private void ImgCloud_Load(object sender, EventArgs e)
        {
            // The wait form stays up until both the combo box and the grid are filled, and it is
            // closed at the end of the method on every path.
            WaitFormService.Show();
            WaitFormService.SetText("正在加载数据....");
            try
            {
                 //读取key
             string[] key =  BLL.GetSysClass.readBindUser().Split(';');
             if (key == null)
             {

                 return;
             }
             //赋值
             access = key[0];
             secret = key[1];
             user = key[2];
             
                // bindcom must run before bind, because bind selects an item in the combo box and
                // expects its items to be there already.
                bindcom();
            }
            catch (Exception ex)
            {

            }
          
            // This runs even if reading the key threw, for example when the bound-user string has
            // fewer than three ';' parts and key[1] is out of range, so the grid is still filled.
            bind();

            WaitFormService.Close();
        }
        /// <summary>
        /// Rebuilds the site grid from BLLSiteClass.GetDataList, then syncs the path textbox, combo
        /// box and buttons with the first row. Any exception, such as an empty site list making
        /// Rows[0] fail, is logged through PublicClass.log and not rethrown.
        /// </summary>
        private void bind()
        {
            try
            {
                // Done on every rebind; the static flag inside stops the reset thread from being
                // started more than once.
                initImageCloudService();
                //显示图片表格
                DataGridViewCellStyle gg = new DataGridViewCellStyle();
                DataGridViewCellStyle ss = new DataGridViewCellStyle();



                dgvsitelist.AllowUserToAddRows = false;
                dgvsitelist.AllowUserToDeleteRows = false;
                dgvsitelist.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
                dgvsitelist.BorderStyle = BorderStyle.None;
                dgvsitelist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                ss.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ss.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                ss.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                ss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                ss.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                ss.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dgvsitelist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgvsitelist.ColumnHeadersDefaultCellStyle = ss;
                dgvsitelist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvsitelist.EnableHeadersVisualStyles = false;
                dgvsitelist.GridColor = System.Drawing.Color.FromArgb(204, 204, 204);
                dgvsitelist.ReadOnly = true;
                dgvsitelist.RowHeadersVisible = false;
                dgvsitelist.RowTemplate.Height = 26;
                dgvsitelist.RowTemplate.ReadOnly = true;
                dgvsitelist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvsitelist.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvsitelist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvsitelist.RowsDefaultCellStyle.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // Clearing first keeps row index t equal to list index t, which the Tag assignment
                // below relies on.
                dgvsitelist.Rows.Clear();
                List<T_Site> psitelist = BLLSiteClass.GetDataList();
                for (int t = 0; t < psitelist.Count; t++)
                {
                     string sitename = psitelist[t].sitename;
                     string siteurl = psitelist[t].sitedns;
                     // Shortens the stored binding string ("host:port", several joined by ';') to
                     // one displayable domain.
                     if (siteurl != "" && siteurl != null)
                     {
                         //处理一个网站绑定多个域名时的显示问题
                         int doms = siteurl.Split(';').Length;
                         if (doms > 0)
                         {

                             // An empty host means the site binds by port only, e.g. ":8080"
                             // becomes "localhost:8080".
                             if ((siteurl.Split(':'))[0] == "" || (siteurl.Split(':'))[0] == null)
                             {
                                 siteurl = "localhost:" + (siteurl.Split(':'))[1];
                             }
                             else
                             {
                                 if (doms == 1)
                                 {
                                     siteurl = (siteurl.Split(':'))[0];
                                 }
                                 else
                                 {
                                     // With several bindings, only the first host is kept when the
                                     // first port is 80, e.g. "a.com:80;b.com:80" becomes "a.com";
                                     // otherwise the full string is shown.
                                     if ((siteurl.Split(';')[0].Split(':'))[1] == "80")
                                     {
                                         siteurl = (siteurl.Split(':'))[0];
                                     }
                                 } 
                             }

                            


                         }
                     }
                    string path = psitelist[t].sitepath;
                    // Forward slashes become backslashes so the path works when passed to explorer
                    // on a column 3 click.
                    path = path.Replace("/", "\\");
                    // Columns are name, a fixed allocation text, domain, folder and status; click
                    // handlers and btnstate read cells 2, 3 and 4 by these positions.
                    string[] row = { sitename, "全部未分配", siteurl, path, psitelist[t].iccs };
                    dgvsitelist.Rows.Add(row);
                    // The site's storage-space name is kept in the name cell's Tag rather than in
                    // a visible column, and is read back on row clicks.
                    dgvsitelist.Rows[t].Cells[0].Tag = psitelist[t].bucekt;
                }
                textlocalpath.Text = dgvsitelist.Rows[0].Cells[3].Value.ToString();
                // No stored space selects index 0, the "选择存储空间" placeholder that bindcom inserts.
                if (dgvsitelist.Rows[0].Cells[0].Tag.ToString() == "")
                {
                    comspacename.SelectedIndex = 0;
                }
                else
                {
                    comspacename.Text = dgvsitelist.Rows[0].Cells[0].Tag.ToString();
                }

                for (int i = 0; i < dgvsitelist.Rows.Count; i++)
                {
                    dgvsitelist.Rows[i].Cells[2].Style.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    dgvsitelist.Rows[i].Cells[2].Style.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                }
                // The status column decides which of the start and stop buttons is enabled.
                btnstate(dgvsitelist.Rows[0].Cells[4].Value.ToString());
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message + "," + ex.StackTrace);
            }
        }
        /// <summary>
        /// Syncs the path, storage space and buttons with the clicked row, then opens the domain in
        /// a browser or the folder in explorer for columns 2 and 3. A header click has RowIndex -1;
        /// the exception it raises is swallowed.
        /// </summary>
        private void dgvsitelist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvsitelist.Rows[e.RowIndex].Cells[2].Style.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                textlocalpath.Text = dgvsitelist.Rows[e.RowIndex].Cells[3].Value.ToString();
                if (dgvsitelist.Rows[e.RowIndex].Cells[0].Tag.ToString() == "")
                {
                    comspacename.SelectedIndex = 0;
                }
                else
                {
                    comspacename.Text = dgvsitelist.Rows[e.RowIndex].Cells[0].Tag.ToString();
                }
               btnstate(dgvsitelist.Rows[e.RowIndex].Cells[4].Value.ToString());
                //点击链接
                if (e.ColumnIndex == 2)
                {
                    System.Diagnostics.Process.Start("http://" + dgvsitelist.Rows[e.RowIndex].Cells[2].Value.ToString());
                }
                if (e.ColumnIndex == 3)
                {
                    System.Diagnostics.Process.Start("explorer", dgvsitelist.Rows[e.RowIndex].Cells[3].Value.ToString());
                }
            }
            catch { }
        }
        /// <summary>
        /// Gives columns 2 and 3 a link-like hover colour (7,5,168) for both normal and selected
        /// states.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
             try
             {
                 if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                 {
                     dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.FromArgb(7, 5, 168);
                     dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = System.Drawing.Color.FromArgb(7, 5, 168);
                 }
             }
             catch { }
        }
        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // Restores each column to its own colour: (51,51,51) for the domain column,
                    // which bind also uses, and black for the folder column.
                    dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = e.ColumnIndex == 2 ? System.Drawing.Color.FromArgb(51, 51, 51) : System.Drawing.Color.Black;
                    dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = e.ColumnIndex == 2 ? System.Drawing.Color.FromArgb(51, 51, 51) : System.Drawing.Color.Black; ;
                }
            }
            catch { }
        }
        /// <summary>
        /// Only the exact status "已开启" counts as running; any other text, including empty, enables
        /// start and disables stop.
        /// </summary>
        private void btnstate(string content)
        {
            if (content == "已开启")
            {
                btnstarimg.Enabled = false;
                btncloseimg.Enabled = true;
            }
            else
            {
                btnstarimg.Enabled = true;
                btncloseimg.Enabled = false;
            }
        }
        private void btnbrowser_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder, and a cancel leaves the textbox unchanged.
            fbpath.SelectedPath = textlocalpath.Text;
            if (fbpath.ShowDialog() == DialogResult.OK)
            {
                textlocalpath.Text = fbpath.SelectedPath;
            }
        }
        /// <summary>
        /// Opens the create-storage dialog for the selected site when the bound-user string is
        /// non-empty; otherwise it asks the user to log in. With no selected row, SelectedRows[0]
        /// throws and the exception is swallowed.
        /// </summary>
        private void btnaddspace_Click(object sender, EventArgs e)
        {
             try
             {
                 string key = BLL.GetSysClass.readBindUser();
                 if (key != "")
                 {
                     // Site name and domain come from cells 0 and 2 of the selected row.
                     CreateStore cs = new CreateStore(dgvsitelist.SelectedRows[0].Cells[0].Value.ToString(), dgvsitelist.SelectedRows[0].Cells[2].Value.ToString());
                     cs.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, cs);

                     cs.StoreChangeEvent += new StoreChange(cs_StoreChangeEvent);
                     cs.ShowDialog();
                 }
                 else
                 {
                     ShowMsg sms = new ShowMsg("请先登录星河账号！","温馨提示",false,false);
                     sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                     sms.ShowDialog();
                 }
             }
             catch
             { }
        }
        /// <summary>
        /// Raised by CreateStore with the name the user entered; it creates the space and reports
        /// the result.
        /// </summary>
        void cs_StoreChangeEvent(string storename)
        {
            string msg = bucketCreate(storename);
            string[] arr = msg.Split('|');
            if (arr[0] == "1")
            {
                ShowMsg sms = new ShowMsg("创建存储空间成功！","温馨提示",false,false);
                sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                sms.ShowDialog();
                // Reloads the list first so the new name is among the items before it is selected
                // by Text.
                bindcom();
                comspacename.Text = storename;
            }
            else
            {
                ShowMsg sms = new ShowMsg(arr[1], "温馨提示", false, false);
                sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                sms.ShowDialog();
            }
        }
        /// <summary>
        /// Returns "1" on success or "0|reason" on failure, in the format cs_StoreChangeEvent
        /// splits on '|'; a null key array from rdaccKey means not logged in.
        /// </summary>
        public string bucketCreate( string bucketName)
        {
            string[] yx = ImageCloudService.ImageCloudClass.rdaccKey();
            if (yx != null)
            {

                if (CloudUtil.createBucket(yx[0], yx[1], bucketName))
                {
                    return "1";
                }
                else
                {
                    return "0|创建失败,请重试";
                }
            }
            else
            {
                return "0|您还没有登录,不能进行这个操作";
            }
        }

        /// <summary>
        /// Makes sure the service log folder exists, then starts ImageCloudClass.reSetServicePath
        /// on a background thread once per process.
        /// </summary>
        public static void initImageCloudService()
        {
            if (!Directory.Exists(ImageCloudService.ImageCloudClass.LOGPATH))
            {
                Directory.CreateDirectory(ImageCloudService.ImageCloudClass.LOGPATH);
            }
            // The flag is set before the thread starts, so later calls from bind see it and skip.
            if (!ImageCloudService.ImageCloudClass.runresetservicepath)
            {
                ImageCloudService.ImageCloudClass.runresetservicepath = true;
                Thread resetThread = new Thread(new ThreadStart(ImageCloudService.ImageCloudClass.reSetServicePath));
                resetThread.Start();
            }
        }
        
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        private void bindcom()
        {
            //先获取bucket列表
            string bucketlist = bucketList();
            // bucketList returns "0|message" or "1|name1|name2…", so blist[0] is the status and
            // the rest are space names.
            string[] blist = bucketlist.Split('|');
            if (blist[0] == "0")
            {
                ShowMsg sm = new ShowMsg(blist[1], "温馨提示", false, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.ShowDialog();
            }
            else
            {
                // Example: "1|img|docs" gives the items "选择存储空间", "img", "docs", with the
                // placeholder selected.
                if (blist.Length > 1)
                {
                    comspacename.Items.Clear();
                    for (int i = 1; i < blist.Length; i++)
                    {
                        // This marker text from the service is shown as a "no storage space yet"
                        // item instead of a real name.
                        if (blist[i] == "此空间下无文件夹")
                        {
                            comspacename.Items.Add("您还没有创建存储空间");
                        }
                        else
                        {
                            comspacename.Items.Add(blist[i]);
                        }
                    }
                    // The placeholder is inserted after the loop so it is always at index 0, which
                    // bind and btnstarimg_Click depend on.
                    comspacename.Items.Insert(0, "选择存储空间");
                    comspacename.SelectedIndex = 0;
                }
                else
                {
                    CreateStore cs = new CreateStore(dgvsitelist.Rows[0].Cells[0].Value.ToString(), dgvsitelist.Rows[0].Cells[2].Value.ToString());
                    cs.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, cs);

                    cs.StoreChangeEvent += new StoreChange(cs_StoreChangeEvent);
                    cs.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Wraps CloudUtil.getBucketList in the "status|payload" format used by bindcom.
        /// </summary>
        public string bucketList()
        {
            string[] yx = ImageCloudService.ImageCloudClass.rdaccKey();
            if (yx != null)
            {
                string resultstr = CloudUtil.getBucketList(yx[0], yx[1]);
                if (resultstr != null)
                {
                    // A response containing "result":1 is treated as a failure, and the raw
                    // response is returned as the message.
                    if (resultstr.IndexOf("\"result\":1") > -1)
                    {
                        return "0|" + resultstr;
                    }
                    else
                    {
                        // Otherwise the ';'-separated names become '|'-separated, e.g. "img;docs"
                        // gives "1|img|docs".
                        return "1|" + resultstr.Replace(';', '|');
                    }
                }
                else
                {
                    return "0|发生错误,请检查网络";
                }
            }
            else
            {
                return "0|您还没有登录,不能进行这个操作";
            }
        }

        /// <summary>
        /// Checks in order: logged in, space text not empty, local path not empty, placeholder not
        /// chosen, space not private. Only then does it write the config and start the service for
        /// the folder.
        /// </summary>
        private void btnstarimg_Click(object sender, EventArgs e)
        {
            string yx = BLL.GetSysClass.readBindUser();
            if (yx != "")
            {
                if (comspacename.Text == "")
                {
                    ShowMsg sms = new ShowMsg("请选择一个快云存储空间！","温馨提示",false,false);
                    sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                    sms.ShowDialog();
                }
                else
                {
                    string locapath = textlocalpath.Text.Trim();
                    // Taken from SelectedItem, not Text; with DropDownList a non-empty Text means
                    // an item is selected, so this is not null here.
                    string libname = comspacename.SelectedItem.ToString();
                    if (locapath == "")
                    {
                        ShowMsg sms = new ShowMsg("请选择本地路径","温馨提示",false,false);
                        sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                        sms.ShowDialog();
                    }
                    else if (libname == "选择存储空间")
                    {
                        ShowMsg sms = new ShowMsg("请选择存储空间", "温馨提示", false, false);
                        sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                        sms.ShowDialog();
                    }
                    else
                    {
                        WaitFormService.Show();
                        WaitFormService.SetText("正在玩命加速中....");
                        // checkBucketAcl shows its own message when it refuses, so this branch
                        // only has to close the wait form.
                        if (checkBucketAcl(libname) == true)
                        {
                            string url = dgvsitelist.SelectedRows[0].Cells[2].Value.ToString();
                            string sitename = dgvsitelist.SelectedRows[0].Cells[0].Value.ToString();
                            // A site with no domain falls back to its site name as the domain
                            // written to the config.
                            string domain = url;
                            if (url == "")
                            {
                                domain = sitename;
                            }
                            // The folder comes from the textbox, which may have been changed with
                            // the browse button, while the domain comes from the selected row.
                            SiteManage.setICSConfig(locapath, libname, domain, false);

                            // The result is "1" on success, or a '|'-separated string whose second
                            // part is shown to the user.
                            string result = ImageCloudService.ImageCloudClass.startsubservice(locapath);
                            string[] reslut = result.Split(new char[] { '|' });
                            if (reslut[0] == "1")
                            {
                                WaitFormService.Close();
                                bindcom();
                                // Rebuilding the grid reloads the status column, and btnstate then
                                // swaps which button is enabled.
                                bind();
                            }
                            else
                            {
                                WaitFormService.Close();
                                ShowMsg sms = new ShowMsg(reslut[1], "温馨提示", false, false);
                                sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                                sms.ShowDialog();
                            }
                        }
                        else
                        {
                            WaitFormService.Close();
                        }
                    }
                }
            }
            else
            {
                ShowMsg sms = new ShowMsg("请先登录星河账号！", "温馨提示", false, false);
                sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                sms.ShowDialog();
            }

            
        }
        /// <summary>
        /// 检查某个空间是否为私有
        /// </summary>
        /// <param name="bucketName"></param>
        /// <returns></returns>
        private bool checkBucketAcl(string bucketName)
        {
            // Accepts a space only when getBucketAcl returns "2" or "3"; "1" is refused as
            // private.
            bool blresult = false;
            string aclResult = getBucketAcl(bucketName);
            switch (aclResult)
            {
                case "1":
                    ShowMsg sms = new ShowMsg("该存储空间是私有的,不能用于图片云加速", "温馨提示", false, false);
                    sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                    sms.ShowDialog();
                    break;
                case "2":
                    blresult = true;
                    break;
                case "3":
                    blresult = true;
                    break;
                // Any other reply, including the empty string from getBucketAcl when no key is
                // available, is shown as the message and refused.
                default:
                    ShowMsg sms1 = new ShowMsg(aclResult, "温馨提示", false, false);
                    sms1.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms1);
                    sms1.ShowDialog();
                    break;
            }
            return blresult;
        }
        /// <summary>
        /// 获取指定空间的权限
        /// </summary>
        /// <param name="bucketName"></param>
        /// <returns></returns>
        public string getBucketAcl(string bucketName)
        {
            // Returns the raw CloudUtil reply, or an empty string when there is no key or the
            // reply is null or empty.
            string[] yx = ImageCloudService.ImageCloudClass.rdaccKey();
            if (yx != null)
            {
                string resultstr = CloudUtil.checkBucketAcl(yx[0], yx[1], bucketName);
                if (string.IsNullOrEmpty(resultstr))
                    return string.Empty;

                return  resultstr;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Stops the service for the folder in the textbox, with no check on the storage-space
        /// combo box, and on success rebuilds the combo box and grid like the start button does.
        /// </summary>
        private void btncloseimg_Click(object sender, EventArgs e)
        {
            string yx = BLL.GetSysClass.readBindUser();
            if (yx != "")
            {
                string locapath = textlocalpath.Text.Trim();
                WaitFormService.Show();
                WaitFormService.SetText("正在关闭云加速....");
                // Same result format as startsubservice: "1" on success, otherwise the second '|'
                // part is shown.
                string result = ImageCloudService.ImageCloudClass.stopsubservice(locapath);
                string[] reslut = result.Split(new char[] { '|' });
                if (reslut[0] == "1")
                {
                    WaitFormService.Close();
                    bindcom();
                    bind();
                }
                else
                {
                    WaitFormService.Close();
                    ShowMsg sms = new ShowMsg(reslut[1], "温馨提示", false, false);
                    sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                    sms.ShowDialog();
                }
            }
            else
            {
                ShowMsg sms = new ShowMsg("请先登录星河账号！", "温馨提示", false, false);
                sms.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sms);
                sms.ShowDialog();
            }
        }
       
    }
}
