using System.Collections.Generic;
using Common;
using FenteDex;
using INVENTORY;

/// <summary>
/// The one-item picker (gems, pet skill books, runes) shown in skill_select_panel: what the caller
/// asked to show (the locations, the callback, the title) and the row the player picked. The
/// panel's rows read the request back through FetchShowParam and hand the pick to the callback.
/// </summary>
public class ItemJewelSelectManager : Singleton<ItemJewelSelectManager>
{
    public enum TSelectUIType
    {
        enCommon = 0,
    }

    public delegate void HandleItemOneSelected(TInvLocation firstSelected);

    public class SelectUIShowParam
    {
        public TSelectUIType mUIType = TSelectUIType.enCommon;
        public List<TInvLocation> mItemList;
        public HandleItemOneSelected mHandleItemOneSelected;
        public int mSelectNum = 1;
        public string mTitle = string.Empty;
    }

    private SelectUIShowParam mShowParam;
    public UIGameItemEx2 m_CurrentSelectItem;

    /// <summary>
    /// Opens the picker on these locations; a null list opens it empty, a null callback makes a
    /// pick do nothing.
    /// </summary>
    public void ShowItemSelect(TSelectUIType uiType, List<TInvLocation> itemList, HandleItemOneSelected onSelected, int selectNum, bool isEnable, string title, CommonSelectType selectType = CommonSelectType.CST_JewelSelect)
    {
        SelectUIShowParam showParam = new SelectUIShowParam();
        showParam.mUIType = uiType;
        showParam.mItemList = itemList;
        showParam.mHandleItemOneSelected = onSelected;
        showParam.mSelectNum = selectNum;
        showParam.mTitle = title;
        mShowParam = showParam;
        m_CurrentSelectItem = null;
        Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(selectType, null, title, isEnable);
        GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
    }

    /// <summary>The request the picker shows now (null before the first one).</summary>
    public SelectUIShowParam FetchShowParam()
    {
        return mShowParam;
    }
}
