/*
 * Shows the player's own guild: its manifesto, name and id, leader, level, members, power, funds,
 * upkeep, contribution, battle standing, level or building progress, a dismissal countdown and a
 * liveness bar with reward markers. Awake looks up the widgets once, wires the buttons and places
 * the liveness reward markers. OnShow then fills everything from the GuildManager singleton and
 * subscribes to client events, and OnClose unsubscribes. Each event re-runs one refresh method, so
 * the labels track GuildManager state while the panel is open. The buttons mostly open other
 * windows, or send guild requests through T3MsgHandle.MsgGuild, some after a confirmation dialog.
 */
using System.Collections.Generic;
using UnityEngine;

internal class CGuildDetailPanel : GameUIPanelBase {
	/// <summary>
	/// Matches the length of mAwardBtn and the five "btn1".."btn5" marker objects Awake looks up.
	/// </summary>
	private const int MAXBTN = 5;
	private UILabel m_Info;
	/// <summary>
	/// True while the event handlers are registered, so SetEventListen never adds or removes them
	/// twice.
	/// </summary>
	private bool mEveListen;
	private UILabel m_GuildName;
	private UILabel m_ID;
	private UILabel m_ChairName;
	private UILabel m_Level;
	private UILabel m_Score;
	private UILabel m_Num;
	private UILabel m_JoinScore;
	private UIButton m_JoinScoreBtn;
	private UILabel m_Buildding;
	private UISlider m_BuildBar;
	private UILabel m_Money;
	private UILabel m_Expand;
	private UILabel m_Contribution;
	private UILabel m_BuildProgress;
	private UIButton m_LeaveBtn;
	private UILabel m_DissmissTime;
	private GameObject m_RewardRedPoint;
	private UILabel m_MyDuty;
	private UILabel m_MyGuildRank;
	private UILabel m_GuildJF;
	private UILabel m_GuildWarRank;
	/// <summary>
	/// Seconds left until the guild dismissal time; UpdateRefreshTime counts it down once per
	/// second.
	/// </summary>
	private int m_CDTime;
	private UISlider liveness;
	/// <summary>
	/// Width of the liveness bar's Foreground sprite, used by CacularLinePos to turn a liveness
	/// value into an x offset.
	/// </summary>
	private float mLivenessBarForLength = 0f;
	/// <summary>
	/// Local x of the liveness slider, added to each marker offset so markers line up with the
	/// bar's start.
	/// </summary>
	private float mLivenessBarForLeft = 0f;
	private UILabel livenessnum;
	private HeadIconBase mHeadIcon = new HeadIconBase();
	/// <summary>
	/// One entry per liveness reward marker; entries are created in Awake even when no award data
	/// exists for that slot.
	/// </summary>
	private GuildLivenessReward[] mAwardBtn = new GuildLivenessReward[5];

	/// <summary>
	/// Any widget not found stays null, and every later use checks for null, so a missing child
	/// only hides that piece of the panel.
	/// </summary>
	private void Awake()
	{
		UIButton button = null;
		GameObject window = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
		if (window != null)
		{
			button = ObjectCommon.GetChildUIButton(window, "bg1");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickChangeBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn1");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickLevelBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn2");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickRankBtn));
			}
			// Kept in a field because PlushGuildInfo hides this button for the guild leader.
			this.m_LeaveBtn = ObjectCommon.GetChildUIButton(window, "Btn3");
			if (this.m_LeaveBtn != null)
			{
				EventDelegate.Set(this.m_LeaveBtn.onClick, new EventDelegate.Callback(this.OnClickQuitBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn4");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickShopBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn5");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickActiveBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn7");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickOtherBtn));
			}
			button = ObjectCommon.GetChildUIButton(window, "Btn8");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickRewardBtn));
				if (button != null)
				{
					// The reward dot starts hidden until FlushRewardRedPoint reads the
					// daily-reward flag.
					this.m_RewardRedPoint = ObjectCommon.GetChild(button.gameObject, "dot", false);
					if (this.m_RewardRedPoint != null)
					{
						this.m_RewardRedPoint.SetActive(false);
					}
				}
			}
			this.m_JoinScoreBtn = ObjectCommon.GetChildUIButton(window, "Btn6");
			if (this.m_JoinScoreBtn != null)
			{
				EventDelegate.Set(this.m_JoinScoreBtn.onClick, new EventDelegate.Callback(this.OnClickJionScoreBtn));
			}
			this.m_Info = ObjectCommon.GetChildUILabel(window, "Label1");
			this.m_GuildName = ObjectCommon.GetChildUILabel(window, "group0/Label1");
			this.m_ChairName = ObjectCommon.GetChildUILabel(window, "group0/Label8");
			this.m_Level = ObjectCommon.GetChildUILabel(window, "group0/Label2");
			this.m_Score = ObjectCommon.GetChildUILabel(window, "group0/Label4");
			this.m_Num = ObjectCommon.GetChildUILabel(window, "group0/Label6");
			this.m_BuildProgress = ObjectCommon.GetChildUILabel(window, "group0/p0/Label21");
			if (this.m_BuildProgress != null)
			{
				this.m_BuildProgress.text = string.Empty;
			}
			this.m_MyDuty = ObjectCommon.GetChildUILabel(window, "group0/Label10");
			this.m_JoinScore = ObjectCommon.GetChildUILabel(window, "group0/Label24");
			this.m_DissmissTime = ObjectCommon.GetChildUILabel(window, "group0/Label25");
			// The build bar starts inactive and empty; PlushGuildInfo and PlushBuildingInfo later
			// set its value and label.
			this.m_BuildBar = ObjectCommon.GetChildUISlider(window, "group0/bar");
			if (this.m_BuildBar != null)
			{
				this.m_BuildBar.gameObject.SetActive(false);
				this.m_BuildBar.value = 0f;
			}
			// p0, p1 and p2 pass 16 to OnClickMoneyTipBtn and p3 passes 17; the number is cast to
			// TConsumeType to pick which money tip to show.
			UIButton moneyTipButton = ObjectCommon.GetChildUIButton(window, "group0/p0");
			if (moneyTipButton != null)
			{
				EventDelegate.Set(moneyTipButton.onClick, new EventDelegate.CallbackByParameter(this.OnClickMoneyTipBtn), 16);
			}
			moneyTipButton = ObjectCommon.GetChildUIButton(window, "group0/p1");
			if (moneyTipButton != null)
			{
				EventDelegate.Set(moneyTipButton.onClick, new EventDelegate.CallbackByParameter(this.OnClickMoneyTipBtn), 16);
			}
			moneyTipButton = ObjectCommon.GetChildUIButton(window, "group0/p2");
			if (moneyTipButton != null)
			{
				EventDelegate.Set(moneyTipButton.onClick, new EventDelegate.CallbackByParameter(this.OnClickMoneyTipBtn), 16);
			}
			moneyTipButton = ObjectCommon.GetChildUIButton(window, "group0/p3");
			if (moneyTipButton != null)
			{
				EventDelegate.Set(moneyTipButton.onClick, new EventDelegate.CallbackByParameter(this.OnClickMoneyTipBtn), 17);
			}
			this.m_Buildding = ObjectCommon.GetChildUILabel(window, "group0/bar/Label");
			if (this.m_Buildding != null)
			{
				this.m_Buildding.text = string.Empty;
			}
			this.m_Money = ObjectCommon.GetChildUILabel(window, "group0/p1/Label12");
			this.m_Expand = ObjectCommon.GetChildUILabel(window, "group0/p2/Label14");
			this.m_Contribution = ObjectCommon.GetChildUILabel(window, "group0/p3/Label16");
			button = ObjectCommon.GetChildUIButton(window, "group1/Btn0");
			if (button != null)
			{
				EventDelegate.Set(button.onClick, new EventDelegate.Callback(this.OnClickAddMoneyBtn));
			}
			UISprite icon = ObjectCommon.GetChildUISprite(window, "group0/head");
			UITexture texture = ObjectCommon.GetChildUITexture(window, "group0/head_tex");
			// Hands both the sprite and texture widgets to the head icon; PlushGuildInfo later
			// supplies the leader's sex and icon ids.
			if (this.mHeadIcon != null)
			{
				this.mHeadIcon.SetIcon(icon, texture);
			}
			this.m_MyGuildRank = ObjectCommon.GetChildUILabel(window, "group1/Label1");
			this.m_GuildJF = ObjectCommon.GetChildUILabel(window, "group1/Label2");
			this.m_GuildWarRank = ObjectCommon.GetChildUILabel(window, "group1/Label3");
			// Until guild battle data arrives, the three standing labels show their caption
			// followed by the "Non" string.
			if (this.m_MyGuildRank != null)
			{
				this.m_MyGuildRank.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilRank") + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
			}
			if (this.m_GuildJF != null)
			{
				this.m_GuildJF.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilWarJF") + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
			}
			if (this.m_GuildWarRank != null)
			{
				this.m_GuildWarRank.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilWarRank") + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
			}
			UIButton helpButton = ObjectCommon.GetChildUIButton(window, "Button");
			if (null != helpButton)
			{
				EventDelegate.Set(helpButton.onClick, new EventDelegate.Callback(this.OnClickHelpBtn));
			}
		}
		// The liveness widgets sit under "Anchor/liveness", outside the window, so they are looked
		// up even when the window was not found.
		this.livenessnum = ObjectCommon.GetChildUILabel(base.gameObject, "Anchor/liveness/l_nunmber");
		if (null != this.livenessnum)
		{
			this.livenessnum.text = string.Empty;
		}
		this.liveness = ObjectCommon.GetChildUISlider(base.gameObject, "Anchor/liveness/bar");
		List<ZentaRix.PBLivenessReward> livenessAward = FenteDex.Singleton<GuildManager>.GetInstance().GetLivenessAward();
		// With no award list the rest of Awake is skipped: the bar geometry stays zero and
		// mAwardBtn stays all null, so OnShowLiveness flushes no markers.
		if (livenessAward == null)
		{
			return;
		}
		if (null != this.liveness)
		{
			UISprite barSprite = ObjectCommon.GetChildUISprite(this.liveness.gameObject, "Background");
			barSprite = ObjectCommon.GetChildUISprite(this.liveness.gameObject, "Foreground");
			if (barSprite != null)
			{
				this.mLivenessBarForLength = (float)barSprite.width;
			}
			// Bar geometry must be read before the loop below, since CacularLinePos uses both
			// fields to place the markers.
			this.mLivenessBarForLeft = (float)this.liveness.gameObject.transform.localPosition.x;
		}
		GameObject rewardObject = null;
		// A slot whose index is past the award list, or whose award is null, gets an empty
		// GuildLivenessReward without Init.
		for (int i = 0; i < 5; i++)
		{
			rewardObject = ObjectCommon.GetChild(base.gameObject, "Anchor/liveness/btn" + (i + 1), false);
			if (this.mAwardBtn[i] == null)
			{
				this.mAwardBtn[i] = new GuildLivenessReward();
			}
			if (i < livenessAward.Count && livenessAward[i] != null)
			{
				this.mAwardBtn[i].Init(rewardObject, i, livenessAward[i]);
				if (null != this.mAwardBtn[i].mObj)
				{
					// The liveness threshold is scaled by 0.01 here and the maximum is scaled the
					// same way inside CacularLinePos, so the factors cancel; y keeps the marker
					// object's own height.
					this.mAwardBtn[i].mObj.transform.localPosition = this.CacularLinePos((float)livenessAward[i].liveness * 0.01f, rewardObject.transform.localPosition.y);
				}
			}
		}
	}

	/// <summary>
	/// Guild info is drawn before building info, so when a building task is active its
	/// count/finish-times progress replaces the guild experience shown on the same bar.
	/// </summary>
	public override void OnShow(object showParam = null)
	{
		this.PlushGuildInfo();
		this.PlushBuildingInfo();
		this.SynLiveness(null);
		// Subscribing last means no event refresh can run before the first full fill of the panel.
		this.SetEventListen(true);
	}

	public override void OnClose()
	{
		this.SetEventListen(false);
	}

	/// <summary>
	/// Drops the cached widget references and clears the head icon; mEveListen is reset so a later
	/// SetEventListen(true) registers again.
	/// </summary>
	public override void OnRemove()
	{
		this.m_Info = null;
		this.mEveListen = false;
		this.m_GuildName = null;
		this.m_ID = null;
		this.m_ChairName = null;
		this.m_Level = null;
		this.m_Score = null;
		this.m_Num = null;
		this.m_Buildding = null;
		this.m_BuildBar = null;
		this.m_Money = null;
		this.m_Expand = null;
		this.m_Contribution = null;
		this.m_BuildProgress = null;
		this.m_LeaveBtn = null;
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.Clear();
			this.mHeadIcon = null;
		}
		this.m_MyDuty = null;
		this.m_MyGuildRank = null;
		this.m_GuildJF = null;
		this.m_GuildWarRank = null;
		this.m_JoinScore = null;
		this.m_JoinScoreBtn = null;
		this.m_DissmissTime = null;
		this.livenessnum = null;
	}

	/// <summary>
	/// Keeps no rollback state; data is passed back unchanged.
	/// </summary>
	public override void GetRollbackdata(ref object data)
	{
	}

	/// <summary>
	/// Six guild and money events share UpdateGuildInfo, which re-runs the whole PlushGuildInfo.
	/// Building level-up, the reward red point and team liveness each get their own narrower
	/// refresh.
	/// </summary>
	private void SetEventListen(bool bListen)
	{
		// Calling with the current state is a no-op, so OnShow and OnClose can be called
		// repeatedly without duplicate handlers.
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEAddNewGuildMember, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELeaveGuildMember, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildLevelUpSuccess, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildDonate, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildModify, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMoneyChanged, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildBuildingLvUp, new FenteDex.ClientEventManager.VoidDelegate(this.OnGuildBuildingLvUp));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildRewardRedpointChange, new FenteDex.ClientEventManager.VoidDelegate(this.OnRewardRedpointChange));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GETeamLiveness, new FenteDex.ClientEventManager.VoidDelegate(this.SynLiveness));
			this.mEveListen = true;
		}
		else
		{
			// Each removal builds a new delegate with the same target and method as the one
			// registered above.
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEAddNewGuildMember, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GELeaveGuildMember, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildLevelUpSuccess, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildDonate, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildModify, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMoneyChanged, new FenteDex.ClientEventManager.VoidDelegate(this.UpdateGuildInfo));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildBuildingLvUp, new FenteDex.ClientEventManager.VoidDelegate(this.OnGuildBuildingLvUp));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildRewardRedpointChange, new FenteDex.ClientEventManager.VoidDelegate(this.OnRewardRedpointChange));
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GETeamLiveness, new FenteDex.ClientEventManager.VoidDelegate(this.SynLiveness));
			this.mEveListen = false;
		}
	}

	/// <summary>
	/// Needs summary, detail and config to all be present, or nothing is drawn. A missing member
	/// record stops after the contribution label, skipping the leave and settings buttons, the
	/// duty, the build bar, the red point, the head icon and the countdown.
	/// </summary>
	public void PlushGuildInfo()
	{
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary == null)
		{
			return;
		}
		ZentaRix.PBGuildSummary summary = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
		ZentaRix.PBGuildDetail detail = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildDetail;
		ZentaRix.PBConfigGuild config = FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig;
		if (summary == null || detail == null || config == null)
		{
			return;
		}
		if (this.m_Info != null)
		{
			this.m_Info.text = summary.manifesto;
		}
		if (this.m_GuildName != null)
		{
			// The name label shows the id in brackets, e.g. a guild "Foo" with id 1024 shows
			// "Foo(1024)".
			this.m_GuildName.text = string.Concat(new object[]
			{
				summary.guild_name,
				"(",
				summary.guild_id,
				")"
			});
		}
		if (this.m_ID != null)
		{
			this.m_ID.text = summary.guild_id.ToString();
		}
		if (this.m_ChairName != null)
		{
			this.m_ChairName.text = summary.leader_name;
		}
		if (this.m_Level != null)
		{
			this.m_Level.text = summary.guild_level + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
		}
		if (this.m_Num != null)
		{
			this.m_Num.text = string.Format("{0}/{1}", summary.member_num, summary.max_member);
		}
		if (this.m_Score != null)
		{
			this.m_Score.text = summary.guild_power.ToString();
		}
		if (this.m_Money != null)
		{
			this.m_Money.text = detail.guild_money.ToString();
		}
		if (this.m_Expand != null)
		{
			this.m_Expand.text = detail.next_maintenance_cost.ToString();
		}
		if (this.m_JoinScore != null)
		{
			this.m_JoinScore.text = summary.limit_combat_power.ToString();
		}
		// Battle standing overwrites the "Non" placeholders from Awake only when guild_battle data
		// is present; otherwise the last shown values stay.
		if (summary.guild_battle != null)
		{
			if (this.m_MyGuildRank != null)
			{
				this.m_MyGuildRank.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilRank") + summary.guild_battle.level_rank;
			}
			if (this.m_GuildJF != null)
			{
				this.m_GuildJF.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilWarJF") + summary.guild_battle.battle_score;
			}
			if (this.m_GuildWarRank != null)
			{
				this.m_GuildWarRank.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuilWarRank") + summary.guild_battle.battle_rank;
			}
		}
		if (this.m_Contribution != null)
		{
			// Contribution comes from the user entity, not the guild data, so it shows only once
			// the local user entity exists.
			FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
			if (userEntity != null && this.m_Contribution != null)
			{
				this.m_Contribution.text = userEntity.GetGuildContribution().ToString();
			}
		}
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
		{
			return;
		}
		// Only the leader loses the leave button; every other post shows it.
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post == ZentaRix.PBEGuildMemberPost.eGMP_Leader)
		{
			if (this.m_LeaveBtn != null)
			{
				this.m_LeaveBtn.gameObject.SetActive(false);
			}
		}
		else if (this.m_LeaveBtn != null)
		{
			this.m_LeaveBtn.gameObject.SetActive(true);
		}
		if (this.m_MyDuty != null)
		{
			this.m_MyDuty.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post.ToString());
			if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post_special == ZentaRix.PBEGuildMemberPost.eGMP_flower)
			{
				this.m_MyDuty.text += T3StringManager.StringManagerParser.instance().GetStaticStringVal("flower_add");
			}
			if (this.m_JoinScoreBtn != null)
			{
				// Only the leader and vice leader (the posts before eGMP_Normal in enum order) get the
				// settings button. OnClickJionScoreBtn and OnClickChangeBtn use the same threshold.
				if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal)
				{
					this.m_JoinScoreBtn.gameObject.SetActive(false);
				}
				else
				{
					this.m_JoinScoreBtn.gameObject.SetActive(true);
				}
			}
		}
		// level_config is indexed by the current level, so level 3 reads the entry at position 3.
		// A level at or past the list length, or a missing list, shows a full bar and no text.
		if (config.level_config == null || summary.guild_level >= config.level_config.Count)
		{
			if (this.m_BuildBar != null)
			{
				this.m_BuildBar.value = 1f;
			}
			if (this.m_Buildding != null)
			{
				this.m_Buildding.text = string.Empty;
			}
		}
		else
		{
			if (this.m_BuildBar != null)
			{
				// For example guild_exp 300 against 1200 needed gives a bar value of 0.25 and the
				// text "300/1200".
				this.m_BuildBar.value = (float)detail.guild_exp / (float)config.level_config[summary.guild_level].guild_exp;
			}
			if (this.m_Buildding != null)
			{
				this.m_Buildding.text = string.Format("{0}/{1}", detail.guild_exp, config.level_config[summary.guild_level].guild_exp);
			}
		}
		// The red point is refreshed on every guild info refresh as well as on its own event.
		this.FlushRewardRedPoint();
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.SetIconData(summary.leader_sex, summary.icon_id, summary.guild_icon);
		}
		// Unlike the build bar, this lookup matches level_id against the guild level instead of
		// indexing by position.
		ZentaRix.PBGuildLevelConfig guildLevelConfig = this.GetGuildLevelConfig();
		if (guildLevelConfig == null)
		{
			return;
		}
		if (this.m_BuildProgress != null)
		{
			this.m_BuildProgress.text = string.Format("{0}", guildLevelConfig.history_money);
		}
		if (this.m_DissmissTime != null)
		{
			this.m_DissmissTime.text = string.Empty;
		}
		uint timeNow = FenteDex.Singleton<CountDownManager>.GetInstance().GetTimeNow();
		// Seconds left = dismissal time minus server time now, cast to int. A dismissal time at or
		// before now gives zero or less, which clears the label and stops the countdown.
		this.m_CDTime = (int)(FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary.dismiss - timeNow);
		if (this.m_CDTime <= 0)
		{
			if (this.m_DissmissTime != null)
			{
				this.m_DissmissTime.text = string.Empty;
			}
			base.CancelInvoke("UpdateRefreshTime");
		}
		else
		{
			// Cancelling first keeps repeated refreshes from stacking several one-second timers on
			// the same method.
			base.CancelInvoke("UpdateRefreshTime");
			base.InvokeRepeating("UpdateRefreshTime", 0f, 1f);
		}
	}

	/// <summary>
	/// Mirrors GuildManager.m_IsGuildDayReward onto the dot on the reward button.
	/// </summary>
	private void FlushRewardRedPoint()
	{
		if (this.m_RewardRedPoint == null)
		{
			return;
		}
		this.m_RewardRedPoint.SetActive(FenteDex.Singleton<GuildManager>.GetInstance().m_IsGuildDayReward);
	}

	/// <summary>
	/// Called by InvokeRepeating with no delay, so the first tick shows the full time at once. For
	/// example, 3 shows 3, 2 and 1 on three ticks, and the third tick reaches 0, cancels the timer
	/// and clears the label.
	/// </summary>
	public void UpdateRefreshTime()
	{
		if (this.m_DissmissTime != null)
		{
			this.m_DissmissTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildDismissTime") + " " + ClientRTextSupport.GetCountDownRTextEx(this.m_CDTime);
		}
		// Decrementing after drawing means the label never shows zero; reaching zero ends the
		// countdown.
		this.m_CDTime--;
		if (this.m_CDTime <= 0)
		{
			base.CancelInvoke("UpdateRefreshTime");
			if (this.m_DissmissTime != null)
			{
				this.m_DissmissTime.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Returns the level entry whose level_id equals the guild's current level, or null when the
	/// data is missing or no entry matches.
	/// </summary>
	private ZentaRix.PBGuildLevelConfig GetGuildLevelConfig()
	{
		ZentaRix.PBGuildSummary summary = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
		ZentaRix.PBConfigGuild config = FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig;
		if (summary == null || config == null)
		{
			return null;
		}
		if (config.level_config == null || config.level_config.Count == 0)
		{
			return null;
		}
		// Null entries are skipped and the first match wins, so duplicate level_ids resolve to the
		// earliest.
		for (int i = 0; i < config.level_config.Count; i++)
		{
			ZentaRix.PBGuildLevelConfig levelConfig = config.level_config[i];
			if (levelConfig != null)
			{
				if (levelConfig.level_id == summary.guild_level)
				{
					return levelConfig;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Shows build-task progress on the same bar and label as guild experience, but only while a
	/// task of a known type has a positive due time.
	/// </summary>
	public void PlushBuildingInfo()
	{
		ZentaRix.PBGuildBuilding building = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildBuilding;
		if (building == null || building.building_task == null)
		{
			return;
		}
		ZentaRix.PBConfigGuild config = FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig;
		if (config == null || config.guild_building == null || config.guild_building.publish_cost_multiple == null)
		{
			return;
		}
		// With no active task this method leaves the bar as PlushGuildInfo set it.
		if (building.building_task.type != ZentaRix.PBEGuildBuildingType.eGBT_Unknow && building.due_time > 0)
		{
			if (this.m_BuildBar != null)
			{
				// For example 2 tasks finished out of 5 required gives 0.4 and the text "2/5".
				this.m_BuildBar.value = (float)building.finish_task_count / (float)config.guild_building.finish_times;
			}
			if (this.m_Buildding != null)
			{
				this.m_Buildding.text = string.Format("{0}/{1}", building.finish_task_count, config.guild_building.finish_times);
			}
		}
	}

	/// <summary>
	/// Opens the shared input panel in guild-bulletin mode, which lets leaders edit the text shown
	/// in m_Info.
	/// </summary>
	private void OnClickChangeBtn()
	{
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
		{
			return;
		}
		// Posts from eGMP_Normal onward get a no-permission message instead.
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal)
		{
			FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");
			return;
		}
		// The input type is set on CommonTipsManager before the window opens, so the input panel
		// knows what it is editing.
		FenteDex.Singleton<CommonTipsManager>.GetInstance().m_ECommonInputType = ECommonInputType.ECTT_GuildBulletin;
		GameUIManager.instance.ShowWindow("input_panel", true, null, null);
	}

	/// <summary>
	/// Asks for confirmation with the cost of levelling up before sending the request.
	/// </summary>
	private void OnClickLevelBtn()
	{
		ZentaRix.PBGuildSummary summary = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
		ZentaRix.PBGuildDetail detail = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildDetail;
		ZentaRix.PBConfigGuild config = FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig;
		if (summary == null || detail == null || config == null)
		{
			return;
		}
		ZentaRix.PBGuildLevelConfig guildLevelConfig = this.GetGuildLevelConfig();
		if (guildLevelConfig == null)
		{
			return;
		}
		// The cost comes from the level entry matching the current level; the confirmed action is
		// OnConfirmLevelBtn.
		FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildLevelUp"), guildLevelConfig.levelup_money_cost);
		FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = new Common.VoidDelegate(this.OnConfirmLevelBtn);
		GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
	}

	/// <summary>
	/// Sends the level-up request; the panel then refreshes through the GEGuildLevelUpSuccess
	/// event.
	/// </summary>
	private void OnConfirmLevelBtn()
	{
		T3MsgHandle.MsgGuild.SendGuildLevelupRequest();
	}

	/// <summary>
	/// Opens the rank panel with three tab names as its show parameter, selecting the guild match
	/// point ranking.
	/// </summary>
	private void OnClickRankBtn()
	{
		List<string> list = new List<string>();
		list.Add(TRankTabType.RankTabType_Shopimmortal.ToString());
		list.Add(ZentaRix.ERankType.ERank_GuildMatchPoint.ToString());
		list.Add(EInnerTabType.ECampTab.ToString());
		GameUIManager.instance.ShowWindow("rank_panel", true, list, null);
	}

	/// <summary>
	/// The quit request is sent only after the player confirms in the affirm panel.
	/// </summary>
	private void OnClickQuitBtn()
	{
		FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmQuitGuild");
		FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = new Common.VoidDelegate(this.OnConfirmQuit);
		GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
	}

	private void OnConfirmQuit()
	{
		T3MsgHandle.MsgGuild.SendGuildQuitRequest();
	}

	/// <summary>
	/// Passes "0" and the guild store id as the store panel's show parameters.
	/// </summary>
	private void OnClickShopBtn()
	{
		List<string> list = new List<string>();
		int num = 0;
		list.Add(num.ToString());
		list.Add(xyjClient.Setting.GuildStoreId.ToString());
		GameUIManager.instance.ShowWindow("store_panel", true, list, null);
	}

	/// <summary>
	/// Opens the same donation panel as OnClickAddMoneyBtn.
	/// </summary>
	private void OnClickActiveBtn()
	{
		GameUIManager.instance.ShowWindow("guild_donation_panel", true, null, null);
	}

	/// <summary>
	/// Sends a guild search request with 0 and false before opening the other-guilds panel, so the
	/// results can arrive while it shows.
	/// </summary>
	private void OnClickOtherBtn()
	{
		T3MsgHandle.MsgGuild.SendGuildSearchRequest(0uL, false);
		GameUIManager.instance.ShowWindow("guild_other_panel", true, null, null);
	}

	/// <summary>
	/// Only sends the claim request; the red point updates through the GEGuildRewardRedpointChange
	/// event.
	/// </summary>
	private void OnClickRewardBtn()
	{
		T3MsgHandle.MsgGuild.SendGuildGetRewardRequest();
	}

	private void OnClickAddMoneyBtn()
	{
		GameUIManager.instance.ShowWindow("guild_donation_panel", true, null, null);
	}

	/// <summary>
	/// Uses the same post check as OnClickChangeBtn before opening the guild settings panel.
	/// </summary>
	private void OnClickJionScoreBtn()
	{
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
		{
			return;
		}
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal)
		{
			FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");
			return;
		}
		GameUIManager.instance.ShowWindow("guild_setting_panel", true, null, null);
	}

	/// <summary>
	/// The index is the number bound in Awake for each money widget.
	/// </summary>
	private void OnClickMoneyTipBtn(int index)
	{
		FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
	}

	/// <summary>
	/// Opens the help window registered under this panel's name, with parameter 0.
	/// </summary>
	private void OnClickHelpBtn()
	{
		FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("guild_detail_panel", 0);
	}

	/// <summary>
	/// Shared handler for six events; it ignores the event and redraws the whole panel.
	/// </summary>
	public void UpdateGuildInfo(ClientEvent eve)
	{
		this.PlushGuildInfo();
	}

	public void OnGuildBuildingLvUp(ClientEvent eve)
	{
		this.PlushBuildingInfo();
	}

	public void OnRewardRedpointChange(ClientEvent eve)
	{
		this.FlushRewardRedPoint();
	}

	/// <summary>
	/// Also called directly from OnShow with a null event, since the event argument is not used.
	/// </summary>
	private void SynLiveness(ClientEvent eve)
	{
		this.OnShowLiveness();
	}

	/// <summary>
	/// Refreshes each reward marker, then sets the bar to current over maximum liveness, e.g. 120
	/// of 300 gives 0.4 and the text "120/300".
	/// </summary>
	private void OnShowLiveness()
	{
		if (this.mAwardBtn == null)
		{
			return;
		}
		for (int i = 0; i < this.mAwardBtn.Length; i++)
		{
			if (this.mAwardBtn[i] != null)
			{
				this.mAwardBtn[i].Flush();
			}
		}
		int curAllLiveness = FenteDex.Singleton<GuildManager>.GetInstance().CurAllLiveness;
		int maxLiveness = FenteDex.Singleton<GuildManager>.GetInstance().GetMaxLiveness();
		// A zero maximum leaves the bar value unchanged, but the text still shows, e.g. "0/0".
		if (maxLiveness != 0 && null != this.liveness)
		{
			this.liveness.value = (float)curAllLiveness / (float)maxLiveness;
		}
		if (null != this.livenessnum)
		{
			this.livenessnum.text = string.Format("{0}/{1}", curAllLiveness.ToString(), maxLiveness.ToString());
		}
	}

	/// <summary>
	/// Returns Vector3.zero when the bar was not found. Otherwise x = bar width * line / (max
	/// liveness * 0.01), plus the bar's left x.
	/// </summary>
	private Vector3 CacularLinePos(float line, float y)
	{
		if (null == this.liveness)
		{
			return Vector3.zero;
		}
		float x = this.mLivenessBarForLength * line / ((float)FenteDex.Singleton<GuildManager>.GetInstance().GetMaxLiveness() * 0.01f);
		Vector3 result = new Vector3(x + this.mLivenessBarForLeft, y);
		return result;
	}
}
