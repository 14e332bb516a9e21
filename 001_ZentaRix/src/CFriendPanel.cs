using UnityEngine;

/// <summary>
/// 好友面板. mLastRedObj is the panel-level red dot of the recent-chat tab, which a friend row
/// (CMUIFriend) lights when that friend has unread chat; it is the view's "red" node, dropped when
/// the view is destroyed.
/// </summary>
public class CFriendPanel : GameUIPanelBase
{
    public static GameObject mLastRedObj = null;

    public override void OnReflectionInit()
    {
        mLastRedObj = ObjectCommon.GetChild(gameObject, "red", false);
    }

    public override void OnRemove()
    {
        mLastRedObj = null;
    }
}
