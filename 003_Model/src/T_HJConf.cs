namespace Model
{
    /// <summary>
    /// Describes one installed component. State, start type and version are free text with no fixed
    /// set of values.
    /// </summary>
    public class T_HJConf
    {
        /// <summary>
        /// 软件名称
        /// </summary>
        public string softwareName { get; set; }

        /// <summary>
        /// 安装路径
        /// </summary>
        public string installPath { get; set; }
        /// <summary>
        /// 安装状态
        /// </summary>
        public string installState { get; set; }
        /// <summary>
        /// 启动类型
        /// </summary>
        public string startState { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string version { get; set; }
    }
}
