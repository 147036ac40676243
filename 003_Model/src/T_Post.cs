namespace Model
{
    /// <summary>
    /// Job post record; id and creation date are strings, so ordering by them is textual, not
    /// numeric or chronological.
    /// </summary>
    public class T_Post
    {
        /// <summary>
        /// 岗位ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 岗位名称
        /// </summary>
        public string postname { get; set; }
        /// <summary>
        /// 岗位描述
        /// </summary>
        public string postmemo { get; set; }
        /// <summary>
        /// 添加日期
        /// </summary>
        public string creattime { get; set; }
    }	
}
