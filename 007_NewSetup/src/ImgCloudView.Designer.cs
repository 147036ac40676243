namespace NewSetup
{
    public partial class ImgCloud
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvsitelist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lablocalpath = new System.Windows.Forms.Label();
            this.textlocalpath = new System.Windows.Forms.TextBox();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.labspacename = new System.Windows.Forms.Label();
            this.comspacename = new System.Windows.Forms.ComboBox();
            this.btnaddspace = new System.Windows.Forms.Button();
            this.btnstarimg = new System.Windows.Forms.Button();
            this.btncloseimg = new System.Windows.Forms.Button();
            this.fbpath = new System.Windows.Forms.FolderBrowserDialog();
            this.title3 = new NewSetup.Title();
            this.title2 = new NewSetup.Title();
            this.title1 = new NewSetup.Title();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsitelist)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvsitelist
            // 
            this.dgvsitelist.AllowUserToAddRows = false;
            this.dgvsitelist.AllowUserToDeleteRows = false;
            this.dgvsitelist.BackgroundColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.dgvsitelist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvsitelist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvsitelist.ColumnHeadersHeight = 33;
            this.dgvsitelist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(254, 254, 254);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(187, 221, 255);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvsitelist.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvsitelist.Location = new System.Drawing.Point(18, 44);
            this.dgvsitelist.Name = "dgvsitelist";
            this.dgvsitelist.RowTemplate.Height = 23;
            this.dgvsitelist.Size = new System.Drawing.Size(640, 180);
            this.dgvsitelist.TabIndex = 2;
            this.dgvsitelist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvsitelist_CellClick);
            this.dgvsitelist.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dgvsitelist.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "站点名称";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "IP地址";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "域名";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "目录";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "状态";
            this.Column5.Name = "Column5";
            // 
            // lablocalpath
            // 
            this.lablocalpath.AutoSize = true;
            this.lablocalpath.Font = new System.Drawing.Font("新宋体", 9F);
            this.lablocalpath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lablocalpath.Location = new System.Drawing.Point(33, 293);
            this.lablocalpath.Name = "lablocalpath";
            this.lablocalpath.Size = new System.Drawing.Size(89, 12);
            this.lablocalpath.TabIndex = 4;
            this.lablocalpath.Text = "本地路径选择：";
            // 
            // textlocalpath
            // 
            this.textlocalpath.BackColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.textlocalpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textlocalpath.Font = new System.Drawing.Font("新宋体", 9F);
            this.textlocalpath.Location = new System.Drawing.Point(146, 289);
            this.textlocalpath.Name = "textlocalpath";
            this.textlocalpath.ReadOnly = true;
            this.textlocalpath.Size = new System.Drawing.Size(322, 21);
            this.textlocalpath.TabIndex = 5;
            // 
            // btnbrowser
            // 
            this.btnbrowser.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnbrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbrowser.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnbrowser.ForeColor = System.Drawing.Color.White;
            this.btnbrowser.Location = new System.Drawing.Point(493, 287);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(62, 25);
            this.btnbrowser.TabIndex = 6;
            this.btnbrowser.Text = "浏览";
            this.btnbrowser.UseVisualStyleBackColor = false;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // labspacename
            // 
            this.labspacename.AutoSize = true;
            this.labspacename.Font = new System.Drawing.Font("新宋体", 9F);
            this.labspacename.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labspacename.Location = new System.Drawing.Point(21, 378);
            this.labspacename.Name = "labspacename";
            this.labspacename.Size = new System.Drawing.Size(101, 12);
            this.labspacename.TabIndex = 4;
            this.labspacename.Text = "快云存储空间名：";
            // 
            // comspacename
            // 
            this.comspacename.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.comspacename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comspacename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comspacename.FormattingEnabled = true;
            this.comspacename.Location = new System.Drawing.Point(146, 375);
            this.comspacename.Name = "comspacename";
            this.comspacename.Size = new System.Drawing.Size(322, 20);
            this.comspacename.TabIndex = 7;
            // 
            // btnaddspace
            // 
            this.btnaddspace.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnaddspace.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnaddspace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnaddspace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnaddspace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnaddspace.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnaddspace.ForeColor = System.Drawing.Color.White;
            this.btnaddspace.Location = new System.Drawing.Point(493, 372);
            this.btnaddspace.Name = "btnaddspace";
            this.btnaddspace.Size = new System.Drawing.Size(62, 25);
            this.btnaddspace.TabIndex = 6;
            this.btnaddspace.Text = "新建";
            this.btnaddspace.UseVisualStyleBackColor = false;
            this.btnaddspace.Click += new System.EventHandler(this.btnaddspace_Click);
            // 
            // btnstarimg
            // 
            this.btnstarimg.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnstarimg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnstarimg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnstarimg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnstarimg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnstarimg.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnstarimg.ForeColor = System.Drawing.Color.White;
            this.btnstarimg.Location = new System.Drawing.Point(146, 431);
            this.btnstarimg.Name = "btnstarimg";
            this.btnstarimg.Size = new System.Drawing.Size(134, 25);
            this.btnstarimg.TabIndex = 6;
            this.btnstarimg.Text = "开启加速服务";
            this.btnstarimg.UseVisualStyleBackColor = false;
            this.btnstarimg.Click += new System.EventHandler(this.btnstarimg_Click);
            // 
            // btncloseimg
            // 
            this.btncloseimg.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btncloseimg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btncloseimg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btncloseimg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btncloseimg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncloseimg.Font = new System.Drawing.Font("新宋体", 9F);
            this.btncloseimg.ForeColor = System.Drawing.Color.White;
            this.btncloseimg.Location = new System.Drawing.Point(286, 431);
            this.btncloseimg.Name = "btncloseimg";
            this.btncloseimg.Size = new System.Drawing.Size(134, 25);
            this.btncloseimg.TabIndex = 6;
            this.btncloseimg.Text = "关闭加速服务";
            this.btncloseimg.UseVisualStyleBackColor = false;
            this.btncloseimg.Click += new System.EventHandler(this.btncloseimg_Click);
            // 
            // title3
            // 
            this.title3.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title3.Location = new System.Drawing.Point(18, 332);
            this.title3.Name = "title3";
            this.title3.Size = new System.Drawing.Size(139, 26);
            this.title3.TabIndex = 3;
            this.title3.title = "选择云端存放路径";
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(18, 239);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(139, 26);
            this.title2.TabIndex = 3;
            this.title2.title = "选择本地文件路径";
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(18, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(81, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "加速列表";
            // 
            // ImgCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.Controls.Add(this.comspacename);
            this.Controls.Add(this.btncloseimg);
            this.Controls.Add(this.btnstarimg);
            this.Controls.Add(this.btnaddspace);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.textlocalpath);
            this.Controls.Add(this.labspacename);
            this.Controls.Add(this.lablocalpath);
            this.Controls.Add(this.title3);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.dgvsitelist);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ImgCloud";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.ImgCloud_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvsitelist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Title title1;
        private System.Windows.Forms.DataGridView dgvsitelist;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private Title title2;
        private System.Windows.Forms.Label lablocalpath;
        private System.Windows.Forms.TextBox textlocalpath;
        private System.Windows.Forms.Button btnbrowser;
        private Title title3;
        private System.Windows.Forms.Label labspacename;
        private System.Windows.Forms.ComboBox comspacename;
        private System.Windows.Forms.Button btnaddspace;
        private System.Windows.Forms.Button btnstarimg;
        private System.Windows.Forms.Button btncloseimg;
        private System.Windows.Forms.FolderBrowserDialog fbpath;
    }
}
