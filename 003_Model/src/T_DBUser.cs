namespace Model
{
    /// <summary>
    /// 数据库操作员账号
    /// </summary>
    public class T_DBUser
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 数据库账户名
        /// </summary>
        public string dbuser { get; set; }

        /// <summary>
        /// 数据库账户密码
        /// </summary>
        public string dbupwd { get; set; }

        /// <summary>
        /// 账户权限
        /// </summary>
        public string LRange { get; set; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public string dbtype { get; set; }

        /// <summary>
        /// 所属用户
        /// </summary>
        public string uname { get; set; }
    }
}
