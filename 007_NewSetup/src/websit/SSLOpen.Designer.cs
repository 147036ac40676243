using System.Drawing;
using System.Windows.Forms;

namespace NewSetup.websit
{
    partial class SSLOpen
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
            this.labsite = new Label();
            this.labdomain = new Label();
            this.comdomain = new ComboBox();
            this.labmsg = new Label();
            this.btnapply = new Button();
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
            this.labtitle.Text = "开启SSL";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labsite);
            this.panel2.Controls.Add(this.labdomain);
            this.panel2.Controls.Add(this.comdomain);
            this.panel2.Controls.Add(this.labmsg);
            this.panel2.Controls.Add(this.btnapply);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 175);
            // 
            // labsite
            // 
            this.labsite.AutoSize = true;
            this.labsite.ForeColor = Color.FromArgb(68, 68, 68);
            this.labsite.Location = new Point(24, 20);
            this.labsite.Name = "labsite";
            this.labsite.Text = "站点：";
            // 
            // labdomain
            // 
            this.labdomain.AutoSize = true;
            this.labdomain.ForeColor = Color.FromArgb(68, 68, 68);
            this.labdomain.Location = new Point(24, 54);
            this.labdomain.Name = "labdomain";
            this.labdomain.Text = "证书域名";
            // 
            // comdomain
            // 
            this.comdomain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comdomain.Location = new Point(96, 50);
            this.comdomain.Name = "comdomain";
            this.comdomain.Size = new Size(220, 20);
            // 
            // labmsg
            // 
            this.labmsg.Location = new Point(24, 84);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new Size(354, 40);
            this.labmsg.ForeColor = Color.Gray;
            this.labmsg.Text = "将使用已登录的会员账号为所选域名申请SSL证书，签发后自动部署到Apache并启用https(443端口)。";
            // 
            // btnapply
            // 
            this.btnapply.BackColor = Color.FromArgb(69, 173, 248);
            this.btnapply.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnapply.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnapply.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnapply.FlatStyle = FlatStyle.Flat;
            this.btnapply.ForeColor = Color.White;
            this.btnapply.Location = new Point(134, 134);
            this.btnapply.Name = "btnapply";
            this.btnapply.Size = new Size(134, 26);
            this.btnapply.Click += new System.EventHandler(this.btnapply_Click);
            this.btnapply.Text = "申请并部署";
            this.btnapply.UseVisualStyleBackColor = false;
            // 
            // SSLOpen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 212);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SSLOpen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "开启SSL";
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
        private Label labsite;
        private Label labdomain;
        private ComboBox comdomain;
        private Label labmsg;
        private Button btnapply;
    }
}
