namespace Model
{
    /// <summary>
    /// 站群网络配置表
    /// </summary>
    public class T_GroupConf
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 站群ID
        /// </summary>
        public string groupid { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string proid { get; set; }

        /// <summary>
        /// 项目类型： 网站或数据库
        /// </summary>
        public string protype { get; set; }
    }
}
