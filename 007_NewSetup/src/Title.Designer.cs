namespace NewSetup
{
    partial class Title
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

        private void InitializeComponent()
        {
            this.picbar = new System.Windows.Forms.PictureBox();
            this.labtitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picbar)).BeginInit();
            this.SuspendLayout();
            // 
            // picbar
            // 
            this.picbar.BackColor = System.Drawing.Color.FromArgb(0, 155, 234);
            this.picbar.Location = new System.Drawing.Point(0, 6);
            this.picbar.Name = "picbar";
            this.picbar.Size = new System.Drawing.Size(4, 14);
            this.picbar.TabIndex = 0;
            this.picbar.TabStop = false;
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new System.Drawing.Point(10, 7);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(31, 12);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "标题";
            // 
            // Title
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.picbar);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.Name = "Title";
            this.Size = new System.Drawing.Size(106, 26);
            ((System.ComponentModel.ISupportInitialize)(this.picbar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picbar;
        private System.Windows.Forms.Label labtitle;
    }
}
