namespace Model
{
    /// <summary>
    /// One row of per-site web server counters. Byte totals are strings so they can hold
    /// preformatted or very large values. The counts are int, so very large totals would not fit
    /// without overflow.
    /// </summary>
    public class IISJKList
    {
        /// <summary>
        /// 网站编号
        /// </summary>
        public int iisNum { get; set; }
        /// <summary>
        /// 网站名称
        /// </summary>
        public string siteName { get; set; }
        /// <summary>
        /// 当前连接数
        /// </summary>
        public int dqNum { get; set; }
        /// <summary>
        /// 最大并发数
        /// </summary>
        public int maxNum { get; set; }
        /// <summary>
        /// 已发送字节
        /// </summary>
        public string webSent { get; set; }
        /// <summary>
        /// 已接受字节
        /// </summary>
        public string webReceived { get; set; }
        /// <summary>
        /// 已发送接受字节合计
        /// </summary>
        public string webTotal { get; set; }
        /// <summary>
        /// GET连接总数
        /// </summary>
        public int tGet { get; set; }
        /// <summary>
        /// POST连接总数
        /// </summary>
        public int tPost { get; set; }
        /// <summary>
        /// 发送的文件总数
        /// </summary>
        public int filesSent { get; set; }
        /// <summary>
        /// 接收的文件数
        /// </summary>
        public int filesReceived { get; set; }
        /// <summary>
        /// 传输的文件总数
        /// </summary>
        public int filesTransferred { get; set; }
        /// <summary>
        /// 找不到的文件数
        /// </summary>
        public int notFoundErrors { get; set; }
        /// <summary>
        /// 运行时间
        /// </summary>
        public string sUptime { get; set; }
    }
}
