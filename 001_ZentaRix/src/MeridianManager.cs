/*
 * Caches the player's meridian tree as a nested list of types (mai_id), pages (chong_id) and slots
 * (xue_id), each slot holding a current class (cur_pin) and experience. It joins that tree with
 * MeridianSheet definitions to produce property text, experience caps and upgrade costs.
 * SetMeridianData replaces the whole tree and RefreshMeridianData patches one slot in place; both
 * raise GEMeridianRefresh. Queries on player data return null, empty or zero until SetMeridianData
 * has run. Sheet lookups index arrays by type and page but search slots by SlotIndex, whereas
 * player data is searched by id at each level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using ZentaRix;
using static xyjClient;
using Common;
using T3StringManager;
using FenteDex;

// 创建经脉管理器
// 应用场景：管理玩家的经脉树，包括升级和查看详情
public class MeridianManager : Singleton<MeridianManager>
{
    // 经脉数据
    List<PBXiuzhenmaiItem> m_MeridianDataList;

    // 战斗力
    private uint m_BattleScore = 0;

    /// <summary>
    /// Returns the stored list itself, so callers see the same slot objects that
    /// RefreshMeridianData updates.
    /// </summary>
    public List<PBXiuzhenmaiItem> MeridianDataList { get { return m_MeridianDataList; } }

    public uint BattleScore { get { return m_BattleScore; } }

    public uint m_TabType = 0;

    public uint m_PageIndex = 0;

    // 根据类型读取Dfn
    // type:类型
    public SingleMeridianDfn GetMeridianDfnByType(uint type)
    {
        MeridianSheet dfnSheet = SheetManager.GetInstance().GetMeridianSheet(Setting.MeridianSheetName);
        // type is used directly as an array index; an index at or past Length gives null instead
        // of an exception.
        if (dfnSheet == null || dfnSheet.Meridians == null || dfnSheet.Meridians.Length <= type)
        {
            return null;
        }


        return dfnSheet.Meridians[type];
    }

    // 获取经脉节点属性PropertyDFN
    // type:类型
    // pageindex:页编号
    // slotindex:节点编号
    // itemclass:物品品质
    DfnProperty[] GetItemPropertiesDfn(uint type, uint pageindex, uint slotindex, MeridianClass itemclass)
    {
        // 获取经脉节点Dfn
        MeridianItemDfn meridianitemdfn = GetMeridianItemDfn(type, pageindex, slotindex);
        if (meridianitemdfn == null || meridianitemdfn.ItemProps == null)
        {
            return null;
        }

        // 遍历品质属性组
        for (uint itemi = 0; itemi < meridianitemdfn.ItemProps.Length; ++itemi)
        {
            MeridianPropertyDfn propertydfn = meridianitemdfn.ItemProps[itemi];
            if (propertydfn == null)
            {
                continue;
            }

            // 判断是否是该品质
            if (propertydfn.Class == itemclass)
            {
                // The first ItemProps entry whose Class matches wins; later entries with the same
                // class are ignored.
                return propertydfn.Props;
            }
        }

        // No group for this class yields null; GetItemProperties relies on that to detect a class
        // beyond the defined ones.
        return null;
    }

    /// <summary>
    /// Copies sheet properties into new DfnPropertyEX objects, skipping null entries; null input
    /// gives null, an empty array gives an empty list.
    /// </summary>
    List<DfnPropertyEX> ToDfnPropertyEXList(DfnProperty[] props)
    {
        if (props == null)
        {
            return null;
        }

        List<DfnPropertyEX> templist = new List<DfnPropertyEX>();
        for (int i = 0; i < props.Length; ++i)
        {
            DfnProperty prop = props[i];
            if (prop == null)
            {
                continue;
            }

            DfnPropertyEX propex = new DfnPropertyEX(prop.PropertyType, prop.ProFuc, prop.Value);
            templist.Add(propex);
        }

        return templist;
    }

    // 根据品质，获取当前阶的属性
    // type:类型
    // pageindex:页编号
    // slotindex:节点编号
    // itemclass:物品品质
    public string GetItemProperties(uint type, uint pageindex, uint slotindex, MeridianClass itemclass)
    {

        // Normal case: the requested class has a property group on this slot, so it is formatted
        // directly.
        DfnProperty[] props = GetItemPropertiesDfn(type, pageindex, slotindex, itemclass);
        if(props != null)
        {
            return GetPropertyStr(ToDfnPropertyEXList(props));
        }

        MeridianItemDfn meridianitemdfn = GetMeridianItemDfn(type, pageindex, slotindex);
        if (meridianitemdfn == null || meridianitemdfn.ItemProps == null)
        {
            return string.Empty;
        }
        // With no group for the class, a class greater than that of the last ItemProps entry is
        // read as past the highest defined class; this relies on the last entry holding the top
        // class.
        if (meridianitemdfn.ItemProps[meridianitemdfn.ItemProps.Length-1]!=null&& itemclass > meridianitemdfn.ItemProps[meridianitemdfn.ItemProps.Length - 1].Class)
        {
            //没有对应的属性时显示已达当前最高等级
           return StringManagerParser.instance().GetStaticStringVal("MeridianMaxClass");
        }

        // A class below the last entry that still has no group, or a null last entry, produces no
        // text.
        return string.Empty;
    }

    // 获取激活属性
    // type:类型
    // pageindex:页编号
    // itemclass:物品品质
    string GetActiveProperties(uint type, uint pageindex, MeridianClass itemclass)
    {
        MeridianPageDfn pageDfn = GetMeridianPageDfn(type, pageindex);
        if (pageDfn == null || pageDfn.ActiveProps == null)
        {
            return string.Empty;
        }

        // Same class search as for slot properties, but over the page's ActiveProps; no match or a
        // missing page gives an empty string.
        for (uint itemi = 0; itemi < pageDfn.ActiveProps.Length; ++itemi)
        {
            MeridianActivePropertyDfn propertydfn = pageDfn.ActiveProps[itemi];
            if (propertydfn == null)
            {
                continue;
            }

            // 判断是否是该品质
            if (propertydfn.Class == itemclass)
            {
                return GetPropertyStr(ToDfnPropertyEXList(propertydfn.ActiveProps));
            }
        }

        return string.Empty;
    }

    // 获取属性
    // properties:属性列表
    string GetPropertyStr(List<DfnPropertyEX> properties)
    {
        if (properties == null)
        {
            return string.Empty;
        }

        string str = string.Empty;
        // Two templates from the string table: the first receives the value as an integer, the
        // second receives a value already divided by 100.
        string formats = StringManagerParser.instance().GetStaticStringVal("MeridianAttributeFormat");
        string formats1 = StringManagerParser.instance().GetStaticStringVal("MeridianAttributeFormatPer");
        for (int i = 0; i < properties.Count; ++i)
        {
            DfnPropertyEX prop = properties[i];
            if (prop == null)
            {
                continue;
            }

            // ProFuc 属性作用方式， 0不定，1直加属性，2直加固定值，3直加百分比，4升级倍数
            if (prop.ProFuc == 1 || prop.ProFuc == 2)
            {
                // ProFuc 1 and 2 print the raw value, e.g. Value 120 prints as 120.
                str += string.Format(formats, PropertyManager.GetInstance().GetPropertyName((CharPropertyType)prop.PropertyType, 0), (UInt32)(prop.Value));
            }
            else if (prop.ProFuc == 3 || prop.ProFuc == 4)
            {
                // ProFuc 3 and 4 store hundredths: Value 250 becomes 2.5 before formatting.
                str += string.Format(formats1, PropertyManager.GetInstance().GetPropertyName((CharPropertyType)prop.PropertyType, 0), ((float)((UInt32)(prop.Value)) * 0.01f));
            }
            // Appended for every non-null entry, so a ProFuc outside 1 to 4 leaves an empty line.
            str += "\n";

        }

        return str;
    }

    // 获取所有的经脉
    // type:类型
    public List<PBXiuzhenchongItem> GetAllPages(uint type)
    {
        // Null until SetMeridianData has been called.
        if (m_MeridianDataList == null)
        {
            return null;
        }

        for (int i = 0; i < m_MeridianDataList.Count; ++i)
        {
            PBXiuzhenmaiItem item = m_MeridianDataList[i];
            if (item == null)
            {
                continue;
            }

            // Types are matched by mai_id rather than list position; the first match wins.
            if (type == item.mai_id)
            {
                return item.chong_item_list;
            }
        }

        return null;
    }

    // 获取该页的所有经脉
    // type:类型
    // pageindex:页编号
    public List<PBxueItem> GetPageAllItem(uint type, uint pageindex)
    {
        List<PBXiuzhenchongItem> itemList = GetAllPages(type);
        if(itemList==null)
        {
            return null;
        }

        for(int i=0;i< itemList.Count;++i)
        {
            PBXiuzhenchongItem item = itemList[i];
            if(item==null)
            {
                continue;
            }

            // Pages are matched by chong_id rather than list position.
            if(item.chong_id== pageindex)
            {
                return item.xue_item_list;
            }    
        }

        return null;
    }

    // 获取某个经脉
    // type:类型
    // pageindex:页编号
    // slot:节点编号
    public PBxueItem GetItem(uint type, uint pageindex, uint slot)
    {
        // Chains GetAllPages and GetPageAllItem, so a missing type and a missing page both give
        // null here.
        List<PBxueItem> itemList = GetPageAllItem(type, pageindex);
        if (itemList == null)
        {
            return null;
        }

        for (int i = 0; i < itemList.Count; ++i)
        {
            PBxueItem item = itemList[i];
            if (item == null)
            {
                continue;
            }

            if (item.xue_id == slot)
            {
                return item;
            }
        }

        return null;
    }

    // 获取当前可以升级的那页的所有经脉，及当前页编号
    // type:类型
    // curpageindex:当前一页的编号，传出参数
    public List<PBxueItem> GetCurPageItems(uint type, ref uint curpageindex)
    {
        List<PBXiuzhenchongItem> itemList = GetAllPages(type);
        if (itemList == null || itemList.Count<=0)
        {
            return null;
        }

        // The last page in the list is taken as the current upgradeable one, so list order
        // matters; curpageindex is left unchanged on any null return.
        PBXiuzhenchongItem item = itemList[itemList.Count-1];
        if (item == null)
        {
            return null;
        }
        curpageindex = item.chong_id;
        return item.xue_item_list;
    }

    // 获取当前节点属性等级
    public MeridianClass GeMeridianClass(uint type, uint pageindex, uint slotindex)
    {

        PBxueItem slotitem = GetItem(type, pageindex, slotindex);
        if (slotitem == null)
        {
            return MeridianClass.MeridianUnknown;
        }

        // cur_pin is cast directly to MeridianClass; a missing slot gives MeridianUnknown instead.
        return (MeridianClass)slotitem.cur_pin;
    }

    /// <summary>
    /// A page's activation class is its weakest slot, the lowest cur_pin among its items: Green,
    /// Blue and Purple slots give Green.
    /// </summary>
    MeridianClass GetActivedClass(uint type, uint pageindex)
    {
        if (m_MeridianDataList == null)
        {
            return MeridianClass.MeridianUnknown;
        }

        List<PBxueItem> itemlist = GetPageAllItem(type, pageindex);
        if (itemlist == null)
        {
            return MeridianClass.MeridianUnknown;
        }

        MeridianPageDfn pagedfn = GetMeridianPageDfn(type, pageindex);
        // A page whose player data has fewer slots than the sheet defines counts as not activated
        // and returns MeridianUnknown.
        if (pagedfn == null || pagedfn.MeridianItems == null || itemlist.Count < pagedfn.MeridianItems.Length)
        {
            return MeridianClass.MeridianUnknown;
        }

        // Starts at MeridianRed so any lower cur_pin replaces it; null slots are skipped and do
        // not lower the result.
        MeridianClass minclass = MeridianClass.MeridianRed;
        for (int i = 0; i < itemlist.Count; ++i)
        {
            PBxueItem item = itemlist[i];
            if (item == null)
            {
                continue;
            }

            if (item.cur_pin < (uint)minclass)
            {
                minclass = (MeridianClass)item.cur_pin;
            }
            
        }

        return minclass;
    }

    //获取经脉PageDfn
    public MeridianPageDfn GetMeridianPageDfn(uint type, uint pageindex)
    {
        // 经脉Dfn
        SingleMeridianDfn meriDfn = GetMeridianDfnByType(type);
        // pageindex indexes Pages directly, with the same out-of-range-to-null behavior as the
        // type lookup.
        if (meriDfn == null || meriDfn.Pages == null || meriDfn.Pages.Length <= pageindex)
        {
            return null;
        }


        return meriDfn.Pages[pageindex];
    }

    // 获取经脉节点ItemDfn
    // type:类型
    // pageindex:页编号
    // slot:节点编号
    public MeridianItemDfn GetMeridianItemDfn(uint type, uint pageindex, uint slot)
    {
        MeridianPageDfn pageDfn = GetMeridianPageDfn(type, pageindex);
        if (pageDfn == null || pageDfn.MeridianItems == null)
        {
            return null;
        }
        // Slots are found by SlotIndex, not array position, so sheet rows may be in any order.
        for (uint i = 0; i < pageDfn.MeridianItems.Length; ++i)
        {
            MeridianItemDfn mtimdfn = pageDfn.MeridianItems[i];
            if (mtimdfn == null)
            {
                continue;
            }

            if (mtimdfn.SlotIndex == slot)
            {
                return mtimdfn;
            }
        }

        return null;
    }

    // 获取该页的所有属性
    // type:类型
    // pageindex:页编号
    public string GetActiveProperties(uint type, uint pageindex)
    {
        // 读取激活属性
        MeridianClass cmc = GetActivedClass(type, pageindex);
        // Missing or incomplete page data gives MeridianUnknown, which yields text only if the
        // sheet defines an activation entry for that class.
        return GetActiveProperties(type, pageindex, cmc);
    }

    // 获取所有经脉属性之和
    public string GetALLMeridianProperties()
    {
        if (m_MeridianDataList == null)
        {
            return string.Empty;
        }

        // Walks every type, page and slot in player data and sums each slot's properties for its
        // current class into one list.
        List<DfnPropertyEX> propertylist = new List<DfnPropertyEX>();
        for (int i = 0; i < m_MeridianDataList.Count; ++i)
        {
            PBXiuzhenmaiItem maiItem = m_MeridianDataList[i];
            if (maiItem == null || maiItem.chong_item_list==null)
            {
                continue;
            }

            for(int j = 0; j < maiItem.chong_item_list.Count; ++j)
            {
                PBXiuzhenchongItem chongItem = maiItem.chong_item_list[j];
                if (chongItem == null || chongItem.xue_item_list == null)
                {
                    continue;
                }

                for (int k = 0; k < chongItem.xue_item_list.Count; ++k)
                {
                    PBxueItem xueItem = chongItem.xue_item_list[k];
                    if (xueItem == null)
                    {
                        continue;
                    }

                    // Slots without a sheet definition contribute nothing.
                    MeridianItemDfn mitdfn = GetMeridianItemDfn(maiItem.mai_id, chongItem.chong_id, xueItem.xue_id);
                    if (mitdfn == null)
                    {
                        continue;
                    }

                    // 属性
                    DfnProperty[] props = GetItemPropertiesDfn(maiItem.mai_id, chongItem.chong_id, xueItem.xue_id, (MeridianClass)xueItem.cur_pin);
                    // 所有属性
                    AddToList(props, ref propertylist);
                }
            }
            
        }

        // Two slots each giving the same property type with ProFuc 1 and Value 10 merge into one
        // line showing 20.
        return GetPropertyStr(propertylist);
    }

    // 添加属性到列表
    void AddToList(DfnProperty[] props, ref List<DfnPropertyEX> propertyList)
    {
        // ref lets a null list be created here and seen by the caller; null props add nothing.
        if (props == null)
        {
            return;
        }

        if (propertyList == null)
        {
            propertyList = new List<DfnPropertyEX>();
        }

        for (int i = 0; i < props.Length; ++i)
        {
            DfnProperty prop = props[i];
            if (prop == null)
            {
                continue;
            }

            AddToList(prop, ref propertyList);
        }
    }
    
    // 添加属性到列表
    void AddToList(DfnProperty prop, ref List<DfnPropertyEX> propertyList)
    {
        if (prop == null)
        {
            return;
        }

        if (propertyList == null)
        {
            propertyList = new List<DfnPropertyEX>();
        }

        // Entries merge only when both ProFuc and PropertyType match, so one property given as a
        // flat value and as a percentage stays as two lines.
        for (int i = 0; i < propertyList.Count; ++i)
        {
            DfnPropertyEX item = propertyList[i];
            if (item == null)
            {
                continue;
            }

            if (item.ProFuc == prop.ProFuc && item.PropertyType == prop.PropertyType)
            {
                // The sum goes into the list's own DfnPropertyEX entry, not into the sheet's
                // DfnProperty.
                item.Value += prop.Value;
                return;
            }    
        }

        DfnPropertyEX propex = new DfnPropertyEX(prop.PropertyType, prop.ProFuc, prop.Value);
        propertyList.Add(propex);
    }

    // 根据传入的数值，获取对应小球颜色
    public string GetBallColor(int mQuantity)
    {
        // Values outside the listed classes fall to the default and return the same key as
        // MeridianUnknown.
        switch ((Common.MeridianClass)mQuantity)
        {
            case Common.MeridianClass.MeridianUnknown:
                return "suo";
 
            case Common.MeridianClass.MeridianGray:
                return "hui";
 
            case Common.MeridianClass.MeridianWhite:
                return "bai";
 
            case Common.MeridianClass.MeridianGreen:
                return "lv";
 
            case Common.MeridianClass.MeridianBlue:
                return "lan";
 
            case Common.MeridianClass.MeridianPurple:
                return "zi";
 
            case Common.MeridianClass.MeridianOrange:
                return "cheng";
 
            case Common.MeridianClass.MeridianRed:
                return "hong";
 
            default:
                return "suo";
 
        }
    }

    //设置经脉信息
    //maiList:经脉列表
    public void SetMeridianData(List<PBXiuzhenmaiItem> maiList, uint battle_score)
    {
        m_BattleScore = battle_score;
        // The list reference is stored as is, so later in-place slot updates from
        // RefreshMeridianData act on these same objects.
        m_MeridianDataList = maiList;

        ClientEvent ev = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMeridianRefresh);
        if (ev != null)
        {
            // 整个刷新
            ev.AddParameter(true);
        }
    }

    //刷新部分数据
    //response:经脉升级回复
    public void RefreshMeridianData(PBMsgXiuzhenUpgradeResponse response)
    {
        if (response == null)
        {
            return;
        }

        // The total battle score is set before the slot lookup, so it changes even when the slot
        // is missing and no event is raised.
        m_BattleScore = response.total_battle_score;
        PBxueItem xueitem = GetItem(response.mai_id, response.chong_id, response.xue_id);
        if (xueitem == null)
        {
            return;
        }
        // Only class and experience are patched; the rest of the tree stays as stored.
        xueitem.cur_pin = response.cur_pin;
        xueitem.cur_exp = response.cur_exp;

        ClientEvent ev = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMeridianRefresh);
        if (ev != null)
        {
            // 单个经脉刷新
            ev.AddParameter(false);
            // A single-slot refresh passes false followed by the response's multiple as uint,
            // whereas a full refresh passes only true.
            ev.AddParameter((uint)response.multiple);
        }

    }

    /// <summary>
    /// Sends requests only; stored data changes only when SetMeridianData or RefreshMeridianData is
    /// called.
    /// </summary>
    public void RequestMeridianInfo()
    {
        T3MsgHandle.MsgMeridian.RequestMeridianInfo();
    }

    public void RequestUpgradeMeridian(uint type, uint page, uint slot)
    {
        T3MsgHandle.MsgMeridian.SendUpgradeMeridianRequest(type, page, slot);
    }

    // 获取某一节点某种属性最大经验
    public uint GetItemMaxExp(uint type, uint page, uint slot, MeridianClass itemclass)
    {
        // 获取经脉节点Dfn
        MeridianItemDfn meridianitemdfn = GetMeridianItemDfn(type, page, slot);
        // A return of 0 means either no slot definition or no group for the class, which callers
        // cannot tell apart from a real cap of 0.
        if (meridianitemdfn == null)
        {
            return 0;
        }

        if (meridianitemdfn == null || meridianitemdfn.ItemProps == null)
        {
            return 0;
        }

        // 遍历品质属性组
        for (int itemi = 0; itemi < meridianitemdfn.ItemProps.Length; ++itemi)
        {
            MeridianPropertyDfn propertydfn = meridianitemdfn.ItemProps[itemi];
            if (propertydfn == null)
            {
                continue;
            }

            // 判断是否是该品质
            if (propertydfn.Class == itemclass)
            {
                return (uint)(propertydfn.MaxExp);
            }
        }

        return 0;
    }

    // 获取某一节点当前经验
    public uint GetItemExp(uint type, uint page, uint slot)
    {
        // A missing slot returns 0, the same as a slot with no experience.
        PBxueItem item = GetItem(type, page, slot);
        if (item == null)
        {
            return 0;
        }

        return item.cur_exp;
    }

    // 获取该节点升级需要消耗的物品个数
    // type:类型
    // page:页编号
    // slot:槽编号
    public uint GetCostCount(uint type, uint page, uint slot)
    {
        // 获取经脉节点Dfn
        MeridianItemDfn meridianitemdfn = GetMeridianItemDfn(type, page, slot);
        if (meridianitemdfn == null)
        {
            return 0;
        }

        if (meridianitemdfn == null || meridianitemdfn.ItemProps == null)
        {
            return 0;
        }

        // 当前节点属性等级
        MeridianClass cmc = GeMeridianClass(type, page, slot);

        // 遍历品质属性组
        for (int itemi = 0; itemi < meridianitemdfn.ItemProps.Length; ++itemi)
        {
            MeridianPropertyDfn propertydfn = meridianitemdfn.ItemProps[itemi];
            if (propertydfn == null)
            {
                continue;
            }

            // 判断是否是该品质
            if (propertydfn.Class == cmc)
            {
                // Cost is looked up for the slot's current class; a slot absent from player data
                // has class MeridianUnknown and matches only an entry defined for that class.
                return (uint)(propertydfn.CostCount);
            }
        }

        return 0;
    }
}
