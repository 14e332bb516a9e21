/*
 * Loads the soul ball layout from the item_soul_ball XML config and answers equipment questions
 * for the equip screens. Init registers LoadItemSoulBallConfig with ConfigLoaderManager. That
 * callback opens an XmlReader over the config text and hands it to
 * ItemSoulBallConfig.LoadSoulBallConfig, which fills the ball and line lists kept in the
 * singleton's m_ItemSoulBallConfig. The other methods either read the player's inventories through
 * PlayerInvManager or map an item quality to a sprite name, a localized word or a color.
 * EquipProduceData only holds selection state and has no logic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.IO;
using ZentaRix;
using FenteDex;
using StringMgr = T3StringManager.StringManagerParser;
using Common;

/// <summary>
/// Holds the ball positions and line placements, and LoadSoulBallConfig rebuilds both lists
/// together.
/// </summary>
public class ItemSoulBallConfig
{
    public List<SoulBallConfig> m_SoulBallConfigList = new List<SoulBallConfig>();
    public List<SoulLineConfig> m_SoulLineConfigList = new List<SoulLineConfig>();

    public void LoadSoulBallConfig(XmlReader xmlReader)
    {
        if (xmlReader == null)
        {
            return;
        }

        // Both lists are cleared first, so a reload replaces the previous contents rather than
        // adding to them.
        m_SoulBallConfigList.Clear();
        SoulBallConfig config = null;
        m_SoulLineConfigList.Clear();
        SoulLineConfig config1 = null;
        // The loop reads until the reader is exhausted, not just to the end of the item_soul_ball
        // element, so it collects every ball and line element that follows in the text; the
        // caller's loop then finds nothing more to read.
        while (xmlReader.Read())
        {
            // MoveToContent skips whitespace, comments and processing instructions to the next
            // content node. An element with no attributes is skipped, and each missing or
            // malformed coordinate becomes 0, e.g. <ball x="1.5"/> gives (1.5, 0, 0).
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name.Equals("ball") && xmlReader.HasAttributes)
            {
                config = new SoulBallConfig();
                config.m_PosX = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("x"), 0f);
                config.m_PosY = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("y"), 0f);
                config.m_PosZ = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("z"), 0f);
                m_SoulBallConfigList.Add(config);
            }

            // A node already matched as ball cannot match here because its name is still ball, so
            // one element adds at most one entry. Width and height are parsed as integers, so
            // w="2.5" fails to parse and gives 0.
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name.Equals("line") && xmlReader.HasAttributes)
            {
                config1 = new SoulLineConfig();
                config1.m_PosX = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("px"), 0f);
                config1.m_PosY = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("py"), 0f);
                config1.m_PosZ = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("pz"), 0f);
                config1.m_Width = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("w"), 0);
                config1.m_Height = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("h"), 0);
                config1.m_RotX = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("rx"), 0f);
                config1.m_RotY = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("ry"), 0f);
                config1.m_RotZ = ScriptsLoader.ParseXMLToFloat(xmlReader.GetAttribute("rz"), 0f);
                m_SoulLineConfigList.Add(config1);
            }
        }
    }
}

/// <summary>
/// Singleton whose fields carry state between its callers; of them, only m_ItemSoulBallConfig is
/// written by the code here.
/// </summary>
public class CEquipOperateManager : Singleton<CEquipOperateManager>
{
    public EquipOperateType m_OperateType;
    public PBMsgVitaInfo m_PBMsgVitaInfo;
    public PBMsgVitResponse m_PBMsgVitResponse;
    public int mBallLevel = 0;
    public INVENTORY.TInvLocation m_CurrLoc;

    /// <summary>
    /// Created together with the manager, so the null check in LoadItemSoulBallConfig trips only if
    /// some caller sets this field to null.
    /// </summary>
    public ItemSoulBallConfig m_ItemSoulBallConfig = new ItemSoulBallConfig();
    /// <summary>
    /// Registers the soul ball loader under eCItemSoulBallConfig with the name item_soul_ball;
    /// nothing is loaded here, and the result is always true.
    /// </summary>
    public bool Init()
    {
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCItemSoulBallConfig, "item_soul_ball", LoadItemSoulBallConfig,null);
    return true;
    }

    /// <summary>
    /// Receives the config XML as text. Null or empty text logs an error and leaves the previously
    /// loaded lists untouched.
    /// </summary>
    void LoadItemSoulBallConfig(string config)
    {
        if (m_ItemSoulBallConfig == null)
        {
            DebugLog.LogError("m_ItemSoulBallConfig is null!");
            return;
        }
        if (string.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }

        XmlReader xmlReader = XmlReader.Create(new StringReader(config));
        if (xmlReader == null)
        {
            Debug.LogError("xmlReader null");
            return;
        }

        // The outer loop only locates the item_soul_ball element; the reader is handed over
        // positioned on it, and LoadSoulBallConfig does all further reading from there.
        while (xmlReader.Read())
        {
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name == "item_soul_ball")
            {
                m_ItemSoulBallConfig.LoadSoulBallConfig(xmlReader);
            }
        }
        xmlReader.Close();
    }
    /// <summary>
    /// Returns true as soon as one equipped, non-empty slot with a sheet has enchant level 0 and is
    /// not a fashion wing. Example: a level 0 wing, a level 2 sword and a level 0 ring give true at
    /// the ring; no inventory, or only enchanted items and wings, gives false.
    /// </summary>
    public bool IsCanUpgradeEquip()
    {
        InvBase EquipInv = PlayerInvManager.GetInstance().GetInventory(INVENTORY.TInventory.enEquipment);
        if (EquipInv == null)
        {
            return false;
        }
        GameItemSlot slot = null;
        for (int i = 0, count = EquipInv.GetSlotCount(); i < count; i++)
        {
            slot = EquipInv.GetItemSlot(i);
            if (slot == null || slot.Empty()) continue;
            T3Sheets.ItemSheet sheet = slot.GetSheet();
            if (sheet == null) continue;
            if (slot.GetEnchantLv() == 0 && sheet.m_ItemType != Common.TItemType.Fashion_Wing)
            {
                return true;
            }
        }
        return false;
    }

   /// <summary>
   /// Builds a new GameItemEx from the slot at tLoc on each call. An inventory type of enInvCount,
   /// a missing inventory or a null slot gives null; an empty slot is not rejected here and is
   /// still loaded.
   /// </summary>
   public GameItemEx GetGameItemEx(INVENTORY.TInvLocation tLoc)
    {
        GameItemEx item = null;

        if (tLoc.InvType == INVENTORY.TInventory.enInvCount)
        {
            return null;
        }

        InvBase inv = PlayerInvManager.GetInstance().GetInventory(tLoc.InvType);
        if (inv == null)
        {
            return null;
        }

        GameItemSlot slot = inv.GetItemSlot(tLoc.Slot);
        if (slot == null)
        {
            return null;
        }

      item = new GameItemEx();
      item.LoadFromPB(slot);

        return item;
    }

    /// <summary>
    /// Maps an item quality number to a sprite name. The int is cast to TItemClass, so any value
    /// outside the listed qualities falls back to the white sprite.
    /// </summary>
    public string GetBallColor(int mQuantity)
    {
        switch ((TItemClass)(mQuantity))
        {
            case TItemClass.White:
                return "open_bai";
            case TItemClass.Green:
                return "open_lv";
            case TItemClass.Blue:
                return "open_lan";
            case TItemClass.Purple:
                return "open_zi";
            case TItemClass.Orange:
                return "open_cheng";
            case TItemClass.Red:
                return "open_hong";
            default:
                return "open_bai";
        }
    }
    /// <summary>
    /// Follows the same mapping as GetBallColor but returns the localized quality word from the
    /// string manager, likewise falling back to White.
    /// </summary>
    public string GetBallColorWord(int mQuantity)
    {
        switch ((TItemClass)(mQuantity))
        {
            case TItemClass.White:
                return StringMgr.instance().GetStaticStringVal("White");
            case TItemClass.Green:
                return StringMgr.instance().GetStaticStringVal("Green");
            case TItemClass.Blue:
                return StringMgr.instance().GetStaticStringVal("Blue");
            case TItemClass.Purple:
                return StringMgr.instance().GetStaticStringVal("Purple");
            case TItemClass.Orange:
                return StringMgr.instance().GetStaticStringVal("Orange");
            case TItemClass.Red:
                return StringMgr.instance().GetStaticStringVal("Red");
            default:
                return StringMgr.instance().GetStaticStringVal("White");
        }
    }
    /// <summary>
    /// Maps quality to a PkgSetting color. Red has no case here, so it returns ClassWhite like any
    /// other unlisted value.
    /// </summary>
    public Color GetBallColorbg(int mQuantity)
    {
        switch ((TItemClass)(mQuantity))
        {
            case TItemClass.White:
                return PkgSetting.ClassWhite;
            case TItemClass.Green:
                return PkgSetting.ClassGreen;
            case TItemClass.Blue:
                return PkgSetting.ClassBlue;
            case TItemClass.Purple:
                return PkgSetting.ClassPurple;
            case TItemClass.Orange:
                return PkgSetting.ClassOrange;
            default:
                return PkgSetting.ClassWhite;
        }
    }
    
    /// <summary>
    /// Fills list and param through the refs for the given quality, overwriting whatever they held
    /// in every branch. bhidewing picks the NotWings variant of the filter, e.g. Blue with
    /// bhidewing true uses BlueNotWings. The param comes from GetFormulaFilterParam and the list is
    /// built from that param by GetEquipSortList, so the param returned is the one that produced
    /// the list.
    /// </summary>
    public void PushEquipListByType(TItemClass type,bool bhidewing, ref List<INVENTORY.TInvLocation> list, ref PlayerInvManager.CItemFilterParam param)
    {
        TItemSelectType itemSelectType = TItemSelectType.Vitalize;
        switch (type)
        {
            case TItemClass.Green:
                itemSelectType = bhidewing ? TItemSelectType.GreenNotWings : TItemSelectType.Green;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
            case TItemClass.Blue:
                itemSelectType = bhidewing ? TItemSelectType.BlueNotWings : TItemSelectType.Blue;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
            case TItemClass.Purple:
                itemSelectType = bhidewing ? TItemSelectType.PurpleNotWings : TItemSelectType.Purple;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
            case TItemClass.Orange:
                itemSelectType = bhidewing ? TItemSelectType.OrangeNotWings : TItemSelectType.Orange;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
            case TItemClass.Red:
                itemSelectType = bhidewing ? TItemSelectType.RedNotWings : TItemSelectType.Red;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
            // UnKnown and every unlisted quality, White included, use the Vitalize filter.
            case TItemClass.UnKnown:
                itemSelectType = bhidewing ? TItemSelectType.AllNotWings: TItemSelectType.Vitalize;
                    param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                    list = PlayerInvManager.GetInstance().GetEquipSortList(param);
           
           break; default:
                itemSelectType = bhidewing ? TItemSelectType.AllNotWings: TItemSelectType.Vitalize;
                param = PlayerInvManager.GetInstance().GetFormulaFilterParam(itemSelectType);
                list = PlayerInvManager.GetInstance().GetEquipSortList(param);
                break;
        }
    }
}

/// <summary>
/// Holds the equip production screen's selections; the atlas selection indexes start at 0 and the
/// occupation filter starts at the player's own occupation.
/// </summary>
public class EquipProduceData
{
    public INVENTORY.TInvLocation m_CurrLoc;
    public EquipProduceType m_CurEquipProduceType;
    public Common.TProduceItemClass m_AtlasClassPopSelect;
    public int m_AtlasLevelPopSelect = 0;
    public int m_AtlasDefautSelect = 0;
    public EquipSite m_CurrEquipSite;
    public EquipOccupationType m_AtlasOccupationPopSelect = EquipOccupationType.EOT_MyOccupation;
    public EquipItem m_CurrEquipItem = null;
    //图鉴已进阶装备选择
    public INVENTORY.TInvLocation m_CurrEquipLoc;
}
