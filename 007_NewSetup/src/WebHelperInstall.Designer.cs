namespace NewSetup
{
    partial class WebHelperInstall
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btninstall = new System.Windows.Forms.Button();
            this.blsj = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btninstall.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btninstall.Location = new System.Drawing.Point(328, 83);
            this.btninstall.Name = "btninstall";
            this.btninstall.Size = new System.Drawing.Size(105, 34);
            this.btninstall.TabIndex = 3;
            this.btninstall.Text = "立即安装";
            this.btninstall.UseVisualStyleBackColor = true;
            this.btninstall.Click += new System.EventHandler(this.btninstall_Click);
            this.blsj.AutoSize = true;
            this.blsj.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.blsj.Location = new System.Drawing.Point(43, 48);
            this.blsj.Name = "blsj";
            this.blsj.Size = new System.Drawing.Size(406, 14);
            this.blsj.TabIndex = 2;
            this.blsj.Text = "尚未安装web面板，使用前需先安装，是否现在安装！";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 165);
            this.Controls.Add(this.btninstall);
            this.Controls.Add(this.blsj);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebHelperInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "安装web面板";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btninstall;
        private System.Windows.Forms.Label blsj;
    }
}
