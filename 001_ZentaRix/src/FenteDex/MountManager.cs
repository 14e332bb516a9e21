/*
 * Keeps the client's copy of the player's mounts, their runes and their soul stars, and turns
 * panel actions into MsgMount requests. Server answers come in through the Response and Res
 * methods, which update the MountUnit list and raise client events for the panels. Two slot ids
 * are shared: mActiveMountSlotId is the mount the server treats as active, and m_CurMountSlotId is
 * the one the panels show, which most requests target. Riding state is applied to the world only
 * in Update, which runs after SetNextCanChangeMountTime resets the timer. The sorted rune bag and
 * the reported rune exps stay cached until OnItemChanged drops them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using INVENTORY;
using T3MsgHandle;
using T3Sheets;
using ZentaRix;
using TInventory = INVENTORY.TInventory;

namespace FenteDex
{
    /// <summary>
    /// The player's mounts as the server reports them (one MountUnit per mount slot): level, class,
    /// fashions, equipped runes and the soul stars ("命星") with their chips, plus which mount is
    /// active and whether it is ridden. Also keeps the sorted rune bag. Requests go out through
    /// T3MsgHandle.MsgMount; MsgMount's handlers call in here and the mount panels listen to the
    /// events raised here.
    /// </summary>
    public class MountManager : Singleton<MountManager>
    {
        /// <summary>
        /// One entry per non-null mount from the server, each tagged with the index it had in that
        /// list; lookups scan it by that slot id.
        /// </summary>
        private readonly List<MountUnit> mMountList = new List<MountUnit>();
        /// <summary>
        /// Fashion config handed over with the mount list; Clear drops it, while the lottery config
        /// below survives Clear.
        /// </summary>
        private PBFashionCfgList mFashionCfg;
        /// <summary>
        /// Parsed from the "rune_lottery" config through LoadRuneLotteryCfg; read by the lottery
        /// lookups, which return null or 0 while it is missing.
        /// </summary>
        private PBRuneLotteryCfg mLotteryCfg;
        /// <summary>
        /// -1 means no active mount; ride requests then fall back to m_CurMountSlotId.
        /// </summary>
        private int mActiveMountSlotId = -1;
        /// <summary>
        /// Only meaningful together with mActiveMountSlotId: Update and IsRideMount treat the
        /// player as riding only the active mount.
        /// </summary>
        private bool mRiding;
        /// <summary>
        /// Game time before which Update skips its mount check; 0 makes it run on the next frame,
        /// float.MaxValue parks it until the next reset.
        /// </summary>
        private float mNextCanChangeMountTime;

        // rune bag, sorted by weight, rebuilt on the first read after an item change
        private readonly List<TInvLocation> mSortedRuneList = new List<TInvLocation>();
        /// <summary>
        /// Starts dirty so the first GetSortedList call builds the list.
        /// </summary>
        private bool mRuneListDirty = true;
        // exp the server reported for bag runes since the bag last changed (slot -> exp)
        private readonly Dictionary<int, int> mRuneBagExp = new Dictionary<int, int>();

        /// <summary>
        /// The mount the panels show; rune, lottery and soul star requests and lookups go to this
        /// slot, not to the active one.
        /// </summary>
        public int m_CurMountSlotId;
        /// <summary>
        /// -1 when no rune slot is chosen.
        /// </summary>
        public int m_SwallowedRuneSlotId = -1;
        /// <summary>
        /// Read and written by callers; this class only resets it in Clear.
        /// </summary>
        public List<SelectUnit> mSelSwallowList;

        // soul stars: the page and slot the star panel shows, the bag list its rows read
        public int m_CurSoulPage;
        /// <summary>
        /// Together with m_CurSoulPage, this is the target of the one-argument EquipSoulStar.
        /// </summary>
        public int m_CurSoulIndex;
        /// <summary>
        /// Set by callers; Clear resets it to null.
        /// </summary>
        public List<TInvLocation> m_CurSoulStarInvList;
        // chip exchange: the chip sheets exchanged from and to
        public string m_ClipFrom = string.Empty;
        /// <summary>
        /// Both hold chip sheet names (InitSoulStarExchangeClip sets them from settings);
        /// ExchangeSoulStarClip itself takes sheets, so callers resolve these names.
        /// </summary>
        public string m_ClipTo = string.Empty;

        /// <summary>
        /// Call once at start-up before the config loader runs, so the rune lottery config reaches
        /// LoadRuneLotteryCfg.
        /// </summary>
        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eRuneLottery, "rune_lottery", LoadRuneLotteryCfg);
            // the count the prompt of a star soul gift's decompose (its tip) gives back
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GESoulStarDecomposeGift, OnDecomposeGiftCount);
            // Removing first means a repeated Init leaves a single handler, so one count prompt
            // sends one decompose request.
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GESoulStarDecomposeGift, OnDecomposeGiftCount);
        }

        /// <summary>
        /// Resets all per-player state, for example between characters; mLotteryCfg is left alone
        /// because it comes from config, not from the player.
        /// </summary>
        public void Clear()
        {
            mMountList.Clear();
            mFashionCfg = null;
            mActiveMountSlotId = -1;
            mRiding = false;
            mNextCanChangeMountTime = 0;
            mSortedRuneList.Clear();
            mRuneListDirty = true;
            mRuneBagExp.Clear();
            m_CurMountSlotId = 0;
            m_SwallowedRuneSlotId = -1;
            mSelSwallowList = null;
            m_CurSoulPage = 0;
            m_CurSoulIndex = 0;
            m_CurSoulStarInvList = null;
        }

        /// <summary>
        /// Empty text keeps whatever config was loaded before; a parse error is logged and also
        /// leaves the old config in place.
        /// </summary>
        private void LoadRuneLotteryCfg(string xmlText)
        {
            if (string.IsNullOrEmpty(xmlText))
            {
                return;
            }
            try
            {
                mLotteryCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBRuneLotteryCfg>(xmlText);
            }
            catch (Exception ex)
            {
                DebugLog.LogError(ex.Message);
            }
        }

        #region 坐骑信息

        /// <summary>
        /// Rebuilds the whole mount list from the server's full snapshot; mounts must not be null,
        /// though its entries may be.
        /// </summary>
        public void InitMountInfo(List<PBMsgMount> mounts, PBFashionCfgList fashionCfg, int activeMountSlotId)
        {
            mMountList.Clear();
            mFashionCfg = fashionCfg;
            mActiveMountSlotId = activeMountSlotId;
            for (int i = 0; i < mounts.Count; i++)
            {
                PBMsgMount msgMount = mounts[i];
                if (msgMount == null)
                {
                    continue;
                }
                MountUnit unit = new MountUnit();
                // The slot id is the index in the server list, and null entries still use up an
                // index: for [A, null, B], A gets slot 0 and B gets slot 2.
                unit.m_MountSlotID = i;
                FillMountUnit(unit, msgMount);
                mMountList.Add(unit);
            }
            // The panels open on the active mount, or on the first one when none is active.
            m_CurMountSlotId = GetMountUnitBySlotID(activeMountSlotId) != null ? activeMountSlotId : 0;
            // Mount data changed, so the rune bag order is rebuilt on the next read; the exp cache
            // is kept.
            mRuneListDirty = true;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMMountCanCombine);
        }

        /// <summary>
        /// Copies one server mount into a unit; when rune_slot is missing, the unit keeps its
        /// default rune fields.
        /// </summary>
        private static void FillMountUnit(MountUnit unit, PBMsgMount msgMount)
        {
            unit.m_MsgMount = msgMount;
            unit.ChangeSheetID(msgMount.sheet_id);
            unit.ChangeMountInfo(msgMount.level, msgMount.exp);
            // A mount card not combined yet comes with level 0.
            unit.m_OwnFlag = msgMount.level > 0;
            unit.m_ShowIndex = msgMount.show_idx;
            unit.m_BattleScore = msgMount.battle_score;
            unit.m_SoulStarInfo = msgMount.soul_star_info;
            if (msgMount.rune_slot != null)
            {
                unit.UpdateRuneProList(msgMount.rune_slot);
                unit.m_MaxCanEquipRuneCnt = (int)msgMount.rune_slot.open_slot_num;
                unit.m_CurLotterySlotId = (int)msgMount.rune_slot.cur_lottery_id;
            }
            SetFashions(unit, msgMount.mount_fashion);
        }

        /// <summary>
        /// Fashions are stored under their own index field, not their position in the list; null
        /// lists and null entries are skipped.
        /// </summary>
        private static void SetFashions(MountUnit unit, List<PBMsgMountFashion> fashions)
        {
            if (fashions == null)
            {
                return;
            }
            for (int i = 0; i < fashions.Count; i++)
            {
                if (fashions[i] != null)
                {
                    unit.InitMountFashionData(fashions[i], (int)fashions[i].index);
                }
            }
        }

        /// <summary>
        /// Linear scan by the stored slot id, not by list position; returns null for -1 or for a
        /// slot whose server entry was null.
        /// </summary>
        public MountUnit GetMountUnitBySlotID(int slotId)
        {
            for (int i = 0; i < mMountList.Count; i++)
            {
                if (mMountList[i].m_MountSlotID == slotId)
                {
                    return mMountList[i];
                }
            }
            return null;
        }

        private MountUnit GetCurMountUnit()
        {
            return GetMountUnitBySlotID(m_CurMountSlotId);
        }

        /// <summary>
        /// Resolves the sheet by mount sheet id alone; ids of 0 or below give null without a
        /// lookup.
        /// </summary>
        public MountSheet GetMountSheet(int mountSheetId, int coatId)
        {
            if (mountSheetId <= 0)
            {
                return null;
            }
            return Singleton<SheetManager>.GetInstance().GetMountSheet((uint)mountSheetId);
        }

        /// <summary>The level of the active mount (0 without one).</summary>
        public int GetMountLevel()
        {
            // Uses the active mount, not the one the panel shows.
            MountUnit unit = GetMountUnitBySlotID(mActiveMountSlotId);
            return unit != null ? unit.m_level : 0;
        }

        /// <summary>The part of the active mount's battle score that its runes give.</summary>
        public int GetMountRuneBattleScore()
        {
            MountUnit unit = GetMountUnitBySlotID(mActiveMountSlotId);
            // Whole score minus the mount's own part: with m_BattleScore 1500 and
            // m_MountBattleScore 1200 this returns 300.
            return unit != null ? unit.m_BattleScore - unit.m_MountBattleScore : 0;
        }

        /// <summary>
        /// Level-up answer: applies level and exp, then the new score, which also raises
        /// GEMountBattleChange for that slot.
        /// </summary>
        public void RsponseMountLevelUp(PBMsgMountLevelUpResponse response)
        {
            MountUnit unit = GetMountUnitBySlotID(response.mount_slotid);
            if (unit == null)
            {
                return;
            }
            unit.ChangeMountInfo(response.level, response.exp);
            ChangeMountScore(response.mount_slotid, response.battle_score);
        }

        /// <summary>
        /// A class-up also owns the mount, so a card at level 0 becomes owned here; the answer can
        /// also move the active mount.
        /// </summary>
        public void ResponseAdvanceMountSuccess(PBMsgMountClassUpResponse response)
        {
            MountUnit unit = GetMountUnitBySlotID(response.mount_slotid);
            if (unit == null)
            {
                return;
            }
            unit.ChangeSheetID((uint)response.mount_sheetid);
            unit.m_OwnFlag = true;
            unit.m_ShowIndex = response.show_idx;
            SetFashions(unit, response.mount_fashion);
            // Unlike FillMountUnit, the lottery pool id is left as it was here.
            if (response.rune_slot != null)
            {
                unit.UpdateRuneProList(response.rune_slot);
                unit.m_MaxCanEquipRuneCnt = (int)response.rune_slot.open_slot_num;
            }
            mActiveMountSlotId = response.active_mount_slotid;
            // Raised before the score change, so listeners of GEMMountCanCombine see the new sheet
            // and active slot but the old score.
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMMountCanCombine);
            ChangeMountScore(response.mount_slotid, response.battle_score);
        }

        /// <summary>
        /// Silently ignores unknown slots, so no battle change event goes out for them.
        /// </summary>
        public void ChangeMountScore(int mountSlotId, int battleScore)
        {
            MountUnit unit = GetMountUnitBySlotID(mountSlotId);
            if (unit == null)
            {
                return;
            }
            unit.m_BattleScore = battleScore;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMountBattleChange, mountSlotId);
        }

        #endregion

        #region 乘骑、飞行

        /// <summary>True when the active mount is ridden as the server last said.</summary>
        public bool IsRideMount(MountUnit unit)
        {
            // All three must hold: a unit, the riding flag, and that unit being the active one;
            // riding any other mount reads as false.
            return unit != null && mRiding && unit.m_MountSlotID == mActiveMountSlotId;
        }

        /// <summary>True when the player's character sits on its mount in the world now.</summary>
        public bool IsRealRideMount()
        {
            // Reads the entity in the world, which can lag behind mRiding until Update has run.
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user != null && user.IsRideMount();
        }

        /// <summary>Rides the active mount when on foot, rests it when riding (as the server last said).</summary>
        public void SendRideOrRestRequest()
        {
            // Decided from server state, not from the world entity, so a ride answer that Update
            // has not applied yet still toggles correctly.
            SendRideOrRestRequest(!IsRideMount(GetMountUnitBySlotID(mActiveMountSlotId)));
        }

        public void SendRideOrRestRequest(bool ride)
        {
            // With no active mount (-1), the panel's current mount is the one requested.
            int slotId = mActiveMountSlotId >= 0 ? mActiveMountSlotId : m_CurMountSlotId;
            if (GetMountUnitBySlotID(slotId) == null)
            {
                // No request is sent when the chosen slot holds no mount.
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NO_MOUNT");
                return;
            }
            MsgMount.SendRideOrRestRequest(slotId, ride ? PBMsgMountOper.enMountOper_Ride : PBMsgMountOper.enMountOper_Rest);
        }

        /// <summary>
        /// The server's answer is the only place mRiding and the active slot change together.
        /// </summary>
        public void ResponseChangeRideOrRestInfo(PBMsgMountRideOrRestResponse response)
        {
            mActiveMountSlotId = response.mount_slotid;
            mRiding = response.ride_or_rest == (int)PBMsgMountOper.enMountOper_Ride;
            // Resetting the timer makes the next Update compare the world mount with this new
            // state.
            SetNextCanChangeMountTime();
        }

        public void ChangeMountLowFly()
        {
            // Both fly heights only send a request; nothing here records the fly state.
            MsgMount.SendMountFlyRequest(PBMsgFlyType.enFlyType_Low);
        }

        public void ChangeMountHeightFly()
        {
            MsgMount.SendMountFlyRequest(PBMsgFlyType.enFlyType_High);
        }

        /// <summary>Lets the next mount check run at once (the main character's turn corrects it).</summary>
        public void SetNextCanChangeMountTime()
        {
            // Only resets the timer; the actual comparison and entity change wait for Update.
            mNextCanChangeMountTime = 0;
        }

        /// <summary>
        /// The main character's turn of the mount check, each game frame: once a check is due (a ride
        /// answer came, or a visual value changed), the user gets on the active mount the server says
        /// is ridden, in its shown fashion, or off the mount it no longer rides.
        /// </summary>
        public void Update()
        {
            // While parked at float.MaxValue this returns at once every frame.
            if (mNextCanChangeMountTime > UnityEngine.Time.time)
            {
                return;
            }
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user == null)
            {
                // Without a user entity the timer is left as is, so the check retries on the next
                // frame.
                return;
            }
            // Parks the check until the next SetNextCanChangeMountTime, so a due check runs
            // exactly once.
            mNextCanChangeMountTime = float.MaxValue;
            // When not riding, the wanted sheet is null, which asks the entity to drop its mount.
            MountUnit unit = mRiding ? GetMountUnitBySlotID(mActiveMountSlotId) : null;
            MountSheet sheet = unit != null ? unit.m_Sheet : null;
            MountEntity mount = user.GetMountEntity();
            // Only the sheet is compared: a change of shown fashion on the same mount does not
            // trigger a new ChangeMountInfo here.
            if ((mount != null ? mount.GetEntitySheet() : null) != sheet)
            {
                user.ChangeMountInfo(sheet, unit != null ? unit.m_ShowIndex : 0);
            }
        }

        #endregion

        #region 坐骑造型

        /// <summary>
        /// Changes only the local show index and tells the panels; no request is sent from here.
        /// </summary>
        public void MountChangeShow(int mountSlotId, uint fashionIndex)
        {
            MountUnit unit = GetMountUnitBySlotID(mountSlotId);
            if (unit == null)
            {
                return;
            }
            unit.m_ShowIndex = fashionIndex;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMMountFashionStatusChanged, mountSlotId);
        }

        public void ResponseBuyFashion(PBMsgMountBuyFashionResponse response)
        {
            // Keeps the shown fashion (-1); the bought fashion's data is stored under its type.
            ResponseMountFashionInfoChange((int)response.mount_slotid, response.fashion_index, response.mount_fashion, -1);
        }

        /// <summary>
        /// Stores a fashion's time data under its show type (the key MountUnit reads); a show index
        /// of -1 keeps the shown fashion.
        /// </summary>
        public void ResponseMountFashionInfoChange(int mountSlotId, uint fashionIndex, PBMsgMountFashion fashion, int showIndex)
        {
            MountUnit unit = GetMountUnitBySlotID(mountSlotId);
            if (unit == null)
            {
                return;
            }
            // The index is turned into the fashion's show type first, since MountUnit keys its
            // fashion data by type.
            unit.InitMountFashionData(fashion, unit.GetFashionTypeByIndex((int)fashionIndex));
            if (showIndex >= 0)
            {
                unit.m_ShowIndex = (uint)showIndex;
            }
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMMountFashionStatusChanged, mountSlotId);
        }

        public void ResMountFashionExchange(PBMsgMountFashionExchangeResponse response)
        {
            // Same path as buying, with the shown fashion left unchanged.
            ResponseMountFashionInfoChange(response.mount_slotidx, (uint)response.fashion_idx, response.mount_fashion, -1);
        }

        #endregion

        #region 符文

        /// <summary>
        /// Builds a rune for an equip slot; an item with sheet id 0 is an empty slot and, like an
        /// unknown sheet, gives null.
        /// </summary>
        public static RuneUnit GenerateRuneUnit(PBMsgItem msgItem, int runeIndex)
        {
            if (msgItem == null || msgItem.slot_info == null || msgItem.slot_info.sheet_id == 0)
            {
                return null;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(msgItem.slot_info.sheet_id);
            if (sheet == null)
            {
                return null;
            }
            RuneUnit runeUnit = new RuneUnit();
            runeUnit.m_SlotIndex = runeIndex;
            runeUnit.m_Sheet = sheet;
            // For runes the stack quantity is kept as the chip count.
            runeUnit.m_ChipNum = msgItem.slot_info.quantity;
            runeUnit.m_RuneExp = msgItem.slot_info.rune_exp;
            runeUnit.m_BagType = TInventory.enRuneEquip;
            return runeUnit;
        }

        /// <summary>The first material a class-up takes (null when it takes none).</summary>
        public static DfnMountCostItem GetMountAdvanceMeterialItemCost(DfnMountClassUpInfo classUpCfg)
        {
            // Entries that are null or have an empty CostItemID are skipped, so a later entry can
            // be returned.
            if (classUpCfg == null || classUpCfg.CostItems == null)
            {
                return null;
            }
            for (int i = 0; i < classUpCfg.CostItems.Length; i++)
            {
                if (classUpCfg.CostItems[i] != null && !string.IsNullOrEmpty(classUpCfg.CostItems[i].CostItemID))
                {
                    return classUpCfg.CostItems[i];
                }
            }
            return null;
        }

        public static string GetPropertyNameAndAdjust(int propertyType)
        {
            // The int is cast straight to CharPropertyType, so it must be a valid property type
            // value.
            return Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)propertyType);
        }

        /// <summary>
        /// Reads the rune on the panel's current mount in the slot that the location names; its
        /// inventory type is not checked.
        /// </summary>
        public RuneUnit GetCurMountRuneUnit(TInvLocation location)
        {
            MountUnit unit = GetCurMountUnit();
            if (unit == null || location == null)
            {
                return null;
            }
            return unit.GetRuneUnitByIndex(location.Slot);
        }

        /// <summary>
        /// Shared end step of every rune answer: the unit applies the new item, then GERuneChange
        /// carries the mount and rune slot.
        /// </summary>
        private void ChangeRune(int mountSlotId, int runeSlotId, PBMsgItem runeItem)
        {
            MountUnit unit = GetMountUnitBySlotID(mountSlotId);
            if (unit == null)
            {
                return;
            }
            unit.ChangeRuneInfo(runeItem, runeSlotId);
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneChange, mountSlotId, runeSlotId);
        }

        public void ResponseRuneAdvance(int mountSlotId, int runeSlotId, PBMsgItem runeItem)
        {
            // Advance, baptize and level-up answers all replace the whole rune item, so they share
            // ChangeRune.
            ChangeRune(mountSlotId, runeSlotId, runeItem);
        }

        public void ResponseRuneBaptize(int mountSlotId, int runeSlotId, PBMsgItem runeItem)
        {
            ChangeRune(mountSlotId, runeSlotId, runeItem);
        }

        public void ResponseRuneLevelUp(int mountSlotId, int runeSlotId, PBMsgItem runeItem)
        {
            ChangeRune(mountSlotId, runeSlotId, runeItem);
        }

        /// <summary>
        /// Keeps the exp the server reported for the bag rune in slot until the bag changes, and
        /// returns that rune.
        /// </summary>
        public GameItemSlot RuneItemExpChange(int slot, int exp)
        {
            // A later report for the same slot overwrites the earlier one; OnItemChanged drops all
            // of them.
            mRuneBagExp[slot] = exp;
            return Singleton<PlayerInvManager>.GetInstance().GetItem(TInventory.enRune, slot);
        }

        /// <summary>The exp of a bag rune: the last reported one, else the item's own.</summary>
        public float GetRuneBagExp(GameItemSlot item)
        {
            // A reported exp wins over the item's own value, so the panels show the newest number
            // before the bag update arrives.
            int exp;
            if (item != null && mRuneBagExp.TryGetValue(item.GetSlot(), out exp))
            {
                return exp;
            }
            return item != null ? item.GetRuneExp() : 0;
        }

        public void ResMountRuneEquipSlot(PBMsgRuneMountResponse response)
        {
            // an empty slot takes the rune; a set one has it replaced
            MountUnit unit = GetMountUnitBySlotID(response.mount_slotid);
            // AddRunePro only runs for an empty rune slot; ChangeRune then applies the same item
            // in both cases and raises GERuneChange.
            if (unit != null && unit.FindRuneUnit(response.rune_slotid) == null)
            {
                unit.AddRunePro(response.rune_item, response.rune_slotid);
            }
            ChangeRune(response.mount_slotid, response.rune_slotid, response.rune_item);
            // A rune left the bag, so its order and reported exps are dropped.
            OnItemChanged();
        }

        public void ResMountRuneUnEquipSlot(PBMsgRuneUnMountResponse response)
        {
            MountUnit unit = GetMountUnitBySlotID(response.mount_slotid);
            if (unit == null)
            {
                return;
            }
            // No GERuneChange is raised here; listeners learn of the removal through the inventory
            // change.
            RuneUnit rune = unit.FindRuneUnit(response.rune_slotid);
            if (rune != null)
            {
                unit.m_RuneList.Remove(rune);
            }
            OnItemChanged();
        }

        public void ResMountRuneOpenSlot(PBMsgRuneOpenSlotResponse response)
        {
            MountUnit unit = GetMountUnitBySlotID(response.mount_slotid);
            if (unit != null)
            {
                // Only the slot count changes; no event is raised.
                unit.m_MaxCanEquipRuneCnt = response.open_slot_num;
            }
        }

        /// <summary>
        /// The draw moves on to the pool the server names next; the runes drawn are kept for the rune
        /// panel's message (it clears them once shown).
        /// </summary>
        public void ResMountRuneLottery(PBMsgRuneLotteryResponse response)
        {
            // Applies to the panel's current mount, whatever mount the request was for.
            MountUnit unit = GetCurMountUnit();
            if (unit != null)
            {
                unit.m_CurLotterySlotId = response.next_id;
                // Drawn runes are appended, and ids without an item sheet are dropped.
                for (int i = 0; i < response.rune_list.Count; i++)
                {
                    ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet((uint)response.rune_list[i]);
                    if (sheet != null)
                    {
                        unit.m_LotteryRuneList.Add(sheet);
                    }
                }
            }
        }

        /// <summary>
        /// The runes of the pool the current mount draws from next (null when unknown).
        /// </summary>
        public List<PBRuneList> GetCurLotteryRuneList()
        {
            // The pool is found by the current mount's m_CurLotterySlotId; the first matching pool
            // wins.
            MountUnit unit = GetCurMountUnit();
            if (mLotteryCfg == null || unit == null)
            {
                return null;
            }
            for (int i = 0; i < mLotteryCfg.slot_info.Count; i++)
            {
                PBRuneLotteryList pool = mLotteryCfg.slot_info[i];
                if (pool != null && pool.lottery_slot == unit.m_CurLotterySlotId)
                {
                    return pool.rune_info;
                }
            }
            return null;
        }

        /// <summary>The price of one draw or of ten draws in a lottery pool (0 when unknown).</summary>
        public int LotteryCostNum(int lotteryIndex, bool isTen)
        {
            if (mLotteryCfg == null)
            {
                return 0;
            }
            for (int i = 0; i < mLotteryCfg.slot_info.Count; i++)
            {
                PBRuneLotteryList pool = mLotteryCfg.slot_info[i];
                if (pool != null && pool.lottery_slot == lotteryIndex)
                {
                    return isTen ? pool.ten_cost : pool.one_cost;
                }
            }
            return 0;
        }

        /// <summary>
        /// Free draws are counted by the player's free rune lottery counter; while one is left every
        /// owned mount can use it, so the count is the owned mounts, else 0.
        /// </summary>
        public uint GetFreeDrawRuneMountCnt()
        {
            TimeManager timer = Singleton<TimeManager>.GetInstance();
            // Remaining free draws = total - done; for total 1 and done 1 the result is 0, and for
            // total 1 and done 0 it is the owned mount count, such as 3.
            if (timer.GetTotalTime(0, (int)ECounterType.counter_FreeMountRuneLottery) - timer.GetDoneTime(0, (int)ECounterType.counter_FreeMountRuneLottery) <= 0)
            {
                return 0;
            }
            uint count = 0;
            for (int i = 0; i < mMountList.Count; i++)
            {
                // Mounts still at level 0 (not combined) are not counted.
                if (mMountList[i].m_OwnFlag)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>Eats every bag rune into the runes on the current mount.</summary>
        public void SendOneKeyCompose()
        {
            // Sent for m_CurMountSlotId; the bag and rune changes arrive through later answers.
            MsgMount.SendRuneOneKeyLvupRequest(m_CurMountSlotId);
        }

        /// <summary>Called on every inventory change: the rune bag is sorted again on the next read.</summary>
        public void OnItemChanged()
        {
            mRuneListDirty = true;
            // Reported exps belong to the old bag contents, so they are dropped together with the
            // order.
            mRuneBagExp.Clear();
        }

        /// <summary>The filled rune bag slots, heavier sort weight first.</summary>
        public List<TInvLocation> GetSortedList()
        {
            // The same list instance is returned each time and rebuilt in place, so callers
            // holding it see the new order.
            if (!mRuneListDirty)
            {
                return mSortedRuneList;
            }
            PlayerInvManager inv = Singleton<PlayerInvManager>.GetInstance();
            InvBase bag = inv.GetInventory(TInventory.enRune);
            if (bag == null)
            {
                // The dirty flag stays set, so the next read tries again once the bag exists.
                return mSortedRuneList;
            }
            mSortedRuneList.Clear();
            List<GameItemSlot> items = new List<GameItemSlot>();
            // Slots are scanned in ascending order, so items holds the filled slots in slot order.
            for (int i = 0; i < bag.GetSlotCount(); i++)
            {
                GameItemSlot item = inv.GetItem(TInventory.enRune, i);
                if (item != null && !item.Empty())
                {
                    items.Add(item);
                }
            }
            // stable: equal weights keep their slot order
            List<GameItemSlot> sorted = new List<GameItemSlot>(items);
            // List.Sort is not stable by itself; ties are broken by position in items, so for
            // equal weights slot 2 comes before slot 7.
            sorted.Sort((a, b) =>
            {
                int byWeight = b.GetSortWeight().CompareTo(a.GetSortWeight());
                // IndexOf makes each tie check a scan of items, so a sort costs more on a fuller
                // bag.
                return byWeight != 0 ? byWeight : items.IndexOf(a).CompareTo(items.IndexOf(b));
            });
            for (int i = 0; i < sorted.Count; i++)
            {
                mSortedRuneList.Add(new TInvLocation(TInventory.enRune, sorted[i].GetSlot()));
            }
            mRuneListDirty = false;
            return mSortedRuneList;
        }

        #endregion

        #region 命星

        private PBMsgSoulStarInfo GetCurSoulStarInfo()
        {
            MountUnit unit = GetCurMountUnit();
            return unit != null ? unit.m_SoulStarInfo : null;
        }

        /// <summary>
        /// Replaces the whole soul star state of the current mount and refreshes both star and chip
        /// views.
        /// </summary>
        public void RefreshSoulStarInfo(PBMsgSoulStarInfo soulStarInfo)
        {
            MountUnit unit = GetCurMountUnit();
            if (unit == null || soulStarInfo == null)
            {
                return;
            }
            unit.m_SoulStarInfo = soulStarInfo;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshSoulStar);
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshSoulStarChips);
        }

        /// <summary>
        /// The upgraded star replaces the one in its equip slot; its chips (same direction) drop to
        /// what is left. The level-up panel gets the new star's sheet.
        /// </summary>
        public void RefreshUpGradeLevel(PBMsgItem slotItem, int leftChipNum)
        {
            if (slotItem == null || slotItem.slot_info == null)
            {
                return;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(slotItem.slot_info.sheet_id);
            PBMsgSoulStarInfo info = GetCurSoulStarInfo();
            if (info != null)
            {
                // Only stars upgraded in an equip slot are written back into the page list; an
                // upgrade in the bag only updates chips and raises events.
                if ((TInventory)slotItem.inv_id == TInventory.enInvSoulStarEquip)
                {
                    for (int i = 0; i < info.soul_star_page.Count; i++)
                    {
                        PBMsgSoulStarItem star = info.soul_star_page[i];
                        // Matched by inventory slot number alone, so every equipped star entry
                        // with that slot gets the new item.
                        if (star != null && star.item != null && star.item.slot_info != null && star.item.slot_info.slot == slotItem.slot_info.slot)
                        {
                            star.item = slotItem;
                        }
                    }
                }
                ItemSoulStarDfn dfn = sheet != null ? sheet.GetSoulDfn() : null;
                // Chips are chosen by the new star's direction, so the star's own direction pool
                // is the one set to leftChipNum.
                PBMsgSoulStarChip chip = dfn != null ? FindChip(info, (uint)dfn.Dir) : null;
                if (chip != null)
                {
                    chip.left_num = leftChipNum;
                }
            }
            // The sheet can be null when the new sheet id is unknown; the event is raised anyway.
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshSoulUpGradeLevel, sheet);
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshSoulStar);
        }

        public void RefreshChipsNum()
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshSoulStarChips);
        }

        /// <summary>
        /// Both chip lookups scan the current mount's chip list and return the first match, or
        /// null.
        /// </summary>
        private static PBMsgSoulStarChip FindChip(PBMsgSoulStarInfo info, uint direction)
        {
            for (int i = 0; i < info.soul_star_chip_list.Count; i++)
            {
                if (info.soul_star_chip_list[i] != null && info.soul_star_chip_list[i].soul_direction == direction)
                {
                    return info.soul_star_chip_list[i];
                }
            }
            return null;
        }

        private static PBMsgSoulStarChip FindChipBySheet(PBMsgSoulStarInfo info, uint chipSheetId)
        {
            for (int i = 0; i < info.soul_star_chip_list.Count; i++)
            {
                if (info.soul_star_chip_list[i] != null && info.soul_star_chip_list[i].chip_sheet == chipSheetId)
                {
                    return info.soul_star_chip_list[i];
                }
            }
            return null;
        }

        /// <summary>How many chips of this chip sheet the current mount holds.</summary>
        public int GetClipCount(string chipSheetName)
        {
            // Name to sheet to sheet id, then the chip entry with that chip_sheet; any missing
            // step gives 0.
            PBMsgSoulStarInfo info = GetCurSoulStarInfo();
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(chipSheetName);
            if (info == null || sheet == null || sheet.sheetID == null)
            {
                return 0;
            }
            PBMsgSoulStarChip chip = FindChipBySheet(info, sheet.sheetID.ID);
            return chip != null ? chip.left_num : 0;
        }

        /// <summary>The exchange panel opens on east chips into west chips.</summary>
        public void InitSoulStarExchangeClip()
        {
            // Both names come from client settings, not from the player's chips.
            m_ClipFrom = xyjClient.Setting.SoulStarClipEast;
            m_ClipTo = xyjClient.Setting.SoulStarClipWest;
        }

        /// <summary>
        /// Checks locally before sending: a count of 0 or less, or chips that the current mount
        /// does not have, are dropped without a message.
        /// </summary>
        public void ExchangeSoulStarClip(ItemSheet fromSheet, ItemSheet toSheet, int count)
        {
            PBMsgSoulStarInfo info = GetCurSoulStarInfo();
            if (info == null || fromSheet == null || toSheet == null || count <= 0)
            {
                return;
            }
            PBMsgSoulStarChip from = FindChipBySheet(info, fromSheet.sheetID.ID);
            PBMsgSoulStarChip to = FindChipBySheet(info, toSheet.sheetID.ID);
            if (from == null || to == null)
            {
                return;
            }
            // Asking for more than is left shows the message code and sends nothing; for left_num
            // 5 and count 6 nothing goes out.
            if (from.left_num < count)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SoulStarChipNotEnough");
                return;
            }
            // The server gets the directions of both chip entries, not their sheet ids.
            MsgMount.SendExchangeSoulStarClipRequest((int)from.soul_direction, (int)to.soul_direction, count, m_CurMountSlotId);
        }

        /// <summary>The filled slots of the soul star bag, in slot order.</summary>
        public List<TInvLocation> GetSoulStarList()
        {
            // A new list is built on each call from the current bag contents; nothing is cached.
            List<TInvLocation> list = new List<TInvLocation>();
            List<GameItemSlot> items = GetCurSourStarCount();
            for (int i = 0; i < items.Count; i++)
            {
                list.Add(new TInvLocation(TInventory.enInvSoulStarBag, items[i].GetSlot()));
            }
            return list;
        }

        /// <summary>
        /// Despite its name, this returns the filled bag items themselves, in slot order, or an
        /// empty list without the bag.
        /// </summary>
        public List<GameItemSlot> GetCurSourStarCount()
        {
            List<GameItemSlot> items = new List<GameItemSlot>();
            PlayerInvManager inv = Singleton<PlayerInvManager>.GetInstance();
            InvBase bag = inv.GetInventory(TInventory.enInvSoulStarBag);
            if (bag == null)
            {
                return items;
            }
            for (int i = 0; i < bag.GetSlotCount(); i++)
            {
                GameItemSlot item = inv.GetItem(TInventory.enInvSoulStarBag, i);
                if (item != null && !item.Empty())
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// The soul star bag filtered by star type or by direction. Items that are no star (gift
        /// packs) are kept only when withOthers is set.
        /// </summary>
        public List<TInvLocation> GetFilteredSoulList(SoulStarFilterType filterType, SoulStarType type, SoulStarDir dir = SoulStarDir.Undefine, bool withOthers = true)
        {
            // For the Type filter only dfn.Type is compared and dir is ignored; any other filter
            // type keeps every star.
            List<TInvLocation> result = new List<TInvLocation>();
            List<TInvLocation> all = GetSoulStarList();
            for (int i = 0; i < all.Count; i++)
            {
                GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(all[i]);
                ItemSheet sheet = item != null ? item.GetSheet() : null;
                ItemSoulStarDfn dfn = sheet != null ? sheet.GetSoulDfn() : null;
                if (dfn == null)
                {
                    if (withOthers)
                    {
                        result.Add(all[i]);
                    }
                    continue;
                }
                // Example: with Direction and dir East, a West star is skipped, while a gift pack
                // stays when withOthers is true.
                if ((filterType == SoulStarFilterType.Type && dfn.Type != type)
                    || (filterType == SoulStarFilterType.Direction && dfn.Dir != dir))
                {
                    continue;
                }
                result.Add(all[i]);
            }
            return result;
        }

        /// <summary>Equips a bag star into the page and slot the star panel selected.</summary>
        public void EquipSoulStar(int bagSlot)
        {
            // Depends on the panel having set m_CurSoulPage and m_CurSoulIndex before the call.
            EquipSoulStar(m_CurSoulPage, m_CurSoulIndex, bagSlot);
        }

        public void EquipSoulStar(int page, int index, int bagSlot)
        {
            // All soul star requests name the panel's current mount; the results come back through
            // RefreshSoulStarInfo and the inventory.
            MsgMount.SendEquipSoulStarRequest(page, index, bagSlot, m_CurMountSlotId);
        }

        public void UnEquipSoulStar(int page, int index)
        {
            MsgMount.SendUnEquipSoulStarRequest(page, index, m_CurMountSlotId);
        }

        public void UpgradeSoulStar(int bagType, int page, int index, int destLevel)
        {
            MsgMount.SendUpgradeSoulStarRequest(bagType, page, index, destLevel, m_CurMountSlotId);
        }

        public void DecomposeSoulStar(int invType, int slot)
        {
            // A single star goes through the same request as the multi decompose, as a one-item
            // list.
            MsgMount.SendSoulStarDecomposeRequest(invType, new List<int> { slot }, m_CurMountSlotId);
        }

        public void DecomposeSoulStarGift(int invType, int slot, int num)
        {
            MsgMount.SendSoulStarGiftDecomposeRequest(invType, slot, m_CurMountSlotId, num);
        }

        /// <summary>Parameter 0 the count chosen, 1 the gift's location (the count prompt's event).</summary>
        private void OnDecomposeGiftCount(ClientEvent eve)
        {
            // A count of 0 is still sent when the event carries no count; only a missing location
            // stops the request.
            int count = 0;
            TInvLocation location = null;
            eve.GetParameterInt32(ref count, 0);
            eve.GetParameter(ref location, 1);
            if (location == null)
            {
                return;
            }
            DecomposeSoulStarGift((int)location.InvType, location.Slot, count);
        }

        /// <summary>One decompose request per inventory the selected stars are in.</summary>
        public void MulDecomposeSoulStar(List<TInvLocation> locations)
        {
            // The order list keeps inventories in the order they first appear, so requests do not
            // depend on dictionary order.
            Dictionary<TInventory, List<int>> byInv = new Dictionary<TInventory, List<int>>();
            List<TInventory> order = new List<TInventory>();
            // Example: [(bag,3), (equip,1), (bag,5)] sends bag with [3,5], then equip with [1]; an
            // empty list sends nothing.
            for (int i = 0; i < locations.Count; i++)
            {
                if (locations[i] == null)
                {
                    continue;
                }
                List<int> slots;
                if (!byInv.TryGetValue(locations[i].InvType, out slots))
                {
                    slots = new List<int>();
                    byInv.Add(locations[i].InvType, slots);
                    order.Add(locations[i].InvType);
                }
                slots.Add(locations[i].Slot);
            }
            for (int i = 0; i < order.Count; i++)
            {
                MsgMount.SendSoulStarDecomposeRequest((int)order[i], byInv[order[i]], m_CurMountSlotId);
            }
        }

        /// <summary>
        /// The chips the decompose gives back: per star the chips its level rows took to reach its
        /// level, counted for each item of the stack.
        /// </summary>
        public string GetMulDecomposeCountStr(List<TInvLocation> locations)
        {
            // A long is used because the per-star chip sums are multiplied by stack sizes before
            // they are added up.
            long total = 0;
            for (int i = 0; i < locations.Count; i++)
            {
                GameItemSlot item = locations[i] != null ? Singleton<PlayerInvManager>.GetInstance().GetItem(locations[i]) : null;
                ItemSheet sheet = item != null ? item.GetSheet() : null;
                ItemSoulStarDfn dfn = sheet != null ? sheet.GetSoulDfn() : null;
                if (dfn == null)
                {
                    continue;
                }
                SoulStarLevelUpSheet levelUp = Singleton<SheetManager>.GetInstance().GetSheetByName(dfn.LevelUpTable) as SoulStarLevelUpSheet;
                long chips = 0;
                if (levelUp != null && levelUp.LevelUpList != null)
                {
                    // Rows 0 to Level-1 are summed; with level 3 and NeedNum 2, 4 and 6, one star
                    // gives 12, and level 0 gives 0.
                    for (int lv = 0; lv < dfn.Level && lv < levelUp.LevelUpList.Length; lv++)
                    {
                        if (levelUp.LevelUpList[lv] != null)
                        {
                            chips += levelUp.LevelUpList[lv].NeedNum;
                        }
                    }
                }
                // Quantity is at least 1, so for the level 3 star above a stack of 2 adds 24.
                total += chips * Math.Max(1, item.GetQuantity());
            }
            return total.ToString();
        }

        /// <summary>The level row that leads from level to level + 1 (row index = level).</summary>
        public SoulStarLevelUpItemDfn GetLevelUpItem(SoulStarLevelUpItemDfn[] levelUpList, int level)
        {
            // Out of range levels give null; for a 5-row list, levels 0 to 4 are valid.
            if (levelUpList == null || level < 0 || level >= levelUpList.Length)
            {
                return null;
            }
            return levelUpList[level];
        }

        /// <summary>The property the star reached through this level row has last: the one it unlocks.</summary>
        public DfnProperty GetLastProperty(SoulStarLevelUpItemDfn[] levelUpList, int level)
        {
            // The row's NxtSoulSheet is the star that this step produces, and its last property is
            // taken.
            SoulStarLevelUpItemDfn row = GetLevelUpItem(levelUpList, level);
            if (row == null)
            {
                return null;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(row.NxtSoulSheet);
            ItemSoulStarDfn dfn = sheet != null ? sheet.GetSoulDfn() : null;
            if (dfn == null || dfn.Properties == null || dfn.Properties.Length == 0)
            {
                return null;
            }
            return dfn.Properties[dfn.Properties.Length - 1];
        }

        /// <summary>
        /// The current mount's stars on one page, one list per group of the page (in the order of
        /// the page's group bonuses).
        /// </summary>
        public List<List<PBMsgSoulStarItem>> GetCurPageSoulList(SoulStarPageDfn soulPage, int page)
        {
            PBMsgSoulStarInfo info = GetCurSoulStarInfo();
            if (info == null || soulPage == null || soulPage.ActiveProperties == null)
            {
                return null;
            }
            List<List<PBMsgSoulStarItem>> groups = new List<List<PBMsgSoulStarItem>>();
            // A null group definition still adds an empty list, so list positions stay aligned
            // with ActiveProperties for the groupIndex used later.
            for (int g = 0; g < soulPage.ActiveProperties.Length; g++)
            {
                List<PBMsgSoulStarItem> group = new List<PBMsgSoulStarItem>();
                ActiveProperty active = soulPage.ActiveProperties[g];
                for (int i = 0; active != null && i < info.soul_star_page.Count; i++)
                {
                    PBMsgSoulStarItem star = info.soul_star_page[i];
                    // A star belongs to a group only when both the page number and the group id
                    // match.
                    if (star != null && star.page_num == page && star.group_id == active.GroupId)
                    {
                        group.Add(star);
                    }
                }
                groups.Add(group);
            }
            return groups;
        }

        /// <summary>
        /// The bonus lines of group groupIndex when it is complete: every slot of the group holds a
        /// star, of the group's type when it names one. Empty otherwise.
        /// </summary>
        public string GetSoulStarActiveProperties(SoulStarPageDfn soulPage, List<PBMsgSoulStarItem> soulList, int groupIndex)
        {
            // Any missing input or an out of range index gives an empty string, never null.
            if (soulPage == null || soulList == null || soulPage.ActiveProperties == null || groupIndex < 0 || groupIndex >= soulPage.ActiveProperties.Length)
            {
                return string.Empty;
            }
            ActiveProperty active = soulPage.ActiveProperties[groupIndex];
            if (active == null || !IsGroupComplete(soulPage, active, soulList))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            AppendProperties(sb, active.Properties);
            return sb.ToString();
        }

        private static bool IsGroupComplete(SoulStarPageDfn soulPage, ActiveProperty active, List<PBMsgSoulStarItem> soulList)
        {
            // The slot count comes from the page definition, not from how many stars the list
            // holds.
            int slotCount = 0;
            for (int i = 0; soulPage.SoulStarItems != null && i < soulPage.SoulStarItems.Length; i++)
            {
                if (soulPage.SoulStarItems[i] != null && soulPage.SoulStarItems[i].GroupID == active.GroupId)
                {
                    slotCount++;
                }
            }
            int filled = 0;
            for (int i = 0; i < soulList.Count; i++)
            {
                ItemSoulStarDfn dfn = GetStarDfn(soulList[i]);
                // With a group type set, stars of other types do not count: a 3-slot group holding
                // 2 matching stars and 1 other is not complete.
                if (dfn == null || (active.SoulType != SoulStarType.Undefine && dfn.Type != active.SoulType))
                {
                    continue;
                }
                filled++;
            }
            // A group without any defined slots is never complete, so it shows no bonus.
            return slotCount > 0 && filled >= slotCount;
        }

        private static ItemSoulStarDfn GetStarDfn(PBMsgSoulStarItem star)
        {
            // A sheet id of 0 marks an empty star slot, and it reads as no star.
            if (star == null || star.item == null || star.item.slot_info == null || star.item.slot_info.sheet_id == 0)
            {
                return null;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(star.item.slot_info.sheet_id);
            return sheet != null ? sheet.GetSoulDfn() : null;
        }

        private static void AppendProperties(StringBuilder sb, DfnProperty[] properties)
        {
            for (int i = 0; properties != null && i < properties.Length; i++)
            {
                if (properties[i] != null)
                {
                    // Each line is "name  +value" ending in a newline, the same format as the stat
                    // sums.
                    sb.AppendFormat("{0}  +{1}\n", GetPropertyNameAndAdjust((int)properties[i].PropertyType), properties[i].Value);
                }
            }
        }

        /// <summary>All stats the current mount's stars give: summed per property, then the complete group bonuses.</summary>
        public string GetAllSoulStarProperties()
        {
            PBMsgSoulStarInfo info = GetCurSoulStarInfo();
            if (info == null)
            {
                return string.Empty;
            }
            // The types list keeps the order in which each property first appears, so output does
            // not depend on dictionary order.
            List<uint> types = new List<uint>();
            Dictionary<uint, int> sums = new Dictionary<uint, int>();
            for (int i = 0; i < info.soul_star_page.Count; i++)
            {
                ItemSoulStarDfn dfn = GetStarDfn(info.soul_star_page[i]);
                for (int p = 0; dfn != null && dfn.Properties != null && p < dfn.Properties.Length; p++)
                {
                    DfnProperty pro = dfn.Properties[p];
                    if (pro == null)
                    {
                        continue;
                    }
                    if (!sums.ContainsKey(pro.PropertyType))
                    {
                        sums.Add(pro.PropertyType, 0);
                        types.Add(pro.PropertyType);
                    }
                    // Same properties add up: two stars giving +10 of one stat each produce a
                    // single line with +20.
                    sums[pro.PropertyType] += pro.Value;
                }
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < types.Count; i++)
            {
                sb.AppendFormat("{0}  +{1}\n", GetPropertyNameAndAdjust((int)types[i]), sums[types[i]]);
            }
            // The position of a page in the sheet's group list is used as its page number when
            // matching stars.
            SoulStarSheet sheet = Singleton<SheetManager>.GetInstance().GetSoulStarSheet(xyjClient.Setting.SoulStarSheetName);
            for (int page = 0; sheet != null && sheet.m_SoulStarGroups != null && page < sheet.m_SoulStarGroups.Length; page++)
            {
                List<List<PBMsgSoulStarItem>> groups = GetCurPageSoulList(sheet.m_SoulStarGroups[page], page);
                for (int g = 0; groups != null && g < groups.Count; g++)
                {
                    // Incomplete groups append an empty string, so only complete group bonuses
                    // follow the summed stats.
                    sb.Append(GetSoulStarActiveProperties(sheet.m_SoulStarGroups[page], groups[g], g));
                }
            }
            return sb.ToString();
        }

        #endregion
    }
}
