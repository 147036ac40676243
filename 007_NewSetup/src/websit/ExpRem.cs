/*
 * Explains how the site expiry date and its reminder mail work, in a ShowMsg.
 */
namespace NewSetup.websit
{
    public class ExpRem : ShowMsg
    {
        public ExpRem()
            : base("勾选“启用到期时间”并选择日期后，站点的到期时间会保存在站点信息中。\r\n\r\n再勾选“启用到期邮件提醒”并填写收件人邮箱，系统会在站点到期前，按邮件模板中设置的提前天数和发送时间，用模板中的发件人邮箱向收件人发送到期提醒邮件。须先在“编辑邮件模板”中保存发件人邮箱、授权码和SMTP服务器，否则邮件提醒不能启用。", "到期提醒使用说明", false, false)
        {
        }
    }
}
