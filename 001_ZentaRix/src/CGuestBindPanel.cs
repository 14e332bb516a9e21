/*
 * Shows a panel of up to five award slots filled from the activity manager's guest award list.
 * Clicking a slot opens an item tooltip, and the close button sends a report before closing. Awake
 * finds the slot children once and attaches a UIGameItemEx2 to each. OnShow fills the slots
 * through SetAward. OnRemove clears the slots and nulls the array, so any later SetAward call
 * returns without doing anything.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3MsgHandle;

public class CGuestBindPanel : GameUIPanelBase
{
    /// <summary>
    /// Sets both the array size and the slot child names it0 to it4 that Awake looks up.
    /// </summary>
    private const int MAXAWARD = 5;

    public UIGameItemEx2[] m_AwardArray = new UIGameItemEx2[MAXAWARD];


    void Awake()
    {
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        GameObject objWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == objWindow)
        {
            // With no window, no slot gets a component, so every array entry stays null and
            // SetAward fills and hides nothing.
            return;
        }

        GameObject itemObj = null;
        string strItemName = string.Empty;
        for (int i = 0; i < MAXAWARD; i++)
        {
            itemObj = ObjectCommon.GetChild(objWindow, "guest/lv0/lv1/sv/grid1/it" + i, false);
            if (null == itemObj)
            {
                continue;
            }

            m_AwardArray[i] = itemObj.AddComponent<UIGameItemEx2>();
            if (null == m_AwardArray[i])
            {
                continue;
            }
            m_AwardArray[i].SetOnClicked(OnItemClicked);
        }
    }

    public override void OnShow(object showParam = null) 
    {
        SetAward(Singleton<ActivityManager>.GetInstance().mAwardGuestlist);
    }

    public override void OnRemove() 
    {
        if (m_AwardArray != null)
        {
            for (int i = 0; i < m_AwardArray.Length; i++)
            {
                if (null != m_AwardArray[i])
                {
                    m_AwardArray[i].Clear();
                }
            }
            System.Array.Clear(m_AwardArray, 0, m_AwardArray.Length);
            m_AwardArray = null;

        }
    }

    public override void OnClose() {}

    private void OnItemClicked(UIGameItemEx2 obj)
    {
        if (obj == null)
        {
            return;
        }

        // Only ItemSheet contents get a tooltip; a slot holding any other sheet type ignores the
        // click.
        if (obj.GetSheet() is ItemSheet)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(obj.GetSheet() as ItemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    private void SetAward(List<PBTemplateItemQuantity> awardlist)
    {
        if (awardlist == null)
            return;

        if (m_AwardArray == null || m_AwardArray.Length <= 0)
        {
            return;
        }

        int index = 0;
        UIGameItemEx2 item = null;
        // i walks the award list and index walks the slots, and the loop ends when either runs
        // out. A null reward still uses a slot, but an unknown sheet name does not, so the next
        // reward takes that slot. For example, with rewards [A, unknown, B], A goes into slot 0, B
        // into slot 1, index ends at 2, and slots 2 to 4 are hidden.
        for (int i = 0; i < awardlist.Count && index < m_AwardArray.Length; i++)
        {
            item = m_AwardArray[index];
            if (null == item)
            {
                continue;
            }

            PBTemplateItemQuantity reward = awardlist[i];
            if (reward == null)
            {
                // The slot is emptied but keeps whatever active state it already had.
                item.SetSheet(null);
                index++;
                continue;
            }

            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(reward.sheet_name) as ItemSheet;
            if (itemSheet == null)
            {
                continue;
            }
            item.SetSheet(itemSheet, reward.count);
            NGUITools.SetActiveSelf(item.gameObject, true);
            index++;
        }

        // Hides every slot after the last one filled, so a list shorter than last time leaves no
        // stale items visible.
        for (int i = index; i < m_AwardArray.Length; i++)
        {
            if (m_AwardArray[i] == null)
            {
                continue;
            }
            NGUITools.SetActiveSelf(m_AwardArray[i].gameObject, false);
        }
    }

    private void OnClickCloseBtn()
    {
        // Sends the guest activity id from ActivityManager before the window closes.
        MsgActivity.SendIngoreBindVipPlayerReport(Singleton<ActivityManager>.GetInstance().mGuestActId);

        GameUIManager.instance.CloseWindowToRollback("guest_bind_panel");
    }
}
