namespace Model
{
    /// <summary>
    /// Every field is a string, including the port and the number, so numeric checks and
    /// conversions are left to the caller. proNum stays text to match the varchar column.
    /// </summary>
    public class ProjectList
    {
        /// <summary>
        /// 项目编号(需要数据库处理,类型为varchar)
        /// </summary>
        public string proNum { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string proName { get; set; }
        /// <summary>
        /// 站点域名
        /// </summary>
        public string proDns { get; set; }
        /// <summary>
        /// 站点端口号
        /// </summary>
        public string proPort { get; set; }
        /// <summary>
        /// 站点目录路径
        /// </summary>
        public string proPath { get; set; }
        /// <summary>
        /// FTP类型
        /// </summary>
        public string ftpType { get; set; }
        /// <summary>
        /// PHP版本
        /// </summary>
        public string phpVer { get; set; }
        /// <summary>
        /// FTP密码
        /// </summary>
        public string ftpPwd { get; set; }
    }
}
