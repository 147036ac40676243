namespace NewSetup
{
    partial class NginxManaForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NginxManaForm));
            this.ftppwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnmod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.propath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proDns = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btndel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.BtnNewAdd = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnmodpord = new System.Windows.Forms.Button();
            this.btnsync = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbpath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.dgwProjectList = new System.Windows.Forms.DataGridView();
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
            this.proDns.Width = 136;
            // 
            // proName
            // 
            this.proName.DataPropertyName = "proName";
            this.proName.HeaderText = "站点名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.Width = 110;
            // 
            // proNum
            // 
            this.proNum.DataPropertyName = "proNum";
            this.proNum.HeaderText = "序号";
            this.proNum.Name = "proNum";
            this.proNum.ReadOnly = true;
            this.proNum.Width = 60;
            // 
            // btndel
            // 
            this.btndel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btndel.DefaultCellStyle = dataGridViewCellStyle5;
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
            // BtnNewAdd
            // 
            this.BtnNewAdd.Location = new System.Drawing.Point(579, 397);
            this.BtnNewAdd.Name = "BtnNewAdd";
            this.BtnNewAdd.Size = new System.Drawing.Size(144, 38);
            this.BtnNewAdd.TabIndex = 56;
            this.BtnNewAdd.Text = "新增站点";
            this.BtnNewAdd.UseVisualStyleBackColor = true;
            this.BtnNewAdd.Click += new System.EventHandler(this.BtnNewAdd_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(207, 397);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(146, 38);
            this.btnRestart.TabIndex = 55;
            this.btnRestart.Text = "重启 Nginx";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(15, 443);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(563, 12);
            this.label2.TabIndex = 54;
            this.label2.Text = "注：该Nginx站点管理仅限通过助手安装的Nginx，如果你的Nginx不是通过助手安装，项目可能无法运行！";
            // 
            // btnmodpord
            // 
            this.btnmodpord.Location = new System.Drawing.Point(394, 398);
            this.btnmodpord.Name = "btnmodpord";
            this.btnmodpord.Size = new System.Drawing.Size(140, 38);
            this.btnmodpord.TabIndex = 53;
            this.btnmodpord.Text = "修改 Nginx 端口号";
            this.btnmodpord.UseVisualStyleBackColor = true;
            this.btnmodpord.Click += new System.EventHandler(this.btnmodpord_Click);
            // 
            // btnsync
            // 
            this.btnsync.Location = new System.Drawing.Point(30, 397);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(142, 38);
            this.btnsync.TabIndex = 52;
            this.btnsync.Text = "同步项目";
            this.btnsync.UseVisualStyleBackColor = true;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 370);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "Nginx安装路径：";
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(116, 370);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(275, 12);
            this.lbpath.TabIndex = 50;
            this.lbpath.Text = "服务器中未安装Nginx服务，请在环境配置中安装。";
            // 
            // dgwProjectList
            // 
            this.dgwProjectList.AllowUserToAddRows = false;
            this.dgwProjectList.AllowUserToDeleteRows = false;
            this.dgwProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgwProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("新宋体", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgwProjectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwProjectList.Location = new System.Drawing.Point(21, 10);
            this.dgwProjectList.MultiSelect = false;
            this.dgwProjectList.Name = "dgwProjectList";
            this.dgwProjectList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("新宋体", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwProjectList.RowHeadersVisible = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowTemplate.Height = 23;
            this.dgwProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProjectList.Size = new System.Drawing.Size(712, 337);
            this.dgwProjectList.TabIndex = 49;
            this.dgwProjectList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProjectList_CellClick);
            // 
            // NginxManaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 464);
            this.Controls.Add(this.BtnNewAdd);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmodpord);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.dgwProjectList);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NginxManaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nginx站点管理";
            this.Load += new System.EventHandler(this.NginxManaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn ftppwd;
        private System.Windows.Forms.DataGridViewLinkColumn btnmod;
        private System.Windows.Forms.DataGridViewLinkColumn propath;
        private System.Windows.Forms.DataGridViewTextBoxColumn proPort;
        private System.Windows.Forms.DataGridViewLinkColumn proDns;
        private System.Windows.Forms.DataGridViewTextBoxColumn proName;
        private System.Windows.Forms.DataGridViewTextBoxColumn proNum;
        private System.Windows.Forms.DataGridViewLinkColumn btndel;
        private System.Windows.Forms.Button BtnNewAdd;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnmodpord;
        private System.Windows.Forms.Button btnsync;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbpath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridView dgwProjectList;
    }
}
