namespace NewSetup
{
    partial class KeyInstall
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
            this.labpath = new System.Windows.Forms.Label();
            this.chkphp = new System.Windows.Forms.CheckBox();
            this.comphp = new System.Windows.Forms.ComboBox();
            this.chkmysql = new System.Windows.Forms.CheckBox();
            this.chkfz = new System.Windows.Forms.CheckBox();
            this.btninstall = new System.Windows.Forms.Button();
            this.chknoshow = new System.Windows.Forms.CheckBox();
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
            this.labtitle.Text = "一键安装环境";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labpath);
            this.panel2.Controls.Add(this.chkphp);
            this.panel2.Controls.Add(this.comphp);
            this.panel2.Controls.Add(this.chkmysql);
            this.panel2.Controls.Add(this.chkfz);
            this.panel2.Controls.Add(this.btninstall);
            this.panel2.Controls.Add(this.chknoshow);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 220);
            this.panel2.TabIndex = 4;
            // 
            // labpath
            // 
            this.labpath.AutoSize = true;
            this.labpath.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labpath.Location = new System.Drawing.Point(40, 18);
            this.labpath.Name = "labpath";
            this.labpath.TabIndex = 0;
            // 
            // chkphp
            // 
            this.chkphp.AutoSize = true;
            this.chkphp.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkphp.Location = new System.Drawing.Point(60, 50);
            this.chkphp.Name = "chkphp";
            this.chkphp.TabIndex = 1;
            this.chkphp.Text = "PHP";
            // 
            // comphp
            // 
            this.comphp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comphp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comphp.Items.AddRange(new object[] { "5.2", "5.3", "5.4", "5.5", "5.6", "7.0" });
            this.comphp.Location = new System.Drawing.Point(200, 48);
            this.comphp.Name = "comphp";
            this.comphp.Size = new System.Drawing.Size(80, 20);
            this.comphp.TabIndex = 2;
            // 
            // chkmysql
            // 
            this.chkmysql.AutoSize = true;
            this.chkmysql.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkmysql.Location = new System.Drawing.Point(60, 82);
            this.chkmysql.Name = "chkmysql";
            this.chkmysql.TabIndex = 3;
            this.chkmysql.Text = "MySQL";
            // 
            // chkfz
            // 
            this.chkfz.AutoSize = true;
            this.chkfz.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkfz.Location = new System.Drawing.Point(60, 114);
            this.chkfz.Name = "chkfz";
            this.chkfz.TabIndex = 4;
            this.chkfz.Text = "FileZilla Server";
            // 
            // btninstall
            // 
            this.btninstall.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btninstall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btninstall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btninstall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btninstall.ForeColor = System.Drawing.Color.White;
            this.btninstall.Location = new System.Drawing.Point(134, 150);
            this.btninstall.Name = "btninstall";
            this.btninstall.Size = new System.Drawing.Size(134, 26);
            this.btninstall.TabIndex = 5;
            this.btninstall.Text = "立即安装";
            this.btninstall.UseVisualStyleBackColor = false;
            this.btninstall.Click += new System.EventHandler(this.btninstall_Click);
            // 
            // chknoshow
            // 
            this.chknoshow.AutoSize = true;
            this.chknoshow.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chknoshow.Location = new System.Drawing.Point(300, 192);
            this.chknoshow.Name = "chknoshow";
            this.chknoshow.TabIndex = 6;
            this.chknoshow.Text = "不再提示";
            this.chknoshow.CheckedChanged += new System.EventHandler(this.chknoshow_CheckedChanged);
            // 
            // KeyInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 257);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KeyInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一键安装环境";
            this.Load += new System.EventHandler(this.KeyInstall_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labpath;
        private System.Windows.Forms.CheckBox chkphp;
        private System.Windows.Forms.ComboBox comphp;
        private System.Windows.Forms.CheckBox chkmysql;
        private System.Windows.Forms.CheckBox chkfz;
        private System.Windows.Forms.Button btninstall;
        private System.Windows.Forms.CheckBox chknoshow;
    }
}
