using System.Resources;


namespace NewSetup
{
    partial class WebUpgrade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebUpgrade));
            this.btnupgrade = new System.Windows.Forms.Button();
            this.blsj = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnupgrade
            // 
            this.btnupgrade.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnupgrade.Location = new System.Drawing.Point(328, 83);
            this.btnupgrade.Name = "btnupgrade";
            this.btnupgrade.Size = new System.Drawing.Size(105, 34);
            this.btnupgrade.TabIndex = 3;
            this.btnupgrade.Text = "立即更新";
            this.btnupgrade.UseVisualStyleBackColor = true;
            this.btnupgrade.Click += new System.EventHandler(this.btnupgrade_Click);
            // 
            // blsj
            // 
            this.blsj.AutoSize = true;
            this.blsj.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.blsj.Location = new System.Drawing.Point(43, 48);
            this.blsj.Name = "blsj";
            this.blsj.Size = new System.Drawing.Size(406, 14);
            this.blsj.TabIndex = 2;
            this.blsj.Text = "当前web面板版本太低，需更新后才能使用，是否现在更新！";
            // 
            // WebUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 165);
            this.Controls.Add(this.btnupgrade);
            this.Controls.Add(this.blsj);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本升级提醒";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnupgrade;
        private System.Windows.Forms.Label blsj;
    }
}
