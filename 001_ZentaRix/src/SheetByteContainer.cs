/*
 * Turns planning-table binary data into concrete EntitySheet objects. The data comes from one of
 * two places. One is a byte array loaded up front by LoadSheetBytes and kept in mStaticMemstream.
 * The other, when FileDBManager.mIsSheetLoader is set, is a per-sheet read into a pooled MemStream
 * borrowed with GetRecvMsg and handed back with ReturnRecvMsg. Both paths end in
 * GetEntitySheetFromMem. It builds an empty sheet of the requested type through CreateSheetByType,
 * seeks to the offset, reads a header, lets the sheet deserialize itself and records the header's
 * ID and name. In static mode LoadSheetBytes must run first, or the null stream makes every lookup
 * return null.
 */
using System;
using Object = System.Object;
using T3Sheets;
using FenteDex;
using T3Network;
using UnityEngine;

public class SheetByteContainer : Singleton<SheetByteContainer>
{
    /// <summary>
    /// Pool of reusable receive streams: GetRecvMsg takes from it and ReturnRecvMsg puts back, so
    /// repeated file-mode loads reuse stream objects instead of allocating one per sheet.
    /// </summary>
    private readonly SheetSafeQueue _TmpRecvQueue = new SheetSafeQueue( 4 );

    //【把接受网络数据写入游戏里的MemStream，这个MemStream只在初始化分配一次，当数据包足够大时仍然要重新分配】
    private MemStream mStaticMemstream = null;

    #region 静态加载策划表
    /// <summary>
    /// Borrows a stream for one file-mode load, taken from the pool when one is available and
    /// created otherwise.
    /// </summary>
    public MemStream GetRecvMsg()
    {
        MemStream msg = null;
        // Pop fails when the pool is empty; a fresh stream is then created, so an empty pool is
        // not an error.
        if ( !_TmpRecvQueue.Pop( ref msg ) )
        {
            msg = new MemStream( true );
        }
        return msg;
    }

    public void ReturnRecvMsg( MemStream msg )
    {
        // Callers must not keep using the stream after this, since a later GetRecvMsg can hand the
        // same instance to another load.
        _TmpRecvQueue.Push( msg );
        msg = null;
    }

    public void Clear()
    {
    }

    /// <summary>
    /// 【把策划表的二进制数据存放在mStaticMemstream(MemStream)中】
    /// </summary>
    /// <param name="sheetBytes"></param>
    /// <returns></returns>
    public bool LoadSheetBytes(byte[] sheetBytes)
    {
        // A null array is rejected, and any stream loaded earlier stays in place.
        if (sheetBytes == null)
        {
            return false;
        }

        // The whole file is wrapped once and kept; each static-mode GetEntitySheet call then seeks
        // inside it by absolute offset.
        mStaticMemstream = new MemStream(sheetBytes, sheetBytes.Length, false);
        return true;
    }
    #endregion

    /// <summary>
    /// The sheet object is created before the offset is checked. An unknown type therefore returns
    /// null before the stream is touched, and so do a null stream and a bad offset, leaving the
    /// position where it was.
    /// </summary>
    private EntitySheet GetEntitySheetFromMem(MemStream memstream, Int32 offset, EntitySheet.ESheetType sheetType)
    {

        if (memstream == null)
        {
            return null;
        }

        /*
         * Q:为什么需要CreateSheetByType？
         * A:根据策划表的类型，创建对应的策划表格类型，例如StaffSheet、NpcSheet等，后面的反序列化是调用了EntitySheet的
         * Serial（MemStream）方法，这里的this并不是策划表格类型，而是基类EntitySheet类型，而里变量定义的this则是大类型
         * 的策划表格，这样才能做到反序列化到具体的策划表格类中(StaffSheet、NpcSheet等)。
         */
        EntitySheet sheet = CreateSheetByType(sheetType);

        if (sheet == null)
        {
            return null;
        }

        // Offsets outside 0 to Length-1 return null. Past this check the stream moves by offset
        // minus its current position, because Move is relative. At position 40 with offset 100 it
        // moves forward 60; at position 300 it moves back 200. This matters in static mode, where
        // the shared stream is left wherever the previous sheet ended.
        if (offset < 0 || offset >= memstream.Length())
        {
            return null;
        }

        //【策划表的偏移量与当前位置的差值】
        int gap = offset - memstream.GetPos();
        //【调整指针位置，移动到策划表数据开始的位置】
        memstream.Move(gap);

        // The header is read in a fixed order, offset then ID then name, so the sheet's own Serial
        // starts at its body; changing the order or the types misaligns every field read after it.
        string sheetName = string.Empty;
        // These header reads sit outside the try below, so a failure here propagates: in file mode
        // GetEntitySheet's catch absorbs it, while in static mode it reaches the caller.
        UInt32 sheetId = 0;
        Int32 sheetOffset = 0;
        //【MemStream的反序列化】
        memstream.Serial(ref sheetOffset);
        memstream.Serial(ref sheetId);
        memstream.Serial(ref sheetName);
        //【EntitySheet的反序列化，各个物品、技能、装备等各个表格的反序列化】
        /******************************
         * 
         * 核心
         * 
         ******************************/
        try
        {
            // The concrete sheet reads its body from the current position; a false result from its
            // Serial makes this method return null.
            if (sheet.Serial(ref memstream) == false)
            {
                return null;
            }
        }
        catch (Exception e)
        {
            // The message carries the name read from the header, so the failing table can be
            // identified in the log.
            Debug.LogError(string.Format("Load Sheet {0} Filed, Message:{1}", sheetName, e.Message));
        }


        // The ID object is filled only when the sheet exposes one, and its values come from the
        // header read above, not from the body.
        SheetID sheetIdValue = sheet.sheetID;
        if (sheetIdValue != null)
        {
            sheetIdValue.BuildSheetID(sheetId, sheetName);
        }

        return sheet;
    }

    private void ReadDataError()
    {

    }

    /// <summary>
    /// Chooses the source by FileDBManager.mIsSheetLoader. In file mode the offset is handed to
    /// ReadData and the sheet is parsed from the start of a pooled buffer. Otherwise the same
    /// offset is an absolute position in the preloaded static stream.
    /// </summary>
    public EntitySheet GetEntitySheet(Int32 offset, EntitySheet.ESheetType sheetType)
    {
        if (FileDBManager.mIsSheetLoader)
        {

            Boolean bRet = false;
            MemStream recvMsg = null;
            EntitySheet sheet = null;
            Byte[] dynamicBuffer = null;

            try
            {
                recvMsg = GetRecvMsg();
                if (recvMsg == null)
                {
                    return null;
                }

                // The buffer is passed by ref so ReadData may fill it or swap in another array;
                // SetData then points the stream at whichever array came back.
                dynamicBuffer = recvMsg.Buffer();

                // On a false result no parsing happens, the stream still goes back to the pool and
                // the method returns null.
                bRet = FileDBManager.GetInstance().ReadData(offset, ref dynamicBuffer);

                if (bRet)
                {
                    recvMsg.SetData(dynamicBuffer);
                    // Offset 0: the read has already located this sheet, so its header sits at the
                    // start of the buffer.
                    sheet = GetEntitySheetFromMem(recvMsg, 0, sheetType);
                }

                ReturnRecvMsg(recvMsg);
            }
            catch
            {
                // The exception is swallowed and the method returns sheet as last assigned, which
                // stays null unless parsing had already finished.
                ReadDataError();
            }
            return sheet;
        }
        else
        {
            // A null mStaticMemstream, because LoadSheetBytes was never called or was given null,
            // makes this return null.
            return GetEntitySheetFromMem(mStaticMemstream, offset, sheetType);
        }
    }

    /// <summary>
    /// 【根据EntitySheet创建胡具体的策划表】
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private EntitySheet CreateSheetByType(EntitySheet.ESheetType type)
    { /*！！！！注意！！！！  不要轻易改变这个文件另一端的 从文件中加载数据的顺序*/
        // Each case creates an empty instance of one concrete sheet class, which Serial fills
        // later. The bodiless cases eST_Sphrase and eST_Sbrick, and the default, leave null, so
        // those types load as null. A new table type needs a case here. Class names do not always
        // echo the enum: eST_Creature builds NpcSheet, eST_RaceStates builds CharacterSheet and
        // eST_TzRush builds ShilianRushSheet.
        EntitySheet entitySheet = null;

        switch (type)
        {
            case EntitySheet.ESheetType.eST_Sitem:
                {
                    entitySheet = new ItemSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Sphrase:
                {
                }
                break;
            case EntitySheet.ESheetType.eST_Sbrick:
                {
                }
                break;
            case EntitySheet.ESheetType.eST_Creature:
                {
                    entitySheet = new NpcSheet(); ;
                }
                break;
            case EntitySheet.ESheetType.eST_Material:
                {
                    entitySheet = new MaterialSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MagicWeapon:
                {
                    entitySheet = new MagicWeaponSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_RaceStates:
                {
                    entitySheet = new CharacterSheet();//角色职业
                }
                break;
            case EntitySheet.ESheetType.eST_AnimationFx:
                {
                    entitySheet = new AnimationFxSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_AnimationFxSet:
                {
                    entitySheet = new AnimationFxSetSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_AttackList:
                {
                    entitySheet = new AttackListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Animation:
                {
                    entitySheet = new CAnimationSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_PhraseTree:
                {
                    entitySheet = new PhraseTreeSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Fx:
                {
                    entitySheet = new FXSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_ItemAdditionalPropertyDfnList:
                {
                    entitySheet = new AdditionalPropertyListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_ItemAdditionalPropertyCountTable:
                {
                    entitySheet = new AdditionalPropertyCountTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Dungeon://【副本信息表】
                {
                    entitySheet = new DungeonSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Dglist:
                {
                    entitySheet = new DgListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_SpecialEffect:
                {
                    entitySheet = new SpecialEffectSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_CombineList:
                {
                    entitySheet = new ItemCombineListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Activity:
                {
                    entitySheet = new ActivitySheet();
                }
                break;
            case EntitySheet.ESheetType.eST_GemRule:
                {
                    entitySheet = new GemRuleSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_VitemTable:
                {
                    entitySheet = new VItemTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XpTable:
                {
                    entitySheet = new XpTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_VipLimitTable:
                {
                    entitySheet = new VipLimitTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_RankReward:
                {
                    entitySheet = new RankRewardSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Title:
                {
                    entitySheet = new TitleSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XiuXianInfo:
                {
                    entitySheet = new XiuxianSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XiuXianLevelRequest:
                {
                    entitySheet = new XiuxianLevelRequestSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XiuXianAdvance:
                {
                    entitySheet = new XiuxianAdvanceSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_TzRush:
                {
                    entitySheet = new ShilianRushSheet();
                }
                break;
            // The group-building type builds DfnBuildTableSheet, a sheet class despite its Dfn
            // prefix.
            case EntitySheet.ESheetType.eST_GroupBuilding:
                {
                    entitySheet = new DfnBuildTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_CombineList2:
                {
                    entitySheet = new ItemCombineListSheet2();
                }
                break;
            case EntitySheet.ESheetType.eST_FestActivity:
                {
                    entitySheet = new FestActivitySheet();
                }
                break;
            case EntitySheet.ESheetType.eST_DgChapter:
                {
                    entitySheet = new DgChapterSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_DgActivity:
                {
                    entitySheet = new DgActivitySheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Formation:
                {
                    entitySheet = new FormationSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_CallPetList:
                {
                    entitySheet = new CallPetListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_ExchangeList:
                {
                    entitySheet = new ExchangeSheetList();
                }
                break;
            case EntitySheet.ESheetType.eST_LegacyCost:
                {
                    entitySheet = new LegacyCostSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_ItemList:
                {
                    entitySheet = new ItemListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_InspireList:
                {
                    entitySheet = new InspireListSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Mount:
                {
                    entitySheet = new MountSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MountClassUp:
                {
                    entitySheet = new MountClassUpSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MountLevelUp:
                {
                    entitySheet = new MountLevelUpSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MountShowBuyRulerTable:
                {
                    entitySheet = new MountShowBuyTableSheet();
                }
                break;
            // The rune level-up type is served by the mount rune sheet class.
            case EntitySheet.ESheetType.eST_RuneLevelUp:
                {
                    entitySheet = new MountRuneLevelUpSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MagicWeaponDebris:
                {
                    entitySheet = new MagicWeaponDebrisSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_RegionMap:
                {
                    entitySheet = new RegionMapSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_BubbleSpeak:
                {
                    entitySheet = new BubbleSpeakSheet();
                }
                    break;
            case EntitySheet.ESheetType.eST_Pet:
                {
                    entitySheet = new PetSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_PriceGradeTable:
                {
                    entitySheet = new PriceGradeTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_DgShareTime:
                {
                    entitySheet = new DgShareTimeSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_ActivityEntry:
                {
                    entitySheet = new ActivityEntrySheet();
                }
                break;
            case EntitySheet.ESheetType.eST_GuildBless:
                {
                    entitySheet = new GuildBlessSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_PetSavvyTable:
                {
                    entitySheet = new PetSavvyTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_DrinkExp:
                {
                    // The drink-experience type builds GuildDrinkExp, whose class name has no
                    // Sheet suffix.
                    entitySheet = new GuildDrinkExp();
                }
                break;
            // The realm / meridian table of a role (DfnXiuxianRole layout), not the eST_XiuXianInfo
            // layout XiuxianSheet reads.
            case EntitySheet.ESheetType.eST_XiuxianRole:
                {
                    entitySheet = new XiuxianRoleSheet();
                }
                break;
            // eST_JingMai builds XiuxianChannelSheet, separate from the eST_Meridian case further
            // down, which builds MeridianSheet.
            case EntitySheet.ESheetType.eST_JingMai:
                {
                    entitySheet = new XiuxianChannelSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_BreakDungeon:
                {
                    entitySheet = new BreakDungeonSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_LootTable:
                {
                    // The loot table type builds ChildLootTableSheet.
                    entitySheet = new ChildLootTableSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_PetSkillLibrary:
                {
                    entitySheet = new PetSkillLibrarySheet();
                }
                break;
            case EntitySheet.ESheetType.eST_RuneGroupTable:
                {
                    entitySheet = new EquipRuneGroupTable();
                }
                break;
            case EntitySheet.ESheetType.eST_RuneHandBook:
                {
                    entitySheet = new EquipRuneHandBook();
                }
                break;
            case EntitySheet.ESheetType.eST_EncounterIncident:
                {
                    entitySheet = new EncounterIncidentSheet();
                }
                break;

            case EntitySheet.ESheetType.eST_EquipWholeSuit:
                {
                    entitySheet = new EquipSuitSheet();
                }
                break;

            case EntitySheet.ESheetType.eST_IMBattle:
                {
                    entitySheet = new IMBattleSheet();
                }
                break;

            case EntitySheet.ESheetType.eST_Potential:
                {
                    entitySheet = new PotentialSheet();
                }
                break;

            case EntitySheet.ESheetType.eST_PetEquip:
                {
                    entitySheet = new PetEquipSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_WingTrain:
                {
                    entitySheet = new WingTrainSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_SoulStar:
                {
                    entitySheet = new SoulStarSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_SoulStarLevelUp:
                {
                    entitySheet = new SoulStarLevelUpSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Goods:
                {
                    entitySheet = new GoodsSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XinFa:
                {
                    entitySheet = new XinFaSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_XinFaLevelUp:
                {
                    entitySheet = new XinFaLevelUpSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_Meridian:
                {
                    entitySheet = new MeridianSheet();
                }
                break;
            case EntitySheet.ESheetType.eST_MagicPet:
                {
                    entitySheet = new MagicPetSheet();
                }
                break;

            // The MagicPet level and stride list types map to the gift level-up and gift stride
            // wrappers, which read DfnMagicPetGiftLevelUp and DfnMagicPetGiftStride respectively.
            case EntitySheet.ESheetType.eST_MagicPetLevelList:
                {
                    entitySheet = new MagicPetGiftLevelUpTableSheet();
                }
                break;

            case EntitySheet.ESheetType.eST_MagicPetStrideList:
                {
                    entitySheet = new MagicPetGiftStrideSheet();
                }
                break;

            // Any type without a case, including values later added to ESheetType, falls through
            // with null.
            default:
                {
                }
                break;
        }
        return entitySheet;
    }//end of CreateSheetByType
}
