/*
 * Fills the item and equipment tooltip panes from three sources: an inventory location, a bare
 * item sheet, or a network item message. InitPositionByMyMallItem chooses which windows to show
 * and where to put them from the item type, then hands the sheet to PlushEquip or PlushItem. All
 * three PlushItem overloads follow one path: place the divider and list according to whether the
 * item is a Designer type, then fill in the name, colour, icon, expiry, type and level
 * requirement, then the description. The description helpers share m_ObjectDesc, and for EquipRune
 * items SetObjectDesc reads back the text that SetEquipRuneDesc left there. Because of that, the
 * rune text must be written before the general description.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using System.Text;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;

public partial class UIToolTipPanel : GameUIPanelBase {
    #region 藏宝阁预览界面
    //窗口再指定位置
    private void InitPositionByMyMallItem(ItemSheet sheet) {
        // Clearing comes before the null check, so a null sheet still leaves the panel emptied of
        // the previous item's content.
        ClearData();

        if (sheet == null)
            return;

        // Equipment is either of the two enum ranges (whole equipment, fashion) or an honor item.
        // Anything else goes to the plain item layout.
        if ((sheet.m_ItemType >= Common.TItemType.BeginTotalEquip && sheet.m_ItemType <= Common.TItemType.EndTotalEquip) ||
            (sheet.m_ItemType >= Common.TItemType.BeginFashion && sheet.m_ItemType <= Common.TItemType.EndFashion) ||
            (sheet.m_ItemType == Common.TItemType.Honor)) {
            // These six values (the three arm types, raiment, the BeginFashion value itself and
            // wing) always place the button window at 420 and the thumbnail at 138, whether or not
            // there is an item to compare. Other equipment in the ranges above only uses that
            // layout when mTempItemList has an entry.
            if (sheet.m_ItemType == Common.TItemType.LtArm ||
                sheet.m_ItemType == Common.TItemType.MiArm ||
                sheet.m_ItemType == Common.TItemType.HeArm ||
                sheet.m_ItemType == Common.TItemType.Fashion_Raiment ||
                sheet.m_ItemType == Common.TItemType.BeginFashion ||
                sheet.m_ItemType == Common.TItemType.Fashion_Wing) {
                PlushEquip(sheet);
                //tip系列按钮
                if (m_TipButtonWindow != null) {
                    m_TipButtonWindow.SetActive(true);
                    m_TipButtonWindow.transform.localPosition = new Vector3(420f, 60f, 0f);
                }
                //缩略图
                if (m_EquipWindow != null) {
                    m_EquipWindow.SetActive(true);
                    m_EquipWindow.transform.localPosition = new Vector3(138f, 60f, 0f);
                }
                // A non-empty mTempItemList switches on the compare column at x -230, and only its
                // first entry is passed to PlushCompare.
                if (mTempItemList != null && mTempItemList.Count > 0) {
                    //对比界面
                    List<Common.ERole> roleReqList = sheet.GetRolReqList();
                    // A null or empty role requirement list is treated as general equipment, so
                    // only the compare window is shown. A role-restricted item also moves the
                    // avatar window to x -230 and fills it through SetAvatarInfo, but this branch
                    // does not activate the avatar window.
                    if (roleReqList == null || roleReqList.Count == 0)//通用性装备
                    {
                        //对比系列
                        if (m_CompareWindow != null) {
                            m_CompareWindow.SetActive(true);
                            m_CompareWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                        }
                    } else {//结缘装备
                        //对比系列
                        if (m_CompareWindow != null) {
                            m_CompareWindow.SetActive(true);
                            m_CompareWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                        }
                        if (m_AvatarWindow != null) {
                            m_AvatarWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                        }
                        SetAvatarInfo(sheet);
                    }
                    PlushCompare(mTempItemList[0]);
                } else {
                    // With no compare entry, the -230 column is used by the avatar window instead,
                    // and only when the sheet lists required roles.
                    List<Common.ERole> roleReqList = sheet.GetRolReqList();
                    if (roleReqList == null || roleReqList.Count == 0) {
                    } else {
                        if (m_AvatarWindow != null) {
                            m_AvatarWindow.SetActive(true);
                            m_AvatarWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                        }
                        //是否是通用性装备
                        SetAvatarInfo(sheet);
                    }

                }
            } else {
                // Other equipment uses three columns (420, 138, -230) when there is a compare
                // entry. Without one it uses two columns, with the buttons moved to 183 and the
                // equipment window to -100.
                PlushEquip(sheet);
                if (mTempItemList != null && mTempItemList.Count > 0) {
                    if (m_TipButtonWindow != null) {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420f, 60f, 0f);
                    }
                    if (m_EquipWindow != null) {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138f, 60f, 0f);
                    }
                    if (m_CompareWindow != null) {
                        m_CompareWindow.SetActive(true);
                        m_CompareWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                    }
                    PlushCompare(mTempItemList[0]);
                } else {
                    if (m_TipButtonWindow != null) {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(183f, 60f, 0f);
                    }
                    if (m_EquipWindow != null) {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(-100f, 60f, 0f);
                    }
                }
            }
        } else {
            // Anything that is not equipment gets the two-column layout: the object window at -100
            // and the buttons at 183, the same positions as equipment with nothing to compare.
            PlushItem(sheet);
            if (m_ObjectWindow != null) {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(-100f, 60f, 0f);
            }
            if (m_TipButtonWindow != null) {
                m_TipButtonWindow.SetActive(true);
                m_TipButtonWindow.transform.localPosition = new Vector3(183f, 60f, 0f);
            }
        }
    }
    #endregion


    #region 包裹道具窗口
    //实例化物品
    private void PlushItem(INVENTORY.TInvLocation invLoc)
    {
        // Resolves the location to a slot through PlayerInvManager and then to its sheet. If any
        // step yields null, the method returns without touching the panel.
        if (invLoc == null)
            return;

        GameItemSlot slot = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (slot == null)
            return;

        ItemSheet sheet = slot.GetSheet();
        if (sheet == null)
            return;

        //符文水晶-蓝、暗金(是定制装备) ==》 纹章宝石



        if (sheet.m_ItemType == Common.TItemType.Designer)//水晶
        {
            //分割线
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 25, 0);

            // Designer items move the divider from y 46 down to 25 and the list from -160 down to
            // -180, which leaves room for the extra site rows shown below.
            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -180, 0);

            //【道具名称】(白色) <==》套装名
            SetEquipSuit(sheet, m_ObjectSuit);

            //获取符文
            string strLegacyitem = Singleton<EquipAtlasManager>.GetInstance().GetLegacyitemByDesigner(sheet.sheetID.Name);
            // The linked item name is looked up by the designer sheet's name. The site label and
            // title are shown only when both that name and its sheet resolve, and SetEquipSite is
            // given the linked sheet, not the designer sheet.
            if (string.IsNullOrEmpty(strLegacyitem)) {
                if (m_ObjectSite != null)
                    m_ObjectSite.gameObject.SetActive(false);
                if (m_ObjectSiteTitle != null)
                    m_ObjectSiteTitle.gameObject.SetActive(false);
            } else {
                ItemSheet nextSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(strLegacyitem);
                if (nextSheet == null) {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(false);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(false);
                } else {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(true);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(true);

                    SetEquipSite(nextSheet, m_ObjectSite);
                }
            }

        } else {
            // Non-designer items restore the higher divider and list positions and hide both site
            // rows, so nothing from a previous designer item stays visible.
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 46, 0);

            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -160, 0);


            if (m_ObjectSite != null)
                m_ObjectSite.gameObject.SetActive(false);
            if (m_ObjectSiteTitle != null)
                m_ObjectSiteTitle.gameObject.SetActive(false);

            SetEquipSuit(sheet, m_ObjectSuit);
        }

        // Runs after either branch has set the list's LocalPosition, so the reset always applies
        // to the new position.
        if (m_ObjectList != null)
            m_ObjectList.ResetPosition();

        //道具名称(白色)
        if (m_ObjectName != null)
            m_ObjectName.text = sheet.m_Name;

        //【道具名称】(白色)
        SetLabelColor(m_ObjectName, sheet.ItemClass);

        //tuchuangtu
        if (m_ObjectUIItem != null)
            m_ObjectUIItem.SetInfo(invLoc, Common.ERole.NB_ROLES, Common.ESex.NoSex);

        // The slot version of SetExpirtedTime is used here, because only this overload has a real
        // inventory slot.
        SetExpirtedTime(slot, m_ObjectExpirtedTime);

        //物品分类
        if (m_ObjectType != null)
            m_ObjectType.text = StringManagerParser.instance().GetStaticStringVal(sheet.m_ItemType.ToString());

        //限制
        SetObjectlevel(sheet);

        // SetEquipRuneDesc must run before SetObjectDesc. It writes the rune text into
        // m_ObjectDesc, and SetObjectDesc then picks up that text as the prefix of the general
        // description.
        if (sheet.m_ItemType == Common.TItemType.EquipRune) {
            //真言属性
            SetEquipRuneDesc(sheet);
        }
        //物品描述
        SetObjectDesc(sheet, slot.GetRuneExp(), slot.GetStrRelation(), slot);
    }

    //实例化物品
    private void PlushItem(ItemSheet sheet) {
        // This overload has no slot. The icon is set from the sheet alone, expiry is passed 0, and
        // the description gets rune experience 0 and an empty relation string. As a result
        // SetObjectDesc looks up rune experience itself and an Apron keeps the sheet name.
        if (sheet == null)
            return;

        //符文水晶-蓝、暗金(是定制装备) ==》 纹章宝石

        if (sheet.m_ItemType == Common.TItemType.Designer)//水晶
        {
            //分割线
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 25, 0);
            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -180, 0);
            //【道具名称】(白色) <==》套装名
            SetEquipSuit(sheet, m_ObjectSuit);

            //获取符文
            string strLegacyitem = Singleton<EquipAtlasManager>.GetInstance().GetLegacyitemByDesigner(sheet.sheetID.Name);
            if (string.IsNullOrEmpty(strLegacyitem)) {
                if (m_ObjectSite != null)
                    m_ObjectSite.gameObject.SetActive(false);
                if (m_ObjectSiteTitle != null)
                    m_ObjectSiteTitle.gameObject.SetActive(false);
            } else {
                ItemSheet nextSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(strLegacyitem);
                if (nextSheet == null) {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(false);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(false);
                } else {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(true);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(true);

                    SetEquipSite(nextSheet, m_ObjectSite);
                }
            }

        } else {
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 46, 0);

            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -160, 0);

            if (m_ObjectSite != null)
                m_ObjectSite.gameObject.SetActive(false);

            if (m_ObjectSiteTitle != null)
                m_ObjectSiteTitle.gameObject.SetActive(false);
            SetEquipSuit(sheet, m_ObjectSuit);
        }

        if (m_ObjectList != null)
            m_ObjectList.ResetPosition();

        //道具名称(白色)
        if (m_ObjectName != null)
            m_ObjectName.text = sheet.m_Name;

        //tuchuangtu
        if (m_ObjectUIItem != null)
            m_ObjectUIItem.SetSheet(sheet, false);

        // Expiry here is worked out from the sheet with a 0 argument, since there is no slot or
        // message carrying a per-item value.
        SetExpirtedTime(sheet, m_ObjectExpirtedTime, 0);

        //【道具名称】(白色)
        SetLabelColor(m_ObjectName, sheet.ItemClass);

        //物品分类
        if (m_ObjectType != null)
            m_ObjectType.text = StringManagerParser.instance().GetStaticStringVal(sheet.m_ItemType.ToString());

        //限制
        SetObjectlevel(sheet);

        if (sheet.m_ItemType == Common.TItemType.EquipRune) {
            //真言属性
            SetEquipRuneDesc(sheet);
        }

        //物品描述
        SetObjectDesc(sheet, 0, string.Empty);
    }

    //实例化物品
    private void PlushItem(ZentaRix.PBMsgItem item) {
        // A missing message or a missing slot_info stops here before any lookup. The sheet is then
        // fetched by sheet_id, and a result that is not an ItemSheet fails the cast, becomes null
        // and also returns.
        if (item == null || item.slot_info == null)
            return;

        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(item.slot_info.sheet_id) as ItemSheet;
        if (sheet == null)
            return;

        //符文水晶-蓝、暗金(是定制装备) ==》 纹章宝石

        if (sheet.m_ItemType == Common.TItemType.Designer)//水晶
        {
            //分割线
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 25, 0);

            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -180, 0);


            //【道具名称】(白色) <==》套装名
            SetEquipSuit(sheet, m_ObjectSuit);

            //获取符文
            string strLegacyitem = Singleton<EquipAtlasManager>.GetInstance().GetLegacyitemByDesigner(sheet.sheetID.Name);
            if (string.IsNullOrEmpty(strLegacyitem)) {
                if (m_ObjectSite != null)
                    m_ObjectSite.gameObject.SetActive(false);
                if (m_ObjectSiteTitle != null)
                    m_ObjectSiteTitle.gameObject.SetActive(false);
            } else {
                ItemSheet nextSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(strLegacyitem);
                if (nextSheet == null) {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(false);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(false);
                } else {
                    if (m_ObjectSite != null)
                        m_ObjectSite.gameObject.SetActive(true);
                    if (m_ObjectSiteTitle != null)
                        m_ObjectSiteTitle.gameObject.SetActive(true);

                    SetEquipSite(nextSheet, m_ObjectSite);
                }
            }

        } else {
            if (m_Objectline != null)
                m_Objectline.transform.localPosition = new Vector3(21, 46, 0);

            if (m_ObjectList != null)
                m_ObjectList.LocalPosition = new Vector3(2, -160, 0);

            if (m_ObjectSite != null)
                m_ObjectSite.gameObject.SetActive(false);
            if (m_ObjectSiteTitle != null)
                m_ObjectSiteTitle.gameObject.SetActive(false);
            SetEquipSuit(sheet, m_ObjectSuit);
        }

        if (m_ObjectList != null)
            m_ObjectList.ResetPosition();

        //道具名称(白色)
        if (m_ObjectName != null)
            m_ObjectName.text = sheet.m_Name;

        //【道具名称】(白色)
        SetLabelColor(m_ObjectName, sheet.ItemClass);

        //tuchuangtu
        if (m_ObjectUIItem != null)
            m_ObjectUIItem.SetMsgItem(item, Common.ERole.unknown, Common.ESex.NoSex);

        SetExpirtedTime(item, m_ObjectExpirtedTime);

        //物品分类
        if (m_ObjectType != null)
            m_ObjectType.text = StringManagerParser.instance().GetStaticStringVal(sheet.m_ItemType.ToString());

        //限制
        SetObjectlevel(sheet);

        if (sheet.m_ItemType == Common.TItemType.EquipRune) {
            //真言属性
            SetEquipRuneDesc(sheet);
        }

        // dynamic_desc is turned into a string through StrMgrEx and passed as the relation text,
        // which SetObjectDesc uses as the Apron name. TreasureMap items go to
        // SetObjectTreasureMapDesc with the message's map info instead, because SetObjectDesc only
        // reads map info from a GameItemSlot, and this overload has none.
        string strRelation = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
        if (sheet.m_ItemType == Common.TItemType.TreasureMap) {
            //特殊物品之藏宝图
            SetObjectTreasureMapDesc(sheet, item.slot_info.treasuremap_info);
        } else {
            //物品描述
            SetObjectDesc(sheet, (uint)item.slot_info.rune_exp, strRelation);
        }
    }

    /// <summary>
    /// Shows the sheet's minimum level. The colour is TipEquipTitle when the player's level meets
    /// it and LackRed otherwise: a minimum of 30 with a level-29 player gives LackRed, while a
    /// level-30 player gives TipEquipTitle.
    /// </summary>
    private void SetObjectlevel(T3Sheets.ItemSheet itemSheet) {
        if (itemSheet == null || m_ObjectLevel == null)
            return;

        // With no user entity the method returns before writing, so the label keeps whatever text
        // and colour it had before.
        FenteDex.UserEntity mainPlay = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (mainPlay == null)
            return;

        m_ObjectLevel.text = itemSheet.userMinLevel.ToString();

        int level = mainPlay.GetLevelValue();
        if (level >= itemSheet.userMinLevel) {
            m_ObjectLevel.color = PkgSetting.TipEquipTitle;
        } else {
            m_ObjectLevel.color = PkgSetting.LackRed;
        }
    }

    /// <summary>
    /// Builds the rune description: this item's own rune properties plus the group properties,
    /// computed from a one-entry group list that holds only this sheet's ID. The result is
    /// formatted into the ZhenYanAttr template, rune text as {0} and group text as {1}.
    /// </summary>
    private void SetEquipRuneDesc(T3Sheets.ItemSheet itemSheet) {
        if (itemSheet == null || m_ObjectDesc == null)
            return;

        string strRuneProperty = string.Empty;
        //符语基础属性
        strRuneProperty = GetRuneProperty(itemSheet);

        // If the sheet has no rune definition, the method returns before writing m_ObjectDesc, so
        // the label keeps its previous text.
        EquipRuneGroupData equipRuneGroupData = new EquipRuneGroupData();
        DfnEquipRune euipRune = itemSheet.GetEquipRune();
        if (euipRune == null)
            return;

        equipRuneGroupData.m_GroupSheet = euipRune.GroupSheet;
        // The guard ensures the rune list exists before Add, whether or not the constructor
        // created it.
        if (equipRuneGroupData.m_RuneSheet == null)
            equipRuneGroupData.m_RuneSheet = new List<int>();
        equipRuneGroupData.m_RuneSheet.Add((int)itemSheet.sheetID.ID);

        List<EquipRuneGroupData> equipRuneGroupList = new List<EquipRuneGroupData>();
        equipRuneGroupList.Add(equipRuneGroupData);

        //符语组属性
        string strGroupProperty = GetGroupProperty(equipRuneGroupList);

        //名称设置
        string str = StringManagerParser.instance().GetStaticStringVal("ZhenYanAttr");
        m_ObjectDesc.text = string.Format(str, strRuneProperty, strGroupProperty);

    }

    /// <summary>
    /// Returns an empty string unless the sheet is an EquipRune with a rune definition and a
    /// property array. Otherwise it passes the rune's show name, the properties and the item class
    /// to the three-argument GetRuneProperty.
    /// </summary>
    private string GetRuneProperty(T3Sheets.ItemSheet itemSheet) {
        if (itemSheet == null || itemSheet.m_ItemType != Common.TItemType.EquipRune)
            return string.Empty;

        DfnEquipRune equipRune = itemSheet.GetEquipRune();
        if (equipRune == null)
            return string.Empty;

        DfnProperty[] dfnPros = equipRune.RuneProperty;
        if (dfnPros == null)
            return string.Empty;
        string strRuneProperty = GetRuneProperty(equipRune.ShowName, dfnPros,  itemSheet.ItemClass);
        return strRuneProperty;
    }


    //物品描述
    private void SetObjectDesc(T3Sheets.ItemSheet itemSheet, uint runeExp = 0, string strRelation = "", GameItemSlot itemSlot = null) {
        // Chooses a description layout by item type and always finishes by assigning
        // m_ObjectDesc.text, except for a slot-backed treasure map whose map info is null. The
        // optional parameters let the sheet-only caller pass nothing: runeExp 0 triggers a lookup,
        // and an empty relation keeps the sheet name.
        if (itemSheet == null || m_ObjectDesc == null)
            return;

        string strDec = string.Empty;
        // For EquipRune items, strDec captures the rune text already in the label plus a newline.
        // It is only used in the final branch, where ItemDescription1 places it ahead of the
        // description.
        if (itemSheet.m_ItemType == Common.TItemType.EquipRune) {
            //真言属性
            strDec = m_ObjectDesc.text + "\n";
        }

        // Item types whose integer value is 0 to 3 show the raw sheet description, with no price
        // template.
        if ((int)itemSheet.m_ItemType >= 0 && (int)itemSheet.m_ItemType <= 3) {
            m_ObjectDesc.text = itemSheet.itemDescription;
        } else if (itemSheet.m_ItemType == Common.TItemType.Rune) {
            //符文描述
            StringBuilder sb = new StringBuilder(itemSheet.itemDescription);
            // A runeExp of 0 means the caller supplied none, so the value is asked from
            // UIToolTipManagerEx. For example, if it returns 150, the text becomes the
            // description, a blank line, the RuneExp label and "150". If it still returns 0, only
            // the plain description is shown.
            if (runeExp == 0) {
                runeExp = Singleton<UIToolTipManagerEx>.GetInstance().GetRuneExp(itemSheet);
            }

            if (runeExp == 0) {
                m_ObjectDesc.text = sb.ToString();
            } else {
                // The appended number is taken from runeExp, so an experience value passed in by
                // the caller is the number shown.
                sb.Append("\n\n" + StringManagerParser.instance().GetStaticStringVal("RuneExp") + runeExp);
                m_ObjectDesc.text = sb.ToString();
            }

        } else if (itemSheet.m_ItemType == Common.TItemType.Apron) //福星小集
          {
            // For Apron items a non-empty relation string replaces the item name in the name
            // label. The description then uses ItemDescription with the sheet text as {0}, the
            // copper coin icon markup as {1} and the selling price as {2}.
            if (string.IsNullOrEmpty(strRelation)) {
                if (m_ObjectName != null)
                    m_ObjectName.text = itemSheet.m_Name;
            } else {
                if (m_ObjectName != null)
                    m_ObjectName.text = strRelation;
            }

            string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
            m_ObjectDesc.text = string.Format(strTemplet, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
        } else if (itemSheet.m_ItemType == Common.TItemType.TreasureMap) {
            //特殊物品之藏宝图
            if (itemSlot == null)//其他的
              {
                // The search is for the first letter 'n'. When one is found, only the text after
                // it is shown: a description "abcndef" would become "def". When none is found, the
                // whole description is used.
                int index = itemSheet.itemDescription.IndexOf("n");
                if (index < 0) {
                    string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
                    m_ObjectDesc.text = string.Format(strTemplet, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
                } else {
                    string strDesc = itemSheet.itemDescription.Substring(index + 1);
                    string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
                    m_ObjectDesc.text = string.Format(strTemplet, strDesc, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
                }
            } else {
                // With a slot, the sheet description is itself a format string. It is filled with
                // the camp name as {0}, the dungeon scene name as {1} and the client position's x
                // and z, truncated to int, as {2} and {3}. If the slot has no map info, the
                // description label is not written.
                ZentaRix.PBTreasureMapInfo info = itemSlot.GetTreasureMapInfo();
                if (info != null) {
                    // The map id is narrowed to UInt16 before the dungeon lookup. If no dungeon
                    // sheet is found, the scene name is left empty.
                    UInt16 map_id = (UInt16)info.map_id;
                    Vector3 pos = Singleton<TreasureMapManager>.GetInstance().GetClientPos(info);
                    string sheetID = Singleton<CMapManager>.GetInstance().GetDungeonSheet(map_id);
                    DungeonSheet dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(sheetID);
                    string SceneName = string.Empty;
                    if (dungeonSheet != null)
                        SceneName = dungeonSheet.Name;

                    string tArea = string.Format(itemSheet.itemDescription, GetCurCampName(info.camp_id), SceneName, (int)pos.x, (int)pos.z);
                    string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
                    m_ObjectDesc.text = string.Format(strTemplet, tArea, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
                }

            }



        } else {
            // Covers every other type. ItemDescription1 takes four arguments: the strDec prefix
            // (the rune text for EquipRune, empty otherwise), the sheet description, the coin icon
            // markup and the selling price.
            string strTemplet1 = StringManagerParser.instance().GetStaticStringVal("ItemDescription1");
            m_ObjectDesc.text = string.Format(strTemplet1, strDec, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
        }
    }

    /// <summary>
    /// Same map formatting as the slot branch of SetObjectDesc, but with the map info passed in
    /// directly. When that info is null, the whole sheet description goes into the ItemDescription
    /// template without the 'n' trimming.
    /// </summary>
    private void SetObjectTreasureMapDesc(T3Sheets.ItemSheet itemSheet, ZentaRix.PBTreasureMapInfo treasureMapInfo) {
        if (itemSheet == null || m_ObjectDesc == null)
            return;

        if (treasureMapInfo == null) {
            string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
            m_ObjectDesc.text = string.Format(strTemplet, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
        } else {
            UInt16 map_id = (UInt16)treasureMapInfo.map_id;
            Vector3 pos = Singleton<TreasureMapManager>.GetInstance().GetClientPos(treasureMapInfo);
            string sheetID = Singleton<CMapManager>.GetInstance().GetDungeonSheet(map_id);
            DungeonSheet dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(sheetID);
            string SceneName = string.Empty;
            if (dungeonSheet != null)
                SceneName = dungeonSheet.Name;

            string tArea = string.Format(itemSheet.itemDescription, GetCurCampName(treasureMapInfo.camp_id), SceneName, (int)pos.x, (int)pos.z);
            string strTemplet = StringManagerParser.instance().GetStaticStringVal("ItemDescription");
            m_ObjectDesc.text = string.Format(strTemplet, tArea, "[I=1,34,34]#ui_icon_1:tongqian[/I]", itemSheet.m_SellingPrice);
        }
    }

    /// <summary>
    /// Camp ids 1 to 4 map to the strings SSCamp1 to SSCamp4. Any other id, including 0 and
    /// negative values, returns the "Non" string.
    /// </summary>
    private string GetCurCampName(int campId) {
        switch (campId) {
            case 1:
                return StringManagerParser.instance().GetStaticStringVal("SSCamp1");
            case 2:
                return StringManagerParser.instance().GetStaticStringVal("SSCamp2");
            case 3:
                return StringManagerParser.instance().GetStaticStringVal("SSCamp3");
            case 4:
                return StringManagerParser.instance().GetStaticStringVal("SSCamp4");
            default:
                return StringManagerParser.instance().GetStaticStringVal("Non");
        }
    }


    /// <summary>
    /// The label colour comes from the item class through ClientCommon.GetFontColor. A null label
    /// is skipped.
    /// </summary>
    private void SetLabelColor(UILabel label, Common.TItemClass mclass) {
        if (label == null)
            return;

        label.color = ClientCommon.GetFontColor(mclass);
    }

    /// <summary>
    /// A value of 0 clears the label instead of showing "+0%". Any other value is written in
    /// brackets after the Vitalize string, so 15 becomes "(&lt;Vitalize text&gt; +15%)".
    /// </summary>
    private void SetEquipVitalizeInfo(UILabel label, int vitaValue) {
        if (label == null)
            return;


        if (vitaValue == 0) {
            label.text = string.Empty;
            return;
        }

        label.text = string.Format("({0} +{1}%)", StringManagerParser.instance().GetStaticStringVal("Vitalize"), vitaValue.ToString());
    }
    #endregion
}
