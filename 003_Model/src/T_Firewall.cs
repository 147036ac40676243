namespace Model
{
    /// <summary>
    /// 防火墙端口定义
    /// </summary>
    public class T_Firewall
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string fwNum { get; set; }
        /// <summary>
        /// 规则名称
        /// </summary>
        public string fwName { get; set; }
        /// <summary>
        /// 端口号
        /// </summary>
        public string fwPort { get; set; }
        /// <summary>
        /// 已启用 0 未启用 1
        /// </summary>
        public string fwPattern { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string fwCol { get; set; }
    }
}
