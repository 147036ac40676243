/*
 * The expiry-reminder mail template that MailTemp edits: the sender settings live in EmailXml.xml
 * and the HTML body in EmailXml.html, both beside the executable, where SiteUpdate and AUpdateSite
 * look for them before they allow a reminder.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace NewSetup.EmailClassFile
{
    public class EmailClass
    {
        /// <summary>
        /// Element names of EmailXml.xml in the order readEmailXml joins them: sender, password
        /// (authorisation code), days before expiry, display name, send time, subject, SMTP server, port.
        /// </summary>
        private static readonly string[] fields = { "addresser", "pwd", "day", "name", "time", "title", "smtp", "port" };

        private static string XmlFile { get { return Application.StartupPath + "\\EmailXml.xml"; } }
        private static string HtmlFile { get { return Application.StartupPath + "\\EmailXml.html"; } }

        public bool IsEmail(string email)
        {
            return new Common.PublicClass().IsEmail(email);
        }

        /// <summary>
        /// 保存邮件模板：设置写入EmailXml.xml，正文写入EmailXml.html
        /// </summary>
        /// <returns>成功返回“邮件模板保存成功”，否则返回异常信息</returns>
        public string crtEmailXml(string addresser, string pwd, string day, string body, string name, string time, string title, string smtp, string port)
        {
            try
            {
                string[] values = { addresser, pwd, day, name, time, title, smtp, port };
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = doc.CreateElement("EmailTemplate");
                doc.AppendChild(root);
                for (int i = 0; i < fields.Length; i++)
                {
                    root.AppendChild(doc.CreateElement(fields[i])).InnerText = values[i] ?? "";
                }
                doc.Save(XmlFile);
                File.WriteAllText(HtmlFile, body ?? "", Encoding.UTF8);
                return "邮件模板保存成功";
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("保存邮件模板异常：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// 读取邮件设置，各项以“＃”连接；读取失败返回""
        /// </summary>
        public string readEmailXml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(XmlFile);
                string[] values = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    XmlNode node = doc.DocumentElement.SelectSingleNode(fields[i]);
                    values[i] = node == null ? "" : node.InnerText;
                }
                return string.Join("＃", values);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 读取邮件正文；读取失败返回""
        /// </summary>
        public string readEmailHtml()
        {
            try
            {
                return File.ReadAllText(HtmlFile, Encoding.UTF8);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
