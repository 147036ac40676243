namespace Model
{
    /// <summary>
    /// 用户操作栏
    /// </summary>
    public class T_UserOperte
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype { get; set; }
        /// <summary>
        /// 栏目ID
        /// </summary>
        public string columnid { get; set; }
        /// <summary>
        /// 添加权限
        /// </summary>
        public int additem { get; set; }
        /// <summary>
        /// 编辑权限
        /// </summary>
        public int edititem { get; set; }
        /// <summary>
        /// 删除权限
        /// </summary>
        public int delitem { get; set; }
    }
}
