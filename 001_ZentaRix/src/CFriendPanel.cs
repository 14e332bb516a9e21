using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// 好友面板. mLastRedObj is the panel-level red dot of the recent-chat tab, which a friend row
/// (CMUIFriend) lights when that friend has unread chat; it is the view's "red" node, dropped when
/// the view is destroyed. The list shows FriendManager.mCurList, the list of the chosen tab, in
/// UIFriendItem rows; a friend added or removed shows it again.
/// </summary>
public class CFriendPanel : GameUIPanelBase
{
    public static GameObject mLastRedObj = null;

    private UIListView mListView;

    public override void OnReflectionInit()
    {
        mLastRedObj = ObjectCommon.GetChild(gameObject, "red", false);
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mListView = ObjectCommon.GetChildUIListView(window, "list/ListView");
        SetTab(window, "tab0", EFriendTab.EMyFriend);
        SetTab(window, "tab1", EFriendTab.ELately);
        SetTab(window, "tab3", EFriendTab.EBlack);
        UIButton close = ObjectCommon.GetChildUIButton(window, "btn_close");
        if (close != null)
        {
            EventDelegate.Set(close.onClick, delegate { GameUIManager.instance.CloseWindow("friends_panel"); });
        }
    }

    private void SetTab(GameObject window, string name, EFriendTab tab)
    {
        UIButton button = ObjectCommon.GetChildUIButton(window, name);
        if (button != null)
        {
            EventDelegate.Set(button.onClick, delegate
            {
                Singleton<FriendManager>.GetInstance().mFriendTab = tab;
                ShowList();
            });
        }
    }

    public override void OnShow(object showParam = null)
    {
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFriendAdd, OnFriendChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFriendDelete, OnFriendChanged);
        ShowList();
    }

    public override void OnClose()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendAdd, OnFriendChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendDelete, OnFriendChanged);
    }

    // A row's own click raises GEFriendAdd too: the rows are filled again as a status refresh, so
    // the selected row does not click itself again.
    private void OnFriendChanged(ClientEvent eve)
    {
        Singleton<FriendManager>.GetInstance().mIsRefreshStatus = true;
        ShowList();
        Singleton<FriendManager>.GetInstance().mIsRefreshStatus = false;
    }

    private void ShowList()
    {
        FriendManager friends = Singleton<FriendManager>.GetInstance();
        friends.mCurList = friends.GetTabList(friends.mFriendTab);
        if (mListView == null)
        {
            return;
        }
        mListView.Clear();
        mListView.AddItem<UIFriendItem>(friends.mCurList.Count, false);
        mListView.ChangeAllItem();
    }

    public override void OnRemove()
    {
        OnClose();
        mLastRedObj = null;
        mListView = null;
    }
}
