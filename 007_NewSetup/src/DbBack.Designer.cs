namespace NewSetup
{
    partial class DbBack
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.labtitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnbakcloud = new System.Windows.Forms.Button();
            this.btnbaklocal = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("新宋体", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 36);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnclose.ForeColor = System.Drawing.Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new System.Drawing.Point(368, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(24, 24);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new System.Drawing.Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "数据库备份";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnbakcloud);
            this.panel2.Controls.Add(this.btnbaklocal);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 115);
            this.panel2.TabIndex = 4;
            // 
            // btnbakcloud
            // 
            this.btnbakcloud.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbakcloud.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnbakcloud.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbakcloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbakcloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbakcloud.ForeColor = System.Drawing.Color.White;
            this.btnbakcloud.Location = new System.Drawing.Point(134, 63);
            this.btnbakcloud.Name = "btnbakcloud";
            this.btnbakcloud.Size = new System.Drawing.Size(134, 26);
            this.btnbakcloud.TabIndex = 0;
            this.btnbakcloud.Text = "备份到云端";
            this.btnbakcloud.UseVisualStyleBackColor = false;
            this.btnbakcloud.Click += new System.EventHandler(this.btnbakcloud_Click);
            // 
            // btnbaklocal
            // 
            this.btnbaklocal.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbaklocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnbaklocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbaklocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbaklocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbaklocal.ForeColor = System.Drawing.Color.White;
            this.btnbaklocal.Location = new System.Drawing.Point(134, 26);
            this.btnbaklocal.Name = "btnbaklocal";
            this.btnbaklocal.Size = new System.Drawing.Size(134, 26);
            this.btnbaklocal.TabIndex = 0;
            this.btnbaklocal.Text = "备份到本地";
            this.btnbaklocal.UseVisualStyleBackColor = false;
            this.btnbaklocal.Click += new System.EventHandler(this.btnbaklocal_Click);
            // 
            // DbBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 152);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DbBack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库备份";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnbakcloud;
        private System.Windows.Forms.Button btnbaklocal;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
