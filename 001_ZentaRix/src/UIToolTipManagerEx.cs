/*
 * Drives the item tooltip popup. It parses one XML configuration into three tables: named button
 * layouts, per-place rules that pick a layout for an inventory item, and per-item use rules. To
 * show a tip it fills a single shared show-parameter object and opens the "tips_panel" window. A
 * request goes from place type to CTipConfig, then to the key of the first matching
 * CTipButtonConfig, then to the CTipBtnCSS with that key. When a button is pressed,
 * OnTipButtonClicked maps its name back to a TTipButtonType by table position and runs the
 * matching Handle method with the parameter stored beside the tip. LoadConfig must run before
 * GetTipButton or HandleTipUse can find anything, and the equip and sell confirm dialogs keep the
 * pending location in fields that their parameterless callbacks read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Security;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3MsgHandle;
using Common;
using Object = System.Object;


/// <summary>
/// Singleton whose constructor subscribes to two tip events. It holds all loaded tip configuration
/// and the one CTipShowParam that every OpenToolTip call reuses.
/// </summary>
public class UIToolTipManagerEx : Singleton<UIToolTipManagerEx>
{
    /// <summary>
    /// Button kinds, numbered 0 to 38 in declaration order. That number is the index into
    /// CTipBtnCSS.BtnNameTable, so inserting or reordering members without the same change in the
    /// table remaps every configured button name. enNB (39) is the result for an unknown name, and
    /// OnTipButtonClicked has no case for it.
    /// </summary>
    public enum TTipButtonType
    {
        enDaZao,
        enEquip,
        enEquipOff,
        enShow,
        enSell,
        enUpgrade,
        enComposition,
        enSwitch,
        enUse,
        enSwallow,
        enFashUp,  //时装进阶
        enFashTrans, //时装变化
        enRemoveGem,//卸载宝石
        enSpecialItemUse,
        enEquipGuide,
        enRecharge,
        enHatch,
        enRuneUp, //仙宠符文升级
        enRuneEquip, //仙宠符文安装
        enRuneUnEquip,  //仙宠符文拆下
        enQuickCompose, //快速合成
        enPreview, //预览
        enJinjie, //进阶
        enColor,  //染色
        enRuneChange, //符文替换
        enRuneShow,//符文显示在频道
        enShowMallItem,//交易所显示信息
        enRemoveEquipRune, //仙器符文卸载
        enEquipRune, //仙器符文替换
        enGotoBag, // 前往背包
        enGotoWare, // 前往仓库
        enUnLoadFromRep, // 从replace背包卸下
        enPotential, // 潜能
        ChangeEquip, // 装备替换
        enWingTrain,//翅膀培养
        enSoulUpgrade,//星魂升阶
        enSoulDecompose,//星魂分解
        enSoulGiftDecompose,//星魂分解天赋丹
        enSoulEquip,//星魂装备
        enNB,
    }

    /// <summary>
    /// Places a tip can come from. The first four values index CTipConfig.TipPlaceTable directly,
    /// enOther is pinned to 256 and enNB to 257. LoadConfig sizes the per-place config array to
    /// enNB, so every value below 257, enOther included, has a slot.
    /// </summary>
    public enum TTipPlaceType
    {
        enBag,
        enEquip,
        enGroupBuild,
        enMountRune, //仙宠符文
        enOther = 256,
        enNB = 257,
    }

    /// <summary>
    /// A named button layout. mKey is the name that tip_config rules refer to, and mBtnList holds
    /// the button names in display order, split from the XML "buttons" attribute.
    /// </summary>
    public class CTipBtnCSS
    {
        public CTipBtnCSS()
        {
            mKey = string.Empty;
            // mBtnList stays null when the "buttons" attribute is empty, so readers must allow for
            // a layout that has a key but no buttons.
            mBtnList = null;
        }
        public String mKey;
        public String[] mBtnList;

        /// <summary>
        /// Config names of the buttons, matched to TTipButtonType purely by position. Several names
        /// differ from the enum member: "LevelUp" at index 17 is enRuneUp, "RuneEquipOff" at 19 is
        /// enRuneUnEquip, "RemoveRune" at 27 is enRemoveEquipRune and "Zhenyan" at 28 is
        /// enEquipRune, so the XML must use these strings.
        /// </summary>
        private static string[] BtnNameTable = new string[]
        {
            "DaZao",
            "Equip",
            "EquipOff",
            "Show",
            "Sell",
            "Upgrade",
            "Composition",
            "Switch",
            "Use",
            "Swallow",
            "FashUp",
            "FashTrans",
            "RemoveGem",
            "SpecialItemUse",
            "EquipGuide",
            "Recharge",
            "Hatch",
            "LevelUp",
            "RuneEquip",
            "RuneEquipOff",
            "QuickCompose",
            "Preview",
            "Jinjie",
            "Color",
            "RuneChange",
            "RuneShow",
            "ShowMallItem",
            "RemoveRune",
            "Zhenyan",
            "GoToBag",
            "GoToWare",
            "UnLoadFromRep",
            "Potential",
            "ChangeEquip",
            "WingTrain",
            "SoulUpGrade",
            "SoulDecompose",
            "SoulGiftDecompose",
            "SoulEquip",
        };

        /// <summary>
        /// Returns the config name for a button kind, or an empty string for enNB or any value
        /// outside the 39-entry table.
        /// </summary>
        public static String ToString(TTipButtonType tType)
        {
            int index = (int)tType;

            if (index < 0 || index >= BtnNameTable.Length)
                return String.Empty;
            return BtnNameTable[index];

        }

        /// <summary>
        /// Linear, case-sensitive search of the table; the index of the first equal entry is cast
        /// to the enum. For "Sell" the loop stops at index 4 and returns enSell. Null, an empty
        /// string or "sell" find nothing and yield enNB.
        /// </summary>
        public static TTipButtonType FromString(String name)
        {
            int Length = BtnNameTable.Length;
            for (int i = 0; i < Length; i++)
            {
                if (BtnNameTable[i] == name)
                    return (TTipButtonType)i;
            }
            return TTipButtonType.enNB;
        }


    }

    /// <summary>
    /// One rule inside a tip_config, deciding whether the item at a location gets the layout named
    /// mKey. It matches either through an explicit list of sheet IDs or through a level range, an
    /// item class list, an item type list and an equipment flag, all of which must pass.
    /// </summary>
    public class CTipButtonConfig
    {
        public CTipButtonConfig()
        {
            mKey = string.Empty;
            mLvMin = 0;
            // 0x0FFFFFFF (268435455) acts as the open upper level bound, and LoadLv restores it
            // when lv_max does not parse.
            mLvMax = 0x0FFFFFFF;
            mItemClassList = null;
            mItemTypeList = null;
        }

        private int mLvMin;
        private int mLvMax;
        private TItemClass[] mItemClassList;
        private TItemType[] mItemTypeList;
        /// <summary>
        /// Three states: 0 means no equipment restriction, 1 means the item must be equipment, and
        /// -1 means it must not be.
        /// </summary>
        private int mIsEquip;
        /// <summary>
        /// When non-null, only the listed sheet IDs can match and the other filters are skipped
        /// (see IsFixed).
        /// </summary>
        private List<int> mDefSheetIDList;
        private String mKey;

        /// <summary>
        /// Only the exact lower-case string "true" gives 1. Any other non-empty text, "True" and
        /// "1" included, gives -1 and so limits the rule to non-equipment items.
        /// </summary>
        private void LoadIsEquip(String strValue)
        {
            if (String.IsNullOrEmpty(strValue))
            {
                mIsEquip = 0;
                return;
            }

            if (strValue == "true")
            {
                mIsEquip = 1;
            }
            else
            {
                mIsEquip = -1;
            }
        }

        /// <summary>
        /// Parses the level bounds; the parameter order is max first, then min. Each bound is
        /// independent: a missing attribute leaves the constructor default, and an unparseable one
        /// falls back to 0 for the minimum or 0x0FFFFFFF for the maximum. Both bounds are inclusive
        /// in IsLvFixed.
        /// </summary>
        private void LoadLv(String strValueMax, String strValueMin)
        {
            if (!String.IsNullOrEmpty(strValueMin)) //抵扣等级特殊处理，添加最小等级
            {
                try
                {
                    mLvMin = System.Convert.ToInt32(strValueMin);
                }
                catch (Exception)
                {
                    mLvMin = 0;
                }
            }

            if (String.IsNullOrEmpty(strValueMax))
            {
                return;
            }

            try
            {
                mLvMax = System.Convert.ToInt32(strValueMax);
            }
            catch (Exception)
            {
                mLvMax = 0x0FFFFFFF;
            }
        }

        /// <summary>
        /// Parses a colon-separated list of TItemClass names, so "A:B" gives two entries. A token
        /// that Enum.Parse rejects becomes TItemClass.UnKnown instead of being dropped, so the
        /// array length equals the token count.
        /// </summary>
        private void LoadClass(String strValue)
        {
            if (String.IsNullOrEmpty(strValue))
            {
                mItemClassList = null;
                return;
            }

            String[] classTable = strValue.Split(new Char[] { ':' });

            if (classTable == null || classTable.Length <= 0)
            {
                mItemClassList = null;
                return;
            }

            mItemClassList = new TItemClass[classTable.Length];

            for (int i = 0; i < classTable.Length; ++i )
            {
                String strClass = classTable[i];
                try
                {
                    // Enum.Parse with this overload is case-sensitive and also accepts numeric
                    // text, so "3" becomes the member whose value is 3.
                    TItemClass iClass = (TItemClass)Enum.Parse(typeof(TItemClass), strClass);

                    mItemClassList[i] = iClass;
                }
                catch (Exception)
                {
                    mItemClassList[i] = TItemClass.UnKnown;
                }
            }
        }

        /// <summary>
        /// Parses colon-separated integer sheet IDs into mDefSheetIDList. The whole loop sits
        /// inside one try, so parsing stops at the first bad token and keeps the IDs read before
        /// it: "100:abc:300" leaves just 100.
        /// </summary>
        private void LoadDefSheetIDs(String strValue)
        {
            if (String.IsNullOrEmpty(strValue))
            {
                mDefSheetIDList = null;
                return;
            }

            String[] strTable = strValue.Split(new Char[] { ':' });

            if (strTable == null || strTable.Length <= 0)
            {
                mItemClassList = null;
                return;
            }

            // The list is created before parsing, so any non-empty sheet_id attribute makes
            // IsSheetIDConf true even if no ID parses.
            mDefSheetIDList = new List<int>(strTable.Length);

            try
            {
                
                for (int i = 0; i < strTable.Length; ++i)
                {
                    int sheet_id = System.Convert.ToInt32(strTable[i]);
                    mDefSheetIDList.Add(sheet_id);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same scheme as LoadClass, but for TItemType names. Unparseable tokens become
        /// TItemType.UNDEFINED, which then matches only items whose type is UNDEFINED.
        /// </summary>
        private void LoadType(String strValue)
        {
            if (String.IsNullOrEmpty(strValue))
            {
                mItemTypeList = null;
                return;
            }

            String[] typeTable = strValue.Split(new Char[] { ':' });

            if (typeTable == null || typeTable.Length <= 0)
            {
                mItemTypeList = null;
                return;
            }

            mItemTypeList = new TItemType[typeTable.Length];

            for (int i = 0; i < typeTable.Length; ++i)
            {
                String strType = typeTable[i];
                try
                {
                    TItemType iClass = (TItemType)Enum.Parse(typeof(TItemType), strType);

                    mItemTypeList[i] = iClass;
                }
                catch (Exception)
                {
                    mItemTypeList[i] = TItemType.UNDEFINED;
                }
            }
        }

        /// <summary>
        /// Fills the rule from the attributes of the current "button_list" element without
        /// advancing the reader. It returns false only for a null reader or a different element
        /// name. A bad value in a single attribute never fails the load; each one falls back as its
        /// Load helper describes.
        /// </summary>
        public bool LoadFromXML(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                return false;
            }

            if (xmlReader.Name != "button_list")
            {
                return false;
            }

            mKey = xmlReader.GetAttribute("key");
            
            String isEquip = xmlReader.GetAttribute("is_equip");
            LoadIsEquip(isEquip); //装备类型限制

            String classAttr = xmlReader.GetAttribute("item_class");
            LoadClass(classAttr); //物品位阶限制

            String typeAttr = xmlReader.GetAttribute("item_type");
            LoadType(typeAttr); //物品类型限制

            String lvAttrMin = xmlReader.GetAttribute("lv_min");
            String lvAttrMax = xmlReader.GetAttribute("lv_max");
            LoadLv(lvAttrMax,lvAttrMin); //等级限制

            String sheetAttr = xmlReader.GetAttribute("sheet_id");
            LoadDefSheetIDs(sheetAttr);

            return true;
        }

        /// <summary>
        /// Inclusive range test on the sheet's userMinLevel. With lv_min 10 and lv_max 20, levels
        /// 10 and 20 pass and 21 fails.
        /// </summary>
        private bool IsLvFixed(ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                return false;
            }

            if (itemSheet.userMinLevel < mLvMin)
            {
                return false;
            }

            if (itemSheet.userMinLevel > mLvMax)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// A null or empty class list means no class restriction; otherwise the sheet's ItemClass
        /// must equal one of the entries.
        /// </summary>
        private bool IsClassFixed(ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                return false;
            }

            if (mItemClassList == null)
            {
                return true;
            }

            int count = mItemClassList.Length;

            if (count == 0)
            {
                return true;
            }

            TItemClass iClass = itemSheet.ItemClass;

            for (int i = 0; i < count; ++i)
            {
                if (iClass == mItemClassList[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With mIsEquip 0 every non-null sheet passes. Otherwise ItemTypeSupport.IsEquipment must
        /// agree with the flag: is_equip="true" rejects non-equipment, and any other non-empty
        /// value rejects equipment.
        /// </summary>
        private bool IsEquipFixed(ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                return false;
            }

            TItemType iType = itemSheet.m_ItemType;

            if (mIsEquip == 0)
            {
                return true;
            }

            bool isEquipTrue  = mIsEquip > 0;

            bool isEquip = ItemTypeSupport.IsEquipment(iType);

            if (isEquip != isEquipTrue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same matching as IsClassFixed, applied to m_ItemType against mItemTypeList.
        /// </summary>
        private bool IsTypeFixed(ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                return false;
            }

            if (mItemTypeList == null)
            {
                return true;
            }

            int count = mItemTypeList.Length;

            if (count == 0)
            {
                return true;
            }

            TItemType iType = itemSheet.m_ItemType;

            for (int i = 0; i < count; ++i)
            {
                if (iType == mItemTypeList[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether this rule applies to the item at the location, and the order of checks
        /// matters. A listed sheet ID wins at once. If a sheet ID list exists but lacks the item,
        /// the rule fails without trying the other filters. Only rules without sheet IDs use the
        /// level, class, type and equipment tests, and all four must pass. An empty slot or a
        /// missing sheet never matches.
        /// </summary>
        public bool IsFixed(INVENTORY.TInvLocation tInvLoc)
        {
            GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
            if (item == null)
            {
                return false;
            }

            ItemSheet sheet = item.GetSheet();
            if (sheet == null)
            {
                return false;
            }

            if (IsDefSheetID(sheet))
            {
                return true;
            }

            if (IsSheetIDConf())
            {
                return false;
            }

            if (!IsLvFixed(sheet) || !IsClassFixed(sheet) || !IsTypeFixed(sheet) || !IsEquipFixed(sheet))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the sheet's ID, cast to uint, against each configured int. The comparison is
        /// done in long, so a negative configured ID cannot match any sheet.
        /// </summary>
        public bool IsDefSheetID(ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                return false;
            }

            SheetID sheetInfo = itemSheet.sheetID;
            if (sheetInfo == null)
            {
                return false;
            }

            if (mDefSheetIDList == null)
            {
                return false;
            }

            for (int i = 0; i < mDefSheetIDList.Count; ++i)
            {
                if ((uint)sheetInfo.ID == mDefSheetIDList[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True whenever a non-empty sheet_id attribute was read, even if it yielded no valid IDs.
        /// </summary>
        public bool IsSheetIDConf()
        {
            if (mDefSheetIDList == null)
            {
                return false;
            }

            return true;
        }

        public String GetKey()
        {
            return mKey;
        }
    }

    /// <summary>
    /// Button-layout selection for one place: an ordered list of rules checked first to last, with
    /// mDefaultKey as the fallback.
    /// </summary>
    public class CTipConfig
    {
        public CTipConfig()
        {
            mDefaultKey = string.Empty;
            mBtnCfgList = new List<CTipButtonConfig>();
        }

        /// <summary>
        /// Holds the button_list elements in XML order, and that order sets their priority in
        /// GetKey.
        /// </summary>
        public List<CTipButtonConfig> mBtnCfgList;
        /// <summary>
        /// Read from the "default_key" attribute and null when that attribute is absent. In that
        /// case GetButtonCSS returns null and no buttons are shown.
        /// </summary>
        public String mDefaultKey;

        /// <summary>
        /// Place names indexed by TTipPlaceType value for the first entries. Index 2 (enGroupBuild)
        /// is empty, and "Other" sits at index 4 although enOther is 256.
        /// </summary>
        private static string[] TipPlaceTable = new string[]
        {
            "Bag",
            "Equip",
            string.Empty,
            "MountRune",
            "Other",
        };

        /// <summary>
        /// Finds the name and returns its index as the place, except "Other", which is remapped to
        /// 256. "MountRune" gives enMountRune (3), and an unknown name gives enNB, which AddTipConf
        /// rejects as out of range. An empty string would match index 2.
        /// </summary>
        public static TTipPlaceType FromString(String strType)
        {
            int Length = TipPlaceTable.Length;
            for (int i = 0; i < Length; i++)
            {
                if (TipPlaceTable[i] == strType)
                    return strType == "Other" ? TTipPlaceType.enOther : (TTipPlaceType)i;
            }

            return TTipPlaceType.enNB;
        }

        /// <summary>
        /// Looks up by numeric value, so enOther (256) and enNB fall beyond the five entries and
        /// return an empty string.
        /// </summary>
        public static String ToString(TTipPlaceType tType)
        {
            int index = (int)tType;

            if (index < 0 || index >= TipPlaceTable.Length)
                return String.Empty;
            return TipPlaceTable[index];   
        }

        /// <summary>
        /// Returns the key of the first non-null rule whose IsFixed accepts the location, or
        /// mDefaultKey when none does. A later, more specific rule never overrides an earlier
        /// match.
        /// </summary>
        public String GetKey(INVENTORY.TInvLocation tInvLoc)
        {
            if (mBtnCfgList == null)
            {
                return mDefaultKey;
            }

            for (int i = mBtnCfgList.Count, j = 0; j < i; ++j)
            {
                CTipButtonConfig cfg = mBtnCfgList[j];
                if (cfg == null)
                {
                    continue;
                }

                if (!cfg.IsFixed(tInvLoc))
                {
                    continue;
                }

                String key = cfg.GetKey();

                return key;
            }

            return mDefaultKey;
        }
    }

    /// <summary>
    /// One item-use rule from item_use_config. It matches an item by sheet name or by item type,
    /// and when the item is used it hands mTrigger and mEventType to UseItemManager.
    /// </summary>
    public class CUseConfig
    {
        public CUseConfig()
        {
            mSheetName = null;
            mItemType = TItemType.UNDEFINED;
            mEventType = UseItemEventType.Unknown;
            mTrigger = string.Empty;
        }

        public String mSheetName;
        public TItemType mItemType;
        public UseItemEventType mEventType;
        public String mTrigger;

        /// <summary>
        /// Forwards to UseItemManager with the stored trigger and event type; mTrigger is null if
        /// the "trigger" attribute was absent.
        /// </summary>
        public void PushEvent(INVENTORY.TInvLocation tInvLoc)
        {
            UseItemManager.GetInstance().UseDiffItemManager(mTrigger, mEventType,tInvLoc);
         }

        /// <summary>
        /// A sheet matches if its name equals mSheetName (when that is set), or else if its item
        /// type equals mItemType (when that is not UNDEFINED). A rule with neither set matches
        /// nothing.
        /// </summary>
        public bool IsFix(ItemSheet sheet)
        {
            if (sheet == null)
            {
                return false;
            }

            if (!String.IsNullOrEmpty(mSheetName))
            {
                if (sheet.sheetID != null && sheet.sheetID.Name == mSheetName)
                {
                    return true;
                }
            }

            if (mItemType != TItemType.UNDEFINED)
            {
                if (sheet.m_ItemType == mItemType)
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Resets every field before reading, so an instance reused for another element keeps
        /// nothing from the previous one. An unparseable item type or event type falls back to
        /// UNDEFINED or Unknown. Returns true for any "use" element.
        /// </summary>
        public bool LoadFromConfig(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                return false;
            }

            if (xmlReader.Name != "use")
            {
                return false;
            }

            mSheetName = null;
            mItemType = TItemType.UNDEFINED;
            mEventType = UseItemEventType.Unknown;
            mTrigger = string.Empty;

            mSheetName = xmlReader.GetAttribute("sheet");

            mTrigger = xmlReader.GetAttribute("trigger");

            String strItemType = xmlReader.GetAttribute("item_type");
            if (!String.IsNullOrEmpty(strItemType))
            {
                try
                {
                    mItemType = (TItemType)Enum.Parse(typeof(TItemType), strItemType);
                }
                catch (Exception)
                {
                    mItemType = TItemType.UNDEFINED;
                }
            }

            String strEventType = xmlReader.GetAttribute("event_type");
            if (!String.IsNullOrEmpty(strEventType))
            {
                try
                {
                    mEventType = (UseItemEventType)Enum.Parse(typeof(UseItemEventType), strEventType);
                }
                catch (Exception)
                {
                    mEventType = UseItemEventType.Unknown;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Ordered list of use rules. GetUseConfig returns the first one that matches, so earlier XML
    /// entries take priority.
    /// </summary>
    public class CUseConfigList
    {
        private List<CUseConfig> mConfList;
        public CUseConfigList()
        {
            mConfList = new List<CUseConfig>();
        }

        /// <summary>
        /// Appends one CUseConfig for each "use" element below item_use_config, in document order.
        /// The sub-reader's first Read lands on item_use_config itself, which the name check skips.
        /// Because rules are appended, loading twice into the same list would keep both sets;
        /// LoadConfig avoids that by creating a new list first.
        /// </summary>
        public bool LoadFromFonfig(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                return false;
            }

            if (xmlReader.Name != "item_use_config")
            {
                return false;
            }

            XmlReader sub = xmlReader.ReadSubtree();
            if (sub == null)
            {
                return false;
            }

            while (sub.Read())
            {
                if (sub.MoveToContent() != XmlNodeType.Element)
                {
                    continue;
                }

                if (sub.Name != "use")
                {
                    continue;
                }

                CUseConfig conf = new CUseConfig();
                conf.LoadFromConfig(sub);
                mConfList.Add(conf);
            }

            return true;
        }

        /// <summary>
        /// Resolves the location to an item sheet through PlayerInvManager and returns the first
        /// matching rule. It returns null when the location, item or sheet is missing or nothing
        /// matches, and HandleTipUse treats null as a normal use.
        /// </summary>
        public CUseConfig GetUseConfig(INVENTORY.TInvLocation tInvLoc)
        {
            if (mConfList == null)
            {
                return null;
            }

            if (tInvLoc == null)
            {
                return null;
            }

            GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
            if (item == null)
            {
                return null;
            }

            ItemSheet sheet = item.GetSheet();
            if (sheet == null)
            {
                return null;
            }

            int count = mConfList.Count;

            for (int i = 0; i < count; ++i)
            {
                CUseConfig conf = mConfList[i];

                if (conf == null)
                {
                    continue;
                }

                if (!conf.IsFix(sheet))
                {
                    continue;
                }

                return conf;
            }

            return null;
        }
    }

    /// <summary>
    /// Everything the tips panel needs for one display: the tip texts, the button layout, the
    /// object handed back to button handlers, the place the tip came from and the screen position.
    /// </summary>
    public class CTipShowParam
    {
        public CTipShowParam()
        {
            mTipButtons = null;
            mTipString = null;
            mHandleParam = null;
            mTipSource = TTipPlaceType.enNB;
        }

        public CTipBtnCSS mTipButtons;
        public List<String> mTipString;
        /// <summary>
        /// Passed unchanged to the handlers that OnTipButtonClicked selects. Each handler casts it
        /// to the type it expects, usually INVENTORY.TInvLocation, and returns early on a mismatch.
        /// </summary>
        public Object mHandleParam;
        public TTipPlaceType mTipSource;
        public Vector3 mPos;

        public int GetTipCount()
        {
            if (mTipString == null)
            {
                return 0;
            }

           return mTipString.Count;
        }

        public void Clear()
        {
            mTipButtons = null;
            mTipString = null;
            mHandleParam = null;
            mTipSource = TTipPlaceType.enNB;
            mPos = Vector3.zero;
        }
    }

    /// <summary>
    /// Runs once when the singleton is created. GETip events open a plain text tip, and GEItemTip
    /// events open a tip for an item sheet ID.
    /// </summary>
    public UIToolTipManagerEx()
    {
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GETip, OnTipShow);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEItemTip, OnItemTipShow);
    }

    /// <summary>
    /// Returns the shared parameter object. It is null until the first OpenToolTip call with a
    /// non-empty tip, and each later call overwrites its fields.
    /// </summary>
    public CTipShowParam FetchTipShowParam()
    {
        return mTipShowParam;
    }

    /// <summary>
    /// The place and location that HandleItemInfo and HandleOtherCharItemInfo use when building an
    /// item tip; GetCurInvLoc returns the location.
    /// </summary>
    private TTipPlaceType mCurItemPlaceType;
    private INVENTORY.TInvLocation mCurInvLoc;
    /// <summary>
    /// Location of the item waiting for sell confirmation, read by OnSendDisintegrate.
    /// </summary>
    private INVENTORY.TInvLocation mTInvLoc;
    private List<CTipBtnCSS> mBtnCSSList;
    private CTipConfig[] mTipConfigList;
    private CUseConfigList mItemUseConfigList;
    private CTipShowParam mTipShowParam;
    /// <summary>
    /// Location of the item waiting for equip confirmation, read by OnConfirmEquip.
    /// </summary>
    private INVENTORY.TInvLocation mInvLoc;
    /// <summary>
    /// Battle score of each item shown by the last OpenItemToolTip, in the same order as its tip
    /// strings.
    /// </summary>
    private List<int> mRuneBattleScoreList = new List<int>();

    /// <summary>
    /// Entry point for the tips panel's buttons. The button name from the layout is turned back
    /// into a TTipButtonType, and the matching handler receives param, normally the mHandleParam
    /// given to OpenToolTip. A name that is not in the button table gives enNB, which no case
    /// handles, so the click does nothing.
    /// </summary>
    public void OnTipButtonClicked(String btnType, Object param)
    {
        switch ((TTipButtonType)CTipBtnCSS.FromString(btnType))
        {
            case TTipButtonType.enDaZao:
                 HandleTipDaZao(param);
                break;
            case TTipButtonType.enEquip:
                HandleTipEquip(param);
                break;
            case TTipButtonType.enEquipOff:
                HandleTipUnEquip(param);
                break;
            case TTipButtonType.enShow:
                HandleTipShow(param);
                break;
            case TTipButtonType.enSell:
                HandleTipSell(param);
                break;
            case TTipButtonType.enUpgrade:
                HandleTipUpgrade(param);
                break;
            case TTipButtonType.enComposition:
                HandleTipCompose(param);
                break;
            case TTipButtonType.enSwitch:
                HandleTipSwith(param);
                break;
            case TTipButtonType.enUse:
                HandleTipUse(param);
                break;
            case TTipButtonType.enSwallow:
                HandleTipSwallow(param);
                break;
            case TTipButtonType.enFashTrans:
                HandleTipFashTrans(param);
                break;
            case TTipButtonType.enFashUp:
                HandleTipFashUp(param);
                break;
            case TTipButtonType.enRemoveGem:
                HandleTipRemoveGem(param);
                break;
            case TTipButtonType.enSpecialItemUse:
                HandleTipSpecialItemUse(param);
                break;
            case TTipButtonType.enEquipGuide:
                HandleTipEquipGuide(param);
                break;
            case TTipButtonType.enRecharge:
                HandleTipRecharge(param);
                break;
            case TTipButtonType.enHatch:
                HandleTipHatch(param);
                break;
            case TTipButtonType.enQuickCompose:
                HandleQuickCompose(param);
                break;
            case TTipButtonType.enPreview:
                HandleTipPreview(param);
                break;
            case TTipButtonType.enJinjie:
                HandleTipJinjie(param);
                break;
            case TTipButtonType.enColor:
                HandleTipColor(param);
                break;
            case TTipButtonType.enRuneUp:
                HandleRuneLevelUp(param);
                break;
            case TTipButtonType.enRuneEquip:
               HandleRuneEquip(param);
            break;
            case TTipButtonType.enRuneUnEquip:
               HandleRuneUnEquip(param);
            break;
            case TTipButtonType.enRuneChange:
               HandleRuneChange(param);
            break;
            case TTipButtonType.enRuneShow:
               HandleRuneTipShow(param);
            break;
            case TTipButtonType.enShowMallItem:
                HandleMallItemShow(param);
            break;
            case TTipButtonType.enRemoveEquipRune:
               HandleTipRemoveEquipRune(param);
            break;
            case TTipButtonType.enEquipRune:
               HandleTipEquipRune(param);
                break;
            case TTipButtonType.enGotoBag:
               HandleTipGotoBag(param);
                break;
            case TTipButtonType.enGotoWare:
               HandleTipGotoWare(param);
                break; 
            case TTipButtonType.enUnLoadFromRep:
               HandleTipUnLoadFromRep(param);
                break;
            case TTipButtonType.enPotential://潜能
               HandleTipPotential(param);
                break;
            case TTipButtonType.ChangeEquip://换装
               HandleChangeEquip(param);
                break;
            case TTipButtonType.enWingTrain://翅膀
               HandleWingTrain(param); 
                break;
            case TTipButtonType.enSoulUpgrade:  //星魂升阶
               HandleSoulUpgrade(param);
                break;
            case TTipButtonType.enSoulDecompose://星魂分解
               HandleSoulDecompose(param);
                break;
            case TTipButtonType.enSoulGiftDecompose://星魂分解天赋丹
               HandleSoulGiftDecompose(param);
                break;
            case TTipButtonType.enSoulEquip://星魂装备
               HandleSoulEquip(param);
                break;
        }
    }



    /// <summary>
    /// Builds the CTipConfig for one "tip_config" element, with the "place" attribute choosing the
    /// array slot. A missing or unknown place returns false and leaves the slot unchanged. A second
    /// tip_config for the same place replaces the first. Each "button_list" child adds a rule in
    /// document order.
    /// </summary>
    private bool AddTipConf(ref XmlReader xmlReader)
    {
        if (mTipConfigList == null)
        {
            return false;
        }

        if (xmlReader == null)
        {
            return false;
        }

        if (xmlReader.Name != "tip_config")
        {
            return false;
        }

        String place = xmlReader.GetAttribute("place");
        if (String.IsNullOrEmpty(place))
        {
            return false;
        }

        int iPlace = (int)CTipConfig.FromString(place);

        // FromString yields 0 to 3, 256 or 257, and the array has 257 slots, so this check rejects
        // only enNB, that is, an unknown place name.
        if (iPlace < 0 || iPlace >= mTipConfigList.Length)
        {
            return false;
        }
        
        CTipConfig cfg = new CTipConfig();

        mTipConfigList[iPlace] = cfg;

        cfg.mDefaultKey = xmlReader.GetAttribute("default_key");

        // The sub-reader starts on tip_config itself; that name fails the button_list check, so
        // only the child elements become rules.
        XmlReader subReader = xmlReader.ReadSubtree();

        while (subReader != null && subReader.Read())
        {
            if (subReader.MoveToContent() != XmlNodeType.Element)
            {
                continue;
            }

            if (subReader.Name != "button_list")
            {
                continue;
            }

            CTipButtonConfig btnCfg = new CTipButtonConfig();

            if(btnCfg.LoadFromXML(subReader))
            {
                if (cfg.mBtnCfgList == null)
                {
                    cfg.mBtnCfgList = new List<CTipButtonConfig>();
                }

                cfg.mBtnCfgList.Add(btnCfg);
            }            
        }

        return true;
    }

    /// <summary>
    /// Adds one CTipBtnCSS for each "list" child that has a non-empty "key" attribute. Layouts are
    /// appended, so several button_css sections accumulate into the same list, and for a repeated
    /// key GetButtonCSS returns the first one.
    /// </summary>
    private bool LoadBtnCSS(ref XmlReader xmlReader)
    {
        if (mBtnCSSList == null)
        {
            return false;
        }

        if (xmlReader == null)
        {
            return false;
        }

        if (xmlReader.Name != "button_css")
        {
            return false;
        }

        XmlReader subReader = xmlReader.ReadSubtree();

        if (subReader == null)
        {
            return true;
        }

        while (subReader.Read())
        {
            if (subReader.MoveToContent() != XmlNodeType.Element)
            {
                continue;
            }

            if (subReader.Name != "list")
            {
                continue;
            }

            if (!subReader.HasAttributes)
            {
                continue;
            }

            String key = subReader.GetAttribute("key");
            String strBtnNmaes = subReader.GetAttribute("buttons");

            if (String.IsNullOrEmpty(key))
            {
                continue;
            }

            // Added before the buttons are parsed, so a list with a key but no "buttons" attribute
            // still exists, with a null button array.
            CTipBtnCSS btnCSS = new CTipBtnCSS();
            mBtnCSSList.Add(btnCSS);
            btnCSS.mKey = key;

            if (String.IsNullOrEmpty(strBtnNmaes))
            {
                continue;
            }

            // "Sell:Show" becomes ["Sell", "Show"]; each name is looked up with
            // CTipBtnCSS.FromString when its button is clicked.
            btnCSS.mBtnList = strBtnNmaes.Split(new char[] { ':' });
        }



        return true;
    }

    

    /// <summary>
    /// Parses the whole tip configuration from XML text. All three tables are first replaced with
    /// new empty ones, so a second call discards the previous configuration. Top-level elements are
    /// dispatched by name in any order, and other elements are ignored. Returns false only for null
    /// text; failures inside a section are not reported.
    /// </summary>
    public bool LoadConfig(String xmlText)
    {
        if (xmlText == null)
        {
            return false;
        }

        mBtnCSSList = new List<CTipBtnCSS>();
        // Sized to enNB (257) so that indices 0 to 256, enOther included, are valid.
        mTipConfigList = new CTipConfig[(Int32)TTipPlaceType.enNB];
        mItemUseConfigList = new CUseConfigList();

        StringReader stream = new StringReader(xmlText);

        XmlReader xmlReader = XmlReader.Create(stream);

        if (xmlReader == null)
        {
            return false;
        }

        while (xmlReader.Read())
        {
            if (xmlReader.MoveToContent() != XmlNodeType.Element)
            {
                continue;
            }

            if (xmlReader.Name == "button_css")
            {
                LoadBtnCSS(ref xmlReader);
            }
            else if (xmlReader.Name == "tip_config")
            {
                AddTipConf(ref xmlReader);
            }
            else if (xmlReader.Name == "item_use_config")
            {
                mItemUseConfigList.LoadFromFonfig(xmlReader);
            }
        }

        return true;
    }

    /// <summary>
    /// Linear search for a layout by key. Returns null for an empty key, before LoadConfig has run,
    /// or when no layout has that key.
    /// </summary>
    private CTipBtnCSS GetButtonCSS(String key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }

        if(mBtnCSSList == null)
        {
            return null;
        }
        
        for (int j = mBtnCSSList.Count, i = 0; i < j; ++i)
        {
            CTipBtnCSS btnCSS = mBtnCSSList[i];

            if (btnCSS == null)
            {
                continue;
            }

            if (btnCSS.mKey == key)
            {
                return btnCSS;
            }
        }

        return null;
    }

    private CTipBtnCSS GetTipButton(TTipPlaceType placeTyep)
    {
        

        return null;
    }

    /// <summary>
    /// Chains the lookups: the place value selects a CTipConfig slot, the first matching rule's key
    /// (or the default key) is taken for the location, and the layout with that key is returned.
    /// Returns null if any step finds nothing, for example an unconfigured place.
    /// </summary>
    public CTipBtnCSS GetTipButton(TTipPlaceType placeType, INVENTORY.TInvLocation tLoc)
    {
        int index = (int)placeType;
        if (mTipConfigList == null)
        {
            return null;
        }

        if (index < 0 || index >= mTipConfigList.Length)
        {
            return null;
        }

        CTipConfig cfg = mTipConfigList[index];
        if (cfg == null)
        {
            return null;
        }

        String key = cfg.GetKey(tLoc);

        CTipBtnCSS btnCSS = GetButtonCSS(key);

        return btnCSS;
    }

    /// <summary>
    /// Shows a single text tip. The shared parameter object is created on first use and overwritten
    /// on each call, so only the latest request reaches the panel. The position comes from the
    /// current touch, or the origin when there is none; the Vector2 is widened to a Vector3 with z
    /// set to 0.
    /// </summary>
    public void OpenToolTip(String tip, CTipBtnCSS tipButton = null, Object tipParam = null, TTipPlaceType tTipPos = TTipPlaceType.enNB)
    {
        if (string.IsNullOrEmpty(tip))
        {
            return;
        }

        if (mTipShowParam == null)
        {
            mTipShowParam = new CTipShowParam();
        }

        List<string> tipList = new List<string>();
        tipList.Add(tip);
        mTipShowParam.mTipString = tipList;
        mTipShowParam.mTipButtons = tipButton;
        mTipShowParam.mHandleParam = tipParam;
        mTipShowParam.mTipSource = tTipPos;
        Vector2 touchPos = UICamera.currentTouch == null ? Vector2.zero : UICamera.currentTouch.pos;
        mTipShowParam.mPos = touchPos;
        GameUIManager.instance.ShowWindow("tips_panel");
    }

    /// <summary>
    /// Same as the single-string overload, but it stores the caller's list itself in the parameter
    /// object, so later changes to that list are seen by the panel.
    /// </summary>
    public void OpenToolTip(List<String> tipList, CTipBtnCSS tipButton = null, Object tipParam = null,TTipPlaceType tTipPos = TTipPlaceType.enNB)
    {
        if (tipList == null || tipList.Count <=0)
        {
            return;
        }

        if (mTipShowParam == null)
        {
            mTipShowParam = new CTipShowParam();
        }

        mTipShowParam.mTipString = tipList;
        mTipShowParam.mTipButtons = tipButton;
        mTipShowParam.mHandleParam = tipParam;
        mTipShowParam.mTipSource = tTipPos;
        Vector2 touchPos = UICamera.currentTouch == null ? Vector2.zero : UICamera.currentTouch.pos;
        mTipShowParam.mPos = touchPos;
        GameUIManager.instance.ShowWindow("tips_panel");
    }

    

    /// <summary>
    /// Builds one tooltip string per non-null item with the bag tooltip layout, skipping items
    /// whose tooltip is empty. Each shown item's battle score goes into mRuneBattleScoreList in the
    /// same order. Nothing opens when the list is null or no item produced a tooltip.
    /// </summary>
    public void OpenItemToolTip(TTipPlaceType  tTipPlaceType,List<GameItemEx> itemList, CTipBtnCSS tipButton, Object tipParam)
    {
        if (itemList == null)
        {
            return;
        }

        int count = itemList.Count;
        List<string> tipStrings = new List<string>();
        mRuneBattleScoreList.Clear();

        for (int i = 0; i < count; ++i)
        {
            GameItemEx itemEx = itemList[i];

            if (itemEx == null)
            {
                continue;
            }
            var blockCSS = UIItemBase.ItemToolTipCSS.GetInstance().GetBagTPCSS();//物品詳情的配置 blockCss
            string tip = itemEx.GetTooltip(blockCSS, false);

            if (string.IsNullOrEmpty(tip))
            {
                continue;
            }

            tipStrings.Add(tip);
            mRuneBattleScoreList.Add(itemEx.GetBatScore());
        }

        if (tipStrings == null || tipStrings.Count <= 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(tipStrings[0]))
        {
            MessageCodeMgr.GetInstance().ShowMessage("ITEM_NOT_FOUND");
            return;
        }

        OpenToolTip(tipStrings, tipButton, tipParam, tTipPlaceType);
    }

     /// <summary>
     /// Wraps a caller-given array of button names in a layout with the fixed key "key". The layout
     /// is not added to mBtnCSSList, so it exists only for the caller that passes it on.
     /// </summary>
     public CTipBtnCSS GetConsumeBtnCSS(string[] btnList)
     {
         if (btnList == null)
         {
             return null;
         }

         CTipBtnCSS btnCSS = new CTipBtnCSS();

         btnCSS.mKey = "key";
         btnCSS.mBtnList = btnList;

         return btnCSS;
     }

     /// <summary>
     /// Opens the equipment background panel in upgrade mode, preselecting the item's location and
     /// its item class.
     /// </summary>
     private void HandleTipDaZao(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(tInvLoc);
         if (itemSheet == null)
         {
             return;
         }

         EquipBackgroundData equipBgData = new EquipBackgroundData();
         EquipUpgradeData data = new EquipUpgradeData();
         data.m_CurrLoc = tInvLoc;
         data.m_PopListSelect = itemSheet.ItemClass;

         equipBgData.m_ShowParam = data;
         equipBgData.m_OperateType = EquipOperateType.EOT_Upgrade;
         GameUIManager.instance.ShowWindow("equip_background_panel", true, equipBgData);
     }

    /// <summary>
    /// Accepts two kinds of parameter. A PBMsgItem from the wardrobe bag sends an equip request for
    /// FashionAdvanceManager's current tip slot, not for a slot taken from the message. An
    /// inventory location must be in the bag: an item with endurance 0 or less first asks for
    /// confirmation, and any other item is equipped at once.
    /// </summary>
    public void HandleTipEquip(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             PBMsgItem sItem = param as PBMsgItem;
             if (sItem == null || sItem.inv_id != (uint)INVENTORY.TInventory.enInvWardRobeBag)
             { 
                 return;
             }
             MsgFashion.SendEquitWardrobeFashionRequest(FashionAdvanceManager.GetInstance().mCurTipsSlot);
             return;
         }

         if (tInvLoc.InvType != INVENTORY.TInventory.enBag)
         {
             return;
         }

         GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
         if (item == null)
         {
             return;
         }

         int endurance = item.GetItemEndurance();

         if (endurance <= 0)
         {
             // Saved because the confirm callback takes no arguments; OnConfirmEquip reads this
             // field.
             mInvLoc = tInvLoc;
             AffrimManager.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItemEnduranceIsLimit");
             AffrimManager.GetInstance().OnAffirmed = OnConfirmEquip;
             GameUIManager.instance.ShowWindow("affirm_panel");
         }
         else
         {
             PlayerInvManager.GetInstance().RequireEquipItem(tInvLoc.Slot);
         }
         
    }

    /// <summary>
    /// Confirmation callback that equips the slot saved in mInvLoc by HandleTipEquip, without
    /// checking the inventory type again.
    /// </summary>
    private void OnConfirmEquip()
    {
        if (mInvLoc == null)
        {
            return;
        }

        PlayerInvManager.GetInstance().RequireEquipItem(mInvLoc.Slot);
    }

    /// <summary>
    /// Only items in the equipment inventory can be taken off; locations anywhere else are ignored.
    /// </summary>
    public void HandleTipUnEquip(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         if (tInvLoc.InvType != INVENTORY.TInventory.enEquipment)
         {
             return;
         }

         PlayerInvManager.GetInstance().RequireUnEquipItem(tInvLoc.Slot);
     }

    /// <summary>
    /// Posts the item into chat as a two-entry list: the current chat channel as text, then the
    /// location's chat string. When the chat panel is already visible, nothing is sent or shown.
    /// </summary>
    private void HandleTipShow(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        List<string> chatInfo = new List<string>();
        chatInfo.Add(ChatManager.GetInstance().GetUIChatChannel().ToString());
        chatInfo.Add(tInvLoc.ToChatString());

        if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            ChatManager.GetInstance().ShowChatWindow(ChatManager.GetInstance().GetUIChatChannel(), chatInfo);
        }
    }

    /// <summary>
    /// Builds the same two-entry chat message as HandleTipShow, but from a PetChatTipData
    /// parameter.
    /// </summary>
    public void HandleTipShowPet(object param)
    {
         PetChatTipData petTipData = param as PetChatTipData;
        if (petTipData == null)
        {
            return;
        }

       List<string> chatInfo = new List<string>();
       chatInfo.Add(ChatManager.GetInstance().GetUIChatChannel().ToString());
       chatInfo.Add(petTipData.ToChatString());

       if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
       {
             ChatManager.GetInstance().ShowChatWindow(ChatManager.GetInstance().GetUIChatChannel(), chatInfo);
       }
    }

    /// <summary>
    /// Accepts either a GameItemSlot or a RuneUnit. Any other parameter still opens the chat, with
    /// an empty second entry.
    /// </summary>
    private void HandleRuneTipShow(object param)
    {
        String strChatInof = string.Empty;
        GameItemSlot item = param as GameItemSlot;
        if (item == null)
        {
            RuneUnit unit = param as RuneUnit;
            if (unit != null)
            {
                strChatInof = unit.ToChatString();
            }
        }
        else
        {
            strChatInof = item.ToChatString();
        }

        List<string> chatInfo = new List<string>();
        chatInfo.Add(ChatManager.GetInstance().GetUIChatChannel().ToString());
        chatInfo.Add(strChatInof);

        if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            ChatManager.GetInstance().ShowChatWindow(ChatManager.GetInstance().GetUIChatChannel(), chatInfo);
        }
    }

    /// <summary>
    /// Links a trading listing into chat: a consign_id of 123 becomes "&amp;123&amp;" and is
    /// inserted into the localised "TradeSometing" template. The mall panel is closed first, and
    /// the chat window opens whether or not it was already visible.
    /// </summary>
    private void HandleMallItemShow(object param)
    {
        String strChatInof = string.Empty;

        PBMsgConsignToolTipResponse sMs = param as PBMsgConsignToolTipResponse;

        if (sMs == null)
        {
            return;
        }

        strChatInof = '&' + sMs.consign_id.ToString() + '&';

        List<string> chatInfo = new List<string>();

        strChatInof = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("TradeSometing"), strChatInof);
        chatInfo.Add(ChatManager.GetInstance().GetUIChatChannel().ToString());
        chatInfo.Add(strChatInof);

        if (GameUIManager.instance.IsPanelVisible("mall_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("mall_panel");
        }

        ChatManager.GetInstance().ShowChatWindow(ChatManager.GetInstance().GetUIChatChannel(), chatInfo);
    }
    /// <summary>
    /// Sells the whole stack from the bag. An item with an itemClassValue of 4 or more (4 - 1 = 3)
    /// needs confirmation through OnSendDisintegrate, while values 1 to 3 are sold at once.
    /// </summary>
    private void HandleTipSell(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        // Stored before the checks below, so even a rejected call replaces any location already
        // waiting for confirmation.
        mTInvLoc = tInvLoc;//临时保留sell的ITEM位置

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);

        if (tInvLoc.InvType != INVENTORY.TInventory.enBag)
        {
            return;
        }

        if (item == null)
        {
            return;
        }

        T3Sheets.ItemSheet itemSheet =item.GetSheet();

        if (itemSheet == null)
        {
            return;
        }

        if ((int)(itemSheet.itemClassValue - 1) >= 3)
        {
            string warningSentence = T3StringManager.StringManagerParser.instance().GetStaticStringVal("warning_pet_sell");
            AffrimManager.GetInstance().ShowAffrimWindow(warningSentence, OnSendDisintegrate, null, TConsumeFunction.None);
        }
        else
        {
            PlayerInvManager.GetInstance().RequireSellItem(tInvLoc.Slot, item.GetQuantity());
        }     
    }

    /// <summary>
    /// Sell confirmation callback. It looks the item up again at confirm time, so the quantity sold
    /// is the stack size at that moment, and it does nothing if the slot is empty or no longer in
    /// the bag.
    /// </summary>
    public void OnSendDisintegrate()
    {
        if (mTInvLoc == null)
        {
            return;
        }

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(mTInvLoc);
        
        if (mTInvLoc.InvType != INVENTORY.TInventory.enBag)
        {
            return;
        }

        if (item == null)
        {
            return;
        }

        PlayerInvManager.GetInstance().RequireSellItem(mTInvLoc.Slot, item.GetQuantity());
    }

     private void HandleTipUpgrade(object param)
     {
     }
     /// <summary>
     /// Applies only to gems, opening the jewel panel with the single string argument "1"; other
     /// item types do nothing.
     /// </summary>
     private void HandleTipCompose(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
         if (item == null)
         {
             return;
         }

         ItemSheet itemSheet = item.GetSheet();
         if (itemSheet == null)
         {
             return;
         }

		 if (itemSheet.m_ItemType == TItemType.Gem)
		 {
			 int windowType = 1;
			 List<string> strList = new List<string>();
			 strList.Add(windowType.ToString());
			 GameUIManager.instance.ShowWindow("jewel_panel", true, strList);
		 }
     }
     /// <summary>
     /// Like HandleTipCompose, but passes "2" to the jewel panel.
     /// </summary>
     private void HandleTipSwith(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
         if (item == null)
         {
             return;
         }

         ItemSheet itemSheet = item.GetSheet();
         if (itemSheet == null)
         {
             return;
         }

		 if (itemSheet.m_ItemType == TItemType.Gem)
		 {
			 int windowType = 2;
			 List<string> strList = new List<string>();
			 strList.Add(windowType.ToString());
			 GameUIManager.instance.ShowWindow("jewel_panel", true, strList);
		 }
     }

	 /// <summary>
	 /// Uses the item at the location. A matching item_use_config rule fires its trigger event;
	 /// otherwise the inventory's normal use is requested. Before LoadConfig the use config list is
	 /// null and nothing happens.
	 /// </summary>
	 public void HandleTipUse(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         if (mItemUseConfigList == null)
         {
             return;
         }

         CUseConfig conf = mItemUseConfigList.GetUseConfig(tInvLoc);
         if (conf == null)
         {
             PlayerInvManager.GetInstance().UseItem(tInvLoc, true);
             return;
         }
         conf.PushEvent(tInvLoc);

     }

     /// <summary>
     /// Hatching goes through the same path as using.
     /// </summary>
     private void HandleTipHatch(object param)
     {
         HandleTipUse(param);
     }

     /// <summary>
     /// Opens the quick compose panel; the parameter is not read.
     /// </summary>
     private void HandleQuickCompose(object param)
     {
         GameUIManager.instance.ShowWindow("quick_compose_panel");
     }

     /// <summary>
     /// Opens the gift selection info panel for the item's sheet.
     /// </summary>
     private void HandleTipPreview(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         ItemSheet item = PlayerInvManager.GetInstance().GetItemSheet(tInvLoc);
         if (item == null)
         {
             return;
         }
         PlayerInvManager.GetInstance().OpenGiftInfoSelectPanel(item);
     }

     private void HandleTipSwallow(object param)
     {
         INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
         if (tInvLoc == null)
         {
             return;
         }

         SelectUnit pUnit = new SelectUnit();
         pUnit.mType = SelectType.TSelectItem;
         pUnit.mItemSlot = tInvLoc;
     }

     private void HandleTipFashTrans(object param)
     {
     }

     private void HandleTipFashUp(object param)
     {
     }

	/// <summary>
	/// Raises GEGemClick for other listeners; the parameter is not read.
	/// </summary>
	private void HandleTipRemoveGem(object param)
	{
		ClientEventManager.GetInstance().AddEvent(GameEventID.GEGemClick);
	}

    /// <summary>
    /// Sends the rune unmount request. CEquipRuneManager's own state decides which rune, and param
    /// is not read.
    /// </summary>
    private void HandleTipRemoveEquipRune(object param)
    {
        CEquipRuneManager.GetInstance().SendEquipRuneUnmountRequest();
    }

    private void HandleTipEquipRune(object param)
    {
        GameUIManager.instance.ShowWindow("fuwen_change_panel");
    }

    /// <summary>
    /// Delegates to WareHouseManager; this handler and the next two do not read their parameter.
    /// </summary>
    private void HandleTipGotoBag(object param)
    {
        WareHouseManager.GetInstance().GoToBag();
    }

    private void HandleTipGotoWare(object param)
    {
        WareHouseManager.GetInstance().GoToWare();
    }

    private void HandleTipUnLoadFromRep(object param)
    {
        WareHouseManager.GetInstance().UnLoadFromRep();
    }

    /// <summary>
    /// Opens the fashion panel with the argument "4".
    /// </summary>
    private void HandleTipPotential(object param)//潜能符石
    {
 
      	List<string> strList = new List<string>();
	    strList.Add(4.ToString());
	    GameUIManager.instance.ShowWindow("fashion_panel", true, strList);
    }

    /// <summary>
    /// Refreshes the equip guide data before the panel opens, so the panel shows current
    /// information.
    /// </summary>
    private void HandleChangeEquip(object param)//换装
    {
      CEquipGuideManager.GetInstance().FlushEquipGuideInfo();
      GameUIManager.instance.ShowWindow("equip_guide_panel");
    }

    /// <summary>
    /// Opens the fashion panel with the argument "1".
    /// </summary>
    private void HandleTipJinjie(object param)
    {
        List<string> strList = new List<string>();
        strList.Add(1.ToString());
        GameUIManager.instance.ShowWindow("fashion_panel", true, strList);
    }

    /// <summary>
    /// For an inventory location, stores it in FashionColorManager and opens the fashion panel with
    /// "3"; any other parameter goes to WarderobeColor. The field is set before ShowWindow so the
    /// panel can read it when it opens.
    /// </summary>
    private void HandleTipColor(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            WarderobeColor(param);
            return;
        }

        List<string> strList = new List<string>();
        strList.Add(3.ToString());

        FashionColorManager.GetInstance().m_OpenShowFashionColorInv = tInvLoc;

        GameUIManager.instance.ShowWindow("fashion_panel", true, strList);
    }

    private void HandleWingTrain(object param)//翅膀培养符石
    {
        // The location serves only as a guard: the panel opens with "6", and the location itself
        // is not passed.
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;

        if (tInvLoc == null)
        {
            return;
        }

        List<string> strList = new List<string>();
        strList.Add(6.ToString());

        GameUIManager.instance.ShowWindow( "fashion_panel", true, strList );
    }

    /// <summary>
    /// Opens the upgrade panel with five ints in this order: sheet ID, inventory type, 0, slot, 0.
    /// The sheet ID is cast from uint to int.
    /// </summary>
    private void HandleSoulUpgrade(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
        if (item == null)
        {
            return;
        }

        uint itemSheetID = item.GetSheetID();
        List<int> depotItem = new List<int>();
        depotItem.Add((int)itemSheetID);
        depotItem.Add((int)tInvLoc.InvType);
        depotItem.Add(0);
        depotItem.Add(tInvLoc.Slot);
        depotItem.Add(0);

        GameUIManager.instance.ShowWindow("xinghun_shengji_panel", true, depotItem);
    }

    private void HandleSoulDecompose(object param)
    {

        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

       
        // The count text is computed for a one-element list holding just this location.
        List<INVENTORY.TInvLocation> tInvLocList = new List<INVENTORY.TInvLocation>();
        tInvLocList.Add(tInvLoc);

        string amountStr = MountManager.GetInstance().GetMulDecomposeCountStr(tInvLocList);

        // The lambda captures tInvLoc, and the decompose request is sent only if the player
        // confirms.
        AffrimManager.GetInstance().ShowAffrimWindow(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SureToDecompose"), amountStr), () =>
         {
             MountManager.GetInstance().DecomposeSoulStar((int)tInvLoc.InvType, tInvLoc.Slot);
         }, null, TConsumeFunction.None);
    }

    /// <summary>
    /// A stack of exactly one is decomposed at once. A larger stack opens the number input panel,
    /// capped at the stack size, which raises GESoulStarDecomposeGift with the chosen count.
    /// </summary>
    private void HandleSoulGiftDecompose(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
        if (item == null)
        {
            return;
        }
        if (item.GetQuantity() == 1)
        {
            MountManager.GetInstance().DecomposeSoulStarGift((int)tInvLoc.InvType, tInvLoc.Slot, 1);
            return;
        }

        ConsignNBInputPanel.ItemNBInputParam inputParam = new ConsignNBInputPanel.ItemNBInputParam();
        inputParam.mEventId = GameEventID.GESoulStarDecomposeGift;
        inputParam.mMaxCount = item.GetQuantity();
        inputParam.mInvLoc = tInvLoc;

        GameUIManager.instance.ShowWindow("input_num_panel", true, inputParam);
    }
    //装备星魂
    private void HandleSoulEquip(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        // Only the slot number is sent; the location's inventory type is not part of the request.
        MountManager.GetInstance().EquipSoulStar(tInvLoc.Slot);
    }

    //染色管理器处理
    private void WarderobeColor(System.Object param)
    {
        // Only PBMsgItem entries from the wardrobe bag are handled; any other parameter returns
        // quietly.
        PBMsgItem sItem = param as PBMsgItem;
        
        if (sItem == null || sItem.inv_id != (uint)INVENTORY.TInventory.enInvWardRobeBag)
        {
            return;
        }
        int iSlot = 0;

        // GetWarderobeColorInv writes the slot through ref. A negative result means none was found
        // and shows "Wardrobe_No_Color".
        FashionAdvanceManager.GetInstance().GetWarderobeColorInv(sItem.slot_info, ref iSlot );
        if (iSlot < 0 )
        {
            MessageCodeMgr.GetInstance().ShowMessage( "Wardrobe_No_Color" );
            return;
        }
        // Builds a wardrobe-bag location so the colour panel opens the same way as in
        // HandleTipColor.
        INVENTORY.TInvLocation Loca = new INVENTORY.TInvLocation( INVENTORY.TInventory.enInvWardRobeBag, iSlot );

        List<string> strList = new List<string>();
        strList.Add(3.ToString());

        FashionColorManager.GetInstance().m_OpenShowFashionColorInv = Loca;

        GameUIManager.instance.ShowWindow( "fashion_panel", true, strList );
    }

    /// <summary>
    /// Raises GERuneChange for other listeners; the parameter is not read.
    /// </summary>
    private void HandleRuneChange(System.Object param)
    {
       ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneChange);
    }

    private void HandleRuneUnEquip(System.Object param)
    {
        // Takes the current mount slot and the selected rune slot index from the managers; the
        // parameter is not read.
        MsgMount.SendRuneUnEquipRequest(MountManager.GetInstance().m_CurMountSlotId,RuneManager.GetInstance().m_SelectRuneSlotIndex);
    }

    /// <summary>
    /// Equips the bag rune at the item's slot into the slot that RuneManager marked as available on
    /// the current mount.
    /// </summary>
    private void HandleRuneEquip(System.Object param)
    {
        GameItemSlot item = param as GameItemSlot;
        if (item == null)
        {
            return;
        }
        MsgMount.SendRuneEquipRequest(item.GetSlot(),MountManager.GetInstance().m_CurMountSlotId, RuneManager.GetInstance().m_CanEquipRuneSlotIndex);
     
    }

    /// <summary>
    /// A GameItemSlot parameter means a rune in the rune bag, passed with slot index -1. Otherwise
    /// the currently selected equipped rune on the mount is used. The level panel opens in both
    /// cases.
    /// </summary>
    private void HandleRuneLevelUp(System.Object param)
    {
        GameItemSlot item = param as GameItemSlot;
       if (item != null)
       {
           RuneManager.GetInstance().SetSelectGameSlot(item, -1, INVENTORY.TInventory.enRune);
       }
       else
       {
           RuneManager.GetInstance().SetSelectGameSlot(null, RuneManager.GetInstance().m_SelectRuneSlotIndex, INVENTORY.TInventory.enRuneEquip);         
       }
       GameUIManager.instance.ShowWindow("feijian_fuwen_level_panel");
    }

    /// <summary>
    /// Passes the bag slot as text to the gold bag panel.
    /// </summary>
    private void HandleGoldenBagUse(INVENTORY.TInvLocation tInvLoc)
    {
        if (tInvLoc == null)
        {
            return;
        }

        int bagSlot = tInvLoc.Slot;
        List<string> bagInfo = new List<string>();
        bagInfo.Add( bagSlot.ToString() );
        GameUIManager.instance.ShowWindow("goldbag_panel", true, bagInfo);
    }

    /// <summary>
    /// Same pattern as HandleGoldenBagUse, but for the rename panel.
    /// </summary>
    private void HandleChangeNameBookUse(INVENTORY.TInvLocation tInvLoc)
    {
        if (tInvLoc == null)
        {
            return;
        }

        int bagSlot = tInvLoc.Slot;
        List<string> bagInfo = new List<string>();
        bagInfo.Add(bagSlot.ToString());
        GameUIManager.instance.ShowWindow("rename_panel", true, bagInfo);
    }

    /// <summary>
    /// Dispatches by item type; types other than GoldenBag and ChangeNameBook do nothing.
    /// </summary>
    private void HandleTipSpecialItemUse(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
        if (item == null)
        {
            return;
        }

        ItemSheet sheet = item.GetSheet();
        if (sheet == null)
        {
            return;
        }

        switch (sheet.m_ItemType)
        {
            case TItemType.GoldenBag:
                HandleGoldenBagUse(tInvLoc);
                break;
            case TItemType.ChangeNameBook:
                HandleChangeNameBookUse(tInvLoc);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Passes param unchanged to the renewal panel; a null parameter is ignored.
    /// </summary>
    private void HandleTipRecharge(object param)
    {
        if (param == null)
        {
            return;
        }

        GameUIManager.instance.ShowWindow("xufei_panel", true, param);
    }

    /// <summary>
    /// Opens the equipment produce panel for the item, but only after UIController reports the
    /// HeCheng window as opened; otherwise message 19 is shown and nothing opens.
    /// </summary>
    private void HandleTipEquipGuide(object param)
    {
        INVENTORY.TInvLocation tInvLoc = param as INVENTORY.TInvLocation;
        if (tInvLoc == null)
        {
            return;
        }

        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(tInvLoc);
        if (item == null)
        {
            return;
        }

        ItemSheet sheet = item.GetSheet();
        if (sheet == null)
        {
            return;
        }

        if (sheet.sheetID == null)
        {
            return;
        }

        bool bIsOpen = FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Window.HeCheng);
        if (!bIsOpen)
        {
            FenteDex.Singleton<UIController>.GetInstance().ShowMesage(19);
            return;
        }

        EquipBackgroundData equipBgData = new EquipBackgroundData();
        EquipProduceData data = new EquipProduceData();
        data.m_CurrEquipLoc = tInvLoc;
        data.m_CurEquipProduceType = EquipProduceType.ETP_Equip;

        equipBgData.m_ShowParam = data;
        equipBgData.m_OperateType = EquipOperateType.EOT_Produce;
        GameUIManager.instance.ShowWindow("equip_background_panel", true, equipBgData);
    }

    /// <summary>
    /// Tip for another character's items, with no buttons and no handle parameter.
    /// </summary>
    private void HandleOtherCharItemInfo(List<GameItemEx> itemList)
    {
        OpenItemToolTip(mCurItemPlaceType, itemList, null, null);
    }

    /// <summary>
    /// Tip for the player's own item: the layout is chosen for mCurItemPlaceType and mCurInvLoc,
    /// and mCurInvLoc is the handle parameter, so button handlers receive the location.
    /// </summary>
    private void HandleItemInfo(List<GameItemEx> itemList)
    {
        CTipBtnCSS btnCSS = GetTipButton(mCurItemPlaceType, mCurInvLoc);
        OpenItemToolTip(mCurItemPlaceType, itemList, btnCSS, mCurInvLoc);
    }

    /// <summary>
    /// Event parameter 0 is a decimal item sheet ID such as "1001". Text that does not convert,
    /// including a negative number, is logged and no tip is shown; the same happens for an ID with
    /// no sheet.
    /// </summary>
    void OnItemTipShow(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        String strChatInf = string.Empty;
        eve.GetParameterString(ref strChatInf, 0);

        ItemSheet sheet = null;
        try
        {
            uint itemSheetInfo = Convert.ToUInt32(strChatInf);
            sheet = SheetManager.GetInstance().GetItemSheet(itemSheetInfo);
        }
        catch (Exception exp)
        {
            DebugLog.LogException(exp.Message);
        }
        if (sheet == null)
        {
            return;
        }

        CommonTipsManager.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);

       
    }

    /// <summary>
    /// Event parameter 0 is shown as a plain text tip with no buttons; empty text is ignored.
    /// </summary>
    void OnTipShow(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        String strChatInof = string.Empty;
        eve.GetParameterString(ref strChatInof, 0);
        
        if (string.IsNullOrEmpty(strChatInof))
        {
            return;
        }

        OpenToolTip(strChatInof, null, null, TTipPlaceType.enNB);
    }

    public INVENTORY.TInvLocation GetCurInvLoc()
    {
        return mCurInvLoc;
    }

    /// <summary>
    /// Sets the label colour from the item class; a null label is ignored.
    /// </summary>
    public void SetLabelColor(UILabel label, TItemClass mclass)
    {
        if (label == null)
        {
            return;
        }

        label.color = ClientCommon.GetFontColor(mclass);
    }

    /// <summary>
    /// Returns the LevelUpExp of the table entry for the rune's current level. Levels are 1-based,
    /// so level 3 reads infos[2]. Level 0, a level beyond the table, a missing entry, a null sheet
    /// or a missing table gives 0.
    /// </summary>
    public uint GetRuneExp(ItemSheet itemSheet)
    {
        if (itemSheet == null)
        {
            return 0;
        }
        MountRuneLevelUpSheet table = SheetManager.GetInstance().GetSheetByName(itemSheet.GetRunemLevelUpTable()) as MountRuneLevelUpSheet;
        if (table == null)
        {
            return 0;
        }

        DfnRuneLevelUpInfo[] infos = table.GetLevelUpInfoList();
        if (infos == null || infos.Length == 0)
        {
            return 0;
        }

        int level = itemSheet.GetRuneLevel();
        if (level - 1 >= infos.Length || level == 0 || infos[level - 1] == null)
        {
            return 0;
        }
        return (uint)infos[level - 1].LevelUpExp;
    }
}
