namespace Model
{
    /// <summary>
    /// 系统设置表
    /// </summary>
    public class T_SystemSet
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 系统变量中的 site
        /// </summary>
        public string sys_site { get; set; }

        /// <summary>
        /// 系统变量中的  back
        /// </summary>
        public string sys_bak { get; set; }

        /// <summary>
        /// 系统变量中的  root
        /// </summary>
        public string sys_root { get; set; }

        /// <summary>
        /// 系统变量中的  index
        /// </summary>
        public string sys_index { get; set; }

        /// <summary>
        /// JK： 在线IP地址
        /// </summary>
        public string sys_serip { get; set; }

        /// <summary>
        /// JK：在线服务端口
        /// </summary>
        public string sys_serport { get; set; }

        /// <summary>
        /// 域名解析 的 域名
        /// </summary>
        public string sys_serdns { get; set; }

        /// <summary>
        /// 际安通-timestamp= 当前时间
        /// </summary>
        public string sys_ly { get; set; }

        /// <summary>
        /// 际安通-AccessKey
        /// </summary>
        public string sys_access { get; set; }

        /// <summary>
        /// 际安通-SecretKey
        /// </summary>
        public string sys_secret { get; set; }

        /// <summary>
        /// 云账号
        /// </summary>
        public string clouduname { get; set; }

        /// <summary>
        /// 云PWD
        /// </summary>
        public string cloudupwd { get; set; }

        /// <summary>
        /// 网站，数据库，目录等等备份的临时路径
        /// </summary>
        public string sys_backsl { get; set; }

        /// <summary>
        /// 对IP的ping超时值
        /// </summary>
        public string sys_ping { get; set; }
    }
}
