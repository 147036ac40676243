namespace Model
{
    /// <summary>
    /// 站点表
    /// </summary>
    public class T_Site
    {
        /// <summary>
        /// 表ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 站点ID
        /// </summary>
        public string siteid { get; set; }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string sitename { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string siteport { get; set; }
        /// <summary>
        /// 域名
        /// </summary>
        public string sitedns { get; set; }
        /// <summary>
        /// 域名列表
        /// </summary>
        public string sitednslist { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string sitepath { get; set; }
        /// <summary>
        /// 站点状态  0 关闭  1 开启
        /// </summary>
        public string sitestate { get; set; }
        /// <summary>
        /// PHP版本
        /// </summary>
        public string phpver { get; set; }
        /// <summary>
        /// 是否开启安全连接
        /// </summary>
        public string isicc { get; set; }
        /// <summary>
        /// 安全连接
        /// </summary>
        public string iccs { get; set; }
        /// <summary>
        /// 桶
        /// </summary>
        public string bucekt { get; set; }
        /// <summary>
        /// 目录
        /// </summary>
        public string htapath { get; set; }
        /// <summary>
        /// Closet
        /// </summary>
        public string closet { get; set; }
        /// <summary>
        /// FTP类型
        /// </summary>
        public string ftptype { get; set; }
        /// <summary>
        /// FTP名称
        /// </summary>
        public string ftpname { get; set; }
        /// <summary>
        /// FTP密码
        /// </summary>
        public string ftppwd { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string crtdate { get; set; }
        /// <summary>
        /// 到期日
        /// </summary>
        public string duedate { get; set; }
        /// <summary>
        /// 所属用户
        /// </summary>
        public string uname { get; set; }
        /// <summary>
        /// 邮箱地址
        /// </summary>
        public string txemail { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string siteremarks { get; set; }
        /// <summary>
        /// 开启邮箱提醒
        /// </summary>
        public string isopentx { get; set; }
        /// <summary>
        /// 默认文档
        /// </summary>
        public string defaultpage { get; set; }
        /// <summary>
        /// 父路径
        /// </summary>
        public string aspchk { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string sslddbh { get; set; }
        /// <summary>
        /// SSL证书类型
        /// </summary>
        public string sslzstype { get; set; }
        /// <summary>
        /// SSL证书地址
        /// </summary>
        public string sslzsdz { get; set; }
        /// <summary>
        /// SSL证书密码
        /// </summary>
        public string sslzsmm { get; set; }
        /// <summary>
        /// SSL证书归宿
        /// </summary>
        public string sslzsgy { get; set; }
        /// <summary>
        /// SSL证书适用网站
        /// </summary>
        public string sslzssy { get; set; }
        /// <summary>
        /// 指纹
        /// </summary>
        public string thumbprint { get; set; }
        /// <summary>
        /// SSL证书有效开始时间
        /// </summary>
        public string sslstarttime { get; set; }
        /// <summary>
        /// SSL证书有效结束时间
        /// </summary>
        public string sslendtime { get; set; }
        /// <summary>
        /// 是否启用伪静态
        /// </summary>
        public string isrewrite { get; set; }

        /// <summary>
        /// 如果nfspath不为空，则站点的所有文件均存储到 远程 NFS服务器上面
        /// </summary>
        public string nfspath { get; set; }
    }
}
