using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class CodeExplain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.labtitle = new Label();
            this.panel2 = new Panel();
            this.labmsg = new Label();
            this.btnok = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(404, 36);
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.btnclose.ForeColor = Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new Point(368, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(24, 24);
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseMove += new MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.labtitle.ForeColor = Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Text = "什么是授权码？";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labmsg);
            this.panel2.Controls.Add(this.btnok);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 165);
            // 
            // labmsg
            // 
            this.labmsg.ForeColor = Color.FromArgb(68, 68, 68);
            this.labmsg.Location = new Point(20, 16);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new Size(362, 96);
            this.labmsg.Text = "授权码是邮箱为第三方客户端登录SMTP服务提供的专用密码，不是邮箱的登录密码。\r\n\r\n获取方法：登录邮箱网页版，在“设置”中开启POP3/SMTP服务，按提示验证后即可生成授权码，把它填写到“发件人邮箱密码”中。未开启SMTP服务的邮箱无法发送到期提醒邮件。";
            // 
            // btnok
            // 
            this.btnok.BackColor = Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnok.FlatStyle = FlatStyle.Flat;
            this.btnok.ForeColor = Color.White;
            this.btnok.Location = new Point(156, 124);
            this.btnok.Name = "btnok";
            this.btnok.Size = new Size(90, 26);
            this.btnok.TabIndex = 0;
            this.btnok.Text = "确定";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // CodeExplain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 202);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CodeExplain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "什么是授权码？";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Button btnclose;
        private Label labtitle;
        private Panel panel2;
        private Label labmsg;
        private Button btnok;
    }
}
