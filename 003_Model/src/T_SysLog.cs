using System;

namespace Model
{
    /// <summary>
    /// Unlike the other log rows, logintime is a real DateTime, so it sorts and compares by time
    /// and defaults to DateTime.MinValue when unset.
    /// </summary>
    public class T_SysLog
    {
        /// <summary>
        /// 事件来源
        /// </summary>
        public string lyname { get; set; }
        /// <summary>
        /// 计算机
        /// </summary>
        public string computer { get; set; }
        /// <summary>
        /// 帐户名称
        /// </summary>
        public string accountname { get; set; }
        /// <summary>
        /// 网络地址
        /// </summary>
        public string networkaddress { get; set; }
        /// <summary>
        /// 登陆类别
        /// </summary>
        public string sourcetype { get; set; }
        /// <summary>
        /// 登陆来源
        /// </summary>
        public string loginly { get; set; }
        /// <summary>
        /// 登陆时间
        /// </summary>
        public DateTime logintime { get; set; }
    }
}
