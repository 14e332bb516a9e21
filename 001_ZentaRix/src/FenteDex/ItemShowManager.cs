/*
 * Holds the data that the gift preview panel shows, and opens that panel. Init registers
 * LoadGiftsItemConfig with ConfigLoaderManager; that method parses the gifts_item XML into item
 * lists and probability flags for each gift. SetItemInfo handles a configured gift name and
 * SetShowItemInfo handles a list of present items. Each stores the rows, button callback, button
 * text key and title key, then calls ShowPanel to open gifts_show_panel with the argument
 * "GiftsName", and the panel reads everything back through the getters. ClearInfo drops this
 * per-display state but keeps the loaded config, while Clear also empties the config.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using FenteDex;
using PRESENT;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// One preview row: an item sheet name and the count to display. GiftsItem turns the name back
    /// into an ItemSheet when the row is drawn.
    /// </summary>
    class ShowItemInfo
    {
        public string itemName;
        public int itemNumber;
    }

    class ItemShowManager : Singleton<ItemShowManager>
    {
        /// <summary>
        /// These are keys into the static string table. The panel resolves button and title keys
        /// through StringManagerParser and falls back to the literals "Confirm" and "Gift_Preview".
        /// </summary>
        public static string Confirm = "Confirm"; //确定
        public static string Gift_Preview = "Gift_Preview";//礼包预览

        public static string reward = "reward"; //领取

        public static string Gift_Show_Button_Name = "Gift_Show_Button_Name";//礼包预览界面按钮名称
        public static string Gift_Show_Title = "Gift_Show_Title";//礼包预览界面标题
        public static string Goods_Preview = "Goods_Preview";//物品预览名称

        /// <summary>
        /// The panel's ItemSheet path reads these two lists in parallel by index, so the count list
        /// must be at least as long as the sheet list.
        /// </summary>
        private List<ItemSheet> mItemSheetList;
        private List<int> mItemCountList;

        /// <summary>
        /// Rows currently on display. This is either a list owned by mGiftsItemDict (set by
        /// SetItemInfo) or one built here (by SetShowItemInfo).
        /// </summary>
        private List<ShowItemInfo> mItemInfoList;
        /// <summary>
        /// Maps a gift name to its configured rows, filled by LoadGiftsItemConfig; if a name
        /// appears twice, the last definition wins.
        /// </summary>
        private Dictionary<string, List<ShowItemInfo>> mGiftsItemDict = new Dictionary<string,List<ShowItemInfo>>();

        /// <summary>
        /// Maps a gift name to its IsProbability attribute, stored in lowercase.
        /// </summary>
        private Dictionary<string, string> mGiftsProbability = new Dictionary<string, string>();

        private string mButtonName = string.Empty;
        private string mTitle = string.Empty;

        /// <summary>
        /// The panel compares this with the exact string "false". That value hides the probability
        /// prompt, and any other value, including an empty string, shows it.
        /// </summary>
        private string mProbability = "false";

        public delegate void ButtonClicked();
        /// <summary>
        /// Static so that the panel can call it directly. It is set for each display and nulled by
        /// Clear and ClearInfo.
        /// </summary>
        public static ButtonClicked mButtonClicked;
        
        public void Init() 
        {
            // Until a gifts_item text has reached LoadGiftsItemConfig through this registration,
            // mGiftsItemDict is empty and SetItemInfo falls back to the item tooltip.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCGiftsItem, "gifts_item", LoadGiftsItemConfig, Clear);
        }

        //清空所有数据
        public void Clear()
        {
            mItemSheetList = null;
            mItemCountList = null;
            mItemInfoList = null;
            mButtonName = string.Empty;
            mTitle = string.Empty;
            mButtonClicked = null;
            mGiftsItemDict.Clear();
            mGiftsProbability.Clear();
            mProbability = "false";
        }

        /// <summary>
        /// Matches Clear except that mGiftsItemDict and mGiftsProbability are kept; the panel calls
        /// this from OnClose.
        /// </summary>
        public void ClearInfo() 
        {
            mItemSheetList = null;
            mItemCountList = null;
            mItemInfoList = null;
            mButtonName = string.Empty;
            mTitle = string.Empty;
            mButtonClicked = null;
            mProbability = "false";
        }

        #region //礼包展示配置表
        private void LoadGiftsItemConfig(string xmlText)
        {
            // Rebuilds the gift map from scratch. mGiftsProbability is not cleared, so flags for
            // gifts missing from the new text remain.
            mGiftsItemDict.Clear();
            XmlReader reader = XmlReader.Create(new StringReader(xmlText));
            {
                while (reader.Read())
                {
                    // These are reset on every outer Read, so a gift name or its items never carry
                    // over from one Gifts element to the next.
                    string giftsName = string.Empty;
                    string isProbability = string.Empty;

                    List<ShowItemInfo> tList = new List<ShowItemInfo>();

                    // Expected shape: a Gifts element holding a GiftsName element (attributes Name
                    // and IsProbability) and Item elements (attributes ItemName and ItemNumber).
                    // Items that come before GiftsName are dropped, because giftsName is still
                    // empty when they are read.
                    if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Gifts")
                    {
                        XmlReader itemReader = reader.ReadSubtree();
                        if (itemReader == null)
                            continue;
                        // 遍历礼包配置
                        while (itemReader.Read())
                        {
                            ShowItemInfo showItemInfo = new ShowItemInfo();
                            //礼包名称
                            if (itemReader.MoveToContent() == XmlNodeType.Element && itemReader.Name == "GiftsName")
                            {
                                if (itemReader.HasAttributes)
                                {
                                    if (itemReader.GetAttribute("Name") != null)
                                        giftsName = itemReader.GetAttribute("Name");

									//*********************礼包概率提示*******************
									if(itemReader.GetAttribute("IsProbability") != null)
										isProbability = itemReader.GetAttribute("IsProbability");
				
									// Lowercased so that "False" or "FALSE" also matches the
									// panel's check for "false". A GiftsName element without
									// IsProbability stores an empty string here.
									mGiftsProbability[giftsName] = isProbability.ToLower();
									//***************************************************
                                }
                            }
                            //物品名称
                            else if (itemReader.MoveToContent() == XmlNodeType.Element && itemReader.Name == "Item")
                            {
                                if (itemReader.HasAttributes)
                                {
                                    if (itemReader.GetAttribute("ItemName") != null)
                                        showItemInfo.itemName = itemReader.GetAttribute("ItemName");

                                    int tNumber = 0;
                                    if (itemReader.GetAttribute("ItemNumber") != null)
                                    {
                                        // When parsing fails, TryParse leaves tNumber at 0, so the
                                        // row ends with itemNumber 0: "abc" gives 0 and "12" gives
                                        // 12.
                                        bool result = int.TryParse(itemReader.GetAttribute("ItemNumber"),out tNumber);
                                        if(!result)
                                            showItemInfo.itemNumber = 0;

                                        showItemInfo.itemNumber = tNumber;
                                    }
                                    else
                                        showItemInfo.itemNumber = 0;
                                }

                                //将物品名称，物品数量添加到list
                                if (giftsName != string.Empty && giftsName != string.Empty &&
                                    showItemInfo != null)
                                {
                                    tList.Add(showItemInfo);
                                }
                            }
                        }
                        // Closing the subtree reader leaves the outer reader on this Gifts
                        // element's end tag, so the next outer Read moves on to the following
                        // element.
                        itemReader.Close();

                        if (giftsName != string.Empty && giftsName != string.Empty &&
                            tList != null)
                        {
                            // A Gifts element with no Item rows still maps to an empty list, which
                            // the panel draws as four blank slots.
                            mGiftsItemDict[giftsName] = tList;
                        }
                    }
                }
            }
            reader.Close();
        }
        #endregion

        /// <summary>
        /// 根据任务物品表获取相应的礼包展示配置表
        /// </summary>
        /// <param name="itemSheet"></param>
        /// <returns></returns>
        public List<ShowItemInfo> GetShowItemInfoByItemSheet(ItemSheet itemSheet)
        {
            // Looks the gift up by the sheet's Name and returns the stored list itself, so a
            // caller that modifies the result changes the config entry.
            if (mGiftsItemDict == null || itemSheet.sheetID == null)
                return null;

            List<ShowItemInfo> tList = null;
            if (mGiftsItemDict.ContainsKey(itemSheet.sheetID.Name))
            {
                tList = mGiftsItemDict[itemSheet.sheetID.Name];
            }
            return tList;
        }

        /// <summary>
        /// 根据礼包名称，显示物品信息
        /// </summary>
        /// <param name="giftsName"></param>
        public void SetItemInfo(string giftsName, ButtonClicked fun = null, string buttonName = null, string title = null) 
        {
            if (giftsName == null || giftsName == string.Empty || giftsName == string.Empty)
                return;

            // Fetched before the config checks because both fallbacks show this item's plain
            // tooltip instead of the gift panel.
            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(giftsName);

            //礼包概率提示文件
            if(mGiftsProbability == null || mGiftsItemDict == null)
            {
                //Tips提示
                if (itemSheet != null)
                {
                    Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
                }
                return;
            }

            //物品展示配置文件
            mItemInfoList = null;
            // mItemInfoList now points at the list inside mGiftsItemDict; SetShowItemInfo checks
            // for this before reusing the list.
            if(mGiftsItemDict.ContainsKey(giftsName))
            {
                mItemInfoList = mGiftsItemDict[giftsName];
            }

            if (mItemInfoList == null) 
            {
                //Tips提示
                if (itemSheet != null)
                {
                    Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
                }
                return;
            }

            // Stored only after a config entry is found, so a fallback to the tooltip leaves the
            // previous callback, button and title in place.
            mButtonClicked = fun;
            mButtonName = buttonName;
            mTitle = title;

            //礼包概率提示
            if (mGiftsProbability.ContainsKey(giftsName))
            {
                // When the gift has no flag entry, mProbability keeps its current value, which
                // ClearInfo resets to "false" when the panel closes.
                mProbability = mGiftsProbability[giftsName];
            }

            List<string> args = new List<string>();
            args.Add("GiftsName");

            // The "GiftsName" argument sends the panel down its ShowGiftsInfo path.
            ShowPanel(args);
        }

        /// <summary>
        /// 显示领取礼包界面
        /// </summary>
        /// <param name="ActiveItems"></param>
        /// <param name="fun"></param>
        /// <param name="buttonName"></param>
        /// <param name="title"></param>
        public void SetShowItemInfo(PresentManager.SActivePresentItem[] ActiveItems, ButtonClicked fun = null, string buttonName = null, string title = null)
        {
            if (ActiveItems == null)
                return;
                                    
            // A list that came from mGiftsItemDict is not reused, so the Clear below leaves that
            // gift's stored config entry intact.
            if (mItemInfoList == null || mGiftsItemDict.ContainsValue(mItemInfoList))
            {
                mItemInfoList = new List<ShowItemInfo>();
            }

            mButtonClicked = fun;
            mButtonName = buttonName;
            mTitle = title;

            mItemInfoList.Clear();
            for (int i = 0; i < ActiveItems.Length; i++)
            {
                if (ActiveItems[i] == null)
                    continue;
                if (ActiveItems[i].itemSheet == null)
                    continue;

                ItemSheet itemSheet = ActiveItems[i].itemSheet;

                ShowItemInfo showItemInfo = new ShowItemInfo();
                // Stores the sheet ID string; GiftsItem.FillGiftsInfo later turns it back into an
                // ItemSheet through SheetManager.
                showItemInfo.itemName = itemSheet.sheetID.GetSheetID();
                showItemInfo.itemNumber = (int)ActiveItems[i].ItemCount;
                
                mItemInfoList.Add(showItemInfo);
            }

            // Takes the same "GiftsName" path as SetItemInfo. mProbability is not changed here, so
            // the prompt follows whatever value it already holds.
            List<string> args = new List<string>();
            args.Add("GiftsName");
            ShowPanel(args);

        }


        public void ShowPanel(List<string> args) 
        {
            if (args == null || args.Count <= 0)
                return;

            // When the panel is already visible, no ShowWindow call is made for the newly stored
            // data.
            if (GameUIManager.instance.IsPanelVisible("gifts_show_panel") == false)
            {
                GameUIManager.instance.ShowWindow("gifts_show_panel", true, args, null);
            }
        }

        public List<ItemSheet> GetItemSheetList()
        {
            return mItemSheetList;
        }

        public List<int> GetItemCountList()
        {
            return mItemCountList;
        }

        public List<ShowItemInfo> GetItemInfoList()
        {
            return mItemInfoList;
        }

        public string GetButtonName()
        {
            return mButtonName;
        }

        public string GetTitle()
        {
            return mTitle;
        }

        public string GetProbability()
        {
            return mProbability;
        }

        /// <summary>
        /// Starts as true, and the panel's quit path sets it back to true. While it is false, the
        /// panel replaces the button text with the Confirm string.
        /// </summary>
        private bool _isDisable = true;

        /// <summary>
        /// 判断界面是否要启用按钮
        /// </summary>
        public bool IsDisable
        {
            get { return _isDisable; }
            set { _isDisable = value; }
        }
    }
}
