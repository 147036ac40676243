namespace NewSetup
{
    partial class ApacheManaForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApacheManaForm));
            this.ftppwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnmod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.propath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proDns = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwProjectList = new System.Windows.Forms.DataGridView();
            this.btndel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.btnmodpord = new System.Windows.Forms.Button();
            this.btnstop = new System.Windows.Forms.Button();
            this.btnstar = new System.Windows.Forms.Button();
            this.btnsync = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbpath = new System.Windows.Forms.Label();
            this.BtnNewAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).BeginInit();
            this.SuspendLayout();
            this.dgwProjectList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.proNum,
            this.proName,
            this.proDns,
            this.proPort,
            this.propath,
            this.btnmod,
            this.btndel,
            this.ftppwd});
            // 
            // ftppwd
            // 
            this.ftppwd.DataPropertyName = "ftppwd";
            this.ftppwd.HeaderText = "FTP密码";
            this.ftppwd.Name = "ftppwd";
            this.ftppwd.ReadOnly = true;
            this.ftppwd.Visible = false;
            // 
            // btnmod
            // 
            this.btnmod.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.DefaultCellStyle = dataGridViewCellStyle1;
            this.btnmod.HeaderText = "修改";
            this.btnmod.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Name = "btnmod";
            this.btnmod.ReadOnly = true;
            this.btnmod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnmod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnmod.Text = "修改";
            this.btnmod.UseColumnTextForLinkValue = true;
            this.btnmod.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Width = 60;
            // 
            // propath
            // 
            this.propath.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.DataPropertyName = "propath";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.propath.DefaultCellStyle = dataGridViewCellStyle2;
            this.propath.HeaderText = "站点路径";
            this.propath.LinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.Name = "propath";
            this.propath.ReadOnly = true;
            this.propath.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.propath.Width = 190;
            // 
            // proPort
            // 
            this.proPort.DataPropertyName = "proPort";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.proPort.DefaultCellStyle = dataGridViewCellStyle3;
            this.proPort.HeaderText = "端口号";
            this.proPort.Name = "proPort";
            this.proPort.ReadOnly = true;
            this.proPort.Width = 80;
            // 
            // proDns
            // 
            this.proDns.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DataPropertyName = "proDns";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DefaultCellStyle = dataGridViewCellStyle4;
            this.proDns.HeaderText = "域名";
            this.proDns.LinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Name = "proDns";
            this.proDns.ReadOnly = true;
            this.proDns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.proDns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.proDns.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Width = 130;
            // 
            // proName
            // 
            this.proName.DataPropertyName = "proName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.proName.DefaultCellStyle = dataGridViewCellStyle5;
            this.proName.HeaderText = "站点名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.Width = 110;
            // 
            // proNum
            // 
            this.proNum.DataPropertyName = "proNum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.proNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.proNum.HeaderText = "序号";
            this.proNum.Name = "proNum";
            this.proNum.ReadOnly = true;
            this.proNum.Width = 60;
            // 
            // dgwProjectList
            // 
            this.dgwProjectList.AllowUserToAddRows = false;
            this.dgwProjectList.AllowUserToDeleteRows = false;
            this.dgwProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgwProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwProjectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwProjectList.Location = new System.Drawing.Point(15, 11);
            this.dgwProjectList.MultiSelect = false;
            this.dgwProjectList.Name = "dgwProjectList";
            this.dgwProjectList.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgwProjectList.RowHeadersVisible = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowTemplate.Height = 23;
            this.dgwProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProjectList.Size = new System.Drawing.Size(696, 337);
            this.dgwProjectList.TabIndex = 39;
            this.dgwProjectList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProjectList_CellClick);
            // 
            // btndel
            // 
            this.btndel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btndel.DefaultCellStyle = dataGridViewCellStyle10;
            this.btndel.HeaderText = "删除";
            this.btndel.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Name = "btndel";
            this.btndel.ReadOnly = true;
            this.btndel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btndel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btndel.Text = "删除";
            this.btndel.UseColumnTextForLinkValue = true;
            this.btndel.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Width = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 459);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(557, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "注：该Apache管理仅限通过助手安装的Apache，如果你的Apache不是通过助手安装，项目可能无法运行！";
            // 
            // btnmodpord
            // 
            this.btnmodpord.Location = new System.Drawing.Point(439, 410);
            this.btnmodpord.Name = "btnmodpord";
            this.btnmodpord.Size = new System.Drawing.Size(123, 38);
            this.btnmodpord.TabIndex = 45;
            this.btnmodpord.Text = "修改Apache端口号";
            this.btnmodpord.UseVisualStyleBackColor = true;
            this.btnmodpord.Click += new System.EventHandler(this.btnmodpord_Click);
            // 
            // btnstop
            // 
            this.btnstop.Location = new System.Drawing.Point(304, 411);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(114, 38);
            this.btnstop.TabIndex = 44;
            this.btnstop.Text = "停止Apache";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            // 
            // btnstar
            // 
            this.btnstar.Location = new System.Drawing.Point(167, 411);
            this.btnstar.Name = "btnstar";
            this.btnstar.Size = new System.Drawing.Size(114, 38);
            this.btnstar.TabIndex = 43;
            this.btnstar.Text = "启动Apache";
            this.btnstar.UseVisualStyleBackColor = true;
            this.btnstar.Click += new System.EventHandler(this.btnstar_Click);
            // 
            // btnsync
            // 
            this.btnsync.Location = new System.Drawing.Point(20, 411);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(123, 38);
            this.btnsync.TabIndex = 42;
            this.btnsync.Text = "同步项目";
            this.btnsync.UseVisualStyleBackColor = true;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 371);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "Apache安装路径：";
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(115, 371);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(281, 12);
            this.lbpath.TabIndex = 40;
            this.lbpath.Text = "服务器中未安装Apache服务，请在环境配置中安装。";
            // 
            // BtnNewAdd
            // 
            this.BtnNewAdd.Location = new System.Drawing.Point(591, 410);
            this.BtnNewAdd.Name = "BtnNewAdd";
            this.BtnNewAdd.Size = new System.Drawing.Size(111, 37);
            this.BtnNewAdd.TabIndex = 47;
            this.BtnNewAdd.Text = "新增站点";
            this.BtnNewAdd.UseVisualStyleBackColor = true;
            this.BtnNewAdd.Click += new System.EventHandler(this.BtnNewAdd_Click);
            // 
            // ApacheManaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 483);
            this.Controls.Add(this.dgwProjectList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmodpord);
            this.Controls.Add(this.btnstop);
            this.Controls.Add(this.btnstar);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.BtnNewAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ApacheManaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apache站点管理";
            this.Load += new System.EventHandler(this.ApacheManaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn ftppwd;
        private System.Windows.Forms.DataGridViewLinkColumn btnmod;
        private System.Windows.Forms.DataGridViewLinkColumn propath;
        private System.Windows.Forms.DataGridViewTextBoxColumn proPort;
        private System.Windows.Forms.DataGridViewLinkColumn proDns;
        private System.Windows.Forms.DataGridViewTextBoxColumn proName;
        private System.Windows.Forms.DataGridViewTextBoxColumn proNum;
        private System.Windows.Forms.DataGridView dgwProjectList;
        private System.Windows.Forms.DataGridViewLinkColumn btndel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnmodpord;
        private System.Windows.Forms.Button btnstop;
        private System.Windows.Forms.Button btnstar;
        private System.Windows.Forms.Button btnsync;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbpath;
        private System.Windows.Forms.Button BtnNewAdd;
    }
}
