/*
 * Shows pet speech bubbles driven by an XML config. Init registers LoadPetEmotionCfg and Clear
 * with the config loader; loading deserializes the cfg and schedules the first idle speak. Event
 * code calls TriggerBubbleSpeak with a type and an optional string parameter; it finds the suit
 * for that type, picks a parameter entry that matches the parameter and the current pet's sheet
 * name, draws content by weighted random and shows it at once or queues it with its delay. Update,
 * called each frame by its owner, flushes due queued content and fires the idle speak when its
 * randomized time passes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FenteDex;
using UnityEngine;

public class PetEmotionManager : FenteDex.Singleton<PetEmotionManager>
{
	public class CPetBubbleSpeakContent
	{
		/// <summary>
		/// Relative weight, not a percentage; it is summed with its siblings' weights by
		/// totalProbability.
		/// </summary>
		[XmlAttribute(AttributeName = "probability")]
		public int probability;

		[XmlAttribute(AttributeName = "content")]
		public string content;

		/// <summary>
		/// A value above 0 queues the content for that many seconds instead of showing it at once.
		/// </summary>
		[XmlAttribute(AttributeName = "delay")]
		public float delay;
	}

	public class CPetBubbleSpeakSuit
	{
		[XmlAttribute(AttributeName = "type")]
		public int type;

		[XmlElement(ElementName = "extra_param")]
		public List<CBubbleParamList> mBubbleParamList = new List<CBubbleParamList>();
	}

	public class CPetNormalBubbleSpeakSuit
	{
		/// <summary>
		/// Base seconds between idle speaks; random_fix_interval adds a random 0..value on top.
		/// </summary>
		public float interval;

		public float random_fix_interval;

		[XmlElement(ElementName = "extra_param")]
		public List<CBubbleParamList> mBubbleParamList = new List<CBubbleParamList>();
	}

	[XmlRoot("pet_emotion_cfg")]
	public class CPetBubbleSpeakCfg
	{
		[XmlElement(ElementName = "normal_speak_suit")]
		public CPetNormalBubbleSpeakSuit normal_bubble_speak;

		[XmlElement(ElementName = "bubble_speak_suit")]
		public List<CPetBubbleSpeakSuit> bubble_speak_suits = new List<CPetBubbleSpeakSuit>();
	}

	/// <summary>
	/// One candidate entry in a suit; the condition fields default to 0 or an empty string when
	/// their attribute is absent, and an empty pet_sheetname makes the entry apply to any pet.
	/// </summary>
	public class CBubbleParamList
	{
		[XmlAttribute(AttributeName = "weight")]
		public int weight;

		[XmlAttribute(AttributeName = "pet_sheetname")]
		public string pet_sheetname = string.Empty;

		[XmlAttribute(AttributeName = "achievement_questid")]
		public int achievement_questid;

		[XmlAttribute(AttributeName = "player_level")]
		public int player_level;

		[XmlAttribute(AttributeName = "item_class")]
		public int item_class;

		[XmlAttribute(AttributeName = "item_sheetname")]
		public string item_sheetname = string.Empty;

		[XmlAttribute(AttributeName = "dead_times")]
		public int dead_times;

		[XmlAttribute(AttributeName = "kill_times")]
		public int kill_times;

		[XmlAttribute(AttributeName = "offline_days")]
		public int offline_days;

		[XmlAttribute(AttributeName = "battle_score_add")]
		public int battle_score_add;

		/// <summary>
		/// Cached sum of content probabilities, filled on first read of totalProbability.
		/// </summary>
		private int _totalProbability;

		[XmlElement(ElementName = "bubble_speak_contents")]
		public List<CPetBubbleSpeakContent> mBubbleContentList = new List<CPetBubbleSpeakContent>();

		/// <summary>
		/// Sums lazily and caches; contents weighted 30, 50 and 20 give 100. A zero sum is
		/// recomputed on every read, and a positive sum is not updated if the list changes
		/// afterwards.
		/// </summary>
		public int totalProbability
		{
			get
			{
				if (this._totalProbability > 0)
				{
					return this._totalProbability;
				}
				CPetBubbleSpeakContent speakContent = null;
				int index = 0;
				while (index < this.mBubbleContentList.Count)
				{
					speakContent = this.mBubbleContentList[index];
					if (speakContent != null)
					{
						this._totalProbability += speakContent.probability;
					}
					index++;
				}
				return this._totalProbability;
			}
		}
	}

	/// <summary>
	/// A queued bubble waiting until m_Time, in realtimeSinceStartup seconds, with the weight it
	/// was chosen with.
	/// </summary>
	public class CBubbleSpeakContentUnit
	{
		public float m_Time;

		public PetEmotionManager.CPetBubbleSpeakContent m_BubbleSpeakContent;

		public int m_Weight;
	}

	/// <summary>
	/// The numeric values (Normal 0 through AddBattleScore 12) are compared with the suit's type
	/// attribute.
	/// </summary>
	public enum EmPetEmotionType
	{
		Normal,
		LoginOn,
		FinishMission,
		PetLevelUp,
		PetOnBattle,
		FinishAchievement,
		PlayerLevelUp,
		GetItem,
		Marry,
		Dead,
		Kill,
		Offline,
		AddBattleScore
	}

	private const float C_MIN_INTERVAL_TIME = 0f;

	private const float C_LOGIN_ON_TIME = 4f;

	private PetEmotionManager.CPetBubbleSpeakCfg m_PetBubbleSpeakCfg;

	/// <summary>
	/// Queue of delayed bubbles, created on first use by AddDelayBubbleSpeakContent.
	/// </summary>
	private List<PetEmotionManager.CBubbleSpeakContentUnit> m_BubbleSpeakContentList;

	/// <summary>
	/// Absolute time of the next idle speak; 0 means none is scheduled.
	/// </summary>
	private float m_NormalBubbleSpeakTime;

	/// <summary>
	/// While this lies ahead of the current time, BubbleSpeak re-queues content instead of showing
	/// it.
	/// </summary>
	private float m_ProtectedTime;

	/// <summary>
	/// End of the window in which the second login call may fire the login bubble.
	/// </summary>
	private float m_LoginTime;

	public void Init()
	{
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCPetEmotionConfig, "pet_emotion_cfg", new ConfigLoaderManager.LoadDelegate(this.LoadPetEmotionCfg), new ConfigLoaderManager.VoidDelegate(this.Clear));
	}

	private void LoadPetEmotionCfg(string xmlText)
	{
		// Clearing first means a load that fails or gets empty text leaves no config, so lookups
		// return null.
		this.m_PetBubbleSpeakCfg = null;
		if (string.IsNullOrEmpty(xmlText))
		{
			return;
		}
		try
		{
			this.m_PetBubbleSpeakCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PetEmotionManager.CPetBubbleSpeakCfg>(xmlText);
			// Scheduling inside the try means a failed parse leaves the idle timer untouched.
			this.GenerateNextNormalBubbleSpeakTime();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning(ex.ToString());
		}
	}

	/// <summary>
	/// Only the config is dropped; bubbles already queued are still spoken by
	/// UpdateDelayBubbleSpeak, while the idle speak stops because UpdateNormalBubbleSpeak checks
	/// the config.
	/// </summary>
	public void Clear()
	{
		this.m_PetBubbleSpeakCfg = null;
	}

	/// <summary>
	/// Opens a 4-second window for TriggerBubbleSpeakLoginOnSecond.
	/// </summary>
	public void TriggerBubbleSpeakLoginOnFirst()
	{
		this.m_LoginTime = Time.realtimeSinceStartup + 4f;
	}

	public void TriggerBubbleSpeakLoginOnSecond()
	{
		// Called after the window closes, the login bubble is skipped entirely.
		if (Time.realtimeSinceStartup > this.m_LoginTime)
		{
			return;
		}
		// Moving the window end to now makes later calls return early once time has advanced, so
		// the login bubble fires at most once per window.
		this.m_LoginTime = Time.realtimeSinceStartup;
		Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.LoginOn, null);
		if (Singleton<CBubbleSpeakManager>.GetInstance().OfflineDays > 0u)
		{
			// Offline days go over as text because GetBubbleParamData parses every event parameter
			// from a string.
			Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.Offline, Singleton<CBubbleSpeakManager>.GetInstance().OfflineDays.ToString());
			// Zeroing the count keeps the offline bubble from firing again on a later login call.
			Singleton<CBubbleSpeakManager>.GetInstance().OfflineDays = 0u;
		}
	}

	/// <summary>
	/// Pipeline: visibility and pet checks, suit lookup by type, entry selection, weighted content
	/// draw, then show or queue; any null step ends the call silently.
	/// </summary>
	public void TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType type, object param = null)
	{
		bool isShowPetBubble = Singleton<EntityVisibilityManager>.GetInstance().IsShowPetBubble();
		if (!isShowPetBubble)
		{
			return;
		}
		PetEntity myPetEntity = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
		if (myPetEntity == null)
		{
			return;
		}
		PetEmotionManager.CPetBubbleSpeakSuit petBubbleSpeakSuit = this.GetPetBubbleSpeakSuit(type);
		if (petBubbleSpeakSuit == null)
		{
			return;
		}
		PetEmotionManager.CBubbleParamList bubbleParamData = this.GetBubbleParamData(petBubbleSpeakSuit.mBubbleParamList, type, param);
		if (bubbleParamData == null)
		{
			return;
		}
		PetEmotionManager.CPetBubbleSpeakContent randomBubbleSpeakContent = this.GetRandomBubbleSpeakContent(bubbleParamData.mBubbleContentList, bubbleParamData.totalProbability);
		this.TryBubbleSpeak(randomBubbleSpeakContent, bubbleParamData.weight);
		// Restarts the idle timer so an idle speak does not follow directly after an event bubble.
		this.GenerateNextNormalBubbleSpeakTime();
	}

	public void Update()
	{
		bool isShowPetBubble = Singleton<EntityVisibilityManager>.GetInstance().IsShowPetBubble();
		if (!isShowPetBubble)
		{
			return;
		}
		PetEntity myPetEntity = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
		if (myPetEntity == null)
		{
			return;
		}
		this.UpdateDelayBubbleSpeak();
		this.UpdateNormalBubbleSpeak();
	}

	/// <summary>
	/// Shows every queued bubble whose time has passed and drops null units, adjusting i after each
	/// removal so no unit is skipped.
	/// </summary>
	private void UpdateDelayBubbleSpeak()
	{
		if (this.m_BubbleSpeakContentList == null)
		{
			return;
		}
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		PetEmotionManager.CBubbleSpeakContentUnit contentUnit = null;
		for (int i = 0; i < this.m_BubbleSpeakContentList.Count; i++)
		{
			contentUnit = this.m_BubbleSpeakContentList[i];
			if (contentUnit == null)
			{
				this.m_BubbleSpeakContentList.RemoveAt(i);
				i--;
			}
			else if (realtimeSinceStartup >= contentUnit.m_Time)
			{
				// BubbleSpeak may append a re-queued unit to this same list; its time lies in the
				// future, so it is not fired again in this pass.
				this.BubbleSpeak(contentUnit.m_BubbleSpeakContent, contentUnit.m_Weight);
				this.m_BubbleSpeakContentList.RemoveAt(i);
				i--;
			}
		}
	}

	private void UpdateNormalBubbleSpeak()
	{
		// Exits when no config is loaded or no idle speak is scheduled.
		if (this.m_PetBubbleSpeakCfg == null || this.m_NormalBubbleSpeakTime == 0f)
		{
			return;
		}
		if (this.m_PetBubbleSpeakCfg.normal_bubble_speak == null)
		{
			return;
		}
		if (Time.realtimeSinceStartup < this.m_NormalBubbleSpeakTime)
		{
			return;
		}
		// Idle speaks use the Normal selection rules, which look only at pet_sheetname.
		PetEmotionManager.CBubbleParamList bubbleParamData = this.GetBubbleParamData(this.m_PetBubbleSpeakCfg.normal_bubble_speak.mBubbleParamList, PetEmotionManager.EmPetEmotionType.Normal, null);
		if (bubbleParamData == null)
		{
			return;
		}
		PetEmotionManager.CPetBubbleSpeakContent randomBubbleSpeakContent = this.GetRandomBubbleSpeakContent(bubbleParamData.mBubbleContentList, bubbleParamData.totalProbability);
		this.TryBubbleSpeak(randomBubbleSpeakContent, bubbleParamData.weight);
		this.GenerateNextNormalBubbleSpeakTime();
	}

	private void GenerateNextNormalBubbleSpeakTime()
	{
		this.m_NormalBubbleSpeakTime = 0f;
		if (this.m_PetBubbleSpeakCfg == null)
		{
			return;
		}
		if (this.m_PetBubbleSpeakCfg.normal_bubble_speak == null)
		{
			return;
		}
		// With interval 30, random_fix_interval 10 and now at 100, the next idle speak falls
		// between 130 and 140, as the float Random.Range includes both ends.
		this.m_NormalBubbleSpeakTime = Time.realtimeSinceStartup + this.m_PetBubbleSpeakCfg.normal_bubble_speak.interval + UnityEngine.Random.Range(0f, this.m_PetBubbleSpeakCfg.normal_bubble_speak.random_fix_interval);
	}

	/// <summary>
	/// Returns the first suit whose type equals the enum value; later suits with the same type are
	/// never used.
	/// </summary>
	private PetEmotionManager.CPetBubbleSpeakSuit GetPetBubbleSpeakSuit(PetEmotionManager.EmPetEmotionType type)
	{
		if (this.m_PetBubbleSpeakCfg == null)
		{
			return null;
		}
		if (this.m_PetBubbleSpeakCfg.bubble_speak_suits == null)
		{
			return null;
		}
		PetEmotionManager.CPetBubbleSpeakSuit speakSuit = null;
		for (int i = 0; i < this.m_PetBubbleSpeakCfg.bubble_speak_suits.Count; i++)
		{
			speakSuit = this.m_PetBubbleSpeakCfg.bubble_speak_suits[i];
			if (speakSuit == null)
			{
				continue;
			}
			if (speakSuit.type == (int)type)
			{
				return speakSuit;
			}
		}
		return null;
	}

	/// <summary>
	/// Content with a positive delay goes to the queue; anything else goes straight to BubbleSpeak,
	/// which applies its own weight and protection checks.
	/// </summary>
	private void TryBubbleSpeak(PetEmotionManager.CPetBubbleSpeakContent petBubbleSpeakContent, int weight)
	{
		if (petBubbleSpeakContent == null)
		{
			return;
		}
		if (petBubbleSpeakContent.delay > 0f)
		{
			this.AddDelayBubbleSpeakContent(petBubbleSpeakContent, petBubbleSpeakContent.delay, weight);
		}
		else
		{
			this.BubbleSpeak(petBubbleSpeakContent, weight);
		}
	}

	/// <summary>
	/// Picks one entry for the event. Most cases follow one pattern: an entry whose condition
	/// matches and that names the current pet returns at once, otherwise the last matching entry
	/// with an empty pet_sheetname is returned; entries naming other pets are ignored.
	/// </summary>
	private PetEmotionManager.CBubbleParamList GetBubbleParamData(List<PetEmotionManager.CBubbleParamList> list, PetEmotionManager.EmPetEmotionType type = PetEmotionManager.EmPetEmotionType.Normal, object param = null)
	{
		PetEntity myPetEntity = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
		if (myPetEntity == null)
		{
			return null;
		}
		if (list == null)
		{
			return null;
		}
		switch (type)
		{
		// These types carry no condition and only choose between the pet-specific and generic
		// entries.
		case PetEmotionManager.EmPetEmotionType.Normal:
		case PetEmotionManager.EmPetEmotionType.LoginOn:
		case PetEmotionManager.EmPetEmotionType.FinishMission:
		case PetEmotionManager.EmPetEmotionType.PetLevelUp:
		case PetEmotionManager.EmPetEmotionType.PetOnBattle:
		case PetEmotionManager.EmPetEmotionType.Marry:
			return this.GetSpecialPetParamList(list);
		case PetEmotionManager.EmPetEmotionType.FinishAchievement:
		{
			string achievementText = param as string;
			if (string.IsNullOrEmpty(achievementText))
			{
				return null;
			}
			int achievementId = -1;
			// A failed parse leaves 0, which matches nothing here because questid 0 entries are
			// taken by the first branch.
			int.TryParse(achievementText, out achievementId);
			PetEmotionManager.CBubbleParamList generalPetParam = null;
			PetEmotionManager.CBubbleParamList result = null;
			PetEmotionManager.CBubbleParamList achievementParam = null;
			for (int i = 0; i < list.Count; i++)
			{
				if (!(list[i] == null))
				{
					if (list[i].achievement_questid == 0)
					{
						if (string.IsNullOrEmpty(list[i].pet_sheetname))
						{
							result = list[i];
							continue;
						}
						if (list[i].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							generalPetParam = list[i];
							continue;
						}
					}
					else if (list[i].achievement_questid == achievementId)
					{
						if (list[i].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[i];
						}
						if (string.IsNullOrEmpty(list[i].pet_sheetname))
						{
							achievementParam = list[i];
						}
					}
				}
			}
			// Priority: exact quest for this pet, then exact quest for any pet, then questid 0 for
			// this pet, then questid 0 for any pet.
			if (achievementParam != null)
			{
				return achievementParam;
			}
			if (generalPetParam != null)
			{
				return generalPetParam;
			}
			return result;
		}
		case PetEmotionManager.EmPetEmotionType.PlayerLevelUp:
		{
			string levelText = param as string;
			if (string.IsNullOrEmpty(levelText))
			{
				return null;
			}
			int level = -1;
			// A parameter that fails to parse gives 0 and so matches entries whose player_level is
			// 0 or absent.
			int.TryParse(levelText, out level);
			PetEmotionManager.CBubbleParamList result2 = null;
			for (int j = 0; j < list.Count; j++)
			{
				if (!(list[j] == null))
				{
					if (list[j].player_level == level)
					{
						if (list[j].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[j];
						}
						if (string.IsNullOrEmpty(list[j].pet_sheetname))
						{
							result2 = list[j];
						}
					}
				}
			}
			return result2;
		}
		case PetEmotionManager.EmPetEmotionType.GetItem:
		{
			string itemIdText = param as string;
			uint itemId = 0u;
			// A null or unparsable parameter leaves itemId at 0 and relies on GetItemSheet
			// returning null for it.
			uint.TryParse(itemIdText, out itemId);
			T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemId);
			if (itemSheet == null || itemSheet.sheetID == null)
			{
				return null;
			}
			PetEmotionManager.CBubbleParamList itemParam = null;
			for (int k = 0; k < list.Count; k++)
			{
				if (!(list[k] == null))
				{
					if (list[k].item_sheetname == itemSheet.sheetID.Name)
					{
						if (list[k].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[k];
						}
						if (string.IsNullOrEmpty(list[k].pet_sheetname))
						{
							itemParam = list[k];
						}
					}
				}
			}
			// A match by item sheet name beats any match by item class.
			if (itemParam != null)
			{
				return itemParam;
			}
			// Falls back to matching the item's class with the same pet-first rule; itemParam is
			// null on entry to this loop.
			int itemClass = (int)itemSheet.ItemClass;
			for (int l = 0; l < list.Count; l++)
			{
				if (!(list[l] == null))
				{
					if (list[l].item_class == itemClass)
					{
						if (list[l].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[l];
						}
						if (string.IsNullOrEmpty(list[l].pet_sheetname))
						{
							itemParam = list[l];
						}
					}
				}
			}
			return itemParam;
		}
		case PetEmotionManager.EmPetEmotionType.Dead:
		{
			string deadText = param as string;
			if (string.IsNullOrEmpty(deadText))
			{
				return null;
			}
			int deadTimes = -1;
			int.TryParse(deadText, out deadTimes);
			// Death and kill counts must be positive and match exactly.
			if (deadTimes <= 0)
			{
				return null;
			}
			PetEmotionManager.CBubbleParamList deadParam = null;
			for (int m = 0; m < list.Count; m++)
			{
				if (!(list[m] == null))
				{
					if (list[m].dead_times == deadTimes)
					{
						if (list[m].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[m];
						}
						if (string.IsNullOrEmpty(list[m].pet_sheetname))
						{
							deadParam = list[m];
						}
					}
				}
			}
			return deadParam;
		}
		case PetEmotionManager.EmPetEmotionType.Kill:
		{
			string killText = param as string;
			if (string.IsNullOrEmpty(killText))
			{
				return null;
			}
			int killTimes = -1;
			int.TryParse(killText, out killTimes);
			if (killTimes <= 0)
			{
				return null;
			}
			PetEmotionManager.CBubbleParamList killParam = null;
			for (int n = 0; n < list.Count; n++)
			{
				if (!(list[n] == null))
				{
					if (list[n].kill_times == killTimes)
					{
						if (list[n].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[n];
						}
						if (string.IsNullOrEmpty(list[n].pet_sheetname))
						{
							killParam = list[n];
						}
					}
				}
			}
			return killParam;
		}
		case PetEmotionManager.EmPetEmotionType.Offline:
		{
			string offlineText = param as string;
			if (string.IsNullOrEmpty(offlineText))
			{
				return null;
			}
			int offlineDays = -1;
			int.TryParse(offlineText, out offlineDays);
			if (offlineDays <= 0)
			{
				return null;
			}
			PetEmotionManager.CBubbleParamList offlineParam = null;
			for (int o = 0; o < list.Count; o++)
			{
				if (!(list[o] == null))
				{
					// A threshold, not an exact match: with generic entries of 1, 3 and 7 days in
					// that order and 5 days offline, 1 and 3 qualify and the last, 3, wins. A
					// pet-specific entry returns the first qualifying one in list order.
					if (list[o].offline_days <= offlineDays)
					{
						if (list[o].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[o];
						}
						if (string.IsNullOrEmpty(list[o].pet_sheetname))
						{
							offlineParam = list[o];
						}
					}
				}
			}
			return offlineParam;
		}
		case PetEmotionManager.EmPetEmotionType.AddBattleScore:
		{
			string scoreText = param as string;
			if (string.IsNullOrEmpty(scoreText))
			{
				return null;
			}
			int scoreAdd = -1;
			int.TryParse(scoreText, out scoreAdd);
			if (scoreAdd <= 0)
			{
				return null;
			}
			PetEmotionManager.CBubbleParamList scoreParam = null;
			for (int p = 0; p < list.Count; p++)
			{
				if (!(list[p] == null))
				{
					// Same threshold rule as offline days, so list order decides which qualifying
					// entry is chosen.
					if (list[p].battle_score_add <= scoreAdd)
					{
						if (list[p].pet_sheetname == myPetEntity.GetEntitySheetName())
						{
							return list[p];
						}
						if (string.IsNullOrEmpty(list[p].pet_sheetname))
						{
							scoreParam = list[p];
						}
					}
				}
			}
			return scoreParam;
		}
		default:
			return null;
		}
	}

	/// <summary>
	/// A pet-specific entry wins and stops the scan; otherwise the last entry with an empty
	/// pet_sheetname is kept.
	/// </summary>
	private PetEmotionManager.CBubbleParamList GetSpecialPetParamList(List<PetEmotionManager.CBubbleParamList> list)
	{
		PetEntity myPetEntity = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
		if (myPetEntity == null)
		{
			return null;
		}
		if (list == null)
		{
			return null;
		}
		PetEmotionManager.CBubbleParamList paramList = null;
		for (int i = 0; i < list.Count; i++)
		{
			if (!(list[i] == null))
			{
				if (string.IsNullOrEmpty(list[i].pet_sheetname))
				{
					paramList = list[i];
				}
				else if (list[i].pet_sheetname == myPetEntity.GetEntitySheetName())
				{
					paramList = list[i];
					break;
				}
			}
		}
		return paramList;
	}

	private PetEmotionManager.CPetBubbleSpeakContent GetRandomBubbleSpeakContent(List<PetEmotionManager.CPetBubbleSpeakContent> bubbleContentList, int totalProbability)
	{
		if (bubbleContentList == null || totalProbability <= 0)
		{
			return null;
		}
		int accumulated = 0;
		// The int Random.Range excludes the maximum, giving 0..total-1. With weights 30, 50, 20
		// and a draw of 45, the running sum reaches 80 at the second item, which is returned.
		int randomValue = UnityEngine.Random.Range(0, totalProbability);
		PetEmotionManager.CPetBubbleSpeakContent speakContent = null;
		for (int i = 0; i < bubbleContentList.Count; i++)
		{
			speakContent = bubbleContentList[i];
			if (!(speakContent == null))
			{
				accumulated += speakContent.probability;
				if (randomValue < accumulated)
				{
					return speakContent;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Records absolute due time from now plus delay; the list keeps insertion order, not due
	/// order.
	/// </summary>
	private void AddDelayBubbleSpeakContent(PetEmotionManager.CPetBubbleSpeakContent petBubbleSpeakContent, float delay, int weight)
	{
		if (petBubbleSpeakContent == null)
		{
			return;
		}
		if (this.m_BubbleSpeakContentList == null)
		{
			this.m_BubbleSpeakContentList = new List<PetEmotionManager.CBubbleSpeakContentUnit>();
		}
		PetEmotionManager.CBubbleSpeakContentUnit contentUnit = new PetEmotionManager.CBubbleSpeakContentUnit();
		contentUnit.m_Time = Time.realtimeSinceStartup + delay;
		contentUnit.m_BubbleSpeakContent = petBubbleSpeakContent;
		contentUnit.m_Weight = weight;
		this.m_BubbleSpeakContentList.Add(contentUnit);
	}

	/// <summary>
	/// Shows content on the current pet unless it is outranked or the protection window is active.
	/// </summary>
	private void BubbleSpeak(PetEmotionManager.CPetBubbleSpeakContent petBubbleSpeakContent, int weight = 0)
	{
		if (petBubbleSpeakContent == null)
		{
			return;
		}
		PetEntity myPetEntity = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
		if (myPetEntity == null)
		{
			return;
		}
		if (BubbleSpeakPanel.Instance != null)
		{
			List<UIBubbleChat> curPetBubbleList = BubbleSpeakPanel.Instance.GetCurPetBubbleList(myPetEntity.GetSlot());
			if (curPetBubbleList != null)
			{
				for (int i = 0; i < curPetBubbleList.Count; i++)
				{
					if(curPetBubbleList[i] != null)
					{
						// Strictly greater, so a visible bubble of equal weight does not block the
						// new one.
						if (curPetBubbleList[i].Weight > weight)
						{
							return;
						}
					}
				}
			}
		}
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		if (this.m_ProtectedTime > realtimeSinceStartup)
		{
			// Requeues for the remaining protected seconds rather than dropping the content.
			this.AddDelayBubbleSpeakContent(petBubbleSpeakContent, this.m_ProtectedTime - realtimeSinceStartup, weight);
			return;
		}
		this.m_ProtectedTime = realtimeSinceStartup;
		Singleton<CBubbleSpeakManager>.GetInstance().ShowBubbleChat(myPetEntity, petBubbleSpeakContent.content, weight);
	}
}
