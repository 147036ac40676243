using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class SiteRestore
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
            this.btnrelocal = new Button();
            this.btnrecloud = new Button();
            this.btnreftp = new Button();
            this.openFileDialog1 = new OpenFileDialog();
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
            this.labtitle.Text = "站点还原";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.btnrelocal);
            this.panel2.Controls.Add(this.btnrecloud);
            this.panel2.Controls.Add(this.btnreftp);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 150);
            // 
            // btnrelocal
            // 
            this.btnrelocal.BackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnrelocal.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatStyle = FlatStyle.Flat;
            this.btnrelocal.ForeColor = Color.White;
            this.btnrelocal.Location = new Point(134, 22);
            this.btnrelocal.Name = "btnrelocal";
            this.btnrelocal.Size = new Size(134, 26);
            this.btnrelocal.TabIndex = 0;
            this.btnrelocal.Click += new System.EventHandler(this.btnrelocal_Click);
            this.btnrelocal.Text = "从本地备份还原";
            this.btnrelocal.UseVisualStyleBackColor = false;
            // 
            // btnrecloud
            // 
            this.btnrecloud.BackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnrecloud.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatStyle = FlatStyle.Flat;
            this.btnrecloud.ForeColor = Color.White;
            this.btnrecloud.Location = new Point(134, 62);
            this.btnrecloud.Name = "btnrecloud";
            this.btnrecloud.Size = new Size(134, 26);
            this.btnrecloud.TabIndex = 1;
            this.btnrecloud.Click += new System.EventHandler(this.btnrecloud_Click);
            this.btnrecloud.Text = "从云端备份还原";
            this.btnrecloud.UseVisualStyleBackColor = false;
            // 
            // btnreftp
            // 
            this.btnreftp.BackColor = Color.FromArgb(69, 173, 248);
            this.btnreftp.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnreftp.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnreftp.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnreftp.FlatStyle = FlatStyle.Flat;
            this.btnreftp.ForeColor = Color.White;
            this.btnreftp.Location = new Point(134, 102);
            this.btnreftp.Name = "btnreftp";
            this.btnreftp.Size = new Size(134, 26);
            this.btnreftp.TabIndex = 2;
            this.btnreftp.Click += new System.EventHandler(this.btnreftp_Click);
            this.btnreftp.Text = "从FTP备份还原";
            this.btnreftp.UseVisualStyleBackColor = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "ZIP文件|*.zip";
            // 
            // SiteRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 187);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SiteRestore";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "站点还原";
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
        private Button btnrelocal;
        private Button btnrecloud;
        private Button btnreftp;
        private OpenFileDialog openFileDialog1;
    }
}
