/*
 * Lists the couple teams on the floor currently selected in CCouplePvPManager. The panel clears
 * its list view and adds one CCoupleGroupItem per team, and each item then reads its own team by
 * index from the same manager data. The back button closes the window with rollback, but only
 * while "fqjj2_panel" is visible.
 */
using UnityEngine;
using System;
using Assets.Scripts.UI;
using Common;
using ZentaRix;
using FenteDex;

public class CCoupleGroupPanel : GameUIPanelBase 
{
	public UILabel mTitle = null;
	public UIListView mListView = null;
    
	public override void OnReflectionInit ()
	{
		base.OnStart();
		UIEventListener backButtonUIEvent = ObjectCommon.GetChildComponent<UIEventListener>(gameObject, "Anchor/Window/back");
		if (backButtonUIEvent != null)
		{
			backButtonUIEvent.onClick = OnClickCloseBtn;
		}
	}

	public override void OnShow(object showParam = null)
	{
		FreshUI();
	}

	public override void OnClose()
	{
	}

	public override void OnRemove ()
	{
		mTitle = null;
		mListView = null;
	}

	private void FreshUI()
	{
		if (mListView == null)
		{
			return;
		}

		// Cleared first so that a reopened panel does not keep rows from a previously selected
		// floor.
		mListView.Clear();

		PBcoupleFloor layerInfo = Singleton<CCouplePvPManager>.GetInstance().GetCurLayerInfo();
		
		if (layerInfo == null || layerInfo.couple_team_list == null)
		{
			return;
		}

		// Items receive only a count and fetch their data in OnInitItem, so they show whichever
		// floor is selected at the moment they initialize.
		mListView.AddItem<CCoupleGroupItem>(layerInfo.couple_team_list.Count, false);

		// 标题
		if (mTitle != null)
		{
			// The floor title key is built from floor_index (floor 2 looks up
			// "couple_pvp_layer_2"), and the result is inserted into the detail format string.
			string title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_layer_" + layerInfo.floor_index);
			mTitle.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_detail"), title);
		}
	}
    
	private void OnClickCloseBtn(GameObject go)
	{
		// 关闭窗口，返回介面
		if (GameUIManager.instance.IsPanelVisible("fqjj2_panel"))
		{
			GameUIManager.instance.CloseWindowToRollback("fqjj2_panel");
		}
	}
}
public class CCoupleGroupItem : UIListItem
{
	private UILabel mServerName = null;
	private UILabel mName = null;
	private UILabel mCoupleName = null;
	
	/// <summary>
	/// Labels l1, l2 and l3 receive the server name, the first member's name and the second
	/// member's name.
	/// </summary>
	void Awake()
    {
		mServerName = ObjectCommon.GetChildUILabel(gameObject, "l1");
		mName = ObjectCommon.GetChildUILabel(gameObject, "l2");
		mCoupleName = ObjectCommon.GetChildUILabel(gameObject, "l3");
    }
   
	void OnDestroy()
	{
		mServerName = null;
		mName = null;
		mCoupleName = null;
	}

	public override void SetSelect(bool state)
	{
		base.SetSelect(state);
	}

    public override void OnInitItem()
	{
		PBcoupleFloor layerInfo = Singleton<CCouplePvPManager>.GetInstance().GetCurLayerInfo();

        if (layerInfo == null || layerInfo.couple_team_list == null)
        {
			return;
        }

        // mIndex is checked against the current team list, because that list can differ from the
        // count used when the items were added.
        if (mIndex < 0 || mIndex >= layerInfo.couple_team_list.Count)
		{
			return;
		}

		PBcoupleTeam team = layerInfo.couple_team_list[mIndex];

		if (team == null)
		{
			return;
		}

		// 服务器
		if (mServerName != null)
		{
			mServerName.text = Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)team.externgwId);
		}

		// The server name is filled in even when the team has fewer than two members. Names need
		// both entries: member 0 goes to l2 and member 1 to l3.
		if (team.couple_member == null || team.couple_member.Count < 2)
		{
			return;
		}

		// 夫妻名字
		if (team.couple_member[0] != null && mName != null)
		{
			mName.text = team.couple_member[0].char_name;
		}

		if (team.couple_member[1] != null && mCoupleName != null)
		{
			mCoupleName.text = team.couple_member[1].char_name;
		}
	}
}
