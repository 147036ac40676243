namespace Model
{
    /// <summary>
    /// 栏目目录表
    /// </summary>
    public class T_Column
    {
        /// <summary>
        /// 栏目ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 栏目名称
        /// </summary>
        public string menuname { get; set; }
        /// <summary>
        /// 父栏目ID
        /// </summary>
        public string parentid { get; set; }
        /// <summary>
        /// 栏目地址
        /// </summary>
        public string pageurl { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string iconurl { get; set; }
        /// <summary>
        /// 菜单顺序
        /// </summary>
        public int menuorder { get; set; }
        /// <summary>
        /// 添加日期
        /// </summary>
        public string creattime { get; set; }
    }
}
