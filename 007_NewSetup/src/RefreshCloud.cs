/*
 * A help panel whose one button drains a queue file of changed images. The click handler shows a
 * wait indicator, runs refresh1 on the UI thread and then shows the returned text in a dialog.
 * refresh1 reads the bound account, uploads each queued image through CloudUtil and asks for a
 * cache refresh of its public URL. It then rewrites the queue with the lines that must be retried.
 * The queue file next to the executable is the only state kept between clicks.
 */
namespace NewSetup
{
    using BLL;
    using Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class RefreshCloud : UserControl
    {
        private Button btnreimg;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Title title1;
        private Title title2;
        private Title title3;
        private Title title4;

        public RefreshCloud()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// refresh1 runs synchronously, so the wait form stays up until every queued line is
        /// handled. The cast means this control must be hosted under a MainForm.
        /// </summary>
        private void btnreimg_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在刷新缓存....");
            string text = this.refresh1();
            WaitFormService.Close();
            ShowMsg form = new ShowMsg(text, "温馨提示", false, false);
            form.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, form);
            form.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.btnreimg = new Button();
            this.title4 = new Title();
            this.title3 = new Title();
            this.title2 = new Title();
            this.title1 = new Title();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("新宋体", 9f);
            this.label1.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label1.Location = new Point(0x1f, 0x39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x27b, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开启图片云加速后， 当网站图片发生变化的时候（新增图片、替换图片等操作），图片加速服务会检测到并记录下来，";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("新宋体", 9f);
            this.label2.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label2.Location = new Point(0x11, 80);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "等待刷新缓存。";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("新宋体", 9f);
            this.label3.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label3.Location = new Point(0x1f, 0xa7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x15b, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "1、首先确保图片不是打开状态的，避免占用后无法同步到云端；";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("新宋体", 9f);
            this.label4.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label4.Location = new Point(0x1f, 0xbf);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x151, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "2、然后确定网站新增图片，修改替换图片的操作是否已完成； ";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("新宋体", 9f);
            this.label5.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label5.Location = new Point(0x1f, 0xd7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xef, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "3、完成之后就可以点击刷新缓存按钮同步。";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("新宋体", 9f);
            this.label6.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label6.Location = new Point(0x1f, 0xef);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x21b, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "4、点击刷新后图片会自动上传到云存储，并且刷新图片缓存，完成后网站图片就会变成最新的图片。";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("新宋体", 9f);
            this.label7.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label7.Location = new Point(0x1f, 0x143);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x155, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "看下windows 进程中 PriletoImageService.exe 服务是否启动，";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("新宋体", 9f);
            this.label8.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label8.Location = new Point(0x1f, 0x159);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x119, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "如果没有开启的话，助手上图片加速功能将不可用。";
            this.btnreimg.BackColor = Color.FromArgb(0x45, 0xad, 0xf8);
            this.btnreimg.FlatAppearance.BorderColor = Color.FromArgb(0x23, 0x9c, 0xf4);
            this.btnreimg.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x45, 0xad, 0xf8);
            this.btnreimg.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x45, 0xad, 0xf8);
            this.btnreimg.FlatStyle = FlatStyle.Flat;
            this.btnreimg.Font = new Font("新宋体", 9f);
            this.btnreimg.ForeColor = Color.White;
            this.btnreimg.Location = new Point(0x13, 0x198);
            this.btnreimg.Name = "btnreimg";
            this.btnreimg.Size = new Size(0x9a, 0x1a);
            this.btnreimg.TabIndex = 2;
            this.btnreimg.Text = "刷新缓存";
            this.btnreimg.UseVisualStyleBackColor = false;
            this.btnreimg.Click += new EventHandler(this.btnreimg_Click);
            this.title4.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.title4.Location = new Point(0x13, 0x178);
            this.title4.Name = "title4";
            this.title4.Size = new Size(0x6c, 0x1a);
            this.title4.TabIndex = 0;
            this.title4.title = "缓存刷新操作";
            this.title3.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.title3.Location = new Point(0x13, 0x11b);
            this.title3.Name = "title3";
            this.title3.Size = new Size(220, 0x1a);
            this.title3.TabIndex = 0;
            this.title3.title = "图片替换了，云加速没有记录？";
            this.title2.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.title2.Location = new Point(0x13, 0x77);
            this.title2.Name = "title2";
            this.title2.Size = new Size(220, 0x1a);
            this.title2.TabIndex = 0;
            this.title2.title = "什么时候点击刷新图片缓存？";
            this.title1.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.title1.Location = new Point(0x13, 14);
            this.title1.Name = "title1";
            this.title1.Size = new Size(0xa6, 0x1a);
            this.title1.TabIndex = 0;
            this.title1.title = "为什么会有图片缓存？";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xfe, 0xfe, 0xfe);
            base.Controls.Add(this.btnreimg);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.title4);
            base.Controls.Add(this.title3);
            base.Controls.Add(this.title2);
            base.Controls.Add(this.title1);
            this.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "RefreshCloud";
            base.Size = new Size(0x2a9, 0x1e7);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string refresh1()
        {
            // Only the file's existence is checked here. A missing file skips all work and returns
            // the "already up to date" message.
            string fileName = Application.StartupPath + @"\waitUpload.txt";
            if (File.Exists(fileName))
            {
                string line;
                string container = null;
                string spKey = null;
                string msg = null;
                string accesKey = null;
                try
                {
                    string accessKey = GetSysClass.readBindUser();
                    // The bound-user string must have at least three ';'-separated parts. With
                    // fewer (no bound user), the login message is returned.
                    string[] bindParts = accessKey.Split(new char[] { ';' });
                    if (bindParts == null || bindParts.Length < 3)
                    {
                        return "未检测到登录，请登录后使用。";
                    }
                    container = bindParts[0];
                    spKey = bindParts[1];
                    msg = bindParts[2];
                    line = null;
                    string[] fields = new string[4];
                    FileStream rfs = File.Open(fileName, FileMode.Open);
                    List<string> list = new List<string>();
                    using (StreamReader rr = new StreamReader(rfs))
                    {
                        while (!rr.EndOfStream)
                        {
                            line = rr.ReadLine();
                            if (!string.IsNullOrEmpty(line))
                            {
                                // Each non-empty line needs at least four comma fields. For
                                // example, "a,b,c.jpg,img" passes fields[0]="a" and later builds
                                // a URL ending "/img/c.jpg" from fields[3] joined with fields[2].
                                fields = line.Split(new char[] { ',' });
                                int uploadResult = CloudUtil.uploadFile(container, spKey, fields[0], fields[1], fields[2], fields[3], out accesKey);
                                // A result of 0 means the upload succeeded. Any other value keeps
                                // the line for a later retry.
                                if (uploadResult == 0)
                                {
                                    //刷新
                                    try
                                    {
                                        string domain = Common.CloudUtil.getBandDomain(container, spKey, fields[0]);
                                        string url = null;
                                        // With no bound domain, the default host is used, and
                                        // fields[0] serves as both the subdomain and the first
                                        // path segment.
                                        if (domain != null)
                                        {
                                            url = string.Format("http://{0}/{1}", domain, Path.Combine(fields[3], fields[2]).Replace("\\", "/"));
                                        }
                                        else
                                        {
                                            url = string.Format("http://{0}.kuaiyunds.com/{0}/{1}", fields[0], Path.Combine(fields[3], fields[2]).Replace("\\", "/"));
                                        }
                                        string refreshResult = Common.CloudUtil.refreshUrl(url);
                                        // Success is judged only by a substring of the reply text.
                                        // Any other reply queues the line again.
                                        if (!refreshResult.Contains("刷新成功"))
                                        {
                                            list.Add(line);
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        list.Add(line);
                                        MessageBox.Show(exception.Message);
                                    }
                                }
                                else
                                {
                                    list.Add(line);
                                }
                            }
                        }
                    }
                    // An empty list means every line succeeded. The using block has already closed
                    // the reader, so the file can be deleted.
                    if (list.Count == 0)
                    {
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch (Exception exception)
                        {
                            // If deletion fails, the file is truncated instead. The next run then
                            // finds no lines and returns the completion message.
                            rfs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                            rfs.Close();
                            Common.PublicClass.log("==>" + exception.Message.ToString());
                        }
                    }
                    else
                    {
                        // FileMode.Create truncates the file, so the queue holds only the retained
                        // lines, in their original order.
                        rfs = File.Open(fileName, FileMode.Create);
                        StreamWriter writer = new StreamWriter(rfs);
                        for (int i = 0; i < list.Count; i++)
                        {
                            writer.WriteLine(list[i]);
                        }
                        writer.Flush();
                        writer.Close();
                        rfs.Close();
                    }

                    // This message is returned even when some lines remain queued.
                    return "云加速图片缓存同步刷新完成，请刷新您的网站查看。";
                }
                catch (Exception exception2)
                {
                    // The exception text becomes the dialog message shown by the click handler.
                    Common.PublicClass.log("缓存同步异常==>" + exception2.Message.ToString());
                    return exception2.Message;
                }
            }
            return "图片都是最新的，无需刷新缓存";
        }
    }
}
