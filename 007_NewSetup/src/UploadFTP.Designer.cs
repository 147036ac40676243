namespace NewSetup
{
    partial class UploadFTP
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
            this.labhost = new System.Windows.Forms.Label();
            this.txthost = new System.Windows.Forms.TextBox();
            this.labport = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.labuser = new System.Windows.Forms.Label();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.labpwd = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.labfolder = new System.Windows.Forms.Label();
            this.txtfolder = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labstate = new System.Windows.Forms.Label();
            this.btnok = new System.Windows.Forms.Button();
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
            this.labtitle.Text = "备份站点到FTP";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labhost);
            this.panel2.Controls.Add(this.txthost);
            this.panel2.Controls.Add(this.labport);
            this.panel2.Controls.Add(this.txtport);
            this.panel2.Controls.Add(this.labuser);
            this.panel2.Controls.Add(this.txtuser);
            this.panel2.Controls.Add(this.labpwd);
            this.panel2.Controls.Add(this.txtpwd);
            this.panel2.Controls.Add(this.labfolder);
            this.panel2.Controls.Add(this.txtfolder);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.labstate);
            this.panel2.Controls.Add(this.btnok);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 265);
            this.panel2.TabIndex = 4;
            // 
            // labhost
            // 
            this.labhost.AutoSize = true;
            this.labhost.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labhost.Location = new System.Drawing.Point(37, 21);
            this.labhost.Name = "labhost";
            this.labhost.TabIndex = 0;
            this.labhost.Text = "地址";
            // 
            // txthost
            // 
            this.txthost.BackColor = System.Drawing.Color.White;
            this.txthost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txthost.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txthost.Location = new System.Drawing.Point(123, 18);
            this.txthost.Name = "txthost";
            this.txthost.Size = new System.Drawing.Size(220, 21);
            this.txthost.TabIndex = 1;
            // 
            // labport
            // 
            this.labport.AutoSize = true;
            this.labport.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labport.Location = new System.Drawing.Point(37, 53);
            this.labport.Name = "labport";
            this.labport.TabIndex = 2;
            this.labport.Text = "端口";
            // 
            // txtport
            // 
            this.txtport.BackColor = System.Drawing.Color.White;
            this.txtport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtport.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtport.Location = new System.Drawing.Point(123, 50);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(220, 21);
            this.txtport.TabIndex = 3;
            this.txtport.Text = "21";
            // 
            // labuser
            // 
            this.labuser.AutoSize = true;
            this.labuser.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labuser.Location = new System.Drawing.Point(37, 85);
            this.labuser.Name = "labuser";
            this.labuser.TabIndex = 4;
            this.labuser.Text = "用户名";
            // 
            // txtuser
            // 
            this.txtuser.BackColor = System.Drawing.Color.White;
            this.txtuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtuser.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtuser.Location = new System.Drawing.Point(123, 82);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(220, 21);
            this.txtuser.TabIndex = 5;
            // 
            // labpwd
            // 
            this.labpwd.AutoSize = true;
            this.labpwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labpwd.Location = new System.Drawing.Point(37, 117);
            this.labpwd.Name = "labpwd";
            this.labpwd.TabIndex = 6;
            this.labpwd.Text = "密码";
            // 
            // txtpwd
            // 
            this.txtpwd.BackColor = System.Drawing.Color.White;
            this.txtpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtpwd.Location = new System.Drawing.Point(123, 114);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Size = new System.Drawing.Size(220, 21);
            this.txtpwd.TabIndex = 7;
            this.txtpwd.PasswordChar = '*';
            // 
            // labfolder
            // 
            this.labfolder.AutoSize = true;
            this.labfolder.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labfolder.Location = new System.Drawing.Point(37, 149);
            this.labfolder.Name = "labfolder";
            this.labfolder.TabIndex = 8;
            this.labfolder.Text = "目录";
            // 
            // txtfolder
            // 
            this.txtfolder.BackColor = System.Drawing.Color.White;
            this.txtfolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtfolder.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtfolder.Location = new System.Drawing.Point(123, 146);
            this.txtfolder.Name = "txtfolder";
            this.txtfolder.Size = new System.Drawing.Size(220, 21);
            this.txtfolder.TabIndex = 9;
            this.txtfolder.Text = "/";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(37, 180);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(306, 16);
            this.progressBar1.TabIndex = 10;
            // 
            // labstate
            // 
            this.labstate.AutoSize = true;
            this.labstate.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labstate.Location = new System.Drawing.Point(37, 203);
            this.labstate.Name = "labstate";
            this.labstate.TabIndex = 11;
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok.ForeColor = System.Drawing.Color.White;
            this.btnok.Location = new System.Drawing.Point(134, 226);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(134, 26);
            this.btnok.TabIndex = 12;
            this.btnok.Text = "开始上传";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // UploadFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 302);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UploadFTP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FTP备份";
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
        private System.Windows.Forms.Label labhost;
        private System.Windows.Forms.TextBox txthost;
        private System.Windows.Forms.Label labport;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.Label labuser;
        private System.Windows.Forms.TextBox txtuser;
        private System.Windows.Forms.Label labpwd;
        private System.Windows.Forms.TextBox txtpwd;
        private System.Windows.Forms.Label labfolder;
        private System.Windows.Forms.TextBox txtfolder;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labstate;
        private System.Windows.Forms.Button btnok;
    }
}
