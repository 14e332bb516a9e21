/*
 * Holds the client-side couple PvP state and turns server messages into UI events. Init registers
 * the XML config loader, with Clear as its unload step, and the message-box OK handler. The
 * activity response fills the team, floor, status, timer and result fields and raises
 * GECouplePvPRefresh. Battle sync and end notices fill the dungeon fields that the battle panel
 * and the result cutscene read. Panels read everything through getters, SetCurSelectLayer picks
 * which floor GetCurLayerInfo returns, and ClearUIData and ClearDungeonData reset the two groups
 * of fields separately.
 */
using UnityEngine;
using Att;
using Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Logic.Utility;
using System;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using CinemaDirector;
using Snake.Framework;
using Snake.MonoEntity;
using T3Entity;
using T3MsgHandle;

public class CCouplePvPManager : Singleton<CCouplePvPManager>
{
	// 我的情侣组
	public PBcoupleTeam mMyCoupleTeam = null;
	
	// 情侣组在楼下的状态
	public EPBCouplePVPStatus mCurStatus = EPBCouplePVPStatus.ECouplePVP_NULL;
	
	// 所有情侣组
	private List<PBcoupleFloor> mCoupleTeams = null;
	
	// 情侣组战斗信息（开始才有）
	public PBcouplePVPBattleInfoSync mCoupleBattleInfo = null;
	/// <summary>
	/// Final battle result, set by the end notice and read by IsMyTeamWin and ReplaceCoupleEntity.
	/// </summary>
	public PBcouplePVPBattle mCoupleBattleResult = null;
	
	// 情侣配置
	private PBConfigCouple mCoupleConfig = null;

	// 客户端显示的倒计时
	private int	mRemainTime = 0;
	
	// 选择的楼层情侣组
	private PBcoupleFloor mCurSelectCoupleInfo = null;

	// 当前所在楼层（-1无效值）
	private int mMyCoupleLayer = -1;

	// 总共进行了几层
	private int mTotalLayerCount = 0;

	// 当前进行的场次
	public int mCurRoundIndex = 0;

	// 战斗的结果
	private ECouplePVPBattleRst mBattleStatus = ECouplePVPBattleRst.ECPVPbattle_NotFind;

	/// <summary>
	/// Clear removes the OK handler registered here, so after Clear, confirming the enter prompt
	/// sends nothing until Init runs again.
	/// </summary>
	public void Init()
	{
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCouplePvPConfig, "couplepvp_config", LoadCouplePvPCfg, Clear);

		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMessageBoxClickOK, OnConfirmEnter);
	}

	private void LoadCouplePvPCfg(string xmlText)
	{
		if (string.IsNullOrEmpty(xmlText))
		{
			return;
		}

		// Malformed XML only logs a warning and leaves mCoupleConfig as it was. If it is null,
		// every config getter returns its fallback of 0 or null.
		try
		{
			mCoupleConfig = GenericXmlSerializer.ReadFromXmlString<PBConfigCouple>(xmlText);
		}
		catch (Exception ex)
		{
			Debug.LogWarning(ex.ToString());
		}
	}

	/// <summary>
	/// Passed to the config loader as the unload callback that pairs with LoadCouplePvPCfg.
	/// </summary>
	public void Clear()
	{
		mCoupleConfig = null;

		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMessageBoxClickOK, OnConfirmEnter);
	}

	public void ClearData()
	{
		ClearUIData();

		ClearDungeonData();
	}

	public void ClearUIData()
	{
		mMyCoupleTeam = null;
		mCoupleTeams = null;
		mCurStatus = EPBCouplePVPStatus.ECouplePVP_NULL;
		mRemainTime = 0;
		mCurSelectCoupleInfo = null;
		mMyCoupleLayer = -1;
		mTotalLayerCount = 0;
		mCurRoundIndex = 0;
		mBattleStatus = ECouplePVPBattleRst.ECPVPbattle_NotFind;
	}

	public void ClearDungeonData()
	{
		mCoupleBattleInfo = null;
		
		mCoupleBattleResult = null;
	}

	public int GetUpdateTime()
	{
		if (mCoupleConfig == null || mCoupleConfig.act_ctl == null)
		{
			return  0;
		}

		return mCoupleConfig.act_ctl.client_update;
	}

	/// <summary>
	/// Linear search that returns the first non-null floor with a matching floor_index, or null
	/// before any activity response has arrived.
	/// </summary>
	public PBcoupleFloor GetGroupleByLayer(int layer)
	{
		if (mCoupleTeams == null)
		{
			return null;
		}

		for (int i = 0; i < mCoupleTeams.Count; ++i)
		{
			if (mCoupleTeams[i] == null)
			{
				continue;
			}
			
			if (mCoupleTeams[i].floor_index == layer)
			{
				return mCoupleTeams[i];
			}
		}

		return null;
	}
	
	/// <summary>
	/// Total floors in the tower, counted from the configured per-floor award entries.
	/// </summary>
	public int GetMaxLayerCount()
	{
		if (mCoupleConfig == null || mCoupleConfig.award_cfg == null || mCoupleConfig.award_cfg.floor_award == null)
		{
			return 0;
		}

		return mCoupleConfig.award_cfg.floor_award.Count;
	}

	// 返回下一层楼层
	public int GetLayerCount()
	{
		if (mCoupleConfig == null || mCoupleConfig.award_cfg == null || mCoupleConfig.award_cfg.floor_award == null)
		{
			return 0;
		}
		
		// With no max_floor from the server yet (zero or less), this falls back to the full
		// configured count. Otherwise a max_floor of 6 returns 7.
		if (mTotalLayerCount <= 0)
		// 打了 10 层，那么mTotalLayerCount 为 10，加上顶层应为 11
		{
			return mCoupleConfig.award_cfg.floor_award.Count;
		}

		return mTotalLayerCount + 1;
	}
	
	public int GetWinScore()
	{
		if (mCoupleConfig == null || mCoupleConfig.dungeon_cfg == null)
		{
			return 0;
		}

		return mCoupleConfig.dungeon_cfg.win_score;
	}

	public PBcoupleFloor GetCurLayerInfo()
	{
		return mCurSelectCoupleInfo;
	}

	public List<PBCoupleAward> GetCoupleAwardByLayer(int layer)
	{
		if (mCoupleConfig == null || mCoupleConfig.award_cfg == null || mCoupleConfig.award_cfg.floor_award == null)
		{
			return null;
		}

		// 楼的总层数
		int maxLayer = GetMaxLayerCount();
		// 剩余层数，包括我的当前楼层
		int curlayerCount = GetLayerCount();
		// 获得此层的楼层
		int index = maxLayer - (curlayerCount - layer);

		// Maps a displayed layer to a config floor_index by offsetting from the top. With 11
		// configured floors and max_floor 6, GetLayerCount gives 7, so layer 3 becomes 11 - (7 -
		// 3) = 7. When max_floor is unset, both counts are equal and the layer is used unchanged.
		List<PBCoupleFloorAward> awards = mCoupleConfig.award_cfg.floor_award;

		for (int i = 0; i < awards.Count; ++i)
		{
			if (awards[i] == null)
			{
				continue;
			}

			if (awards[i].floor_index == index)
			{
				return awards[i].floor_award_list;
			}
		}

		return null;
	}
	
	// 显示指定层的情侣组
	public bool IsShowTeam(int layer)
	{
		// A negative mMyCoupleLayer (the -1 default) means the local team is on no floor, so no
		// layer matches here or in IsShowWinFlag.
		if (mMyCoupleLayer < 0)
		{
			return false;
		}
		
		return mMyCoupleLayer == layer;
	}
	
	// 显示胜利旗帜
	public bool IsShowWinFlag(int layer)
	{
		if (mMyCoupleLayer < 0)
		{
			return false;
		}
		
		if (mMyCoupleLayer == layer && mBattleStatus == ECouplePVPBattleRst.ECPVPbattle_Win)
		{
			return true;
		}
		
		return false;
	}

	public List<PBCoupleAward> GetFinalCoupleAward()
	{
		if (mCoupleConfig == null || mCoupleConfig.award_cfg == null || mCoupleConfig.award_cfg.first_award == null)
		{
			return null;
		}

		return mCoupleConfig.award_cfg.first_award.floor_award_list;
	}

	public int GetRemainTime()
	{
		// 未开始
		if ((int)mCurStatus < 0)
		{
			// The status is cast to int, and any negative value returns 0 whatever mRemainTime
			// holds.
			return 0;
		}

		// This is the value from the last activity response; nothing in this class counts it down.
		return mRemainTime;
	}
	
	/// <summary>
	/// Resolves the floor data immediately. If no floor matches, GetCurLayerInfo returns null and
	/// the group panel shows an empty list.
	/// </summary>
	public void SetCurSelectLayer(int index)
	{
		mCurSelectCoupleInfo = GetGroupleByLayer(index);
	}

	/// <summary>
	/// True only when the team that contains the local role has the winning couple_teamid. False
	/// when the result or that team is missing.
	/// </summary>
	public bool IsMyTeamWin()
	{
		if (mCoupleBattleResult == null || mCoupleBattleResult.couple_team == null)
		{
			return false;
		}

		PBcoupleTeam team = GetMyCoupleTeam(mCoupleBattleResult.couple_team);

		if (team == null)
		{
			return false;
		}

		return (mCoupleBattleResult.win_couple_id == team.couple_teamid);
	}

	/// <summary>
	/// Returns the first team in the list that contains the local role, found through
	/// GetMyCoupleMember.
	/// </summary>
	public PBcoupleTeam GetMyCoupleTeam(List<PBcoupleTeam> list)
	{
		if (list == null)
		{
			return null;
		}

		for (int i = 0; i < list.Count; ++i)
		{
			PBcoupleMember member = GetMyCoupleMember(list[i]);
			if (member != null)
			{
				return list[i];
			}
		}

		return null;
	}

	public PBcoupleMember GetMyCoupleMember(PBcoupleTeam team)
	{
		if (team == null || team.couple_member == null)
		{
			return null;
		}

		for (int i = 0; i < team.couple_member.Count; ++i)
		{
			if (team.couple_member[i] == null)
			{
				continue;
			}

			// Members are matched by role_id against the client's UserRoleId cast to uint.
			if (team.couple_member[i].role_id == (uint)Singleton<GameClient>.Instance.UserRoleId)
			{
				return team.couple_member[i];
			}
		}

		return null;
	}
    
	// 设置时间轴人物
	public void ReplaceCoupleEntity(CCutsceneData cutsceneData)
	{
		if (cutsceneData == null || mCoupleBattleResult == null || mCoupleBattleResult.couple_team == null)
		{
			return;
		}
        
		PBcoupleTeam team = GetMyCoupleTeam(mCoupleBattleResult.couple_team);

		if (team == null || team.couple_member.Count < 2)
		{
			return;
		}

		PBcoupleMember member = team.couple_member[0];
		PBcoupleMember couple = team.couple_member[1];

		if (member == null || couple == null)
		{
			return;
		}

        Transform memberObj = null;
        Transform coupleObj = null;
		FenteDex.PlayerEntity memberEntity = null;
		FenteDex.PlayerEntity coupleEntity = null;

		// Whichever member is marked as husband becomes the main actor, and the other joins the
		// actor group. If member 0 is not the husband, member 1 is taken as the actor. Entities
		// that are not found pass null to the cutscene.
		if (member.role_type == PBRelationRoleType.enMarryHusband)
		{
			memberEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID((long)member.entity_id) as FenteDex.PlayerEntity;
			coupleEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID((long)couple.entity_id) as FenteDex.PlayerEntity;
		}
		else
		{
			memberEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID((long)couple.entity_id) as FenteDex.PlayerEntity;
			coupleEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID((long)member.entity_id) as FenteDex.PlayerEntity;
		}

		if (memberEntity != null)
		{
			memberObj = memberEntity.GetCinemaObj();
		}

		cutsceneData.SetActor(memberObj);

		if (coupleEntity != null)
		{
			coupleObj = coupleEntity.GetCinemaObj();
		}

		cutsceneData.SetActorGroup(coupleObj, null, null);
	}

	#region 回包处理
	
	public void OnCouplePvPResponse(PBcouplePVPActInfoResponse response)
	{
		if (response == null)
		{
			return;
		}

		// Every UI field is overwritten from the response. mCurSelectCoupleInfo still points at
		// the floor object from the earlier list until SetCurSelectLayer runs again.
		mMyCoupleTeam = response.my_coupleTeam;
		mCoupleTeams = response.couple_floor;
		mCurStatus = (EPBCouplePVPStatus)response.cur_status;
		mMyCoupleLayer = response.on_floor_index;
		mRemainTime = response.remain_time;
		mTotalLayerCount = response.max_floor;
		mCurRoundIndex = response.cur_round_index;
		mBattleStatus = (ECouplePVPBattleRst)response.battlt_rst;

		// 刷新UI
		Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECouplePvPRefresh);
	}

	#endregion

	#region 进入副本

	// 进入副本提示
	public void OnCouplePvPEnterNotice(PBcouplePVPEnterDungeonNotice response)
	{
		if (response == null)
		{
			return;
		}

		// 只有在主城和野外中才会弹出
		PBEScenePlayType type = Singleton<CMapManager>.GetInstance().GetScenePlayType(Singleton<GameClient>.GetInstance().MapID);
		// The prompt appears only in these three scene types; in any other scene the notice is
		// dropped silently.
		if (type == PBEScenePlayType.eSPT_MainCity || type == PBEScenePlayType.eSPT_Wild || type == PBEScenePlayType.esPT_BianJing)
		{
			if (mCoupleConfig == null || mCoupleConfig.dungeon_cfg == null)
			{
				return;
			}

			// The prompt shows floor_index + 1, so floor 0 reads as 1.
			string tipText = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_tips"), response.floor_index + 1);
			Dictionary<string, string> msgBoxData = new Dictionary<string, string>();
			msgBoxData.Add("buttonCount", "2");
			// Two-button message box whose countdown comes from dungeon_cfg.notice_time.
			msgBoxData.Add("time", mCoupleConfig.dungeon_cfg.notice_time.ToString());
			msgBoxData.Add("desc", tipText);
			string typeStr = "1";
			msgBoxData.Add("type", typeStr);
			GameUIManager.instance.ShowWindow("message_box_panel", true, msgBoxData, null);
		}
	}

	private void OnConfirmEnter(ClientEvent eve)
	{
		if (eve == null)
		{
			return;
		}

		int ret = 0;
		
		// Runs on every GEMessageBoxClickOK event, not only the one from this prompt. An int value
		// of 1 at index 0 sends the enter request, and any other value does nothing.
		eve.GetParameterInt32(ref ret, 0);
		
		if (ret == 1)
		{
			MsgActivity.SendCouplePvPEnterRequest();
		}
	}
	#endregion
	
    
	#region 战斗业务
	
	// 战斗信息通知
	public void OnCouplePvPBattleInfoNotice(PBcouplePVPBattleInfoSync response)
	{
		if (response == null)
		{
			return;
		}

		// The latest sync replaces the previous one, and the battle panel reads it on
		// GECouplePvPBattleInfoRefresh.
		mCoupleBattleInfo = response;

		Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECouplePvPBattleInfoRefresh);
	}
	
	// 战斗结束通知
	public void OnCouplePvPBattleEndNotice(PBcouplePVPBattleInfoResult response)
	{
		if (response == null)
		{
			return;
		}

		// The end callback is set before the cutscene plays, so the summary opens once the
		// cutscene finishes.
		mCoupleBattleResult = response.battle_info;

		// 播放时间轴
		Singleton<CCinemaManager>.GetInstance().OnCutsceneEndEvent = new CCinemaManager.CutsceneEndEvent(OnShowUIBattleSummaryPanel);
		
		int playId = 0;
		
		// 播放时间轴
		bool isWin = IsMyTeamWin();
		// Cutscene 2 plays on a win and 3 on a loss, decided by IsMyTeamWin from the result stored
		// just above.
		if (isWin)
		{
		    playId = Singleton<CCinemaManager>.GetInstance().PlayCutscene(ECutsceneType.eCT_Common, 2, null, null);
		}
		else
		{
            playId = Singleton<CCinemaManager>.GetInstance().PlayCutscene(ECutsceneType.eCT_Common, 3, null, null);
		}
		
		// A nonzero play id is treated as failure. The callback is removed so the summary cannot
		// open a second time, and the summary is shown right away.
		if (playId != 0)
		{
			// 出错了，直接显示结算界面
			Singleton<CCinemaManager>.GetInstance().OnCutsceneEndEvent = null;
			
			OnShowUIBattleSummaryPanel();
		}
	}
	
	// 播放UI结果
	private void OnShowUIBattleSummaryPanel()
	{
		// 不是在情侣竞技场，不打开面板
		if (Singleton<CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_CouplePVPDungeon)
		{
			return;
		}

		// 防止重复打开
		if(GameUIManager.instance.IsPanelVisible("fqjj_panel")) 
		{
			return;
		}

		// 打开夫妻竞技结算面板
		ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIOPEN);
		// The summary panel is opened through a GEUIOPEN event that carries the panel name, after
		// the scene-type and visibility checks above.
		if (eve != null)
		{
			eve.AddParameter("fuqi_summary_panel");
		}
	}

	#endregion

}
