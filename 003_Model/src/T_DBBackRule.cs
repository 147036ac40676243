namespace Model
{
    /// <summary>
    /// 数据库备份规则表
    /// </summary>
    public class T_DBBackRule
    {
        /// <summary>
        /// 自增ID，每增加一个规则就+1;
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string dbname { get; set; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public string dbtype { get; set; }

        /// <summary>
        /// 是手动备份还是自动备份     自动备份: 1 ;手动备份:0
        /// </summary>
        public string backtype { get; set; }

        /// <summary>
        /// 备份周期， 0:只备份一次,1每天备份,2 每周备份,3 每月备份
        /// </summary>
        public string weekdays { get; set; }

        /// <summary>
        /// 备份来源路径
        /// </summary>
        public string backto { get; set; }

        /// <summary>
        /// 每天备份的时间点12:00-12:30 或者每月备份哪一天，每周备份哪一天.
        /// </summary>
        public string backtime { get; set; }
    }
}
