using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// 好友面板. mLastRedObj is the panel-level red dot of the recent-chat tab, which a friend row
/// (CMUIFriend) lights when that friend has unread chat; it is the view's "red" node, dropped when
/// the view is destroyed. The list shows FriendManager.mCurList, the list of the chosen tab, in
/// UIFriendItem rows; a friend added or removed shows it again. The chat part shows the private
/// chat with the chosen row's player (FriendManager.mFriendInfo) and sends the typed line to him.
/// </summary>
public class CFriendPanel : GameUIPanelBase
{
    public static GameObject mLastRedObj = null;

    private UIListView mListView;
    private UILabel mChatLabel;
    private UIInput mChatInput;

    public override void OnReflectionInit()
    {
        mLastRedObj = ObjectCommon.GetChild(gameObject, "red", false);
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mListView = ObjectCommon.GetChildUIListView(window, "list/ListView");
        SetTab(window, "tab0", EFriendTab.EMyFriend);
        SetTab(window, "tab1", EFriendTab.ELately);
        SetTab(window, "tab3", EFriendTab.EBlack);
        mChatLabel = ObjectCommon.GetChildUILabel(window, "chat/lines");
        mChatInput = ObjectCommon.GetChildUIInput(window, "chat/input");
        UIButton send = ObjectCommon.GetChildUIButton(window, "chat/btn_send");
        if (send != null)
        {
            EventDelegate.Set(send.onClick, OnSendChat);
        }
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
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshFriendChat, OnChatChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShowChannelChanged, OnChatChanged);
        ShowList();
    }

    public override void OnClose()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshFriendChat, OnChatChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShowChannelChanged, OnChatChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendAdd, OnFriendChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendDelete, OnFriendChanged);
    }

    // A row's own click raises GEFriendAdd too: the rows filled again select none, so the
    // selected row does not click itself again.
    private void OnFriendChanged(ClientEvent eve)
    {
        ShowList();
        if (mListView != null)
        {
            mListView.SetSelectByIndex(-1);
        }
    }

    private void OnSendChat()
    {
        FriendDate friend = Singleton<FriendManager>.GetInstance().mFriendInfo;
        if (friend == null || friend.char_base == null || mChatInput == null || string.IsNullOrEmpty(mChatInput.value))
        {
            return;
        }
        string content = mChatInput.value;
        T3MsgHandle.MsgChat.SendPrivateChat(friend.char_base.char_id, ref content);
        mChatInput.value = string.Empty;
    }

    // The chosen player's lines, "name: text" one a line.
    private void OnChatChanged(ClientEvent eve)
    {
        FriendDate friend = Singleton<FriendManager>.GetInstance().mFriendInfo;
        if (mChatLabel == null || friend == null || friend.char_base == null)
        {
            return;
        }
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        foreach (FriendChatInfo line in Singleton<FriendChatManager>.GetInstance().GetChatInfo(friend.char_base.char_id))
        {
            text.Append(line.mName).Append(": ").Append(line.mContent).Append('\n');
        }
        mChatLabel.text = text.ToString().TrimEnd('\n');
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
    }

    public override void OnRemove()
    {
        OnClose();
        mLastRedObj = null;
        mListView = null;
        mChatLabel = null;
        mChatInput = null;
    }
}
