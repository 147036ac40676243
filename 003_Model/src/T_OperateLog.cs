namespace Model
{
    /// <summary>
    /// 操作日志表
    /// </summary>
    public class T_OperateLog
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 操作用户
        /// </summary>
        public string operateuser { get; set; }
        /// <summary>
        /// 操作IP地址
        /// </summary>
        public string operateip { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public string operatetype { get; set; }
        /// <summary>
        /// 操作详细
        /// </summary>
        public string operatedetail { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string operatetime { get; set; }
    }
}
