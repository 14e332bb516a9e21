/*
 * Client-side handling of team PvE matching and of invitations to join a friend's dungeon. Init
 * first runs Clear, which unregisters the same five invite handlers and empties the match states,
 * then registers the handlers with the client event manager. mMatchStates records per sheet id
 * whether matching is on; OnApplyTeamPvEOK writes it and re-broadcasts the change as
 * GEApplyTeamPvEOK, and Reset broadcasts false for each recorded id before emptying it. The invite
 * handlers parse string parameters from the event, gate on IsCanJoinDunegon, request a join, match
 * or booking and open a panel, logging any exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using T3MsgHandle;
using T3Network;
using T3Sheets;
using UnityEngine;

class TeamPvEManager : FenteDex.Singleton<TeamPvEManager>
{
    /// <summary>
    /// Per sheet id, true while matching; ids never set read as not matching through IsMatching.
    /// </summary>
    public Dictionary<uint, bool> mMatchStates = new Dictionary<uint, bool>();
	public void Init()
	{
        Clear();
        Load();

        ClientEventManager inst = FenteDex.Singleton<ClientEventManager>.GetInstance();
        inst.AddProcessFunction(Common.GameEventID.GEQuickJoin, OnQuickJoin);
        inst.AddProcessFunction(Common.GameEventID.GECallFriendTeam, OnQuickJoinTeam);
        inst.AddProcessFunction(Common.GameEventID.GECALLFRIENDNEW, OnQuickJoinTeamNew);
        inst.AddProcessFunction(Common.GameEventID.GESpanCallFriend, OnSpanQuickJoinTeam);
        inst.AddProcessFunction(Common.GameEventID.GEMulPlayerCallFriend, OnMulPlayerQuickJoinTeam);

	}

	public void Clear()
	{
        ClientEventManager inst = FenteDex.Singleton<ClientEventManager>.GetInstance();
        inst.RemoveProcessFunction(Common.GameEventID.GESpanCallFriend, OnSpanQuickJoinTeam);
        inst.RemoveProcessFunction(Common.GameEventID.GECALLFRIENDNEW, OnQuickJoinTeamNew);
        inst.RemoveProcessFunction(Common.GameEventID.GECallFriendTeam, OnQuickJoinTeam);
        inst.RemoveProcessFunction(Common.GameEventID.GEQuickJoin, OnQuickJoin);
        inst.RemoveProcessFunction(Common.GameEventID.GEMulPlayerCallFriend, OnMulPlayerQuickJoinTeam);
        
		if (mMatchStates != null)
		{
			mMatchStates.Clear();
		}
	}

	public void Reset()
	{
        if (mMatchStates != null)
	    {
	        // Raises one GEApplyTeamPvEOK with (id, false) for every recorded id, whatever its
	        // stored value, so listeners see each one turned off; the dictionary is emptied only
	        // after the loop, since clearing it inside the foreach would break the enumeration.
	        foreach (var info in mMatchStates)
	        {
	            var eve = ClientEventManager.Instance.AddEvent(Common.GameEventID.GEApplyTeamPvEOK);
	            if (eve != null)
	            {
	                eve.AddParameter(info.Key);
	                eve.AddParameter(false);
	            }
	        }
	        if (mMatchStates != null)
	            mMatchStates.Clear();
	    }
	}

	void Load()
	{
        mMatchStates.Clear();
	}

	public void OnApplyTeamPvEOK(uint sheetId, bool matchingStatus)
	{
	    // State is stored before the event is raised, so listeners that call IsMatching see the
	    // new value.
	    SetMatching(sheetId, matchingStatus);
        // The confirmation message appears only when matching starts; stopping raises the event
        // without a message.
        if (matchingStatus)
        {
            Common.MessageCodeMgr.Instance.ShowMessage("APPLY_TEAM_PVE_OK");
        }

		ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEApplyTeamPvEOK);
		if (eve != null)
		{
			eve.AddParameter(sheetId);
			eve.AddParameter(matchingStatus);
		}
	}

    public void SetMatching(uint sheetId, bool bMatch)
    {
        // Inserts or overwrites, so repeated notices for the same id keep a single entry.
        if (mMatchStates.ContainsKey(sheetId))
            mMatchStates[sheetId] = bMatch;
        else
            mMatchStates.Add(sheetId, bMatch);
    }

    public void CancleAllMatching()
    {
        // Empties the states without raising any event, unlike Reset.
        mMatchStates.Clear();
    }

    public bool IsMatching(uint sheetId)
    {
        if (mMatchStates.ContainsKey(sheetId))
            return mMatchStates[sheetId];
        return false;
    }

    void OnQuickJoinTeamNew(ClientEvent eve)
    {
        try
        {
            // Parameter 2 is read as the dungeon sheet id; Convert.ToUInt32 throws on non-numeric,
            // negative or too-large text, and the catch below only logs it.
            string serverid = string.Empty;
            eve.GetParameterString(ref serverid, 2);
            string mapId = string.Empty;
            eve.GetParameterString(ref mapId, 0);
            uint dgSheetId = Convert.ToUInt32(serverid);
            bool bDefId = IsCanJoinDunegon(dgSheetId);
            if (bDefId)
            {
            	int sheetId;
            	// Finds the activity sheet containing this dungeon and requests team matching on
            	// it before opening the activity panel at that activity's tab.
            	var entrySheet = ActivityManager.Instance.GetActivitySheetContainDungeon(dgSheetId, out sheetId);
            	ActivityManager.Instance.MatchTeam(entrySheet, dgSheetId, entrySheet.GetName(), -1, true);
                int tabPage = 0;
                int tabIndex = 0;
                ActivityManager.Instance.GetActivityTabIndex(ref tabPage, ref tabIndex, entrySheet.sheetID.Name);
                // The panel receives the tab page and tab index filled in by GetActivityTabIndex,
                // as strings in that order.
                List<string> param = new List<string>();
                param.Add(tabPage.ToString());
                param.Add(tabIndex.ToString());
                GameUIManager.instance.ShowWindow("activity_panel", true, param);  
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }

    }

	void OnQuickJoinTeam(ClientEvent eve)
	{
		try
		{
			// Parameter 0 is the room id, 1 the server id and 2 the dungeon sheet id; TryParse
			// leaves 0 when the text is not a valid number, so bad dungeon text becomes sheet id 0
			// and goes through IsCanJoinDunegon as such.
			string roomIdStr = string.Empty;
			eve.GetParameterString(ref roomIdStr, 2);
			string randId = string.Empty;
			eve.GetParameterString(ref randId, 0);
            string serverIdStr = string.Empty;
            eve.GetParameterString(ref serverIdStr, 1);

            uint dgSheetId = 0;
            uint.TryParse(roomIdStr, out dgSheetId);

            int roomId = 0;
            int.TryParse(randId, out roomId);

            uint serverId = 0;
            uint.TryParse(serverIdStr, out serverId);

			bool bDefId = IsCanJoinDunegon(dgSheetId);

			if (bDefId)
			{
				// The join request is sent before the sheet lookup, so a missing activity sheet
				// still sends the join but opens no panel.
				TeamManager.Instance.SendJoinFriend(roomId);
			    int index;
                var entrySheet = ActivityManager.Instance.GetActivitySheetContainDungeon(dgSheetId, out index);
                if (entrySheet == null || entrySheet.sheetID == null)
                    return;
                int tabPage = 0;
                int tabIndex = 0;
                ActivityManager.Instance.GetActivityTabIndex(ref tabPage, ref tabIndex, entrySheet.sheetID.Name);
                List<string> param = new List<string>();
                param.Add(tabPage.ToString());
                param.Add(tabIndex.ToString());
                GameUIManager.instance.ShowWindow("activity_panel", true, param);   
			}
		}
		catch(Exception ex)
		{
			Debug.LogError(ex.Message);
		}

	}

    void OnSpanQuickJoinTeam(ClientEvent eve)
    {
        try
        {
            string roomIdStr = string.Empty;
            eve.GetParameterString(ref roomIdStr, 2);
            string randId = string.Empty;
            eve.GetParameterString(ref randId, 0);
            string serverIdStr = string.Empty;
            eve.GetParameterString(ref serverIdStr, 1);

            uint dgSheetId = 0;
            uint.TryParse(roomIdStr, out dgSheetId);

            int roomId = 0;
            int.TryParse(randId, out roomId);

            uint serverId = 0;
            uint.TryParse(serverIdStr, out serverId);

            bool canJoin = IsCanJoinDunegon(dgSheetId);
           
            // Unlike OnQuickJoinTeam, this sends the dungeon, server and room ids together in one
            // MsgTeam request rather than a join by room id alone.
            if (canJoin)
            {
                //申请加入好友的副本
                MsgTeam.SendPveMatchApplyCallFriendRequest(dgSheetId, serverId, (uint)roomId);

                int index;
                var entrySheet = ActivityManager.Instance.GetActivitySheetContainDungeon(dgSheetId, out index);
                if (entrySheet == null || entrySheet.sheetID == null)
                    return;
                int tabPage = 0;
                int tabIndex = 0;
                ActivityManager.Instance.GetActivityTabIndex(ref tabPage, ref tabIndex, entrySheet.sheetID.Name);
                // This panel also gets a third parameter, the dungeon sheet id resolved from the
                // activity sheet and the index returned with it.
                uint dungeonSheetId = ActivityManager.Instance.GetDungeonSheetId(entrySheet, index);
                List<string> param = new List<string>();
                param.Add(tabPage.ToString());
                param.Add(tabIndex.ToString());
                param.Add(dungeonSheetId.ToString());
                GameUIManager.instance.ShowWindow("activity_panel", true, param);    
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }

    }

    void OnMulPlayerQuickJoinTeam(ClientEvent eve)
    {
        try
        {
            // Here parameter 1 is the sheet id and parameter 0 the dungeon type; the sheet id is
            // parsed as int and cast to uint, so negative text wraps, for example -1 becomes
            // 4294967295.
            string roomIdStr = string.Empty;
            eve.GetParameterString(ref roomIdStr, 1);
            string strdungeontype = string.Empty;
            eve.GetParameterString(ref strdungeontype, 0);
           
            int sheetId = 0;
            int.TryParse(roomIdStr, out sheetId);
            uint dgType = 0;
            uint.TryParse(strdungeontype, out dgType);
            bool canJoin = IsCanJoinDunegon((uint)sheetId);
            if (canJoin)
            {
                int index;
                var entrySheet = ActivityManager.Instance.GetActivitySheetContainDungeon((uint)sheetId, out index);
                if (entrySheet == null || entrySheet.sheetID == null)
                    return;
                // When HasMatchTeam returns true the booking waits for the player to confirm the
                // dialog; no cancel callback is passed, so declining books nothing.
                if (HasMatchTeam((uint)sheetId))
                {
                    string str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleIsEntryOtherActivity");
                    AffrimManager.Instance.ShowAffrimWindow(str, () =>
                        {
                            BookAndShowBattleUI((uint)sheetId, entrySheet.sheetID.ID, dgType);
                        }, null, Common.TConsumeFunction.None);
                }
                else
                {
                    //直接参加新的
                    BookAndShowBattleUI((uint)sheetId, entrySheet.sheetID.ID, dgType);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }

    }
    void BookAndShowBattleUI(uint dgsheetid, uint actsheetid, uint dgtype)
    {

        // The activity name serves both the in-team check and the battle_push_panel parameter.
        string name = SheetManager.Instance.GetSheetNameByID(actsheetid);

        // Outside a team the booking is always sent; inside a team it is sent only for activities
        // other than the one named by MulPvpActName, and the panel opens in every case.
        bool isInTeam = TeamManager.Instance.IsInTeam();
        if (!isInTeam)
        {
            TeamManager.Instance.SendBook(dgsheetid, dgtype);
            //接受邀请,发送预约
        }
        else
        {
            if (name != xyjClient.Setting.MulPvpActName)
            {

                TeamManager.Instance.SendBook(dgsheetid, dgtype);
            }

        }
        List<string> param = new List<string>();
        param.Add(name);
        GameUIManager.instance.ShowWindow("battle_push_panel", true, param);

    }
    private bool HasMatchTeam(uint sheetid)
    {
        // Returns false when the match list is null or empty, or when any entry's m_funcId equals
        // sheetid, and true only when the list has entries and none matches; with funcIds {5, 7},
        // sheetid 9 gives true and sheetid 7 gives false.
        if(TeamManager.Instance.m_MacthList == null || TeamManager.Instance.m_MacthList.Count <= 0)
            return false;
        for (int i = 0; i < TeamManager.Instance.m_MacthList.Count; i++)
        {
            if(TeamManager.Instance.m_MacthList[i].m_funcId == sheetid)
                return false;
        }

        return true;
    }
	void OnQuickJoin(ClientEvent eve)
	{
		try
		{
			// Parameter 2 is the dungeon sheet id and 0 the random id; Convert.ToUInt32 and
			// Convert.ToInt32 throw on non-numeric or out-of-range text, unlike the TryParse calls
			// in the other handlers, so the catch logs it and no join is sent.
			string roomIdStr = string.Empty;
			eve.GetParameterString(ref roomIdStr, 2);
			string randId = string.Empty;
			eve.GetParameterString(ref randId, 0);

            uint dungeonSheetId = Convert.ToUInt32(roomIdStr);
            int randomId = System.Convert.ToInt32(randId);
         
			bool bDefId = IsCanJoinDunegon(dungeonSheetId);
			if (bDefId)
			{
			    TeamManager.Instance.SendJoinFriend(randomId);
			    int index;
				var entrySheet = ActivityManager.Instance.GetActivitySheetContainDungeon(dungeonSheetId, out index);
                if (entrySheet == null || entrySheet.sheetID == null)
                    return;
			    int tabPage = 0;
                int tabIndex = 0;
                ActivityManager.Instance.GetActivityTabIndex(ref tabPage, ref tabIndex, entrySheet.sheetID.Name);
			    List<string> param = new List<string>();
			    param.Add(tabPage.ToString());
			    param.Add(tabIndex.ToString());
                GameUIManager.instance.ShowWindow("activity_panel", true, param);    
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(ex.Message);
		}
	}


	/// <summary>
	/// 判断玩家是否能加入副本
	/// </summary>
	/// <param name="sheetId"></param>
	/// <returns></returns>
	public bool IsCanJoinDunegon(uint sheetId)
	{
		// A missing sheet, or one that is not a DungeonSheet, yields null through as, and the
		// check fails without a message.
		DungeonSheet dungeonSheet = SheetManager.Instance.GetSheetByID(sheetId) as DungeonSheet;
		if (dungeonSheet == null)
            return false;

		// Without a user entity the check also fails without a message.
		UserEntity userEntity = EntityManager.Instance.GetUserEntity();
		if (userEntity == null)
			return false;

		// Only a level strictly below the requirement is refused, with a message built from the
		// JoinTeamPVE string and the required level; with a requirement of 30, level 29 is refused
		// and level 30 passes.
		if (userEntity.GetLevelValue() < dungeonSheet.LevelValue)
		{
			string msg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("JoinTeamPVE"), dungeonSheet.LevelValue.ToString());
            Common.MessageCodeMgr.Instance.ShowClauseText(msg,string.Empty);

            return false;
		}
		return true;
	}

   /// <summary>
   /// 跨服多人活动开启广播
   /// </summary>
   /// <param name="impulse"></param>
    public void OnMultiPveOpen(ref BitMemStream impulse)
    {
        if (impulse == null)
            return;
        // Reads one 32-bit activity id from the stream and switches that activity's
        // MultiPveActivity state tip on.
        UInt32 actId = 0;
        impulse.Serial(ref actId);

        //显示状态Icon
        StateTipManager.Instance.ChangeState(true, Common.StateTipType.MultiPveActivity, Common.StateTipStatus.Open, (uint)actId);
    }

    /// <summary>
    /// Reads the activity id the same way as OnMultiPveOpen and switches the same tip off, still
    /// passing the Open status with the false flag.
    /// </summary>
    public void OnMultiPveEnd(ref BitMemStream impulse)
    {
        if (impulse == null)
            return;
        UInt32 actId = 0;
        impulse.Serial(ref actId);

        //红点消失
        StateTipManager.Instance.ChangeState(false, Common.StateTipType.MultiPveActivity, Common.StateTipStatus.Open, (uint)actId);
    }
}
