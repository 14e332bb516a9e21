/*
 * Builds the rich-text content and layout of a tooltip panel for item potentials, equip runes and
 * their groups, item descriptions, obtain-way lists and skill details. Rune entries from protocol
 * lists are merged into one record per group (GetGroupDataList with IsCantions). Group titles and
 * tiered property lines are then rendered with [S=...] style tags, chosen by item class through
 * SetStringColor. Skill entry points cast the panel's mHandleParam (and mNextParam) to one type,
 * clear the panel, show and place m_SkillWindow, and fill labels from current- and next-level
 * skill config. Obtain methods reset m_ObtainList and isHaveObtainWay first, then record
 * m_JiaoyiSheet and m_CurrObtainSheet for later handlers.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using FenteDex;

public partial class UIToolTipPanel : GameUIPanelBase
{
    //设置潜力描述
    void SetPotential(List<ZentaRix.PBProperty> mlist, ExUIRichLabel desc)
    {
        // An empty or missing list returns before desc is written, so whatever text the label
        // already had stays on screen.
        if (null == desc || null == mlist || mlist.Count <= 0)
            return;
        string strDesc = string.Empty;
        // The header string from the static string table opens the text, and each property line is
        // appended after it.
        strDesc += T3StringManager.StringManagerParser.instance().GetStaticStringVal("TipsPotential");
        for (int i = 0; i < mlist.Count; i++)
        {
            // Null entries are skipped, but the last-line test below still compares against
            // mlist.Count - 1. If the final entry is null, the line before it keeps its trailing
            // newline.
            if (mlist[i] == null)
                continue;
            string propValue = string.Empty;
            //判断计算方式
            if (mlist[i].funcMode == 1 || mlist[i].funcMode == 2)
            {//加值
                propValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value);
            }
            else if (mlist[i].funcMode == 3 || mlist[i].funcMode == 4)
            {//百分比加值
                // Percent values are stored in hundredths of a percent, e.g. value 1250 gives 1250
                // / 100.0f = 12.5 and the text "12.5%".
                propValue = string.Format("{0}%", mlist[i].value / 100.0f); 
            }
            //最后一条信息不需要加换行
            if (i == mlist.Count - 1)
            {
                // Each line reads "name  +value". The already formatted propValue is passed to the
                // string overloads of GetPropertyName and GetPropertyValueStr rather than the raw
                // number.
                strDesc += FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, propValue) + "  +" +
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, propValue);
            }
            else
            {
                strDesc += FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, propValue) + "  +" +
                       FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, propValue) + "\n";
            }


        }
        if (null != desc)
        {
            // Assigning replaces the label's whole text, so the header and all lines are rebuilt
            // on every call.
            desc.text = strDesc;
        }

    }
    //获取真言的组信息显示
    List<EquipRuneGroupData> GetGroupDataList(List<ZentaRix.PBEquipRune> equipRuneList, INVENTORY.TInventory invType = INVENTORY.TInventory.enEquipment)
    {
        // A null list yields null while an empty list yields an empty result list, so callers must
        // handle both.
        if (equipRuneList == null)
            return null;
        List<EquipRuneGroupData> m_GroupDataList = new List<EquipRuneGroupData>();
        EquipRuneGroupData groupData = null;
        for (int i = 0; i < equipRuneList.Count; i++)
        {
            if (equipRuneList[i] == null)
                continue;
            //装备
            if (invType == INVENTORY.TInventory.enEquipment)
            {
                groupData = FenteDex.Singleton<CEquipRuneManager>.GetInstance().GetEquipRuneGroupData(equipRuneList[i].rune_sheet);//组合出单个对象
                if (m_GroupDataList == null)
                    continue;
            }
            else//背包
            {
                // For any other inventory type, a one-rune record is built by hand from the item
                // sheet's rune definition. The group id comes from its GroupSheet and the rune
                // list holds just this rune's sheet id.
                groupData = new EquipRuneGroupData();
                T3Sheets.ItemSheet m_ItemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)equipRuneList[i].rune_sheet);
                // If either lookup fails the rune is dropped, and the new record is not added.
                if (m_ItemSheet == null)
                    continue;
                T3Sheets.DfnEquipRune DfnEquipRuneVal = m_ItemSheet.GetEquipRune();
                if (DfnEquipRuneVal == null)
                    continue;
                groupData.m_GroupSheet = DfnEquipRuneVal.GroupSheet;
                if (groupData.m_RuneSheet == null)
                    groupData.m_RuneSheet = new List<int>();
                groupData.m_RuneSheet.Add(equipRuneList[i].rune_sheet);
            }
            //处理重合的组
            bool result = IsCantions(m_GroupDataList, groupData);
            if (!result)
            {
                m_GroupDataList.Add(groupData);
            }
        }
        return m_GroupDataList;
    }
    /// <summary>
    /// Renders every group as its coloured title line followed by each bonus tier of the group
    /// table. A tier counts as reached when the number of collected runes is at least the tier's
    /// Num.
    /// </summary>
    string GetGroupProperty(List<EquipRuneGroupData> dataList)
    {
        if (dataList == null || dataList.Count <= 0)
            return string.Empty;
        StringBuilder strBuilder = new StringBuilder();
        string groupName = string.Empty;
        string propertyValue = string.Empty;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i] == null)
                continue;
            // The title line is appended before the group table is resolved, so a group whose
            // table is missing still shows its title with no tiers under it.
            groupName = GetGroupName(dataList[i]);
            strBuilder.Append(groupName);
            strBuilder.Append("\n");

            T3Sheets.EquipRuneGroupTable equipRuneGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as T3Sheets.EquipRuneGroupTable;
            if (equipRuneGroupTable == null)
                continue;
            T3Sheets.DfnRuneGroup[] runeGroupList = equipRuneGroupTable.GetPropertyList();
            if (runeGroupList == null)
                continue;
            for (int groupneNum = 0; groupneNum < runeGroupList.Length; groupneNum++)
            {
                if (runeGroupList[groupneNum] == null)
                    continue;
                // Example: a group with 2 collected runes and tiers of Num 2 and 4 shows the Num 2
                // tier in the group's class colour. The Num 4 tier stays in EquipRuneColor.
                if (dataList[i].m_RuneSheet != null && dataList[i].m_RuneSheet.Count >= runeGroupList[groupneNum].Num)
                {
                    propertyValue = GetGroupProperty(runeGroupList[groupneNum].Num, runeGroupList[groupneNum].Property, equipRuneGroupTable.GetShowClass(), true);
                }
                else
                {
                    propertyValue = GetGroupProperty(runeGroupList[groupneNum].Num, runeGroupList[groupneNum].Property, equipRuneGroupTable.GetShowClass(), false);
                }
                strBuilder.Append(propertyValue);
            }
            // An extra newline separates one group's block from the next.
            strBuilder.Append("\n");
        }

        return strBuilder.ToString();
    }
    /// <summary>
    /// Builds a group title with the names of the collected runes highlighted in the group's class
    /// colour. It adds a collected/total count and wraps the whole thing in class-coloured bracket
    /// symbols.
    /// </summary>
    string GetGroupName(EquipRuneGroupData data)
    {
        if (data == null)
            return string.Empty;
        T3Sheets.EquipRuneGroupTable m_EquipRuneGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.m_GroupSheet) as T3Sheets.EquipRuneGroupTable;
        if (m_EquipRuneGroupTable == null)
            return string.Empty;
        List<String> name = new List<string>();

        T3Sheets.ItemSheet temSheet = null;
        T3Sheets.DfnEquipRune temDfnEquipRuneVal = null;
        // Only runes whose item sheet and rune definition both resolve contribute a name to
        // highlight.
        if (data.m_RuneSheet != null)
        {
            for (int i = 0; i < data.m_RuneSheet.Count; i++)
            {
                temSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)data.m_RuneSheet[i]);
                if (temSheet == null)
                    continue;

                temDfnEquipRuneVal = temSheet.GetEquipRune();
                if (temDfnEquipRuneVal == null)
                    continue;
                name.Add(temDfnEquipRuneVal.ShowName);
            }
        }

        string groupName = m_EquipRuneGroupTable.GetShowName();
        string numInfo = string.Empty;
        // The count text needs the table's rune item list for the total. Without it no count is
        // shown, and a null rune list counts as 0 collected.
        if (m_EquipRuneGroupTable.GetRuneItemList() == null)
            numInfo = string.Empty;
        else if (data.m_RuneSheet == null)
            numInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), 0, m_EquipRuneGroupTable.GetRuneItemList().Length);
        else
            numInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), data.m_RuneSheet.Count, m_EquipRuneGroupTable.GetRuneItemList().Length);

        // The whole title is first wrapped in EquipRuneColor. The loop below then wraps each
        // collected rune name found inside it in a class colour tag.
        groupName = string.Format("[S={0}]{1}[/S]", xyjClient.Setting.EquipRuneColor, groupName);
        for (int i = 0; i < name.Count; i++)
        {
            // Every occurrence of the rune's ShowName inside the title is replaced. Example: a
            // title naming two runes with only one collected shows just that one name in the class
            // colour.
            switch (m_EquipRuneGroupTable.GetShowClass())
            {
                case Common.TItemClass.White:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassWhite]{0}[/S]", name[i]));
                    break;
                case Common.TItemClass.Green:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassGreen]{0}[/S]", name[i]));
                    break;
                case Common.TItemClass.Blue:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassBlue]{0}[/S]", name[i]));
                    break;
                case Common.TItemClass.Purple:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassPurple]{0}[/S]", name[i]));
                    break;
                case Common.TItemClass.Orange:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassOrange]{0}[/S]", name[i]));
                    break;
                case Common.TItemClass.Red:
                    groupName = groupName.Replace(name[i], string.Format("[S=SClassRed]{0}[/S]", name[i]));
                    break;
            }

        }
        string leftSymbol = T3StringManager.StringManagerParser.instance().GetStaticStringVal("zuokuohao");
        string rightSymbol = T3StringManager.StringManagerParser.instance().GetStaticStringVal("youkuohao");
        // The left bracket, and the right bracket plus count, take the class colour. A show class
        // outside these six cases returns the title without brackets or count.
        switch (m_EquipRuneGroupTable.GetShowClass())
        {
            case Common.TItemClass.White:
                groupName = string.Format("[S=SClassWhite]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassWhite]{0}[/S]", rightSymbol + numInfo);
                break;
            case Common.TItemClass.Green:
                groupName = string.Format("[S=SClassGreen]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassGreen]{0}[/S]", rightSymbol + numInfo);
                break;
            case Common.TItemClass.Blue:
                groupName = string.Format("[S=SClassBlue]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassBlue]{0}[/S]", rightSymbol + numInfo);
                break;
            case Common.TItemClass.Purple:
                groupName = string.Format("[S=SClassPurple]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassPurple]{0}[/S]", rightSymbol + numInfo);
                break;
            case Common.TItemClass.Orange:
                groupName = string.Format("[S=SClassOrange]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassOrange]{0}[/S]", rightSymbol + numInfo);
                break;
            case Common.TItemClass.Red:
                groupName = string.Format("[S=SClassRed]{0}[/S]", leftSymbol) + groupName + string.Format("[S=SClassRed]{0}[/S]", rightSymbol + numInfo);
                break;
        }
        return groupName;
    }
    /// <summary>
    /// Formats one bonus tier: a "NPropertyNum" header with the required rune count, then one line
    /// per property. state chooses between the group's class colour (tier reached) and
    /// EquipRuneColor (not yet reached).
    /// </summary>
    string GetGroupProperty(int num, T3Sheets.DfnProperty[] property, Common.TItemClass tItemClass, bool state)
    {
        if (property == null)
            return string.Empty;
        string strVal = string.Empty;
        StringBuilder strBiulder = new StringBuilder();
        strBiulder.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NPropertyNum"), num));
        for (int i = 0; i < property.Length; i++)
        {
            if (property[i] == null)
                continue;
            // Entries with a non-positive Value or PropertyType produce no line at all.
            if (property[i].Value <= 0 || property[i].PropertyType <= 0)
                continue;
            strBiulder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)property[i].PropertyType));
            strBiulder.Append(" +");
            // ProFuc 1 and 2 are flat values formatted by PropertyManager. For any other ProFuc
            // besides 3 and 4 the line ends after " +" with no value.
            if (property[i].ProFuc == 1 || property[i].ProFuc == 2)
            {//加值
                strBiulder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)property[i].PropertyType, property[i].Value));
            }
            else if (property[i].ProFuc == 3 || property[i].ProFuc == 4)
            {//百分比加值
                // Percent values are stored in hundredths, e.g. 500 is appended as 5 followed by
                // "%".
                strBiulder.Append(property[i].Value / 100.0f);
                strBiulder.Append("%");
            }
            strBiulder.Append("\n");
        }
        strVal = strBiulder.ToString();
        if (state)
        {
            // Reached tiers go through SetStringColor, so a class it does not handle turns the
            // whole tier text into an empty string.
            strVal = SetStringColor(strVal, tItemClass);
        }
        else
        {
            strVal = string.Format("[S={0}]{1}[/S]", xyjClient.Setting.EquipRuneColor, strVal);
        }
        return strVal;
    }
    /// <summary>
    /// Wraps text in the style tag of one of six item classes. Null or empty text, a class at or
    /// above Max, and any class not matched by a case all return an empty string.
    /// </summary>
    string SetStringColor(string value, Common.TItemClass tItemClass)
    {
        string temStr = string.Empty;
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        if (tItemClass >= Common.TItemClass.Max)
            return string.Empty;
        switch (tItemClass)
        {
            case Common.TItemClass.White:
                temStr = "[S=SClassWhite]" + value + "[/S]";
                break;
            case Common.TItemClass.Green:
                temStr = "[S=SClassGreen]" + value + "[/S]";
                break;
            case Common.TItemClass.Blue:
                temStr = "[S=SClassBlue]" + value + "[/S]";
                break;
            case Common.TItemClass.Purple:
                temStr = "[S=SClassPurple]" + value + "[/S]";
                break;
            case Common.TItemClass.Orange:
                temStr = "[S=SClassOrange]" + value + "[/S]";
                break;
            case Common.TItemClass.Red:
                temStr = "[S=SClassRed]" + value + "[/S]";
                break;
        }
        return temStr;
    }
    //获取真言属性显示
    string GetRuneProperty(List<ZentaRix.PBEquipRune> equipRuneList)
    {
        if (equipRuneList == null || equipRuneList.Count <= 0)
            return string.Empty;

        StringBuilder strBuilder = new StringBuilder();
        string propertyValue = string.Empty;

        T3Sheets.ItemSheet temSheet = null;
        T3Sheets.DfnEquipRune temDfnEquipRuneVal = null;
        T3Sheets.DfnProperty[] temDfnPropertyArr = null;
        for (int i = 0; i < equipRuneList.Count; i++)
        {
            if (equipRuneList[i] == null)
                continue;
            temSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)equipRuneList[i].rune_sheet);
            if (temSheet == null)
                continue;
            temDfnEquipRuneVal = temSheet.GetEquipRune();
            if (temDfnEquipRuneVal == null)
                continue;
            temDfnPropertyArr = temDfnEquipRuneVal.RuneProperty;
            if (temDfnPropertyArr == null)
                continue;
            // The rune's ShowName heads its block, and the colour comes from the item sheet's
            // ItemClass rather than from any group.
            propertyValue = GetRuneProperty(temDfnEquipRuneVal.ShowName, temDfnPropertyArr, temSheet.ItemClass);
            strBuilder.Append(propertyValue);
        }
        return strBuilder.ToString();
    }
    /// <summary>
    /// Formats one rune block as a "zhen_yan_name" header followed by property lines built like
    /// GetGroupProperty's tiers. The whole block is always coloured by class, with no dimmed
    /// variant.
    /// </summary>
    string GetRuneProperty(string name, T3Sheets.DfnProperty[] property, Common.TItemClass tItemClass)
    {
        if (property == null)
            return string.Empty;
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("zhen_yan_name"), name));
        for (int i = 0; i < property.Length; i++)
        {
            if (property[i] == null)
                continue;
            if (property[i].Value <= 0 || property[i].PropertyType <= 0)
                continue;
            strBuilder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)property[i].PropertyType));
            strBuilder.Append(" +");
            // ProFuc 1 and 2 show a flat value and 3 and 4 a percentage in hundredths (e.g. 250
            // gives 2.5%). Other codes leave the line without a value.
            if (property[i].ProFuc == 1 || property[i].ProFuc == 2)
            {//加值
                strBuilder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)property[i].PropertyType, property[i].Value));
            }
            else if (property[i].ProFuc == 3 || property[i].ProFuc == 4)
            {//百分比加减值
                strBuilder.Append(property[i].Value / 100.0f);
                strBuilder.Append("%");
            }
            strBuilder.Append("\n");
        }
        // If tItemClass is not one SetStringColor handles, this rune's block disappears from the
        // result.
        string allPropertyStr = SetStringColor(strBuilder.ToString(), tItemClass);
        return allPropertyStr;
    }
    //处理重合的组
    bool IsCantions(List<EquipRuneGroupData> dataList, EquipRuneGroupData data)
    {
        if (dataList == null || data == null)
            return false;
        int temNum = 0;
        for (int i = 0; i < dataList.Count; i++)
        {
            EquipRuneGroupData groupData = dataList[i];
            if (groupData == null)
                continue;
            if (groupData.m_GroupSheet == data.m_GroupSheet)
            {//有重复的组
                // When either rune list is null nothing is merged, yet the method still reports a
                // match, so the caller discards data.
                if (groupData.m_RuneSheet != null && data.m_RuneSheet != null)
                {
                    for (int m = 0; m < data.m_RuneSheet.Count; m++)
                    {
                        temNum = data.m_RuneSheet[m];
                        // The Contains check keeps each rune id at most once, e.g. existing [A, B]
                        // merged with [B, C] becomes [A, B, C].
                        if (groupData.m_RuneSheet.Contains(temNum))
                            continue;
                        groupData.m_RuneSheet.Add(temNum);
                    }

                }
                return true;
            }
        }
        return false;
    }
    //得到物品描述
    void SetEquipDesc(T3Sheets.ItemSheet itemSheet, ExUIRichLabel desc, int price, string strRelation)
    {
        if (itemSheet == null || desc == null)
            return;

        string DescStr = string.Empty;
        // Existing text is carried forward with a newline, so calling this twice repeats the
        // description below itself.
        if (!string.IsNullOrEmpty(desc.text))
            DescStr = desc.text + "\n";
        if (itemSheet.m_ItemType == Common.TItemType.Relation)
        {
            if (string.IsNullOrEmpty(strRelation))
            {
                string descStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItemDescription1");
                // The icon markup is passed as a format argument, so the template decides where
                // the coin icon and price sit.
                desc.text = string.Format(descStr, DescStr, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", price);
            }
            else
            {
                string descStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItemDescription2");
                desc.text = string.Format(descStr, DescStr, itemSheet.itemDescription, strRelation, "[I=1,34,34]#ui_icon_1:tongqian[/I]", price);
            }
        }
        else
        {
            string descStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItemDescription1");
            desc.text = string.Format(descStr, DescStr, itemSheet.itemDescription, "[I=1,34,34]#ui_icon_1:tongqian[/I]", price);
        }
    }

    //得到物品描述
    void SetEquipDesc(T3Sheets.ItemSheet itemSheet, ExUIRichLabel desc)
    {
        if (itemSheet == null || desc == null)
            return;
        // Unlike the four-argument overload, this one overwrites the label with the bare
        // description and no price.
        desc.text = itemSheet.itemDescription;
    }

    /// <summary>
    /// Resolves the item at an inventory location and fills the obtain-way list from its
    /// OriginPlace. The list and flag are cleared first, so every early return leaves an empty list
    /// and isHaveObtainWay false.
    /// </summary>
    void PlushObtainWindow(INVENTORY.TInvLocation invLoc)
    {
        if (m_ObtainList == null)
            return;
        m_ObtainList.Clear();
        isHaveObtainWay = false;
        if (invLoc == null)
            return;
        GameItemSlot m_GameItemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (m_GameItemSlot == null)
            return;
        T3Sheets.ItemSheet itemSheet = m_GameItemSlot.GetSheet();
        if (itemSheet == null)
            return;
        // m_JiaoyiSheet is recorded before the GotoType check, so it is set even when the item has
        // no obtain way.
        m_JiaoyiSheet = itemSheet;
        //0默认指向1交易
        if (itemSheet.GotoType == 1 || itemSheet.GotoType == 0)
        {
            // An empty OriginPlace returns here, leaving m_CurrObtainSheet at its previous value.
            if (string.IsNullOrEmpty(itemSheet.OriginPlace))
                return;
            PlushObtainList(itemSheet.OriginPlace);
            isHaveObtainWay = true;
            m_CurrObtainSheet = itemSheet;
        }

    }
    /// <summary>
    /// Same flow as the location overload, but takes the item sheet directly and skips the
    /// inventory lookup.
    /// </summary>
    void PlushObtainWindow(T3Sheets.ItemSheet itemSheet)
    {
        if (m_ObtainList == null)
            return;
        m_ObtainList.Clear();
        isHaveObtainWay = false;
        if (itemSheet == null)
            return;
        m_JiaoyiSheet = itemSheet;
        //0默认指向1交易
        if (itemSheet.GotoType == 1 || itemSheet.GotoType == 0)
        {
            if (string.IsNullOrEmpty(itemSheet.OriginPlace))
                return;
            // isHaveObtainWay and m_CurrObtainSheet are set only after the list has been filled.
            PlushObtainList(itemSheet.OriginPlace);
            isHaveObtainWay = true;
            m_CurrObtainSheet = itemSheet;
        }
    }
    /// <summary>
    /// Gives OriginPlace to ObtainItemManager, then reads back its list. Only the entry count
    /// reaches FlushUIListView, which sizes m_ObtainList; the entries themselves are not passed
    /// here.
    /// </summary>
    void PlushObtainList(string OriginPlace)
    {
        FenteDex.Singleton<ObtainItemManager>.GetInstance().SetOriginPlace(OriginPlace);
        List<string> dataList = FenteDex.Singleton<ObtainItemManager>.GetInstance().GetOriginPlaceList();
        if (dataList == null)
            return;
        int Count = dataList.Count;
        ObjectCommon.FlushUIListView<ObtainItem>(m_ObtainList, Count);
    }
    /// <summary>
    /// Fires an enter-dungeon client event whose parameter is the first ';'-separated part of
    /// OriginPlace, e.g. "A;B" sends "A".
    /// </summary>
    void Go2Dungeon(T3Sheets.ItemSheet sheet)
    {
        if (sheet == null)
            return;
        if (string.IsNullOrEmpty(sheet.OriginPlace))
            return;
        string[] ss = sheet.OriginPlace.Split(';');
        if (ss == null || ss.Length == 0)
            return;
        // AddEvent may return null, in which case nothing is sent and no error is raised.
        ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEENTERDUNGDON);
        if (clientEvent != null)
        {
            clientEvent.SetID(Common.GameEventID.GEENTERDUNGDON);
            clientEvent.AddParameter(ss[0]);
        }

    }
    /// <summary>
    /// As in each InitPosition method below, a mismatched parameter type returns before ClearData.
    /// The panel then keeps its previous content and visibility.
    /// </summary>
    void InitPositionByMagicSkill()
    {
        ZentaRix.PBMagicPetSkillSlot msg = mHandleParam as ZentaRix.PBMagicPetSkillSlot;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            // The skill window sits at (0, 60, 0) here. Only the unfixed-skill variant shifts it
            // left to make room for buttons.
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(0, 60, 0);
        }

        PlushSkill(msg);
    }
    /// <summary>
    /// Shows the tooltip for a PBSkillInfo skill, with the next level derived as level + 1 inside
    /// PlushSkill.
    /// </summary>
    void InitPositionBySkill()
    {
        ZentaRix.PBSkillInfo msg = mHandleParam as ZentaRix.PBSkillInfo;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(0, 60, 0);
        }

        PlushSkill(msg);
    }
    /// <summary>
    /// Shows a skill from SkillCfgData together with a second config taken from mNextParam.
    /// mNextParam may fail the cast and arrive as null in PlushNextSkill.
    /// </summary>
    void InitPositionBySkill2Next()
    {
        BattleModule.SkillCfgData msg = mHandleParam as BattleModule.SkillCfgData;
        if (msg == null)
            return;
        BattleModule.SkillCfgData msgnext = mNextParam as BattleModule.SkillCfgData;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(0, 60, 0);
        }

        PlushNextSkill(msg, msgnext);
    }
    /// <summary>
    /// Shows a pet skill from a SkillCfgData passed in mHandleParam.
    /// </summary>
    void InitPositionByPetSkill()
    {
        BattleModule.SkillCfgData msg = mHandleParam as BattleModule.SkillCfgData;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(0, 60, 0);
        }

        PlushPetSkill(msg);
    }
    /// <summary>
    /// Variant for pet skills described by SkillUIInfoDataForTips, which goes to the matching
    /// PlushPetSkill overload.
    /// </summary>
    void InitPositionByPetSkill2()
    {
        BattleModule.SkillUIInfoDataForTips msg = mHandleParam as BattleModule.SkillUIInfoDataForTips;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(0, 60, 0);
        }

        PlushPetSkill(msg);
    }
    /// <summary>
    /// Same as InitPositionBySkill, but moves the skill window to x = -100 and shows
    /// m_TipButtonWindow at x = 183 beside it.
    /// </summary>
    void InitPositionByUnFixSkill()
    {
        ZentaRix.PBSkillInfo msg = mHandleParam as ZentaRix.PBSkillInfo;
        if (msg == null)
            return;

        ClearData();
        if (m_SkillWindow != null)
        {
            m_SkillWindow.SetActive(true);
            m_SkillWindow.transform.localPosition = new UnityEngine.Vector3(-100, 60, 0);
        }
        if (m_TipButtonWindow != null)
        {
            m_TipButtonWindow.SetActive(true);
            m_TipButtonWindow.transform.localPosition = new UnityEngine.Vector3(183, 60, 0);
        }
        PlushSkill(msg);
    }
    /// <summary>
    /// Fills the skill labels from the config at the current level, or from the next level's config
    /// when the current level has none. The description is assembled from the type text, an upgrade
    /// requirement, and the current and next effects.
    /// </summary>
    void PlushSkill(ZentaRix.PBSkillInfo skill)
    {
        if (skill == null)
            return;
        //当前技能
        BattleModule.SkillCfgData curSkillCfgData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_secial_id, skill.level);
        // Looking up level + 1 decides both the fallback and whether upgrade text appears. At the
        // top level this lookup fails, and only the current effect is shown.
        BattleModule.SkillCfgData nextSkillCfgData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_secial_id, skill.level + 1);//下一级
        BattleModule.SkillCfgData skillCfgData = null;
        if (curSkillCfgData != null)
        {
            skillCfgData = curSkillCfgData;
        }
        else if (nextSkillCfgData != null)
        {
            skillCfgData = nextSkillCfgData;
        }

        // With no config at either level, or no UI info, the labels keep whatever ClearData left
        // them with.
        if (skillCfgData == null || skillCfgData.m_UIInfoData == null)
            return;
        if (m_SkillName != null)
        {
            m_SkillName.text = skillCfgData.m_UIInfoData.m_sSkillName;
        }
        if (m_SkillLevelTitle != null)
        {
            m_SkillLevelTitle.gameObject.SetActive(true);
        }
        if (m_SkillLevel != null)
        {
            m_SkillLevel.gameObject.SetActive(true);
        }

        if (m_SkillLevel != null)
        {
            // The level label shows skill.level even when the displayed data came from the next
            // level's config.
            m_SkillLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), skill.level);
        }
        if (m_SkillType != null)
        {
            m_SkillType.text = string.Format("{0}", skillCfgData.m_UIInfoData.m_sHurtType);
        }
        if (m_SkillTime != null)
        {
            // Cooldown and MP cost come from the first skill unit only. Without one, both show the
            // "Non" string.
            BattleModule.SkillUnitData tmpUnitData = skillCfgData.GetSkillUnitDataByIndex(0);
            if (tmpUnitData != null)
            {
                m_SkillTime.text = string.Format("{0}{1}", tmpUnitData.m_fCD, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Second"));
            }
            else
            {
                m_SkillTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
            }
        }
        if (m_SkillMPTitle != null)
        {
            m_SkillMPTitle.gameObject.SetActive(true);
        }
        if (m_SkillMP != null)
        {
            m_SkillMP.gameObject.SetActive(true);
        }
        if (m_SkillMP != null)
        {
            BattleModule.SkillUnitData tmpUnitData = skillCfgData.GetSkillUnitDataByIndex(0);
            if (tmpUnitData != null)
            {
                m_SkillMP.text = tmpUnitData.m_nCostMp.ToString();
            }
            else
            {
                m_SkillMP.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
            }
        }
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(skillCfgData.m_UIInfoData.m_sSkillTypeDes);
        // Part order is fixed: type description, upgrade requirement (needed level and money),
        // current effect, then next effect. Each part is present only when its config exists.
        if (nextSkillCfgData != null)
        {
            StringBuilder needMoneyText = new StringBuilder();
            // GetMoneyCostDescription writes the upgrade cost into needMoneyText, which becomes
            // the second argument of the "KillTipsLevelPart" template.
            BattleModule.SkillManager.GetMoneyCostDescription(skill, nextSkillCfgData, needMoneyText);
            string tipPart1 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("KillTipsLevelPart");
            string strBuilder1 = string.Format(tipPart1, nextSkillCfgData.m_nNeedLevel, needMoneyText.ToString());
            strBuilder.Append(strBuilder1);
        }
        if (curSkillCfgData != null)
        {
            string tipPart2 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SkillCurEffectPart");
            string strBuilder2 = string.Format(tipPart2, curSkillCfgData.m_UIInfoData.m_sDescription);
            strBuilder.Append(strBuilder2);
        }
        if (nextSkillCfgData != null)
        {
            string tipPart3 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SkillNxtEffectPart");
            string strBuilder3 = string.Format(tipPart3, nextSkillCfgData.m_UIInfoData.m_sDescription);
            strBuilder.Append(strBuilder3);
        }
        if (m_SkillDesc != null)
        {
            m_SkillDesc.text = strBuilder.ToString();
        }
        if (m_SkillUIItem != null)
        {
            // The skill icon comes from the same config as the labels, so it may show next-level
            // data.
            m_SkillUIItem.SetSkillUIInfo(skillCfgData.m_UIInfoData, false);
        }
    }

    /// <summary>
    /// Same layout as the PBSkillInfo overload, but the skill id and both levels come from the
    /// slot. The next level is read from next_level instead of being computed.
    /// </summary>
    void PlushSkill(ZentaRix.PBMagicPetSkillSlot skill)
    {
        if (skill == null)
            return;
        //当前技能
        BattleModule.SkillCfgData curSkillCfgData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_id, skill.slot_level);
        // When next_level has no config, the upgrade part and next effect are left out.
        BattleModule.SkillCfgData nextSkillCfgData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_id, skill.next_level);//下一级
        BattleModule.SkillCfgData skillCfgData = null;
        if (curSkillCfgData != null)
        {
            skillCfgData = curSkillCfgData;
        }
        else if (nextSkillCfgData != null)
        {
            skillCfgData = nextSkillCfgData;
        }

        if (skillCfgData == null || skillCfgData.m_UIInfoData == null)
            return;
        if (m_SkillName != null)
        {
            m_SkillName.text = skillCfgData.m_UIInfoData.m_sSkillName;
        }
        if (m_SkillLevelTitle != null)
        {
            m_SkillLevelTitle.gameObject.SetActive(true);
        }
        if (m_SkillLevel != null)
        {
            m_SkillLevel.gameObject.SetActive(true);
        }

        if (m_SkillLevel != null)
        {
            m_SkillLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), skill.slot_level);
        }
        if (m_SkillType != null)
        {
            m_SkillType.text = string.Format("{0}", skillCfgData.m_UIInfoData.m_sHurtType);
        }
        if (m_SkillTime != null)
        {
            BattleModule.SkillUnitData tmpUnitData = skillCfgData.GetSkillUnitDataByIndex(0);
            if (tmpUnitData != null)
            {
                m_SkillTime.text = string.Format("{0}{1}", tmpUnitData.m_fCD, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Second"));
            }
            else
            {
                m_SkillTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
            }
            
        }
        if (m_SkillMPTitle != null)
        {
            m_SkillMPTitle.gameObject.SetActive(true);
        }
        if (m_SkillMP != null)
        {
            m_SkillMP.gameObject.SetActive(true);
        }
        if (m_SkillMP != null)
        {
            BattleModule.SkillUnitData tmpUnitData = skillCfgData.GetSkillUnitDataByIndex(0);
            if (tmpUnitData != null)
            {
                m_SkillMP.text = tmpUnitData.m_nCostMp.ToString();
            }
            else
            {
                m_SkillMP.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
            }
        }
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(skillCfgData.m_UIInfoData.m_sSkillTypeDes);
        if (nextSkillCfgData != null)
        {
            StringBuilder needMoneyText = new StringBuilder();
            // The magic-pet template is used here. needMoneyText is never filled, so its second
            // argument is an empty string.
            string tipPart1 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("KillTipsLevelPartMagicPet");
            string strBuilder1 = string.Format(tipPart1, nextSkillCfgData.m_nNeedLevel, needMoneyText.ToString());
            strBuilder.Append(strBuilder1);
        }
        if (curSkillCfgData != null)
        {
            string tipPart2 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SkillCurEffectPart");
            string strBuilder2 = string.Format(tipPart2, curSkillCfgData.m_UIInfoData.m_sDescription);
            strBuilder.Append(strBuilder2);
        }
        if (nextSkillCfgData != null)
        {
            string tipPart3 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SkillNxtEffectPart");
            string strBuilder3 = string.Format(tipPart3, nextSkillCfgData.m_UIInfoData.m_sDescription);
            strBuilder.Append(strBuilder3);
        }
        if (m_SkillDesc != null)
        {
            m_SkillDesc.text = strBuilder.ToString();
        }
        // The icon uses the current config when present and otherwise the next level's, matching
        // the labels above.
        if (m_SkillUIItem != null)
        {
            m_SkillUIItem.SetSkillUIInfo(skillCfgData.m_UIInfoData, false);
        }
    }
}
