namespace Model
{
    public class T_NewBackRule
    {
        /// <summary>
        /// 自增ID，每增加一个规则就+1;
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// These three hold the rule target as a value, its type and its path. backfre uses 0 to 3
        /// and backtype uses 1 or 0, both stored as strings.
        /// </summary>
        public string rulevalue { get; set; }
        public string ruletype { get; set; }
        public string valpath { get; set; }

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
        /// 备份年月日
        /// </summary>
        public string backdate { get; set; }
        
        /// <summary>
        /// 备份时间
        /// </summary>
        public string backtime { get; set; }

        /// <summary>
        /// 备份到NFS上面的什么地方
        /// </summary>
        public string nfspath { get; set; }
    }
}
