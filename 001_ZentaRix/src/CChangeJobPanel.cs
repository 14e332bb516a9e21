/*
 * Runs the job (role) change panel: a paged list of open roles, cloth colour choices for the role
 * being previewed, and the cost item for the change. Awake finds the widgets by child path and
 * builds four colour tabs, three role entries and the paging buttons. OnShow subscribes to the
 * cloth-change and item-added events, fills the cost slot and resets the list to its first page.
 * The cloth-change event supplies the role config and preview entity that the colour tabs and the
 * change button use later. The change request is sent only when enough cost items are held.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;
using System.Collections.Generic;
using ZentaRix;

public class CChangeJobPanel : GameUIPanelBase
{
	private const int MAXCOLOR = 4;
	private const int SHOW_ITEM_NUMBER = 3;

	private UIGameItemEx2 mJobItem = null;
	/// <summary>
	/// Static, so every instance shares it. Both InitItem and OnCostItemClicked overwrite it, and
	/// OnClickChangeBtn reads it to count the held items.
	/// </summary>
	public static ItemSheet mItemSheet = null;
	private PlayerEntity playerEntity;
	private RoleConfig info;
	private UIButton mChangeBtn = null;

	public CChangeJobPanel(){}
	/// <summary>
	/// The colour tabs and swatch sprites use the same indexes as the current role's cloth config
	/// list.
	/// </summary>
	private ExUITab[] mClothTab = new ExUITab[MAXCOLOR];
	private UISprite[] mRoleClothSps = new UISprite[MAXCOLOR];
	private PageInfo mPageInfo = new PageInfo();
    private ChangeJob[] mChangeJob = new ChangeJob[SHOW_ITEM_NUMBER];
    private List<AssetConf> mCurClothCfgList = new List<AssetConf>();

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject,"Anchor/Window",false);
		if(null == window)
		{
			return;
		}

		UIButton closeBtn = ObjectCommon.GetChildUIButton(window,"lv0/bquit");
		if(null != closeBtn)
			EventDelegate.Set(closeBtn.onClick,OnClickCloseBtn);

		UIButton mJobHelpBtn = ObjectCommon.GetChildUIButton(window, "lv0/Button");
		if (mJobHelpBtn != null)
		{
			EventDelegate.Set(mJobHelpBtn.onClick, OnJobHelpBtnClick);
		}

		GameObject job_item = ObjectCommon.GetChild(window,"it1",false);
		if(null != job_item)
		{
			mJobItem = job_item.AddComponent<UIGameItemEx2>();
			if(null != mJobItem)
			{
				mJobItem.SetOnClicked(OnCostItemClicked);
			}
		}

		mChangeBtn = ObjectCommon.GetChildUIButton(window,"btn1");
		if(null != mChangeBtn)
			EventDelegate.Set(mChangeBtn.onClick,OnClickChangeBtn);

		for(int i=0; i < MAXCOLOR; ++i)
		{
			mClothTab[i] = ObjectCommon.GetChildExUITab(window,"color/Btn"+i);
			if(null != mClothTab[i])
			{
				mClothTab[i].data = i;
				// Plain assignment replaces any click handler the tab already had.
				mClothTab[i].OnClickHandler = OnClickClothTab;

				mRoleClothSps[i] = ObjectCommon.GetChildUISprite(mClothTab[i].gameObject,"s1");
			}
		}

		
        UIButton pre_page = ObjectCommon.GetChildUIButton(window, "b_left");
		if(pre_page != null)
		{
			EventDelegate.Add(pre_page.onClick, OnButtonPrePageClicked);
		}

        UIButton next_page = ObjectCommon.GetChildUIButton(window, "b_right");
        if(next_page != null)
        {
            EventDelegate.Add(next_page.onClick, OnButtonNextPageClicked);
        }

        GameObject fatherNode = null;
        for (int i = 0; i < SHOW_ITEM_NUMBER; ++i)
        {
            // An entry is created even when its node is missing, so later loops can call it at
            // every index. InitObj runs only for nodes that were found.
            mChangeJob[i] = new ChangeJob();
            fatherNode = ObjectCommon.GetChild(window, "zyselect/Tab" + i.ToString(), false);
            if (null == fatherNode)
            {
                continue;
            }
            mChangeJob[i].InitObj(fatherNode);
        }

	}

	public override void OnShow(System.Object showParam = null)
	{
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeJobCloth,OnChangeCloth);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, InitItem);

		// Called directly so the cost slot is filled at once. The handler ignores its event
		// argument, so it also re-counts items whenever an item is added.
		InitItem(null);
		InitJobList();
	}
	public override void OnRemove()
	{
		if(null != mJobItem)
		{
			mJobItem.Clear();
		}
		mJobItem = null;
        mItemSheet = null;
		if(null != mPageInfo)
		{
			mPageInfo = null;
		}
        for (int i = 0; i < SHOW_ITEM_NUMBER; ++i)
        {
            if (mChangeJob[i] == null)
            {
                continue;
            }
            mChangeJob[i].OnClear();
        }
		if(null != mClothTab)
		{
			System.Array.Clear(mClothTab,0,MAXCOLOR);
			mClothTab = null;
		}
		if(null != mRoleClothSps)
		{
			System.Array.Clear(mRoleClothSps,0,MAXCOLOR);
			mRoleClothSps = null;
		}

		playerEntity = null;
		mChangeBtn = null;
		Singleton<CAvatarManager>.GetInstance().RemoveAllMultiGameObject();
	}
	public override void OnClose()
	{
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeJobCloth,OnChangeCloth);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, InitItem);
	}

    //界面初始化
    private void InitItem(ClientEvent eve)
    {
        // Looks up the cost item sheet and shows the bag's count next to the number required.
        PBChangeJobCost JobCost = CJobManager.GetInstance().GetJobCost();
        if (JobCost == null)
        {
            return;
        }
        mItemSheet = SheetManager.GetInstance().GetItemSheet(JobCost.sheet_id);
        if (mItemSheet == null)
        {
            return;
        }
        int num = PlayerInvManager.GetInstance().GetItemCount(mItemSheet, TItemAssemble.enBag);
        if (null != mJobItem)
        {
            mJobItem.SetSheet(mItemSheet, num, JobCost.cost_num);
        }
    }

    private void InitJobList()
    {
        List<RoleConfig> roleCfgList = CJobManager.GetInstance().GetOpenRoleConfigList();
        if (roleCfgList == null)
        {
            return;
        }
        if (mPageInfo == null)
        {
            mPageInfo = new PageInfo();
        }
        // Splits the open roles into pages of three, and each show starts again at the first page.
        mPageInfo.Init(roleCfgList.Count, SHOW_ITEM_NUMBER);
        mPageInfo.PageTo(0);
        RefurbishInfo();
    }

	private void OnChangeCloth(ClientEvent eve)
	{
		// The event must carry the role config at index 0 and the preview entity at index 1. Both
		// are kept in fields for the colour tabs and the change button.
		if(null == eve || eve.GetParametersCout() < 2)
		{
			return;
		}
		eve.GetParameter(ref info,0);
		eve.GetParameter(ref playerEntity,1);

		if(null == info)
		{
			return;
		}

		RoleHeadIconInfo cfg = CreatePlayerManager.Instance.GetRoleHeadCfg(info.m_Sex, info.m_Type);
		if(null != cfg)
		{
			mCurClothCfgList = cfg.m_ClothCfgList;
			if(null != mRoleClothSps && null != mCurClothCfgList)
			{
				// Colours are applied only while both lists have entries, so configs past the
				// fourth sprite are ignored.
				for(int i=0; i < mCurClothCfgList.Count; ++i)
				{
					if(i >= mRoleClothSps.Length)
					{
						break;
					}
					if(null == mRoleClothSps[i])
					{
						continue;
					}
					mRoleClothSps[i].color = mCurClothCfgList[i].m_AssetColor;
				}
			}

            if (mClothTab != null && mClothTab.Length > 0 && mClothTab[0] != null)
            {
                mClothTab[0].pressed = true;
            }
		}

		UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
		if(null != user)
		{
			// The change button is disabled when the previewed role's type and sex match the
			// user's current ones. It is enabled otherwise, and also when there is no user entity.
			if((int)user.mPlayerRole == info.m_Type && (int)user.mPlayerSex == info.m_Sex)
			{
				if(null != mChangeBtn)
					mChangeBtn.isEnabled = false;
			}
			else
			{
				if(null != mChangeBtn)
					mChangeBtn.isEnabled = true;
			}
		}
		else
		{
			if(null != mChangeBtn)
				mChangeBtn.isEnabled = true;
		}

		Singleton<CJobManager>.GetInstance().SetRole(info);
	}

	private void OnClickCloseBtn()
	{
        GameUIManager.instance.CloseWindowToRollback("changerole_panel");
	}

    //显示道具详情
    void OnCostItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }
        // Clicking overwrites the shared static sheet with the clicked slot's sheet.
        mItemSheet = currentSelect.GetSheet();
        if (mItemSheet != null)
        {
            CommonTipsManager.GetInstance().ShowItemToolTip(mItemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    private void OnJobHelpBtnClick()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("changerole_panel");
    }

	private void OnClickChangeBtn()
	{
		if(null == mItemSheet || null == mItemSheet.sheetID)
		{
			return;
		}

        // Counts held items by sheet name across the bag and equipped assembly, then compares the
        // total with the cost number from CJobManager.
        int num = PlayerInvManager.GetInstance().GetItemCount(mItemSheet.sheetID.Name, TItemAssemble.enBagEquip);
        if (num < CJobManager.GetInstance().GetJobCostNum())
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CHANGE_JOB_NOITEM");
            return;
        }
        if (info != null)
        {
            T3MsgHandle.MsgChangeJob.SendChangeJobQueryRequest(info.m_Type);
        }
	}

	private void OnClickClothTab(ExUIWidget sender)
	{
		if(null == sender || null == playerEntity)
		{
			return;
		}
		int index = sender.data;

        // A tab with no matching cloth config, such as tab 3 when only three colours exist, is
        // ignored.
        if (mCurClothCfgList == null || index >= mCurClothCfgList.Count)
		{
			return;
		}

        ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(mCurClothCfgList[index].m_SheetName);
		if(null == sheet || null == sheet.sheetID)
		{
			return;
		}

		PlayerSpawn pSpawn = playerEntity.EntitySpawn as PlayerSpawn;
		if(null == pSpawn)
		{
			return;
		}
		VisualPropertyInfo vInfo = playerEntity.GetVpInfo();
		if(null == vInfo)
		{
			return;
		}

        VisualPropertyInfo.UnionVPA unionInfo;
        unionInfo = new VisualPropertyInfo.UnionVPA();
        // Starts from the entity's current visual property value, so only the clothe fields below
        // change.
        unionInfo = vInfo.CurVPA;

		// Encodes the slot id shifted left one bit, with the low bit set for fashion items. For
		// example, slot 5 gives 11 when fashion and 10 otherwise.
		int newSlot = (int)VisualSlotManager.Instance.GetSlotIdBySheet(sheet);
		newSlot = (newSlot << 1) | (ItemTypeSupport.isFashion(sheet.m_ItemType)?1:0);
		unionInfo.Clothe = (ushort)newSlot;
		if(null != info)
		{
			unionInfo.ClotheStyleId = mCurClothCfgList[index].GetAssetStyleID((ERole)info.m_Type);
		}
		
		if(null != playerEntity)
		{
			// The new 64-bit value is passed together with the current one so that the preview
			// entity is updated to the chosen cloth.
			vInfo.UpdateVPA(playerEntity, unionInfo.VProperty64 , vInfo.CurVPA.VProperty64, false);
		}

		if(null != info)
		{
			// Records the chosen style id so that CJobManager holds the cloth the player picked.
			Singleton<CJobManager>.GetInstance().SetClothId(mCurClothCfgList[index].GetAssetStyleID((ERole)info.m_Type));
		}
	}

    void OnButtonPrePageClicked()
	{
		if(mPageInfo == null)
		{
			return;
		}
		// A true result means there is no earlier page, so a message is shown and the page does
		// not move.
		if(mPageInfo.PageUpCheck())
		{
			Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PAGE_HEAD");
			return;
		}

		mPageInfo.PageUp();
        RefurbishInfo();
    }

    void OnButtonNextPageClicked()
    {
		if(mPageInfo == null)
		{
			return;
		}
		// A true result means there is no later page, so a message is shown and the page does not
		// move.
		if(mPageInfo.PageDownCheck())
		{
			Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PAGE_TAIL");
			return;
		}

		mPageInfo.PageDown();		
		RefurbishInfo();
	}


	private void RefurbishInfo()
	{
	    if(mPageInfo == null)
	    {
	        return;
	    }

        List<RoleConfig> roleCfgList = CJobManager.GetInstance().GetOpenRoleConfigList();
        if (roleCfgList == null)
        {
            return;
        }
		for(int j=0; j < SHOW_ITEM_NUMBER; ++j)
		{
            if (mChangeJob[j] == null)
            {
                continue;
            }
			// All three entries are cleared first, so slots past the end of the last page stay
			// empty.
			mChangeJob[j].ClearModel();
		}

		int nIdx = 0;
		for(int k = 0; k < SHOW_ITEM_NUMBER; ++k)
		{
			// The list index is the page times three plus the slot. A page index of 1 with k = 2
			// gives 1 * 3 + 2 = 5.
			nIdx = mPageInfo.GetPageIndex() * SHOW_ITEM_NUMBER + k;
            if (nIdx < roleCfgList.Count && mChangeJob[k] != null)
			{
                mChangeJob[k].OnInitItem(roleCfgList[nIdx]);
                mChangeJob[k].SetSelect(false);
                // The first entry on each page is clicked and marked selected, and the others are
                // deselected.
                if (k == 0)
                {
                    mChangeJob[k].OnNodeClick(null);
                    mChangeJob[k].SetSelect(true);
                }
			}
		}
	}
}
