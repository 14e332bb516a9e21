/*
 * Abstract base for the data tables. A subclass's Serial override reads its definition from a
 * MemStream and then calls AfterSerial. AfterSerial runs the subclass's BuildSheet, logs instead
 * of rethrowing any exception from it, marks the sheet loaded and drops the held stream. The
 * static temp fields are shared scratch slots that SheetSerialCommon reads values into before
 * copying them out, so all decoding through them uses one set of statics. The StreamBytes setter
 * keeps a process-wide count of released streams.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using T3Network;
using System.Runtime.Serialization.Formatters.Binary;
using Common;


namespace T3Sheets
{
    public abstract class EntitySheet
    {
        /// <summary>
        /// eST_NBType comes right after the last real kind, so its value equals the number of kinds
        /// before it. eST_Unknown is an alias for the same value, and Reset stores that value to
        /// mark a sheet with no kind.
        /// </summary>
        public enum ESheetType
        {
            eST_Sitem,                      // 对应Item物品表
            eST_AnimationFxSet,             // 对应角色动画特效绑定表
            eST_Animation,                  // 对应角色动作表（怪物和角色）
            eST_PhraseTree,                 // 对应智力标签动作流程树(角色)
            eST_RaceStates,                 // 对应角色状态表
            eST_Fx,					        // 对应魔法特效表(公用部分)
            eST_Creature,                   // 对应角色(人物&怪物)资源表
            eST_ItemAdditionalPropertyDfnList,      // 道具附加属性
            eST_ItemAdditionalPropertyCountTable,   // 装备附加属性个数
            eST_Dungeon,                    // 副本
            eST_MagicWeapon,                // 法宝表
            eST_Activity,                   // 活动表
            eST_Dglist,                     // 副本列表表
            eST_AttackList,                 //连击表（受击）
            eST_Sphrase,                    //核心表
            eST_Sbrick,                     //技能表
            eST_AttackId,                   //攻击ID表
            eST_AnimationFx,                //角色动作效果
            eST_Attack,                     //角色攻击效果
            eST_SpecialEffect,              //触发动作的时间完成相应的操作
            eST_Material,                   //材料
            eST_CombineList,                //合成
            eST_GemRule,                    //宝石的开窗\镶嵌\摘除规则
            eST_VitemTable,                 //装备升级表
            eST_XpTable,                    //玩家经验表
            eST_VipLimitTable,              //Vip限制表
            eST_RankReward,                 //奖懲详情表
            eST_Title,                      //称号表
            eST_XiuXianInfo,                //修仙任务数据表
            eST_XiuXianLevelRequest,        //修仙等级要求表
            eST_XiuXianAdvance,             //修仙人物进阶表
            eST_GroupBuilding,              //工会建筑升级表
            eST_TzRush,                     //天赠宝箱属性表
            eST_CombineList2,               //物品合成2(服务器动态生成)
            eST_FestActivity,               //节日活动表
            eST_DgChapter,                  //副本章节表
            eST_DgActivity,                 //副本限时活动表
            eST_Formation,                  //阵法表
            eST_CallPetList,                //召唤宠物表
            eST_ExchangeList,               //兑换表
            eST_LegacyCost,                 //传承基础消费表
            eST_ItemList,                   //物品表(用于常量化配置与策划表里)
            eST_InspireList,                //鼓舞表
            eST_Mount,                      //坐骑表
            eST_MountClassUp,               //坐骑升阶表
            eST_MountLevelUp,               //坐骑升级表
            eST_MountShowBuyRulerTable,     //坐骑升级表
            eST_RuneLevelUp,                //符石升级表
            eST_MagicWeaponDebris,          //法宝碎片表
            eST_RegionMap,                  //小地图
            eST_BubbleSpeak,                //气泡说话
            eST_RuneClassUp,                //符石升阶表
            eST_Pet,                        //宠物表
            eST_PriceGradeTable,            //物品类型等级对应游戏币数量
            eST_DgShareTime,                //组队副本计时器
            eST_ActivityEntry,              //活动入口表
            eST_GuildBless,                 //公会祝福表
            eST_DrinkExp,                   //活动入口表
            eST_WildBoss,                   //野外BOSS表
            eST_PetSavvyTable,              //宠物灵性开启表
            eST_JingMai,                    //经脉提交表
            eST_XiuxianRole,                //修真镜像表
            eST_BreakDungeon,               //冲关副本
            eST_LootTable,                  //掉落表
            eST_PetSkillLibrary,            //宠物技能库
            eST_RuneGroupTable,             //符石id_跳转
            eST_RuneHandBook,               //符石图鉴配置表
            eST_EncounterIncident,          // 奇遇事件表
            eST_EncounterIncidentDataset,   // 奇遇事件关联数据集表
            eST_EquipWholeSuit,             //装备整份属性表
            eST_IMBattle,                   // 帮会战副本编号表
            eST_Potential,                   // 潜能值配置表
            eST_PetEquip,                    // 宠物装备配置表
            eST_WingTrain,                    // 翅膀培养配置表
            eST_SoulStar,             //魂星物品表
            eST_SoulStarLevelUp,      //魂星升级表
            eST_Goods,                                  // 商品表
            eST_XinFa,              //心法表
            eST_XinFaLevelUp,       //心法升级消耗表
            eST_Meridian,                               //周天星斗经脉表
            eST_MagicPet,                               // 武魂表
            eST_MagicPetLevelList,                      // 武魂发育表
            eST_MagicPetStrideList,                     // 武魂突破表
            eST_NBType,                     // SheetCount
            eST_Unknown = eST_NBType,
        }
        /// <summary>
        /// The constructor creates this ID and Reset sets it to null. AfterSerial's error message
        /// checks for null before printing it.
        /// </summary>
        public SheetID sheetID { get; set; }

        /// <summary>
        /// Subclasses assign their own kind, either in Serial or in BuildSheet. Until then it holds
        /// the default enum value, which is eST_Sitem.
        /// </summary>
        public ESheetType mSheetType { get; set; }

        /// <summary>
        /// This is the backing field of StreamBytes. It is public, so writing it directly skips the
        /// LazyInitCount increment.
        /// </summary>
        public MemStream mObj = null;           //加码 解码 设置为最终实体类
        /// <summary>
        /// AfterSerial sets this even when BuildSheet threw, so it records that loading finished,
        /// not that it succeeded.
        /// </summary>
        public bool IsLoaded = false;

        public EntitySheet()
        {
            sheetID = new SheetID();
        }

        ~EntitySheet() { }

        /// <summary>
        /// Shared scratch slots for SheetSerialCommon. A value is read into one of these and then
        /// copied to the caller, so after any call a slot just holds the last value decoded into
        /// it.
        /// </summary>
        public static byte   tempInt8  = 0;
        public static short  tempInt16 = 0;
        public static ushort tempUInt16 = 0;
        public static int    tempInt32 = 0;
        public static uint   tempUInt32 = 0;
        public static string tempStr = String.Empty;
        public static float tempFloat = 0f;
        public static uint tempEnum = 0;
        public static double tempSingle = 0;
        public static bool tempBool = true;
        public static double tempDouble = 0;
        /// <summary>
        /// Reused buffer for decoding Unicode strings, starting with capacity 256. SerialString
        /// sets its Length to 0 before each use.
        /// </summary>
        public static System.Text.StringBuilderEx tempStringBuilder = new System.Text.StringBuilderEx(256);

        /// <summary>
        /// The setter increments LazyInitCount only when a non-null stream is replaced by null, as
        /// in the release at the end of AfterSerial. Setting null twice counts once, and swapping
        /// one stream for another counts nothing.
        /// </summary>
        public MemStream StreamBytes
        {
            set
            {
                if (mObj != null && value == null)
                    LazyInitCount++;

                mObj = value;
            }
            get
            {
                return mObj;
            }
        }

        /// <summary>
        /// Total across all sheets of streams released through StreamBytes. It is incremented by
        /// the StreamBytes setter and is not cleared by Reset.
        /// </summary>
        public static int LazyInitCount = 0;
        /// <summary>
        /// Clears the ID and the kind but leaves StreamBytes and IsLoaded as they are. BaseSheet's
        /// override also drops the stream.
        /// </summary>
        public virtual void Reset()
        {
            sheetID = null;
            mSheetType = ESheetType.eST_NBType;
        }

        /// <summary>
        /// The default reads nothing and returns false. Data-holding sheets override it to read
        /// their definition, call AfterSerial and return true.
        /// </summary>
        public virtual bool Serial(ref T3Network.MemStream memStream)
        {
            return false;
        }

        /// <summary>
        /// Must be called after a subclass has read its data, because it ends by releasing
        /// StreamBytes. If a stream was held, that release adds one to LazyInitCount.
        /// </summary>
        public void AfterSerial()
        {
            // An exception from BuildSheet is logged with the sheet ID and swallowed, so loading
            // continues and the sheet is still marked loaded. AfterSerial ignores BuildSheet's
            // return value.
            try
            {
                BuildSheet();
            }
            catch (Exception ex)
            {
                Debug.LogError(String.Format("Sheet:{0} Build Failed!\n{1}", sheetID != null ? sheetID.ToString() : "Error When Found Sheet ID", ex.ToString()));
            }
            IsLoaded = true;
            StreamBytes = null;
        }

        /// <summary>
        /// Post-read hook, called from AfterSerial. Overrides typically set mSheetType and return
        /// true.
        /// </summary>
        protected virtual bool BuildSheet()
        {
            return false;
        }

        /// <summary>
        /// A separate entry point that takes a definition object. AfterSerial does not call it, and
        /// the base version returns false.
        /// </summary>
        public virtual bool BuildSheet(SheetDfn sheetDfn)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty string for every sheet. AfterSerial's log gets the sheet's identity
        /// from sheetID instead.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
