namespace NewSetup
{
    partial class WebSiteLeft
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
            this.btnnecessary = new System.Windows.Forms.Button();
            this.btncrtsite = new System.Windows.Forms.Button();
            this.btnsitemange = new System.Windows.Forms.Button();
            this.btnquickbak = new System.Windows.Forms.Button();
            this.btnftp = new System.Windows.Forms.Button();
            this.btnfirewall = new System.Windows.Forms.Button();
            this.btnsitemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnnecessary
            // 
            this.btnnecessary.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnnecessary.FlatAppearance.BorderSize = 0;
            this.btnnecessary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnnecessary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnnecessary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnecessary.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnnecessary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnnecessary.Location = new System.Drawing.Point(0, 0);
            this.btnnecessary.Name = "btnnecessary";
            this.btnnecessary.Size = new System.Drawing.Size(140, 62);
            this.btnnecessary.TabIndex = 0;
            this.btnnecessary.Text = "建站必备";
            this.btnnecessary.UseVisualStyleBackColor = true;
            this.btnnecessary.Click += new System.EventHandler(this.btnnecessary_Click);
            // 
            // btncrtsite
            // 
            this.btncrtsite.Dock = System.Windows.Forms.DockStyle.Top;
            this.btncrtsite.FlatAppearance.BorderSize = 0;
            this.btncrtsite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btncrtsite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btncrtsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncrtsite.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncrtsite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btncrtsite.Location = new System.Drawing.Point(0, 62);
            this.btncrtsite.Name = "btncrtsite";
            this.btncrtsite.Size = new System.Drawing.Size(140, 62);
            this.btncrtsite.TabIndex = 1;
            this.btncrtsite.Text = "创建站点";
            this.btncrtsite.UseVisualStyleBackColor = true;
            this.btncrtsite.Click += new System.EventHandler(this.btncrtsite_Click);
            // 
            // btnsitemange
            // 
            this.btnsitemange.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnsitemange.FlatAppearance.BorderSize = 0;
            this.btnsitemange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitemange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitemange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsitemange.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsitemange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnsitemange.Location = new System.Drawing.Point(0, 124);
            this.btnsitemange.Name = "btnsitemange";
            this.btnsitemange.Size = new System.Drawing.Size(140, 62);
            this.btnsitemange.TabIndex = 2;
            this.btnsitemange.Text = "管理站点";
            this.btnsitemange.UseVisualStyleBackColor = true;
            this.btnsitemange.Click += new System.EventHandler(this.btnsitemange_Click);
            // 
            // btnquickbak
            // 
            this.btnquickbak.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnquickbak.FlatAppearance.BorderSize = 0;
            this.btnquickbak.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnquickbak.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnquickbak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquickbak.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnquickbak.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnquickbak.Location = new System.Drawing.Point(0, 186);
            this.btnquickbak.Name = "btnquickbak";
            this.btnquickbak.Size = new System.Drawing.Size(140, 62);
            this.btnquickbak.TabIndex = 3;
            this.btnquickbak.Text = "快速备份";
            this.btnquickbak.UseVisualStyleBackColor = true;
            this.btnquickbak.Click += new System.EventHandler(this.btnquickbak_Click);
            // 
            // btnftp
            // 
            this.btnftp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnftp.FlatAppearance.BorderSize = 0;
            this.btnftp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnftp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnftp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnftp.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnftp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnftp.Location = new System.Drawing.Point(0, 248);
            this.btnftp.Name = "btnftp";
            this.btnftp.Size = new System.Drawing.Size(140, 62);
            this.btnftp.TabIndex = 4;
            this.btnftp.Text = "FTP管理";
            this.btnftp.UseVisualStyleBackColor = true;
            this.btnftp.Click += new System.EventHandler(this.btnftp_Click);
            // 
            // btnfirewall
            // 
            this.btnfirewall.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnfirewall.FlatAppearance.BorderSize = 0;
            this.btnfirewall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnfirewall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnfirewall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirewall.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfirewall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnfirewall.Location = new System.Drawing.Point(0, 310);
            this.btnfirewall.Name = "btnfirewall";
            this.btnfirewall.Size = new System.Drawing.Size(140, 62);
            this.btnfirewall.TabIndex = 5;
            this.btnfirewall.Text = "防火墙管理";
            this.btnfirewall.UseVisualStyleBackColor = true;
            this.btnfirewall.Click += new System.EventHandler(this.btnfirewall_Click);
            // 
            // btnsitemove
            // 
            this.btnsitemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnsitemove.FlatAppearance.BorderSize = 0;
            this.btnsitemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsitemove.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsitemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnsitemove.Location = new System.Drawing.Point(0, 372);
            this.btnsitemove.Name = "btnsitemove";
            this.btnsitemove.Size = new System.Drawing.Size(140, 62);
            this.btnsitemove.TabIndex = 6;
            this.btnsitemove.Text = "网站搬家";
            this.btnsitemove.UseVisualStyleBackColor = true;
            this.btnsitemove.Click += new System.EventHandler(this.btnsitemove_Click);
            // 
            // WebSiteLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.btnsitemove);
            this.Controls.Add(this.btnfirewall);
            this.Controls.Add(this.btnftp);
            this.Controls.Add(this.btnquickbak);
            this.Controls.Add(this.btnsitemange);
            this.Controls.Add(this.btncrtsite);
            this.Controls.Add(this.btnnecessary);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "WebSiteLeft";
            this.Size = new System.Drawing.Size(140, 487);
            this.Load += new System.EventHandler(this.WebSiteLeft_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnnecessary;
        private System.Windows.Forms.Button btncrtsite;
        private System.Windows.Forms.Button btnsitemange;
        private System.Windows.Forms.Button btnquickbak;
        private System.Windows.Forms.Button btnftp;
        private System.Windows.Forms.Button btnfirewall;
        private System.Windows.Forms.Button btnsitemove;
    }
}
