/*
 * Lists one opposing member in a cross-server battle. The row hides its m_Item object, reads the
 * PBMemberSync at its index from CrossGroupManager's mEnemyMemberList, and shows only the member's
 * name. Clicking the row only moves the list selection. HandleSelectItemEvent raises
 * GESpanBattleTargetChanged with the player ID as a long, but only if this row is selected and the
 * member still exists. It closes skill_select_panel by rollback in either case.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI;
using ZentaRix;
using FenteDex;
using T3Sheets;
using System;

/// <summary>
/// 跨服对战的对方成员列表
/// </summary>
class CSpanBattleEnemyItem : CSelectItemParent
{
    private IMBattleMemberInfo mCurrData = null;

    public CSpanBattleEnemyItem()
    {
    }

    public override void OnInitItem()
    {
        if (m_Item != null)
        {
            m_Item.SetActive(false);
        }

        List<PBMemberSync> enemy = CrossGroupManager.GetInstance().mEnemyMemberList;

        if (enemy == null) { return; }
        if (mIndex >= enemy.Count) { return; }

        PBMemberSync itemInfo = enemy[mIndex];
        if (itemInfo == null) { return; }
        if (m_ItemName != null)
        {
            // The centre pivot and zero local position place the name in the middle of the row
            // while m_Item is hidden.
            m_ItemName.pivot = UIWidget.Pivot.Center;

            m_ItemName.transform.localPosition = Vector3.zero;

            m_ItemName.text = itemInfo.name;
            m_ItemName.fontSize = 24;
        }
                
		if (mSelectIndex == mIndex)
        {
			SetSelect(true);
		}
        else
        {
            SetSelect(false);
        }
    }

    public void HandleSelectItemEvent()
    {
        List<PBMemberSync> enemy = CrossGroupManager.GetInstance().mEnemyMemberList;
        // The index is checked again against the current list, because the member list can change
        // between init and this call.
        if (IsSelected() && enemy!=null && mIndex < enemy.Count && enemy[mIndex] != null)
        {
            //选择玩家后
            ClientEvent clientEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GESpanBattleTargetChanged);
            if (clientEvent != null)
            {
                clientEvent.AddParameter((long)(enemy[mIndex].player_id));
            }
        }

        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null || m_UIItem == null) { return; }
    }

    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);

    }
}
