/*
 * Drives the fashion wing training screen. On show it subscribes to two client events, asks the
 * wing manager for training info and resets the UI: the window appears if that request returns
 * true, otherwise a tips object does. A training refresh event brings stage info, the wing's
 * inventory slot and an upgrade flag. RefreshPanel turns these into the progress bar, cost item,
 * button label, effects, avatar and the current and next stage attribute columns, then restarts a
 * countdown whose expiry hides the change markers on the current column. A select-stage event
 * overwrites only the next-stage column and the avatar.
 */
using UnityEngine;
using System.Collections.Generic;
using GameChat;
using DalrotecTranslation;
using ZentaRix;
using Common;
using T3Sheets;
using FenteDex;
using INVENTORY;

public class CFashionWingTrainingPanel : TempPanelBase
{
	/// <summary>
	/// Number of attribute rows per column; Awake looks up children "Attr1" through "Attr6" under
	/// each of the two DevelopAttr groups.
	/// </summary>
	const int MAXITEMCOUNT = 6;
	private UILabel m_CurName = null;
	private UILabel m_NxtName = null;
	private UILabel m_CurShowName = null;
	private UILabel m_CurApppearance = null;
	private UIButton m_Help = null;
	private UIButton m_Collect = null;
	private UIButton m_Training = null;
	private UIGameItemEx2 m_UseItem = null;
	private UISlider m_Progress = null;
	private UILabel m_ProgressLab = null;
	private GameObject m_Tips = null;
	private UIButton m_DownBtn = null;
	private UIListView m_DownList = null;
	private UISprite m_DownListBg = null;
	private GameObject m_Window = null;
	private GameObject m_RightTips = null;
	private UILabel m_TrainBtnLab = null;
	private UIDynamicEffect m_BarEffect = null;
	private UIDynamicEffect m_AvatarEffect = null;
	private UIDynamicEffect m_AvatarEffect1 = null;
	private UIDynamicEffect m_UpgradeEffect = null;
	private GameObject m_TrainObject = null;
	private UIPlayTween m_Tween = null;
	private UILabel m_ExpLab = null;
	private UIButton m_BlankBtn = null;
	private UISlicedSprite m_AvatarSprite = null;

	/// <summary>
	/// Rows for the current stage (DevelopAttr1) and the next stage (DevelopAttr2), added in child
	/// order so that row i shows the i-th property passed to SetProperty. OnRemove sets both to
	/// null, which is why later methods null-check them.
	/// </summary>
	private List<WingAttributeItem> m_CurWingAttriList = new List<WingAttributeItem>();
	private List<WingAttributeItem> m_NxtWingAttriList = new List<WingAttributeItem>();

	/// <summary>
	/// Stays true until the first valid training refresh after opening; while true, ShowEffect
	/// returns at once so opening the panel plays no effects. OnClose sets it back to true.
	/// </summary>
	private bool m_FirstShow = true;

	/// <summary>
	/// Handle of the countdown registered at the end of RefreshPanel; the old one is cancelled
	/// before a new one is registered, and again in OnRemove.
	/// </summary>
	private CountDownManager.CountDonwRegisterInfo m_CountDownInfo = null;

	/// <summary>
	/// mEveListen records whether the two handlers are registered, so repeated calls neither add
	/// nor remove them twice. mShowList tracks the stage dropdown and is flipped by the down
	/// button, the blank button and a stage-select refresh.
	/// </summary>
	bool mEveListen;
	bool mShowList;
	/// <summary>
	/// Returns early when the requested state equals the current one, keeping add and remove calls
	/// paired.
	/// </summary>
	void SetEventListener(bool bListen)
	{
		if (bListen == mEveListen)
		{
			return;
		}

		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWingTrainingRefresh, OnWingTrainingRefresh);
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWingSelectStageRefresh, OnWingSelectStageRefresh);
			mEveListen = true;
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWingTrainingRefresh, OnWingTrainingRefresh);
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWingSelectStageRefresh, OnWingSelectStageRefresh);
			mEveListen = false;
		}
	}

	void Awake()
	{
		m_Window = ObjectCommon.GetChild(gameObject, "window");
		// Runs i from 1 to MAXITEMCOUNT to build paths such as "Attr1"; GetComponentAddIfNotExist
		// attaches a WingAttributeItem to a child that lacks one.
		for (int i = 1; i <= MAXITEMCOUNT; ++i)
		{
			GameObject attrCurWing = ObjectCommon.GetChild(m_Window, "DevelopAttr/DevelopAttr1/Attr" + i);
			WingAttributeItem currAttributeItem = ObjectCommon.GetComponentAddIfNotExist<WingAttributeItem>(attrCurWing);
			if (currAttributeItem != null && m_CurWingAttriList != null)
			{
				m_CurWingAttriList.Add(currAttributeItem);
			}

			GameObject attrNxtWing = ObjectCommon.GetChild(m_Window, "DevelopAttr/DevelopAttr2/Attr" + i);
			WingAttributeItem nxtAttributeItem = ObjectCommon.GetComponentAddIfNotExist<WingAttributeItem>(attrNxtWing);
			if (nxtAttributeItem != null && m_NxtWingAttriList != null)
			{
				m_NxtWingAttriList.Add(nxtAttributeItem);
			}
		}

		m_CurName = ObjectCommon.GetChildUILabel(m_Window, "DevelopAttr/DevelopAttr1/jieshu");
		m_NxtName = ObjectCommon.GetChildUILabel(m_Window, "DevelopAttr/DevelopAttr2/jieshu");
		m_CurApppearance = ObjectCommon.GetChildUILabel(m_Window, "show/waixing");
		m_CurShowName = ObjectCommon.GetChildUILabel(m_Window, "show/name");

		m_Help = ObjectCommon.GetChildUIButton(gameObject, "b_help");
		if(m_Help != null)
		{
			EventDelegate.Set(m_Help.onClick,OnClickHelpBtn);
		}
		
		m_Collect = ObjectCommon.GetChildUIButton(gameObject, "Btn2");
		if(m_Collect != null)
		{
			EventDelegate.Set(m_Collect.onClick, OnClickCollectBtn);
		}
		
		m_Training = ObjectCommon.GetChildUIButton(m_Window, "peiyang/Btn1");
		if (m_Training != null)
		{
			EventDelegate.Set(m_Training.onClick, OnClickTrainingBtn);
		}

		m_TrainBtnLab = ObjectCommon.GetChildUILabel(m_Window, "peiyang/Btn1/l1");

		GameObject obj = ObjectCommon.GetChild(m_Window, "peiyang/it_cost");
		m_UseItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(obj);

		m_Progress = ObjectCommon.GetChildUISlider(m_Window, "peiyang/Bar");
		m_ProgressLab = ObjectCommon.GetChildUILabel(m_Window, "peiyang/Bar/Label");
		m_Tips = ObjectCommon.GetChild(gameObject, "Tips");

		m_DownList = ObjectCommon.GetChildUIListView(m_Window, "DevelopAttr/DevelopAttr2/yulan/ListView");
		m_DownListBg = ObjectCommon.GetChildUISprite(m_Window, "DevelopAttr/DevelopAttr2/yulan/bg");
		m_DownBtn = ObjectCommon.GetChildUIButton(m_Window, "DevelopAttr/DevelopAttr2/yulan/btn");
		m_BlankBtn = ObjectCommon.GetChildUIButton(m_Window, "DevelopAttr/DevelopAttr2/yulan/bg/pengzhuang");
		if (m_BlankBtn != null)
		{
			EventDelegate.Set(m_BlankBtn.onClick, OnClickBlankBtn);
		}
		if (m_DownBtn != null)
		{
			EventDelegate.Set(m_DownBtn.onClick, OnClickDownBtn);
		}

		m_RightTips = ObjectCommon.GetChild(m_Window, "Tips3");

		m_AvatarSprite = ObjectCommon.GetChildUISlicedSprite(m_Window, "show/Renwuguadian");
		// The sprite is registered once here; OnShow creates the avatar on it and OnClose clears
		// the character.
		Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);

		m_AvatarEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_Window, "show/Renwuguadian/effect");
		// Every effect starts hidden; ShowEffect activates and replays them after a training
		// refresh.
		if (m_AvatarEffect != null)
		{
			NGUITools.SetActiveSelf(m_AvatarEffect.gameObject, false);
		}
		m_AvatarEffect1 = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_Window, "show/Renwuguadian/effect2");
		if (m_AvatarEffect1 != null)
		{
			NGUITools.SetActiveSelf(m_AvatarEffect1.gameObject, false);
		}
		m_BarEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_Window, "peiyang/Bar/effect");
		if (m_BarEffect != null)
		{
			NGUITools.SetActiveSelf(m_BarEffect.gameObject, false);
		}
		m_UpgradeEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_Window, "effect");
		if (m_UpgradeEffect != null)
		{
			NGUITools.SetActiveSelf(m_UpgradeEffect.gameObject, false);
		}

		m_TrainObject = ObjectCommon.GetChild(m_Window, "peiyang");
		m_Tween = ObjectCommon.GetChildComponent<UIPlayTween>(m_TrainObject, "ChangeNum");
		// The "+N" tween object stays hidden until ShowEffect shows it for a positive diff_star.
		if (m_Tween != null)
		{
			NGUITools.SetActiveSelf(m_Tween.gameObject, false);
		}
		m_ExpLab = ObjectCommon.GetChildUILabel(m_TrainObject, "ChangeNum");
	}

	public override void OnShow(object showParam = null)
	{
		// Handlers are added before the info request so refresh events raised for it reach this
		// panel.
		SetEventListener(true);

		Singleton<AvatarManager>.GetInstance().CreateAvatar(m_AvatarSprite);

		bool hasWing = Singleton<CFashionWingManager>.GetInstance().RequestTrainningInfo();

		// InitPanel blanks labels and attribute rows before any refresh data arrives.
		InitPanel(hasWing);
	}

	/// <summary>
	/// Resetting mShowList and m_FirstShow makes the next opening start with the dropdown closed
	/// and without effects on the first refresh.
	/// </summary>
	public override void OnClose()
	{
		Singleton<AvatarManager>.GetInstance().ClearCharacter();
		SetEventListener(false);

		mShowList = false;
		m_FirstShow = true;
	}

	/// <summary>
	/// Each attribute row and the cost item are cleared before references are dropped. The lists
	/// become null, and the countdown is cancelled so OnTimeUp is not triggered by it afterwards.
	/// </summary>
	public override void OnRemove()
	{
		if (m_CurWingAttriList != null)
		{
			for (int i = 0; i < m_CurWingAttriList.Count; ++i)
			{
				WingAttributeItem wingAttriItem = m_CurWingAttriList[i];
				if (wingAttriItem == null)
				{
					continue;
				}

				wingAttriItem.Clear();
			}

			m_CurWingAttriList = null;
		}

		if (m_NxtWingAttriList != null)
		{
			for (int i = 0; i < m_NxtWingAttriList.Count; ++i)
			{
				WingAttributeItem wingAttriItem = m_NxtWingAttriList[i];
				if (wingAttriItem == null)
				{
					continue;
				}

				wingAttriItem.Clear();
			}

			m_NxtWingAttriList = null;
		}

		m_CurName = null;
		m_NxtName = null;
		m_CurShowName = null;
		m_CurApppearance = null;
		m_Help = null;
		m_Collect = null;
		m_Training = null;

		if (m_UseItem != null)
		{
			m_UseItem.Clear();
			m_UseItem = null;
		}

		m_Progress = null;
		m_ProgressLab = null;
		m_Tips = null;
		m_DownBtn = null;
		m_DownList = null;
		m_DownListBg = null;
		m_Window = null;
		m_RightTips = null;

		if (m_AvatarSprite != null)
		{
			m_AvatarSprite.Clear();
			m_AvatarSprite = null;
		}

		m_AvatarEffect = null;
		m_BarEffect = null;
		m_UpgradeEffect = null;
		m_TrainObject = null;
		m_Tween = null;
		m_ExpLab = null;
		m_BlankBtn = null;

		if (m_CountDownInfo != null)
		{
			Singleton<CountDownManager>.GetInstance().CancleCountDown(ref m_CountDownInfo);
			m_CountDownInfo = null;
		}
	}

	void OnClickHelpBtn()
	{
		Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("wingTrain", 0);
	}

	void OnClickCollectBtn()
	{
	}

	/// <summary>
	/// Full stars send an upgrade request, otherwise a training request. For example, 10 of 10
	/// stars upgrades and 7 of 10 trains; RefreshPanel uses the same test to pick the button text.
	/// </summary>
	void OnClickTrainingBtn()
	{
		PBWingJieInfo wingJieInfo = Singleton<CFashionWingManager>.GetInstance().WingStageInfo;
		if (wingJieInfo == null)
		{
			return;
		}

		if (wingJieInfo.cur_star >= wingJieInfo.max_star)
		{
			Singleton<CFashionWingManager>.GetInstance().RequestWingUpgrade();
		}
		else
		{
			Singleton<CFashionWingManager>.GetInstance().RequestWingTraining();
		}
	}

	/// <summary>
	/// When the dropdown is closed, both objects are shown and the list is rebuilt with max_jie
	/// WingStageItem entries, so max_jie 5 gives five entries. When it is open, both are only
	/// hidden. Nothing changes without stage info.
	/// </summary>
	void OnClickDownBtn()
	{
		if (m_DownList == null || m_DownListBg == null)
		{
			return;
		}

		PBWingJieInfo wingJieInfo = Singleton<CFashionWingManager>.GetInstance().WingStageInfo;
		if (wingJieInfo == null)
		{
			return;
		}

		NGUITools.SetActiveSelf(m_DownList.gameObject, !mShowList);
		NGUITools.SetActiveSelf(m_DownListBg.gameObject, !mShowList);

		if (!mShowList)
		{
			m_DownList.Clear();
			m_DownList.AddItem<WingStageItem>(wingJieInfo.max_jie);
		}

		mShowList = !mShowList;
	}

	/// <summary>
	/// Tapping the blank area behind the dropdown hides the list and its background, then flips
	/// mShowList.
	/// </summary>
	void OnClickBlankBtn()
	{
		if (m_DownList != null)
		{
			NGUITools.SetActiveSelf(m_DownList.gameObject, false);
		}

		if (m_DownListBg != null)
		{
			NGUITools.SetActiveSelf(m_DownListBg.gameObject, false);
		}
		mShowList = !mShowList;
	}

	/// <summary>
	/// Parameters by position: 0 is the stage info, 1 is the wing's slot and 2 is an optional
	/// upgrade flag that stays false when absent. The panel is refreshed only when the first two
	/// are present. The info is stored in the manager afterwards, and m_FirstShow is cleared last,
	/// so the first refresh after opening plays no effects.
	/// </summary>
	void OnWingTrainingRefresh(ClientEvent eve)
	{
		if (eve == null)
		{
			return;
		}

		int paraCount = eve.GetParametersCout();

		PBWingJieInfo wingJieInfo = null;
		PBMsgSlot item = null;
		bool isUpgrade = false;

		if (paraCount > 0)
		{
			wingJieInfo = eve.GetParameter<PBWingJieInfo>(0);
		}

		if (paraCount > 1)
		{
			item = eve.GetParameter<PBMsgSlot>(1);
		}

		if (paraCount > 2)
		{
			eve.GetParameterBool(ref isUpgrade, 2);
		}

		if (wingJieInfo == null || item == null)
		{
			return;
		}

		RefreshPanel(wingJieInfo, item, isUpgrade);
		Singleton<CFashionWingManager>.GetInstance().WingStageInfo = wingJieInfo;

		m_FirstShow = false;
	}

	/// <summary>
	/// Handles a stage preview. The response's wing_jie, wing_pro and cur_shape replace the
	/// next-stage name, the next-stage rows and the avatar; the current-stage column is untouched.
	/// </summary>
	void OnWingSelectStageRefresh(ClientEvent eve)
	{
		if (eve == null)
		{
			return;
		}

		PBMsgWingProResponse wingResponse = null;
		int paraCount = eve.GetParametersCout();
		if (paraCount > 0)
		{
			wingResponse = eve.GetParameter<PBMsgWingProResponse>(0);
		}
		if (wingResponse == null || wingResponse.slot_info == null)
		{
			return;
		}

		// The dropdown is closed before the slot lookup, so it is hidden even when the wing item
		// cannot be found.
		if (m_DownList != null)
		{
			NGUITools.SetActiveSelf(m_DownList.gameObject, false);
		}

		if (m_DownListBg != null)
		{
			NGUITools.SetActiveSelf(m_DownListBg.gameObject, false);
		}

		// inv_type is cast to TInventory for the lookup; if no item is found the method returns
		// with mShowList unchanged.
		GameItemSlot curWing = Singleton<PlayerInvManager>.GetInstance().GetItem((INVENTORY.TInventory)wingResponse.slot_info.inv_type, wingResponse.slot_info.slot);
		if (curWing == null)
		{
			return;
		}

		T3Sheets.ItemSheet sheet = curWing.GetSheet();
		if (m_NxtName != null && sheet != null)
		{
			string wingMain = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_stage");
			m_NxtName.text = string.Format(wingMain, wingResponse.wing_jie);
		}

		SetProperty(m_NxtWingAttriList, wingResponse.wing_pro);
		RefreshAvatar(wingResponse.cur_shape);

		mShowList = !mShowList;
	}

	/// <summary>
	/// A true argument shows the window and hides Tips, and false does the reverse. The dropdown
	/// and Tips3 are hidden, the four labels are blanked and every row is reset with InitAttribute.
	/// </summary>
	void InitPanel(bool hasequipwing)
	{
		NGUITools.SetActiveSelf(m_Window, hasequipwing);

		if (m_Tips != null)
		{
			NGUITools.SetActiveSelf(m_Tips.gameObject, !hasequipwing);
		}

		if (m_DownList != null)
		{
			NGUITools.SetActiveSelf(m_DownList.gameObject, false);
		}

		if (m_DownListBg != null)
		{
			NGUITools.SetActiveSelf(m_DownListBg.gameObject, false);
		}

		if (m_RightTips != null)
		{
			NGUITools.SetActiveSelf(m_RightTips.gameObject, false);
		}

		if (m_CurName != null)
		{
			m_CurName.text = string.Empty;
		}

		if (m_NxtName != null)
		{
			m_NxtName.text = string.Empty;
		}
		if (m_CurApppearance != null)
		{
			m_CurApppearance.text = string.Empty;
		}

		if (m_CurShowName != null)
		{
			m_CurShowName.text = string.Empty;
		}

		if (m_CurWingAttriList != null)
		{
			for (int i = 0; i < m_CurWingAttriList.Count; ++i)
			{
				WingAttributeItem wingAttriItem = m_CurWingAttriList[i];
				if (wingAttriItem == null)
				{
					continue;
				}

				wingAttriItem.InitAttribute();
			}
		}

		if (m_NxtWingAttriList != null)
		{
			for (int i = 0; i < m_NxtWingAttriList.Count; ++i)
			{
				WingAttributeItem wingAttriItem = m_NxtWingAttriList[i];
				if (wingAttriItem == null)
				{
					continue;
				}

				wingAttriItem.InitAttribute();
			}
		}
	}

	/// <summary>
	/// Skips an empty name or one equal to the manager's m_CurWingAppear, so repeated refreshes
	/// with the same shape do not re-apply it. Otherwise it looks up the sheet by name, passes it
	/// to ChangeWingInfo and records the name.
	/// </summary>
	void RefreshAvatar(string newwing)
	{
		if (string.IsNullOrEmpty(newwing))
		{
			return;
		}

		if (Singleton<CFashionWingManager>.GetInstance().m_CurWingAppear == newwing)
		{
			return;
		}

		T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(newwing) as T3Sheets.ItemSheet;
		Singleton<SuperTradeManager>.GetInstance().ChangeWingInfo(itemSheet);

		Singleton<CFashionWingManager>.GetInstance().m_CurWingAppear = newwing;
	}

	/// <summary>
	/// True hides the dropdown button and the training section and shows Tips3; SetNxtStage uses
	/// true only once the maximum stage is reached.
	/// </summary>
	void HideRight(bool bhide)
	{
		if (m_DownBtn != null)
		{
			NGUITools.SetActiveSelf(m_DownBtn.gameObject, !bhide);
		}

		NGUITools.SetActiveSelf(m_TrainObject, !bhide);
		NGUITools.SetActiveSelf(m_RightTips, bhide);
	}

	/// <summary>
	/// Needs both arguments, an inventory item at the slot and that item's sheet; if any is missing
	/// nothing on the panel changes.
	/// </summary>
	void RefreshPanel(PBWingJieInfo winginfo, PBMsgSlot slot, bool isUpgrade)
	{
		if (winginfo == null || slot == null)
		{
			return;
		}

		GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem((INVENTORY.TInventory)slot.inv_type, slot.slot);
		if (item == null)
		{
			return;
		}

		T3Sheets.ItemSheet curWingSheet = item.GetSheet();
		if (curWingSheet == null)
		{
			return;
		}

		if (m_Progress != null)
		{
			float pro = 0.0f;
			// The bar is cur_star divided by max_star as a float, so 3 of 8 gives 0.375; a
			// max_star of 0 leaves it at 0 instead of dividing by zero.
			if (winginfo.max_star != 0)
			{
				pro = (float)winginfo.cur_star / winginfo.max_star;
			}

			m_Progress.value = pro;
		}

		if (m_ProgressLab != null)
		{
			string progressMai = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ProgressFormat");
			m_ProgressLab.text = string.Format(progressMai, winginfo.cur_star, winginfo.max_star);
		}

		if (m_UseItem != null)
		{
			// The cost item shows the count of cost_item held in bag and equipment against
			// cost_num; an unknown item name clears the slot through SetSheet(null).
			ItemSheet costItemSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(winginfo.cost_item) as ItemSheet;
			if (costItemSheet != null)
			{
				int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(winginfo.cost_item, TItemAssemble.enBagEquip);
				m_UseItem.SetSheet(costItemSheet, count, winginfo.cost_num);
			}
			else
			{
				m_UseItem.SetSheet(null);
			}
		}

		if (m_TrainBtnLab != null)
		{
			// The label shows while stages remain, or at the last stage while stars are below max.
			// For example, stage 4 of 5 shows it, stage 5 of 5 with 3 of 10 stars shows it, and 5
			// of 5 with 10 of 10 hides it. The text switches from "wing_train" to "wing_upgrade"
			// once stars are full.
			bool isShowBtn = winginfo.cur_jie < winginfo.max_jie || (winginfo.cur_jie == winginfo.max_jie && winginfo.cur_star < winginfo.max_star);
			NGUITools.SetActiveSelf(m_TrainBtnLab.gameObject, isShowBtn);
			m_TrainBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_train");

			if (winginfo.cur_star >= winginfo.max_star)
			{
				m_TrainBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_upgrade");
			}
		}

		// A running countdown is ended early: OnTimeUp first hides the previous change markers,
		// then the countdown is cancelled.
		if (m_CountDownInfo != null)
		{
			OnTimeUp();

			Singleton<CountDownManager>.GetInstance().CancleCountDown(ref m_CountDownInfo);
			m_CountDownInfo = null;
		}

		// Effects, avatar and both stage columns are updated before the new countdown starts, so
		// the change markers just set stay visible for the WingDeletAddTime setting and are then
		// hidden by OnTimeUp.
		ShowEffect(winginfo, isUpgrade);
		RefreshAvatar(winginfo.cur_jie_shape);
		SetCurStage(winginfo, curWingSheet);
		SetNxtStage(winginfo, curWingSheet);

		m_CountDownInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(xyjClient.Setting.WingDeletAddTime, OnTimeRemainingChanged, OnTimeUp, CountDownManager.TimeChangeType.Second, 0.0f, CountDownManager.TimeType.UnityEngineTime, CountDownManager.TimeTrendType.Down);
	}

	/// <summary>
	/// Each effect is restarted by closing it, activating its object and calling OnPlay(-1). The
	/// upgrade flag adds the second avatar effect. Full stars play the bar and upgrade effects,
	/// otherwise the first avatar effect plays. If that avatar effect is missing the method returns
	/// before the "+N" step.
	/// </summary>
	private void ShowEffect(PBWingJieInfo winginfo, bool isUpgrade)
	{
		if (winginfo == null || m_FirstShow)
		{
			return;
		}

		if (isUpgrade && m_AvatarEffect1 != null && m_AvatarEffect1.gameObject != null)
		{
			m_AvatarEffect1.OnClose();
			m_AvatarEffect1.gameObject.SetActive(true);
			m_AvatarEffect1.OnPlay(-1);
		}

		if (winginfo.cur_star >= winginfo.max_star)
		{
			if (m_BarEffect != null && m_BarEffect.gameObject != null)
			{
				m_BarEffect.OnClose();
				m_BarEffect.gameObject.SetActive(true);
				m_BarEffect.OnPlay(-1);
			}

			if (m_UpgradeEffect != null && m_UpgradeEffect.gameObject != null)
			{
				m_UpgradeEffect.OnClose();
				m_UpgradeEffect.gameObject.SetActive(true);
				m_UpgradeEffect.OnPlay(-1);
			}
		}
		else
		{
			if (m_AvatarEffect == null || m_AvatarEffect.gameObject == null)
			{
				return;
			}

			m_AvatarEffect.OnClose();
			m_AvatarEffect.gameObject.SetActive(true);
			m_AvatarEffect.OnPlay(-1);
		}
		
		// A positive diff_star such as 2 sets the label to "+2" and plays its tween; zero or less
		// leaves both untouched.
		if (winginfo.diff_star > 0)
		{
			if (m_ExpLab != null)
			{
				m_ExpLab.text = "+" + winginfo.diff_star;
			}

			if (m_Tween != null)
			{
				NGUITools.SetActiveSelf(m_Tween.gameObject, true);
				m_Tween.Play(true);
			}
		}
	}

	/// <summary>
	/// The stage label formats cur_jie with the "wing_stage" string, the name comes from the slot
	/// item's sheet, and the appearance from GetAppearanceName. cur_pro fills the current column.
	/// </summary>
	void SetCurStage(PBWingJieInfo winginfo, ItemSheet sheet)
	{
		if (winginfo == null || sheet == null)
		{
			return;
		}

		if (m_CurName != null)
		{
			string wingMain = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_stage");
			m_CurName.text = string.Format(wingMain, winginfo.cur_jie);
		}

		if (m_CurShowName != null)
		{
			m_CurShowName.text = sheet.m_Name;
		}

		if (m_CurApppearance != null)
		{
			string appreaName = GetAppearanceName();
			string wingApp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_appear");
			m_CurApppearance.text = string.Format(wingApp, appreaName);
		}

		SetProperty(m_CurWingAttriList, winginfo.cur_pro);
	}

	void SetNxtStage(PBWingJieInfo winginfo, ItemSheet sheet)
	{
		if (winginfo == null || sheet == null)
		{
			return;
		}

		// At or past max_jie the right side is hidden and the next column repeats the current
		// stage and its cur_pro. Otherwise it shows cur_jie + 1 (stage 3 shows 4) with next_pro.
		if (winginfo.cur_jie >= winginfo.max_jie)
		{
			HideRight(true);
			SetProperty(m_NxtWingAttriList, winginfo.cur_pro);

			if (m_NxtName != null)
			{
				string wingMain = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_stage");
				m_NxtName.text = string.Format(wingMain, winginfo.cur_jie);
			}
			return;
		}
		else
		{
			HideRight(false);
		}
		
		if (m_NxtName != null)
		{
			string wingMain = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_stage");
			m_NxtName.text = string.Format(wingMain, winginfo.cur_jie + 1);
		}

		SetProperty(m_NxtWingAttriList, winginfo.next_pro);
	}

	/// <summary>
	/// Pairs property i with row i up to the shorter count, then hides the remaining rows. With 4
	/// properties and 6 rows, rows 0 to 3 are shown and rows 4 and 5 hidden. A null row or property
	/// is skipped without changing its visibility. The change amount comes from the manager's
	/// GetCurPropertyChangeNum using the property value and index.
	/// </summary>
	void SetProperty(List<WingAttributeItem> wingAttriList, PBProperties propertiesList)
	{
		if (wingAttriList == null || propertiesList == null) { return; }
		List<PBProperty> properties = propertiesList.properties;
		if (properties == null) { return; }
		
		int i = 0;
		for (; i < properties.Count && i < wingAttriList.Count; ++i)
		{
			WingAttributeItem wingAttriItem = wingAttriList[i];
			if (wingAttriItem == null) { continue; }
			PBProperty property = properties[i];
			if (property == null) continue;
			NGUITools.SetActiveSelf(wingAttriItem.gameObject, true);
			int change = property.value;
			int chageValue = Singleton<CFashionWingManager>.GetInstance().GetCurPropertyChangeNum(change,i);
			wingAttriItem.SetAttributeInfo(property, chageValue);
		}

		for (; i < wingAttriList.Count; ++i)
		{
			WingAttributeItem wingAttriItem = wingAttriList[i];
			if (wingAttriItem == null) { continue; }

			NGUITools.SetActiveSelf(wingAttriItem.gameObject, false);
		}
	}

	/// <summary>
	/// Follows the user entity's visual wing slot to a sheet ID through VisualSlotManager, then to
	/// that sheet's name; a missing entity, visual info or sheet yields an empty string.
	/// </summary>
	string GetAppearanceName()
	{
		UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
		if (entity == null)
		{
			return string.Empty;
		}

		VisualPropertyInfo vInfo = entity.GetVpInfo();
		if (vInfo == null)
		{
			return string.Empty;
		}

		uint slot = vInfo.CurVPB.Wing;
		uint sheetId = Singleton<VisualSlotManager>.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_WING_SLOT, (int)slot);
		
		ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(sheetId) as ItemSheet;
		if (sheet == null)
		{
			return string.Empty;
		}

		return sheet.m_Name;
	}

/// <summary>
/// Per-tick callback of the countdown; no per-tick update is made.
/// </summary>
void OnTimeRemainingChanged(float remaintime)
{
}

/// <summary>
/// Hides the change markers on the current column only. The countdown calls it when time runs out,
/// and RefreshPanel calls it before cancelling an earlier countdown.
/// </summary>
void OnTimeUp()
{
	if (m_CurWingAttriList == null)
	{
		return;
	}

	for (int i = 0; i < m_CurWingAttriList.Count; ++i)
	{
		WingAttributeItem wingAttriItem = m_CurWingAttriList[i];
		if (wingAttriItem == null)
		{
			continue;
		}

		wingAttriItem.HideChangeAttribute();
	}
}
}
