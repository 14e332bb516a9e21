/*
 * Lists guild-battle enemies by player name and reports the one picked. OnInitItem hides m_Item
 * and reads the mIndex-th member from IMBattleManager.GetLastestEnemyMembers. It centres that
 * member's playerName in the label. A click on the row only moves the list view's selection.
 * HandleSelectItemEvent fetches the members again; if this row is selected, it raises
 * GEChangeGuildBattleEnemy with the member's playerId. It then closes "skill_select_panel" in
 * either case.
 */
using System;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//帮会战挑战对象
internal class CGuildEnemyItem : CSelectItemParent
{
    private IMBattleMemberInfo mCurrData;
    public CGuildEnemyItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        // Hidden before any lookup, so no icon shows even when the member data is missing.
        if (m_Item != null) {
            m_Item.SetActive(false);
        }

        IMBattleCampMembers memInfoList = FenteDex.Singleton<IMBattleManager>.GetInstance().GetLastestEnemyMembers();
        // The container and its members list must both exist and mIndex must fall inside members;
        // otherwise the label is left untouched.
        if (memInfoList == null || memInfoList.members == null || this.mIndex >= memInfoList.members.Count)
        {
            return;
        }

        IMBattleMemberInfo memInfo = memInfoList.members[mIndex];
        if (memInfo == null)
        {
            return;
        }
        
        //名称
        if (this.m_ItemName != null)
        {
            this.m_ItemName.pivot = UIWidget.Pivot.Center;
            this.m_ItemName.transform.localPosition = Vector3.zero;
            this.m_ItemName.text = memInfo.playerName;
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
        IMBattleCampMembers memInfoList = FenteDex.Singleton<IMBattleManager>.GetInstance().GetLastestEnemyMembers();
        // Members are fetched afresh, so the id comes from the latest list; if any check fails,
        // the event is skipped.
        if (IsSelected() && memInfoList != null && memInfoList.members != null && mIndex < memInfoList.members.Count && memInfoList.members[mIndex] != null)
        {
            // 通知相应界面进行处理
            var newEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEChangeGuildBattleEnemy);
            if (newEvent != null)
            {
                // playerId is cast to long for the event parameter.
                newEvent.AddParameter((long)memInfoList.members[mIndex].playerId);
            }
        }

        // Closing happens whether or not an event was raised.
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
