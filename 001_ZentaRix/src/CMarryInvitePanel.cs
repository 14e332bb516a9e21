/// <summary>
/// 结婚酒宴--邀请嘉宾
/// </summary>
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

public class CMarryInvitePanel : GameUIPanelBase
{
	UIListView m_ListView;
	UILabel mInput;
    /// <summary>
    /// Lower bound for the guest count shown in mInput; OnRemove resets it to 10.
    /// </summary>
    int mCount = 10;
    UILabel mJoinNum;
    GameObject mWindow;
    GameObject mWindowBtn;
    /// <summary>
    /// True while InitGuestNum is registered for GERefreshGuestNum, so SetEventListen can skip a
    /// repeated add or remove.
    /// </summary>
    bool mEveListen;

    enum EMWindowType
    {
        eInviteBtn,             //邀请面板按钮
        eInviteWindow,          //邀请面板
    };

    public CMarryInvitePanel()
    {

    }

    /// <summary>
    /// Static, so PlayEffectUp and PlayEffectDown can be called without an instance. Each Awake
    /// that finds "Anchor1/Window" overwrites it, OnRemove clears it, and Awake disables it so the
    /// tween does not play until one of those methods runs.
    /// </summary>
    static TweenPosition mEffect = null;

    void Awake()
    {
        mWindow = ObjectCommon.GetChild(this.gameObject, "Anchor");
        if (null == mWindow)
        {
            return;
        }

        UIButton backBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Btn0");
        if (null != backBtn)
        {
            EventDelegate.Set(backBtn.onClick, OnClickClose);
        }

        m_ListView = ObjectCommon.GetChildComponent<UIListView>(mWindow, "Window/listview/ListView");
        mInput = ObjectCommon.GetChildUILabel(mWindow, "Window/Input/l1");

        UIButton addBtn = ObjectCommon.GetChildUIButton(mWindow, "Window/b+");
        if (null != addBtn)
        {
            EventDelegate.Set(addBtn.onClick, OnClickAdd);
        }

        mJoinNum = ObjectCommon.GetChildUILabel(mWindow, "Window/l4");

        UIButton inviteBtn = ObjectCommon.GetChildUIButton(mWindow, "Window/b_yaoqing");
        if (null != inviteBtn)
        {
            EventDelegate.Set(inviteBtn.onClick, OnClickInvite);
        }

        // If "Anchor1/Window" is missing, Awake returns before the open button is wired and before
        // mEffect is set.
        mWindowBtn = ObjectCommon.GetChild(this.gameObject, "Anchor1/Window");
        if (null == mWindowBtn)
        {
            return;
        }

        UIButton openInviteBtn = ObjectCommon.GetChildUIButton(mWindowBtn, "b_yaoqing");
        if (null != openInviteBtn)
        {
            EventDelegate.Set(openInviteBtn.onClick, OnClickOpenInvite);
        }

        mEffect = mWindowBtn.GetComponent<TweenPosition>();
        if (null != mEffect)
        {
            mEffect.enabled = false;
        }
    }

	public override void OnShow(object showParam = null)
	{
        SetEventListen(true);

        string param = string.Empty;

        List<string> list = showParam as List<string>;

        if (list != null && list.Count >= 1 && list[0] != null)
        {
            param = list[0];
        }

        int type = 0;

        // A missing, null or non-numeric first list item leaves type at 0, so the panel opens
        // collapsed to the invite button; any other number, for example "1", opens the full invite
        // window.
        Int32.TryParse(param, out type);

        if (type == 0)
        {
            if (null != mWindow)
            {
                mWindow.SetActive(false);
            }

            if (null != mWindowBtn)
            {
                mWindowBtn.SetActive(true);
            }
        }
        else
        {
            if (null != mWindow)
            {
                mWindow.SetActive(true);
            }

            if (null != mWindowBtn)
            {
                mWindowBtn.SetActive(false);
            }
        }
        
		// The friend list and the counters are filled right away, without waiting for a
		// GERefreshGuestNum event.
		Init();
        InitGuestNum(null);
	}

	public override void OnClose()
	{
        // Unsubscribes on close so a refresh event does not reach a hidden panel.
        SetEventListen(false);
	}

	public override void OnRemove()
	{
		m_ListView = null;
        mInput = null;
        mCount = 10;
        mJoinNum = null;
        mWindow = null;
        mWindowBtn = null;
        mEffect = null;
	}

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshGuestNum, InitGuestNum);

            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshGuestNum, InitGuestNum);

            mEveListen = false;
        }
    }

    void InitGuestNum(ClientEvent eve)
    {
        if (null != mInput)
        {
            // The input shows the larger of mMaxPlayerNum and mCount: with a maximum of 6 it shows
            // 10, and with 20 it shows 20.
            if (MarryManager.GetInstance().mMaxPlayerNum < mCount)
            {
                mInput.text = mCount.ToString();
            }
            else
            {
                mInput.text = MarryManager.GetInstance().mMaxPlayerNum.ToString();
            }
        }

        if (null != mJoinNum)
        {
            // Shows the joined count over the capacity, for example "3/6".
            mJoinNum.text = string.Format("{0}/{1}", MarryManager.GetInstance().mCurPlayerNum.ToString(), MarryManager.GetInstance().mMaxPlayerNum.ToString());
        }
    }

    void OnClickAdd()
    {
        // WantConsume charges the price from GetAddWedingNumCost and calls OnSure if the player
        // accepts. HandleShopRefreshTips builds the prompt title from the content text it is
        // given.
        VItemManager.GetInstance().WantConsume(Common.TConsumeFunction.enBuyWeddingTicket, MarryManager.GetInstance().GetAddWedingNumCost(), OnSure, null, null, false, HandleShopRefreshTips);
    }

    void OnSure()
    {
        T3MsgHandle.MsgDungeon.SendBuyWeddingPlayerNumRequest();
    }

    string HandleShopRefreshTips(string content)
    {
        string title = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("marryInviteBuy"), content);

        return title;
    }

    void OnClickInvite()
    {
        // Invites using mDungeonId, whereas each row's own invite button uses mCoupleDungeonId.
        T3MsgHandle.MsgDungeon.SendRequireGuildWeddingDungeonRequest(MarryManager.GetInstance().mDungeonId);
    }

    /// <summary>
    /// The back button only collapses the window back to the open button; the panel itself stays
    /// open.
    /// </summary>
    void OnClickClose()
    {
        if (null != mWindow)
        {
            mWindow.SetActive(false);
        }

        if (null != mWindowBtn)
        {
            mWindowBtn.SetActive(true);
        }
    }

    void Init()
    {
        if (null != m_ListView)
        {
            m_ListView.Clear();
        }

        List<FriendDate> list = FriendManager.GetInstance().GetOnlineFriendList();
        if (list == null)
        {
            return;
        }

        // Only the row count is passed. Each UIInviteItem reads its friend from
        // GetOnlineFriendList by its own index, so the rows match these friends only while that
        // list is unchanged.
        m_ListView.AddItem<UIInviteItem>(list.Count, false);
    }

    void OnClickOpenInvite()
    {
        if (null != mWindow)
        {
            mWindow.SetActive(true);
        }

        if (null != mWindowBtn)
        {
            mWindowBtn.SetActive(false);
        }

        Init();
    }

    public static void PlayEffectUp()
    {
        if (null != mEffect)
        {
            mEffect.enabled = true;

            mEffect.PlayForward();
        }
    }

    /// <summary>
    /// Runs the same shared tween that PlayEffectUp plays forward, but in reverse.
    /// </summary>
    public static void PlayEffectDown()
    {
        if (null != mEffect)
        {
            mEffect.enabled = true;

            mEffect.PlayReverse();
        }
    }   
}
