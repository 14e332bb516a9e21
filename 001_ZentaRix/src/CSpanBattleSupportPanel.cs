/*
 * Lets the player choose a bet tier and wager on the guild camp passed in as OnShow's parameter.
 * OnReflectionInit wires the buttons, gives each tier tab its data and price text from the bet
 * config, and blanks the labels. OnShow stores the camp, registers FreshUI for bet-info events and
 * refreshes; OnClose unregisters it. Clicking a tab stores that tab's data; the support button
 * checks the round, then opens the affirm panel, whose callback sends the bet with the stored
 * value. FreshUI fills the camp labels and, once a bet exists for this camp, locks the tabs to the
 * chosen tier.
 */
using ZentaRix;
using UnityEngine;
using Common;
using FenteDex;
using T3StringManager;

public class CSpanBattleSupportPanel : GameUIPanelBase 
{
    /// <summary>
    /// Tier tabs matched to bet_list entries by position: tab i gets bet_list[i].bet_lv as its
    /// data, and that value later becomes mCurSelectIndex when the tab is clicked.
    /// </summary>
    public ExUITab[] m_SupportLevel = null;
    public UIButton m_SupportBtn = null;
    public UILabel m_GuildNameLab = null;
    public UILabel m_GuildLevelLab = null;
    public UILabel m_FightScoreLab = null;
    public UILabel m_ServerLab = null;
    public UILabel m_GuildIdLab = null;
    public UILabel m_BetLab = null;
    public ExUIButton m_ClostBtn = null;
    public UILabel m_SupportTips = null;

    /// <summary>
    /// Camp this panel shows, taken from OnShow's parameter; if the parameter is not a PBBattleCamp
    /// it is null, and FreshUI and both bet actions then return early.
    /// </summary>
    private PBBattleCamp mBattleCamp;
    /// <summary>
    /// Holds the clicked tab's data (a bet_lv from the config), not the tab's position; it is sent
    /// with the bet request and also passed to GetBetByIndex for the confirm text.
    /// </summary>
    private uint mCurSelectIndex;
    /// <summary>
    /// Whether FreshUI is currently registered for bet-info events; SetEventListen checks it so the
    /// handler is never added or removed twice.
    /// </summary>
    private bool mEveListen;
    
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (null != m_SupportBtn)
        {
            EventDelegate.Set(m_SupportBtn.onClick, OnSupportBtnClick);
        }

        if (null != m_ClostBtn)
        {
            m_ClostBtn.OnButtonClick = OnCloseBtnClick;
        }
        
        if (null != m_SupportLevel)
        {
            // When the config is null, no tab gets a click handler, data or price text.
            PBBattleBetCfg CfgData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetConfigData();

            if (null != CfgData)
            {
                for (int i = 0; i < m_SupportLevel.Length; i++)
                {
                    if (null == m_SupportLevel[i])
                    {
                        continue;
                    }

                    // The handler is set before the bet_list check, so a tab past the end of
                    // bet_list is still clickable but gets no data or price text.
                    m_SupportLevel[i].OnClickHandler = OnSelectSupportLevel;

                    if (null != CfgData.bet_list && i < CfgData.bet_list.Count)
                    {
                        if (null == CfgData.bet_list[i])
                        {
                            continue;
                        }

                        m_SupportLevel[i].data = CfgData.bet_list[i].bet_lv;

                        ExUIRichLabel mUiRichLab = ObjectCommon.GetChildExUIRichLabel(m_SupportLevel[i].gameObject, "rl");

                        if (null != mUiRichLab)
                        {
                            // Price text is a currency icon tag followed by the entry's byb_val,
                            // e.g. a byb_val of 50 shows the icon then 50.
                            mUiRichLab.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + CfgData.bet_list[i].byb_val;
                        }
                    }
                }
            }

            // Tab 0 starts pressed as the default tier, whether or not the config loaded.
            if (null != m_SupportLevel[0])
            {
                m_SupportLevel[0].pressed = true;
            }
        }

        // Labels start blank; FreshUI fills them once a camp is known.
        if (null != m_GuildNameLab)
        {
            m_GuildNameLab.text = string.Empty;
        }

        if (null != m_GuildLevelLab)
        {
            m_GuildLevelLab.text = string.Empty;
        }

        if (null != m_FightScoreLab)
        {
            m_FightScoreLab.text = string.Empty;
        }

        if (null != m_ServerLab)
        {
            m_ServerLab.text = string.Empty;
        }

        if (null != m_GuildIdLab)
        {
            m_GuildIdLab.text = string.Empty;
        }

        if (null != m_BetLab)
        {
            m_BetLab.text = string.Empty;
        }

        if (null != m_SupportTips)
        {
            m_SupportTips.text = string.Empty;
        }
    }
    
    public override void OnShow(object showParam = null)
    {
        // Registers for bet-info events first; the FreshUI(null) call below then draws the state
        // already cached in CrossGroupManager.
        SetEventListen(true);
        mBattleCamp = showParam as PBBattleCamp;

        if (null != m_SupportTips)
        {
            m_SupportTips.text = StringManagerParser.instance().GetStaticStringVal("SpanBattle_Support_Tips");
        }

        FreshUI(null);
    }

    public override void OnClose()
    {
        // Stops reacting to bet-info events while closed; mBattleCamp is kept until OnRemove.
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_SupportLevel = null;
        m_SupportBtn = null;
        m_GuildNameLab = null;
        m_GuildLevelLab = null;
        m_FightScoreLab = null;
        m_ServerLab = null;
        m_GuildIdLab = null;
        m_ClostBtn = null;
        m_BetLab = null;
        mBattleCamp = null;
        // mCurSelectIndex goes back to 0, the same value it starts with.
        mCurSelectIndex = 0;
        m_SupportTips = null;
    }
    
    /// <summary>
    /// Only opens a confirmation; nothing is sent until the affirm panel calls
    /// SendConfirmBetRequest.
    /// </summary>
    void OnSupportBtnClick()
    {
        PBRound curRound = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
        if(curRound==null)
        {
            return;
        }
        PBRoundInfo roundInfo = curRound.round_info;
        if (roundInfo == null)
        {
            return;
        }
        
        // A bet is only offered when the round selected in CrossGroupManager is the round now
        // running; otherwise a message code is shown and the method stops.
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().mCurSelectRound != roundInfo.round_index)
        {
            FenteDex.Singleton<MessageCodeMgr>.Instance.ShowMessage(((-23400)).ToString());
            return;
        }

        if (null == mBattleCamp || null == mBattleCamp.camp)
        {
            return;
        }

        // A camp with no rank data shows a scale of 1.0 in the confirmation text.
        PBSpanbtlBetData rankData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetRankDataByID(mBattleCamp.camp.externId);
        float betScale = 1.0f;

        if (null != rankData)
        {
            betScale = rankData.scale;
        }

        // The amount comes from GetBetByIndex with mCurSelectIndex cast to int, so the shown price
        // follows the last clicked tab.
        string betNum = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetByIndex((int)(mCurSelectIndex));

        // The format string gets the scale as argument 0 and the priced text as argument 1; the
        // callback is assigned before ShowWindow so the affirm panel already has it when it opens.
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Con_Support"), betScale, betNum);
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = SendConfirmBetRequest;

        GameUIManager.instance.ShowWindow("affirm_panel", true);
    }

    void OnCloseBtnClick()
    {
        GameUIManager.instance.CloseWindowToRollback("spanbattlesupport_panel");
    }

    void OnSelectSupportLevel(ExUIWidget sender)
    {
        if (null == sender)
        {
            return;
        }

        // Stores the clicked tab's data, which OnReflectionInit set to that tier's bet_lv.
        mCurSelectIndex = (uint)(sender.data);
    }

    /// <summary>
    /// Called by the affirm panel after the player confirms; it rechecks the camp because OnRemove
    /// clears it.
    /// </summary>
    void SendConfirmBetRequest()
    {
        if (null == mBattleCamp || null == mBattleCamp.camp)
        {
            return;
        }

        FenteDex.Singleton<CrossGroupManager>.GetInstance().SendConfirmBetRequest(mBattleCamp.camp.externId, mCurSelectIndex);
    }

    /// <summary>
    /// Calling it again with the current state returns at once, so showing the panel twice does not
    /// register FreshUI twice.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = false;
        }
    }

    /// <summary>
    /// evt is not read; OnShow calls this with null, and event calls pass the bet-info event.
    /// </summary>
    void FreshUI(ClientEvent evt)
    {
        if (null == mBattleCamp || null == mBattleCamp.camp)
        {
            return;
        }

        if (null != m_GuildNameLab)
        {
            m_GuildNameLab.text = mBattleCamp.camp.name;
        }

        if (null != m_GuildLevelLab)
        {
            m_GuildLevelLab.text = mBattleCamp.camp.level.ToString();
        }

        if (null != m_FightScoreLab)
        {
            m_FightScoreLab.text = mBattleCamp.camp.battle_score.ToString();
        }

        if (null != m_ServerLab)
        {
            // The server key is externGWId divided by 10 in integer math, e.g. 1234 gives 123.
            m_ServerLab.text = FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID(((int)(mBattleCamp.camp.externGWId / 10)));
        }

        if (null != m_GuildIdLab)
        {
            m_GuildIdLab.text = mBattleCamp.camp.externId.ToString();
        }
        
        // The BetScale text gets rankData.scale, or 1 when this camp has no rank data.
        PBSpanbtlBetData rankData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetRankDataByID(mBattleCamp.camp.externId);

        if (null != m_BetLab)
        {
            if (null == rankData)
            {
                m_BetLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BetScale"), 1);
            }
            else
            {
                m_BetLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BetScale"), rankData.scale);
            }
        }
        
        // Looks up the player's bet for the round selected in CrossGroupManager and this camp;
        // null means no bet yet.
        PBBetCharInfo betInfo = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetData(FenteDex.Singleton<CrossGroupManager>.GetInstance().mCurSelectRound, mBattleCamp.camp.externId);

        // With a bet, the tab whose data equals the index of the staked amount is pressed and
        // every other tab is disabled, e.g. if bet_byb maps to 2, only the tab with data 2 stays
        // usable.
        if (null != betInfo)
        {
            if (null == m_SupportLevel)
            {
                return;
            }

            for (int i = 0; i < m_SupportLevel.Length; i++)
            {
                if (null == m_SupportLevel[i])
                {
                    continue;
                }
                
                int betIndex = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetIndexByNum(betInfo.bet_byb);

                if (m_SupportLevel[i].data == betIndex)
                {
                    m_SupportLevel[i].pressed = true;
                }
                else
                {
                    m_SupportLevel[i].disable = true;
                }
            }
        }
        else
        { 
            // With no bet, every tab is re-enabled, undoing an earlier lock, and tab 0 is pressed
            // again.
            if (null == m_SupportLevel)
            {
                return;
            }

            for (int i = 0; i < m_SupportLevel.Length; i++)
            {
                if (null == m_SupportLevel[i])
                {
                    continue;
                }

                if (0 == i)
                {
                    m_SupportLevel[i].pressed = true;
                }

                m_SupportLevel[i].disable = false;
            }
        }   
    }
}
