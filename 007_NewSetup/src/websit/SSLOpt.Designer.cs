using System.Drawing;
using System.Windows.Forms;

namespace NewSetup.websit
{
    partial class SSLOpt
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
            this.labddh = new Label();
            this.labtime = new Label();
            this.btndeploy = new Button();
            this.btnclosessl = new Button();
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
            this.labtitle.Text = "SSL证书";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labsite);
            this.panel2.Controls.Add(this.labdomain);
            this.panel2.Controls.Add(this.labddh);
            this.panel2.Controls.Add(this.labtime);
            this.panel2.Controls.Add(this.btndeploy);
            this.panel2.Controls.Add(this.btnclosessl);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 185);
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
            this.labdomain.Location = new Point(24, 48);
            this.labdomain.Name = "labdomain";
            this.labdomain.Text = "证书域名：";
            // 
            // labddh
            // 
            this.labddh.AutoSize = true;
            this.labddh.ForeColor = Color.FromArgb(68, 68, 68);
            this.labddh.Location = new Point(24, 76);
            this.labddh.Name = "labddh";
            this.labddh.Text = "订单号：";
            // 
            // labtime
            // 
            this.labtime.AutoSize = true;
            this.labtime.ForeColor = Color.FromArgb(68, 68, 68);
            this.labtime.Location = new Point(24, 104);
            this.labtime.Name = "labtime";
            this.labtime.Text = "有效期：";
            // 
            // btndeploy
            // 
            this.btndeploy.BackColor = Color.FromArgb(69, 173, 248);
            this.btndeploy.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btndeploy.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btndeploy.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btndeploy.FlatStyle = FlatStyle.Flat;
            this.btndeploy.ForeColor = Color.White;
            this.btndeploy.Location = new Point(60, 140);
            this.btndeploy.Name = "btndeploy";
            this.btndeploy.Size = new Size(134, 26);
            this.btndeploy.Click += new System.EventHandler(this.btndeploy_Click);
            this.btndeploy.Text = "重新部署证书";
            this.btndeploy.UseVisualStyleBackColor = false;
            // 
            // btnclosessl
            // 
            this.btnclosessl.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btnclosessl.FlatStyle = FlatStyle.Flat;
            this.btnclosessl.ForeColor = Color.FromArgb(68, 68, 68);
            this.btnclosessl.Location = new Point(210, 140);
            this.btnclosessl.Name = "btnclosessl";
            this.btnclosessl.Size = new Size(134, 26);
            this.btnclosessl.Click += new System.EventHandler(this.btnclosessl_Click);
            this.btnclosessl.Text = "关闭SSL";
            // 
            // SSLOpt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 222);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SSLOpt";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSL证书";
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
        private Label labddh;
        private Label labtime;
        private Button btndeploy;
        private Button btnclosessl;
    }
}
