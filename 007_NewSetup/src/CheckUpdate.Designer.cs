namespace NewSetup
{
    partial class CheckUpdate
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
            this.title1 = new NewSetup.Title();
            this.btncheck = new System.Windows.Forms.Button();
            this.title2 = new NewSetup.Title();
            this.richcontent = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(22, 18);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(81, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "检查更新";
            // 
            // btncheck
            // 
            this.btncheck.FlatAppearance.BorderSize = 0;
            this.btncheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btncheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btncheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncheck.Font = new System.Drawing.Font("新宋体", 9F);
            this.btncheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btncheck.Image = global::NewSetup.Properties.Resources._150827img26;
            this.btncheck.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btncheck.Location = new System.Drawing.Point(22, 61);
            this.btncheck.Name = "btncheck";
            this.btncheck.Size = new System.Drawing.Size(97, 68);
            this.btncheck.TabIndex = 2;
            this.btncheck.Text = "版本检查";
            this.btncheck.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btncheck.UseVisualStyleBackColor = true;
            this.btncheck.Click += new System.EventHandler(this.btncheck_Click);
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(22, 166);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(250, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "更新说明  (当前使用版本：3.96)";
            // 
            // richcontent
            // 
            this.richcontent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richcontent.Font = new System.Drawing.Font("新宋体", 9F);
            this.richcontent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.richcontent.Location = new System.Drawing.Point(37, 211);
            this.richcontent.Name = "richcontent";
            this.richcontent.Size = new System.Drawing.Size(588, 218);
            this.richcontent.TabIndex = 3;
            this.richcontent.Text = "快云小助手（会员版）v3.96 说明\n\n更新内容:\n\n1、新增默认页、站点创建默认路径、备份文件默认保存地址设置。\n\n2、新增扫描网页死链。\n\n" +
    "3、优化PHP切换。 ";
            // 
            // CheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.richcontent);
            this.Controls.Add(this.btncheck);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CheckUpdate";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.CheckUpdate_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Title title1;
        private System.Windows.Forms.Button btncheck;
        private Title title2;
        private System.Windows.Forms.RichTextBox richcontent;
    }
}
