/*
 * Shows the matching panel for one PvP activity and lets the player book, cancel or team-match it.
 * OnShow reads the activity name from a List<string> parameter, loads its activity sheet, fills
 * the rule texts and award slots, sends a first battle query, then refreshes the player count,
 * countdown and button texts. Update redraws the countdown every frame and, while m_NeedRequest is
 * set, sends a match info request at most every 3 seconds. The button handlers and the two client
 * events registered in Awake all read the shared m_ActSheet, and OnRemove unregisters those
 * events. m_DungeonSheetId is set only in OnShow, so FlushMatchState and OnMatchClick rely on
 * OnShow having loaded a sheet first.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;
using T3MsgHandle;
using static xyjClient;
internal class UIBattlePushPanel : GameUIPanelBase
{
    /// <summary>
    /// Size of the award slot array; any award names past the third are never shown.
    /// </summary>
    private const int Max_Item_Num = 3;

    /// <summary>
    /// Activity name taken from the OnShow parameter; it selects the rule texts and decides whether
    /// the team button is visible.
    /// </summary>
    private string m_ActSheetName = string.Empty;

    private UIGameItemEx2[] m_AwardItems = new UIGameItemEx2[Max_Item_Num];

    UILabel m_TitleLabel;

    UILabel m_RuleLabel;

    UILabel m_RuleOneLabel;

    UILabel m_RuleTwoLabel;

    UILabel m_RuleThreeLabel;

    ExUIButton mTeamMatch;

    ExUIButton mBtnBattle;

    ExUIButton mBtnSpanBattle;

    ActivityEntrySheet m_ActSheet;

    UILabel mPlayerCount;

    UILabel mLeftTime;

    /// <summary>
    /// Dungeon id resolved in OnShow from the activity's counter parameter and passed to IsMatching
    /// when refreshing state and handling the battle click.
    /// </summary>
    uint m_DungeonSheetId;

    /// <summary>
    /// Polling gate for Update: set in OnShow and cleared in OnClose.
    /// </summary>
    bool m_NeedRequest = false;
    /// <summary>
    /// Time.time of the last poll; starting at 0 lets the first poll fire on the first Update once
    /// game time passes 3 seconds.
    /// </summary>
    float m_LastTime = 0;
    void Awake()
    {
        // Every child path below is relative to this node; if it is missing, Awake returns before
        // the event handlers are registered.
        GameObject _winObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

        if (null == _winObj)
        {
            Debug.LogError("can't find win obj in UIBattlePushPanel");
            return;
        }
        m_TitleLabel = ObjectCommon.GetChildUILabel(_winObj, "l1");
        m_RuleLabel = ObjectCommon.GetChildUILabel(_winObj, "lv1/$l1");

        m_RuleOneLabel = ObjectCommon.GetChildUILabel(_winObj, "lv1/l1");
        m_RuleTwoLabel = ObjectCommon.GetChildUILabel(_winObj, "lv1/l2");
        m_RuleThreeLabel = ObjectCommon.GetChildUILabel(_winObj, "lv1/l3");

        // Slots are the children it0, it1 and it2, each given a UIGameItemEx2 component.
        for (int i = 0; i < m_AwardItems.Length; ++i)
        {
            m_AwardItems[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(_winObj, "lv1/it" + i);
        }

        var _quitBtn = ObjectCommon.GetChildExUIButton(_winObj, "bquit");
        if (_quitBtn != null)
        {
            _quitBtn.OnButtonClick = OnQuitClick;
        }
        mBtnBattle = ObjectCommon.GetChildExUIButton(_winObj, "lv0/b1");
        if (mBtnBattle != null)
        {
            mBtnBattle.OnButtonClick = OnMatchClick;
        }
        mBtnSpanBattle = ObjectCommon.GetChildExUIButton(_winObj, "lv0/b2");
        if (mBtnSpanBattle != null)
        {
            mBtnSpanBattle.OnButtonClick = OnSpanMatchClick;
            mBtnSpanBattle.gameObject.SetActive(false);
        }
        mTeamMatch = ObjectCommon.GetChildExUIButton(_winObj, "lv0/b3");
        if (mTeamMatch != null)
        {
            mTeamMatch.OnButtonClick = OnTeamMatchClick;
        }


        mPlayerCount = ObjectCommon.GetChildUILabel(_winObj, "lv1/num");
        if (mPlayerCount != null)
        {
            mPlayerCount.text = string.Empty;
        }

        mLeftTime = ObjectCommon.GetChildUILabel(_winObj, "lv1/time");
        if (mLeftTime != null)
        {
            mLeftTime.text = string.Empty;
        }

        // GEActivityMatchChange redraws the button texts and counters, and GERefreshMacth re-sends
        // the battle query.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEActivityMatchChange, OnChangePushInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshMacth, SendQueryRequst);
    }


    public override void OnShow(object showParam = null)
    {
        m_NeedRequest = true;
        // Only a List<string> with at least one element changes the activity; any other parameter
        // keeps the previous name and sheet.
        List<string> _nameList = showParam as List<string>;
        if (_nameList != null && _nameList.Count > 0)
        {
            m_ActSheetName = _nameList[0];
            m_ActSheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(m_ActSheetName);
        }
        

        FlushRuleLabel();
        SetAwardItems();

        

        if (m_ActSheet != null)
        {

            // The counter parameter is treated as a sheet name; its id is cached here for later
            // IsMatching checks.
            m_DungeonSheetId = Singleton<SheetManager>.GetInstance().GetSheetIDByName(m_ActSheet.GetCounterParam());
            MsgBattle.SendIMBattleQueryRequest(m_DungeonSheetId, (uint)m_ActSheet.GetCounterType());
        }


        FlushPlayerCount();
        FlushMatchTime();
        FlushMatchState();

        if (mTeamMatch != null)
        {
            // The team match button is shown only for the activity named in Setting.MulPvpActName.
            bool _show = (m_ActSheetName == Setting.MulPvpActName);
            NGUITools.SetActiveSelf(mTeamMatch.gameObject,_show);
        }
    }

    /// <summary>
    /// Fills slots in order from GetAwardSheetName, then hides the rest. A null slot is skipped but
    /// still uses its position. Example: with 2 names and 3 slots, slots 0 and 1 are shown and slot
    /// 2 is hidden; with 5 names only the first 3 are used. A null name array hides every slot.
    /// </summary>
    private void SetAwardItems()
    {
        if (m_AwardItems == null)
        {
            return;
        }

        string[] itemNames = GetAwardSheetName();

        int count = 0;
        if (itemNames != null)
        {
            for (; count < itemNames.Length; ++count)
            {
                if (count >= m_AwardItems.Length)
                {
                    break;
                }
                if (m_AwardItems[count] == null)
                {
                    continue;
                }

                var _itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemNames[count]);

                m_AwardItems[count].SetSheet(_itemSheet, false);
                m_AwardItems[count].gameObject.SetActive(true);
            }
        }

        // count continues from where the first loop stopped, so only the slots left unfilled are
        // hidden.
        for (; count < m_AwardItems.Length; ++count)
        {
            if (m_AwardItems[count] == null )
            {
                continue;
            }

            m_AwardItems[count].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns a one-element default list unless Setting.IsOpenMulPvp is on and a sheet is loaded,
    /// in which case the sheet's own award names are returned.
    /// </summary>
    private string[] GetAwardSheetName()
    {
        string[] itemNames = new string[1] { "700001012.sitem"};
        if (Setting.IsOpenMulPvp && m_ActSheet != null)
        {          
            itemNames = m_ActSheet.GetAwardSheetNames();
        }

        return itemNames;
    }

    private void FlushRuleLabel()
    {
        if (m_TitleLabel != null)
        {
            // The flag picks between the title text (true) and the rule heading (false) for the
            // same activity.
            m_TitleLabel.text = Singleton<BattlefieldManager>.GetInstance().GertBattleRuleTitle(m_ActSheetName, true);
        }

        if (m_RuleLabel != null)
        {
            m_RuleLabel.text = Singleton<BattlefieldManager>.GetInstance().GertBattleRuleTitle(m_ActSheetName, false);
        }

        if (m_RuleOneLabel != null)
        {
            // Rule lines are fetched by index 0, 1 and 2 for the three labels.
            m_RuleOneLabel.text = Singleton<BattlefieldManager>.GetInstance().GetRuleContentByActName(m_ActSheetName, 0);
        }

        if (m_RuleTwoLabel != null)
        {
            m_RuleTwoLabel.text = Singleton<BattlefieldManager>.GetInstance().GetRuleContentByActName(m_ActSheetName, 1);
        }

        if (m_RuleThreeLabel != null)
        {
            m_RuleThreeLabel.text = Singleton<BattlefieldManager>.GetInstance().GetRuleContentByActName(m_ActSheetName, 2);
        }
    }
    void Update()
    {
        // Runs every frame so the countdown label keeps ticking between server updates.
        FlushMatchTime();

        // Throttle example: a poll at 10.0 s blocks the next one until Time.time reaches 13.0 s.
        if (m_NeedRequest && Time.time - m_LastTime >= 3f)
        {
            if (m_ActSheet != null)
            {              
                // Looks the dungeon sheet up by name on every poll instead of using the cached
                // m_DungeonSheetId.
                var dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_ActSheet.GetCounterParam());

                if (dungeonSheet != null && dungeonSheet.sheetID != null)
                {
                    Singleton<BattlefieldManager>.GetInstance().SendMatchInfoRequest(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());                    
                }
            }

            // The timer restarts even when no request was sent, for example when no sheet is
            // loaded.
            m_LastTime = Time.time;
        }
    }

    void FlushPlayerCount()
    {
        if (mPlayerCount == null)
        {
            return;
        }
        // Shows current/max, coloured red while the current count is below the count needed to
        // open. Example: current 3, open 6, max 10 gives a red "3/10"; at current 6 it turns back
        // to the main text colour.
        Color _color = PkgSetting.MainText;

        int _curCount = Singleton<BattlefieldManager>.GetInstance().MatchMemberCount;
        int _CountToOpen = Singleton<BattlefieldManager>.GetInstance().MatchOpenCount;
        if(_curCount < _CountToOpen)
        {
            _color = Color.red;
        }

        string _countText = string.Format("{0}/{1}", _curCount, Singleton<BattlefieldManager>.GetInstance().MatchMaxCount);
        
        mPlayerCount.color = _color;
        mPlayerCount.text = _countText;
    }

    void FlushMatchTime()
    {
        if(mLeftTime == null)
        {
            return;
        }
        int _time = Singleton<BattlefieldManager>.GetInstance().MatchCountDown;
        // A negative countdown is clamped to 0 before formatting, so the label never shows a
        // negative time.
        if(_time < 0)
        {
            _time = 0;
        }
        string _text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(_time);
        mLeftTime.text = _text;
    }
    void FlushMatchState()
    {
        // If any button or the sheet is missing, nothing here is refreshed, including the player
        // count and the time.
        if (mBtnSpanBattle == null || mBtnBattle == null || m_ActSheet == null || mTeamMatch == null)
        {
            return;
        }

       

        bool _bMatching = Singleton<TeamManager>.GetInstance().IsMatching(m_DungeonSheetId, (ECounterType)m_ActSheet.GetCounterType());

        // The solo button reads "battle" when not matching and "cancel" during a solo match;
        // during a team match (m_MatchTeamAct) its text is left as it was.
        if (!_bMatching)
        {
            mBtnBattle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pvp_battle");
        }
        else 
        {
            if (!Singleton<TeamManager>.GetInstance().m_MatchTeamAct)
            {
                mBtnBattle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pvp_cancel_battle");
            }
        }
        // The team button text follows m_MatchTeamAct alone, the same flag OnTeamMatchClick uses
        // to choose between cancel and request.
        if (Singleton<TeamManager>.GetInstance().m_MatchTeamAct)
        {
            mTeamMatch.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pvp_cancel_battle");
        }
        else
        {
            mTeamMatch.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pvp_team_battle");
        }

        FlushPlayerCount();

        FlushMatchTime();
    }

    /// <summary>
    /// Drops the widget references, clears each award slot and removes the two handlers added in
    /// Awake; after this m_AwardItems is null, so SetAwardItems returns early.
    /// </summary>
    public override void OnRemove()
    {
        m_TitleLabel = null;
        m_RuleLabel = null;
        m_RuleOneLabel = null;
        m_RuleTwoLabel = null;
        m_RuleThreeLabel = null;

        mBtnBattle = null;
        mBtnSpanBattle = null;
        mTeamMatch = null;

        mPlayerCount = null;
        mLeftTime = null;

        if (m_AwardItems != null)
        {
            for (int i = 0; i < m_AwardItems.Length; ++i)
            {
                if (m_AwardItems[i] == null)
                {
                    continue;
                }

                m_AwardItems[i].Clear();
            }

            m_AwardItems = null;
        }


        m_ActSheet = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEActivityMatchChange, OnChangePushInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshMacth, SendQueryRequst);
    }
    public override void OnClose()
    {
        // Stops the 3-second polling while the panel is closed; the next OnShow turns it back on.
        m_NeedRequest = false;
    }
    void OnQuitClick()
    {
        GameUIManager.instance.CloseWindowToRollback("battle_push_panel");
    }
    void OnCancelMatchClick()
    {
        Singleton<BattlefieldManager>.GetInstance().OnCancelMatch();
    }

    void OnChangePushInfo(ClientEvent eve)
    {
        FlushMatchState();
    }

    void SendQueryRequst(ClientEvent eve)
    {
        if (m_ActSheet == null)
        {
            return;
        }
        var dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_ActSheet.GetCounterParam());
        if (dungeonSheet == null)
        {
            return;
        }
        if (!Singleton<TeamManager>.GetInstance().IsMatching(dungeonSheet.sheetID.ID, (ECounterType)m_ActSheet.GetCounterType()))
        {
            MsgBattle.SendIMBattleQueryRequest(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());

        }
    }
    void OnMatchClick()
    {
        if(m_ActSheet == null || m_ActSheet.sheetID == null)
        {
            return;
        }
        // A player in a team cannot solo-book the multi-player PvP activity and is shown a message
        // instead.
        if(Singleton<TeamManager>.GetInstance().IsInTeam() && m_ActSheet.sheetID.Name == Setting.MulPvpActName)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PleaseExitTeamFirst");
            return;
        }

       
        var dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_ActSheet.GetCounterParam());

        if (dungeonSheet == null)
        {
            return;
        }



        // Toggle: while matching, the click cancels the booking; otherwise it books the activity,
        // first asking for confirmation when the match list already holds entries.
        bool _bMatching = Singleton<TeamManager>.GetInstance().IsMatching(m_DungeonSheetId, (ECounterType)m_ActSheet.GetCounterType());

        if(_bMatching)
        {
            Singleton<TeamManager>.GetInstance().SendCancleBook(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());
        }
        else
        {
            if (Singleton<TeamManager>.GetInstance().m_MacthList != null && Singleton<TeamManager>.GetInstance().m_MacthList.Count > 0)
            {        
                // The confirm panel calls BookActivity when the player agrees, which looks up the
                // sheet again at that moment.
                Singleton<AffrimManager>.GetInstance().OnAffirmed = BookActivity;
                Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleIsEntryOtherActivity");
                GameUIManager.instance.ShowWindow("affirm_panel");
            }
            else
            {
                BookActivity();

            }
        }
    }

    void BookActivity()
    {
        if (m_ActSheet == null)
        {
            return;
        }
        var dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_ActSheet.GetCounterParam());

        if (dungeonSheet == null)
        {
            return;
        }
        Singleton<TeamManager>.GetInstance().SendBook(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());
    }

    void OnSpanMatchClick()
    {
        // The click only acts in cross-server matching status, where it cancels the match; in any
        // other status it does nothing.
        if (Singleton<BattlefieldManager>.GetInstance().MatchStatus == TMatchStatus.enMatchingSpanStatus)
        {
            Singleton<BattlefieldManager>.GetInstance().OnCancelMatch();
        }
    }

    void OnTeamMatchClick()
    {
        if (m_ActSheet == null)
        {
            return;
        }

        // Team matching requires a team; without one, a message is shown and nothing is sent.
        if (!Singleton<TeamManager>.GetInstance().IsInTeam())
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PlayWithTeamPlease");
            return;
        }
        var dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_ActSheet.GetCounterParam());

        if(dungeonSheet == null || dungeonSheet.sheetID == null)
        {
            return;
        }

        if (Singleton<TeamManager>.GetInstance().m_MatchTeamAct)
        {
            Singleton<TeamManager>.GetInstance().SendCancelTeamMatchRequest(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());
        }
        else
        {
            Singleton<TeamManager>.GetInstance().SendTeamMatchRequest(dungeonSheet.sheetID.ID, (uint)m_ActSheet.GetCounterType());
        }
    }
}
