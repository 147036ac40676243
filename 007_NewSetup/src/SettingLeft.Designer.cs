namespace NewSetup
{
    partial class SettingLeft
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btntools = new System.Windows.Forms.Button();
            this.btnreboot = new System.Windows.Forms.Button();
            this.btnupdate = new System.Windows.Forms.Button();
            this.btnport = new System.Windows.Forms.Button();
            this.btnpwd = new System.Windows.Forms.Button();
            this.btnipv6 = new System.Windows.Forms.Button();
            this.btndiehref = new System.Windows.Forms.Button();
            this.btnapache = new System.Windows.Forms.Button();
            this.btnnginx = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btntools
            // 
            this.btntools.Dock = System.Windows.Forms.DockStyle.Top;
            this.btntools.FlatAppearance.BorderSize = 0;
            this.btntools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btntools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btntools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btntools.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btntools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btntools.Location = new System.Drawing.Point(0, 0);
            this.btntools.Name = "btntools";
            this.btntools.Size = new System.Drawing.Size(140, 54);
            this.btntools.TabIndex = 0;
            this.btntools.Text = "系统工具";
            this.btntools.UseVisualStyleBackColor = true;
            this.btntools.Click += new System.EventHandler(this.btntools_Click);
            // 
            // btnreboot
            // 
            this.btnreboot.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnreboot.FlatAppearance.BorderSize = 0;
            this.btnreboot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnreboot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnreboot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnreboot.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnreboot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnreboot.Location = new System.Drawing.Point(0, 54);
            this.btnreboot.Name = "btnreboot";
            this.btnreboot.Size = new System.Drawing.Size(140, 54);
            this.btnreboot.TabIndex = 1;
            this.btnreboot.Text = "重启项目";
            this.btnreboot.UseVisualStyleBackColor = true;
            this.btnreboot.Click += new System.EventHandler(this.btnreboot_Click);
            // 
            // btnupdate
            // 
            this.btnupdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnupdate.FlatAppearance.BorderSize = 0;
            this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupdate.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnupdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnupdate.Location = new System.Drawing.Point(0, 108);
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.Size = new System.Drawing.Size(140, 54);
            this.btnupdate.TabIndex = 2;
            this.btnupdate.Text = "检查更新";
            this.btnupdate.UseVisualStyleBackColor = true;
            this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
            // 
            // btnport
            // 
            this.btnport.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnport.FlatAppearance.BorderSize = 0;
            this.btnport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnport.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnport.Location = new System.Drawing.Point(0, 162);
            this.btnport.Name = "btnport";
            this.btnport.Size = new System.Drawing.Size(140, 54);
            this.btnport.TabIndex = 3;
            this.btnport.Text = "远程端口修改";
            this.btnport.UseVisualStyleBackColor = true;
            this.btnport.Click += new System.EventHandler(this.btnport_Click);
            // 
            // btnpwd
            // 
            this.btnpwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnpwd.FlatAppearance.BorderSize = 0;
            this.btnpwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnpwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnpwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnpwd.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnpwd.Location = new System.Drawing.Point(0, 216);
            this.btnpwd.Name = "btnpwd";
            this.btnpwd.Size = new System.Drawing.Size(140, 54);
            this.btnpwd.TabIndex = 4;
            this.btnpwd.Text = "系统密码修改";
            this.btnpwd.UseVisualStyleBackColor = true;
            this.btnpwd.Click += new System.EventHandler(this.btnpwd_Click);
            // 
            // btnipv6
            // 
            this.btnipv6.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnipv6.FlatAppearance.BorderSize = 0;
            this.btnipv6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnipv6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnipv6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnipv6.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnipv6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnipv6.Location = new System.Drawing.Point(0, 270);
            this.btnipv6.Name = "btnipv6";
            this.btnipv6.Size = new System.Drawing.Size(140, 54);
            this.btnipv6.TabIndex = 5;
            this.btnipv6.Text = "IPv6设置";
            this.btnipv6.UseVisualStyleBackColor = true;
            this.btnipv6.Click += new System.EventHandler(this.btnipv6_Click);
            // 
            // btndiehref
            // 
            this.btndiehref.Dock = System.Windows.Forms.DockStyle.Top;
            this.btndiehref.FlatAppearance.BorderSize = 0;
            this.btndiehref.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btndiehref.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btndiehref.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndiehref.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btndiehref.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btndiehref.Location = new System.Drawing.Point(0, 324);
            this.btndiehref.Name = "btndiehref";
            this.btndiehref.Size = new System.Drawing.Size(140, 54);
            this.btndiehref.TabIndex = 6;
            this.btndiehref.Text = "死链检测";
            this.btndiehref.UseVisualStyleBackColor = true;
            this.btndiehref.Click += new System.EventHandler(this.btndiehref_Click);
            // 
            // btnapache
            // 
            this.btnapache.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnapache.FlatAppearance.BorderSize = 0;
            this.btnapache.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnapache.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnapache.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnapache.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnapache.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnapache.Location = new System.Drawing.Point(0, 378);
            this.btnapache.Name = "btnapache";
            this.btnapache.Size = new System.Drawing.Size(140, 54);
            this.btnapache.TabIndex = 7;
            this.btnapache.Text = "Apache项目管理";
            this.btnapache.UseVisualStyleBackColor = true;
            this.btnapache.Click += new System.EventHandler(this.btnapache_Click);
            // 
            // btnnginx
            // 
            this.btnnginx.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnnginx.FlatAppearance.BorderSize = 0;
            this.btnnginx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnnginx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnnginx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnginx.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnnginx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnnginx.Location = new System.Drawing.Point(0, 432);
            this.btnnginx.Name = "btnnginx";
            this.btnnginx.Size = new System.Drawing.Size(140, 54);
            this.btnnginx.TabIndex = 8;
            this.btnnginx.Text = "Nginx项目管理";
            this.btnnginx.UseVisualStyleBackColor = true;
            this.btnnginx.Click += new System.EventHandler(this.btnnginx_Click);
            // 
            // SettingLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.btnnginx);
            this.Controls.Add(this.btnapache);
            this.Controls.Add(this.btndiehref);
            this.Controls.Add(this.btnipv6);
            this.Controls.Add(this.btnpwd);
            this.Controls.Add(this.btnport);
            this.Controls.Add(this.btnupdate);
            this.Controls.Add(this.btnreboot);
            this.Controls.Add(this.btntools);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SettingLeft";
            this.Size = new System.Drawing.Size(140, 487);
            this.Load += new System.EventHandler(this.SettingLeft_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btntools;
        private System.Windows.Forms.Button btnreboot;
        private System.Windows.Forms.Button btnupdate;
        private System.Windows.Forms.Button btnport;
        private System.Windows.Forms.Button btnpwd;
        private System.Windows.Forms.Button btnipv6;
        private System.Windows.Forms.Button btndiehref;
        private System.Windows.Forms.Button btnapache;
        private System.Windows.Forms.Button btnnginx;
    }
}
