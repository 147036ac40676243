namespace Model
{
    /// <summary>
    /// 登录日志表
    /// </summary>
    public class T_LoginLog
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 账户IP
        /// </summary>
        public string userip { get; set; }
        /// <summary>
        /// 登陆情况
        /// </summary>
        public string loginstate { get; set; }
        /// <summary>
        /// 登陆时间
        /// </summary>
        public string logintime { get; set; }
    }
}
