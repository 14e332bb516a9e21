/*
 * Shows the live state of a two-team couple PvP match: each side's score bar, score number,
 * mine/enemy label and buff flag, plus an HP bar and text for one selected target. OnShow
 * subscribes to four client events and draws the scores once from the data held by
 * CCouplePvPManager, and OnClose unsubscribes. Score events redraw both sides from that manager's
 * latest sync message. A target-change event records the target's slot in mOldSlot, and HP events
 * redraw the bar only for that recorded slot until a hide event resets it to -1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using Att;
using FenteDex;

public class CCoupleBattlePanel : GameUIPanelBase 
{	
	// 左边的双人积分
	public UIProgressBar mScoreBarA = null;
	public UILabel		 mScoreLabA = null;
	public GameObject	 mFlagGoA = null;
	public UILabel		 mNameA = null;

	// 右边的双人积分
	public UIProgressBar mScoreBarB = null;
	public UILabel		 mScoreLabB = null;
	public GameObject	 mFlagGoB = null;
	public UILabel		 mNameB = null;

	// 当前目标，需要显示血条
	public GameObject	 mTargetGo = null;
	// 怪物血条
	public ExUIProgressBar mTargetHpBar = null;
	// 文字信息
	public ExUIRichLabel mTargetInfo = null;
	// 监听
	private bool		 mEveListen = false;
	// 老的目标id
	private int		 mOldSlot = -1;
	
	/// <summary>
	/// Resets the widgets to an empty state (zero bars, "0" labels, hidden flags and hidden target)
	/// so nothing stale shows before the first sync arrives. The HP bar is looked up as the "hp"
	/// child of mTargetGo, replacing any value assigned to the field.
	/// </summary>
	public override void OnReflectionInit ()
	{
		base.OnStart();
		
		if (mScoreBarA != null)
		{
			mScoreBarA.value = 0;
		}
		
		if (mScoreLabA != null)
		{
			mScoreLabA.text = "0";
		}
		
		NGUITools.SetActiveSelf(mFlagGoA, false);
		
		if (mScoreBarB != null)
		{
			mScoreBarB.value = 0;
		}
		
		if (mScoreLabB != null)
		{
			mScoreLabB.text = "0";
		}
		
		if (mTargetGo != null)
		{
			// 查找进度条
			mTargetHpBar = ObjectCommon.GetChildComponent<ExUIProgressBar>(mTargetGo, "hp");
			if (mTargetHpBar != null)
			{
				mTargetHpBar.sliderValue = 0;
			}
		}
		
		if (mTargetInfo != null)
		{
			mTargetInfo.text = string.Empty;
		}
		
		NGUITools.SetActiveSelf(mFlagGoB, false);
		NGUITools.SetActiveSelf(mTargetGo, false);
	}

	public override void OnShow(object showParam = null)
	{
		SetEventListen(true);
		
		FreshUI();
	}
	
	public override void OnClose()
	{
		SetEventListen(false);
	}
	
	public override void OnRemove ()
	{
		mScoreBarA = null;
		mScoreLabA = null;
		mFlagGoA = null;
		mNameA = null;
		
		mScoreBarB = null;
		mScoreLabB = null;
		mFlagGoB = null;
		mNameB = null;
		
		mTargetGo = null;
		mTargetHpBar = null;
		mTargetInfo = null;
		
		mOldSlot = -1;
	}

	/// <summary>
	/// mEveListen makes a second OnShow or OnClose in a row change nothing, so handlers are never
	/// added twice or removed when they were never added.
	/// </summary>
	private void SetEventListen(bool bListen)
	{
		if (bListen == mEveListen)
		{
			return;
		}
		
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GECouplePvPBattleInfoRefresh, FreshBattleInfo);
			
			// 显示目标
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIChangeRenderTarget, FreshTarget);
			
			// 血量
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUpdateTargetHP, FreshTargetHp);
			
			// 隐藏怪物头像
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHideTrageHpProgress, HideTargetHpBar);
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GECouplePvPBattleInfoRefresh, FreshBattleInfo);
            
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIChangeRenderTarget, FreshTarget);
            
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUpdateTargetHP, FreshTargetHp);
			
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHideTrageHpProgress, HideTargetHpBar);
		}

		mEveListen = bListen;
	}

	private void FreshUI()
	{
		FreshBattleInfo(null);
	}
    
	/// <summary>
	/// Reads the newest sync from the manager rather than from the event, which is why FreshUI can
	/// pass null. It draws nothing when no sync has arrived yet, when the win score is zero (this
	/// avoids dividing by zero), or when there are fewer than two members.
	/// </summary>
	private void FreshBattleInfo(ClientEvent evt)
	{
		PBcouplePVPBattleInfoSync msg = Singleton<CCouplePvPManager>.GetInstance().mCoupleBattleInfo;
		
		if (msg == null)
		{
			return;
		}
		
		float winScore = (float)Singleton<CCouplePvPManager>.GetInstance().GetWinScore();
		
		if (winScore == 0)
		{
			return;
		}
		
		List<PBCoupleDungeonInfo> list = msg.member_info;
		
		if (list == null || list.Count < 2)
		{
			return;
		}

		PBCoupleDungeonInfo info1 = null;
		PBCoupleDungeonInfo info2 = null;

		if (list[0] == null)
		{
			return;
		}

		// The member whose dungeon_camp is 3 goes to the left (A) side and the other goes to the
		// right. For example, the list [camp 4, camp 3] puts list[1] on the left. Whenever list[0]
		// is not camp 3, list[1] goes left whatever its own camp is.
		if (list[0].dungeon_camp == 3)
		{
			info1 = list[0];
			info2 = list[1];
		} else {
			info1 = list[1];
			info2 = list[0];
		}
		
		if (info1 == null || info2 == null)
		{
			return;
		}

		// 目标进度
		if (mScoreBarA != null)
		{
			// Bar fill is the score divided by the win score, so a score of 150 against a win
			// score of 300 gives 0.5.
			mScoreBarA.value = info1.score / winScore;
		}
		
		if (mScoreBarB != null)
		{
			mScoreBarB.value = info2.score / winScore;
		}

		// 数字显示
		if (mScoreLabA != null)
		{
			mScoreLabA.text = info1.score.ToString();
		}
		
		if (mScoreLabB != null)
		{
			mScoreLabB.text = info2.score.ToString();
		}

		// 右边需要区别自己和敌方
		if (mNameA != null && mNameB != null)
		{
			// The left side is labelled mine when the local role is among the members of info1's
			// couple_team. Otherwise the two labels swap, so the right side is mine.
			bool isMyTeamA = (Singleton<CCouplePvPManager>.GetInstance().GetMyCoupleMember(info1.couple_team) != null);
			if (isMyTeamA)
			{
				mNameA.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_team_mine");
				mNameB.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_team_enemy");
			} else {
				mNameA.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_team_enemy");
				mNameB.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_team_mine");
			}
		}

		// The flags follow msg.buff_camp, using the same camp values that assign the sides, so at
		// most one flag is shown.
		NGUITools.SetActiveSelf(mFlagGoA, msg.buff_camp == 3);
		NGUITools.SetActiveSelf(mFlagGoB, msg.buff_camp == 4);
	}
    
	private void FreshTarget(ClientEvent eve)
	{		
		// At least one parameter is needed: the slot, which is the entity id of the new target.
		if (eve == null || eve.GetParametersCout() < 1)
		{
			return;
		}
		
		int	slot = 0;
		eve.GetParameterInt32(ref slot, 0);
		
		// 记录slot
		mOldSlot = slot;
		
		// 显示hp界面
		NGUITools.SetActiveSelf(mTargetGo, true);
		
		// 刷新
		UpdateHpBar(slot);
	}
    
	// 刷新目标的血量
	private void FreshTargetHp(ClientEvent eve)
	{
		if (eve == null || eve.GetParametersCout() == 0)
		{
			return;
		}
		
		// Starts at byte.MaxValue. After HideTargetHpBar sets mOldSlot to -1, no byte value can
		// match it, so HP events are ignored until a new target is chosen.
		byte slot = byte.MaxValue;
		eve.GetParameterByte(ref slot, 0);
		
		// 不是当前目标，不刷新
		if (mOldSlot != slot)
		{
			return;
		}
		
		// 刷新
		UpdateHpBar(slot);
	}

	private void HideTargetHpBar(ClientEvent eve)
	{
		NGUITools.SetActiveSelf(mTargetGo, false);
		mOldSlot = -1;
	}

	/// <summary>
	/// Looks up the target entity by id and the local user. If either one or the entity's bars are
	/// missing, the target panel is hidden. Zero or negative HP leaves the panel visible with an
	/// empty bar and the text unchanged.
	/// </summary>
	private void UpdateHpBar(int id)
	{
		if (mTargetHpBar == null)
		{
			return;
		}

		CharacterEntity entity = Singleton<EntityManager>.GetInstance().GetEntity((int)id) as CharacterEntity;
		
		UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
		
		if (entity == null || entity.GetBars() == null || user == null)
		{
			NGUITools.SetActiveSelf(mTargetGo, false);
			return;
		}

		// 显示名字
		string name = entity.GetShortName();
		
		int HP = entity.GetBars().mCurHP;
		int maxHP = entity.GetBars().mMaxHP;

		if (HP <= 0 || maxHP <= 0)
		{
			mTargetHpBar.sliderValue = 0;
			return;
		}

		// 更新血量
		float val = (float)HP / maxHP;
		// The slider takes the exact ratio, while the text uses the ratio rounded to two places
		// and multiplied by 100. For example, HP 1234 of 5000 gives a slider of 0.2468 and text
		// showing 25. Math.Round rounds halves to even by default.
		double round = System.Math.Round(val, 2);
		mTargetHpBar.sliderValue = val;

		// A target in a different camp from the local user gets the enemy format string, and one
		// in the same camp gets the teammate string. Both formats receive the name and the
		// percentage.
		if (user.mSSCampType != entity.mSSCampType)
		{
			// 敌人
			name = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_enemy"), name, round * 100d);
		}
		else
		{
			// 队友
			name = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_target"), name, round * 100d);
		}

		if (mTargetInfo != null)
		{
			mTargetInfo.text = name;
		}
	}
}
