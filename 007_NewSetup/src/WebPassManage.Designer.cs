using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class WebPassManage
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
            this.labuname = new Label();
            this.txtuname = new TextBox();
            this.labpwd = new Label();
            this.txtpwd = new TextBox();
            this.labpwd2 = new Label();
            this.txtpwd2 = new TextBox();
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
            this.labtitle.Text = "设置web面板密码";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labuname);
            this.panel2.Controls.Add(this.txtuname);
            this.panel2.Controls.Add(this.labpwd);
            this.panel2.Controls.Add(this.txtpwd);
            this.panel2.Controls.Add(this.labpwd2);
            this.panel2.Controls.Add(this.txtpwd2);
            this.panel2.Controls.Add(this.btnok);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 196);
            // 
            // labuname
            // 
            this.labuname.AutoSize = true;
            this.labuname.ForeColor = Color.FromArgb(68, 68, 68);
            this.labuname.Location = new Point(27, 19);
            this.labuname.Name = "labuname";
            this.labuname.Text = "用户名";
            // 
            // txtuname
            // 
            this.txtuname.BackColor = Color.White;
            this.txtuname.BorderStyle = BorderStyle.FixedSingle;
            this.txtuname.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtuname.Location = new Point(123, 16);
            this.txtuname.Name = "txtuname";
            this.txtuname.ReadOnly = true;
            this.txtuname.Size = new Size(150, 21);
            this.txtuname.Text = "administrator";
            // 
            // labpwd
            // 
            this.labpwd.AutoSize = true;
            this.labpwd.ForeColor = Color.FromArgb(68, 68, 68);
            this.labpwd.Location = new Point(27, 61);
            this.labpwd.Name = "labpwd";
            this.labpwd.Text = "密码";
            // 
            // txtpwd
            // 
            this.txtpwd.BorderStyle = BorderStyle.FixedSingle;
            this.txtpwd.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtpwd.Location = new Point(123, 59);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.PasswordChar = '*';
            this.txtpwd.Size = new Size(150, 21);
            this.txtpwd.TabIndex = 0;
            // 
            // labpwd2
            // 
            this.labpwd2.AutoSize = true;
            this.labpwd2.ForeColor = Color.FromArgb(68, 68, 68);
            this.labpwd2.Location = new Point(27, 103);
            this.labpwd2.Name = "labpwd2";
            this.labpwd2.Text = "确认密码";
            // 
            // txtpwd2
            // 
            this.txtpwd2.BorderStyle = BorderStyle.FixedSingle;
            this.txtpwd2.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtpwd2.Location = new Point(123, 101);
            this.txtpwd2.Name = "txtpwd2";
            this.txtpwd2.PasswordChar = '*';
            this.txtpwd2.Size = new Size(150, 21);
            this.txtpwd2.TabIndex = 1;
            // 
            // btnok
            // 
            this.btnok.BackColor = Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnok.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnok.FlatStyle = FlatStyle.Flat;
            this.btnok.ForeColor = Color.White;
            this.btnok.Location = new Point(123, 153);
            this.btnok.Name = "btnok";
            this.btnok.Size = new Size(134, 26);
            this.btnok.TabIndex = 2;
            this.btnok.Text = "确认设置";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // WebPassManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 233);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WebPassManage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置web面板密码";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Button btnclose;
        private Label labtitle;
        private Panel panel2;
        private Label labuname;
        private TextBox txtuname;
        private Label labpwd;
        private TextBox txtpwd;
        private Label labpwd2;
        private TextBox txtpwd2;
        private Button btnok;
    }
}
