namespace NewSetup
{
    partial class ModPort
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModPort));
            this.btnupdateport = new System.Windows.Forms.Button();
            this.txtnewport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtoldport = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnupdateport
            // 
            this.btnupdateport.Location = new System.Drawing.Point(71, 114);
            this.btnupdateport.Name = "btnupdateport";
            this.btnupdateport.Size = new System.Drawing.Size(75, 23);
            this.btnupdateport.TabIndex = 9;
            this.btnupdateport.Text = "修改";
            this.btnupdateport.UseVisualStyleBackColor = true;
            this.btnupdateport.Click += new System.EventHandler(this.btnupdateport_Click);
            // 
            // txtnewport
            // 
            this.txtnewport.Location = new System.Drawing.Point(97, 63);
            this.txtnewport.Name = "txtnewport";
            this.txtnewport.ShortcutsEnabled = false;
            this.txtnewport.Size = new System.Drawing.Size(75, 21);
            this.txtnewport.TabIndex = 8;
            this.txtnewport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "新端口";
            // 
            // txtoldport
            // 
            this.txtoldport.Location = new System.Drawing.Point(98, 20);
            this.txtoldport.Name = "txtoldport";
            this.txtoldport.Size = new System.Drawing.Size(59, 21);
            this.txtoldport.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(50, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "原端口";
            // 
            // ModPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 162);
            this.Controls.Add(this.btnupdateport);
            this.Controls.Add(this.txtnewport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtoldport);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改远程连接端口";
            this.Load += new System.EventHandler(this.ModPort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnupdateport;
        private System.Windows.Forms.TextBox txtnewport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtoldport;
        private System.Windows.Forms.Label label1;
    }
}
