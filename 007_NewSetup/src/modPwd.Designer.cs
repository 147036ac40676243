namespace NewSetup
{
    partial class ModPwd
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModPwd));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnupuser = new System.Windows.Forms.Button();
            this.textpwd = new System.Windows.Forms.TextBox();
            this.labpwd = new System.Windows.Forms.Label();
            this.labuser = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(108, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 10;
            // 
            // btnupuser
            // 
            this.btnupuser.Location = new System.Drawing.Point(108, 130);
            this.btnupuser.Name = "btnupuser";
            this.btnupuser.Size = new System.Drawing.Size(75, 23);
            this.btnupuser.TabIndex = 9;
            this.btnupuser.Text = "修改";
            this.btnupuser.UseVisualStyleBackColor = true;
            this.btnupuser.Click += new System.EventHandler(this.btnupuser_Click);
            // 
            // textpwd
            // 
            this.textpwd.Location = new System.Drawing.Point(108, 77);
            this.textpwd.Name = "textpwd";
            this.textpwd.Size = new System.Drawing.Size(121, 21);
            this.textpwd.TabIndex = 8;
            // 
            // labpwd
            // 
            this.labpwd.AutoSize = true;
            this.labpwd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labpwd.Location = new System.Drawing.Point(46, 75);
            this.labpwd.Name = "labpwd";
            this.labpwd.Size = new System.Drawing.Size(45, 20);
            this.labpwd.TabIndex = 7;
            this.labpwd.Text = "密  码";
            // 
            // labuser
            // 
            this.labuser.AutoSize = true;
            this.labuser.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labuser.Location = new System.Drawing.Point(46, 19);
            this.labuser.Name = "labuser";
            this.labuser.Size = new System.Drawing.Size(51, 20);
            this.labuser.TabIndex = 6;
            this.labuser.Text = "用户名";
            // 
            // ModPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 176);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnupuser);
            this.Controls.Add(this.textpwd);
            this.Controls.Add(this.labpwd);
            this.Controls.Add(this.labuser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModPwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改用户名密码";
            this.Load += new System.EventHandler(this.ModPwd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnupuser;
        private System.Windows.Forms.TextBox textpwd;
        private System.Windows.Forms.Label labpwd;
        private System.Windows.Forms.Label labuser;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
