/*
 * A list row for one reward-box item. Init finds the "it1" node, adds a UIGameItemEx2 to it and
 * locates the name and count labels. SetInfo fills them from the item sheet found by the item's
 * string id; the name label puts the count directly before the item name, so count 5 with name
 * "Gem" gives "5Gem". OnSelectClick unchecks the icon whenever it reports a check. Release clears
 * the icon and drops its references before the base release runs.
 */
using UnityEngine;

internal class UIChestBox : EXUIListItemTest
{
    private UIGameItemEx2 c_GameItemUnit;
    private ExUIRichLabel c_MagicName;
    private ExUIRichLabel c_MagicCount;

    public UIChestBox()
    {
    }

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        base.Init(obj);
        GameObject child = ObjectCommon.GetChild(obj, "it1", false);
        if (child != null)
        {
            // AddComponent runs on every Init, so the icon component is added rather than looked
            // up.
            this.c_GameItemUnit = child.AddComponent<UIGameItemEx2>();
        }
        if (this.c_GameItemUnit != null)
        {
            this.c_GameItemUnit.SetOnChecked(new UIGameItemEx2.HandleItemChecked(this.OnSelectClick));
        }
        this.c_MagicName = ObjectCommon.GetChildRichLabel(obj, "name");
        this.c_MagicCount = ObjectCommon.GetChildRichLabel(obj, "Exp");
    }

    public override void Release()
    {
        this.c_MagicName = null;
        this.c_MagicCount = null;
        if (this.c_GameItemUnit != null)
        {
            this.c_GameItemUnit.Clear();
        }
        this.c_GameItemUnit = null;
        base.Release();
    }

    private void Clear()
    {
        if (null != this.c_MagicName)
        {
            this.c_MagicName.text = string.Empty;
        }
        if (null != this.c_MagicCount)
        {
            this.c_MagicCount.text = string.Empty;
        }
        if (this.c_GameItemUnit != null)
        {
            this.c_GameItemUnit.Clear();
        }
    }

    private void OnSelectClick(UIGameItemEx2 obj, bool bChecked)
    {
        if (this.c_GameItemUnit != null)
        {
            this.c_GameItemUnit.SetCheck(false);
        }
    }

    public void SetInfo(FenteDex.RewarBoxItem item)
    {
        if (item == null)
        {
            return;
        }
        T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(item.m_ItemStr);
        // An unknown item sheet leaves the row's earlier text and icon as they were.
        if (itemSheet == null)
        {
            return;
        }
        if (null != this.c_MagicName)
        {
            this.c_MagicName.text = item.m_Count.ToString() + itemSheet.m_Name;
        }
        if (null != this.c_MagicCount)
        {
            this.c_MagicCount.text = item.m_Count.ToString();
        }
        this.c_GameItemUnit.SetSheet(itemSheet, false);
    }
}
