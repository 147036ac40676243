/*
 * The nginx twin of ModApachePort: changes the port of nginx's default server. The constructor
 * takes the nginx folder (without a trailing backslash). On confirm, a valid port replaces the
 * first active listen line of conf\nginx.conf, is recorded as the serport attribute in
 * nginxpro.xml, state becomes true and the form closes; NginxManaForm then restarts nginx.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NewSetup
{
    public class ModNginxPort : Form
    {
        /// <summary>
        /// The nginx folder from the constructor; modconfport builds conf\nginx.conf from it.
        /// </summary>
        public string ngpath;
        /// <summary>
        /// Read by the caller after the form closes; it is true only after nginx.conf was
        /// rewritten.
        /// </summary>
        public bool state = false;
        private Label label2;
        private Button btnOK;
        private TextBox txtnewport;
        private Label label1;
        /// <summary>
        /// An instance is kept only for IsIPPort.
        /// </summary>
        Common.PublicClass pc = new Common.PublicClass();
        private System.ComponentModel.IContainer components = null;

        public ModNginxPort(string serpath)
        {
            InitializeComponent();
            ngpath = serpath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string newport = this.txtnewport.Text.Trim();
            if (!pc.IsIPPort(newport))
            {
                MessageBox.Show("端口号输入不符合规则");
                return;
            }
            // The XML is updated only after the conf change succeeds; its result is not checked,
            // so state and the success message do not depend on it.
            if (modconfport(ngpath, newport))
            {
                this.state = true;
                ModnginxProtXml(newport);
                MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK);
                this.Close();
            }
            else
            {
                MessageBox.Show("修改失败！");
            }
        }

        /// <summary>
        /// nginxpro.xml 根节点 WebProList 的 serport 改为新端口
        /// </summary>
        public bool ModnginxProtXml(string newport)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\nginxpro.xml");
                ((System.Xml.XmlElement)xmlDoc.SelectSingleNode("WebProList")).SetAttribute("serport", newport);
                xmlDoc.Save(Application.StartupPath + "\\nginxpro.xml");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改nginx.conf中第一条未注释的listen端口
        /// </summary>
        public bool modconfport(string serpath, string newport)
        {
            try
            {
                string conf = serpath + "\\conf\\nginx.conf";
                // Splitting on '\n' keeps any '\r' at line ends, which the rewrite re-appends so
                // CRLF files keep their line endings.
                string[] lines = File.ReadAllText(conf).Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    string t = lines[i].Trim();
                    // "#listen" fails StartsWith, and "listen 80; # x" fails the Contains check,
                    // so both kinds of line are skipped.
                    if (t.StartsWith("listen") && !t.Contains("#"))
                    {
                        // Keeps the indentation before "listen" and drops everything after it: "
                        // listen 80 default_server;\r" becomes "    listen       8080;\r". Only
                        // this first match is written.
                        lines[i] = lines[i].Substring(0, lines[i].IndexOf("listen")) + "listen       " + newport + ";" + (lines[i].EndsWith("\r") ? "\r" : "");
                        File.WriteAllText(conf, string.Join("\n", lines));
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("修改nginx端口异常：" + ex.Message);
            }
            // Reached when no active listen line exists or reading or writing failed.
            return false;
        }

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
            this.label2 = new Label();
            this.btnOK = new Button();
            this.txtnewport = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(31, 83);
            this.label2.Name = "label2";
            this.label2.Text = "注：端口号为0到65535之间数字";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(115, 47);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtnewport
            // 
            this.txtnewport.Location = new Point(117, 12);
            this.txtnewport.Name = "txtnewport";
            this.txtnewport.Size = new Size(73, 21);
            this.txtnewport.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(56, 16);
            this.label1.Name = "label1";
            this.label1.Text = "新端口号：";
            // 
            // ModNginxPort
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(234, 106);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtnewport);
            this.Controls.Add(this.label1);
            this.Font = new Font("新宋体", 9F);
            this.MaximizeBox = false;
            this.Name = "ModNginxPort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改端口号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
