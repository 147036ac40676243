/*
 * Asks before a site's account and IIS settings are repaired: a ShowMsg whose 确定 raises
 * XiuFuEvent (after the box has closed), on which SiteUpdate runs the repair; 取消 and X only
 * close it.
 */
namespace NewSetup
{
    public class RepairQx : ShowMsg
    {
        public event XiuFu XiuFuEvent;

        public RepairQx()
            : base("修复会重新创建站点同名的系统账户，并重新设置站点目录权限、默认文档、匿名访问账户、FTP目录和应用程序池标识，期间IIS会重启。是否继续？", "修复权限", true, true)
        {
            QueDingEvent += () => { if (XiuFuEvent != null) XiuFuEvent(); };
        }
    }
}
