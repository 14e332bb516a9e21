/*
 * Keeps the client's marriage and wedding state and turns server notices into confirmation dialogs
 * and outgoing requests. Init registers LoadMarryConfig with the config loader and hooks the
 * marry-invite game event; LoadMarryConfig then fills the cost, equipment, title and divorce lists
 * and the wedding config that the getters read. Notice handlers such as UpdataMarryInfo,
 * SetMarryDungeonInfo and InviteMarryNotice store fields that later callbacks and queries reuse,
 * so the order is notice first, then dialog callback or query. Dialog callbacks only send requests
 * through T3MsgHandle and change no local state. The couple's entity ids set by
 * SetMarryDungeonInfo drive CheckIsCouplePlayer and the cutscene actor casting in
 * ReplaceMarryEntity.
 */
namespace FenteDex
{
    using Common;
    using ZentaRix;
    using System;
    using System.Collections.Generic;
    using T3Sheets;
    using UnityEngine;

    public class MarryManager : Singleton<MarryManager>
    {
        /// <summary>
        /// Camp id from the last wedding invite notice, sent again when the invite or partner-enter
        /// dialog is accepted.
        /// </summary>
        public int mCampId;
        public int mCurPlayerNum;
        /// <summary>
        /// Dungeon instance number from the last invite notice, paired with mCampId; separate from
        /// mCoupleDungeonId, which comes from the dungeon info notice.
        /// </summary>
        public uint mDungeonId;
        public uint mCoupleDungeonId;
        public int mHusbandCamp;
        /// <summary>
        /// Full entity ids of the couple, set by SetMarryDungeonInfo and reset to 0 by both clear
        /// methods.
        /// </summary>
        public long mHusbandEntityId;
        /// <summary>
        /// Marriage price list from config, rebuilt on every config load; null config entries are
        /// skipped, so positions need not match the config.
        /// </summary>
        public List<MarryItem> mMarryList = new List<MarryItem>();
        public List<MarryItem> mDealDivorceList = new List<MarryItem>();
        public List<MarryItem> mForceDivorceList = new List<MarryItem>();
        /// <summary>
        /// Items the config requires to be owned for marriage; GetMarryCostItem reads only the
        /// first entry.
        /// </summary>
        public List<MarryItem> mMarryEquip = new List<MarryItem>();
        /// <summary>
        /// Titles granted on marriage success; each entry has only a sheet name, and mCount stays
        /// 0.
        /// </summary>
        public List<MarryItem> mTitleSheet = new List<MarryItem>();
        public bool IsMarriage;
        public uint MarriageTime;
        public string mHusband = string.Empty;
        public int mInviteHusbandCamp;
        public string mInviteHusband = string.Empty;
        public int mInviteWifeCamp;
        public string mInviteWife = string.Empty;
        public int mMaxPlayerNum;
        public PBMarryParterInfo mParterInfo;
        /// <summary>
        /// Holds the member list object from the last marriage info notice itself, so clearing it
        /// also empties the list held by that message.
        /// </summary>
        public List<PBRelationMember> mPaterInfoList;
        public int mWifeCamp;
        public long mWifeEntityId;
        public string mWife = string.Empty;
        /// <summary>
        /// Wedding section of the config, stored only when every earlier config section was
        /// present; until then the wedding cost getters return 0.
        /// </summary>
        private PBConfigWedding pbConfigWed;

        /// <summary>
        /// Returns false when there is no local user entity; otherwise true when the local id
        /// matches either stored couple id under FriendManager.IsShortIdEqual.
        /// </summary>
        public bool CheckIsCouplePlayer()
        {
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return false;
            }
            bool isHusband = FriendManager.IsShortIdEqual((ulong)userEntity.mEntityID, (ulong)this.mHusbandEntityId);
            bool isWife = FriendManager.IsShortIdEqual((ulong)userEntity.mEntityID, (ulong)this.mWifeEntityId);
            return (isHusband || isWife);
        }

        /// <summary>
        /// Same test as the parameterless overload, but for a caller-supplied id, so it works
        /// without a local user entity.
        /// </summary>
        public bool CheckIsCouplePlayer(long entityID)
        {
            bool isHusband = FriendManager.IsShortIdEqual((ulong)entityID, (ulong)this.mHusbandEntityId);
            bool isWife = FriendManager.IsShortIdEqual((ulong)entityID, (ulong)this.mWifeEntityId);
            return (isHusband || isWife);
        }

        /// <summary>
        /// Resets only the fields SetMarryDungeonInfo writes; marriage status, the partner list and
        /// the invite fields are kept.
        /// </summary>
        public void ClearMarryDungeonInfo()
        {
            this.mCurPlayerNum = 0;
            this.mMaxPlayerNum = 0;
            this.mHusband = string.Empty;
            this.mWife = string.Empty;
            this.mHusbandCamp = 0;
            this.mWifeCamp = 0;
            this.mCoupleDungeonId = 0;
            this.mHusbandEntityId = 0L;
            this.mWifeEntityId = 0L;
        }

        /// <summary>
        /// Resets everything ClearMarryDungeonInfo does plus marriage status, partner list and
        /// invite state; the config-derived lists and wedding config are kept, so no reload is
        /// needed afterwards.
        /// </summary>
        public void ClearMaryyInfo()
        {
            this.IsMarriage = false;
            this.MarriageTime = 0;
            this.mParterInfo = null;
            // The list can be null here because UpdataMarryInfo assigns null when a notice has no
            // marriage info.
            if (this.mPaterInfoList != null)
            {
                this.mPaterInfoList.Clear();
            }
            this.mCurPlayerNum = 0;
            this.mMaxPlayerNum = 0;
            this.mHusband = string.Empty;
            this.mWife = string.Empty;
            this.mHusbandCamp = 0;
            this.mWifeCamp = 0;
            this.mCoupleDungeonId = 0;
            this.mHusbandEntityId = 0L;
            this.mWifeEntityId = 0L;
            this.mCampId = 0;
            this.mDungeonId = 0;
            this.mInviteHusband = string.Empty;
            this.mInviteWife = string.Empty;
            this.mInviteHusbandCamp = 0;
            this.mInviteWifeCamp = 0;
        }

        /// <summary>
        /// Returns the sheet name of the first required equipment entry, or empty when the list is
        /// null, empty or starts with null.
        /// </summary>
        public string GetMarryCostItem()
        {
            if (this.mMarryEquip == null)
            {
                return string.Empty;
            }
            if (this.mMarryEquip.Count <= 0)
            {
                return string.Empty;
            }
            MarryItem item = this.mMarryEquip[0];
            if (item == null)
            {
                return string.Empty;
            }
            return item.mSheetName;
        }

        /// <summary>
        /// Returns the name of the first non-null member whose id does not match the local user,
        /// i.e. the partner; falls back to the localized "Singles" text when there is no list, no
        /// local user, or no other member. Example: members [self, B] give B's name, while [self]
        /// alone gives "Singles".
        /// </summary>
        public string GetPaterName()
        {
            if (this.mPaterInfoList == null)
            {
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Singles");
            }
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Singles");
            }
            for (int i = 0; i < this.mPaterInfoList.Count; i++)
            {
                if (this.mPaterInfoList[i] != null)
                {
                    ulong member_id = (ulong)this.mPaterInfoList[i].member_id;
                    if (!FriendManager.IsShortIdEqual((ulong)userEntity.mEntityID, member_id))
                    {
                        return this.mPaterInfoList[i].member_name;
                    }
                }
            }
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Singles");
        }

        /// <summary>
        /// Same partner search as GetPaterName, but the fallback is an empty string, so callers can
        /// test for "no partner" directly.
        /// </summary>
        public string GetOtherPaterName()
        {
            if (this.mPaterInfoList == null)
            {
                return string.Empty;
            }
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < this.mPaterInfoList.Count; i++)
            {
                if (this.mPaterInfoList[i] != null)
                {
                    ulong member_id = (ulong)this.mPaterInfoList[i].member_id;
                    if (!FriendManager.IsShortIdEqual((ulong)userEntity.mEntityID, member_id))
                    {
                        return this.mPaterInfoList[i].member_name;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Picks a marriage title in three tiers: the first configured title whose appearance is in
        /// use; otherwise the first title in TitleManager's marriage title list whose appearance is
        /// in use; otherwise the first configured title even if unused. Example: configured [A, B]
        /// with neither in use and a marriage list [C] with C in use returns C. An empty result
        /// means no candidate was found.
        /// </summary>
        public string GetMarryTitleItem()
        {
            if (this.mTitleSheet == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < this.mTitleSheet.Count; i++)
            {
                if (this.mTitleSheet[i] != null)
                {
                    string mSheetName = this.mTitleSheet[i].mSheetName;
                    if (Singleton<TitleManager>.GetInstance().IsTitleAppearanceUse(mSheetName))
                    {
                        return this.mTitleSheet[i].mSheetName;
                    }
                }
            }
            ChangeTitltInfo changeTitleInfo = Singleton<TitleManager>.GetInstance().GetChangeTitleInfo(EChangeTitleType.enTTypeMarriage);
            if ((changeTitleInfo == null) || (changeTitleInfo.mTitleList == null))
            {
                return string.Empty;
            }
            for (int j = 0; j < changeTitleInfo.mTitleList.Count; j++)
            {
                NewTitleInfo titleInfo = changeTitleInfo.mTitleList[j];
                if (titleInfo == null)
                {
                    continue;
                }
                string titleSheet = titleInfo.mTitleSheet;
                if (Singleton<TitleManager>.GetInstance().IsTitleAppearanceUse(titleSheet))
                {
                    return titleInfo.mTitleSheet;
                }
            }
            // Reached only when no title is in use, so the first configured title is the default.
            if (this.mTitleSheet.Count <= 0)
            {
                return string.Empty;
            }
            MarryItem item = this.mTitleSheet[0];
            if (item == null)
            {
                return string.Empty;
            }
            return item.mSheetName;
        }

        /// <summary>
        /// Parses the marriage config XML and refreshes the lists section by section. Each missing
        /// section returns early, so later targets keep their previous contents. Example: if
        /// marry_cfg is missing, the price and equipment lists are refreshed, but titles, both
        /// divorce lists and pbConfigWed keep the values from any earlier load (or stay null).
        /// </summary>
        private void LoadMarryConfig(string bytes)
        {
            if (string.IsNullOrEmpty(bytes))
            {
                return;
            }
            PBConfigMarriage pBConfigMarriage = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBConfigMarriage>(bytes);
            if (pBConfigMarriage == null)
            {
                return;
            }
            // The whole marriage-condition section must be present, or nothing at all is changed
            // by this load.
            if (pBConfigMarriage.marry_condition_cfg == null || pBConfigMarriage.marry_condition_cfg.price_list == null || pBConfigMarriage.marry_condition_cfg.price_list.price == null || pBConfigMarriage.marry_condition_cfg.have_equip_list == null || pBConfigMarriage.marry_condition_cfg.have_equip_list.price == null)
            {
                return;
            }
            if (this.mMarryList == null)
            {
                this.mMarryList = new List<MarryItem>();
            }
            // Cleared before refilling so a repeated load replaces the entries instead of
            // appending to them.
            this.mMarryList.Clear();
            for (int i = 0; i < pBConfigMarriage.marry_condition_cfg.price_list.price.Count; i++)
            {
                if (pBConfigMarriage.marry_condition_cfg.price_list.price[i] != null)
                {
                    MarryItem info = new MarryItem
                    {
                        mSheetName = pBConfigMarriage.marry_condition_cfg.price_list.price[i].sheet_name,
                        mCount = pBConfigMarriage.marry_condition_cfg.price_list.price[i].count
                    };
                    this.mMarryList.Add(info);
                }
            }
            if (this.mMarryEquip == null)
            {
                this.mMarryEquip = new List<MarryItem>();
            }
            this.mMarryEquip.Clear();
            for (int j = 0; j < pBConfigMarriage.marry_condition_cfg.have_equip_list.price.Count; j++)
            {
                if (pBConfigMarriage.marry_condition_cfg.have_equip_list.price[j] != null)
                {
                    MarryItem equipItem = new MarryItem
                    {
                        mSheetName = pBConfigMarriage.marry_condition_cfg.have_equip_list.price[j].sheet_name,
                        mCount = pBConfigMarriage.marry_condition_cfg.have_equip_list.price[j].count
                    };
                    this.mMarryEquip.Add(equipItem);
                }
            }
            // Without the title section, the divorce lists and wedding config are not touched by
            // this load.
            if ((pBConfigMarriage.marry_cfg == null) || (pBConfigMarriage.marry_cfg.success_gain_title == null))
            {
                return;
            }
            if (this.mTitleSheet == null)
            {
                this.mTitleSheet = new List<MarryItem>();
            }
            this.mTitleSheet.Clear();
            for (int k = 0; k < pBConfigMarriage.marry_cfg.success_gain_title.Count; k++)
            {
                if (pBConfigMarriage.marry_cfg.success_gain_title[k] != null)
                {
                    MarryItem titleItem = new MarryItem {
                        mSheetName = pBConfigMarriage.marry_cfg.success_gain_title[k]
                    };
                    this.mTitleSheet.Add(titleItem);
                }
            }
            // Both the deal and force cost lists must be present before either divorce list is
            // rebuilt.
            if (pBConfigMarriage.divorce_condition_cfg == null || pBConfigMarriage.divorce_condition_cfg.deal_cost_list == null || pBConfigMarriage.divorce_condition_cfg.force_cost_list == null || pBConfigMarriage.divorce_condition_cfg.deal_cost_list.price == null || pBConfigMarriage.divorce_condition_cfg.force_cost_list.price == null)
            {
                return;
            }
            if (this.mDealDivorceList == null)
            {
                this.mDealDivorceList = new List<MarryItem>();
            }
            this.mDealDivorceList.Clear();
            for (int i = 0; i < pBConfigMarriage.divorce_condition_cfg.deal_cost_list.price.Count; i++)
            {
                if (pBConfigMarriage.divorce_condition_cfg.deal_cost_list.price[i] != null)
                {
                    MarryItem info = new MarryItem
                    {
                        mSheetName = pBConfigMarriage.divorce_condition_cfg.deal_cost_list.price[i].sheet_name,
                        mCount = pBConfigMarriage.divorce_condition_cfg.deal_cost_list.price[i].count
                    };
                    this.mDealDivorceList.Add(info);
                }
            }
            if (this.mForceDivorceList == null)
            {
                this.mForceDivorceList = new List<MarryItem>();
            }
            this.mForceDivorceList.Clear();
            for (int i = 0; i < pBConfigMarriage.divorce_condition_cfg.force_cost_list.price.Count; i++)
            {
                if (pBConfigMarriage.divorce_condition_cfg.force_cost_list.price[i] != null)
                {
                    MarryItem forceItem = new MarryItem
                    {
                        mSheetName = pBConfigMarriage.divorce_condition_cfg.force_cost_list.price[i].sheet_name,
                        mCount = pBConfigMarriage.divorce_condition_cfg.force_cost_list.price[i].count
                    };
                    this.mForceDivorceList.Add(forceItem);
                }
            }
            // Assigned as is and may be null; every wedding cost getter checks for null first.
            this.pbConfigWed = pBConfigMarriage.wedding_cfg;
        }

        /// <summary>
        /// Must run before the config is loaded, since LoadMarryConfig is only reached through the
        /// loader registration made here; it also routes GEMarryInviteEvent to OnQuickJoinTeamNew.
        /// </summary>
        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCMarryConfig, "marriage_config", new ConfigLoaderManager.LoadDelegate(this.LoadMarryConfig), null);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMarryInviteEvent, new ClientEventManager.VoidDelegate(this.OnQuickJoinTeamNew));
        }

        /// <summary>
        /// Stores the invite's dungeon, camp and couple names, then asks the player to attend;
        /// accepting calls OnEnterDungeon with the stored dungeon and camp, and declining sends
        /// nothing. A newer invite overwrites these fields, so a still-open older dialog enters the
        /// newer dungeon.
        /// </summary>
        public void InviteMarryNotice(PBMsgEnterWeddingDungeonDialogNotice response)
        {
            if (response != null)
            {
                this.mCampId = response.camp_id;
                this.mDungeonId = response.instance_num;
                this.mInviteHusband = response.husband;
                this.mInviteWife = response.wife;
                this.mInviteHusbandCamp = response.husband_camp;
                this.mInviteWifeCamp = response.wife_camp;
                string msg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("weddingInvite"), this.mInviteHusband, this.mInviteWife);
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(msg, new VoidDelegate(this.OnEnterDungeon), null, TConsumeFunction.None);
            }
        }

        /// <summary>
        /// True when charId matches any non-null member of the partner list, which can include the
        /// local player's own entry.
        /// </summary>
        public bool IsCouple(ulong charId)
        {
            if (this.mPaterInfoList == null)
            {
                return false;
            }
            for (int i = 0; i < this.mPaterInfoList.Count; i++)
            {
                if ((this.mPaterInfoList[i] != null) && FriendManager.IsShortIdEqual(charId, (ulong)this.mPaterInfoList[i].member_id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins every cost into one rich-text string: currency entries are formatted by consume
        /// type and quantity, and other entries are looked up as item sheets by id. It then sets
        /// the warning text and confirm callback on the shared AffrimManager before opening
        /// affirm_panel, so the panel shows these values.
        /// </summary>
        public void MarryMarchCost(PBMarriageMarchReadyResponse response)
        {
            if ((response != null) && (response.money_list != null) && (response.money_list.money != null))
            {
                string str = string.Empty;
                for (int i = 0; i < response.money_list.money.Count; i++)
                {
                    if (response.money_list.money[i] != null)
                    {
                        ItemSheet itemSheet;
                        if (response.money_list.money[i].type == PBCostType.enPBCostType_Curreny)
                        {
                            TConsumeType consumeType = (TConsumeType)response.money_list.money[i].consume_type;
                            int quantity = response.money_list.money[i].quantity;
                            str = str + ClientRTextSupport.GetPriceRichTextEx(consumeType, quantity, TSizeType.TST_30);
                            continue;
                        }
                        itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByID((uint)response.money_list.money[i].item_sheet) as ItemSheet;
                        str = str + ClientRTextSupport.GetPriceRichTextEx(itemSheet, response.money_list.money[i].quantity, false);
                    }
                }
                // Any march type other than normal is treated as the grand march, both in the
                // wording and in the request sent.
                if (response.march_type == PBMarriageMarchType.enMarchNormal)
                {
                    Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WedMarch"), str);
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = new VoidDelegate(this.OnMarchSure);
                }
                else
                {
                    Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WedMarchHigh"), str);
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = new VoidDelegate(this.OnMarchHighSure);
                }
                GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
            }
        }

        /// <summary>
        /// Guest entry path: uses the dungeon and camp stored by the last invite notice, with the
        /// final flag false.
        /// </summary>
        private void OnEnterDungeon()
        {
            T3MsgHandle.MsgDungeon.SendEnterWeddingDungeonRequest(this.mDungeonId, this.mCampId, false);
        }

        /// <summary>
        /// Confirm callback for the grand march dialog.
        /// </summary>
        private void OnMarchHighSure()
        {
            T3MsgHandle.MsgMarry.SendMarriageMarchRequest(PBMarriageMarchType.enMarchGrand);
        }

        private void OnMarchSure()
        {
            T3MsgHandle.MsgMarry.SendMarriageMarchRequest(PBMarriageMarchType.enMarchNormal);
        }

        /// <summary>
        /// Used for both the cancel button and the close action of the marriage-confirm dialog.
        /// </summary>
        private void OnMarryCancle()
        {
            T3MsgHandle.MsgMarry.SendMarryMemberCancelRequest();
        }

        private void OnMarrySure()
        {
            T3MsgHandle.MsgMarry.SendMarryMemberAckRequest();
        }

        /// <summary>
        /// Same request as OnEnterDungeon with the same stored dungeon and camp; only the final
        /// flag differs, here true.
        /// </summary>
        private void OnPaterEnterDungeon()
        {
            T3MsgHandle.MsgDungeon.SendEnterWeddingDungeonRequest(this.mDungeonId, this.mCampId, true);
        }

        /// <summary>
        /// Handles the invite game event: parameters 1 and 2 carry the dungeon id and camp id as
        /// strings. It sends the enter request directly and does not update mDungeonId or mCampId;
        /// any exception is only logged.
        /// </summary>
        private void OnQuickJoinTeamNew(ClientEvent eve)
        {
            try
            {
                string str = string.Empty;
                eve.GetParameterString(ref str, 1);
                uint dungeonId = 0;
                // If the text is not a valid number, TryParse sets dungeonId to 0, and that 0 is
                // sent; campId behaves the same.
                uint.TryParse(str, out dungeonId);
                string s = string.Empty;
                eve.GetParameterString(ref s, 2);
                int campId = 0;
                int.TryParse(s, out campId);
                T3MsgHandle.MsgDungeon.SendEnterWeddingDungeonRequest(dungeonId, campId, false);
            }
            catch (Exception exception)
            {
                Debug.LogError(exception.Message);
            }
        }

        /// <summary>
        /// Shows the wedding creator's name; accepting goes through OnPaterEnterDungeon, which
        /// reuses mDungeonId and mCampId from the last invite notice.
        /// </summary>
        public void OnPaterEnter(PBMsgCreateWeddingDungeonNotice response)
        {
            if (response != null)
            {
                string msg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("wedDrawSure"), response.creater_name);
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(msg, new VoidDelegate(this.OnPaterEnterDungeon), null, TConsumeFunction.None);
            }
        }

        /// <summary>
        /// Plays the common cutscene with id 1; actor assignment is done separately in
        /// ReplaceMarryEntity.
        /// </summary>
        public void PlayMarryCinema()
        {
            Singleton<CCinemaManager>.GetInstance().PlayCutscene(ECutsceneType.eCT_Common, 1, null, null);
        }

        /// <summary>
        /// Casts the wedding cutscene. The husband's cinema object becomes the main actor, or null
        /// if he is not loaded. The wife's object plus every other visible player are passed as a
        /// group, with the others split into male and female lists. Players of any other sex value
        /// are left out. The couple ids must already be set by SetMarryDungeonInfo.
        /// </summary>
        public void ReplaceMarryEntity(CCutsceneData cutsceneData)
        {
            if (cutsceneData != null)
            {
                Transform husbandTransform = null;
                Transform wifeTransform = null;
                List<Transform> groupactor = new List<Transform>();
                List<Transform> femaleActors = new List<Transform>();
                PlayerEntity husbandEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID(this.mHusbandEntityId) as PlayerEntity;
                if (husbandEntity != null)
                {
                    husbandTransform = husbandEntity.GetCinemaObj();
                }
                // Called even when the husband was not found, so the cutscene receives a null
                // actor in that case.
                cutsceneData.SetActor(husbandTransform);
                PlayerEntity wifeEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID(this.mWifeEntityId) as PlayerEntity;
                if (wifeEntity != null)
                {
                    wifeTransform = wifeEntity.GetCinemaObj();
                }
                EntityCL[] entityList = Singleton<EntityManager>.GetInstance().entityList;
                if (entityList != null)
                {
                    for (int i = 0; i < entityList.Length; i++)
                    {
                        // The couple is excluded by exact id equality, unlike the IsShortIdEqual
                        // checks used elsewhere in this class; hidden entities are skipped.
                        if (((entityList[i] != null) && (entityList[i].mEntityID != this.mHusbandEntityId)) && ((entityList[i].mEntityID != this.mWifeEntityId) && !entityList[i].IsHided))
                        {
                            PlayerEntity player = entityList[i] as PlayerEntity;
                            if (player != null)
                            {
                                Transform cinemaObj = player.GetCinemaObj();
                                if (cinemaObj != null)
                                {
                                    ESex mPlayerSex = player.mPlayerSex;
                                    if (mPlayerSex == ESex.Male)
                                    {
                                        groupactor.Add(cinemaObj);
                                    }
                                    else if (mPlayerSex == ESex.Female)
                                    {
                                        femaleActors.Add(cinemaObj);
                                    }
                                }
                            }
                        }
                    }
                }
                cutsceneData.SetActorGroup(wifeTransform, groupactor, femaleActors);
            }
        }

        /// <summary>
        /// Copies guest counts, names, camps, instance number and full couple ids from the notice.
        /// It marks the couple's loaded player entities as always shown, then raises
        /// GERefreshGuestNum so listeners can reread these fields.
        /// </summary>
        public void SetMarryDungeonInfo(PBMsgWeddingDungeonInfoNotice response)
        {
            if (response != null)
            {
                this.mCurPlayerNum = response.now_guest_num;
                this.mMaxPlayerNum = response.max_guest_num;
                this.mHusband = response.husband_name;
                this.mWife = response.wife_name;
                this.mHusbandCamp = response.husband_camp;
                this.mWifeCamp = response.wife_camp;
                this.mCoupleDungeonId = response.instance_num;
                // Full ids arrive unsigned and are stored as long to match EntityManager's lookup
                // and the mEntityID comparisons.
                this.mHusbandEntityId = (long) response.husband_full_id;
                this.mWifeEntityId = (long) response.wife_full_id;
                PlayerEntity husbandEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID(this.mHusbandEntityId) as PlayerEntity;
                if (husbandEntity != null)
                {
                    husbandEntity.IsAwalysShow = true;
                }
                PlayerEntity wifeEntity = Singleton<EntityManager>.GetInstance().GetEntityByEntityID(this.mWifeEntityId) as PlayerEntity;
                if (wifeEntity != null)
                {
                    wifeEntity.IsAwalysShow = true;
                }
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuestNum);
            }
        }

        public void UpdataMarryInfo(PBMsgMarriageInfoNotice response)
        {
            if (response != null)
            {
                // Any positive is_marriage value means married.
                this.IsMarriage = response.is_marriage > 0;
                if (response.marriage_info != null)
                {
                    this.MarriageTime = response.marriage_info.marriage_time;
                    this.mPaterInfoList = response.marriage_info.marriage_member;
                }
                else
                {
                    this.MarriageTime = 0;
                    this.mPaterInfoList = null;
                }
                // Raised whether or not marriage info was present, so listeners refresh in both
                // cases.
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdataMarriageInfo);
            }
        }

        /// <summary>
        /// Divorce-agreement prompt: confirming sends the member ack, and both cancelling and
        /// closing the panel send the cancel request, so dismissing counts as refusal.
        /// </summary>
        public void WaitDivorceDealLeaderAckNotice(PBMarryParterInfo player_name)
        {
            if (player_name != null)
            {
                Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("divorceApply"), player_name.parter_name);
                Singleton<AffrimManager>.GetInstance().OnAffirmed = new VoidDelegate(this.OnDivorceSure);
                Singleton<AffrimManager>.GetInstance().OnCanceled = new VoidDelegate(this.OnDivorceCancle);
                Singleton<AffrimManager>.GetInstance().OnClosed = new VoidDelegate(this.OnDivorceCancle);
                GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
            }
        }

        private void OnDivorceCancle()
        {
            T3MsgHandle.MsgMarry.SendDivorceDealMemberCancelRequest();
        }

        private void OnDivorceSure()
        {
            T3MsgHandle.MsgMarry.SendDivorceDealMemberAckRequest();
        }

        /// <summary>
        /// Nothing is shown unless client settings exist, because the dialog's timeout comes from
        /// MarrySureTime. Close and cancel both send the marry cancel request.
        /// </summary>
        public void WaitLeaderAckNotice(PBMarryParterInfo player_name)
        {
            if ((player_name != null) && (xyjClient.Setting != null))
            {
                string msg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("marryApply"), player_name.parter_name);
                Singleton<AffrimManager>.GetInstance().OnClosed = new VoidDelegate(this.OnMarryCancle);
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindowTime(msg, new VoidDelegate(this.OnMarrySure), new VoidDelegate(this.OnMarryCancle), xyjClient.Setting.MarrySureTime);
            }
        }

        /// <summary>
        /// Returns 0 when no wedding config has been loaded, which a caller cannot tell apart from
        /// a configured price of 0.
        /// </summary>
        public int GetWeddingCost()
        {
            if (this.pbConfigWed == null)
            {
                return 0;
            }
            return this.pbConfigWed.wedding_create_price;
        }

        public int GetAddWedingNumCost()
        {
            if (this.pbConfigWed == null)
            {
                return 0;
            }
            return this.pbConfigWed.wedding_buy_ticket_price;
        }

        public int GetCandyCost()
        {
            if (this.pbConfigWed == null)
            {
                return 0;
            }
            return this.pbConfigWed.candy_price;
        }

        /// <summary>
        /// Uses the draw type's enum value as an index into wedding_draw, and also requires the
        /// entry at that index to carry the same draw_type, so the config list must be ordered by
        /// type. Example: type value 2 reads wedding_draw[2] and returns its price only if its
        /// draw_type is 2. It returns 0 for an out-of-range index, a null entry or a mismatch.
        /// </summary>
        public int GetWedDrawCost(PBWeddingDrawType type)
        {
            if (((this.pbConfigWed == null) || (this.pbConfigWed.wedding_draw == null)) || (((int) type) >= this.pbConfigWed.wedding_draw.Count))
            {
                return 0;
            }
            if (this.pbConfigWed.wedding_draw[(int) type] == null)
            {
                return 0;
            }
            if (this.pbConfigWed.wedding_draw[(int) type].draw_type != ((int) type))
            {
                return 0;
            }
            return this.pbConfigWed.wedding_draw[(int) type].draw_price;
        }

        /// <summary>
        /// One config entry: an item or title sheet name with a count; title entries leave the
        /// count at 0.
        /// </summary>
        public class MarryItem
        {
            public int mCount;
            public string mSheetName = string.Empty;
        }
    }
}
