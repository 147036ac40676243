/*
 * The callbacks the panel's dialogs raise to the page that opened them: ShowMsg's OK and Cancel,
 * a site or login edit that was saved, a deletion that was confirmed, a sync or repair the user
 * chose to go on with, the cloud login name and a newly chosen storage space name.
 */
namespace NewSetup
{
    /// <summary>ShowMsg: 确定 was pressed on a box created to raise it.</summary>
    public delegate void QueDing();
    /// <summary>ShowMsg: 取消 was pressed.</summary>
    public delegate void QuXiao();
    /// <summary>A site edit dialog saved its changes.</summary>
    public delegate void XiuGai();
    /// <summary>A database login's password was changed.</summary>
    public delegate void QueRenXiuGai();
    /// <summary>A site delete dialog finished.</summary>
    public delegate void QueRenShanChu();
    /// <summary>The user chose to go on with a site sync.</summary>
    public delegate void JiXu();
    /// <summary>The user chose to repair a site's permissions.</summary>
    public delegate void XiuFu();
    /// <summary>The cloud member login succeeded; value is the name to show.</summary>
    public delegate void TransLoginName(string value);
    /// <summary>A storage space name was chosen.</summary>
    public delegate void StoreChange(string storename);
}
