namespace Model
{
    /// <summary>
    /// 创建数据表
    /// </summary>
    public class T_DB
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string dbname { get; set; }

        /// <summary>
        /// 数据库物理路径
        /// </summary>
        public string dbpath { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public string dbtype { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string uname { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string dbcreatedate { get; set; }
    }
}
