/*
 * Panel that lists the per-day charge rewards of one activity and shows its remaining time and the
 * player's avatar. Awake looks up child widgets by path once. ShowInfo stores the activity in
 * mEventBase, fills the list with one item per content entry and may write the no-limit label.
 * Update reads the same mEventBase every frame to refresh the countdown. OnShow registers the
 * avatar open and close handlers and builds the avatar preview, and OnClose removes those
 * handlers, so the two calls are meant to come in pairs.
 */
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3Sheets;
using U3D_Render;
using T3StringManager;

internal class ChargePerDayPanel : TempPanelBase
{
    private UIButton mGoChargeBtn = null;

    private ExUIRichLabel mActivityTime = null;

    private ExUIListViewTest mActivityList = null;

    private UISlicedSprite m_NpcAvaterSp = null;

    //是否监听事件
    private bool mEveListen = false;

    /// <summary>
    /// Set by ShowInfo and read every frame by UpdateActivityTime; while it is null the countdown
    /// label is not touched.
    /// </summary>
    private IEventBase mEventBase = null;

    public ChargePerDayPanel() : base()
    {

    }

    #region 成员方法

    private void Awake()
    {
        GameObject subGo = this.gameObject;

        mGoChargeBtn = ObjectCommon.GetChildUIButton(subGo, "lv1/b1");
        if (mGoChargeBtn != null)
        {
            EventDelegate.Set(mGoChargeBtn.onClick, OnChargeClick);
        }

        mActivityList = ObjectCommon.GetChildExUIListViewTest(subGo, "lv1/sv/ExUIGrid/ExUIDragPanelContents/mission");

        mActivityTime = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl1");

        m_NpcAvaterSp = ObjectCommon.GetChildUISlicedSprite(subGo, "lv0/npc");
        if(m_NpcAvaterSp != null)
        {
            // Registers the sprite with the avatar manager under top_up_panel, the same window
            // name that OnChargeClick closes.
            Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite( m_NpcAvaterSp, "top_up_panel", false);
        }
    }

    private void Update()
    {
        UpdateActivityTime();
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushAvater();
    }

    private void SetEventListen(bool bListen)
    {
        // Repeated OnShow or OnClose calls return here, so each handler is registered at most once
        // and removed only after it was added.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GECloseAvatar, OnCloseAvatar);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GECloseAvatar, OnCloseAvatar);
        }

        mEveListen = bListen;
    }

    public void ShowInfo(IEventBase iEventBase)
    {
        // Stored before any check, so the countdown in Update follows this activity even when the
        // list widget is missing and no items can be built.
        mEventBase = iEventBase;

        if(mActivityList == null)
        {
            return;
        }
        // Clearing first makes a second call replace the earlier items instead of appending to
        // them; a null or non-charge activity leaves the list empty.
        mActivityList.Clear();

        if(iEventBase == null)
        {
            return;
        }

        IChargeActEx chargeAct = iEventBase as IChargeActEx;
        if(chargeAct == null || chargeAct.mContent == null)
        {
            return;
        }

        for (int i = 0; i < chargeAct.mContent.Count; i++)
        {
            ChargePerDayItem actItem = mActivityList.AddElmToList<ChargePerDayItem>();
            if (chargeAct.mContent[i] == null)
            {
                continue;
            }

            if (actItem != null)
            {
                // Each item gets its own content entry, the whole activity and the player's charge
                // total, so it has what it needs to show that day's state.
                actItem.SetIEventBase(chargeAct.mContent[i], iEventBase, chargeAct.mChargeSum);
            }
        }

        ShowActivityTime(iEventBase);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        mGoChargeBtn = null;

        if (mActivityList != null)
        {
            mActivityList.Clear();
            mActivityList = null;
        }
        mActivityTime = null;
        mEventBase = null;
        m_NpcAvaterSp = null;
    }

    #endregion

    #region 事件监听

    private void OnChargeClick()
    {
        if (Singleton<ChargeManager>.GetInstance() != null)
        {
            Singleton<ChargeManager>.GetInstance().Go2Charge();

            // The charge flow is started first, and then the top_up_panel window is closed with
            // rollback.
            GameUIManager.instance.CloseWindowToRollback("top_up_panel");
        }
    }

    private void FlushAvater()
    {
        if(m_NpcAvaterSp != null)
        {
            // Rebuilds the avatar render target and preview on each show; OnOpenAvatar makes the
            // same two calls after it re-enables the sprite.
            Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true, true);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_NpcAvaterSp);
        }
    }

    #endregion

    #region 显示状态

    private void ShowActivityTime(IEventBase iEventBase)
    {
        if(mActivityTime == null || iEventBase == null)
        {
            return;
        }

        IChargeActEx chargeAct = iEventBase as IChargeActEx;
        if(chargeAct == null)
        {
            return;
        }

        // The no-limit text is written only here; UpdateActivityTime returns early for such
        // activities, so this text is not overwritten each frame.
        if (ClientRTextSupport.CheckTimeNoLimit(chargeAct.mStartTime, chargeAct.mEndTime))
        {
            mActivityTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
        }
    }

    private void UpdateActivityTime()
    {
        if (mActivityTime == null || mEventBase == null)
        {
            return;
        }

        IChargeActEx chargeAct = mEventBase as IChargeActEx;
        if (chargeAct == null)
        {
            return;
        }

        if (ClientRTextSupport.CheckTimeNoLimit(chargeAct.mStartTime, chargeAct.mEndTime))
        {
            return;
        }

        uint curTime = ClientCommon.GetServerCurTime();
        // The values are unsigned, so the remaining time is clamped at zero: an end time of 1000
        // with now at 940 gives 60, while now at 1010 gives 0 instead of wrapping around.
        uint mRestTime = (uint)chargeAct.mEndTime > curTime ? (uint)chargeAct.mEndTime - curTime : 0;

        // Zero remaining time shows the activity-over text in place of a countdown.
        if (mRestTime <= 0)
        {
            mActivityTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }

        mActivityTime.text = ClientRTextSupport.GetCountDownRTextEx3(mRestTime);
    }
    #endregion

    #region 事件监听

    private void OnOpenAvatar(ClientEvent eve)
    {
        if (m_NpcAvaterSp != null)
        {
            // The sprite is re-enabled before the preview is rebuilt, which undoes OnCloseAvatar.
            m_NpcAvaterSp.gameObject.SetActive(true);
            Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true, true);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_NpcAvaterSp);
        }
    }

    private void OnCloseAvatar(ClientEvent eve)
    {
        if (m_NpcAvaterSp != null)
        {
            m_NpcAvaterSp.gameObject.SetActive(false);
        }
    }

    #endregion
}
