/*
 * Lists battlefield enemies by name and reports which one the player picked. OnInitItem hides
 * m_Item, reads the mIndex-th entry of BattlefieldManager.EnemyInfoList and centres its char_name
 * in the label. A click on the row only moves the list view's selection. HandleSelectItemEvent
 * re-reads the list; if this row is selected, it raises GEChangeFengMoBattleEnemy carrying that
 * entry's char_id. It then closes "skill_select_panel" in either case.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//战场挑战对象
internal class CFengMoEnemyItem : CSelectItemParent
{
    private IMBattleMemberInfo mCurrData;
    public CFengMoEnemyItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        // Hidden first, so the row shows only a name even when the list lookup below returns
        // early.
        if (m_Item != null) {
            m_Item.SetActive(false);
        }

        List<ZentaRix.PBBattlefieldStatInfo> memInfoList = FenteDex.Singleton<BattlefieldManager>.GetInstance().EnemyInfoList;
        if (memInfoList == null || this.mIndex >= memInfoList.Count)
        {
            return;
        }

        ZentaRix.PBBattlefieldStatInfo memInfo = memInfoList[mIndex];
        if (memInfo == null)
        {
            return;
        }
        
        //名称
        if (this.m_ItemName != null)
        {
            // Centre pivot with a zero local position puts the name in the middle of the row,
            // since no icon is shown.
            this.m_ItemName.pivot = UIWidget.Pivot.Center;
            this.m_ItemName.transform.localPosition = Vector3.zero;
            this.m_ItemName.text = memInfo.char_name;
            this.m_ItemName.fontSize = 24;
        }

        // 同步selected效果
        if (this.mSelectIndex == this.mIndex)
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
        List<ZentaRix.PBBattlefieldStatInfo> memInfoList = FenteDex.Singleton<BattlefieldManager>.GetInstance().EnemyInfoList;
        // The list is read again rather than cached, so the id sent comes from the current list;
        // if any index or null check fails, no event is raised.
        if (IsSelected() && memInfoList != null && mIndex < memInfoList.Count && memInfoList[mIndex] != null)
        {
            // 通知相应界面进行处理
            var newEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEChangeFengMoBattleEnemy);
            if (newEvent != null)
            {
                // char_id is cast to long for the event parameter.
                newEvent.AddParameter((long)memInfoList[mIndex].char_id);
            }
        }

        // The window closes even when no event was raised.
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (this.mCurrData == null || m_UIItem == null)
        {
            return;
        }
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }
    }

}
