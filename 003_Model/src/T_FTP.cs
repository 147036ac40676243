namespace Model
{
    /// <summary>
    /// FTP表
    /// </summary>
    public class T_FTP
    {
        /// <summary>
        /// 获取或设置表ID
        /// </summary>
        public string id
        {
            // All fields are strings, so id, the permission code and the creation date are parsed
            // by callers. ftpqx follows 1 read, 2 write, 3 read and write, so 3 is the sum of the
            // first two.
            set;get;
        }
        /// <summary>
        /// FTP账户
        /// </summary>
        public string ftpuser
        {
            set;get;
        }
        /// <summary>
        /// FTP密码
        /// </summary>
        public string ftppwd
        {
            set;get;
        }
        /// <summary>
        /// FTP物理路径
        /// </summary>
        public string ftppath
        {
            set;get;
        }
        /// <summary>
        /// FTP权限
        /// </summary>
        /// R:1
        /// W:2
        /// RW:3
        public string ftpqx
        {
            set;get;
        }
        /// <summary>
        /// FTP所属类型
        /// </summary>
        public string ftptype
        {
            set;get;
        }
        /// <summary>
        /// FTP所属用户
        /// </summary>
        public string uname
        {
            set;get;
        }
        /// <summary>
        /// FTP创建时间
        /// </summary>
        public string ftpcreatedate
        {
            set;get;
        }
    }
}
