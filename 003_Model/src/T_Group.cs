namespace Model
{
    /// <summary>
    /// 站群表
    /// </summary>
    public class T_Group
    {
        /// <summary>
        /// 自增
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 站群名称
        /// </summary>
        public string groupname { get; set; }
    }
}
