/*
 * Shows a duel dialog in one of two roles, taken from PlayerMenuManager's duel data. As challenger
 * (e_Promoter) it shows the target player and a challenge button. As the challenged player
 * (e_Accept) it shows the challenger with accept, scorn and refuse buttons. Awake finds the
 * widgets and binds the handlers, then OnShow fetches the DuelClass and runs FlushUI to fill the
 * icon, texts, cost and button visibility. Update recomputes the time left until mDuelEndTime
 * every frame and rewrites the countdown text. The handlers reply through MsgPvP, and scorn first
 * passes a currency consume step.
 */
using UnityEngine;
using FenteDex;
using Common;
using T3MsgHandle;
using T3StringManager;

public class CDuelPanel : GameUIPanelBase
{
    UIButton m_PromoterBtn;
    GameObject m_AcceptBtnGo;
    NewUIRichLabel m_ChallengeInfoLabel;
    NewUIRichLabel m_OtherInfoLabel;
    UIButton m_AcceptBtn;
    UIButton m_ScornBtn;
    UIButton m_RefuseBtn;
    UILabel m_PromoterDuelCutDownLabel = null;
    UILabel m_OtherDuelCutDownLabel = null;

    EWhichDuel m_WhichDuel;
    DuelClass m_DuelClass;
    HeadIconBase m_HeadIcon = new HeadIconBase();
    NewUIRichLabel m_ScornCostLabel;
    /// <summary>
    /// Time left until the duel end time, clamped at 0; Update sets it and FlushButtonText reads
    /// it, and it stays 0 until Update first runs with a nonzero end time.
    /// </summary>
    int m_LeftTime;

    void Awake()
    {
        GameObject windowNode = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

        // Without the window node no widget is bound, so the null checks in the later methods skip
        // all UI work.
        if (windowNode == null)
        {
            return;
        }

        UIButton orientationHelpBtn = ObjectCommon.GetChildUIButton(windowNode, "b_help");

        if (orientationHelpBtn != null)
        {
            // The help button passes index 0, which OnHelpBtnClick forwards with this object's
            // name to the help window.
            EventDelegate.Set(orientationHelpBtn.onClick, new EventDelegate.CallbackByParameter(OnHelpBtnClick), 0);
        }

        UIButton windowCloseBtn = ObjectCommon.GetChildUIButton(windowNode, "close");

        if (windowCloseBtn != null)
        {
            EventDelegate.Set(windowCloseBtn.onClick, new EventDelegate.Callback(OnCloseBtn));
        }

        m_PromoterBtn = ObjectCommon.GetChildUIButton(windowNode, "challenge");

        if (m_PromoterBtn != null)
        {
            // The "rl" label under the challenge button carries the challenger's text or
            // countdown.
            m_PromoterDuelCutDownLabel = ObjectCommon.GetChildUILabel(m_PromoterBtn.gameObject, "rl");
            EventDelegate.Set(m_PromoterBtn.onClick, new EventDelegate.Callback(OnClickChallengeBtn));
        }

        // "lv1" groups the accept, scorn and refuse controls; SetButtonShow toggles this node as a
        // whole, not each button.
        m_AcceptBtnGo = ObjectCommon.GetChild(windowNode, "lv1", false);
        if (m_AcceptBtnGo != null)
        {
            m_AcceptBtn = ObjectCommon.GetChildUIButton(m_AcceptBtnGo, "b1");

            if (m_AcceptBtn != null)
            {
                EventDelegate.Set(m_AcceptBtn.onClick, new EventDelegate.Callback(OnClickAcceptBtn));
            }

            m_ScornBtn = ObjectCommon.GetChildUIButton(m_AcceptBtnGo, "b3");

            if (m_ScornBtn != null)
            {
                EventDelegate.Set(m_ScornBtn.onClick, new EventDelegate.Callback(OnClickScornBtn));
            }

            m_RefuseBtn = ObjectCommon.GetChildUIButton(m_AcceptBtnGo, "b2");

            if (m_RefuseBtn != null)
            {
                // The "rl" label under the refuse button carries the countdown shown to the
                // challenged player.
                m_OtherDuelCutDownLabel = ObjectCommon.GetChildUILabel(m_RefuseBtn.gameObject, "rl");
                EventDelegate.Set(m_RefuseBtn.onClick, new EventDelegate.Callback(OnClickRefuseBtn));
            }

            m_ScornCostLabel = ObjectCommon.GetChildNewUIRichLabel(m_AcceptBtnGo, "p2");

            if (m_ScornCostLabel != null)
            {
                m_ScornCostLabel.text = string.Empty;
                // Reuses an existing listener or adds one; assigning onClick replaces any earlier
                // handler instead of adding a second.
                UIEventListener cardIconEvent = m_ScornCostLabel.gameObject.GetComponent<UIEventListener>();

                if (cardIconEvent == null)
                {
                    cardIconEvent = m_ScornCostLabel.gameObject.AddComponent<UIEventListener>();
                }

                cardIconEvent.onClick = OnClickCostBtn;
            }
        }

        m_ChallengeInfoLabel = ObjectCommon.GetChildNewUIRichLabel(windowNode, "information/rl2");

        if (m_ChallengeInfoLabel != null)
        {
            m_ChallengeInfoLabel.text = string.Empty;
        }

        m_OtherInfoLabel = ObjectCommon.GetChildNewUIRichLabel(windowNode, "rl1");

        if (m_OtherInfoLabel != null)
        {
            m_OtherInfoLabel.text = string.Empty;
        }

        UISprite playerIconBtn = ObjectCommon.GetChildUISlicedSprite(windowNode, "it1/ss_icon");
        UITexture headIconTex = ObjectCommon.GetChildUITexture(windowNode, "it1/head_tex");
        if (m_HeadIcon != null)
        {
            // Binds the sprite and texture here; SetHeadIcon later fills them with the other
            // player's data.
            m_HeadIcon.SetIcon(playerIconBtn, headIconTex);
        }

        UIButton playerInfoBtn = ObjectCommon.GetChildUIButton(windowNode, "it1/b1");

        if (playerInfoBtn != null)
        {
            EventDelegate.Set(playerInfoBtn.onClick, new EventDelegate.Callback(OnClickPlayerInfoBtn));
        }
    }

    public override void OnShow(object showParam = null)
    {
        // The duel data is read fresh on every show; if it is null, FlushUI is skipped and the
        // widgets keep what they showed before.
        m_DuelClass = Singleton<PlayerMenuManager>.GetInstance().m_DuelPlayerInfoClass;

        if (m_DuelClass == null)
        {
            return;
        }

        FlushUI();
    }

    public override void OnRemove()
    {
        m_PromoterBtn = null;
        m_AcceptBtnGo = null;
        m_ChallengeInfoLabel = null;
        m_OtherInfoLabel = null;
        m_AcceptBtn = null;
        m_ScornBtn = null;
        m_RefuseBtn = null;
        m_PromoterDuelCutDownLabel = null;
        m_OtherDuelCutDownLabel = null;
        // The head icon is cleared and then dropped, so any later SetHeadIcon returns early.
        if (m_HeadIcon != null)
        {
            m_HeadIcon.Clear();
        }
        m_HeadIcon = null;
    }

    public override void OnClose()
    {
    }

    public override void OnClear()
    {
        // An end time of 0 stops the countdown in Update and lets FlushButtonText enable the
        // challenge button again.
        Singleton<PlayerMenuManager>.GetInstance().mDuelEndTime = 0;
    }

    void Update()
    {
        // An end time of 0 means no countdown is running, so the button text is left as it is.
        if (Singleton<PlayerMenuManager>.GetInstance().mDuelEndTime == 0)
        {
            return;
        }

        // Example: an end time of 1030 and a current time of 1000 give 30; once the current time
        // passes the end, the negative result is clamped to 0.
        m_LeftTime = (int)(Singleton<PlayerMenuManager>.GetInstance().mDuelEndTime - Singleton<CountDownManager>.GetInstance().GetTimeNow());

        if (m_LeftTime < 0)
        {
            m_LeftTime = 0;
        }

        FlushButtonText();
    }

    void FlushUI()
    {
        // Each helper checks its own widgets and m_DuelClass, so a missing widget skips only its
        // own part.
        SetHeadIcon();

        if (m_ChallengeInfoLabel != null)
        {
            m_ChallengeInfoLabel.text = GetChallengeInfo();
        }

        if (m_OtherInfoLabel != null)
        {
            m_OtherInfoLabel.text = GetOtherInfoStr();
        }
        if (m_ScornCostLabel != null)
        {
            m_ScornCostLabel.text = GetCostStr();
        }

        SetButtonShow();

        FlushButtonText();
    }

    void SetHeadIcon()
    {
        if (m_HeadIcon == null || m_DuelClass == null)
        {
            return;
        }

        ESex sex = ESex.NoSex;
        ERole eRole = ERole.unknown;
        string iconName = string.Empty;

        // The icon shows the other party: the receiver when this player challenges, the promoter
        // when this player is challenged; e_None or missing info leaves NoSex, unknown and an
        // empty icon name.
        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Promoter:

                if (m_DuelClass.m_ReceiveInfo != null)
                {
                    sex = m_DuelClass.m_ReceiveInfo.m_PlayerSex;
                    eRole = m_DuelClass.m_ReceiveInfo.m_PlayerRole;
                    iconName = m_DuelClass.m_ReceiveInfo.m_PlayerIcon;
                }

                break;
            case EWhichDuel.e_Accept:

                if (m_DuelClass.m_PromoterInfo != null)
                {
                    sex = m_DuelClass.m_PromoterInfo.m_PlayerSex;
                    eRole = m_DuelClass.m_PromoterInfo.m_PlayerRole;
                    iconName = m_DuelClass.m_PromoterInfo.m_PlayerIcon;
                }

                break;
        }

        m_HeadIcon.SetIconData(sex, eRole, iconName);
    }
    string GetCostStr()
    {
        int costNum = Singleton<PlayerMenuManager>.GetInstance().GetScornCostNum();

        string info = string.Empty;

        // The scorn price count comes from PlayerMenuManager, and VItemManager writes the display
        // text into info through the ref argument; if nothing is written, the label stays empty.
        Singleton<VItemManager>.GetInstance().GetWantConsumePrice(TConsumeFunction.enDuelScore,
            costNum, ref info);

        return info;
    }

    void FlushButtonText()
    {
        if (m_DuelClass == null)
        {
            return;
        }

        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Promoter:
                // The challenge button is enabled only when no end time is set; while a countdown
                // runs it is disabled and shows duel_challenge_time with the time left.
                bool isEnable = (Singleton<PlayerMenuManager>.GetInstance().mDuelEndTime == 0);

                if (m_PromoterDuelCutDownLabel != null)
                {
                    string promotText = isEnable ? StringManagerParser.instance().GetStaticStringVal("duel_challenge") :
                        string.Format(StringManagerParser.instance().GetStaticStringVal("duel_challenge_time"), m_LeftTime);

                    m_PromoterDuelCutDownLabel.text = promotText;
                }

                if (m_PromoterBtn != null)
                {
                    m_PromoterBtn.isEnabled = isEnable;
                }

                break;
            case EWhichDuel.e_Accept:
                // The challenged player always sees duel_recive_time formatted with m_LeftTime,
                // even before Update has computed it, when the value is still 0.
                if (m_OtherDuelCutDownLabel != null)
                {
                    string otherText = string.Format(StringManagerParser.instance().GetStaticStringVal("duel_recive_time"), m_LeftTime);
                    m_OtherDuelCutDownLabel.text = otherText;
                }

                break;
        }
    }

    string GetOtherInfoStr()
    {
        if (m_DuelClass == null)
        {
            return string.Empty;
        }
        
        uint gateWayID = 0;
        string playName = string.Empty;
        uint battleScore = 0;

        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Promoter:

                if (m_DuelClass.m_ReceiveInfo != null)
                {
                    gateWayID = m_DuelClass.m_ReceiveInfo.m_GateWayId;
                    playName = m_DuelClass.m_ReceiveInfo.m_PlayerName;
                    battleScore = m_DuelClass.m_ReceiveInfo.m_PlayerBattleScore;
                }

                break;
            case EWhichDuel.e_Accept:

                if (m_DuelClass.m_PromoterInfo != null)
                {
                    gateWayID = m_DuelClass.m_PromoterInfo.m_GateWayId;
                    playName = m_DuelClass.m_PromoterInfo.m_PlayerName;
                    battleScore = m_DuelClass.m_PromoterInfo.m_PlayerBattleScore;
                }

                break;
        }

        // With no matching info the gateway id stays 0 and is still looked up, and the name and
        // score stay empty and 0.
        string serverName = Singleton<ServiceManager>.GetInstance().GetShortServerNameByGWID((int)gateWayID);

        string otherInfo = string.Format(
            StringManagerParser.instance().GetStaticStringVal("player_info"), serverName,
            playName, battleScore);

        return otherInfo;
    }

    string GetChallengeInfo()
    {
        if (m_DuelClass == null)
        {
            return string.Empty;
        }

        string challengeInfo = string.Empty;

        // Unlike the other lookups, the challenge text comes from the player's own side: the
        // promoter's string for e_Promoter and the receiver's for e_Accept.
        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Promoter:

                if (m_DuelClass.m_PromoterInfo != null)
                {
                    challengeInfo = m_DuelClass.m_PromoterInfo.m_ChallengeInfoStr;
                }

                break;
            case EWhichDuel.e_Accept:

                if (m_DuelClass.m_ReceiveInfo != null)
                {
                    challengeInfo = m_DuelClass.m_ReceiveInfo.m_ChallengeInfoStr;
                }

                break;
        }

        return challengeInfo;
    }

    void SetButtonShow()
    {
        if (m_DuelClass == null)
        {
            return;
        }

        bool acceptBtnShow = false;
        bool promoterBtnShow = false;

        // e_None and any value not listed leave both groups hidden.
        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Accept:
                acceptBtnShow = true;
                promoterBtnShow = false;
                break;
            case EWhichDuel.e_Promoter:
                acceptBtnShow = false;
                promoterBtnShow = true;
                break;
            case EWhichDuel.e_None:
                acceptBtnShow = false;
                promoterBtnShow = false;
                break;
        }

        NGUITools.SetActiveSelf(m_AcceptBtnGo, acceptBtnShow);
        if (m_PromoterBtn != null)
        {
            NGUITools.SetActiveSelf(m_PromoterBtn.gameObject, promoterBtnShow);
        }
    }

    bool CheckLevelEnough()
    {
        // Only the receiver's level is checked; missing receiver data fails quietly, with no
        // message.
        if (m_DuelClass == null || m_DuelClass.m_ReceiveInfo == null)
        {
            return false;
        }

        int duelLevel = Singleton<PlayerMenuManager>.GetInstance().GetDuelLevel();

        // Example: a duel level of 30 against a target at level 25 shows
        // DUEL_OTHER_LEVEL_NOTENOUGH with "30" and blocks the challenge.
        if (m_DuelClass.m_ReceiveInfo.m_PlayerLevel < duelLevel)
        {
            string[] param = { duelLevel.ToString() };
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText("DUEL_OTHER_LEVEL_NOTENOUGH", param);
            return false;
        }

        return true;
    }

    void OnCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("juedou_panel");
    }

    void OnHelpBtnClick(int index)
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);
    }

    void OnClickChallengeBtn()
    {
        if (!CheckLevelEnough())
        {
            return;
        }

        if (m_DuelClass == null || m_DuelClass.m_ReceiveInfo == null)
        {
            return;
        }

        // pos stays -1 when there is no promoter info or the slot lookup returns -1, and either
        // case shows DUEL_COST_ITEM_NOT_ENOUGH.
        int pos = -1;

        if (m_DuelClass.m_PromoterInfo != null)
        {
            pos = Singleton<PlayerInvManager>.GetInstance().GetSheetFirstSlotId(m_DuelClass.m_PromoterInfo.m_CostSheetName, TItemAssemble.enBagEquip, false);
        }

        if (pos == -1)
        {
            Singleton<MessageCodeMgr>.Instance.ShowMessage("DUEL_COST_ITEM_NOT_ENOUGH");
            return;
        }

        // The request names the receiver by m_RoleId and gateway id and passes the bag slot of the
        // cost item.
        MsgPvP.SendApplyDuelRequest(
            m_DuelClass.m_ReceiveInfo.m_RoleId,
            m_DuelClass.m_ReceiveInfo.m_GateWayId,
            pos);
    }

    void OnClickAcceptBtn()
    {
        // Accept, scorn and refuse all reply through SendDuelAcceptRequest and differ only in the
        // operation value.
        MsgPvP.SendDuelAcceptRequest(ZentaRix.PBDuelOperate.Duel_Agree);
    }

    void OnClickScornBtn()
    {
        // WantConsume is given OnAffirm, which sends the Duel_Despise reply, and CanNotAfford,
        // which shows DUEL_BLUE_NOTENOUGH; the scorn reply goes out only from OnAffirm.
        Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.enDuelScore,
            Singleton<PlayerMenuManager>.GetInstance().GetScornCostNum(),
            OnAffirm, null, CanNotAfford, false, null, 0);
    }

    void OnAffirm()
    {
        MsgPvP.SendDuelAcceptRequest(ZentaRix.PBDuelOperate.Duel_Despise);
    }

    void CanNotAfford()
    {
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("DUEL_BLUE_NOTENOUGH");
    }

    void OnClickPlayerInfoBtn()
    {
        if (m_DuelClass == null)
        {
            return;
        }

        ulong roleID = 0;
        uint gatewayID = 0;

        switch (m_DuelClass.m_WhichDuel)
        {
            case EWhichDuel.e_Accept:
                if (m_DuelClass.m_PromoterInfo != null)
                {
                    roleID = m_DuelClass.m_PromoterInfo.m_PlayerId;
                    gatewayID = m_DuelClass.m_PromoterInfo.m_GateWayId;
                }
                 
                break;
            case EWhichDuel.e_Promoter:

                if (m_DuelClass.m_ReceiveInfo != null)
                {
                    roleID = m_DuelClass.m_ReceiveInfo.m_PlayerId;
                    gatewayID = m_DuelClass.m_ReceiveInfo.m_GateWayId;
                }

                break;
        }

        // Asks for the other party's character info; with no matching info, a role id and gateway
        // id of 0 are sent.
        MsgEntity.SendCharInfoGet(roleID, 0, null, 0, gatewayID);
    }

    void OnClickRefuseBtn()
    {
        MsgPvP.SendDuelAcceptRequest(ZentaRix.PBDuelOperate.Duel_Reject);
    }

    void OnClickCostBtn(GameObject obj)
    {
        // A click on the cost label shows the money tip for the consume type that MoneyManger
        // resolves.
        TConsumeType consumeType = Singleton<MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(string.Empty);
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip(consumeType);
    }
}
