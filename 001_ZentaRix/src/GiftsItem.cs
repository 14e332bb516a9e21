/*
 * One row of the gift preview list. Init attaches a UIGameItemEx2 to the child "it", and
 * FillSheetInfo or FillGiftsInfo put an item and a count into it. A null input, or a name that
 * SheetManager cannot resolve, clears the row to a blank slot; the panel uses such blank slots to
 * pad short lists.
 */
using UnityEngine;
using T3Sheets;

using FenteDex;

class GiftsItem : EXUIListItemTest
{
    private ItemSheet mSheet;
    private UIGameItemEx2 currentItem;

    public override void Init(GameObject obj)
    {
        base.Init(obj);

        if (obj == null)
            return;

        GameObject itemObj = ObjectCommon.GetChild(obj, "it", false);
        if (itemObj != null)
        {
            // currentItem stays null if the object has no "it" child. The fill, Reset and Release
            // methods check for that and then draw nothing.
            currentItem = itemObj.AddComponent<UIGameItemEx2>();
        }
    }

    public void FillSheetInfo(ItemSheet sheet, int count)
    {
        if (sheet == null)
        {
            if (currentItem != null)
                currentItem.SetSheet(null,false);

            return;
        }

        mSheet = sheet;

        if (currentItem != null)
            currentItem.SetSheet(mSheet, count, false);
    }

    public void FillGiftsInfo(ShowItemInfo itemInfo)
    {
        if (itemInfo == null)
        {
            if (currentItem != null)
                currentItem.SetSheet(null,false);

            return;
        }

        // itemName holds a sheet ID string, which is resolved here when the row is filled.
        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemInfo.itemName);
        if (itemSheet == null)
        {
            if (currentItem != null)
                currentItem.SetSheet(null,false);

            return;
        }

        mSheet = itemSheet;

        if (currentItem != null)
            currentItem.SetSheet(mSheet, itemInfo.itemNumber, false);
    }

    public override void Reset(GameObject parent)
    {
        if (currentItem != null)
        {
            currentItem.Clear();
        }
        base.Reset(parent);
    }

    public override void Release()
    {
        mSheet = null;
        mObj = null;
        if (currentItem != null)
        {
            currentItem.Clear();
        }
        currentItem = null;

        base.Release();
    }
}
