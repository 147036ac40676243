/*
 * Changes the listening port of a web server that runs as a Windows service. The constructor takes
 * the server's install folder and service name. On confirm, a valid port stops the service with
 * net stop, rewrites the first active Listen line of conf\httpd.conf and starts the service again.
 * Only if that rewrite succeeds does it record the port as the serport attribute in apachepro.xml,
 * set state to true and close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace NewSetup
{
    public class ModApachePort : Form
    {
        public string apapath;
        public string apaname;
        private Label label2;
        private Button btnOK;
        private TextBox txtnewport;
        private Label label1;
        public bool state = false;
        Common.PublicClass pc = new Common.PublicClass();
        private IContainer components = null;
        /// <summary>
        /// serpath is later joined directly with conf\httpd.conf, so it needs a trailing backslash.
        /// </summary>
        public ModApachePort(string serpath, string sername)
        {
            InitializeComponent();
            apapath = serpath;
            apaname = sername;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string newport = this.txtnewport.Text.Trim();
                // Nothing is stopped or changed unless IsIPPort accepts the trimmed text.
                if (pc.IsIPPort(newport))
                {
                    string[] strArray = new string[] { "net stop " + apaname };
                    Common.PublicClass.Cmd(strArray);
                    bool flag = this.modconfport(apapath, newport);
                    // When the rewrite returns false, the service is started again with its old
                    // configuration, a message is shown, and the form stays open.
                    if (flag)
                    {
                        strArray = new string[] { "net start " + apaname };
                        Common.PublicClass.Cmd(strArray);
                        this.state = true;
                        this.ModapacheProtXml(newport);
                        if (MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK) == DialogResult.OK)
                        {
                            this.Dispose();
                            this.Close();
                        }
                    }
                    else
                    {
                        strArray = new string[] { "net start " + apaname };
                        Common.PublicClass.Cmd(strArray);
                        MessageBox.Show("修改失败！", "提示", MessageBoxButtons.OK);
                    }
                }
                else
                    MessageBox.Show("端口号输入不符合规则");
            }
            catch
            {
                // ignored
            }
        } 
        /// <summary>
        /// Loads apachepro.xml from the startup folder, sets serport on the WebProList root element
        /// and saves; any failure, including a missing file or root, returns false.
        /// </summary>
        public bool ModapacheProtXml(string newport)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\apachepro.xml");
                System.Xml.XmlNode rootNode = xmlDoc.SelectSingleNode("WebProList");
                System.Xml.XmlElement xe = (System.Xml.XmlElement)rootNode;
                xe.SetAttribute("serport", newport);
                xmlDoc.Save(Application.StartupPath + "\\apachepro.xml");
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool modconfport(string serpath, string newport)//修改端口
        {
            try
            {
                serpath = serpath + "conf\\httpd.conf";
                StreamReader read = new StreamReader(serpath);
                string resultStr = read.ReadToEnd();
                read.Close();

                // Splitting on '\n' leaves a trailing '\r' on each line of a CRLF file; the
                // replacement line keeps one when the original line had it.
                string[] temp = resultStr.Split("\n".ToCharArray());
                for (int i = 0; i < temp.Length; i++)
                {
                    if (!string.IsNullOrEmpty(temp[i]) )
                    {
                        // A line holding '#' anywhere is skipped, so commented or annotated Listen
                        // lines stay untouched.
                        if (temp[i].Substring(0, 1) != "#" && !temp[i].Contains("#"))
                        {
                            // Only the first qualifying line is replaced: for newport 8080,
                            // "Listen 80" becomes "Listen 8080", and the loop stops.
                            if (temp[i].Contains("Listen"))
                            {
                                temp[i] = "Listen " + newport + (temp[i].EndsWith("\r") ? "\r" : "");
                                break;
                            }
                        }
                    }
                   
                }

                // Overwrites the whole file with every line, changed or not; any I/O error reaches
                // the catch and returns false.
                StreamWriter write = new StreamWriter(serpath, false);
                write.Write(string.Join("\n", temp));

                write.Close();
                return true;
            }
            catch (Exception )
            {

                return false;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModApachePort));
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
            this.label2.Size = new Size(173, 12);
            this.label2.TabIndex = 19;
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
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "新端口号：";
            // 
            // ModApachePort
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(234, 106);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtnewport);
            this.Controls.Add(this.label1);
            this.Font = new Font("新宋体", 9F);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ModApachePort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改端口号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
