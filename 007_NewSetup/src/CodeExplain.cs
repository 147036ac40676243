/*
 * Explains what the mail authorisation code asked for by the mail template is, in a ShowMsg.
 */
namespace NewSetup
{
    public class CodeExplain : ShowMsg
    {
        public CodeExplain()
            : base("授权码是邮箱为第三方客户端登录SMTP服务提供的专用密码，不是邮箱的登录密码。\r\n\r\n获取方法：登录邮箱网页版，在“设置”中开启POP3/SMTP服务，按提示验证后即可生成授权码，把它填写到“发件人邮箱密码”中。未开启SMTP服务的邮箱无法发送到期提醒邮件。", "什么是授权码？", false, false)
        {
        }
    }
}
