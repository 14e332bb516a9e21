/*
 * List item that shows the entry of CRegionMapManager's m_RushList chosen by mIndex: a count
 * label, up to six award icons, and a placeholder shown when no award is drawn. Awake finds
 * children it0 to it5 and attaches a UIGameItemEx2 to each one, so clicking an icon opens its item
 * tooltip. OnInitItem fills the label and the icons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using T3Sheets;
using Common;
using FenteDex;

internal class UIRushInfo : UIListItem
{
    const int MAXAWARD = 6;
    UILabel mNum;
    /// <summary>
    /// Fixed slots for it0 to it5; a slot stays null when its child is missing.
    /// </summary>
    UIGameItemEx2[] mUIItemList = new UIGameItemEx2[MAXAWARD];
    GameObject mNull;
    List<CRegionRush> rushList;

    public UIRushInfo()
        : base()
    {
    }

    void Awake()
    {
        mNum = ObjectCommon.GetChildUILabel(this.gameObject, "Label0");
        //如果没有
        mNull = ObjectCommon.GetChild(this.gameObject, "l2", false);
        if (mNull != null)
        {
            mNull.SetActive(false);
        }
        GameObject tempObj = null;
        for (int i = 0; i < MAXAWARD; ++i)
        {
            tempObj = ObjectCommon.GetChild(this.gameObject, "it" + i, false);
            if (null != tempObj)
            {
                mUIItemList[i] = tempObj.AddComponent<UIGameItemEx2>();
                if (null != mUIItemList[i])
                {
                    mUIItemList[i].SetOnClicked(this.OnButtonDrugClicked);
                }
            }
        }
    }

    void OnDestroy()
    {
        mNum = null;
        mNull = null;
        // Empties all slots.
        Array.Clear(mUIItemList, 0, MAXAWARD);
    }

    private void OnButtonDrugClicked(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }
        // Clicks on items without a sheet are ignored.
        ItemSheet dataItem = current.GetSheet();
        if (dataItem == null)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(dataItem, ShowTipsType.STT_ItemSheet);
    }

    public override void OnInitItem()
    {
        rushList = Singleton<CRegionMapManager>.GetInstance().m_RushList;
        if (rushList == null)
        {
            return;
        }
        // An index outside the list leaves the item unchanged.
        if (mIndex > -1 && mIndex < rushList.Count)
        {
            CRegionRush rush = Singleton<CRegionMapManager>.GetInstance().m_RushList[mIndex];
            if (rush == null)
            {
                return;
            }
            if (mNum != null)
            {
                mNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("dungeon_rush_times"), rush.m_Num);
            }
            int validNum = 0;
            for (int i = 0; i < rush.m_AwardList.Count; i++)
            {
                // Awards whose sheet id has no ItemSheet are skipped, and validNum counts only
                // awards placed in a slot.
                ItemSheet item = SheetManager.GetInstance().GetItemSheet(rush.m_AwardList[i].m_sheetId);
                if (item == null)
                {
                    continue;
                }
                if (i < mUIItemList.Length && null != mUIItemList[i])
                {
                    mUIItemList[i].SetSheet(item, rush.m_AwardList[i].m_Count, false);
                    mUIItemList[i].gameObject.SetActive(true);
                    validNum++;
                }
            }
            // Slots from validNum onward are hidden: with two awards drawn, slots 2 to 5 are
            // hidden.
            for (int i = validNum; i < mUIItemList.Length; i++)
            {

                mUIItemList[i].gameObject.SetActive(false);
            }
            // The placeholder shows only when no award was drawn.
            if (validNum == 0)
            {
                if (null != mNull)
                {
                    mNull.SetActive(true);
                }
            }
            else
            {
                if (null != mNull)
                {
                    mNull.SetActive(false);
                }
            }
        }
    }
}
