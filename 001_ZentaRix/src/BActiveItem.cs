/*
 * A list row that shows one entry of ActivityManager.m_GuildList. OnInitItem uses the row's mIndex
 * to look up the entry's ActivityEntrySheet by sheet name. It then fills the name, level, award
 * and count labels and the icon, and sets the completion marker and the notice dot. When the row's
 * index equals mSelectIndex, it selects itself and runs OnClickEntryBtn. That tells the list view
 * about the selection and raises GEGActiveItemChanged with the sheet as its parameter. Awake
 * caches every child widget, and each later use is null-checked, so a missing child only leaves
 * that part blank.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;
using Common;

public class BActiveItem : UIListItem
{
	private UILabel m_ActivityName;

	private UILabel m_level;

	private UILabel m_AwardDes;

	private UILabel m_Num;

	private UISprite m_Icon;

	private GameObject m_Select;

	/// <summary>
	/// Colour of the level label as captured in Awake; it is passed to SetLevelLabel on every
	/// refresh.
	/// </summary>
	private Color m_LevelColor;

	private GameObject m_Dot;

	/// <summary>
	/// Reference to ActivityManager.m_GuildList taken in OnInitItem. OnClickEntryBtn indexes the
	/// same list by mIndex.
	/// </summary>
	private List<ActiveItemConf> guildList;

	/// <summary>
	/// Created inline; Awake creates it again only if it is null, and OnDestroy clears it before
	/// dropping it.
	/// </summary>
	private UIIconBaseEx m_IconBaseEx = new UIIconBaseEx();

	private void Awake()
	{
		// The colour is read before the label is hidden, so m_LevelColor holds the label's
		// authored colour.
		this.m_level = ObjectCommon.GetChildUILabel(base.gameObject, "Label2");
		if (this.m_level != null)
		{
			this.m_LevelColor = this.m_level.color;
			this.m_level.gameObject.SetActive(false);
		}
		this.m_Icon = ObjectCommon.GetChildUISprite(base.gameObject, "bg1");
		if (this.m_Icon != null)
		{
			if (this.m_IconBaseEx == null)
			{
				this.m_IconBaseEx = new UIIconBaseEx();
			}
			this.m_IconBaseEx.SetSprite(this.m_Icon);
		}
		this.m_ActivityName = ObjectCommon.GetChildUILabel(base.gameObject, "Label1");
		this.m_AwardDes = ObjectCommon.GetChildUILabel(base.gameObject, "Label4");
		this.m_Num = ObjectCommon.GetChildUILabel(base.gameObject, "Label3");
		this.m_Select = ObjectCommon.GetChild(base.gameObject, "select", false);
		if (null != this.m_Select)
		{
			this.m_Select.SetActive(false);
		}
		// NGUI's EventDelegate.Set replaces any existing onClick delegates, so a click on the row
		// calls only OnClickEntryBtn.
		UIButton component = base.gameObject.GetComponent<UIButton>();
		if (null != component)
		{
			EventDelegate.Set(component.onClick, new EventDelegate.Callback(this.OnClickEntryBtn));
		}
		this.m_Dot = ObjectCommon.GetChild(base.gameObject, "dot", false);
		if (null != this.m_Dot)
		{
			this.m_Dot.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		this.m_ActivityName = null;
		this.m_level = null;
		this.m_AwardDes = null;
		this.m_Num = null;
		this.m_Icon = null;
		this.m_Select = null;
		if (this.m_IconBaseEx != null)
		{
			this.m_IconBaseEx.Clear();
		}
		this.m_IconBaseEx = null;
		this.m_Dot = null;
	}

	public override void SetSelect(bool state)
	{
		if (this.m_Select != null)
		{
			this.m_Select.SetActive(state);
		}
	}

	public override void OnInitItem()
	{
		this.guildList = FenteDex.Singleton<ActivityManager>.GetInstance().m_GuildList;
		// With no list, or with an index outside 0..Count-1, the row keeps whatever it showed
		// before.
		if (this.guildList == null)
		{
			return;
		}
		if (base.mIndex > -1 && base.mIndex < this.guildList.Count)
		{
			if (this.guildList[base.mIndex] == null)
			{
				return;
			}
			ActivityEntrySheet activityEntrySheet = FenteDex.Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(this.guildList[base.mIndex].m_AcItem.m_ActSheetName);
			if (activityEntrySheet == null)
			{
				return;
			}
			if (this.m_ActivityName != null)
			{
				// The name is wrapped in NGUI bold markup.
				this.m_ActivityName.text = string.Format("[b]{0}[/b]", activityEntrySheet.GetName());
			}
			if (activityEntrySheet.sheetID != null)
			{
				uint iD = activityEntrySheet.sheetID.ID;
				int activeOpenLevel = FenteDex.Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(iD, string.Empty);
				FenteDex.Singleton<ActivityManager>.GetInstance().SetLevelLabel(this.m_level, activeOpenLevel, new Color?(this.m_LevelColor));
			}
			if (this.m_AwardDes != null)
			{
				this.m_AwardDes.text = activityEntrySheet.GetAwardName();
			}
			// The dungeon sheet id and the counter type together key the done and total counts in
			// TimeManager. Both counts are fetched even for rows whose label shows other text,
			// because the m_Select check below uses them.
			uint dungeonSheetId = FenteDex.Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(activityEntrySheet, -1);
			int doneTime = FenteDex.Singleton<TimeManager>.GetInstance().GetDoneTime(dungeonSheetId, activityEntrySheet.GetCounterType());
			int totalTime = FenteDex.Singleton<TimeManager>.GetInstance().GetTotalTime(dungeonSheetId, activityEntrySheet.GetCounterType());
			if (this.m_Num != null)
			{
				// The guild-area entry shows no count at all.
				if (activityEntrySheet.sheetID != null && activityEntrySheet.sheetID.Name == xyjClient.Setting.GuildAreaSheetName)
				{
					this.m_Num.text = string.Empty;
				}
				else if (activityEntrySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_guild_boss)
				{
					// Guild boss rows show "open/allowed". Open is open_count from the first info
					// entry whose dungeon_sheet matches the sheet's counter parameter. Allowed is
					// the config count for the guild's level. For example, a boss opened once in a
					// level-2 guild whose level-2 config allows 3 gives "1/3"; missing data gives
					// 0 on either side.
					bool isBossOpen = false;
					int openCount = 0;
					PBGuildBoss pBGuildBoss = FenteDex.Singleton<GuildManager>.GetInstance().m_PBGuildBoss;
					if (pBGuildBoss == null || pBGuildBoss.info == null || pBGuildBoss.info.Count <= 0)
					{
						openCount = 0;
					}
					else
					{
						for (int i = 0; i < pBGuildBoss.info.Count; i++)
						{
							if (!(pBGuildBoss.info[i] == null))
							{
								if (pBGuildBoss.info[i].dungeon_sheet == activityEntrySheet.GetCounterParam())
								{
									openCount = (int)pBGuildBoss.info[i].open_count;
									if (pBGuildBoss.info[i].boss_status == PBEGuildBossStatus.eGuildBoss_Open)
									{
										isBossOpen = true;
									}
									break;
								}
							}
						}
					}
					int allowedCount = 0;
					PBGuildBossCfg pBGuildBossCfg = FenteDex.Singleton<GuildManager>.GetInstance().m_PBGuildBossCfg;
					PBGuildSummary myGuildSummary = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
					if (myGuildSummary == null || pBGuildBossCfg == null || pBGuildBossCfg.open_count == null || pBGuildBossCfg.open_count.Count <= 0)
					{
						allowedCount = 0;
					}
					else
					{
						for (int j = 0; j < pBGuildBossCfg.open_count.Count; j++)
						{
							if (!(pBGuildBossCfg.open_count[j] == null))
							{
								if (pBGuildBossCfg.open_count[j].guild_level == myGuildSummary.guild_level)
								{
									allowedCount = (int)pBGuildBossCfg.open_count[j].count;
									break;
								}
							}
						}
					}
					this.m_Num.text = string.Format("{0}/{1}", openCount, allowedCount);
					if (this.m_Dot != null)
					{
						// The dot is lit only while the matched boss has the eGuildBoss_Open
						// status.
						this.m_Dot.SetActive(isBossOpen);
					}
				}
				else if (activityEntrySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_guild_redbag)
				{
					if (this.m_Dot != null)
					{
						// The dot shows while the guild red-bag counter is positive.
						this.m_Dot.SetActive((FenteDex.Singleton<GuildManager>.GetInstance().mGuildRedBagRedIcon <= 0) ? false : true);
					}
				}
				else
				{
					if (this.m_Dot != null)
					{
						this.m_Dot.SetActive(false);
					}
					// A negative total stands for no limit and shows the localized
					// "ActivityTimesNoLimmit" text instead of a fraction.
					if (totalTime < 0)
					{
						this.m_Num.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivityTimesNoLimmit");
					}
					else
					{
						this.m_Num.text = string.Format("{0}/{1}", doneTime, totalTime);
					}
				}
			}
			if (this.m_Select != null)
			{
				// Marks the entry as done. Done 3 of total 3 turns it on; a total of 0 or -1 keeps
				// it off whatever the done count is.
				this.m_Select.SetActive(doneTime >= totalTime && totalTime > 0);
			}
			if (this.m_IconBaseEx != null)
			{
				this.m_IconBaseEx.SetIcon(activityEntrySheet.GetPicAtlas(), activityEntrySheet.GetPicIconName(), DefaultIconType.DIT_Item);
			}
			// Refreshing the selected row fires its click again, so GEGActiveItemChanged is raised
			// on every refresh of that row.
			if (base.mIndex == base.mSelectIndex)
			{
				this.SetSelect(true);
				this.OnClickEntryBtn();
			}
			else
			{
				this.SetSelect(false);
			}
		}
	}

	private void OnClickEntryBtn()
	{
		if (base.listView != null)
		{
			base.listView.SetSelectByIndex(base.mIndex);
		}
		if (this.guildList != null && base.mIndex < this.guildList.Count && this.guildList[base.mIndex] != null)
		{
			ActivityEntrySheet activityEntrySheet = FenteDex.Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(this.guildList[base.mIndex].m_AcItem.m_ActSheetName);
			if (activityEntrySheet == null)
			{
				return;
			}
			// Opening an entry clears its notice dot.
			if (this.m_Dot != null)
			{
				this.m_Dot.SetActive(false);
			}
			ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGActiveItemChanged);
			if (clientEvent != null)
			{
				clientEvent.AddParameter<ActivityEntrySheet>(activityEntrySheet);
			}
		}
	}
}
