/*
 * Holds the client-side state of three fashion features and connects UI events, outgoing requests
 * and server replies. For the advance, a GEClickFashionItem event fills the main or the second
 * pick according to FashionMode. Picking a main fashion also resolves its advanced sheet, drops
 * the second pick and the old quote, and asks the server for a new cost quote, which comes back
 * through onReceiveCombineCost. Potential state is replaced wholesale from server messages and
 * read by panels through getters that hand out the live lists. Wardrobe contents arrive first as a
 * full list and then as per-slot change notices. After each of these, the stored items are
 * flattened into the wardrobe bag, and that flattening order also sets the bag indices used for
 * dyeing. Init must run first, or no config is loaded and no clicks are handled.
 */
using System;
using System.Collections.Generic;
using Common;
using INVENTORY;
using T3MsgHandle;
using T3Sheets;
using ZentaRix;
using TInventory = INVENTORY.TInventory;

namespace FenteDex
{
    /// <summary>
    /// The fashion screens' state:
    /// - advance: the main and the second fashion the player picked (through GEClickFashionItem,
    ///   read as main or second by FashionMode), what the advance takes (from the main fashion's
    ///   sheet) and the money the server quoted for it;
    /// - potential: class, score and properties of the equipped fashion weapon, the pending rolls,
    ///   the locked attributes and the ten-roll results;
    /// - wardrobe: the stored fashions per part and type (config "wardrobe" lists the types).
    /// Requests go out through T3MsgHandle.MsgFashion; its handlers call in here.
    /// </summary>
    public class FashionAdvanceManager : Singleton<FashionAdvanceManager>
    {
        // advance
        public FashioAdvanceMode FashionMode = FashioAdvanceMode.Unknown;
        /// <summary>
        /// Where each pick lay when it was chosen; MainFashionFilled reads this slot again because
        /// the item may have moved since.
        /// </summary>
        public TInvLocation MainInvLoc;
        public TInvLocation ViceInvLoc;
        public ItemSheet MainFashionSheet;
        public ItemSheet ViceFashionSheet;
        public ItemSheet AdvanceFashionSheet;
        /// <summary>
        /// Last successful cost quote. It is null until the server answers, and the cost getters
        /// return 0 meanwhile.
        /// </summary>
        private PBMsgFashionAdvanceCostResponse mCost;

        // potential
        public bool mIsTenGrow;
        public bool mTenSuccess;
        public bool mIsCanGrow;
        /// <summary>
        /// mWeaponClass is an index into the potential sheet's TableList; mWeaponValue is the score
        /// within that class. Both come only from server messages.
        /// </summary>
        private int mWeaponClass;
        private int mWeaponValue;
        /// <summary>
        /// mCurProList holds the saved properties and mTemProList the rolls that are not saved yet.
        /// Server messages replace these list objects, so a reference taken earlier keeps the old
        /// contents, while ClearTemProList and PotentialTenFeed clear mTemProList in place.
        /// </summary>
        private List<PBProperty> mCurProList = new List<PBProperty>();
        private List<PBProperty> mTemProList = new List<PBProperty>();
        private List<PBPotentialAttrState> mAttrStateList = new List<PBPotentialAttrState>();
        private List<PBMsgPotentialTenResult> mPotentialTenList = new List<PBMsgPotentialTenResult>();
        /// <summary>
        /// Cached by GetPotentialSheet on the first successful lookup.
        /// </summary>
        private PotentialSheet mPotentialSheet;

        // wardrobe
        public PBFashionPart mEType = PBFashionPart.enFashion_Head;
        /// <summary>
        /// Set by the Send methods to the kind of wardrobe operation sent; server replies do not
        /// reset it.
        /// </summary>
        public EWardrobeOpType mOpType = EWardrobeOpType.EUnKonw;
        public bool IsResetStatus;
        public PBMsgWardrobeSlot mCurTipsSlot;
        private PBWardrobeConfig mWardrobeCfg;
        /// <summary>
        /// Always the same list object, refilled in place by GetWardrobeInfo and edited by
        /// RefreshWardrobeInfo.
        /// </summary>
        private readonly List<PBMsgWardrobeFashion> mWardrobeFashions = new List<PBMsgWardrobeFashion>();

        public void Init()
        {
            // The config loader calls LoadWardrobeConfig with the text of the "wardrobe" config.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eWardrobeConfig, "wardrobe", LoadWardrobeConfig);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEClickFashionItem, OnClickFashionItem);
        }

        /// <summary>
        /// Returns the player state to that of a fresh session. mWardrobeCfg and mPotentialSheet
        /// are config rather than player state and are kept.
        /// </summary>
        public void Clear()
        {
            ResetInfo();
            mIsTenGrow = false;
            mTenSuccess = false;
            mIsCanGrow = false;
            mWeaponClass = 0;
            mWeaponValue = 0;
            mCurProList.Clear();
            mTemProList.Clear();
            mAttrStateList.Clear();
            mPotentialTenList.Clear();
            mEType = PBFashionPart.enFashion_Head;
            mOpType = EWardrobeOpType.EUnKonw;
            IsResetStatus = false;
            mCurTipsSlot = null;
            mWardrobeFashions.Clear();
        }

        private void LoadWardrobeConfig(string xmlText)
        {
            // Empty text keeps any earlier config. A parse failure only logs, so when no config
            // was ever loaded every wardrobe lookup finds nothing.
            if (string.IsNullOrEmpty(xmlText))
            {
                return;
            }
            try
            {
                mWardrobeCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBWardrobeConfig>(xmlText);
            }
            catch (Exception ex)
            {
                DebugLog.LogError(ex.Message);
            }
        }

        #region 时装进阶

        /// <summary>True once a main fashion is picked and still lies where it was picked.</summary>
        public bool MainFashionFilled
        {
            get
            {
                // Both the location and the sheet must be set. The slot is then read again, so an
                // item that was moved or used up since the pick counts as not filled.
                if (MainInvLoc == null || MainFashionSheet == null)
                {
                    return false;
                }
                GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(MainInvLoc);
                return item != null && !item.Empty();
            }
        }

        /// <summary>Bag slot of the main fashion (-1 when none).</summary>
        public int ItemIndex
        {
            get { return MainInvLoc != null ? MainInvLoc.Slot : -1; }
        }

        /// <summary>The panel's pick: the main fashion or the second one, as FashionMode says.</summary>
        private void OnClickFashionItem(ClientEvent eve)
        {
            TInvLocation location = null;
            // Parameter 0 must be a TInvLocation; an event without parameters is ignored.
            if (eve == null || eve.GetParametersCout() < 1)
            {
                return;
            }
            eve.GetParameter<TInvLocation>(ref location, 0);
            GameItemSlot item = location != null ? Singleton<PlayerInvManager>.GetInstance().GetItem(location) : null;
            ItemSheet sheet = item != null ? item.GetSheet() : null;
            // A location whose slot is empty or has no sheet changes nothing, whatever the mode.
            if (sheet == null)
            {
                return;
            }
            // In Unknown mode the click is ignored; ResetInfo puts the mode back there.
            if (FashionMode == FashioAdvanceMode.MainFashion)
            {
                MainInvLoc = location;
                MainFashionSheet = sheet;
                DfnItemFashion fashion = sheet.GetItemFashion();
                // The advanced sheet is looked up by the name in the main fashion's AdvanceSheet;
                // it is null when that name is empty.
                AdvanceFashionSheet = fashion != null && !string.IsNullOrEmpty(fashion.AdvanceSheet) ? Singleton<SheetManager>.GetInstance().GetItemSheet(fashion.AdvanceSheet) : null;
                // A new main fashion makes the old quote and the second pick invalid, because the
                // second pick must match the main one (checkSameSheet).
                mCost = null;
                ClearViceFashion();
                // The reply arrives in onReceiveCombineCost, which stores the quote and raises
                // GEFlushFashionMoney.
                MsgFashion.SendFashionAdvanceCost(ToSlot(location));
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushMainFashionInfo, location);
            }
            else if (FashionMode == FashioAdvanceMode.ViceFashion)
            {
                ViceInvLoc = location;
                ViceFashionSheet = sheet;
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushViceFashionInfo, location);
            }
        }

        private static PBMsgSlot ToSlot(TInvLocation location)
        {
            PBMsgSlot slot = new PBMsgSlot();
            slot.inv_type = (int)location.InvType;
            slot.slot = location.Slot;
            return slot;
        }

        public void ClearViceFashion()
        {
            ViceInvLoc = null;
            ViceFashionSheet = null;
        }

        public void ResetInfo()
        {
            MainInvLoc = null;
            MainFashionSheet = null;
            AdvanceFashionSheet = null;
            mCost = null;
            // With the mode back at Unknown, clicks are ignored until a panel sets FashionMode
            // again.
            FashionMode = FashioAdvanceMode.Unknown;
            ClearViceFashion();
        }

        /// <summary>The second fashion must be of the main one's kind: same quality and item type.</summary>
        public bool checkSameSheet()
        {
            if (MainFashionSheet == null || ViceFashionSheet == null)
            {
                return false;
            }
            // Only quality and item type are compared, so two different fashions that share both
            // still pass.
            return MainFashionSheet.FashionQuality == ViceFashionSheet.FashionQuality && MainFashionSheet.m_ItemType == ViceFashionSheet.m_ItemType;
        }

        /// <summary>The spirit the advance takes (Int32.MaxValue without a main fashion).</summary>
        public int GetComsumeLingQi()
        {
            // With no main fashion, a caller that compares what the player has against this amount
            // sees too little.
            return MainFashionSheet != null ? MainFashionSheet.FashionComsumeLingQi : Int32.MaxValue;
        }

        /// <summary>The level the advanced fashion asks for (int.MaxValue when unknown).</summary>
        public int getAdvanceFashionLevel()
        {
            return AdvanceFashionSheet != null ? AdvanceFashionSheet.userMinLevel : int.MaxValue;
        }

        private DfnFashionComsume GetMaterial(int index)
        {
            DfnItemFashion fashion = MainFashionSheet != null ? MainFashionSheet.GetItemFashion() : null;
            // A missing list or an index out of range gives null, which GetMaterialSheet returns
            // as null and GetMaterialNumber as uint.MaxValue.
            if (fashion == null || fashion.FashionComsumeList == null || index < 0 || index >= fashion.FashionComsumeList.Length)
            {
                return null;
            }
            return fashion.FashionComsumeList[index];
        }

        /// <summary>Material index of the main fashion's consume list (0 is the main material).</summary>
        public ItemSheet GetMaterialSheet(int index)
        {
            DfnFashionComsume material = GetMaterial(index);
            if (material == null || string.IsNullOrEmpty(material.Sheet))
            {
                return null;
            }
            return Singleton<SheetManager>.GetInstance().GetItemSheet(material.Sheet);
        }

        /// <summary>How many of material index it takes (uint.MaxValue when there is no such material).</summary>
        public uint GetMaterialNumber(int index)
        {
            DfnFashionComsume material = GetMaterial(index);
            return material != null ? material.Number : uint.MaxValue;
        }

        public int GetUBMCost()
        {
            // 0 before a quote arrives and after a new main fashion or a reset.
            return mCost != null ? mCost.fa_cost : 0;
        }

        public int GetLegacyUBMCost()
        {
            return mCost != null ? mCost.lagacy_ubm_cost : 0;
        }

        public int GetLegacyUBYBCost()
        {
            return mCost != null ? mCost.lagacy_ubyb_cost : 0;
        }

        public void SendAdvance(bool legacyProperty)
        {
            // Both picks are required. Neither FashionMode nor checkSameSheet is checked here.
            if (MainInvLoc == null || ViceInvLoc == null)
            {
                return;
            }
            MsgFashion.sendFashionAdvanceRequest(ToSlot(MainInvLoc), ToSlot(ViceInvLoc), legacyProperty);
        }

        public void onReceiveCombineCost(PBMsgFashionAdvanceCostResponse response)
        {
            // A ret_code of 1 means success. Any other code is shown through MessageCodeMgr by its
            // number, and mCost keeps its earlier value.
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            mCost = response;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushFashionMoney);
        }

        /// <summary>Success clears the advance panel (which resets the picks here).</summary>
        public void onReceiveAdvance(PBMsgFashionAdvanceResponse response)
        {
            // Same ret_code rule as the cost reply.
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEClearFashionInfo);
        }

        #endregion

        #region 时装锋芒潜能

        /// <summary>The potential state the server holds for the fashion weapon replaces ours.</summary>
        public void InitFashionWeapon(PBMsgPotentialInfoNotice notice)
        {
            mWeaponClass = notice.cur_class;
            mWeaponValue = notice.cur_value;
            // Each incoming list is copied into a new list, and a missing sub-message gives an
            // empty list. The ten-roll results are dropped because they belong to the old state.
            mCurProList = notice.pro_list != null ? new List<PBProperty>(notice.pro_list.properties) : new List<PBProperty>();
            mTemProList = notice.tmp_pro_list != null ? new List<PBProperty>(notice.tmp_pro_list.properties) : new List<PBProperty>();
            mAttrStateList = notice.attrstate_list != null ? new List<PBPotentialAttrState>(notice.attrstate_list.attrstate) : new List<PBPotentialAttrState>();
            mPotentialTenList.Clear();
            mTenSuccess = false;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialChange);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialRed);
        }

        /// <summary>The equipped fashion weapon's sheet (null when none is worn).</summary>
        public ItemSheet GetCurFashionWeapon()
        {
            PlayerInvManager inv = Singleton<PlayerInvManager>.GetInstance();
            // The first equipped item whose type is Fashion_Arm wins; when none is found the
            // result is null.
            List<TInvLocation> equips = inv.GetAllEquip(false);
            for (int i = 0; equips != null && i < equips.Count; i++)
            {
                GameItemSlot item = inv.GetItem(equips[i]);
                ItemSheet sheet = item != null ? item.GetSheet() : null;
                if (sheet != null && sheet.m_ItemType == TItemType.Fashion_Arm)
                {
                    return sheet;
                }
            }
            return null;
        }

        public bool GetWeaponState()
        {
            return GetCurFashionWeapon() != null;
        }

        /// <summary>The potential table (the first sheet of the potential type).</summary>
        public PotentialSheet GetPotentialSheet()
        {
            // A hit is cached. A miss leaves the cache empty, so the next call scans again.
            // Entries of the potential type whose sheet is not a PotentialSheet are skipped.
            if (mPotentialSheet != null)
            {
                return mPotentialSheet;
            }
            SheetIndexManager index = Singleton<SheetIndexManager>.GetInstance();
            for (int i = 0; i < index.IdCount; i++)
            {
                SheetIdIndex entry = index.GetIdEntry(i);
                if (entry != null && entry.sheetType == (int)EntitySheet.ESheetType.eST_Potential)
                {
                    mPotentialSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(entry.sheetId) as PotentialSheet;
                    if (mPotentialSheet != null)
                    {
                        break;
                    }
                }
            }
            return mPotentialSheet;
        }

        public int GetWeaponClass()
        {
            return mWeaponClass;
        }

        public int GetWeaponValue()
        {
            return mWeaponValue;
        }

        public List<PBProperty> GetCurProList()
        {
            return mCurProList;
        }

        /// <summary>The rolls not saved yet.</summary>
        public List<PBProperty> GetTemProList()
        {
            return mTemProList;
        }

        public void ClearTemProList()
        {
            mTemProList.Clear();
            mPotentialTenList.Clear();
            mTenSuccess = false;
        }

        /// <summary>The lock state per attribute (type 0 mode 0 is the whole-score lock); panels edit it in place.</summary>
        public List<PBPotentialAttrState> GetLockAttrStateList()
        {
            return mAttrStateList;
        }

        /// <summary>The current properties whose attribute is locked.</summary>
        public List<PBProperty> GetLockProList()
        {
            List<PBProperty> locked = new List<PBProperty>();
            // A property counts as locked when some state with attr_state above 0 matches both its
            // funcType and its funcMode. The entry with type 0 and mode 0 never marks a property.
            // Each property is added at most once, and the result is a new list.
            for (int i = 0; i < mCurProList.Count; i++)
            {
                PBProperty pro = mCurProList[i];
                if (pro == null)
                {
                    continue;
                }
                for (int j = 0; j < mAttrStateList.Count; j++)
                {
                    PBPotentialAttrState state = mAttrStateList[j];
                    if (state != null && state.attr_state > 0 && state.attr_type == pro.funcType && state.attr_mode == pro.funcMode
                        && !(state.attr_type == 0 && state.attr_mode == 0))
                    {
                        locked.Add(pro);
                        break;
                    }
                }
            }
            return locked;
        }

        public List<PBMsgPotentialTenResult> GetPotentialTenList()
        {
            return mPotentialTenList;
        }

        /// <summary>
        /// The weapon can go up a class when its score reached the class's UpClassValue and a higher
        /// class exists.
        /// </summary>
        public bool IsUpClass()
        {
            if (!GetWeaponState())
            {
                return false;
            }
            PotentialSheet sheet = GetPotentialSheet();
            // The last class has no class above it, so the index must be below Length - 1. For
            // example, with 5 classes, class 3 can go up but class 4 cannot.
            if (sheet == null || sheet.TableList == null || mWeaponClass < 0 || mWeaponClass >= sheet.TableList.Length - 1)
            {
                return false;
            }
            DfnPotential cur = sheet.TableList[mWeaponClass];
            // The test is inclusive: with UpClassValue 100, a score of exactly 100 is enough.
            return cur != null && mWeaponValue >= cur.UpClassValue;
        }

        public void PotentialUpClass(PBMsgPotentialUpClassResponse response)
        {
            // The server's class and score replace ours as they are, without checking them again.
            mWeaponClass = response.cur_class;
            mWeaponValue = response.cur_value;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialUpClass);
        }

        /// <summary>One roll: its result waits to be saved.</summary>
        public void PotentialFeed(PBMsgPotentialFeedResponse response)
        {
            // Only the pending rolls change; the saved list stays as it was until the server sends
            // a new state.
            mTemProList = response.pro_list != null ? new List<PBProperty>(response.pro_list.properties) : new List<PBProperty>();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialFeed);
        }

        /// <summary>
        /// Ten rolls: the results are kept for the list panel; on success the last one is the best
        /// and waits to be saved.
        /// </summary>
        public void PotentialTenFeed(PBMsgPotentialTenFeedResponse response)
        {
            mPotentialTenList = new List<PBMsgPotentialTenResult>(response.result_list);
            // Success also needs at least one result. For example, a success flag with an empty
            // list gives false and leaves nothing pending.
            mTenSuccess = response.success && mPotentialTenList.Count > 0;
            // Pending rolls are cleared in place before they are refilled, so after a failure
            // nothing is pending.
            mTemProList.Clear();
            if (mTenSuccess)
            {
                // Only the last entry's properties are copied. A null last entry, or one without
                // pro_list, leaves nothing pending even though mTenSuccess is true.
                PBMsgPotentialTenResult best = mPotentialTenList[mPotentialTenList.Count - 1];
                if (best != null && best.pro_list != null)
                {
                    mTemProList.AddRange(best.pro_list.properties);
                }
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialFeed);
            // The list panel is opened after the results and the pending rolls are set.
            GameUIManager.instance.ShowWindow("fashion_growlist_panel", true);
        }

        public void PotentialmAttrstate(PBMsgAttrStateResponse response)
        {
            mAttrStateList = response.attrstate_list != null ? new List<PBPotentialAttrState>(response.attrstate_list.attrstate) : new List<PBPotentialAttrState>();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPotentialChange);
        }

        #endregion

        #region 衣橱

        public void SendWardrobeInfo()
        {
            MsgFashion.SendWardrobeRequest();
        }

        public void SendWardrobeHangUp(PBMsgSlot srcSlot, PBMsgWardrobeSlot dstSlot)
        {
            // mOpType records the kind of operation sent. SendWardrobeUnLock and SendRestoreShape
            // leave it unchanged.
            mOpType = EWardrobeOpType.EPutDown;
            MsgFashion.SendWardrobeHangUpRequest(srcSlot, dstSlot);
        }

        public void SendWardrobeHangDown(PBMsgWardrobeSlot srcSlot)
        {
            mOpType = EWardrobeOpType.EGetOut;
            MsgFashion.SendWardrobeHangDownRequest(srcSlot);
        }

        public void SendShapeApply(PBMsgWardrobeSlot shapeSlot)
        {
            mOpType = EWardrobeOpType.EApply;
            MsgFashion.SendFashionShapeApplyRequest(shapeSlot);
        }

        public void SendWardrobeUnLock(PBMsgWardrobeSlot lockSlot)
        {
            MsgFashion.SendWardrobeUnlockRequest(lockSlot);
        }

        public void SendRestoreShape(PBFashionPart part)
        {
            MsgFashion.SendRestoreFashionShapeRequest(part);
        }

        public void GetWardrobeInfo(PBMsgWardrobeResponse response)
        {
            // The full list replaces the old one, and the wardrobe bag is rebuilt from it before
            // the UI event.
            mWardrobeFashions.Clear();
            mWardrobeFashions.AddRange(response.fashions);
            SyncWardrobeBag();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeUI);
        }

        /// <summary>
        /// The stored fashions, all wardrobes in a row, also form the wardrobe bag (dyeing reads
        /// them there).
        /// </summary>
        private void SyncWardrobeBag()
        {
            // Items are laid out wardrobe by wardrobe, each in its stored order. An entry with no
            // item still takes a position, so the positions match the counting in
            // GetWarderobeColorInfo and GetWarderobeColorInv. For example, wardrobes holding 2 and
            // 3 entries fill bag indices 0 to 1 and 2 to 4.
            List<GameItemSlot> items = new List<GameItemSlot>();
            for (int i = 0; i < mWardrobeFashions.Count; i++)
            {
                PBMsgWardrobe wardrobe = mWardrobeFashions[i] != null ? mWardrobeFashions[i].wardrobe : null;
                for (int j = 0; wardrobe != null && j < wardrobe.items.Count; j++)
                {
                    GameItemSlot item = new GameItemSlot();
                    item.LoadFromPB(TInventory.enInvWardRobeBag, wardrobe.items[j] != null ? wardrobe.items[j].item : null);
                    items.Add(item);
                }
            }
            Singleton<PlayerInvManager>.GetInstance().SetWardrobeInfo(items);
        }

        public PBMsgWardrobeFashion GetFashionTypeData(int fashionType, PBFashionPart part)
        {
            for (int i = 0; i < mWardrobeFashions.Count; i++)
            {
                // The first entry that matches both part and type is returned.
                if (mWardrobeFashions[i] != null && mWardrobeFashions[i].part == part && mWardrobeFashions[i].type == fashionType)
                {
                    return mWardrobeFashions[i];
                }
            }
            return null;
        }

        private PBFashionWardrobe GetWardrobeCfg(PBFashionPart part, int fashionType)
        {
            if (mWardrobeCfg == null)
            {
                return null;
            }
            for (int i = 0; i < mWardrobeCfg.Fashion.Count; i++)
            {
                PBFashionWardrobe cfg = mWardrobeCfg.Fashion[i];
                if (cfg != null && cfg.equip_type == (int)part && cfg.fashion_type == fashionType)
                {
                    return cfg;
                }
            }
            return null;
        }

        private ItemSheet GetFirstFashionSheet(PBFashionPart part, int fashionType)
        {
            PBFashionWardrobe cfg = GetWardrobeCfg(part, fashionType);
            // Names and descriptions come from the first sheet listed for the type.
            if (cfg == null || cfg.fashion_sheet.Count == 0 || cfg.fashion_sheet[0] == null)
            {
                return null;
            }
            return Singleton<SheetManager>.GetInstance().GetItemSheet(cfg.fashion_sheet[0].item);
        }

        /// <summary>
        /// The configured fashion types of a part: those the player owns first, then by type.
        /// </summary>
        public List<PBFashionWardrobe> GetSortedFashionByType(PBFashionPart part)
        {
            List<PBFashionWardrobe> list = new List<PBFashionWardrobe>();
            if (mWardrobeCfg == null)
            {
                return list;
            }
            for (int i = 0; i < mWardrobeCfg.Fashion.Count; i++)
            {
                if (mWardrobeCfg.Fashion[i] != null && mWardrobeCfg.Fashion[i].equip_type == (int)part)
                {
                    list.Add(mWardrobeCfg.Fashion[i]);
                }
            }
            // List.Sort is not stable, so the original config order is kept as the last tie-break.
            List<PBFashionWardrobe> configOrder = new List<PBFashionWardrobe>(list);
            list.Sort((a, b) =>
            {
                // b is compared with a so that owned types (true) come before unowned ones. For
                // example, an owned type 5 sorts before an unowned type 2.
                int byHave = IsHave(part, b.fashion_type).CompareTo(IsHave(part, a.fashion_type));
                if (byHave != 0)
                {
                    return byHave;
                }
                int byType = a.fashion_type.CompareTo(b.fashion_type);
                return byType != 0 ? byType : configOrder.IndexOf(a).CompareTo(configOrder.IndexOf(b));
            });
            return list;
        }

        private bool IsHave(PBFashionPart part, int fashionType)
        {
            PBMsgWardrobeFashion data = GetFashionTypeData(fashionType, part);
            return data != null && data.is_have;
        }

        public string GetFashionName(PBFashionPart part, int fashionType)
        {
            ItemSheet sheet = GetFirstFashionSheet(part, fashionType);
            return sheet != null ? sheet.m_Name : string.Empty;
        }

        public string GetDesByType(PBFashionPart part, int fashionType)
        {
            ItemSheet sheet = GetFirstFashionSheet(part, fashionType);
            return sheet != null ? sheet.itemDescription : string.Empty;
        }

        /// <summary>The item that opens a wardrobe slot.</summary>
        public string GetOpenCost()
        {
            return mWardrobeCfg != null && mWardrobeCfg.Slot != null ? mWardrobeCfg.Slot.open_cost : string.Empty;
        }

        /// <summary>The bag items that are fashions of this part and type (candidates to store).</summary>
        public List<TInvLocation> GetFashionList(PBFashionPart part, int fashionType)
        {
            List<TInvLocation> result = new List<TInvLocation>();
            PBFashionWardrobe cfg = GetWardrobeCfg(part, fashionType);
            if (cfg == null)
            {
                return result;
            }
            for (int i = 0; i < cfg.fashion_sheet.Count; i++)
            {
                if (cfg.fashion_sheet[i] == null || string.IsNullOrEmpty(cfg.fashion_sheet[i].item))
                {
                    continue;
                }
                List<TInvLocation> found = new List<TInvLocation>();
                // For each sheet listed for the type, the bag locations holding it are collected
                // and appended one sheet after another.
                Singleton<PlayerInvManager>.GetInstance().GetItemCount(cfg.fashion_sheet[i].item, ref found, TItemAssemble.enBag, false);
                result.AddRange(found);
            }
            return result;
        }

        public void WardrobeUp(PBMsgWardrobeHangUpResponse response)
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeUp, response.dst_slot);
        }

        public void WardrobeDown(PBMsgWardrobeHangDownResponse response)
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeGetOut, response.src_slot);
        }

        public void WardrobeApply(PBMsgFashionShapeApplyResponse response)
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeGetOut, response.shape_slot);
        }

        /// <summary>One more slot of that wardrobe is open.</summary>
        public void WardrobeUnlock(PBMsgWardrobeUnlockResponse response)
        {
            PBMsgWardrobeSlot slot = response.lock_slot;
            PBMsgWardrobeFashion data = slot != null ? GetFashionTypeData(slot.type, slot.part) : null;
            if (data != null && data.wardrobe != null && data.wardrobe.bag_grid != null)
            {
                // The open count is a number of slots, while slot indices start at 0. Unlocking
                // slot 4 therefore gives at least 5, and a higher count already held is kept.
                data.wardrobe.bag_grid.open = Math.Max(data.wardrobe.bag_grid.open, (int)slot.slot + 1);
            }
            // The event is raised even when no matching wardrobe is held.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeUnLock, slot);
        }

        public void WardrobeRestore(PBMsgRestoreFashionShapeResponse response)
        {
            // Only Clear sets this back to false.
            IsResetStatus = true;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeDefault, response.part);
        }

        public void WardrobeEquip(PBMsgEquitWardrobeFashionResponse response)
        {
            mCurTipsSlot = null;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeUIDefalut, response.equit_slot);
        }

        /// <summary>A stored fashion was added, removed or changed in a wardrobe slot.</summary>
        public void RefreshWardrobeInfo(PBMsgWardrobeChangeNotice notice)
        {
            PBMsgWardrobeSlot slot = notice.slot;
            PBMsgWardrobeFashion data = slot != null ? GetFashionTypeData(slot.type, slot.part) : null;
            // A notice for a part and type that is not in the list is dropped.
            if (data == null)
            {
                return;
            }
            if (data.wardrobe == null)
            {
                data.wardrobe = new PBMsgWardrobe();
            }
            List<PBMsgWardrobeItem> items = data.wardrobe.items;
            // Entries are matched by their wardrobe slot number. A new slot is appended at the
            // end, so the list order need not follow slot order, and bag indices follow the list
            // order.
            int at = items.FindIndex(x => x != null && x.slot == (int)slot.slot);
            if (notice.op == PBWardrobeOper.enWardrobe_Remove)
            {
                if (at >= 0)
                {
                    items.RemoveAt(at);
                }
            }
            else if (at >= 0)
            {
                items[at].item = notice.item;
            }
            else
            {
                PBMsgWardrobeItem added = new PBMsgWardrobeItem();
                added.slot = (int)slot.slot;
                added.item = notice.item;
                items.Add(added);
            }
            // Only Add marks the type as owned; Remove never clears is_have.
            if (notice.op == PBWardrobeOper.enWardrobe_Add)
            {
                data.is_have = true;
            }
            SyncWardrobeBag();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFashionWardrobeGetOut, slot);
        }

        /// <summary>The wardrobe bag's items as locations (for dyeing).</summary>
        public List<TInvLocation> GetWarderobeColorInfo()
        {
            List<TInvLocation> result = new List<TInvLocation>();
            int index = 0;
            for (int i = 0; i < mWardrobeFashions.Count; i++)
            {
                PBMsgWardrobe wardrobe = mWardrobeFashions[i] != null ? mWardrobeFashions[i].wardrobe : null;
                // index counts every stored entry, including empty ones, so it matches the bag
                // position that SyncWardrobeBag gave. Only entries holding an item with a nonzero
                // sheet_id are returned.
                for (int j = 0; wardrobe != null && j < wardrobe.items.Count; j++, index++)
                {
                    if (wardrobe.items[j] != null && wardrobe.items[j].item != null && wardrobe.items[j].item.sheet_id != 0)
                    {
                        result.Add(new TInvLocation(TInventory.enInvWardRobeBag, index));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For a wardrobe bag item: its fashion type, its part and its slot in that wardrobe
        /// (left as they are when the item is in no wardrobe).
        /// </summary>
        public void GetWarderobeColorIndex(GameItemSlot item, ref int fashionType, ref int part, ref int slot)
        {
            if (item == null)
            {
                return;
            }
            for (int i = 0; i < mWardrobeFashions.Count; i++)
            {
                PBMsgWardrobe wardrobe = mWardrobeFashions[i] != null ? mWardrobeFashions[i].wardrobe : null;
                for (int j = 0; wardrobe != null && j < wardrobe.items.Count; j++)
                {
                    PBMsgInvSlot stored = wardrobe.items[j] != null ? wardrobe.items[j].item : null;
                    // A match needs both the sheet id and the item's inventory slot, and the first
                    // match wins. When nothing matches, the ref values keep what the caller passed
                    // in.
                    if (stored != null && stored.sheet_id == item.GetSheetID() && stored.slot == item.GetSlot())
                    {
                        fashionType = mWardrobeFashions[i].type;
                        part = (int)mWardrobeFashions[i].part;
                        slot = wardrobe.items[j].slot;
                        return;
                    }
                }
            }
        }

        /// <summary>The wardrobe bag index of a stored item (-1 when it is not stored).</summary>
        public void GetWarderobeColorInv(PBMsgInvSlot slotInfo, ref int bagIndex)
        {
            int index = 0;
            // Positions are counted the same way as in SyncWardrobeBag. A null slotInfo, or no
            // match, gives -1.
            for (int i = 0; slotInfo != null && i < mWardrobeFashions.Count; i++)
            {
                PBMsgWardrobe wardrobe = mWardrobeFashions[i] != null ? mWardrobeFashions[i].wardrobe : null;
                for (int j = 0; wardrobe != null && j < wardrobe.items.Count; j++, index++)
                {
                    PBMsgInvSlot stored = wardrobe.items[j] != null ? wardrobe.items[j].item : null;
                    if (stored != null && stored.sheet_id == slotInfo.sheet_id && stored.slot == slotInfo.slot)
                    {
                        bagIndex = index;
                        return;
                    }
                }
            }
            bagIndex = -1;
        }

        #endregion
    }
}
