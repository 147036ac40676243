namespace Model
{
    /// <summary>
    /// 网站备份规则表
    /// </summary>
    public class T_BackRule
    {
        /// <summary>
        /// 自增ID，每增加一个规则就+1;
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 网站名称
        /// </summary>
        public string sitename { get; set; }

        /// <summary>
        /// 网站物理目录路径
        /// </summary>
        public string sitepath { get; set; }

        /// <summary>
        /// 是手动备份还是自动备份 自动:1 手动:0
        /// </summary>
        public string backtype { get; set; }

        /// <summary>
        /// 备份方案频率： 一次性，每天，每周，每月备份网站。 0 只备份一次,1 每天备份,2 每周备份,3 每月备份
        /// </summary>
        public string backfre { get; set; }

        /// <summary>
        /// 备份文件的路径
        /// </summary>
        public string backto { get; set; }

        /// <summary>
        /// 根据备份方案频率，选择每天备份的时间，每个月备份哪一天，每周备份哪一天.
        /// </summary>
        public string backdb { get; set; }

        /// <summary>
        /// 备份年月日
        /// </summary>
        public string backdate { get; set; }
        
        /// <summary>
        /// 备份时间
        /// </summary>
        public string backtime { get; set; }
    }
}
