/*
 * Edits the shared expiry-reminder e-mail settings and stores them through an EmailClass instance.
 * On load, if both EmailXml.xml and EmailXml.html exist beside the executable, a '＃'-separated
 * settings string and the HTML body are read back into the controls. On save, BuildMessage
 * validates the sender fields, turns the radio buttons and time picker into short strings and
 * passes everything to crtEmailXml, and BtnOK_Click shows the text that call returns. The port box
 * and its labels are hidden, so the port saved is whatever Load put there, or an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NewSetup.EmailClassFile;

namespace NewSetup.websit
{
    public class MailTemp : Form
    {
        private Label label17;
        private Label label8;
        private TextBox textport;
        private Label label16;
        private Label label15;
        private TextBox txtsmtp;
        private Label label14;
        private Label label13;
        private TextBox txTitle;
        private Label label12;
        private Panel panel1;
        private DateTimePicker dtptime;
        private Label label11;
        private LinkLabel linkCode;
        private Label label9;
        private TextBox txtName;
        private Label label10;
        private Label label5;
        private Button BtnOK;
        private Label label1;
        private Label label4;
        private Label label7;
        private TextBox txtPwd;
        private Label label6;
        private RadioButton rbday7;
        private RadioButton rbday3;
        private RadioButton rbday1;
        private Label label3;
        private TextBox txtAddresser;
        private Label label2;
        private McDull.Windows.Forms.HTMLTextBox htmlTextBoxBody;
        private IContainer components = null;

        public MailTemp()
        {
            InitializeComponent();
        }
        private EmailClass hc = new EmailClass();
        /// <summary>
        /// Any result containing the success marker counts as saved and gets a fixed confirmation;
        /// every other string, whether a validation message or an exception text, is shown as it
        /// is.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            string outString = BuildMessage();
            if (outString.Contains("保存成功"))
            {
                MessageBox.Show("邮件模板保存成功！");
            }
            else
                MessageBox.Show(outString);
        }
        /// <summary>
        /// Returns a user-facing string instead of throwing: the first failed check returns its
        /// message at once, and any exception from parsing or saving is caught and its Message
        /// returned.
        /// </summary>
        public string BuildMessage()
        {
            string message = "";
            try
            {
                string Addressname = this.txtAddresser.Text.Trim();
                string Authorpwd = this.txtPwd.Text.Trim();
                string day = "3";
                // Checks run in the order empty address, address format, empty password, so only
                // the first problem is reported.
                if (string.IsNullOrEmpty(Addressname))
                {
                    message = "发件人邮箱不允许为空！";
                    return message;
                }
                if (!hc.IsEmail(Addressname))
                {
                    message = "您输入的邮箱格式不正确！";
                    return message;
                }
                if (string.IsNullOrEmpty(Authorpwd))
                {
                    message = "发件人邮箱密码不允许为空！";
                    return message;
                }
                // One of the three radio buttons is always checked, so the else branch means
                // rbday7 and yields "7".
                if (rbday1.Checked)
                {
                    day = "1";
                }
                else if (rbday3.Checked)
                {
                    day = "3";
                }
                else
                {
                    day = "7";
                }
                // The picker shows only HH:mm, so parsing its text gives today's date with that
                // time; only hour and minute are kept.
                DateTime parseTime = DateTime.Parse(dtptime.Text);
                string hour = parseTime.Hour.ToString();
                string minute = parseTime.Minute.ToString();
                // Parts are not zero-padded: 09:05 becomes "9:5", which Load later puts back into
                // the picker.
                string time = string.Format("{0}:{1}", hour, minute);
                string Name = txtName.Text.Trim();
                string Title = txTitle.Text.Trim();
                string smtp = txtsmtp.Text.Trim();
                string port = textport.Text.Trim();
                string items = htmlTextBoxBody.Text;
                // The body is passed along with the settings; Load reads it back separately
                // through readEmailHtml.
                message = hc.crtEmailXml(Addressname, Authorpwd, day, items, Name, time, Title, smtp, port);
            }
            catch (Exception ee)
            {
                return message = ee.Message;
            }
            return message;
        }
        private void MailTemp_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives the picker a starting value; its date part does not matter because only
                // hour and minute are ever used.
                this.dtptime.Text = "9099/9/9 10:10:10";
                // Both files must exist; if either is missing the form keeps its designer
                // defaults, including rbday3 checked.
                if (System.IO.File.Exists(Application.StartupPath + "\\EmailXml.xml") && System.IO.File.Exists(Application.StartupPath + "\\EmailXml.html"))
                {
                    string str = hc.readEmailXml();
                    // Fields by index: 0 sender, 1 password, 2 lead days, 3 display name, 4 send
                    // time, 5 subject, 6 SMTP server, 7 port. With fewer than eight parts an index
                    // throws, and the empty catch leaves the fields already filled as they are.
                    string[] strs = str.Split('＃');
                    txtAddresser.Text = strs[0];
                    txtPwd.Text = strs[1];
                    string day = strs[2];
                    txtName.Text = strs[3];
                    txTitle.Text = strs[5];
                    txtsmtp.Text = strs[6];
                    textport.Text = strs[7];
                    // Any lead-day value other than "1" or "7" falls back to three days.
                    if (day == "1")
                    {
                        rbday1.Checked = true;
                    }
                    else if (day == "7")
                    {
                        rbday7.Checked = true;
                    }
                    else
                    {
                        rbday3.Checked = true;
                    }
                    // Rebuilds a full date-time string from the stored time: "9:5" gives "9099/9/9
                    // 9:5:10", and the picker shows 09:05.
                    this.dtptime.Text = string.Format("9099/9/9 {0}:10", strs[4].Trim());
                    string htmlFile = hc.readEmailHtml();
                    htmlTextBoxBody.Text = htmlFile;
                }
            }
            catch
            {
                // ignored
            }
        }
        private void linkCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened modally, so this form waits until the explanation window closes.
            using (CodeExplain codeExplain = new CodeExplain())
            {
                codeExplain.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MailTemp));
            this.label17 = new Label();
            this.label8 = new Label();
            this.textport = new TextBox();
            this.label16 = new Label();
            this.label15 = new Label();
            this.txtsmtp = new TextBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.txTitle = new TextBox();
            this.label12 = new Label();
            this.panel1 = new Panel();
            this.dtptime = new DateTimePicker();
            this.label11 = new Label();
            this.linkCode = new LinkLabel();
            this.label9 = new Label();
            this.txtName = new TextBox();
            this.label10 = new Label();
            this.label5 = new Label();
            this.BtnOK = new Button();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label7 = new Label();
            this.txtPwd = new TextBox();
            this.label6 = new Label();
            this.rbday7 = new RadioButton();
            this.rbday3 = new RadioButton();
            this.rbday1 = new RadioButton();
            this.label3 = new Label();
            this.txtAddresser = new TextBox();
            this.label2 = new Label();
            this.htmlTextBoxBody = new McDull.Windows.Forms.HTMLTextBox();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(321, 110);
            this.label17.Name = "label17";
            this.label17.Size = new Size(227, 12);
            this.label17.TabIndex = 147;
            this.label17.Text = "个人邮箱为授权码，企业邮箱为邮箱密码 ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(596, 55);
            this.label8.Name = "label8";
            this.label8.Size = new Size(71, 12);
            this.label8.TabIndex = 146;
            this.label8.Text = "默认为： 25";
            this.label8.Visible = false;
            // 
            // textport
            // 
            this.textport.Location = new Point(391, 50);
            this.textport.Name = "textport";
            this.textport.Size = new Size(195, 21);
            this.textport.TabIndex = 127;
            this.textport.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(332, 53);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 145;
            this.label16.Text = "端口号：";
            this.label16.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(321, 139);
            this.label15.Name = "label15";
            this.label15.Size = new Size(335, 12);
            this.label15.TabIndex = 144;
            this.label15.Text = "默认为： smtp.加发件人邮箱@符号后内容，例：smtp.126.com";
            // 
            // txtsmtp
            // 
            this.txtsmtp.Location = new Point(116, 134);
            this.txtsmtp.Name = "txtsmtp";
            this.txtsmtp.Size = new Size(195, 21);
            this.txtsmtp.TabIndex = 126;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(45, 137);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 143;
            this.label14.Text = "SMTP协议：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(321, 82);
            this.label13.Name = "label13";
            this.label13.Size = new Size(89, 12);
            this.label13.TabIndex = 142;
            this.label13.Text = "域名请以@X代替";
            // 
            // txTitle
            // 
            this.txTitle.Location = new Point(116, 77);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new Size(195, 21);
            this.txTitle.TabIndex = 123;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(45, 80);
            this.label12.Name = "label12";
            this.label12.Size = new Size(65, 12);
            this.label12.TabIndex = 141;
            this.label12.Text = "邮件主题：";
            // 
            // panel1
            // 
            this.panel1.Location = new Point(164, 189);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(41, 23);
            this.panel1.TabIndex = 133;
            // 
            // dtptime
            // 
            this.dtptime.CustomFormat = "HH:mm";
            this.dtptime.Format = DateTimePickerFormat.Custom;
            this.dtptime.Location = new Point(119, 190);
            this.dtptime.Name = "dtptime";
            this.dtptime.Size = new Size(83, 21);
            this.dtptime.TabIndex = 130;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(45, 196);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 12);
            this.label11.TabIndex = 137;
            this.label11.Text = "通知时间：";
            // 
            // linkCode
            // 
            this.linkCode.AutoSize = true;
            this.linkCode.Location = new Point(554, 110);
            this.linkCode.Name = "linkCode";
            this.linkCode.Size = new Size(89, 12);
            this.linkCode.TabIndex = 139;
            this.linkCode.TabStop = true;
            this.linkCode.Text = "什么是授权码？";
            this.linkCode.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkCode_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(337, 21);
            this.label9.Name = "label9";
            this.label9.Size = new Size(281, 12);
            this.label9.TabIndex = 140;
            this.label9.Text = "请确保该邮箱SMTP已开启，未开启将无法发送邮件。";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(116, 47);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(195, 21);
            this.txtName.TabIndex = 122;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(45, 50);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 119;
            this.label10.Text = "显示名称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(317, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 132;
            this.label5.Text = "*";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new Point(679, 511);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(120, 35);
            this.BtnOK.TabIndex = 131;
            this.BtnOK.Text = "保存模板";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(116, 224);
            this.label1.Name = "label1";
            this.label1.Size = new Size(683, 12);
            this.label1.TabIndex = 134;
            this.label1.Text = "*注：由于该模板为通用模板，邮件内容中如果涉及到域名请以@X代替，剩余天数请以@Y代替，发送邮件时我们会自动为您替换！";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(45, 224);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 138;
            this.label4.Text = "邮件内容：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(117, 522);
            this.label7.Name = "label7";
            this.label7.Size = new Size(437, 12);
            this.label7.TabIndex = 135;
            this.label7.Text = "*注：请确保您的发件人的邮箱地址、授权码/密码输入正确否则将无法发送邮件！";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new Point(116, 107);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(195, 21);
            this.txtPwd.TabIndex = 124;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(3, 110);
            this.label6.Name = "label6";
            this.label6.Size = new Size(107, 12);
            this.label6.TabIndex = 118;
            this.label6.Text = "邮箱授权码/密码：";
            // 
            // rbday7
            // 
            this.rbday7.AutoSize = true;
            this.rbday7.Location = new Point(295, 166);
            this.rbday7.Name = "rbday7";
            this.rbday7.Size = new Size(65, 16);
            this.rbday7.TabIndex = 129;
            this.rbday7.Text = "提前1周";
            this.rbday7.UseVisualStyleBackColor = true;
            // 
            // rbday3
            // 
            this.rbday3.AutoSize = true;
            this.rbday3.Checked = true;
            this.rbday3.Location = new Point(203, 165);
            this.rbday3.Name = "rbday3";
            this.rbday3.Size = new Size(65, 16);
            this.rbday3.TabIndex = 128;
            this.rbday3.TabStop = true;
            this.rbday3.Text = "提前3天";
            this.rbday3.UseVisualStyleBackColor = true;
            // 
            // rbday1
            // 
            this.rbday1.AutoSize = true;
            this.rbday1.Location = new Point(116, 166);
            this.rbday1.Name = "rbday1";
            this.rbday1.Size = new Size(65, 16);
            this.rbday1.TabIndex = 125;
            this.rbday1.Text = "提前1天";
            this.rbday1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 168);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 136;
            this.label3.Text = "邮件通知日期：";
            // 
            // txtAddresser
            // 
            this.txtAddresser.Location = new Point(116, 15);
            this.txtAddresser.Name = "txtAddresser";
            this.txtAddresser.Size = new Size(195, 21);
            this.txtAddresser.TabIndex = 121;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(33, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 120;
            this.label2.Text = "发件人邮箱：";
            // 
            // htmlTextBoxBody
            // 
            this.htmlTextBoxBody.BorderStyle = BorderStyle.Fixed3D;
            this.htmlTextBoxBody.Location = new Point(111, 244);
            this.htmlTextBoxBody.Name = "htmlTextBoxBody";
            this.htmlTextBoxBody.Size = new Size(692, 257);
            this.htmlTextBoxBody.TabIndex = 148;
            // 
            // MailTemp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(818, 557);
            this.Controls.Add(this.htmlTextBoxBody);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textport);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtsmtp);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txTitle);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dtptime);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.linkCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.rbday7);
            this.Controls.Add(this.rbday3);
            this.Controls.Add(this.rbday1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAddresser);
            this.Controls.Add(this.label2);
            this.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailTemp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "公共邮件模板";
            this.Load += new EventHandler(this.MailTemp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
