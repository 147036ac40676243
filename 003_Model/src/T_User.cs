namespace Model
{
    /// <summary>
    /// 用户表
    /// </summary>
    public class T_User
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 登陆账户
        /// </summary>
        public string uname { get; set; }
        /// <summary>
        /// 登陆密码
        /// </summary>
        public string upwd { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 岗位编号
        /// </summary>
        public string upost { get; set; }
        /// <summary>
        /// 用户角色
        /// </summary>
        public string slxz { get; set; }
        /// <summary>
        /// 站点数
        /// </summary>
        public string sitenum { get; set; }
        /// <summary>
        /// 数据库数
        /// </summary>
        public string dbnum { get; set; }
        /// <summary>
        /// FTP account quota alongside sitenum and dbnum; all three counts are strings that callers
        /// must parse before comparing.
        /// </summary>
        public string ftpnum { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string creattime { get; set; }
    }
}
