namespace Common
{
    /// <summary>
    /// 备份记录
    /// </summary>
    public class BackupRecord
    {
        /// <summary>
        /// 网站或数据库名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 备份类型 website/database
        /// </summary>
        public string type { get; set; }
        public string time { get; set; }
        /// <summary>
        /// 本地备份文件路径
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 云端文件路径
        /// </summary>
        public string cfile { get; set; }
    }
}
