/*
 * Asks before the site list and the web server's sites are synchronised: a ShowMsg whose 确定
 * raises JiXuEvent (after the box has closed), on which the opening page starts the sync; 取消 and
 * X only close it.
 */
namespace NewSetup
{
    public class Synchro : ShowMsg
    {
        public event JiXu JiXuEvent;

        public Synchro()
            : base("同步会比对站点列表与服务器中的站点配置，补上缺少的站点信息并更新已有站点，同步过程中请勿进行其他操作。是否继续？", "同步站点", true, true)
        {
            QueDingEvent += () => { if (JiXuEvent != null) JiXuEvent(); };
        }
    }
}
