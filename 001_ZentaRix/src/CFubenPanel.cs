/*
 * Drives the dungeon panel: a chapter list on one side, a list of the selected chapter's areas on
 * the other, a star-reward chest, the energy bar and two tabs that switch between the Normal and
 * Elite dungeon groups. Awake looks up the widgets and registers four client event handlers, and
 * OnRemove unregisters the same four. OnShow picks the group type, fills the energy bar and
 * rebuilds the chapter list from DungeonManager. The area list is rebuilt only when
 * GERefreshMapList fires, from the current chapter held by CRegionMapManager, and that rebuild
 * ends by refreshing the chest. The tracking fields on DungeonManager decide where each list
 * scrolls, and OnClose sets them back to -1.
 */
using UnityEngine;
using GameMessage.Public;
using FenteDex;
using ProtoTable;
using Common;
using System.Collections.Generic;

public class CFubenPanel : GameUIPanelBase
{
	/// <summary>
	/// Static, so other code can read it without a panel reference. OnShow sets it to true, and
	/// PlushTemListView reads it when deciding whether to show the tracking notice.
	/// </summary>
	public static bool mIsOnShow = false;
	/// <summary>
	/// Holds one item per chapter unlocked so far in the current group.
	/// </summary>
	private UIListView mChpterList = null;

	private UILabel mRegionName = null;				// 区域名(如：简单战斗)
	private UILabel mRegionNameInfo = null;			// 区域化名(如：火之城)
	private UILabel mStarNum = null;				// 总星数
	private UISlider mBar = null;					// 体力条
	private UILabel mBarNum = null;					// 体力条文本
	private ExUITab mCommonBtn = null;				// “简单战斗”
	private ExUITab mEliteBtn = null;				// “困难战斗”

	/// <summary>
	/// Holds the areas of the chapter picked in the chapter list.
	/// </summary>
	private UIListView mRegionList = null;

	/// <summary>
	/// The chapter last read from CRegionMapManager.GetCurChapter. The area list, the chest state,
	/// the chapter item refresh and the chest click all share it.
	/// </summary>
	private CRegionChapterDetail tempGroup = null;

	private UISlicedSprite m_AvatarSprite = null;		// BOSS模型
	private UIDynamicEffect meffect = null;				// 界面特效
	private UISprite m_BoxSprite = null;				// 宝箱图片
	private UIButton mBoxbtn = null;					// 宝箱按钮
	private UIDynamicEffect mDynamicEffect = null;		// 宝箱特效
	private GameObject mCommonDot = null;				// 简单战斗红点
	private GameObject mEliteDot = null;				// 困难战斗红点

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (null != window)
		{
			// 设置模型
			m_AvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(window, "Show/Renwuguadian");
			// Registers the model sprite under the key "fuben_panel", the same name OnClickClose
			// uses to close this window.
			Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "fuben_panel", true);
		}

		// 关闭按钮
		UIButton btnClose = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
		if (null != btnClose)
		{
			EventDelegate.Set(btnClose.onClick, OnClickClose);
		}

		// 获取左边的下拉框
		GameObject chapterListWnd = ObjectCommon.GetChild(gameObject, "bAnchor/window", false);
		if (null == chapterListWnd)
		{
			// Each missing anchor ends setup early and leaves every later field null, so the four
			// event handlers at the end of Awake never get registered. Every other method
			// null-checks its widgets for this reason.
			return;
		}
		// 左箭头
		UIButton leftBtn = ObjectCommon.GetChildUIButton(chapterListWnd, "btn_l");
		if (null != leftBtn)
		{
			EventDelegate.Set(leftBtn.onClick, OnClickLeft);
		}
		// 右箭头
		UIButton rightBtn = ObjectCommon.GetChildUIButton(chapterListWnd, "btn_r");
		if (null != rightBtn)
		{
			EventDelegate.Set(rightBtn.onClick, OnClickRight);
		}
		mChpterList = ObjectCommon.GetChildComponent<UIListView>(chapterListWnd, "list1/ListView");

		// 获取当前区域的相关信息
		GameObject tliWnd = ObjectCommon.GetChild(gameObject, "tlAnchor/window", false);
		if (null == tliWnd)
		{
			return;
		}
		// 添加体力按钮
		UIButton addBtn = ObjectCommon.GetChildUIButton(tliWnd, "btn_+");
		if (null != addBtn)
		{
			EventDelegate.Set(addBtn.onClick, OnClickAddPower);
		}
		// 区域名称(如：简单战斗)
		mRegionName = ObjectCommon.GetChildUILabel(tliWnd, "l1");
		// 区域化名(如：火之城)
		mRegionNameInfo = ObjectCommon.GetChildUILabel(tliWnd, "l3");
		// 总星级
		mStarNum = ObjectCommon.GetChildUILabel(tliWnd, "l2");
		// 添加宝箱按钮
		mBoxbtn = ObjectCommon.GetChildUIButton(tliWnd, "ss3");
		if (null != mBoxbtn)
		{
			mDynamicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(mBoxbtn.gameObject, "effect");
			// 查看奖励
			EventDelegate.Set(mBoxbtn.onClick, OnBoxTab);
		}
		m_BoxSprite = ObjectCommon.GetChildUISprite(tliWnd, "ss3");
		// 获取体力条
		mBar = ObjectCommon.GetChildComponent<UISlider>(tliWnd, "bar");
		mBarNum = ObjectCommon.GetChildUILabel(tliWnd, "bar/l");

		// 左侧选择按钮
		GameObject leftSelectBtn = ObjectCommon.GetChild(gameObject, "blAnchor/window", false);
		if (null == leftSelectBtn)
		{
			return;
		}
		mCommonBtn = ObjectCommon.GetChildExUITab(leftSelectBtn, "btn1");
		if (null != mCommonBtn)
		{
			mCommonBtn.OnClickHandler = OnClickCommon;
			mCommonDot = ObjectCommon.GetChild(mCommonBtn.gameObject, "dot", false);
			if (null != mCommonDot)
			{
				mCommonDot.SetActive(false);	// 获取活动红点
			}
		}
		mEliteBtn = ObjectCommon.GetChildExUITab(leftSelectBtn, "btn2");
		if (null != mEliteBtn)
		{
			mEliteBtn.OnClickHandler = OnClickElite;
			mEliteDot = ObjectCommon.GetChild(mEliteBtn.gameObject, "dot", false);
			if (null != mEliteDot)
			{
				mEliteDot.SetActive(false);	// 获取活动红点
			}
		}

		// 获取右边列表窗口
		GameObject regionListWnd = ObjectCommon.GetChild(gameObject, "rAnchor/window", false);
		if (null == regionListWnd)
		{
			return;
		}
		// 获取区域列表
		mRegionList = ObjectCommon.GetChildComponent<UIListView>(regionListWnd, "list/ListView");

		// 特效脚本
		meffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(window, "Show/fight");
		// These registrations pair one-to-one with the removals in OnRemove. They must use the
		// same method groups so that the removals match.
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEnergyChanged, OnEnergyChanged);
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshMapList, PlushTemListView);
		// 添加刷新宝箱的事件
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshRegionBox, IntBoxState);
		// 添加获取宝箱的事件
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshRegionBoxEx, IntBoxStateEx);
	}

	public override void OnShow(object showParam = null)
	{
		if (meffect != null)
		{
			meffect.OnPlay();
		}

		mIsOnShow = true;
		Singleton<AudioManager>.GetInstance().ChangeSceneMusic(xyjClient.Setting.mBattleUIBgMusic);

		// 刷新左下方控制按键
		TDungeonGroupType type = TDungeonGroupType.Unknow;
		// The only show parameter accepted is a list holding exactly one enum name, for example
		// ["Elite"]. Anything else leaves the type at Unknow, and the manager keeps the group type
		// it already had.
		List<string> param1 = showParam as List<string>;
		if (param1 != null)
		{
			// 解析外部传入参数
			if (param1.Count == 1)
			{
				try
				{
					type = (TDungeonGroupType)System.Enum.Parse(typeof(TDungeonGroupType), param1[0]);
				}
				catch (System.Exception e)
				{
					// A name that does not parse is only logged. The type stays Unknow, so the
					// panel opens on the previously set group.
					DebugLog.LogException(e.Message);
				}
			}

			param1 = null;
		}
		if (type != TDungeonGroupType.Unknow)
		{
			DungeonManager.GetInstance().SetDungeonGroupType(type);
		}

		// Called directly with a null event to fill the energy bar on open. The handler never
		// reads the event.
		OnEnergyChanged(null);
		// 刷新副本区域列表
		PlushUIListView();

		// Normal selects the common tab. Every other group type selects the elite tab.
		if (DungeonManager.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Normal)
		{
			if (mCommonBtn != null)
			{
				mCommonBtn.pressed = true;
			}
		}

		else
		{
			if (mEliteBtn != null)
			{
				mEliteBtn.pressed = true;
			}
		}

		if (null != mCommonDot)
		{
			mCommonDot.SetActive(CRegionMapManager.GetInstance().GetCommonAwardCount() > 0 ? true : false); // 刷新活动红点
		}
		if (null != mEliteDot)
		{
			mEliteDot.SetActive(CRegionMapManager.GetInstance().GetEliteAwardCount() > 0 ? true : false); // 刷新活动红点
		}
	}

	public override void OnClose()
	{
		Singleton<AvatarManager>.GetInstance().ClearNpc();
		// 关闭副本界面 清除副本追踪和区域追踪
		DungeonManager.GetInstance().TrakingList = -1;
		// -1 means "no tracking" to both list builders. After a close, the next open scrolls by
		// the current chapter instead of a tracked target.
		DungeonManager.GetInstance().TrakingIndex = -1;
		// 已经关闭追踪
		DungeonManager.GetInstance().mIsTrack = false;
	}

	public override void OnRemove()
	{
		m_AvatarSprite = null;
		mChpterList = null;
		mRegionName = null;
		mRegionNameInfo = null;
		mStarNum = null;
		mBar = null;
		mBarNum = null;
		mCommonBtn = null;
		mEliteBtn = null;
		mRegionList = null;
		tempGroup = null;
		m_BoxSprite = null;
		meffect = null;
		mBoxbtn = null;
		mDynamicEffect = null;
		mCommonDot = null;
		mEliteDot = null;

		// Removes the four handlers registered in Awake, so a removed panel gets no further
		// events.
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEnergyChanged, OnEnergyChanged);
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshMapList, PlushTemListView);
		// 移除刷新宝箱的事件
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshRegionBox, IntBoxState);
		// 移除获取宝箱的事件
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshRegionBoxEx, IntBoxStateEx);
	}

	void PlushUIListView()
	{
		if (null == mChpterList)
		{
			return;
		}
		// Cleared before the null check so the list never shows the previous group's chapters.
		mChpterList.Clear();

		List<CRegionChapterDetail> list = DungeonManager.GetInstance().GetRegionListbyType(DungeonManager.GetInstance().GetDungeonGroupType());
		if (null == list)
		{
			mChpterList.Clear();
			return;
		}

		// 通过刷新顺序的方式来实现列表数据下拉刷新
		DungeonManager.GetInstance().GetCurChapterIndex();
		// The item count is the current chapter index plus one. For example, index 2 gives three
		// items, chapters 0 to 2.
		mChpterList.AddItem<UIChpterItem>(DungeonManager.GetInstance().mCurChapterIndex + 1); 

		// 实现打开到当前最大章节
		if (DungeonManager.GetInstance().TrakingList != -1)
		{
			// A tracked chapter above 5 scrolls to the end and anything lower scrolls to the
			// start. For example, 6 goes to the end and 5 to the start. Without tracking, the
			// current chapter index is used the same way.
			if (DungeonManager.GetInstance().TrakingList > 5)
			{
				mChpterList.MoveToEnd(true);
			}
			else
			{
				mChpterList.MoveToStart(true);
			}
		}
		else
		{
			if (DungeonManager.GetInstance().mCurChapterIndex > 5)
			{
				mChpterList.MoveToEnd(true);
			}
			else
			{
				mChpterList.MoveToStart(true);
			}
		}
	}

	// 刷新列表中一个区域数据
	void PlushTemListView(ClientEvent eve)
	{
		if (null == mRegionList)
		{
			return;
		}
		mRegionList.Clear();

		tempGroup = CRegionMapManager.GetInstance().GetCurChapter();
		if (tempGroup == null || tempGroup.RegionDetailList == null)
		{
			mRegionList.Clear();
			return;
		}

		// 如果是追踪功能 判断等级不够的情况下 追踪到没有开的章节
		int chapterIndex = 0;
		int chapterIndex1 = 0;
		// GetOpenChapter is called only when the chapter's RegionMapType does not line up with the
		// active group: type 0 while Elite is active, or type 1 while Normal is active.
		if (tempGroup.StaticSheet.RegionMapType == 0 && DungeonManager.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Elite)
		{
			CRegionMapManager.GetInstance().GetOpenChapter(TDungeonGroupType.Elite, ref chapterIndex, ref chapterIndex1);
		}
		if (tempGroup.StaticSheet.RegionMapType == 1 && DungeonManager.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Normal)
		{
			CRegionMapManager.GetInstance().GetOpenChapter(TDungeonGroupType.Normal, ref chapterIndex, ref chapterIndex1);
		}


		// 获取区域数目
		int AreaCount = 0;
		// A chapter earlier than the current one shows all its areas. Otherwise the list shows the
		// areas that have at least one star plus the next one to play. For example, 8 areas with 3
		// starred gives 4 items, and all 8 starred gives 8.
		if (DungeonManager.GetInstance().mCurSelectChapterIndex < DungeonManager.GetInstance().mCurChapterIndex)
		{
			AreaCount = tempGroup.RegionDetailList.Count;
		}
		// 获取解锁区域数目
		else
		{
			for (int i = 0; i < tempGroup.RegionDetailList.Count; i++)
			{
				if (tempGroup.RegionDetailList[i] == null)
				{
					continue;
				}
				if (tempGroup.RegionDetailList[i].GetScoreStar() > 0)
					AreaCount++;
			}

			// 如果区域没有全部通关，区域数要+1
			if (AreaCount < tempGroup.RegionDetailList.Count)
			{
				// 加上关卡
				AreaCount++;
			}
		}

		tempGroup = CRegionMapManager.GetInstance().GetCurChapter();
		if (null != mRegionName)
		{
			// 章节名(如：简单战斗)
			mRegionName.text = string.Format("[b]{0}[/b]", CRegionMapManager.GetInstance().GetChapterStr(tempGroup.StaticSheet.RegionMapId));
		}
		if (null != mRegionNameInfo)
		{
			// 章节化名(如：火之城)
			mRegionNameInfo.text = CRegionMapManager.GetInstance().GetChapterInfoStr(tempGroup.StaticSheet.RegionMapId);
		}
		if (null != mStarNum)
		{
			// 星级
			mStarNum.text = string.Format("{0}/{1}", CRegionMapManager.GetInstance().mCurStar.ToString(), CRegionMapManager.GetInstance().mCurAllStar.ToString());
		}
		// 章节BOSS名称
		string nameBoss = CRegionMapManager.GetInstance().GetBossStr(tempGroup.StaticSheet.RegionMapId);
		Singleton<AvatarManager>.GetInstance().CreateNpcAvatarbyName(m_AvatarSprite, nameBoss, CameraRender.ERenderTargetType.EFullRenderTarget, false, ESlotType.NpcAvatar);
		if (null != m_AvatarSprite)
		{
			m_AvatarSprite.depth = 0;
		}
		CRegionMapManager.GetInstance().SetCurChapter(tempGroup);

		// 如果是追踪功能 判断等级不够的情况下 追踪到没有开的章节
		if ((mIsOnShow && DungeonManager.GetInstance().TrakingList != -1 && DungeonManager.GetInstance().TrakingList != DungeonManager.GetInstance().mCurSelectChapterIndex) ||
			(DungeonManager.GetInstance().TrakingList == DungeonManager.GetInstance().mCurSelectChapterIndex && (AreaCount - 1) < DungeonManager.GetInstance().TrakingIndex &&
			!string.IsNullOrEmpty(DungeonManager.GetInstance().TrakingDungeonName)))
		{
			string notice = Singleton<StrMgrEx>.GetInstance().GetStr("Open_Battleinfo_Level_Not_Enough", DungeonManager.GetInstance().TrakingDungeonName);
			MessageCodeMgr.GetInstance().ShowClauseText(notice, string.Empty);

			// The tracked name is cleared after showing, so the second case cannot fire again
			// until a new name is set.
			DungeonManager.GetInstance().TrakingDungeonName = string.Empty;
		}

		mRegionList.AddItem<UIRegionItem>(AreaCount);

		// 实现打开到当前最大章节
		if (null != mRegionList)
		{
			// A tracked area above 5 scrolls to the end, otherwise to the start. Without tracking,
			// 7 or more areas scroll to the end and fewer leave the scroll position alone.
			if (DungeonManager.GetInstance().TrakingIndex != -1)
			{
				if (DungeonManager.GetInstance().TrakingIndex > 5)
				{
					mRegionList.MoveToEnd(true);
				}
				else
				{
					mRegionList.MoveToStart(true);
				}
			}
			else
			{
				if (AreaCount >= 7)
				{
					mRegionList.MoveToEnd(true);
				}
			}
		}

		// Called directly so the chest matches the chapter just loaded.
		IntBoxState(null);
	}
	// 点击关闭按钮
	void OnClickClose()
	{
		DungeonManager.GetInstance().mIsOpenRegionOp = false;
		// Closes this panel and the battle info panel. It then swaps the battle UI music that
		// OnShow started back to the music of the current map.
		GameUIManager.instance.CloseWindowToRollback("fuben_panel");
		GameUIManager.instance.CloseWindowToRollback("battle_info_panel");
		Singleton<AudioManager>.GetInstance().PlayMusic(Singleton<GameClient>.GetInstance().MapID, AssetPRI.DownloadPRI_Common);
	}

	// 刷新宝箱状态
	// 根据是否获取奖励
	void IntBoxState(ClientEvent eve)
	{
		//区域奖励是否领取
		tempGroup = CRegionMapManager.GetInstance().GetCurChapter();
		if (tempGroup == null || tempGroup.RegionDetailList == null)
		{
			return;
		}

		bool isBoxTake = CRegionMapManager.GetInstance().IsRegionChest(tempGroup.RegionMapSheetId);
		// True once the current stars reach the chapter's total. For example, 24/24 gives true and
		// 23/24 gives false.
		bool isBoxget = (CRegionMapManager.GetInstance().mCurStar < CRegionMapManager.GetInstance().mCurAllStar) ? false : true;
		// When IsRegionChest is true, every button state shows the "boxkai" sprite. Otherwise
		// every state shows "box".
		if (isBoxTake)
		{
			if (m_BoxSprite != null && mBoxbtn != null)
			{
				m_BoxSprite.spriteName = "boxkai";
				mBoxbtn.normalSprite = "boxkai";
				mBoxbtn.hoverSprite = "boxkai";
				mBoxbtn.pressedSprite = "boxkai";
				mBoxbtn.disabledSprite = "boxkai";
			}
		}
		else
		{
			if (m_BoxSprite != null && mBoxbtn != null)
			{
				m_BoxSprite.spriteName = "box";
				mBoxbtn.normalSprite = "box";
				mBoxbtn.hoverSprite = "box";
				mBoxbtn.pressedSprite = "box";
				mBoxbtn.disabledSprite = "box";
			}
		}

		if (mDynamicEffect != null)
		{
			// 播放宝箱特效
			mDynamicEffect.transform.localScale = new Vector3(360,360,360);
			// The effect is visible only when all stars are earned and IsRegionChest returned
			// false.
			mDynamicEffect.gameObject.SetActive( isBoxget && !isBoxTake);
			mDynamicEffect.OnPlay();
		}

		// The shared reward list is emptied after every chest refresh.
		if (CRegionMapManager.GetInstance().rewardList != null)
		{
			CRegionMapManager.GetInstance().rewardList.Clear();
		}
	}

	void IntBoxStateEx(ClientEvent eve)
	{
		// Relies on tempGroup being set by an earlier area list rebuild or chest refresh.
		if(tempGroup == null)
		{
			return;
		}

		List<CRegionChapterDetail> list = DungeonManager.GetInstance().GetRegionListbyType(DungeonManager.GetInstance().GetDungeonGroupType());
		if ( null == list )
		{
			return;
		}
		int nSelectIndex = 0;
		// Finds tempGroup's position in the active group's chapter list by RegionMapSheetId. If no
		// chapter matches, nSelectIndex stays 0 and item 0 is refreshed.
		for ( int i = 0; i < list.Count; ++i )
		{
			if ( null == list[i] )
			{
				continue;
			}
			if ( list[i].RegionMapSheetId == tempGroup.RegionMapSheetId )
			{
				nSelectIndex = i;
				break;
			}
		}

		// 用于更新章节宝箱
		if (null != mChpterList)
		{
			mChpterList.ChangeItem( nSelectIndex); 
		}

		// Both tab dots are recomputed here, after a chest is claimed, and in OnShow.
		if (null != mCommonDot)
		{
			mCommonDot.SetActive(CRegionMapManager.GetInstance().GetCommonAwardCount() > 0 ? true : false); // 刷新活动红点
		}
		if (null != mEliteDot)
		{
			mEliteDot.SetActive(CRegionMapManager.GetInstance().GetEliteAwardCount() > 0 ? true : false); // 刷新活动红点
		}
	}

	// 章节栏左箭头
	void OnClickLeft()
	{
		// Nothing happens on the first chapter. Otherwise the previous item's own click handler
		// runs, so the arrow selects a chapter the same way a tap on the item does.
		if (null == mChpterList || DungeonManager.GetInstance().mCurSelectChapterIndex == 0)
		{
			return;
		}
		int next = DungeonManager.GetInstance().mCurSelectChapterIndex;
		--next;
		// GetInstance can return null for an item that has no instance, and the arrow then does
		// nothing.
		UIChpterItem item = mChpterList.GetInstance<UIChpterItem>(next);
		if (null == item)
		{
			return;
		}
		item.OnClickChapter();
	}

	// 章节栏右箭头
	void OnClickRight()
	{
		// The selected index is checked against the list's dataCount before stepping to the next
		// item.
		if (null == mChpterList || DungeonManager.GetInstance().mCurSelectChapterIndex >= mChpterList.dataCount)
		{
			return;
		}
		int last = DungeonManager.GetInstance().mCurSelectChapterIndex;
		++last;
		UIChpterItem item = mChpterList.GetInstance<UIChpterItem>(last);
		if (null == item)
		{
			return;
		}
		item.OnClickChapter();
	}

	// 点击宝箱查看星级奖励
	void OnBoxTab()
	{
		// The parameters sent are "0", the chapter's sheet id, and then "1" if stars are still
		// missing or "0" if all are earned. For example, 23/24 stars gives ["0", id, "1"].
		List<string> param = new List<string>();
		param.Add("0");
		param.Add(tempGroup.RegionMapSheetId.ToString());

		if (CRegionMapManager.GetInstance().mCurStar < CRegionMapManager.GetInstance().mCurAllStar)
		{
			param.Add("1");
		}
		else
		{
			param.Add("0");
		}
		GameUIManager.instance.ShowWindow("star_award_panel", true, param);
	}

	// 点击增加体力
	void OnClickAddPower()
	{
		WelfareManager.GetInstance().OnEnergyItemCheck();
	}

	// 打开普通战斗
	void OnClickCommon(ExUIWidget sender)
	{
		DungeonManager.GetInstance().SetDungeonGroupType(TDungeonGroupType.Normal);
		// Called before PlushUIListView, which reads mCurChapterIndex for the new group.
		DungeonManager.GetInstance().GetCurChapterIndex();
		PlushUIListView();
	}

	// 打开精英战斗
	void OnClickElite(ExUIWidget sender)
	{
		DungeonManager.GetInstance().SetDungeonGroupType(TDungeonGroupType.Elite);
		DungeonManager.GetInstance().GetCurChapterIndex();
		PlushUIListView();
	}

	void OnEnergyChanged(ClientEvent eve)
	{
		UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
		if (null == user)
		{
			return;
		}
		if (null != mBarNum)
		{
			// 设置体力数值
			mBarNum.text = string.Format("{0}/{1}", user.GetEnergy(), user.GetMaxEnergy());
		}
		if (null != mBar)
		{
			// 刷新体力进度条
			float p = (float)user.GetEnergy() / (float)user.GetMaxEnergy();
			mBar.value = p;
		}

        // Raises GERefreshPower after the bar is updated, including on the direct call made from
        // OnShow.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshPower);
	}
}
