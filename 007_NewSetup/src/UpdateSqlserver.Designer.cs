namespace NewSetup
{
    partial class UpdateSqlserver
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSqlserver));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.labtitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnupdate = new System.Windows.Forms.Button();
            this.txtnewpwd = new System.Windows.Forms.TextBox();
            this.txtdbuser = new System.Windows.Forms.TextBox();
            this.txtdbname = new System.Windows.Forms.TextBox();
            this.labdbpwd = new System.Windows.Forms.Label();
            this.labdbuser = new System.Windows.Forms.Label();
            this.labdbname = new System.Windows.Forms.Label();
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
            this.btnclose.Location = new System.Drawing.Point(367, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(24, 24);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseHover += new System.EventHandler(this.btnclose_MouseHover);
            this.btnclose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new System.Drawing.Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(142, 14);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "修改数据库用户密码";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnupdate);
            this.panel2.Controls.Add(this.txtnewpwd);
            this.panel2.Controls.Add(this.txtdbuser);
            this.panel2.Controls.Add(this.txtdbname);
            this.panel2.Controls.Add(this.labdbpwd);
            this.panel2.Controls.Add(this.labdbuser);
            this.panel2.Controls.Add(this.labdbname);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 196);
            this.panel2.TabIndex = 4;
            // 
            // btnupdate
            // 
            this.btnupdate.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnupdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupdate.ForeColor = System.Drawing.Color.White;
            this.btnupdate.Location = new System.Drawing.Point(123, 153);
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.Size = new System.Drawing.Size(134, 26);
            this.btnupdate.TabIndex = 2;
            this.btnupdate.Text = "确认修改";
            this.btnupdate.UseVisualStyleBackColor = false;
            this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
            // 
            // txtnewpwd
            // 
            this.txtnewpwd.BackColor = System.Drawing.Color.White;
            this.txtnewpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewpwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtnewpwd.Location = new System.Drawing.Point(123, 101);
            this.txtnewpwd.Name = "txtnewpwd";
            this.txtnewpwd.Size = new System.Drawing.Size(150, 21);
            this.txtnewpwd.TabIndex = 1;
            // 
            // txtdbuser
            // 
            this.txtdbuser.BackColor = System.Drawing.Color.White;
            this.txtdbuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbuser.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtdbuser.Location = new System.Drawing.Point(123, 59);
            this.txtdbuser.Name = "txtdbuser";
            this.txtdbuser.ReadOnly = true;
            this.txtdbuser.Size = new System.Drawing.Size(150, 21);
            this.txtdbuser.TabIndex = 1;
            // 
            // txtdbname
            // 
            this.txtdbname.BackColor = System.Drawing.Color.White;
            this.txtdbname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbname.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtdbname.Location = new System.Drawing.Point(123, 16);
            this.txtdbname.Name = "txtdbname";
            this.txtdbname.ReadOnly = true;
            this.txtdbname.Size = new System.Drawing.Size(150, 21);
            this.txtdbname.TabIndex = 1;
            // 
            // labdbpwd
            // 
            this.labdbpwd.AutoSize = true;
            this.labdbpwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labdbpwd.Location = new System.Drawing.Point(27, 103);
            this.labdbpwd.Name = "labdbpwd";
            this.labdbpwd.Size = new System.Drawing.Size(41, 12);
            this.labdbpwd.TabIndex = 0;
            this.labdbpwd.Text = "新密码";
            // 
            // labdbuser
            // 
            this.labdbuser.AutoSize = true;
            this.labdbuser.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labdbuser.Location = new System.Drawing.Point(27, 61);
            this.labdbuser.Name = "labdbuser";
            this.labdbuser.Size = new System.Drawing.Size(41, 12);
            this.labdbuser.TabIndex = 0;
            this.labdbuser.Text = "用户名";
            // 
            // labdbname
            // 
            this.labdbname.AutoSize = true;
            this.labdbname.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labdbname.Location = new System.Drawing.Point(27, 19);
            this.labdbname.Name = "labdbname";
            this.labdbname.Size = new System.Drawing.Size(53, 12);
            this.labdbname.TabIndex = 0;
            this.labdbname.Text = "数据库名";
            // 
            // UpdateSqlserver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 233);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateSqlserver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改数据库用户密码";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtnewpwd;
        private System.Windows.Forms.TextBox txtdbuser;
        private System.Windows.Forms.TextBox txtdbname;
        private System.Windows.Forms.Label labdbpwd;
        private System.Windows.Forms.Label labdbuser;
        private System.Windows.Forms.Label labdbname;
        private System.Windows.Forms.Button btnupdate;
    }
}
