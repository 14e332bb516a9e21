/*
 * Tracks the local player's side of PvP matchmaking, duels and arena settlement on the client,
 * between UI calls, server messages and the client event bus. Outgoing requests go through MsgPvP,
 * while server replies arrive through the On… and Set… methods, which move mPersonPVPState and
 * raise GEPVPStateChanged so listeners can refresh. Init has to run first: it resets state,
 * subscribes the scene-load, countdown, wild-entry and message-box handlers, and registers the
 * arena config loader with Free as its paired callback. Settlement notices fill mPvPStatics
 * (winner at index 0, loser at 1), the kill count, the draw flag and two private reward lists,
 * while OnUpdate ticks the confirmation timer.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using FenteDex;
using T3MsgHandle;
using T3Network;
using T3StringManager;
using UnityEngine;

public class PvPManager : FenteDex.Singleton<PvPManager>
{
    /// <summary>
    /// Personal matchmaking state. Every change made in this class is followed by a
    /// GEPVPStateChanged event, except the reset to EFree inside Clear.
    /// </summary>
    public Common.EPVPState mPersonPVPState;
    public Common.EPVPState mTeamPVPState;
    public Common.EPVPState mTeamPVPPracticeState;
    /// <summary>
    /// Draw flag of the last settlement, written through SetPvPIsDraw and reset to false by Clear.
    /// </summary>
    private bool mIsPvPDraw;
    public int mEnemyLevel;
    public string mEnemyName = string.Empty;
    /// <summary>
    /// Confirmation countdown in seconds. ResetLeftTime sets 30 and OnUpdate subtracts frame time
    /// only while it is above zero, so -2 (set by Clear and ConfirmEnterPVP) stays put. Example: at
    /// 0.01 with a 0.016 s frame it drops to -0.006 and then stops changing.
    /// </summary>
    public float mConfirmLeftTime = -2f;
    /// <summary>
    /// Settlement slots: index 0 always receives the winner and index 1 the loser. SetPvPScore
    /// creates a slot on first use and clears and refills it afterwards.
    /// </summary>
    public DungeonPvPStatics[] mPvPStatics = new DungeonPvPStatics[2];
    /// <summary>
    /// Side flag taken from the enter notice in GetEnemyInfo.
    /// </summary>
    public bool mIsLeftSide = true;
    /// <summary>
    /// Read straight from the network stream by PvPWaitStateChange and exposed through
    /// GetWaitTipState.
    /// </summary>
    private bool mWaitTipState;
    /// <summary>
    /// Extra rewards of the last settlement; emptied and rebuilt by each SetPvPScore call, skipping
    /// null entries.
    /// </summary>
    private List<RewarBoxItem> m_PvPExtraList = new List<RewarBoxItem>();
    /// <summary>
    /// Participation rewards of the last settlement, rebuilt the same way as the extra list.
    /// </summary>
    private List<RewarBoxItem> m_PvPFixList = new List<RewarBoxItem>();
    public uint mPvPTimes;
    /// <summary>
    /// Stored unchanged by OnArenaMatchResult.
    /// </summary>
    public int c_MatchResult;
    public int c_Kills;
    /// <summary>
    /// Parsed from the isopencross attribute: kept as before when the attribute is missing or
    /// empty, set to 0 when it is present but not an integer.
    /// </summary>
    public int m_IsOpenCross;
    /// <summary>
    /// Each arena name becomes an empty string when its attribute is absent, because
    /// XmlElement.GetAttribute returns empty rather than null.
    /// </summary>
    public string m_EntryArenaName = string.Empty;
    public string m_FirstEntryArenaName = string.Empty;
    public string m_CrossEntryArenaName = string.Empty;
    public ClientEvent m_ArenaEvent;
    /// <summary>
    /// Counterpart of the current duel, set both when this player challenges someone and when a
    /// challenge arrives; emptied by Clear.
    /// </summary>
    public string pkPlayerName;
    /// <summary>
    /// Duel outcome from OnPkPlayerResult, stored before the result panel is opened.
    /// </summary>
    public int pkResult;
    /// <summary>
    /// When true, OnSBChallengeYou ignores incoming challenges entirely, sending no accept or
    /// decline. Loaded from player prefs in Init.
    /// </summary>
    public bool m_ShildChallenge;

    public void AcceptChallenge(bool bAccept)
    {
        MsgPvP.AcceptChallenge(bAccept);
    }

    public void AskMatchPVP(int type = 0)
    {
        MsgPvP.AskForMatchPvP(type);
    }

    /// <summary>
    /// Declining the entry offer puts the player back to EMatching, not EFree; CancelMatchPVP is
    /// the call that leaves matchmaking.
    /// </summary>
    public void CancelEnterPVP()
    {
        MsgPvP.CancleInPvP();
        this.mPersonPVPState = Common.EPVPState.EMatching;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    public void CancelMatchPVP()
    {
        MsgPvP.CancleMatchPvP();
        this.mPersonPVPState = Common.EPVPState.EFree;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    /// <summary>
    /// Same local reset as CancelMatchPVP, but no message goes to the server.
    /// </summary>
    public void CancelMatchPVPEx()
    {
        this.mPersonPVPState = Common.EPVPState.EFree;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    public void Challenge(ulong id, string name)
    {
        // The name is stored before the request is sent, so it is already set when any reply is
        // handled.
        this.pkPlayerName = name;
        MsgPvP.Challenge(id);
    }

    /// <summary>
    /// Resets only the personal PvP values; team states, enemy info, reward lists, kill count and
    /// arena config values keep what they had.
    /// </summary>
    public void Clear()
    {
        this.mConfirmLeftTime = -2f;
        this.mIsPvPDraw = false;
        this.mPersonPVPState = Common.EPVPState.EFree;
        this.mPvPStatics.Initialize();
        this.mWaitTipState = false;
        this.pkPlayerName = string.Empty;
        this.pkResult = 0;
    }

    /// <summary>
    /// Order: confirm to the server, show the waiting message, park the countdown at -2 so OnUpdate
    /// stops ticking it, then move to EConfirmed and notify.
    /// </summary>
    public void ConfirmEnterPVP()
    {
        MsgPvP.OkInPvP();
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PVP_WAIT_OTHER");
        Singleton<PvPManager>.GetInstance().mConfirmLeftTime = -2f;
        this.mPersonPVPState = Common.EPVPState.EConfirmed;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    public void EnterHLWild()
    {
        MsgPvP.EnterHLWild();
    }

    public void EnterWild()
    {
        MsgPvP.EnterWild();
    }

    /// <summary>
    /// Removes the GELoadSceneEnd, countdown, wild-entry and both message-box handlers. Init passes
    /// this method to the config loader together with LoadArenaCfg.
    /// </summary>
    public void Free()
    {
        Singleton<ClientEventManager>.Instance.RemoveProcessFunction(Common.GameEventID.GELoadSceneEnd, new ClientEventManager.VoidDelegate(this.LoadSceneOk));
        Singleton<ClientEventManager>.Instance.RemoveProcessFunction(Common.GameEventID.GEPvPCountDown, new ClientEventManager.VoidDelegate(this.OnCountDown));
        Singleton<ClientEventManager>.Instance.RemoveProcessFunction(Common.GameEventID.GEEnterWild, new ClientEventManager.VoidDelegate(this.OnEnterWild));
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMessageBoxClickCancel, new ClientEventManager.VoidDelegate(this.OnCancelPKReqest));
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMessageBoxTimeEndUp, new ClientEventManager.VoidDelegate(this.OnCancelPKReqest));
    }

    public bool GetWaitTipState()
    {
        return this.mWaitTipState;
    }

    /// <summary>
    /// Reads the single-PvP enter notice from the stream and decodes the enemy name from UTF-8
    /// bytes. GEPVPEnemyInfoReady is raised only after all three fields are written, so listeners
    /// see a complete set.
    /// </summary>
    public void GetEnemyInfo(ref BitMemStream bms)
    {
        ZentaRix.PBMsgSinglePvPEnterNotice notice = bms.ReadPB<ZentaRix.PBMsgSinglePvPEnterNotice>();
        this.mIsLeftSide = notice.is_left;
        this.mEnemyLevel = notice.other_level;
        this.mEnemyName = Encoding.UTF8.GetString(notice.other_name);
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPEnemyInfoReady, null);
    }

    public void Init()
    {
        // Clear runs first so registration starts from the reset state.
        this.Clear();
        // Which scene-end event triggers LoadSceneOk depends on whether split scene loading is
        // active; only one of the two is subscribed.
        if (HardWareQuality.mSplitSceneLoaded)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELoadSceneEnd2, new ClientEventManager.VoidDelegate(this.LoadSceneOk));
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELoadSceneEnd, new ClientEventManager.VoidDelegate(this.LoadSceneOk));
        }
        Singleton<ClientEventManager>.Instance.AddProcessFunction(Common.GameEventID.GEPvPCountDown, new ClientEventManager.VoidDelegate(this.OnCountDown));
        Singleton<ClientEventManager>.Instance.AddProcessFunction(Common.GameEventID.GEEnterWild, new ClientEventManager.VoidDelegate(this.OnEnterWild));
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMessageBoxClickCancel, new ClientEventManager.VoidDelegate(this.OnCancelPKReqest));
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMessageBoxTimeEndUp, new ClientEventManager.VoidDelegate(this.OnCancelPKReqest));
        // Registers LoadArenaCfg for the "arena_config" data under eArena, with Free as the second
        // callback.
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eArena, "arena_config", new ConfigLoaderManager.LoadDelegate(this.LoadArenaCfg), new ConfigLoaderManager.VoidDelegate(this.Free));
        this.m_ShildChallenge = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetPrefsBool("T3SS.T3ShildChallenge");
    }

    private void LoadArenaCfg(string xmlText)
    {
        XmlDocument document = new XmlDocument();
        // A null resolver keeps XmlDocument from fetching external DTDs or entities while parsing.
        document.XmlResolver = null;
        try
        {
            document.LoadXml(xmlText);
        }
        catch (Exception)
        {
            // Malformed XML is swallowed and every arena field keeps its previous value.
            return;
        }
        // Only the first arena_config/sheet_name element is read; if it is missing, nothing
        // changes.
        XmlNode node = document.SelectSingleNode("arena_config/sheet_name");
        XmlElement element = node as XmlElement;
        if (element != null)
        {
            this.m_EntryArenaName = element.GetAttribute("dungeon_name");
            this.m_FirstEntryArenaName = element.GetAttribute("first_dungeon_name");
            this.m_CrossEntryArenaName = element.GetAttribute("cross_dungeon_name");
            string attribute = element.GetAttribute("isopencross");
            if (!string.IsNullOrEmpty(attribute))
            {
                // TryParse writes 0 on failure, so "abc" turns the flag into 0 while a valid "1"
                // sets 1.
                int.TryParse(attribute, out this.m_IsOpenCross);
            }
        }
    }

    /// <summary>
    /// Called for every finished scene load, but acts only when DungeonManager reports a PvP
    /// dungeon: it tells the server loading ended, raises GEPlayEnterPVP, and resets the personal
    /// state to EFree.
    /// </summary>
    private void LoadSceneOk(ClientEvent eve)
    {
        if (Singleton<DungeonManager>.GetInstance().GetPvP())
        {
            MsgPvP.SendLoadPvPSceneEnd();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPlayEnterPVP, null);
            this.mPersonPVPState = Common.EPVPState.EFree;
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
        }
    }

    /// <summary>
    /// Server accepted the match request: the player is now searching.
    /// </summary>
    public void OnAskOk()
    {
        this.mPersonPVPState = Common.EPVPState.EMatching;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    public void OnArenaMatchResult(int result)
    {
        this.c_MatchResult = result;
    }

    /// <summary>
    /// Variant of OnAskOk that enters EMatchingSpan and shows a confirmation message.
    /// </summary>
    public void OnAskOkSpan()
    {
        this.mPersonPVPState = Common.EPVPState.EMatchingSpan;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PVP_ASK_MATCH_OK");
    }

    /// <summary>
    /// Subscribed to both cancel-click and timeout of message boxes. A cancel request goes out only
    /// when the event's first integer parameter is 0, the same value OnPkRequestSucces passes as
    /// its box "type"; a null event does nothing.
    /// </summary>
    private void OnCancelPKReqest(ClientEvent eve)
    {
        if (eve != null)
        {
            int val = 0;
            eve.GetParameterInt32(ref val, 0);
            if (val == 0)
            {
                MsgPvP.CancelPKRequest();
            }
        }
    }

    /// <summary>
    /// Decline callback for the challenge dialog opened by OnSBChallengeYou.
    /// </summary>
    private void OnChallengeNo()
    {
        MsgPvP.AcceptChallenge(false);
    }

    /// <summary>
    /// Accept callback for the same dialog.
    /// </summary>
    private void OnChallengeYes()
    {
        MsgPvP.AcceptChallenge(true);
    }

    /// <summary>
    /// Starts a clock countdown from the event's first string parameter. "5" gives CountDown(5);
    /// "abc" fails TryParse, leaves 0 and still starts CountDown(0); "-1" is skipped.
    /// </summary>
    private void OnCountDown(ClientEvent eve)
    {
        string input = string.Empty;
        eve.GetParameterString(ref input, 0);
        int result = 0;
        int.TryParse(input, out result);
        if (result >= 0)
        {
            Singleton<ClockManager>.GetInstance().CountDown(result);
        }
    }

    /// <summary>
    /// Chooses the wild area from the event's first parameter: a null event, no parameters, a
    /// non-numeric value (logged), 0 or any other type enter the normal wild; only
    /// WildType.HighLevel enters the high-level wild.
    /// </summary>
    private void OnEnterWild(ClientEvent eve)
    {
        if ((eve == null) || (eve.GetParametersCout() == 0))
        {
            this.EnterWild();
        }
        else
        {
            string input = string.Empty;
            eve.GetParameterString(ref input, 0);
            int result = 0;
            if (!int.TryParse(input, out result))
            {
                Common.DebugLog.Log("OnEnterWild----err");
                this.EnterWild();
            }
            else
            {
                Common.WildType type = (Common.WildType) result;
                if (result == 0)
                {
                    this.EnterWild();
                }
                else if (type == Common.WildType.HighLevel)
                {
                    this.EnterHLWild();
                }
                else
                {
                    this.EnterWild();
                }
            }
        }
    }

    /// <summary>
    /// Player responded too late: matchmaking ends locally with EFree.
    /// </summary>
    public void OnLateIn()
    {
        this.mPersonPVPState = Common.EPVPState.EFree;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    /// <summary>
    /// A match was found: the player must now confirm entry.
    /// </summary>
    public void OnMatchOk()
    {
        this.mPersonPVPState = Common.EPVPState.EConfirming;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
    }

    /// <summary>
    /// The other player was late, so this player goes back to searching and is told why.
    /// </summary>
    public void OnOtherLateIn()
    {
        this.mPersonPVPState = Common.EPVPState.EMatching;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PVP_OTHER_PLAYER_LATE_IN");
    }

    /// <summary>
    /// The other player refused entry; back to searching with a message.
    /// </summary>
    public void OnOtherMatchCanceled()
    {
        this.mPersonPVPState = Common.EPVPState.EMatching;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PVP_OTHER_PLAYER_DENY_IN");
    }

    /// <summary>
    /// Stores the duel outcome, then opens the result panel.
    /// </summary>
    public void OnPkPlayerResult(int isWin)
    {
        this.pkResult = isWin;
        GameUIManager.instance.ShowWindow("player_pk_panel", true, null, null);
    }

    /// <summary>
    /// Shows a two-button waiting box with a 10-second limit. Its type "0" is the value
    /// OnCancelPKReqest checks for when cancel or timeout fires.
    /// </summary>
    public void OnPkRequestSucces()
    {
        Dictionary<string, string> args = new Dictionary<string, string>();
        args.Add("buttonCount", "2");
        args.Add("time", "10");
        args.Add("desc", StringManagerParser.instance().GetStaticStringVal("challenge_wait"));
        int num = 0;
        string str = num.ToString();
        args.Add("type", str);
        GameUIManager.instance.ShowWindow("message_box_panel", true, args, null);
    }

    /// <summary>
    /// Server restarted the search; state returns to EMatching with a message.
    /// </summary>
    public void OnReMatching()
    {
        this.mPersonPVPState = Common.EPVPState.EMatching;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged, null);
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PVP_ASK_MATCH_AGAIN");
    }

    /// <summary>
    /// Shows an accept/decline dialog for an incoming challenge unless challenges are blocked, in
    /// which case the call returns without touching any state.
    /// </summary>
    public void OnSBChallengeYou(string name, int level, int profession)
    {
        if (!this.m_ShildChallenge)
        {
            this.pkPlayerName = name;
            // The profession is cast to byte before the role-name lookup; in the default unchecked
            // context 257 becomes 1.
            string roleName = Singleton<CreatePlayerManager>.GetInstance().GetRoleName((byte) profession);
            // Format arguments in order: {0} is the level, {1} the role name, {2} the challenger's
            // name.
            string msg = string.Format(StringManagerParser.instance().GetStaticStringVal("challenge_you"), level.ToString(), roleName, name);
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(msg, new Common.VoidDelegate(this.OnChallengeYes), new Common.VoidDelegate(this.OnChallengeNo), Common.TConsumeFunction.None);
        }
    }

    /// <summary>
    /// Called with frame time; decrements only a positive countdown, so an unset timer of -2 never
    /// changes.
    /// </summary>
    public void OnUpdate(float deltaTime)
    {
        if (this.mConfirmLeftTime > 0f)
        {
            this.mConfirmLeftTime -= deltaTime;
        }
    }

    public bool PvPIsDraw()
    {
        return this.mIsPvPDraw;
    }

    /// <summary>
    /// Serial reads the flag directly into the field by reference; a null stream leaves it
    /// unchanged.
    /// </summary>
    public void PvPWaitStateChange(ref BitMemStream bms)
    {
        if (bms != null)
        {
            bms.Serial(ref this.mWaitTipState);
        }
    }

    /// <summary>
    /// Starts a 30-second confirmation window for OnUpdate to count down.
    /// </summary>
    public void ResetLeftTime()
    {
        this.mConfirmLeftTime = 30f;
    }

    public void SendAllApply()
    {
        MsgPvP.SendAllPvPApply();
    }

    public void SendAllCancleApply()
    {
        MsgPvP.SendAllCancleApply();
    }

    public void SendApply()
    {
        MsgPvP.SendPvPApply();
    }

    public void SendCancleApply()
    {
        MsgPvP.SendCancleApply();
    }

    public void SendGetPvPKills()
    {
        MsgPvP.SendGetPvPKills();
    }

    public void SetPvPIsDraw(bool flag)
    {
        this.mIsPvPDraw = flag;
    }

    /// <summary>
    /// Fills the result slots from a duel settlement. Index 0 gets the winner's values and
    /// mIsVictor true, index 1 the loser's and false. Existing slots are cleared and reused;
    /// missing ones are created. Reward lists, kills and the draw flag follow.
    /// </summary>
    public void SetPvPScore(PBMsgDuelSettleUpNotice response)
    {
        if (response != null)
        {
            // Length guards only matter if mPvPStatics is replaced by a shorter array; the initial
            // array has two slots.
            if (0 < this.mPvPStatics.Length)
            {
                if (this.mPvPStatics[0] == null)
                {
                    this.mPvPStatics[0] = new DungeonPvPStatics();
                }
                else
                {
                    this.mPvPStatics[0].Clear();
                }
                this.mPvPStatics[0].mIsVictor = true;
                this.mPvPStatics[0].mPlayerBattleScore = response.winner_battle_score;
                this.mPvPStatics[0].mPlayerDataSetId = response.winner_row_id;
                this.mPvPStatics[0].mPvPHonor = response.winner_get_horn;
                this.mPvPStatics[0].mPvPScore = response.winner_get_pvp_score;
                this.mPvPStatics[0].mPlayerLevel = response.winner_level;
                // Name parameter type 1 is a string key looked up through StrMgrEx, type 2 is
                // literal text; any other type or a null parameter leaves the name as it is after
                // Clear.
                if (response.winner_name != null)
                {
                    if (response.winner_name.param_type == 1)
                    {
                        this.mPvPStatics[0].mPlayerName = Singleton<StrMgrEx>.GetInstance().GetStr(response.winner_name.param_str);
                    }
                    else if (response.winner_name.param_type == 2)
                    {
                        this.mPvPStatics[0].mPlayerName = response.winner_name.param_str;
                    }
                }
                this.mPvPStatics[0].mPlayerCamp = response.winner_camp;
            }
            if (1 < this.mPvPStatics.Length)
            {
                if (this.mPvPStatics[1] == null)
                {
                    this.mPvPStatics[1] = new DungeonPvPStatics();
                }
                else
                {
                    this.mPvPStatics[1].Clear();
                }
                this.mPvPStatics[1].mIsVictor = false;
                this.mPvPStatics[1].mPlayerBattleScore = response.loser_battle_score;
                this.mPvPStatics[1].mPlayerDataSetId = response.loser_row_id;
                this.mPvPStatics[1].mPvPHonor = response.loser_get_horn;
                this.mPvPStatics[1].mPvPScore = response.loser_get_pvp_score;
                this.mPvPStatics[1].mPlayerLevel = response.loser_level;
                if (response.loser_name != null)
                {
                    if (response.loser_name.param_type == 1)
                    {
                        this.mPvPStatics[1].mPlayerName = Singleton<StrMgrEx>.GetInstance().GetStr(response.loser_name.param_str);
                    }
                    else if (response.loser_name.param_type == 2)
                    {
                        this.mPvPStatics[1].mPlayerName = response.loser_name.param_str;
                    }
                }
                this.mPvPStatics[1].mPlayerCamp = response.loser_camp;
            }
            // Both reward lists are rebuilt from scratch; null entries in the notice are skipped,
            // so a list can be shorter than its source.
            this.m_PvPExtraList.Clear();
            for (int i = 0; i < response.ext_rewards.Count; i++)
            {
                if (response.ext_rewards[i] != null)
                {
                    RewarBoxItem item = new RewarBoxItem();
                    item.m_sheetId = response.ext_rewards[i].reward_sheed_id;
                    item.m_Count = response.ext_rewards[i].num;
                    this.m_PvPExtraList.Add(item);
                }
            }
            this.m_PvPFixList.Clear();
            for (int j = 0; j < response.participate_rewards.Count; j++)
            {
                if (response.participate_rewards[j] != null)
                {
                    RewarBoxItem fixItem = new RewarBoxItem();
                    fixItem.m_sheetId = response.participate_rewards[j].reward_sheed_id;
                    fixItem.m_Count = response.participate_rewards[j].num;
                    this.m_PvPFixList.Add(fixItem);
                }
            }
            this.c_Kills = response.kills;
            // Goes through the singleton instance, which is this object when it is the singleton.
            Singleton<PvPManager>.GetInstance().SetPvPIsDraw(response.is_draw);
        }
    }

    /// <summary>
    /// Same filling as the duel overload, applied to an arena settlement notice, whose fields share
    /// the same names.
    /// </summary>
    public void SetPvPScore(PBMsgArenaSettleUpNotice response)
    {
        if (response != null)
        {
            if (0 < this.mPvPStatics.Length)
            {
                if (this.mPvPStatics[0] == null)
                {
                    this.mPvPStatics[0] = new DungeonPvPStatics();
                }
                else
                {
                    this.mPvPStatics[0].Clear();
                }
                this.mPvPStatics[0].mIsVictor = true;
                this.mPvPStatics[0].mPlayerBattleScore = response.winner_battle_score;
                this.mPvPStatics[0].mPlayerDataSetId = response.winner_row_id;
                this.mPvPStatics[0].mPvPHonor = response.winner_get_horn;
                this.mPvPStatics[0].mPvPScore = response.winner_get_pvp_score;
                this.mPvPStatics[0].mPlayerLevel = response.winner_level;
                if (response.winner_name != null)
                {
                    if (response.winner_name.param_type == 1)
                    {
                        this.mPvPStatics[0].mPlayerName = Singleton<StrMgrEx>.GetInstance().GetStr(response.winner_name.param_str);
                    }
                    else if (response.winner_name.param_type == 2)
                    {
                        this.mPvPStatics[0].mPlayerName = response.winner_name.param_str;
                    }
                }
                this.mPvPStatics[0].mPlayerCamp = response.winner_camp;
            }
            if (1 < this.mPvPStatics.Length)
            {
                if (this.mPvPStatics[1] == null)
                {
                    this.mPvPStatics[1] = new DungeonPvPStatics();
                }
                else
                {
                    this.mPvPStatics[1].Clear();
                }
                this.mPvPStatics[1].mIsVictor = false;
                this.mPvPStatics[1].mPlayerBattleScore = response.loser_battle_score;
                this.mPvPStatics[1].mPlayerDataSetId = response.loser_row_id;
                this.mPvPStatics[1].mPvPHonor = response.loser_get_horn;
                this.mPvPStatics[1].mPvPScore = response.loser_get_pvp_score;
                this.mPvPStatics[1].mPlayerLevel = response.loser_level;
                if (response.loser_name != null)
                {
                    if (response.loser_name.param_type == 1)
                    {
                        this.mPvPStatics[1].mPlayerName = Singleton<StrMgrEx>.GetInstance().GetStr(response.loser_name.param_str);
                    }
                    else if (response.loser_name.param_type == 2)
                    {
                        this.mPvPStatics[1].mPlayerName = response.loser_name.param_str;
                    }
                }
                this.mPvPStatics[1].mPlayerCamp = response.loser_camp;
            }
            this.m_PvPExtraList.Clear();
            for (int i = 0; i < response.ext_rewards.Count; i++)
            {
                if (response.ext_rewards[i] != null)
                {
                    RewarBoxItem item = new RewarBoxItem();
                    item.m_sheetId = response.ext_rewards[i].reward_sheed_id;
                    item.m_Count = response.ext_rewards[i].num;
                    this.m_PvPExtraList.Add(item);
                }
            }
            this.m_PvPFixList.Clear();
            for (int j = 0; j < response.participate_rewards.Count; j++)
            {
                if (response.participate_rewards[j] != null)
                {
                    RewarBoxItem fixItem = new RewarBoxItem();
                    fixItem.m_sheetId = response.participate_rewards[j].reward_sheed_id;
                    fixItem.m_Count = response.participate_rewards[j].num;
                    this.m_PvPFixList.Add(fixItem);
                }
            }
            this.c_Kills = response.kills;
            // Sets the draw flag last, after slots, reward lists and kills are in place.
            Singleton<PvPManager>.GetInstance().SetPvPIsDraw(response.is_draw);
        }
    }
}
