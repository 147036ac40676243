namespace NewSetup
{
    partial class ImageCloudLeft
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
            this.btnimglist = new System.Windows.Forms.Button();
            this.btnrefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnimglist
            // 
            this.btnimglist.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnimglist.FlatAppearance.BorderSize = 0;
            this.btnimglist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnimglist.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnimglist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnimglist.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnimglist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnimglist.Location = new System.Drawing.Point(0, 0);
            this.btnimglist.Name = "btnimglist";
            this.btnimglist.Size = new System.Drawing.Size(140, 62);
            this.btnimglist.TabIndex = 0;
            this.btnimglist.Text = "加速列表";
            this.btnimglist.UseVisualStyleBackColor = true;
            this.btnimglist.Click += new System.EventHandler(this.btnimglist_Click);
            // 
            // btnrefresh
            // 
            this.btnrefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnrefresh.FlatAppearance.BorderSize = 0;
            this.btnrefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnrefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnrefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrefresh.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnrefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnrefresh.Location = new System.Drawing.Point(0, 62);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(140, 62);
            this.btnrefresh.TabIndex = 1;
            this.btnrefresh.Text = "缓存刷新";
            this.btnrefresh.UseVisualStyleBackColor = true;
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // ImageCloudLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.btnrefresh);
            this.Controls.Add(this.btnimglist);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ImageCloudLeft";
            this.Size = new System.Drawing.Size(140, 487);
            this.Load += new System.EventHandler(this.ImageCloudLeft_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnimglist;
        private System.Windows.Forms.Button btnrefresh;
    }
}
