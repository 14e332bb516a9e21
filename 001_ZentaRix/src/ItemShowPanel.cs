/*
 * Shows the gift preview window. OnShow takes the argument list passed by
 * ItemShowManager.ShowPanel and sets the probability prompt. It then fills a list view either from
 * the manager's parallel item-sheet lists ("ItemSheet") or from its ShowItemInfo rows
 * ("GiftsName"), padding both to at least four slots. Button and title texts come from string keys
 * stored in the manager. The action button runs the manager's static callback and then closes the
 * window, while quit and background clicks only close it. OnClose calls ItemShowManager.ClearInfo
 * so that the next display starts from defaults.
 */
using UnityEngine;
using System.Collections.Generic;

using FenteDex;
using T3StringManager;
using T3Sheets;

public class ItemShowPanel : GameUIPanelBase  
{
    private ExUIListViewTest mListViewItem = null;

    private UIButton mButtonQuit = null;
    private UIButton mDelegateButton = null;
    private UILabel mDelegateLabel = null;

    private GameObject mRightObj = null;

    private UILabel mTitle = null;

    private UILabel mProbabilityPrompt = null;

    private void Awake()
    {
        // Each control is found by a fixed child path under Anchor/Window, and a missing control
        // leaves its field null.
        GameObject panelObject = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mButtonQuit = ObjectCommon.GetChildUIButton(panelObject, "b2");
        if (mButtonQuit != null)
        {
            EventDelegate.Set(mButtonQuit.onClick, OnButtonQuitClicked);
        }

        mDelegateButton = ObjectCommon.GetChildUIButton(panelObject, "b_lingqu");
        if (mDelegateButton != null)
        {
            EventDelegate.Set(mDelegateButton.onClick, OnButtonClicked);
            mDelegateLabel = ObjectCommon.GetChildUILabel(mDelegateButton.gameObject, "Label");
        }

        GameObject bgObj = ObjectCommon.GetChild(panelObject, "bg3", false);
        if (bgObj != null)
        {
            UIEventListener listener = bgObj.GetComponent<UIEventListener>();
            // The bg3 background closes the panel through the same quit path, provided it carries
            // a UIEventListener.
            if (listener != null)
                listener.onClick = OnClickCloseBtn;
        }

        mRightObj = ObjectCommon.GetChild(panelObject, "s1", false);

        mTitle = ObjectCommon.GetChildUILabel(panelObject, "lv0/r1");

        mProbabilityPrompt = ObjectCommon.GetChildUILabel(panelObject, "l1");

        mListViewItem = ObjectCommon.GetChildExUIListViewTest(panelObject, "List/sv/ExUIGrid/ExUIDragPanelContents/lv1");
    }

    public override void OnClose()
    {
        // Drops the per-display data and the static callback, but keeps the loaded gift config.
        Singleton<ItemShowManager>.GetInstance().ClearInfo();
    }

    public override void OnShow(object showParam = null)
    {
        ShowItem(showParam);
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    private void SetButtonState()
    {
        if (mDelegateButton != null && !Singleton<ItemShowManager>.GetInstance().IsDisable)
        {
            // Overwrites the text that ShowButtonTitle has just set, so the Confirm string wins
            // whenever IsDisable is false, even if a custom button key was given.
            mDelegateLabel.text = StringManagerParser.instance().GetStaticStringVal("Confirm");
        }
    }

    public override void OnRemove()
    {
        mListViewItem = null;
        mButtonQuit = null;
        mDelegateButton = null;
        mRightObj = null;
        mTitle = null;

        mProbabilityPrompt = null;
    }

    #region 填充数据
    private void ShowItem(object showParam) 
    {
        // Expects the List<string> built by ItemShowManager; any other parameter, or an empty
        // list, shows nothing.
        List<string> args = showParam as List<string>;
        if (args == null || args.Count < 1)
        {
            return;
        }

        //礼包概率提示
        if (mProbabilityPrompt != null)
        {
            string isProbability = Singleton<ItemShowManager>.GetInstance().GetProbability();
            if (isProbability == "false")
            {
                mProbabilityPrompt.gameObject.SetActive(false);
            }
            else 
            {
                mProbabilityPrompt.text = StringManagerParser.instance().GetStaticStringVal("Gift_Probability_Prompt");
                mProbabilityPrompt.gameObject.SetActive(true);
            }
        }

        // args[0] picks the data source; any other value updates only the probability prompt.
        if (args[0] == "ItemSheet")
        {
            ShowSheetInfo();
        }
        else if (args[0] == "GiftsName")
        {
            ShowGiftsInfo();
        }
    }

    private void ShowSheetInfo()
    {
        List<ItemSheet> itemSheetList = Singleton<ItemShowManager>.GetInstance().GetItemSheetList();
        List<int> itemCountList = Singleton<ItemShowManager>.GetInstance().GetItemCountList();

        if (itemSheetList == null)
            return;

        if(mListViewItem == null)
            return;

        if (mRightObj != null)
        {
            // s1 is shown only for more than four entries, which is the count the padding below
            // guarantees.
            if (itemSheetList.Count > 4)
            {
                mRightObj.SetActive(true);
            }
            else
            {
                mRightObj.SetActive(false);
            }
        }
                
        mListViewItem.Clear();

        ShowButtonTitle();

        int i = 0;
        for (; i < itemSheetList.Count; i++)
        {
            if (itemSheetList[i] != null)
            {
                GiftsItem currentData = mListViewItem.AddElmToList<GiftsItem>();
                // itemCountList is indexed in step with itemSheetList, so it needs at least as
                // many entries.
                currentData.FillSheetInfo(itemSheetList[i],itemCountList[i]);
            }            
        }

        // i carries on from the list length, so short lists are padded with blank rows up to four.
        // Two items give two filled and two blank rows; six items give six rows and no padding.
        for (; i < 4; i++)
        {
            GiftsItem currentData = mListViewItem.AddElmToList<GiftsItem>();
            if (currentData != null)
            {
                currentData.FillSheetInfo(null,0);
            }
        }
    }

    private void ShowGiftsInfo()
    {
        List<ShowItemInfo> itemInfoList = Singleton<ItemShowManager>.GetInstance().GetItemInfoList();
        if (itemInfoList == null)
            return;

        if(mListViewItem == null)
            return;

        if (mRightObj != null)
        {
            if (itemInfoList.Count > 4)
            {
                mRightObj.SetActive(true);
            }
            else 
            {
                mRightObj.SetActive(false);
            }
        }

        mListViewItem.Clear();

        ShowButtonTitle();

        int i = 0;
        for (; i < itemInfoList.Count; i++)
        {
            if(itemInfoList[i] != null)
            {
                GiftsItem currentData = mListViewItem.AddElmToList<GiftsItem>();
                if (currentData != null)
                {
                    currentData.FillGiftsInfo(itemInfoList[i]);
                }
            }
        }        

        // The same padding as ShowSheetInfo, with FillGiftsInfo(null) drawing the blank rows.
        for (; i < 4; i++)
        {
            GiftsItem currentData = mListViewItem.AddElmToList<GiftsItem>();
            if (currentData != null)
            {
                currentData.FillGiftsInfo(null);
            }
        }
    }

    private void ShowButtonTitle()
    {
        //按钮文本状态
        if (mDelegateButton != null)
        {
            // A null or empty key falls back to the Confirm string; a key that is set is looked up
            // in the static string table.
            string buttonName = Singleton<ItemShowManager>.GetInstance().GetButtonName();
            if (buttonName != null && buttonName != string.Empty && buttonName != string.Empty)
            {
                mDelegateLabel.text = StringManagerParser.instance().GetStaticStringVal(buttonName);
            }
            else
            {
                mDelegateLabel.text = StringManagerParser.instance().GetStaticStringVal("Confirm");
            }
        }

        //标题文本状态
        if (mTitle != null)
        {
            string title = Singleton<ItemShowManager>.GetInstance().GetTitle();
            if (title != null && title != string.Empty && title != string.Empty)
            {
                mTitle.text = StringManagerParser.instance().GetStaticStringVal(title);
            }
            else
            {
                mTitle.text = StringManagerParser.instance().GetStaticStringVal("Gift_Preview");
            }
        }

        // Runs after the button text is set so that its IsDisable override takes effect.
        SetButtonState();
    }
    #endregion
    #region 交互事件
    private void OnButtonClicked()
    {
        // The callback runs before the window closes; the button closes the panel whether or not a
        // callback is set.
        if (ItemShowManager.mButtonClicked != null)
        {
            ItemShowManager.mButtonClicked();
            OnButtonQuitClicked();
        }
        else 
        {
            OnButtonQuitClicked();
        }
    }

    /// <summary>
    /// 退出礼包预览面板
    /// </summary>
    private void OnButtonQuitClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("gifts_show_panel");
        // Restores the default, so the next display keeps the configured button text unless a
        // caller sets IsDisable to false again.
        Singleton<ItemShowManager>.GetInstance().IsDisable = true;
    }

    private void OnClickCloseBtn(GameObject obj) 
    {
        OnButtonQuitClicked();
    }
    #endregion
}
