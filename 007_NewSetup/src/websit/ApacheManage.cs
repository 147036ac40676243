/*
 * Manages Apache sites from a grid: upbind loads records from BLL.BLLSiteClass into dgvsitelist,
 * btnselect_Click filters them by domain or name, and site actions read the selected row to open
 * backup, restore, edit, delete or SSL dialogs, reachable from hidden buttons and the matching
 * right-click menu items. Stopping or starting a site renames its vhost .conf file under
 * serverpath and restarts the Apache2.4 service. Syncing writes missing .conf files on a separate
 * thread. Dialog callbacks end in upbind, and cells are read by index: name 1, domain 3, path 4,
 * state 5, site id in cell 0's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Microsoft.Web.Administration;

namespace NewSetup.websit
{
    public partial class ApacheManage : UserControl
    {
        /// <summary>
        /// Load mode passed by the caller. Only the value "1" makes bgwork_DoWork run the MainForm
        /// data update; any other value goes straight to refreshing the grid.
        /// </summary>
        string loadstate = "2";
        /// <summary>
        /// A new MainForm instance created with this control and used only to call WebSiteUpdate
        /// from the background worker. It is a separate object from the hosting window, which the
        /// other methods reach through TopLevelControl.
        /// </summary>
        MainForm mf = new MainForm();
        /// <summary>
        /// Apache root directory. It must end with a path separator, because paths such as
        /// conf\vhost\&lt;site&gt;.conf are appended by plain concatenation: "D:\Apache\" plus site
        /// "blog" gives "D:\Apache\conf\vhost\blog.conf".
        /// </summary>
        private string serverpath = string.Empty;
        /// <summary>
        /// Order matters here. The grid is styled before any rows arrive, and serverpath and
        /// loadstate are stored before RunWorkerAsync, so the worker reads the caller's values
        /// rather than the field defaults.
        /// </summary>
        public ApacheManage(string serpath, string ls = "2")
        {
            InitializeComponent();
            // Raises the borderless search box above pictureBox1, which sits behind it at an
            // overlapping position and acts as its coloured frame.
            this.txtselect.BringToFront();
            bind();
            serverpath = serpath;
            loadstate = ls;
            // The lock file marks that the one-time site data update has already run. Without it
            // the worker is started; with it the grid is filled synchronously on this thread.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lock.lock"))
            {
                bgwork.RunWorkerAsync();
            }
            else
            {
                //站点列表刷新
                upbind();
            }
        }

        /// <summary>
        /// Applies the grid's runtime look, overriding several designer settings: read-only
        /// full-row selection, hidden row headers, 30-pixel rows and columns that fill the width.
        /// Any exception is logged rather than thrown, so a styling failure does not stop the
        /// constructor.
        /// </summary>
        private void bind()
        {
            try
            {
                this.dgvsitelist.AllowUserToAddRows = false;
                this.dgvsitelist.AllowUserToDeleteRows = false;

                this.dgvsitelist.BackgroundColor = Color.White;
                this.dgvsitelist.BorderStyle = BorderStyle.None;
                this.dgvsitelist.ColumnHeadersBorderStyle =
                    DataGridViewHeaderBorderStyle.Single;
                DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                columnHeaderStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                columnHeaderStyle.BackColor = Color.FromArgb(244, 244, 244);
                columnHeaderStyle.Font =
                    new Font("新宋体", 9F, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(134)));
                columnHeaderStyle.ForeColor = Color.FromArgb(114, 114, 127);
                columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
                columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
                this.dgvsitelist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.dgvsitelist.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
                this.dgvsitelist.ColumnHeadersHeightSizeMode =
                    DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                // Turning header visual styles off is what lets the custom header colours above
                // show. With visual styles on, WinForms draws themed headers and ignores those
                // colour settings.
                this.dgvsitelist.EnableHeadersVisualStyles = false;
                this.dgvsitelist.GridColor = Color.FromArgb(215, 219, 230);
                this.dgvsitelist.ReadOnly = true;

                this.dgvsitelist.RowHeadersVisible = false;
                this.dgvsitelist.RowTemplate.Height = 30;
                this.dgvsitelist.RowTemplate.ReadOnly = true;
                // Full-row selection, together with the designer's MultiSelect = false, keeps
                // SelectedRows to at most one row, which the action handlers read as
                // SelectedRows[0].
                this.dgvsitelist.SelectionMode =
                    DataGridViewSelectionMode.FullRowSelect;
                this.dgvsitelist.RowsDefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                dgvsitelist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//让列头和内容都自动撑开列宽
                dgvsitelist.RowsDefaultCellStyle.Font =
                    new Font("新宋体", 9F, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(134)));
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("加载异常：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the grid from GetDataList. It skips the site named ServerHelper, numbers the
        /// visible rows from 1 and stores each site's id in the Tag of cell 0. A null list leaves
        /// the grid empty, and an exception is logged and keeps the rows already added.
        /// </summary>
        private void upbind()
        {
            try
            {
                this.dgvsitelist.Rows.Clear();
                List<Model.T_Site> list = BLL.BLLSiteClass.GetDataList();
                if (list != null)
                {
                    // i is the display number and also one past the index of the next row. The
                    // grid was just cleared and skipped sites add no row, so Rows[i - 1] addresses
                    // the row just added.
                    int i = 1;
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].sitename != "ServerHelper")
                        {
                            string dns = list[j].sitedns;
                            if (dns != "" && dns != null)
                            {
                                // Normalises the stored domain for display. ":8080" (empty host)
                                // becomes "localhost:8080", "a.com:80" drops the port to "a.com",
                                // and "a.com:8088" and plain "a.com" stay unchanged. Only the part
                                // after the first colon is compared with 80.
                                int size = dns.Split(':').Length;
                                if (size > 0)
                                {
                                    if (dns.Split(':')[0] == "" || dns.Split(':')[0] == null)
                                    {
                                        dns = "localhost:" + dns.Split(':')[1];
                                    }
                                    else
                                    {
                                        if (size == 1)
                                        {
                                            dns = dns.Split(':')[0];
                                        }
                                        else
                                        {
                                            if (dns.Split(':')[1] == "80")
                                            {
                                                dns = dns.Split(':')[0];
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no domain stored, the site is shown by its port alone:
                                // siteport "8081" gives "localhost:8081". If the port is empty as
                                // well, the domain cell keeps the empty or null value.
                                if (!string.IsNullOrEmpty(list[j].siteport))
                                {
                                    dns = "localhost:" + list[j].siteport;
                                }
                            }
                            // Seven values fill the first seven columns in order: number, name,
                            // PHP version, domain, directory, state and due date. The hidden
                            // eighth column gets no value, because the id is kept in cell 0's Tag
                            // instead.
                            string[] ar = { i.ToString(), list[j].sitename, list[j].phpver, dns, list[j].sitepath, list[j].sitestate, list[j].duedate };
                            this.dgvsitelist.Rows.Add(ar);
                            this.dgvsitelist.Rows[i - 1].Cells[0].Tag = list[j].siteid;
                            i++;
                        }
                    }
                    // Colours are applied in a second pass over all rows. The directory cell is
                    // dark grey, and the state cell is green only for 已启动 and red for any other
                    // text. SelectionForeColor is set to the same colour so a selected row keeps
                    // these colours.
                    for (int j = 0; j < this.dgvsitelist.Rows.Count; j++)
                    {
                        this.dgvsitelist.Rows[j].Cells[4].Style.ForeColor = Color.FromArgb(51, 51, 51);
                        this.dgvsitelist.Rows[j].Cells[4].Style.SelectionForeColor = Color.FromArgb(51, 51, 51);
                        this.dgvsitelist.Rows[j].Cells[5].Style.ForeColor = (this.dgvsitelist.Rows[j].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red);
                        this.dgvsitelist.Rows[j].Cells[5].Style.SelectionForeColor = (this.dgvsitelist.Rows[j].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red);
                    }
                    // Leaves no row selected after a rebuild, so the action handlers report that
                    // no site is chosen until the user clicks a row again.
                    this.dgvsitelist.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("加载异常：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 弹出式窗体位置
        /// </summary>
        /// <param name="prantform">窗体名</param>
        /// <param name="chileform">窗体控件</param>
        /// <returns></returns>
        public static System.Drawing.Point GetFormPoint(System.Windows.Forms.Form prantform, System.Windows.Forms.Form chileform)
        {
            // Switching the child to a manual start position is what makes the returned point take
            // effect once the caller assigns it to Location.
            chileform.StartPosition = FormStartPosition.Manual;
            // Centres the child on the parent in screen coordinates. A parent at (100, 50) sized
            // 800x600 and a child of 400x300 give x = 200 and y = 150, so the point is (300, 200).
            // A child larger than the parent gives negative offsets.
            int x = (prantform.Width - chileform.Width) / 2;
            int y = (prantform.Height - chileform.Height) / 2;
            Point formPoint = new Point(prantform.Location.X + x, prantform.Location.Y + y);
            return formPoint;
        }

        /// <summary>
        /// 在窗体加载完显示站点信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApacheManage_Load(object sender, EventArgs e)
        {
            // upboo starts true, so this handler refreshes only after bgwork_DoWork has set it to
            // false on a failure. That covers the case where the worker could not marshal upbind,
            // for example when Invoke ran before the control's handle existed.
            if (!upboo)
            {
                upbind();
                upboo = true;
            }
        }

        #region 按域名搜索站点
        /// <summary>
        /// The two mode buttons act as a toggle whose state lives only in their colours. The active
        /// button gets the blue (51, 117, 214) and the other gets the pale panel colour.
        /// btnselect_Click compares BackColor against that exact blue to pick the query, so the
        /// values must stay identical.
        /// </summary>
        private void btnym_Click(object sender, EventArgs e)
        {
            this.btnym.BackColor = Color.FromArgb(51, 117, 214);
            this.btnym.ForeColor = Color.White;
            this.btnym.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 117, 214);
            this.btnym.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 117, 214);

            this.btnsitename.BackColor = Color.FromArgb(229, 234, 248);
            this.btnsitename.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnsitename.FlatAppearance.MouseDownBackColor = Color.FromArgb(229, 234, 248);
            this.btnsitename.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 234, 248);
        }

        /// <summary>
        /// Mirror of btnym_Click: makes name search the active mode. The hover and press colours
        /// match the background so the toggle look does not flicker.
        /// </summary>
        private void btnsitename_Click(object sender, EventArgs e)
        {
            this.btnsitename.BackColor = Color.FromArgb(51, 117, 214);
            this.btnsitename.ForeColor = Color.White;
            this.btnsitename.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 117, 214);
            this.btnsitename.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 117, 214);

            this.btnym.BackColor = Color.FromArgb(229, 234, 248);
            this.btnym.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnym.FlatAppearance.MouseDownBackColor = Color.FromArgb(229, 234, 248);
            this.btnym.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 234, 248);
        }
        /// <summary>
        /// 查询功能
        /// </summary>
        private void btnselect_Click(object sender, EventArgs e)
        {
            // Runs a filtered query on the trimmed search text and fills the grid the same way as
            // upbind. The designer starts btnym in blue, so domain search is the default. If
            // neither button is blue, the empty DataTable created here converts to no rows.
            dgvsitelist.Rows.Clear();
            System.Data.DataTable sitedt = new System.Data.DataTable();
            if (btnym.BackColor == Color.FromArgb(51, 117, 214))
            {
                sitedt = BLL.BLLSiteClass.GetListByBySiteDns(txtselect.Text.Trim());
            }
            if (btnsitename.BackColor == Color.FromArgb(51, 117, 214))
            {
                sitedt = BLL.BLLSiteClass.GetListBySName(txtselect.Text.Trim());
            }
            // ModelConvertHelper maps the DataTable rows to T_Site objects; the loop below reads
            // only the model fields.
            List<Model.T_Site> sitelist = Common.ModelConvertHelper<Model.T_Site>.ConvertToModel(sitedt);

            int i = 1;
            for (int j = 0; j < sitelist.Count; j++)
            {
                if (sitelist[j].sitename != "ServerHelper")
                {
                    string dns = sitelist[j].sitedns;
                    if (dns != "" && dns != null)
                    {
                        // Uses the same domain normalisation as upbind, so ":8080" becomes
                        // "localhost:8080" and "a.com:80" becomes "a.com". Unlike upbind, an empty
                        // domain is not replaced by localhost and the site port, so such rows show
                        // an empty domain cell.
                        int size = dns.Split(':').Length;
                        if (size > 0)
                        {
                            if (dns.Split(':')[0] == "" || dns.Split(':')[0] == null)
                            {
                                dns = "localhost:" + dns.Split(':')[1];
                            }
                            else
                            {
                                if (size == 1)
                                {
                                    dns = dns.Split(':')[0];
                                }
                                else
                                {
                                    if (dns.Split(':')[1] == "80")
                                    {
                                        dns = dns.Split(':')[0];
                                    }
                                }
                            }
                        }
                    }
                    // The row layout must match upbind's, because the action handlers read cells
                    // by index and the site id from cell 0's Tag.
                    string[] ar = { i.ToString(), sitelist[j].sitename, sitelist[j].phpver, dns, sitelist[j].sitepath, sitelist[j].sitestate, sitelist[j].duedate };
                    this.dgvsitelist.Rows.Add(ar);
                    this.dgvsitelist.Rows[i - 1].Cells[0].Tag = sitelist[j].siteid;
                    i++;
                }
            }
            for (int j = 0; j < this.dgvsitelist.Rows.Count; j++)
            {
                this.dgvsitelist.Rows[j].Cells[4].Style.ForeColor = Color.FromArgb(51, 51, 51);
                this.dgvsitelist.Rows[j].Cells[4].Style.SelectionForeColor = Color.FromArgb(51, 51, 51);
                this.dgvsitelist.Rows[j].Cells[5].Style.ForeColor = (this.dgvsitelist.Rows[j].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red);
                this.dgvsitelist.Rows[j].Cells[5].Style.SelectionForeColor = (this.dgvsitelist.Rows[j].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red);
            }
            this.dgvsitelist.ClearSelection();
        }
        #endregion
        #region 显示全部
        /// <summary>
        /// 显示全部
        /// </summary>
        private void btnall_Click(object sender, EventArgs e)
        {
            // Reloads the full list, which drops any filter left by btnselect_Click. upbind also
            // clears the rows itself.
            dgvsitelist.Rows.Clear();
            upbind();
        }
        #endregion

        /// <summary>
        /// Shared by the worker and the load handler. True means no extra refresh is needed;
        /// bgwork_DoWork sets it to false when anything in its body throws.
        /// </summary>
        private bool upboo = true;
        /// <summary>
        /// Runs on a thread-pool thread. When the lock file is missing and loadstate is "1", it
        /// shows the wait form, runs MainForm.WebSiteUpdate and then creates lock.lock so later
        /// instances skip this step. In both cases it then marshals upbind to the UI thread with
        /// Invoke, because the grid may only be changed there.
        /// </summary>
        private void bgwork_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lock.lock"))
                {
                    if (loadstate == "1")
                    {
                        WaitFormService.Show();
                        WaitFormService.SetText("正在加载数据....");
                        mf.WebSiteUpdate();
                        // File.Create returns an open stream, and disposing it at once releases
                        // the handle, leaving only the empty marker file. The file is written
                        // after WebSiteUpdate returns, so an exception there leaves no lock and
                        // the update is tried again next time.
                        System.IO.File.Create(AppDomain.CurrentDomain.BaseDirectory + "lock.lock").Dispose();
                        WaitFormService.Close();
                    }
                }
                Action finsh = new Action(() =>
                {
                    upbind();
                });
                this.Invoke(finsh);
            }
            catch (Exception)
            {
                // Any failure, including Invoke throwing, is swallowed here; the flag hands the
                // refresh over to ApacheManage_Load.
                upboo = false;
            }
        }

        #region 点击单元格事件
        private void dgvsitelist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvsitelist.Rows[e.RowIndex].Cells[4].Style.SelectionForeColor = Color.FromArgb(51, 51, 51);
                dgvsitelist.Rows[e.RowIndex].Cells[5].Style.SelectionForeColor =
                    dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? Color.Green : Color.Red;
                dgvsitelist.Rows[e.RowIndex].Cells[6].Style.SelectionForeColor =
                    dgvsitelist.Rows[e.RowIndex].Cells[6].Value.ToString() == "已开启" ? Color.Green : Color.Red;
                // btnstartsite's colour and caption follow the clicked row's state: a started site
                // turns the button purple with a stop caption, any other state turns it blue with
                // a start caption.
                btnstartsite.BackColor =
                    dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? Color.FromArgb(116, 113, 255) : Color.FromArgb(51, 117, 214);
                btnstartsite.Text =
                    dgvsitelist.Rows[e.RowIndex].Cells[5].Value.ToString() == "已启动" ? "停止站点" : "启动站点";
                if (e.ColumnIndex == 3)
                {
                    System.Diagnostics.Process.Start("http://" + dgvsitelist.Rows[e.RowIndex].Cells[3].Value.ToString());
                }
                if (e.ColumnIndex == 4)
                {
                    System.Diagnostics.Process.Start("explorer", dgvsitelist.Rows[e.RowIndex].Cells[4].Value.ToString());
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 站点还原备份功能
        /// <summary>
        /// 备份功能
        /// </summary>
        private void btnbak_Click(object sender, EventArgs e)
        {
            // Opens SiteBack for the selected row with its name and directory. With no row
            // selected, or when reading a cell throws (for example a null Tag on ToString), the
            // user gets the same select-a-site prompt.
            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string siteid = dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteBack sb = new SiteBack(sitename, sitepath);
                    // No StartPosition is set here because GetFormPoint switches the dialog to
                    // Manual itself, so the computed location is still honoured.
                    sb.Location = GetFormPoint((MainForm)this.TopLevelControl, sb);
                    sb.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }

        /// <summary>
        /// 还原功能
        /// </summary>
        private void btnreload_Click(object sender, EventArgs e)
        {
            try
            {
                // Same selection check as the backup handler, but SiteRestore also receives the
                // site id taken from cell 0's Tag, which upbind and btnselect_Click store for each
                // row.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string siteid = dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteRestore sr = new SiteRestore(siteid, sitename, sitepath);
                    sr.StartPosition = FormStartPosition.Manual;
                    sr.Location = GetFormPoint((MainForm)this.TopLevelControl, sr);
                    sr.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.StartPosition = FormStartPosition.Manual;
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        #endregion

        private void btnupsite_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait form is shown before AUpdateSite is constructed with the site name and
                // serverpath. When the edit dialog raises XiuGaiEvent, su_XiuGaiEvent rebuilds the
                // grid.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    WaitFormService.Show();
                    WaitFormService.SetText("正在加载....");
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    AUpdateSite su = new AUpdateSite(sitename, serverpath);
                    su.StartPosition = FormStartPosition.Manual;
                    su.Location = GetFormPoint((MainForm)this.TopLevelControl, su);
                    su.XiuGaiEvent += new XiuGai(su_XiuGaiEvent);
                    su.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }

        private void su_XiuGaiEvent()
        {
            // Marshals the refresh with Invoke so the grid is rebuilt on the UI thread, whichever
            // thread raises XiuGaiEvent.
            this.Invoke(new Action(() =>
            {
                upbind();
            }));
        }

        private void btndelsite_Click(object sender, EventArgs e)
        {
            try
            {

                // Opens ApacheSiteDel with the row's name, directory and the Apache root. Its
                // confirmation event leads to ds_QueRenShanChuEvent and a grid rebuild.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    ApacheSiteDel ds = new ApacheSiteDel(sitename, sitepath, serverpath);
                    ds.StartPosition = FormStartPosition.Manual;
                    ds.Location = GetFormPoint((MainForm)this.TopLevelControl, ds);
                    ds.QueRenShanChuEvent += new QueRenShanChu(ds_QueRenShanChuEvent);
                    ds.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }

        private void ds_QueRenShanChuEvent()
        {
            // Calls upbind directly, without Invoke, so it relies on QueRenShanChuEvent being
            // raised on the UI thread.
            upbind();
        }

        /// <summary>
        /// Empty handler attached to each ShowMsg confirmation; these prompts need no follow-up
        /// action.
        /// </summary>
        private void tishiqueding()
        {
        }

        /// <summary>
        /// Toggles a site by renaming its vhost file. An existing &lt;name&gt;.conf becomes
        /// &lt;name&gt;.confdel with state 已停止, and an existing &lt;name&gt;.confdel becomes
        /// &lt;name&gt;.conf with state 已启动. Either rename is followed by stopping and starting
        /// Apache2.4. If neither file exists, nothing is renamed, sitestate stays empty, the
        /// database is left alone and the grid is still rebuilt.
        /// </summary>
        private void btnstartsite_Click(object sender, EventArgs e)
        {

            try
            {
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitestate = "";
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    WaitFormService.Show();
                    WaitFormService.SetText("正在执行操作，请稍等.....");
                    string filepath = serverpath + "conf\\vhost\\" + sitename + ".conf";
                    if (File.Exists(filepath))
                    {
                        Computer my_computer = new Computer();
                        // RenameFile takes a bare new name, not a path, so the file stays in
                        // conf\vhost. For site "blog" it becomes conf\vhost\blog.confdel.
                        my_computer.FileSystem.RenameFile(filepath, sitename + ".confdel");
                        sitestate = "已停止";
                        string[] cmdArr1 = { "net stop Apache2.4", "net start Apache2.4" };
                        Common.PublicClass.Cmd(cmdArr1);
                    }
                    else
                    {
                        if (File.Exists(filepath + "del"))
                        {
                            Microsoft.VisualBasic.Devices.Computer my_computer = new Microsoft.VisualBasic.Devices.Computer();
                            my_computer.FileSystem.RenameFile(filepath + "del", sitename + ".conf");
                            sitestate = "已启动";
                            string[] cmdArr1 = { "net stop Apache2.4", "net start Apache2.4" };
                            Common.PublicClass.Cmd(cmdArr1);
                        }
                    }
                    // The stored record is looked up by name and only its sitestate is changed
                    // before it is written back. The grid, rebuilt from the database below, then
                    // shows the new state.
                    Model.T_Site newsite = BLL.BLLSiteClass.GetSiteBySName(sitename);

                    if (newsite != null && sitestate != "")
                    {
                        newsite.sitestate = sitestate;
                        BLL.BLLSiteClass.ModifySiteBySName(newsite);
                    }
                    WaitFormService.Close();
                    upbind();

                    // After the rebuild no row is selected, so the button returns to the blue
                    // start colour instead of showing the previous row's state.
                    this.btnstartsite.BackColor = Color.FromArgb(51, 117, 214);;

                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed first, then the exception message is shown in the
                // prompt.
                WaitFormService.Close();
                ShowMsg ms = new ShowMsg("操作失败，失败原因是：" + ex.Message.ToString(), "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }

        #region 重启apache
        /// <summary>
        /// 重启Apache
        /// </summary>
        private void btnrestart_Click(object sender, EventArgs e)
        {
            // Runs entirely on the UI thread: the restart commands and the fixed 1500 ms sleep
            // block the control while the wait form is shown. restartapa logs its own errors, so a
            // failed command does not keep the wait form open.
            WaitFormService.Show();
            WaitFormService.SetText("正在重启，请稍等.....");
            restartapa();
            Thread.Sleep(1500);
            WaitFormService.Close();
        }

        public void restartapa()
        {
            try
            {
                // Stops and then starts the service named Apache2.4 as two commands, in that
                // order. Errors are only logged.
                string[] cmdArr1 = { "net stop Apache2.4", "net start Apache2.4" };
                Common.PublicClass.Cmd(cmdArr1);
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("重启Apache服务：" + ex.Message.ToString());
            }
        }

        #endregion

        #region 停止apache
        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                // stopapa has no handler of its own, so its errors are caught and logged here.
                WaitFormService.Show();
                WaitFormService.SetText("正在关闭服务，请稍等.....");
                stopapa();
                Thread.Sleep(1500);
                WaitFormService.Close();
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("停止Apache服务：" + ex.Message.ToString());
            }
        }

        public void stopapa()
        {
            // Issues only the stop command. Starting the service again is left to restartapa or
            // the per-site toggles.
            string[] str ={ "net stop Apache2.4" };
            Common.PublicClass.Cmd(str);
        }
        #endregion
        #region 编辑邮件模板
        private void btneditemail_Click(object sender, EventArgs e)
        {
            // Opens the mail template editor modally at its default position, without
            // GetFormPoint.
            MailTemp mt = new MailTemp();
            mt.ShowDialog();
        }
        #endregion

        #region SSL证书配置
        /// <summary>
        /// SSL证书
        /// </summary>
        private void btnssl_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a selected row and a logged-in member. The domain passed to IsOpenToSSL
                // is the display form built by upbind: "a.com" for a stored "a.com:80", or
                // "localhost:8081" for a site with no domain.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    if (BLL.GetSysClass.Islogin())
                    {
                        string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                        string siteip = dgvsitelist.SelectedRows[0].Cells[3].Value.ToString();
                        string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();

                        // The string result "true" opens SSLOpt and any other result opens
                        // SSLOpen. Both report completion through SSLPeizhiEvent, which refreshes
                        // the grid.
                        if (BLL.GetSysClass.IsOpenToSSL(sitename, siteip) == "true")
                        {
                            SSLOpt rv = new SSLOpt(sitename,serverpath);
                            rv.StartPosition = FormStartPosition.Manual;
                            rv.Location = GetFormPoint((MainForm)this.TopLevelControl, rv);
                            rv.SSLPeizhiEvent += new SSLOpt.SSLPeizhi(ssl_PEIZHIEvent);
                            rv.ShowDialog();
                        }
                        else
                        {
                            SSLOpen rv = new SSLOpen(sitename, serverpath);
                            rv.StartPosition = FormStartPosition.Manual;
                            rv.Location = GetFormPoint((MainForm)this.TopLevelControl, rv);
                            rv.SSLPeizhiEvent += new SSLOpen.SSLPeizhi(ssl_PEIZHIEvent);
                            rv.ShowDialog();
                        }
                    }
                    else
                    {
                        // The login prompt is shown without a confirmation handler, unlike the
                        // select-a-site prompts.
                        ShowMsg ms = new ShowMsg("请先登录快云会员", "温馨提示", false, false);
                        ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                        ms.ShowDialog();
                    }
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }

        /// <summary>
        /// SSL证书配置后执行操作
        /// </summary>
        private void ssl_PEIZHIEvent()
        {
            // Uses Invoke so the refresh runs on the UI thread, whichever thread raises
            // SSLPeizhiEvent.
            this.Invoke(new Action(() =>
            {
                upbind();
            }));
        }

        #endregion

        #region 同步站点
        /// <summary>
        /// 站点同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syncsite_Click(object sender, EventArgs e)
        {
            try
            {
                //同步站点提示框
                Synchro sy = new Synchro();
                // The sync starts only if the Synchro dialog raises JiXuEvent. An error while
                // opening the dialog is logged.
                sy.Location = GetFormPoint((MainForm)this.TopLevelControl, sy);
                sy.JiXuEvent += new JiXu(snc_JiXuEvent);
                sy.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("同步Apache站点异常：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 确认是否继续
        /// </summary>
        private void snc_JiXuEvent()
        {
            //同步站点
            Thread siteadd = new Thread(threadtongbu);
            // The sync runs on a new dedicated thread, so the UI stays responsive while conf files
            // are written and Apache is restarted.
            siteadd.Start();
        }

        /// <summary>
        /// Recreates missing vhost files. For each site except "default web site" and
        /// "serverhelper", compared case-insensitively, crtconf writes conf\vhost\&lt;name&gt;.conf
        /// from the stored fields when that file is absent, and Apache2.4 is then restarted through
        /// AdminCmd. A stopped site has only a .confdel file, so it gets a fresh .conf here. Three
        /// missing sites mean three restarts.
        /// </summary>
        private void threadtongbu()
        {
            WaitFormService.SetText("正在同步，请稍等.....");
            WaitFormService.Show();
            try
            {
                List<Model.T_Site> list = BLL.BLLSiteClass.GetDataList();
                // A null list throws on Count and ends in the failure prompt. An empty list goes
                // straight to the success message.
                if (list.Count > 0)
                {
                    foreach (Model.T_Site ms in list)
                    {
                        if (ms.sitename.ToLower() != "default web site"
                            && ms.sitename.ToLower() != "serverhelper"
                            )
                        {
                            string sitepath = serverpath + "conf\\vhost\\" + ms.sitename + ".conf";
                            if (!File.Exists(sitepath))
                            {
                                crtconf(serverpath, ms.sitename, ms.sitepath, ms.siteport, ms.sitednslist, ms.defaultpage, ms.phpver);
                                // This path quotes the service name and uses AdminCmd, while the
                                // per-site toggles pass the unquoted name to Cmd.
                                string[] str = { "net stop \"Apache2.4\"", "net start \"Apache2.4\"" };
                                Common.PublicClass.AdminCmd(str);
                            }
                        }
                    }
                }
                WaitFormService.Close();
                // The result prompt is shown from this worker thread. Its confirmation raises
                // sm_QueDingEvent, which refreshes the grid on both the success and the failure
                // path.
                ShowMsg ms1 = new ShowMsg("站点数据同步成功!", "温馨提示", true, false);
                ms1.Location = GetFormPoint((MainForm)this.TopLevelControl, ms1);
                ms1.QueDingEvent += new QueDing(sm_QueDingEvent);
                ms1.ShowDialog();
            }
            catch (Exception ex)
            {
                WaitFormService.Close();
                ShowMsg ms = new ShowMsg("同步数据失败，失败原因是：" + ex.Message.ToString(), "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(sm_QueDingEvent);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 同步结束后刷新站点列表
        /// </summary>
        private void sm_QueDingEvent()
        {
            // Invoke is required because this handler is raised from the sync thread's dialog, and
            // the grid may only be changed on the UI thread.
            this.Invoke(new Action(() =>
            {
                upbind();

            }));

        }

        /// <summary>
        /// 创建Apache站点所需的conf文件
        /// </summary>
        /// <param name="serverpath">Apache所在目录</param>
        /// <param name="sitename">站点名</param>
        /// <param name="sitepath">站点目录</param>
        /// <param name="port">端口</param>
        /// <param name="ym">域名</param>
        /// <param name="indexpage">默认首页</param>
        public void crtconf(string serverpath, string sitename, string sitepath, string port, string ym, string indexpage, string phpver)
        {
            // Writes a complete VirtualHost block for one site and replaces any existing file of
            // the same name. Exceptions are logged and rethrown, so threadtongbu's catch reports
            // them to the user.
            try
            {
                //Port
                if (port != "80")
                {
                    // Port 80 skips both helpers. For another port, such as "8080", Portsfcz is
                    // asked first, and AppendPortText runs with that port only when it returns
                    // false.
                    bool yesno = Common.PublicClass.Portsfcz(serverpath, port);
                    if (!yesno)
                    {
                        Common.PublicClass.AppendPortText(serverpath, port);
                    }
                }
                // DirectoryIndex takes space-separated names, so a stored "index.php,index.html"
                // becomes "index.php index.html".
                indexpage = indexpage.Replace(",", " ");
                string filename = serverpath + "conf\\vhost\\" + sitename + ".conf";
                bool flag = System.IO.File.Exists(filename);
                // The old file is deleted first because FileMode.Append would otherwise add a
                // second block after the existing content. With the file gone, Append simply
                // creates it.
                if (flag)//如果站点已存在删除原来站点重新创建
                {
                    File.Delete(filename);
                }
                using (FileStream f2 = new FileStream(filename, FileMode.Append))
                {
                    String txt = "";
                    txt += string.Format("<VirtualHost *:{0}>", port) + "\r\n";
                    txt += string.Format("  DocumentRoot \"{0}\"", sitepath) + "\r\n";
                    txt += string.Format("  ServerAdmin {0} ", sitename) + "\r\n";
                    if (!string.IsNullOrEmpty(ym))
                    {
                        String dns = ym.Split(',')[0];
                        txt += string.Format("  ServerName {0} ", dns) + "\r\n";
                    }
                    else
                    {
                        txt += string.Format("  ServerName localhost ") + "\r\n";
                    }
                    // The null-coalescing operator keeps a null domain list from throwing and
                    // produces an alias line with no names.
                    txt += string.Format("  ServerAlias {0}", (ym ?? "").Replace(",", " ")) + " \r\n";
                    // The FastCGI section is added only for a real PHP version. The placeholders
                    // 不使用PHP and 暂无, null and empty all skip it, and so does a version whose
                    // php-cgi.exe file is missing.
                    if (phpver != "不使用PHP" && phpver != null && phpver != "" && phpver != "暂无")
                    {
                        // The first character of getDisk's result is used as the drive letter,
                        // giving a path such as C:\webroot\zzidcconf\php\<version>\php-cgi.exe.
                        string sysDisk = Common.PublicClass.getDisk().Substring(0, 1);
                        string phps = sysDisk + ":\\webroot\\zzidcconf\\php\\" + phpver + "\\php-cgi.exe";
                        if (File.Exists(phps))
                        {
                            // Converted to forward slashes for the FcgidWrapper directive, such as
                            // C:/webroot/zzidcconf/php/<version>/php-cgi.exe.
                            phps = phps.Replace("\\", "/");
                            // Regular expression for the Files ~ match, so the handler applies to
                            // file names ending in .php.
                            string phpg = "\\.php$";
                            txt += string.Format("   <Files ~ \"{0}\">", phpg) + " \r\n";
                            txt += string.Format("     Options FollowSymLinks ExecCGI") + " \r\n";
                            txt += string.Format("     AddHandler fcgid-script .php") + " \r\n";
                            txt += string.Format("     FcgidWrapper  \"{0}\" .php", phps) + " \r\n";
                            txt += string.Format("   </Files>") + " \r\n";
                        }
                    }
                    txt += string.Format("   <Directory \"{0}\">", sitepath) + "\r\n";
                    txt += string.Format("      Options FollowSymLinks ExecCGI") + "\r\n";
                    txt += string.Format("      AllowOverride All") + "\r\n";
                    txt += string.Format("      Require all granted") + "\r\n";
                    txt += string.Format("      DirectoryIndex {0}", indexpage) + "\r\n";
                    txt += string.Format("   </Directory> ") + "\r\n";
                    txt += string.Format("</VirtualHost>") + "\r\n";
                    // Encoding.Default is the system ANSI code page, so non-ASCII paths are
                    // written in that encoding rather than UTF-8.
                    byte[] bytes2 = System.Text.Encoding.Default.GetBytes(txt);
                    f2.Write(bytes2, 0, bytes2.Length);
                    f2.Flush();
                    f2.Close();
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("创建apache站点异常：" + ex.Message.ToString());
                throw;
            }
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// A right-click on a data cell selects it before the context menu opens. With full-row
        /// selection that selects the whole row, so the menu handlers, which read SelectedRows[0],
        /// act on the row under the cursor. Header clicks (RowIndex -1) are ignored, and any
        /// exception is swallowed.
        /// </summary>
        private void dgvsitelist_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        dgvsitelist.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 备份
        /// </summary>
        private void back_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnbak_Click with the same flow: SiteBack for the selected row,
                // or the select-a-site prompt when no row is selected or a cell read throws.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string siteid = dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteBack sb = new SiteBack(sitename, sitepath);
                    sb.Location = GetFormPoint((MainForm)this.TopLevelControl, sb);
                    sb.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 还原
        /// </summary>
        private void re_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnreload_Click. SiteRestore also receives the id from cell 0's
                // Tag.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    string siteid = dgvsitelist.SelectedRows[0].Cells[0].Tag.ToString();
                    SiteRestore sr = new SiteRestore(siteid, sitename, sitepath);
                    sr.StartPosition = FormStartPosition.Manual;
                    sr.Location = GetFormPoint((MainForm)this.TopLevelControl, sr);
                    sr.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.StartPosition = FormStartPosition.Manual;
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 修改站点
        /// </summary>
        private void mod_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnupsite_Click. The edit dialog's XiuGaiEvent refreshes the
                // grid through su_XiuGaiEvent.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    WaitFormService.Show();
                    WaitFormService.SetText("正在加载....");
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    AUpdateSite su = new AUpdateSite(sitename, serverpath);
                    su.StartPosition = FormStartPosition.Manual;
                    su.Location = GetFormPoint((MainForm)this.TopLevelControl, su);
                    su.XiuGaiEvent += new XiuGai(su_XiuGaiEvent);
                    su.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.StartPosition = FormStartPosition.Manual;
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 启动站点
        /// </summary>
        private void start_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnstartsite_Click, which toggles on whichever vhost file
                // exists: .conf is renamed to .confdel to stop and .confdel back to .conf to
                // start. Apache2.4 is stopped and started after either rename, so this one item
                // handles both directions.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitestate = "";
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    WaitFormService.Show();
                    WaitFormService.SetText("正在执行操作，请稍等.....");
                    string filepath = serverpath + "conf\\vhost\\" + sitename + ".conf";
                    if (File.Exists(filepath))
                    {
                        Computer my_computer = new Computer();
                        my_computer.FileSystem.RenameFile(filepath, sitename + ".confdel");
                        sitestate = "已停止";
                        string[] cmdArr1 = { "net stop Apache2.4", "net start Apache2.4" };
                        Common.PublicClass.Cmd(cmdArr1);
                    }
                    else
                    {
                        if (File.Exists(filepath + "del"))
                        {
                            Microsoft.VisualBasic.Devices.Computer my_computer = new Microsoft.VisualBasic.Devices.Computer();
                            my_computer.FileSystem.RenameFile(filepath + "del", sitename + ".conf");
                            sitestate = "已启动";
                            string[] cmdArr1 = { "net stop Apache2.4", "net start Apache2.4" };
                            Common.PublicClass.Cmd(cmdArr1);
                        }
                    }
                    Model.T_Site newsite = BLL.BLLSiteClass.GetSiteBySName(sitename);

                    if (newsite != null && sitestate != "")
                    {
                        newsite.sitestate = sitestate;
                        BLL.BLLSiteClass.ModifySiteBySName(newsite);
                    }
                    WaitFormService.Close();
                    // The grid is rebuilt from the database after the state is written, so the row
                    // shows 已启动 in green or 已停止 in red.
                    upbind();

                    this.btnstartsite.BackColor = Color.FromArgb(51, 117, 214);;

                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WaitFormService.Close();
                ShowMsg ms = new ShowMsg("操作失败，失败原因是：" + ex.Message.ToString(), "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 停止站点
        /// </summary>
        private void stop_MenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 删除站点
        /// </summary>
        private void del_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btndelsite_Click. Confirmation in ApacheSiteDel leads to
                // ds_QueRenShanChuEvent and a grid rebuild.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                    string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();
                    ApacheSiteDel ds = new ApacheSiteDel(sitename, sitepath, serverpath);
                    ds.StartPosition = FormStartPosition.Manual;
                    ds.Location = GetFormPoint((MainForm)this.TopLevelControl, ds);
                    ds.QueRenShanChuEvent += new QueRenShanChu(ds_QueRenShanChuEvent);
                    ds.ShowDialog();
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// SSL配置
        /// </summary>
        private void ssl_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnssl_Click. After the login check, IsOpenToSSL on the
                // displayed name and domain picks SSLOpt for "true" and SSLOpen otherwise.
                if (dgvsitelist.SelectedRows.Count > 0)
                {
                    if (BLL.GetSysClass.Islogin())
                    {
                        string sitename = dgvsitelist.SelectedRows[0].Cells[1].Value.ToString();
                        string siteip = dgvsitelist.SelectedRows[0].Cells[3].Value.ToString();
                        string sitepath = dgvsitelist.SelectedRows[0].Cells[4].Value.ToString();

                        if (BLL.GetSysClass.IsOpenToSSL(sitename, siteip) == "true")
                        {
                            SSLOpt rv = new SSLOpt(sitename, serverpath);
                            rv.StartPosition = FormStartPosition.Manual;
                            rv.Location = GetFormPoint((MainForm)this.TopLevelControl, rv);
                            rv.SSLPeizhiEvent += new SSLOpt.SSLPeizhi(ssl_PEIZHIEvent);
                            rv.ShowDialog();
                        }
                        else
                        {
                            SSLOpen rv = new SSLOpen(sitename, serverpath);
                            rv.StartPosition = FormStartPosition.Manual;
                            rv.Location = GetFormPoint((MainForm)this.TopLevelControl, rv);
                            rv.SSLPeizhiEvent += new SSLOpen.SSLPeizhi(ssl_PEIZHIEvent);
                            rv.ShowDialog();
                        }
                    }
                    else
                    {
                        ShowMsg ms = new ShowMsg("请先登录快云会员", "温馨提示", false, false);
                        ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                        ms.ShowDialog();
                    }                    
                }
                else
                {
                    ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                    ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                    ms.QueDingEvent += new QueDing(tishiqueding);
                    ms.ShowDialog();
                }
            }
            catch (Exception)
            {
                ShowMsg ms = new ShowMsg("请选择一个站点!", "温馨提示", true, false);
                ms.Location = GetFormPoint((MainForm)this.TopLevelControl, ms);
                ms.QueDingEvent += new QueDing(tishiqueding);
                ms.ShowDialog();
            }
        }
        /// <summary>
        /// 关闭Apache服务
        /// </summary>
        private void closeA_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu version of btnstop_Click: stops Apache2.4 and keeps the wait form up for
                // 1500 ms on the UI thread.
                WaitFormService.Show();
                WaitFormService.SetText("正在关闭服务，请稍等.....");
                stopapa();
                Thread.Sleep(1500);
                WaitFormService.Close();
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("停止Apache服务：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 重启Apache服务
        /// </summary>
        private void reA_MenuItem_Click(object sender, EventArgs e)
        {
            // Menu version of btnrestart_Click. restartapa logs its own errors, so this handler
            // needs no try block.
            WaitFormService.Show();
            WaitFormService.SetText("正在重启，请稍等.....");
            restartapa();
            Thread.Sleep(1500);
            WaitFormService.Close();
        }
        /// <summary>
        /// 编辑邮件模板
        /// </summary>
        private void editemail_MenuItem_Click(object sender, EventArgs e)
        {
            // Same as btneditemail_Click: opens MailTemp modally.
            MailTemp mt = new MailTemp();
            mt.ShowDialog();
        }
        #endregion

        /// <summary>
        /// These nested delegates hide System.Action inside this class, so each new Action(() =&gt;
        /// ...) above builds the parameterless nested delegate. Control.Invoke accepts any
        /// delegate, so those lambdas run on the UI thread as expected.
        /// </summary>
        private delegate void Action();
        private delegate void Action<T, T1>(T t, T1 t1);
        private delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
        private delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
