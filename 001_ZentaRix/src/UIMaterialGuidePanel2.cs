/*
 * Shows a material's tooltip and the places it can be obtained. OnShow needs a List<string> with
 * the origin-place text first and the item sheet id second. FlushTips renders the sheet's tooltip
 * into the rich label, and FlushData turns each ';'-separated origin into one GoExploreItem row.
 * Both buttons close the panel with CloseWindowToRollback.
 */
using UnityEngine;
using System.Collections.Generic;
using GameUI;
using T3Sheets;
using ObjData;

public class UIMaterialGuidePanel2 : GameUIPanelBase
{
    private ExUIRichLabel mTipsLabel;
    private ExUIButton mJiShouBtn;
    private ExUIListViewTest mGoExploreList;

    /// <summary>
    /// Semicolon-separated origin list taken from OnShow.
    /// </summary>
    private string OriginPlace;
    //itemSheet id;
    private string itemSheetId;

    /// <summary>
    /// If Window is missing, no button is wired. If lv1 is missing, the list and b1 stay null, and
    /// FlushData then does nothing.
    /// </summary>
    void Awake()
    {
        // get children
        GameObject win = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (win == null)
        {
            Debug.LogError("UICompross Init Failed, NO Window!!");
            return;
        }

        // close window
        ExUIButton CloseBtn = ObjectCommon.GetChildExUIButton(win, "b_close");
        if (CloseBtn != null)
        {
            CloseBtn.OnButtonClick = OnClickCancelbtn;
        }

        mTipsLabel = ObjectCommon.GetChildRichLabel(win, "tips");
        if (mTipsLabel != null)
        {
            mTipsLabel.text = string.Empty;
        }

        //go to explore
        GameObject goexplore = ObjectCommon.GetChild(win, "lv1");
        if (goexplore == null)
        {
            return;
        }
        mGoExploreList = ObjectCommon.GetChildExUIListViewTest(goexplore, "sv/ExUIGrid/ExUIDragPanelContents/list");
        //jishou
        mJiShouBtn = ObjectCommon.GetChildExUIButton(goexplore, "b1");
        if (mJiShouBtn != null)
        {
            mJiShouBtn.OnButtonClick = OnClickJiShouBtn;
        }
    }


    /// <summary>
    /// The item id must be decimal text that fits a uint, or Convert.ToUInt32 throws. With no id or
    /// no sheet, itemName stays empty.
    /// </summary>
    private void OnClickJiShouBtn()
    {
        string itemName = string.Empty;
        if (this.itemSheetId != null)
        {
            ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(System.Convert.ToUInt32(this.itemSheetId));
            if (itemSheet != null)
            {
                itemName = itemSheet.m_Name;
            }
        }
        List<string> cmdLst = new List<string>();
        cmdLst.Add(itemName);
        GameUIManager.instance.CloseWindowToRollback("material_guide2_panel");
    }

    void  OnClickCancelbtn()
    {
        GameUIManager.instance.CloseWindowToRollback("material_guide2_panel");
    }

    /// <summary>
    /// A null or too-short parameter returns early, leaving the previously shown tooltip and list
    /// as they were.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        List<string> ld = showParam as List<string>;
        if (ld == null || ld.Count < 2)
        {
            return;
        }

        this.OriginPlace = ld[0];
        this.itemSheetId = ld[1];
        FlushTips();
        FlushData();
        ld = null;
    }

    private void FlushTips()
    {
        if (mTipsLabel == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(itemSheetId))
        {
            return;
        }

        // Same id format rule as in OnClickJiShouBtn. A missing sheet leaves the label unchanged.
        ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(System.Convert.ToUInt32(this.itemSheetId));
        if (itemSheet != null)
        {
            mTipsLabel.text = itemSheet.GetTooltip(UIItemBase.ItemToolTipCSS.GetInstance().GetBagTPCSS(), true);
        }
    }

    private void FlushData()
    {
        if (mGoExploreList == null)
        {
            return;
        }

        // Clearing first stops a repeated OnShow from appending to the old rows.
        mGoExploreList.Clear();
        if (!string.IsNullOrEmpty(this.OriginPlace))
        {
            // Split keeps empty pieces, so "A;B" gives two rows and "A;" also gives two, the
            // second with an empty string.
            string[] originPlaceArray = this.OriginPlace.Split(';');
            for (int i = 0; i < originPlaceArray.Length; ++i)
            {
                GoExploreItem goExploreItem = mGoExploreList.AddElmToList<GoExploreItem>();
                if (goExploreItem != null)
                {
                    goExploreItem.DataInit(originPlaceArray[i]);
                }
            }
        }
    }

    // remove
    public override void OnRemove() { }
    public override void OnClose() {}
}
