/*
 * Edits one backup rule (t_newbackrule) with the choices of QuickBack's "添加备份规则" panel:
 * cycle (每天/每周/每月 with the weekday or day of month), hour, and local folder or cloud storage.
 * The rule's target and type stay as they are. Saving stores the rule in QuickBack's format
 * (backfre 0/1/2, backtime the hour without a leading zero, backtype baklocal/bakcloud), restarts
 * the autostartservices service that runs the rules, and returns DialogResult.OK.
 */
using BLL;
using Common;
using Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class ModBackRule : Form
    {
        /// <summary>
        /// Loaded once in the constructor; on save its id, rulevalue and nfspath go back unchanged,
        /// so only the cycle, day, hour and destination change.
        /// </summary>
        private T_NewBackRule rule;

        public ModBackRule(string ruleid)
        {
            InitializeComponent();
            // Fills the hour list before SelectedIndex is set below, so index h is the hour h
            // (index 8 shows "08:00").
            for (int h = 0; h < 24; h++)
            {
                comtime.Items.Add(h.ToString("00") + ":00");
            }
            rule = BLLNewBackRuleClass.GetNewBackRuleByID(ruleid);
            txtvalue.Text = rule.rulevalue;
            // backfre "1" selects 每周 and "2" selects 每月; anything else, including "0", empty or
            // null, falls back to 每天. Moving off the designer's -1 fires
            // comcycle_SelectedIndexChanged, which fills comrule, so the Contains check below has
            // items to search.
            comcycle.SelectedIndex = rule.backfre == "1" ? 1 : rule.backfre == "2" ? 2 : 0;
            // backdate must equal an item's text exactly, such as "周三" or "15日"; otherwise the
            // first item, chosen by the handler, stays selected.
            if (comrule.Items.Contains(rule.backdate))
            {
                comrule.SelectedItem = rule.backdate;
            }
            int hour;
            // A failed parse leaves hour at 0, so an empty or non-numeric backtime shows 00:00; %
            // 24 wraps larger values, so "25" shows 01:00.
            int.TryParse(rule.backtime, out hour);
            comtime.SelectedIndex = hour % 24;
            // Checking rdcloud unchecks rdbaklocal, and the shared handler then hides the path box
            // and the browse button.
            rdcloud.Checked = rule.backtype == "bakcloud";
            txtpath.Text = rule.backto;
        }

        /// <summary>
        /// Rebuilds comrule for the chosen cycle: no items for daily, seven weekdays for weekly, 1日
        /// to 28日 for monthly. It hides comrule when it is empty and otherwise selects the first
        /// item, so a non-daily cycle always has a SelectedItem when saving.
        /// </summary>
        private void comcycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            comrule.Items.Clear();
            if (comcycle.SelectedIndex == 1)
            {
                comrule.Items.AddRange(new object[] { "周一", "周二", "周三", "周四", "周五", "周六", "周日" });
            }
            else if (comcycle.SelectedIndex == 2)
            {
                for (int d = 1; d <= 28; d++)
                {
                    comrule.Items.Add(d + "日");
                }
            }
            comrule.Visible = comrule.Items.Count > 0;
            if (comrule.Items.Count > 0)
            {
                comrule.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler; the path controls follow rdbaklocal.
        /// </summary>
        private void rdbaklocal_CheckedChanged(object sender, EventArgs e)
        {
            txtpath.Visible = rdbaklocal.Checked;
            btnliulan.Visible = rdbaklocal.Checked;
        }

        private void btnliulan_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Adds a trailing backslash where one is missing: "D:\bak" becomes "D:\bak\",
                // while a drive root "D:\" stays as it is.
                txtpath.Text = folderBrowserDialog1.SelectedPath.EndsWith("\\") ? folderBrowserDialog1.SelectedPath : (folderBrowserDialog1.SelectedPath + "\\");
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            if (rdbaklocal.Checked && txtpath.Text.Trim() == "")
            {
                showmsg("请选择您要保存备份文件的地址");
                return;
            }
            if (rdcloud.Checked && GetSysClass.readBindUser() == "")
            {
                showmsg("请先登录账号");
                return;
            }
            // Daily rules store an empty backdate; the others store the item text, such as "周一" or
            // "5日".
            string backdate = comcycle.SelectedIndex == 0 ? "" : comrule.SelectedItem.ToString();
            string backtype = rdbaklocal.Checked ? "baklocal" : "bakcloud";
            // backfre is the cycle index ("0", "1" or "2"), and backtime is the hour index without
            // padding, so 08:00 is stored as "8". txtpath is stored even for cloud rules. A result
            // of 0 or less counts as failure.
            if (BLLNewBackRuleClass.ModifyNewBackRule(rule.id, rule.rulevalue, backtype, comcycle.SelectedIndex.ToString(), txtpath.Text.Trim(), backdate, comtime.SelectedIndex.ToString(), rule.nfspath) <= 0)
            {
                showmsg("修改备份规则失败");
                return;
            }
            try
            {
                // Errors from the restart are swallowed, so once the rule is saved the dialog
                // still returns OK.
                PublicClass.Cmd(new string[] { "net stop \"autostartservices\"", "net start \"autostartservices\"" });
            }
            catch
            {
            }
            DialogResult = DialogResult.OK;
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            // Places the message box with SiteManage.GetFormPoint, relative to this form.
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
        }

        #region 窗体移动
        private Point mouseOff;
        private bool leftFlag;

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated press point; panel1 sits at the form's origin and the form
                // has no border, so these are form coordinates. Pressing at (10,5) with the cursor
                // at (500,300) puts the form at (490,295), keeping the grabbed point under the
                // cursor.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later moves over panel1 no longer shift the form.
            leftFlag = false;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            // White text while hovering; MouseLeave restores the blue.
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }
        #endregion
    }
}
