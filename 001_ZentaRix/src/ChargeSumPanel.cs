/*
 * Panel for a cumulative charge activity that lists reward tiers, counts down to the activity end,
 * tells the player how much more charging reaches the next tier, and shows the player's avatar.
 * Awake resolves the child widgets once. ShowActivityItem stores the activity in mEventBase, adds
 * one PayAwardItem per content entry and then sets the prompt text. Update reads mEventBase every
 * frame to refresh the countdown. OnShow registers the avatar open and close handlers and
 * refreshes the preview, and OnClose unregisters them, with mEveListen keeping the two balanced.
 */
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3Sheets;
using U3D_Render;
using T3StringManager;

public class ChargeSumPanel : TempPanelBase
{
    private ExUIListViewTest mActivityList = null;

    private UIButton mGoChargeBtn = null;

    //进度剩余时间
    private ExUIRichLabel mActivityTime = null;

    //提示文本
    private ExUIRichLabel mPromptText = null;

    private UISlicedSprite m_NpcAvaterSp = null;//玩家时装avatar

    /// <summary>
    /// Written by ShowActivityItem and read by UpdateActivityTime every frame; it stays null until
    /// the first ShowActivityItem call.
    /// </summary>
    private IEventBase mEventBase = null;

    //是否监听事件
    private bool mEveListen = false;

    public ChargeSumPanel() : base()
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
        mPromptText = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl2");

        m_NpcAvaterSp = ObjectCommon.GetChildUISlicedSprite(subGo, "lv0/npc");
        // Registers the sprite under top_up_panel, the same window name that OnChargeClick closes.
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite( m_NpcAvaterSp, "top_up_panel", false );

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

    public override void OnClose()
    {
        SetEventListen(false);
    }
    public override void OnRemove()
    {
        // The list items are cleared before the reference is dropped, and then every widget
        // reference and the stored activity are set to null.
        if(mActivityList != null)
        {
            mActivityList.Clear();
            mActivityList = null;
        }
        mGoChargeBtn = null;
        mActivityTime = null;
        mPromptText = null;
        m_NpcAvaterSp = null;
        mEventBase = null;

    }
    #endregion

    #region 显示活动数据
    public void ShowActivityItem(IEventBase iEventBase)
    {
        // Stored before the null checks, so the countdown still runs for this activity even if the
        // list widget is missing.
        mEventBase = iEventBase;

        if (mActivityList == null)
        {
            return;
        }
        // Clearing first makes each call replace the old tier items; a null or non-charge activity
        // leaves the list empty and no prompt is set.
        mActivityList.Clear();

        if (iEventBase == null)
        {
            return;
        }

        IChargeActEx chargeAct = iEventBase as IChargeActEx;
        if (chargeAct == null || chargeAct.mContent == null)
        {
            return;
        }
        for (byte i = 0; i < chargeAct.mContent.Count; i++)
        {
            PayAwardItem actItem = mActivityList.AddElmToList<PayAwardItem>();
            if (actItem != null)
            {
                // Each item gets its tier content, the activity type and the player's charge
                // total.
                actItem.SetIEventBase(chargeAct.mContent[i], iEventBase.GetActivityType(),chargeAct.mChargeSum);
            }
        }

        ShowActivityTime(iEventBase);
        // The prompt is computed from the same charge total that was passed to the items.
        ShowPrompt(chargeAct, chargeAct.mChargeSum);
    }

    #endregion

    private void FlushAvater()
    {
        if(m_NpcAvaterSp != null)
        {
           Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget,true,true);
       	   Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview( m_NpcAvaterSp);
        }
    }

    #region 事件注册
    private void SetEventListen(bool bListen)
    {
        // Keeps handler registration balanced, so repeated OnShow or OnClose calls change nothing.
        if(bListen == mEveListen)
        {
            return;
        }

        if(bListen)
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


    private void OnOpenAvatar(ClientEvent eve)
    {
        if (m_NpcAvaterSp != null)
        {
            // Re-enables the sprite and rebuilds the preview, repeating the two calls that
            // FlushAvater makes on show.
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
    #region 活动状态

    private void ShowActivityTime(IEventBase iEventBase)
    {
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

        uint curTime = ClientCommon.GetServerCurTime();
        // There is no unlimited-time check here, so a countdown is always written. The unsigned
        // difference is clamped at zero: an end time of 500 with now at 520 gives 0 rather than
        // wrapping.
        uint mRestTime = (uint)chargeAct.mEndTime > curTime ? (uint)chargeAct.mEndTime - curTime : 0;

        // Zero remaining time switches the label to the activity-over text.
        if (mRestTime <= 0)
        {
            mActivityTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }

        mActivityTime.text = ClientRTextSupport.GetCountDownRTextEx3(mRestTime);
    }

    #endregion


    #region 显示充值提示
    private void ShowPrompt(IChargeActEx iChargeActEx, int chargeTotal = 0)
    {
        // Missing activity data empties the prompt, as long as the prompt label exists.
        if (iChargeActEx == null || iChargeActEx.mContent == null || mPromptText == null)
        {
            if (mPromptText != null)
            {
                mPromptText.text = string.Empty;
            }
            return;
        }

        bool isOk = true;
        for (byte i = 0; i < iChargeActEx.mContent.Count; i++)
        {
            CChargeActExContent content = iChargeActEx.mContent[i];

            if (content == null)
            {
                continue;
            }

            // The first entry in list order whose required value is above the charge total sets
            // the prompt. For a total of 150 and values 100, 300 and 600, it formats 150 and 300,
            // each followed by the icon markup, and the loop stops.
            if (content.mValue > chargeTotal)
            {
                string mPrompt = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChargeSumPrompt");
                mPromptText.text = string.Format(mPrompt
                    , chargeTotal
                    , "[I=1,34,34]#ui_icon_1:xianyu[/I]"
                    , iChargeActEx.mContent[i].mValue
                    , "[I=1,34,34]#ui_icon_1:xianyu[/I]"
                    );

                isOk = false;
                break;
            }

        }

        // Reached only when no entry needs more than the charge total, which means every tier is
        // already met.
        if (isOk)
        {
            mPromptText.text = StringManagerParser.instance().GetStaticStringVal("receive_all_reward");
        }
    }

    #endregion

    #region 事件监听
    //充值
    private void OnChargeClick()
    {
        if (Singleton<ChargeManager>.GetInstance() != null)
        {
            Singleton<ChargeManager>.GetInstance().Go2Charge();

            // Starts the charge flow first, then closes the top_up_panel window with rollback.
            GameUIManager.instance.CloseWindowToRollback("top_up_panel");
        }
    }
    #endregion
}
