/*
 * Manages scheduled and one-off backups of sites, MySQL databases and MSSQL databases, to a local
 * folder or to cloud storage. The grid lists saved rules for one cycle at a time. Daily, weekly
 * and monthly are keyed "0", "1" and "2" and loaded through bind. The form below the grid builds
 * new rules. Save writes one rule per selected item and then restarts the rule service. "Back up
 * now" runs the backup at once, locally through zip and database helpers, or through the upload
 * window. The task-type combo's text is mapped to the codes "0", "1", "3" and "2" in three
 * handlers, so these mappings must stay in step.
 */
using BLL;
using Common;
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NewSetup
{
    /// <summary>
    /// User control that holds both the rule list and the rule editor. Every handler reads the
    /// current selections straight from the combos and text boxes rather than from cached state.
    /// </summary>
    public class QuickBack : UserControl
    {
        private Title title1;
        private Label labretask;
        private PictureBox pictureBox1;
        private Button btnday;
        private PictureBox pictureBox2;
        private Button btnweek;
        private PictureBox pictureBox3;
        private Button btnmonth;
        private DataGridView dgvbaklist;
        private Title title2;
        private TextBox txtselectsite;
        private Label labselectsite;
        private Button btnbrowser;
        private ComboBox comcycle;
        private Label labcycle;
        private ComboBox comtime;
        private Label label5;
        private RadioButton rdbaklocal;
        private RadioButton rdcloud;
        private TextBox txtpath;
        private Button btnliulan;
        private Panel panel1;
        private Button btnsaverule;
        private Button btnbak;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label labtasktype;
        private ComboBox comtasktype;
        private ComboBox comrule;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Label label9;
        /// <summary>
        /// Background of an unselected cycle tab strip. It matches the control's own background
        /// colour.
        /// </summary>
        private Color menucolor = Color.FromArgb(229, 234, 248);
        /// <summary>
        /// Highlight colour of the selected cycle tab strip. It is also the link-like colour bind
        /// gives to the edit and remove cells.
        /// </summary>
        private Color hovercolor = Color.FromArgb(0, 157, 224);
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only the designer setup runs here. Data loading waits for the Load event, which calls
        /// QuickBack_Load.
        /// </summary>
        public QuickBack()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Highlights the first strip and lists the daily rules. bind("0") sets the same colours
        /// again, so the three lines above only repeat its work.
        /// </summary>
        private void btnday_Click(object sender, EventArgs e)
        {
            this.pictureBox1.BackColor = this.hovercolor;
            this.pictureBox2.BackColor = this.menucolor;
            this.pictureBox3.BackColor = this.menucolor;
            this.bind("0");
        }

        /// <summary>
        /// Same as the daily tab, but for weekly rules, code "1".
        /// </summary>
        private void btnweek_Click(object sender, EventArgs e)
        {
            this.pictureBox1.BackColor = this.menucolor;
            this.pictureBox2.BackColor = this.hovercolor;
            this.pictureBox3.BackColor = this.menucolor;
            this.bind("1");
        }

        /// <summary>
        /// Same as the daily tab, but for monthly rules, code "2".
        /// </summary>
        private void btnmonth_Click(object sender, EventArgs e)
        {
            this.pictureBox1.BackColor = this.menucolor;
            this.pictureBox2.BackColor = this.menucolor;
            this.pictureBox3.BackColor = this.hovercolor;
            this.bind("2");
        }

        /// <summary>
        /// Rebuilds the grid for one cycle code. It sets the tab highlight, restyles the grid,
        /// clears it and adds one row per rule from BLLNewBackRuleClass. Any other code leaves the
        /// highlight unchanged but is still passed to the query. Callers such as save and delete
        /// depend on the highlight update so that the tabs match the rows shown.
        /// </summary>
        private void bind(string type)
        {
            if (type == "0")
            {
                this.pictureBox1.BackColor = this.hovercolor;
                this.pictureBox2.BackColor = this.menucolor;
                this.pictureBox3.BackColor = this.menucolor;
            }
            else if (type == "1")
            {
                this.pictureBox1.BackColor = this.menucolor;
                this.pictureBox2.BackColor = this.hovercolor;
                this.pictureBox3.BackColor = this.menucolor;
            }
            else if (type == "2")
            {
                this.pictureBox1.BackColor = this.menucolor;
                this.pictureBox2.BackColor = this.menucolor;
                this.pictureBox3.BackColor = this.hovercolor;
            }
            // The grid styling is set again on every call, overriding the designer's header and
            // row styles, such as row height 23 becoming 40.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgvbaklist.AllowUserToAddRows = false;
            this.dgvbaklist.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.BackColor = Color.FromArgb(229, 234, 248);
            this.dgvbaklist.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.dgvbaklist.BackgroundColor = Color.FromArgb(229, 234, 248);
            this.dgvbaklist.BorderStyle = BorderStyle.None;
            this.dgvbaklist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            this.dgvbaklist.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvbaklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvbaklist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvbaklist.EnableHeadersVisualStyles = false;
            this.dgvbaklist.GridColor = Color.FromArgb(221, 221, 221);
            this.dgvbaklist.ReadOnly = true;
            this.dgvbaklist.RowHeadersVisible = false;
            this.dgvbaklist.RowTemplate.Height = 40;
            this.dgvbaklist.RowTemplate.ReadOnly = true;
            this.dgvbaklist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvbaklist.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvbaklist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvbaklist.Columns[0].Width = 50;
            this.dgvbaklist.Columns[1].Width = 300;
            this.dgvbaklist.RowsDefaultCellStyle.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            // The old rows must be removed first. With AllowUserToAddRows off, the row added in
            // loop pass i then sits at index i, which the Tag assignments below rely on.
            this.dgvbaklist.Rows.Clear();
            List<T_NewBackRule> newBackRuleDataList = BLLNewBackRuleClass.GetNewBackRuleDataList(type);
            for (int i = 0; i < newBackRuleDataList.Count; i++)
            {
                string ruleName = "";
                // A ruletype of "0" or an empty one counts as a site backup. "1" is MySQL and "3"
                // is MSSQL. Every other value, including "2", shows as site plus the MySQL
                // database of the same name.
                if (newBackRuleDataList[i].ruletype == "0" || newBackRuleDataList[i].ruletype == "")
                {
                    ruleName = "备份站点";
                }
                else if (newBackRuleDataList[i].ruletype == "1")
                {
                    ruleName = "备份MySQL数据库";
                }
                else if (newBackRuleDataList[i].ruletype == "3")
                {
                    ruleName = "备份MSSQL数据库";
                }
                else
                {
                    ruleName = "备份站点及同名MySQL数据库";
                }
                // Seven cells in column order: a 1-based number, "[type]" plus the rule value, the
                // date or the daily label when backdate is empty, the hour with an hour suffix,
                // local or cloud, then the edit and remove link texts. For example, a weekly MySQL
                // rule for "db1" at hour 3 reads "2 | [备份MySQL数据库]db1 | 周一 | 3点 | 云存储 | 修改 | 移除".
                string[] value = new string[]
                {
                    (i + 1).ToString(),
                    "[" + ruleName + "]" + newBackRuleDataList[i].rulevalue,
                    (newBackRuleDataList[i].backdate == "") ? "每天" : newBackRuleDataList[i].backdate,
                    newBackRuleDataList[i].backtime + "点",
                    (newBackRuleDataList[i].backtype == "baklocal") ? "本地" : "云存储",
                    "修改",
                    "移除"
                };
                this.dgvbaklist.Rows.Add(value);
                // The rule id is kept in the number cell's Tag and used by delete and edit. The
                // rule's frequency is kept in the name cell's Tag, so the grid can reload the same
                // cycle afterwards.
                this.dgvbaklist.Rows[i].Cells[0].Tag = newBackRuleDataList[i].id;
                this.dgvbaklist.Rows[i].Cells[1].Tag = newBackRuleDataList[i].backfre;
            }
            // Gives the edit and remove cells (columns 5 and 6) the highlight colour, also when
            // selected, so they look like links.
            int j = 0;
            while (j < this.dgvbaklist.Rows.Count)
            {
                this.dgvbaklist.Rows[j].Cells[5].Style.ForeColor = Color.FromArgb(0, 157, 224);
                this.dgvbaklist.Rows[j].Cells[6].Style.ForeColor = Color.FromArgb(0, 157, 224);
                this.dgvbaklist.Rows[j].Cells[5].Style.SelectionForeColor = Color.FromArgb(0, 157, 224);
                this.dgvbaklist.Rows[j].Cells[6].Style.SelectionForeColor = Color.FromArgb(0, 157, 224);
                j++;
            }
            // Leaves no row highlighted after a reload.
            this.dgvbaklist.ClearSelection();
        }

        /// <summary>
        /// Startup order: the default local path, the daily list, then the combo defaults. Setting
        /// comcycle to index 0 fires comcycle_SelectedIndexChanged, which hides the day/weekday
        /// picker. Setting comtasktype fires its handler, which clears the selection box.
        /// </summary>
        private void QuickBack_Load(object sender, EventArgs e)
        {
            GetDefaultPath();
            this.bind("0");//初始化加载
            this.comcycle.SelectedIndex = 0;
            this.comtime.SelectedIndex = 0;
            this.comtasktype.SelectedIndex = 0;
        }

        /// <summary>
        /// Column 6 deletes the clicked rule and column 5 opens the edit dialog. Any exception is
        /// swallowed by the empty catch. Clicking a column header gives RowIndex -1, so indexing
        /// Rows throws and nothing happens.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Re-applies the link colour on the clicked row so the selection highlight does
                // not hide it.
                this.dgvbaklist.Rows[e.RowIndex].Cells[5].Style.SelectionForeColor = Color.FromArgb(0, 157, 224);
                this.dgvbaklist.Rows[e.RowIndex].Cells[6].Style.SelectionForeColor = Color.FromArgb(0, 157, 224);
                if (e.ColumnIndex == 6)
                {
                    // Deletes by the id stored in the Tag of cell 0.
                    DalNewBackRuleClass.DeleteRuleByID(this.dgvbaklist.Rows[e.RowIndex].Cells[0].Tag.ToString());
                    // The frequency Tag is read from the row before bind clears the grid, so the
                    // list reloads on the same cycle the deleted rule came from.
                    this.bind(this.dgvbaklist.Rows[e.RowIndex].Cells[1].Tag.ToString());
                }
                if (e.ColumnIndex == 5)
                {
                    // The edit dialog gets the rule id. The grid reloads only when the dialog
                    // returns OK.
                    ModBackRule modBackRule = new ModBackRule(this.dgvbaklist.Rows[e.RowIndex].Cells[0].Tag.ToString());
                    DialogResult dialogResult = modBackRule.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        this.bind(this.dgvbaklist.Rows[e.RowIndex].Cells[1].Tag.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to both radio buttons, so it runs for either one. The path box and browse button
        /// show only while local backup is chosen.
        /// </summary>
        private void rdbaklocal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbaklocal.Checked)
            {
                this.txtpath.Visible = true;
                this.btnliulan.Visible = true;
            }
            else
            {
                this.txtpath.Visible = false;
                this.btnliulan.Visible = false;
            }
        }

        /// <summary>
        /// Stores the chosen folder with a trailing backslash, for example "D:\bak" becomes
        /// "D:\bak\". The path box is disabled in the designer, so this dialog and GetDefaultPath
        /// are the only ways it gets a value.
        /// </summary>
        private void btnliulan_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtpath.Text = (this.folderBrowserDialog1.SelectedPath.EndsWith("\\") ? this.folderBrowserDialog1.SelectedPath : (this.folderBrowserDialog1.SelectedPath + "\\"));
            }
        }

        /// <summary>
        /// Clears the selection box because items picked for one task type do not belong to
        /// another.
        /// </summary>
        private void comtasktype_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtselectsite.Text = "";
        }

        /// <summary>
        /// Fills the secondary picker for the chosen cycle. Weekly gives seven weekdays and monthly
        /// gives days 1 to 28. In either case the picker is shown and the time combo moves to the
        /// right of it. For daily, the picker is hidden and the time combo takes its place at x
        /// 284.
        /// </summary>
        private void comcycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comrule.Items.Clear();
            string text = "";
            if (this.comcycle.SelectedItem.ToString() == "每天")
            {
                text = "0";
            }
            if (this.comcycle.SelectedItem.ToString() == "每周")
            {
                text = "1";
            }
            if (this.comcycle.SelectedItem.ToString() == "每月")
            {
                text = "2";
            }
            // An unmatched cycle text leaves the code empty. It then enters this branch,
            // RuleDataList("") returns "", and the picker and layout stay as they are.
            if (text != "0")
            {
                string text2 = this.RuleDataList(text);
                if (text2 != "")
                {
                    // Spaces are removed before splitting on commas, so " 周二" becomes "周二" and the
                    // monthly list's missing spaces after "12日," and "23日," make no difference.
                    text2 = text2.Replace(" ", "");
                    string[] array = text2.Split(new char[]
                    {
                        ','
                    });
                    for (int i = 0; i < array.Length; i++)
                    {
                        string item = array[i];
                        this.comrule.Items.Add(item);
                    }
                    // Index 0 is selected so btnsaverule_Click always finds a SelectedItem for
                    // weekly and monthly rules.
                    this.comrule.SelectedIndex = 0;
                    this.comrule.Visible = true;
                    this.comtime.Location = new Point(420, 331);
                    return;
                }
            }
            else
            {
                this.comrule.Visible = false;
                this.comtime.Location = new Point(284, 331);
            }
        }

        /// <summary>
        /// Returns the comma-separated choices for cycle "1" (weekdays) or "2" (days of the month).
        /// Any other code returns an empty string.
        /// </summary>
        public string RuleDataList(string type)
        {
            string result = "";
            try
            {
                switch (type)
                {
                    case "1":
                        result += "周一, 周二, 周三, 周四, 周五, 周六, 周日";
                        break;
                    case "2":
                        result += "1日, 2日, 3日, 4日, 5日, 6日, 7日, 8日, 9日, 10日, 11日, 12日,13日, 14日, 15日, 16日, 17日, 18日, 19日, 20日, 21日, 22日, 23日,24日, 25日, 26日, 27日, 28日";
                        break;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Maps the task-type text to its rule code and opens the picker, passing the current
        /// selection and that code. After the dialog closes, its slist becomes the comma-separated
        /// selection, or empty, whatever the dialog result.
        /// </summary>
        private void btnbrowser_Click(object sender, EventArgs e)
        {
            string ruletype = "";
            if (this.comtasktype.SelectedItem.ToString() == "站点")
            {
                ruletype = "0";
            }
            if (this.comtasktype.SelectedItem.ToString() == "MySQL数据库")
            {
                ruletype = "1";
            }         
            if (this.comtasktype.SelectedItem.ToString() == "MSSQL数据库")
            {
                ruletype = "3";
            }
            if (this.comtasktype.SelectedItem.ToString() == "站点+同名MySQL数据库")
            {
                ruletype = "2";
            }
            SiteListForm siteListForm = new SiteListForm(this.txtselectsite.Text, ruletype);
            DialogResult dialogResult = siteListForm.ShowDialog();
            if (!string.IsNullOrEmpty(siteListForm.slist))
            {
                this.txtselectsite.Text = siteListForm.slist;
            }
            else
            {
                this.txtselectsite.Text = "";
            }
        }

        /// <summary>
        /// Uses the sys_bak setting of the "sys1001" system record when it is not empty. Otherwise
        /// it builds "&lt;letter&gt;:\backroot\" from the first character that PublicClass.getDisk
        /// returns, for example "D..." gives "D:\backroot\".
        /// </summary>
        private void GetDefaultPath()
        {
            string sys_bak = BLLSystemSetClass.GetEntityByID("sys1001").sys_bak;
            this.txtpath.Text = ((sys_bak == "") ? (PublicClass.getDisk().Substring(0, 1) + ":\\backroot\\") : sys_bak);
        }

        /// <summary>
        /// Saves one rule per selected item. Cloud targets need a bound account first. The
        /// selection must not be empty, and a local target needs a path. The cycle, the day, the
        /// task type, the hour and the target are then encoded, each item is added, the rule
        /// service is restarted, and the list is reloaded for the saved cycle.
        /// </summary>
        private void btnsaverule_Click(object sender, EventArgs e)
        {
            if (this.rdcloud.Checked)
            {
                string bindUser = GetSysClass.readBindUser();
                if (bindUser == "")
                {
                    ShowMsg showMsg = new ShowMsg("请先登录示例云账号！", "温馨提示", false, false);
                    showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
                    showMsg.ShowDialog();
                    return;
                }
            }
            // The wait form opens before validation, so every early return below has to close it.
            WaitFormService.Show();
            WaitFormService.SetText("正在创建备份规则....");
            string text = this.txtselectsite.Text;
            if (text == "" || text == null)
            {
                WaitFormService.Close();
                ShowMsg showMsg = new ShowMsg("请选择要备份的数据", "温馨提示", false, false);
                showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
                showMsg.ShowDialog();
                return;
            }
            string text2 = "";
            if (this.comcycle.SelectedItem.ToString() == "每天")
            {
                text2 = "0";
            }
            if (this.comcycle.SelectedItem.ToString() == "每周")
            {
                text2 = "1";
            }
            if (this.comcycle.SelectedItem.ToString() == "每月")
            {
                text2 = "2";
            }
            // The day or weekday text is filled only for weekly and monthly cycles. Daily rules
            // store an empty backdate, which bind shows as the daily label.
            string text3 = "";
            if (text2 == "1" || text2 == "2")
            {
                text3 = this.comrule.SelectedItem.ToString();
            }
            string ruletype = "";
            if (this.comtasktype.SelectedItem.ToString() == "站点")
            {
                ruletype = "0";
            }
            if (this.comtasktype.SelectedItem.ToString() == "MySQL数据库")
            {
                ruletype = "1";
            }
            if (this.comtasktype.SelectedItem.ToString() == "MSSQL数据库")
            {
                ruletype = "3";
            }
            if (this.comtasktype.SelectedItem.ToString() == "站点+同名MySQL数据库")
            {
                ruletype = "2";
            }
            // Turns the time text into an hour string. "03:00" becomes "03", and removing zeros
            // gives "3". "10" and "20" are kept whole because removing zeros would damage them.
            // Hours like "12" and "23" have no zero to remove. "00:00" becomes an empty string.
            string text4 = this.comtime.SelectedItem.ToString();
            text4 = text4.Substring(0, text4.LastIndexOf(':'));
            if (text4 != "10" && text4 != "20")
            {
                text4 = text4.Replace("0", "");
            }
            // Stored as backtype. bind treats "baklocal" as local and every other value as cloud.
            string text5 = this.rdbaklocal.Checked ? "baklocal" : "bakcloud";
            if (this.rdbaklocal.Checked)
            {
                try
                {
                    if (this.txtpath.Text.Trim() == "")
                    {
                        WaitFormService.Close();
                        ShowMsg showMsg = new ShowMsg("请选择您要保存备份文件的地址", "温馨提示", false, false);
                        showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
                        showMsg.ShowDialog();
                        return;
                    }
                    // The selection is split on commas, and each piece becomes its own rule with
                    // the same cycle, day, hour, target and path.
                    string[] array = text.Split(',');
                    string[] array2 = array;
                    for (int i = 0; i < array2.Length; i++)
                    {
                        string rulevalue = array2[i];
                        BLLNewBackRuleClass.AddNewBackRule(rulevalue, ruletype, text2, text5, this.txtpath.Text.Trim(), text3.Trim(), text4);
                    }
                    // The "autostartservices" service is stopped and started after the rules are
                    // written. Any failure of this restart is ignored.
                    try
                    {
                        string[] array3 = new string[]
                        {
                            "net stop \"autostartservices\"",
                            "net start \"autostartservices\""
                        };
                        PublicClass.Cmd(array3);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    PublicClass.log(ex.ToString());
                }
            }
            else
            {
                //备份到云碟
                string text6 = GetSysClass.readBindUser();
                // The bound account is checked again here. The cloud rule still stores the local
                // path text, which is trimmed the same way as for local rules.
                if (!string.IsNullOrEmpty(text6))
                {
                    string[] array = text.Split(',');
                    string[] array2 = array;
                    for (int i = 0; i < array2.Length; i++)
                    {
                        string rulevalue = array2[i];
                        BLLNewBackRuleClass.AddNewBackRule(rulevalue, ruletype, text2, text5, this.txtpath.Text.Trim(), text3.Trim(), text4);
                    }
                    try
                    {
                        string[] array3 = new string[]
                        {
                        "net stop \"autostartservices\"",
                        "net start \"autostartservices\""
                        };
                        PublicClass.Cmd(array3);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    WaitFormService.Close();
                    ShowMsg showMsg = new ShowMsg("请先登录账号", "温馨提示", false, false);
                    showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
                    showMsg.ShowDialog();
                    return;
                }
            }
            // The list reloads on the saved cycle code. bind also moves the tab highlight to
            // match.
            WaitFormService.Close();
            this.bind(text2);
            ShowMsg showMsg2 = new ShowMsg("设置定时频率完成", "温馨提示", false, false);
            showMsg2.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg2);
            showMsg2.ShowDialog();
        }

        /// <summary>
        /// Runs a backup at once for the current selection. The cloud target needs a bound account
        /// and the selection must not be empty. The task type then chooses local zips, a MySQL
        /// dump, an MSSQL .bak file, or a site plus its MySQL database. For the cloud target,
        /// uploads go through bakSite, PLBakMySQLCloud or the inline MSSQL path.
        /// </summary>
        private void btnbak_Click(object sender, EventArgs e)
        {
            if (this.rdcloud.Checked)
            {
                string text = GetSysClass.readBindUser();
                if (text == "")
                {
                    ShowMsg showMsg = new ShowMsg("请先登录示例云账号！", "温馨提示", false, false);
                    showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
                    showMsg.ShowDialog();
                    return;
                }
            }
            string text2 = this.txtselectsite.Text;
            if (text2 == "" || text2 == null)
            {
                ShowMsg showMsg2 = new ShowMsg("请选择要备份的数据", "温馨提示", false, false);
                showMsg2.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg2);
                showMsg2.ShowDialog();
                return;
            }
            // The same text-to-code mapping as in btnbrowser_Click and btnsaverule_Click.
            string text4 = "";
            if (this.comtasktype.SelectedItem.ToString() == "站点")
            {
                text4 = "0";
            }
            if (this.comtasktype.SelectedItem.ToString() == "MySQL数据库")
            {
                text4 = "1";
            }
            if (this.comtasktype.SelectedItem.ToString() == "MSSQL数据库")
            {
                text4 = "3";
            }
            if (this.comtasktype.SelectedItem.ToString() == "站点+同名MySQL数据库")
            {
                text4 = "2";
            }
            WaitFormService.Show();
            WaitFormService.SetText("开始执行备份....");
            if (this.rdbaklocal.Checked)
            {
                if (this.txtpath.Text.Trim() == "")
                {
                    WaitFormService.Close();
                    ShowMsg showMsg3 = new ShowMsg("请选择您要保存备份文件的地址", "温馨提示", false, false);
                    showMsg3.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg3);
                    showMsg3.ShowDialog();
                }
                else
                {
                    // Each site is looked up by name. An existing site folder is zipped to
                    // "<path>\<name>-yyyyMMddHHmm.zip". A missing folder is skipped without a log
                    // entry, and an unknown name is logged. The success message is shown either
                    // way.
                    if (text4 == "0")
                    {
                        PublicClass.setClick(2, 9);
                        string[] array = text2.Split(new char[]
                        {
                            ','
                        });
                        string[] array2 = array;
                        for (int i = 0; i < array2.Length; i++)
                        {
                            string sitename = array2[i];
                            Model.T_Site siteBySName = BLLSiteClass.GetSiteBySName(sitename);
                            if (siteBySName != null)
                            {
                                string sitepath = siteBySName.sitepath;
                                if (Directory.Exists(sitepath))
                                {
                                    try
                                    {
                                        DateTime now = DateTime.Now;
                                        string text5 = sitename + now.ToString("-yyyyMMddHHmm") + ".zip";
                                        string text6 = this.txtpath.Text.Trim() + "\\" + text5;
                                        ZipClass.Zip(sitepath, text6);
                                    }
                                    catch (Exception ex)
                                    {
                                        PublicClass.log(ex.Message.ToString());
                                    }
                                    finally
                                    {
                                        // The finally block closes the wait form after the first
                                        // zip that runs. Any later sites in the loop continue
                                        // without it.
                                        WaitFormService.Close();
                                    }
                                }
                            }
                            else
                            {
                                PublicClass.log("备份站点异常，站点文件不存在！");
                            }
                        }
                        ShowMsg showMsg4 = new ShowMsg("备份成功！", "温馨提示", false, false);
                        showMsg4.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg4);
                        showMsg4.ShowDialog();
                    }
                    else if (text4 == "1")
                    {
                        // The MySQL root password comes from the sys_root setting. When it is
                        // empty no dump runs, yet the success message is still shown.
                        string password = BLLSystemSetClass.GetEntityByID("sys1001").sys_root;
                        if (!string.IsNullOrEmpty(password))
                        {
                            string[] array3 = text2.Split(new char[]
                            {
                                ','
                            });
                            for (int j = 0; j < array3.Length; j++)
                            {
                                string db = array3[j];
                                // Each database is dumped as user "root" into the path text,
                                // passed untrimmed.
                                BackSiteAndDBClass.BakMySQLLocal("root", password, db, this.txtpath.Text);
                            }
                        }
                        WaitFormService.Close();
                        ShowMsg showMsg5 = new ShowMsg("备份成功！", "温馨提示", false, false);
                        showMsg5.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg5);
                        showMsg5.ShowDialog();
                    }
                    else if (text4 == "3")
                    {
                        // Each MSSQL database is written to "<path>\<name>-yyyyMMddHHmmss.bak".
                        // The seconds in the stamp are not part of the site zip names.
                        string[] array4 = text2.Split(new char[]
                        {
                            ','
                        });
                        for (int k = 0; k < array4.Length; k++)
                        {
                            string text7 = array4[k] + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            string sbackPath = this.txtpath.Text.Trim() + "\\" + text7 + ".bak";
                            BackSiteAndDBClass.BakMSSQLLocal(array4[k], sbackPath);
                        }
                        WaitFormService.Close();
                        ShowMsg showMsg6 = new ShowMsg("备份成功！", "温馨提示", false, false);
                        showMsg6.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg6);
                        showMsg6.ShowDialog();
                    }
                    else if (text4 == "2")
                    {
                        // For the combined type, each site is zipped like the site-only branch. A
                        // MySQL database with the same name as the site is then dumped next to the
                        // zip, only when the site folder exists and sys_root is set.
                        string[] array5 = text2.Split(new char[]
                        {
                            ','
                        });
                        for (int l = 0; l < array5.Length; l++)
                        {
                            Model.T_Site siteBySName = BLLSiteClass.GetSiteBySName(array5[l]);
                            if (siteBySName != null)
                            {
                                string sitepath = siteBySName.sitepath;
                                if (Directory.Exists(sitepath))
                                {
                                    DateTime now2 = DateTime.Now;
                                    string text8 = array5[l] + now2.ToString("-yyyyMMddHHmm") + ".zip";
                                    string text9 = this.txtpath.Text.Trim() + "\\" + text8;
                                    ZipClass.Zip(sitepath, text9);
                                    string password2 = BLLSystemSetClass.GetEntityByID("sys1001").sys_root;
                                    if (!string.IsNullOrEmpty(password2))
                                    {
                                        BackSiteAndDBClass.BakMySQLLocal("root", password2, array5[l], this.txtpath.Text);
                                    }
                                }
                            }
                            else
                            {
                                PublicClass.log("备份站点异常，站点文件不存在！");
                            }
                        }
                        WaitFormService.Close();
                        ShowMsg showMsg7 = new ShowMsg("备份成功！", "温馨提示", false, false);
                        showMsg7.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg7);
                        showMsg7.ShowDialog();
                    }
                }
            }
            else
            {
                string mSG = "";
                // The cloud branch also needs a non-empty path text, and shows the same prompt as
                // the local branch when it is empty.
                if (this.txtpath.Text.Trim() == "")
                {
                    WaitFormService.Close();
                    ShowMsg showMsg8 = new ShowMsg("请选择您要保存备份文件的地址", "温馨提示", false, false);
                    showMsg8.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg8);
                    showMsg8.ShowDialog();
                }
                else
                {
                    if (text4 == "0")
                    {
                        // bakSite receives the whole comma-separated list, an empty password and
                        // no paths.
                        bakSite(text2, "", null);
                    }
                    else if (text4 == "1")
                    {
                        PLBakMySQLCloud(text2);
                    }
                    else if (text4 == "2")
                    {
                        // The combined type queues the MySQL uploads first and then the site
                        // upload.
                        PLBakMySQLCloud(text2);
                        bakSite(text2, "", null);
                    }
                    else if (text4 == "3")
                    {
                        mSG = "备份成功！";
                        string username = "";
                        string mobileKey = "";
                        string secretKey = "";
                        string bucket = "";
                        // The bound-user string is split on ';' into user name, key and secret.
                        // These are used to get the bucket name from CloudUtil.webBackup.
                        string text10 = GetSysClass.readBindUser();
                        string[] array6 = text10.Split(new char[]
                        {
                            ';'
                        });
                        if (array6 != null)
                        {
                            username = array6[0];
                            mobileKey = array6[1];
                            secretKey = array6[2];
                            bucket = CloudUtil.webBackup(username, mobileKey, secretKey);
                            // MSSQL backups are first written to a fixed local folder. Each is
                            // then zipped with a timestamp and uploaded into a cloud folder named
                            // after the database.
                            string text11 = "C:\\Backup";
                            if (!string.IsNullOrEmpty(bucket))
                            {
                                string[] array7 = text2.Split(new char[]
                                {
                                    ','
                                });
                                for (int i = 0; i < array7.Length; i++)
                                {
                                    string text12 = text11 + "\\" + array7[i] + ".bak";
                                    // Only a database whose local .bak step returns true is zipped
                                    // and uploaded. Failures add no message of their own.
                                    bool flag = BackSiteAndDBClass.BakMSSQLLocal(array7[i], text12);
                                    if (flag)
                                    {
                                        string text13 = array7[i] + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                        string text14 = text13 + ".zip";
                                        string text15 = text11 + "\\" + text14;
                                        ZipClass.Zip(text12, text15);
                                        string text16 = array7[i] + "数据库备份";
                                        CloudUtil.createFolder(username, mobileKey, bucket, text16, "");
                                        string text17 = CloudUtil.uploadFileNoGetUrl(username, mobileKey, bucket, text15, text14, text16);
                                        // A non-empty result from the upload counts as success,
                                        // and both temporary files are then deleted. A failure to
                                        // delete is logged without changing the message.
                                        if (!string.IsNullOrEmpty(text17))
                                        {
                                            try
                                            {
                                                if (File.Exists(text12))
                                                {
                                                    GC.Collect();
                                                    File.Delete(text12);
                                                }
                                                if (File.Exists(text15))
                                                {
                                                    File.Delete(text15);
                                                }
                                            }
                                            catch (Exception ex2)
                                            {
                                                PublicClass.log("删除数据库备份临时文件失败：" + ex2.Message.ToString());
                                            }
                                            PublicClass.log("数据库备份成功!");
                                            // The message is overwritten for each database, so the
                                            // dialog reports only the outcome of the last one that
                                            // got past the .bak step.
                                            mSG = "数据库备份成功！";
                                        }
                                        else
                                        {
                                            PublicClass.log("用户云储存信息获取失败!");
                                            mSG = "用户云储存信息获取失败！";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                mSG = "获取存储空间失败！";
                            }
                        }
                        WaitFormService.Close();
                        ShowMsg showMsg9 = new ShowMsg(mSG, "温馨提示", false, false);
                        showMsg9.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg9);
                        showMsg9.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Queues a cloud upload for each comma-separated database, using the root password from
        /// sys_root. It returns true even when that password is empty and nothing is queued. It
        /// returns false only when an exception escapes.
        /// </summary>
        public bool PLBakMySQLCloud(string dbList)
        {
            bool result;
            try
            {
                string sys_root = BLLSystemSetClass.GetEntityByID("sys1001").sys_root;
                if (!string.IsNullOrEmpty(sys_root))
                {
                    string[] array = dbList.Split(new char[]
                    {
                        ','
                    });
                    for (int i = 0; i < array.Length; i++)
                    {
                        string db = array[i];
                        // Type 2 and the "duo" marker are passed to bakSQLToCloud.
                        this.bakSQLToCloud("root", 2, sys_root, db, "duo");
                    }
                }
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Opens a non-modal upload window for one data source once the cloud account checks out.
        /// The result of GetSysClass.UserIsExists picks the branch: the success text uploads, the
        /// failure text asks for a new login, and any other value reports a timeout.
        /// </summary>
        public void bakSQLToCloud(string name, int type, string pwd, string db, string bkt)
        {
            string text = GetSysClass.UserIsExists();
            if (text == "验证成功")
            {
                // The click code 14 is used only when both credentials are empty. PLBakMySQLCloud
                // always passes "root", so calls from it take code 19.
                if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(pwd))
                {
                    PublicClass.setClick(2, 14);
                }
                else
                {
                    PublicClass.setClick(2, 19);
                }
                string[] dataSources = new string[]
                {
                    db
                };
                string[] file = null;
                // With "duo", a one-element marker array is passed to frmUpload as its file list.
                // Otherwise the list is null.
                if (bkt == "duo")
                {
                    file = new string[]
                    {
                        "Don't Window"
                    };
                }
                frmUpload frmUpload = new frmUpload(dataSources, file, type, name, pwd);
                frmUpload.Show();
                return;
            }
            if (text == "验证失败")
            {
                MessageBox.Show("请单击用户名重新登录");
                return;
            }
            MessageBox.Show("请求云存储超时");
        }

        /// <summary>
        /// Opens the upload window for sites, given as a comma-separated list of names. The source
        /// array stays null when no paths are given, as with both calls from btnbak_Click. The full
        /// name string is also passed on as is.
        /// </summary>
        public static void bakSite(string sitename, string pwd, string sitepath)
        {
            PublicClass.setClick(2, 9);
            string[] source = null;
            if (!string.IsNullOrEmpty(sitepath))
            {
                source = sitepath.Split(new char[]
                {
                    ','
                });
            }
            string[] names = sitename.Split(new char[]
            {
                ','
            });
            string text = GetSysClass.UserIsExists();
            // The wait form is closed before the account check, so no branch below leaves it open.
            WaitFormService.Close();
            frmUpload frmUpload;
            if (text == "验证成功")
            {
                frmUpload = new frmUpload(source, names, 1, sitename, pwd);
                frmUpload.Show();
                return;
            }
            if (text == "验证失败")
            {
                MessageBox.Show("请单击用户名重新登录");
                return;
            }
            MessageBox.Show("请求云存储超时");
        }

        /// <summary>
        /// Restarts the rule service on demand. A result of "0" is shown as the success text, and
        /// any other result is shown as returned.
        /// </summary>
        private void labretask_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在重启服务....");
            string text = this.RestartSiteRule();
            WaitFormService.Close();
            text = ((text == "0") ? "服务重启成功！" : text);
            ShowMsg showMsg = new ShowMsg(text, "温馨提示", false, false);
            showMsg.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, showMsg);
            showMsg.ShowDialog();
        }

        /// <summary>
        /// Returns "0" or an exception message. The inner catch absorbs any exception from
        /// PublicClass.Cmd, so only a failure outside that call could reach the outer handler.
        /// </summary>
        public string RestartSiteRule()
        {
            string result;
            try
            {
                try
                {
                    string[] array = new string[]
                    {
                        "net stop \"autostartservices\"",
                        "net start \"autostartservices\""
                    };
                    PublicClass.Cmd(array);
                }
                catch
                {
                }
                result = "0";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing from managed code. The base
            // class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.labretask = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnday = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnweek = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnmonth = new System.Windows.Forms.Button();
            this.dgvbaklist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtselectsite = new System.Windows.Forms.TextBox();
            this.labselectsite = new System.Windows.Forms.Label();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.comcycle = new System.Windows.Forms.ComboBox();
            this.labcycle = new System.Windows.Forms.Label();
            this.comtime = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdbaklocal = new System.Windows.Forms.RadioButton();
            this.rdcloud = new System.Windows.Forms.RadioButton();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.btnliulan = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnsaverule = new System.Windows.Forms.Button();
            this.btnbak = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labtasktype = new System.Windows.Forms.Label();
            this.comtasktype = new System.Windows.Forms.ComboBox();
            this.comrule = new System.Windows.Forms.ComboBox();
            this.title2 = new NewSetup.Title();
            this.title1 = new NewSetup.Title();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbaklist)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labretask
            // 
            this.labretask.AutoSize = true;
            this.labretask.Font = new System.Drawing.Font("新宋体", 9F);
            this.labretask.ForeColor = System.Drawing.Color.FromArgb(0, 0, 51);
            this.labretask.Location = new System.Drawing.Point(513, 15);
            this.labretask.Name = "labretask";
            this.labretask.Size = new System.Drawing.Size(101, 12);
            this.labretask.TabIndex = 1;
            this.labretask.Text = "重启备份规则进程";
            this.labretask.Click += new System.EventHandler(this.labretask_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(0, 157, 224);
            this.pictureBox1.Location = new System.Drawing.Point(12, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(106, 22);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnday
            // 
            this.btnday.FlatAppearance.BorderSize = 0;
            this.btnday.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnday.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnday.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnday.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnday.Location = new System.Drawing.Point(12, 48);
            this.btnday.Name = "btnday";
            this.btnday.Size = new System.Drawing.Size(106, 25);
            this.btnday.TabIndex = 3;
            this.btnday.Text = "按天备份数据";
            this.btnday.UseVisualStyleBackColor = true;
            this.btnday.Click += new System.EventHandler(this.btnday_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.pictureBox2.Location = new System.Drawing.Point(118, 52);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(106, 22);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // btnweek
            // 
            this.btnweek.FlatAppearance.BorderSize = 0;
            this.btnweek.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnweek.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnweek.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnweek.Location = new System.Drawing.Point(118, 48);
            this.btnweek.Name = "btnweek";
            this.btnweek.Size = new System.Drawing.Size(106, 25);
            this.btnweek.TabIndex = 3;
            this.btnweek.Text = "按周备份数据";
            this.btnweek.UseVisualStyleBackColor = true;
            this.btnweek.Click += new System.EventHandler(this.btnweek_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.pictureBox3.Location = new System.Drawing.Point(224, 52);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(106, 22);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // btnmonth
            // 
            this.btnmonth.FlatAppearance.BorderSize = 0;
            this.btnmonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnmonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.btnmonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmonth.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnmonth.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnmonth.Location = new System.Drawing.Point(224, 48);
            this.btnmonth.Name = "btnmonth";
            this.btnmonth.Size = new System.Drawing.Size(106, 25);
            this.btnmonth.TabIndex = 3;
            this.btnmonth.Text = "按月备份数据";
            this.btnmonth.UseVisualStyleBackColor = true;
            this.btnmonth.Click += new System.EventHandler(this.btnmonth_Click);
            // 
            // dgvbaklist
            // 
            this.dgvbaklist.AllowUserToAddRows = false;
            this.dgvbaklist.AllowUserToDeleteRows = false;
            this.dgvbaklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvbaklist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvbaklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvbaklist.ColumnHeadersHeight = 25;
            this.dgvbaklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvbaklist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvbaklist.Location = new System.Drawing.Point(12, 74);
            this.dgvbaklist.MultiSelect = false;
            this.dgvbaklist.Name = "dgvbaklist";
            this.dgvbaklist.RowTemplate.Height = 23;
            this.dgvbaklist.Size = new System.Drawing.Size(666, 126);
            this.dgvbaklist.TabIndex = 4;
            this.dgvbaklist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "任务名称";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "频率";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "时间";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "备份到";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "修改规则";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "移除";
            this.Column7.Name = "Column7";
            // 
            // txtselectsite
            // 
            this.txtselectsite.BackColor = System.Drawing.Color.White;
            this.txtselectsite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtselectsite.Enabled = false;
            this.txtselectsite.Font = new System.Drawing.Font("新宋体", 13F);
            this.txtselectsite.Location = new System.Drawing.Point(159, 275);
            this.txtselectsite.Name = "txtselectsite";
            this.txtselectsite.Size = new System.Drawing.Size(339, 27);
            this.txtselectsite.TabIndex = 6;
            // 
            // labselectsite
            // 
            this.labselectsite.AutoSize = true;
            this.labselectsite.Font = new System.Drawing.Font("新宋体", 10F);
            this.labselectsite.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labselectsite.Location = new System.Drawing.Point(74, 280);
            this.labselectsite.Name = "labselectsite";
            this.labselectsite.Size = new System.Drawing.Size(77, 14);
            this.labselectsite.TabIndex = 7;
            this.labselectsite.Text = "任务数据：";
            // 
            // btnbrowser
            // 
            this.btnbrowser.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbrowser.FlatAppearance.BorderSize = 0;
            this.btnbrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbrowser.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnbrowser.ForeColor = System.Drawing.Color.White;
            this.btnbrowser.Location = new System.Drawing.Point(504, 275);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(37, 30);
            this.btnbrowser.TabIndex = 8;
            this.btnbrowser.Text = "+";
            this.btnbrowser.UseVisualStyleBackColor = false;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // comcycle
            // 
            this.comcycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comcycle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comcycle.Font = new System.Drawing.Font("新宋体", 10F);
            this.comcycle.FormattingEnabled = true;
            this.comcycle.Items.AddRange(new object[] {
            "每天",
            "每周",
            "每月"});
            this.comcycle.Location = new System.Drawing.Point(157, 318);
            this.comcycle.Name = "comcycle";
            this.comcycle.Size = new System.Drawing.Size(121, 21);
            this.comcycle.TabIndex = 9;
            this.comcycle.SelectedIndexChanged += new System.EventHandler(this.comcycle_SelectedIndexChanged);
            // 
            // labcycle
            // 
            this.labcycle.AutoSize = true;
            this.labcycle.Font = new System.Drawing.Font("新宋体", 10F);
            this.labcycle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labcycle.Location = new System.Drawing.Point(74, 325);
            this.labcycle.Name = "labcycle";
            this.labcycle.Size = new System.Drawing.Size(77, 14);
            this.labcycle.TabIndex = 7;
            this.labcycle.Text = "备份周期：";
            // 
            // comtime
            // 
            this.comtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comtime.Font = new System.Drawing.Font("新宋体", 10F);
            this.comtime.FormattingEnabled = true;
            this.comtime.Items.AddRange(new object[] {
            "01:00",
            "02:00",
            "03:00",
            "04:00",
            "05:00",
            "06:00",
            "07:00",
            "08:00",
            "09:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00",
            "00:00"});
            this.comtime.Location = new System.Drawing.Point(420, 318);
            this.comtime.Name = "comtime";
            this.comtime.Size = new System.Drawing.Size(121, 21);
            this.comtime.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("新宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label5.Location = new System.Drawing.Point(87, 362);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "备份到：";
            // 
            // rdbaklocal
            // 
            this.rdbaklocal.AutoSize = true;
            this.rdbaklocal.Checked = true;
            this.rdbaklocal.Font = new System.Drawing.Font("新宋体", 9F);
            this.rdbaklocal.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.rdbaklocal.Location = new System.Drawing.Point(3, 3);
            this.rdbaklocal.Name = "rdbaklocal";
            this.rdbaklocal.Size = new System.Drawing.Size(83, 16);
            this.rdbaklocal.TabIndex = 10;
            this.rdbaklocal.TabStop = true;
            this.rdbaklocal.Text = "备份到本地";
            this.rdbaklocal.UseVisualStyleBackColor = true;
            this.rdbaklocal.CheckedChanged += new System.EventHandler(this.rdbaklocal_CheckedChanged);
            // 
            // rdcloud
            // 
            this.rdcloud.AutoSize = true;
            this.rdcloud.Font = new System.Drawing.Font("新宋体", 9F);
            this.rdcloud.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.rdcloud.Location = new System.Drawing.Point(3, 23);
            this.rdcloud.Name = "rdcloud";
            this.rdcloud.Size = new System.Drawing.Size(95, 16);
            this.rdcloud.TabIndex = 10;
            this.rdcloud.Text = "备份到云存储";
            this.rdcloud.UseVisualStyleBackColor = true;
            this.rdcloud.CheckedChanged += new System.EventHandler(this.rdbaklocal_CheckedChanged);
            // 
            // txtpath
            // 
            this.txtpath.BackColor = System.Drawing.Color.White;
            this.txtpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpath.Enabled = false;
            this.txtpath.Font = new System.Drawing.Font("新宋体", 10F);
            this.txtpath.Location = new System.Drawing.Point(267, 360);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(212, 23);
            this.txtpath.TabIndex = 6;
            // 
            // btnliulan
            // 
            this.btnliulan.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnliulan.FlatAppearance.BorderSize = 0;
            this.btnliulan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnliulan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnliulan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnliulan.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnliulan.ForeColor = System.Drawing.Color.White;
            this.btnliulan.Location = new System.Drawing.Point(485, 359);
            this.btnliulan.Name = "btnliulan";
            this.btnliulan.Size = new System.Drawing.Size(49, 27);
            this.btnliulan.TabIndex = 8;
            this.btnliulan.Text = "浏览";
            this.btnliulan.UseVisualStyleBackColor = false;
            this.btnliulan.Click += new System.EventHandler(this.btnliulan_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbaklocal);
            this.panel1.Controls.Add(this.rdcloud);
            this.panel1.Location = new System.Drawing.Point(159, 358);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 47);
            this.panel1.TabIndex = 11;
            // 
            // btnsaverule
            // 
            this.btnsaverule.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnsaverule.FlatAppearance.BorderSize = 0;
            this.btnsaverule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnsaverule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnsaverule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsaverule.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnsaverule.ForeColor = System.Drawing.Color.White;
            this.btnsaverule.Location = new System.Drawing.Point(146, 413);
            this.btnsaverule.Name = "btnsaverule";
            this.btnsaverule.Size = new System.Drawing.Size(120, 33);
            this.btnsaverule.TabIndex = 13;
            this.btnsaverule.Text = "保存规则";
            this.btnsaverule.UseVisualStyleBackColor = false;
            this.btnsaverule.Click += new System.EventHandler(this.btnsaverule_Click);
            // 
            // btnbak
            // 
            this.btnbak.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbak.FlatAppearance.BorderSize = 0;
            this.btnbak.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbak.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 117, 214);
            this.btnbak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbak.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnbak.ForeColor = System.Drawing.Color.White;
            this.btnbak.Location = new System.Drawing.Point(359, 413);
            this.btnbak.Name = "btnbak";
            this.btnbak.Size = new System.Drawing.Size(120, 33);
            this.btnbak.TabIndex = 13;
            this.btnbak.Text = "立即备份";
            this.btnbak.UseVisualStyleBackColor = false;
            this.btnbak.Click += new System.EventHandler(this.btnbak_Click);
            // 
            // labtasktype
            // 
            this.labtasktype.AutoSize = true;
            this.labtasktype.Font = new System.Drawing.Font("新宋体", 10F);
            this.labtasktype.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labtasktype.Location = new System.Drawing.Point(74, 244);
            this.labtasktype.Name = "labtasktype";
            this.labtasktype.Size = new System.Drawing.Size(77, 14);
            this.labtasktype.TabIndex = 7;
            this.labtasktype.Text = "任务类型：";
            // 
            // comtasktype
            // 
            this.comtasktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comtasktype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comtasktype.Font = new System.Drawing.Font("新宋体", 10F);
            this.comtasktype.FormattingEnabled = true;
            this.comtasktype.Items.AddRange(new object[] {
            "站点",
            "MySQL数据库",
            "MSSQL数据库",
            "站点+同名MySQL数据库"});
            this.comtasktype.Location = new System.Drawing.Point(159, 241);
            this.comtasktype.Name = "comtasktype";
            this.comtasktype.Size = new System.Drawing.Size(148, 21);
            this.comtasktype.TabIndex = 9;
            this.comtasktype.SelectedIndexChanged += new System.EventHandler(this.comtasktype_SelectedIndexChanged);
            // 
            // comrule
            // 
            this.comrule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comrule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comrule.Font = new System.Drawing.Font("新宋体", 10F);
            this.comrule.FormattingEnabled = true;
            this.comrule.Location = new System.Drawing.Point(284, 318);
            this.comrule.Name = "comrule";
            this.comrule.Size = new System.Drawing.Size(121, 21);
            this.comrule.TabIndex = 9;
            this.comrule.Visible = false;
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(12, 206);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(106, 26);
            this.title2.TabIndex = 5;
            this.title2.title = "添加备份规则";
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(12, 15);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(105, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "备份规则列表";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(124, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(449, 12);
            this.label9.TabIndex = 74;
            this.label9.Text = "注：备份数据至云存储时，建议备份数据一次不要大于1G，否者无法保证备份完整。";
            // 
            // QuickBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(229, 234, 248);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnbak);
            this.Controls.Add(this.btnsaverule);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comtime);
            this.Controls.Add(this.comtasktype);
            this.Controls.Add(this.comrule);
            this.Controls.Add(this.comcycle);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labcycle);
            this.Controls.Add(this.btnliulan);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.labtasktype);
            this.Controls.Add(this.labselectsite);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.txtselectsite);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.dgvbaklist);
            this.Controls.Add(this.btnmonth);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.btnweek);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnday);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labretask);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QuickBack";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.QuickBack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbaklist)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
