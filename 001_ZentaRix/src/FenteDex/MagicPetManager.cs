/*
 * Client-side state for magic pets: a config parsed from XML, the server's pet list, the battle
 * team pages, and experience maths for gift levels read from sheets. Init registers
 * LoadMagicPetCfg with the config loader, and server responses then replace the pet list and team
 * pages by reference. Most updates raise a ClientEventManager event so UI can refresh.
 * GetUpBattleMagicList and GetAllSkillList rebuild reused buffers that the matching Temp getters
 * return without rebuilding. The gift-level methods return null or 0 until curMagicPetSheet is
 * set, and the experience methods also until mCurMagicPet is set.
 */
using System;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using UnityEngine;
using T3Sheets;
using Common;
using Assets.Scripts.Logic.Utility;

namespace FenteDex
{
    public class MagicPetManager: Singleton<MagicPetManager>
    {
        #region Private
        /// <summary>
        /// Set from the info response or SetBattleMagicPetId, and reset to 0 by Clear.
        /// </summary>
        private int            BattleMagicPetId = 0;
        /// <summary>
        /// Effect id and name come from the info and apply responses; Clear leaves both untouched.
        /// </summary>
        private int            m_MagicPetEffectId = 0;
        private string          m_MagicPetEffectName;
        /// <summary>
        /// GetMagicTypeStr casts a uint to this enum; 0 and any value above 3 fall to its default
        /// branch.
        /// </summary>
        private enum          MagicPetType
        {
            enUnKown    = 0,
            enAttack    = 1,
            enDefense   = 2,
            enSupport   = 3,
            
        };
        /// <summary>
        /// Holds the response's own list object, so ActiveMagicPet, SortList and the up-or-break
        /// handler change that object in place.
        /// </summary>
        private List<PBMagicPetItem>         mActiveMagicList        = null;
        /// <summary>
        /// Team pages, each with a team_list; SetMagicPetTeam replaces this only when the notice
        /// carries a non-null list.
        /// </summary>
        private List<PBMagicPetTeamPage>     mBattleMagicList        = null;

        /// <summary>
        /// Reused buffer: each GetUpBattleMagicList call clears and refills it, so callers holding
        /// the returned list see it change.
        /// </summary>
        private List<PBMagicPetItem>          mUpBattleList            = null;
        /// <summary>
        /// Pet used by both GetLvUpNeedExp overloads; the up-or-break handler replaces it when the
        /// response id matches a listed pet.
        /// </summary>
        public  PBMagicPetItem                mCurMagicPet             = null;
        public  PBMagicPetCfg                 mPBMagicPetCfg           = null;

        private List<TProDataItem>            mAllProDataList          = null;
        public  int                           mTotalScore;
        /// <summary>
        /// Reused buffer filled by GetAllSkillList; GetAllSkillListTemp returns whatever the last
        /// call left.
        /// </summary>
        private List<PBMagicPetSkillItem>     mAllSkilllist            = null;
        public  int                           GridSlot                 = 0;
        public  bool                          IsUnLockMagicPet         = false;

        /// <summary>
        /// Supplies the names of the stride and level-up sheets; while it is null, every gift-level
        /// lookup returns null or 0.
        /// </summary>
        private MagicPetSheet _curMagicPetSheet = null;

        /// <summary>
        /// Clear resets it to false.
        /// </summary>
        public bool mIsCreateAtMagicPetUI = false;

        #endregion

        #region Property
        public int MagicPetEffectId
        {
            get { return m_MagicPetEffectId; }
        }
        public string MagicPetEffectName
        {
            get { return m_MagicPetEffectName; }
        }
        public MagicPetSheet curMagicPetSheet
        {
            get { return _curMagicPetSheet; }
            set
            {
                _curMagicPetSheet = value;
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Must run before config loading so that the loader later calls LoadMagicPetCfg with the
        /// magic_pet_conf XML text.
        /// </summary>
        public void Init()
        {
            ConfigLoaderManager mgr = Singleton<ConfigLoaderManager>.GetInstance();
            mgr.AddLoadConfigFunction(EConfigID.eMagicPetConfig, "magic_pet_conf", this.LoadMagicPetCfg, null);
        }

        /// <summary>
        /// Lists are emptied in place rather than set to null. Lists obtained earlier through the
        /// getters therefore also become empty, and so does the response object stored in
        /// mActiveMagicList. The config and the effect id and name are kept.
        /// </summary>
        public void Clear()
        {
            BattleMagicPetId = 0;
            mCurMagicPet = null;
            GridSlot = 0;
            mTotalScore = 0;
            IsUnLockMagicPet = false;
            if (mActiveMagicList != null)
            {
                mActiveMagicList.Clear();
            }
            if (mBattleMagicList != null)
            {
                mBattleMagicList.Clear();
            }
            if (mUpBattleList != null)
            {
                mUpBattleList.Clear();
            }
            if (mAllSkilllist != null)
            {
                mAllSkilllist.Clear();
            }
            if (mAllProDataList != null)
            {
                mAllProDataList.Clear();
            }

            mIsCreateAtMagicPetUI = false;
        }

        /// <summary>
        /// A parse failure is only logged, and mPBMagicPetCfg keeps its previous value (null if no
        /// load has succeeded).
        /// </summary>
        private void LoadMagicPetCfg(string xmlText)
        {
            try
            {
                mPBMagicPetCfg = GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBMagicPetCfg>(xmlText);
            }
            catch (Exception ex)
            {
                Debug.LogWarning(ex.Message);
            }
        }

		/// <summary>
		/// False when the config is missing, the index is out of range or the page entry is null;
		/// otherwise true when is_open &gt; 0.
		/// </summary>
		public bool IsOpenGird(int index)
		{
            if (mPBMagicPetCfg == null || mPBMagicPetCfg.formation_page == null)
            {
                return false;
            }

            if (index >= 0 && index < mPBMagicPetCfg.formation_page.Count && mPBMagicPetCfg.formation_page[index] != null)
                {
                return mPBMagicPetCfg.formation_page[index].is_open > 0 ? true : false;
                }
            return false;
		}

        /// <summary>
        /// The loops only match at i == index and j == subindex, so this acts as a bounds-checked
        /// lookup: (1, 2) returns formation_page[1].formation_slot[2]. A null page, slot list or
        /// slot gives null.
        /// </summary>
        public PBMagicPetFormationSlot GetGirdStatus(int index, int subindex)
        {
            if (mPBMagicPetCfg == null || mPBMagicPetCfg.formation_page == null)
            {
                return null;
            }
            
            for (int i = 0; i < mPBMagicPetCfg.formation_page.Count; i++ )
            {
                if (mPBMagicPetCfg.formation_page[i] == null || mPBMagicPetCfg.formation_page[i].formation_slot == null)
                {
					continue;
				}
                if (index == i)
                {
                    for (int j = 0; j < mPBMagicPetCfg.formation_page[i].formation_slot.Count; j++)
                    {
                        if (mPBMagicPetCfg.formation_page[i].formation_slot[j] == null)
                        {
                            continue;
                        }
                        if (subindex == j)
                        {
                            return mPBMagicPetCfg.formation_page[i].formation_slot[j];
                        }
                    }
                }
            }
            return null;
        }
        #region Server Response
        /// <summary>
        /// Only the battle id, effect data and pet list are replaced; team pages and config stay as
        /// they were.
        /// </summary>
        public void OnMagicPetInfo(PBMsgMagicPetInfoResponse response)
        {
            if(response == null)
                return;
            BattleMagicPetId = response.battle_magic_pet_id;
            m_MagicPetEffectId = response.gift_magic_pet_id;
            m_MagicPetEffectName = response.gift_effect_name;
            mActiveMagicList = response.magic_pet_list;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetList);
        }
        #endregion
        #region Magic Pet List
        public List<PBMagicPetItem> GetMagicAllList()
        {
            return mActiveMagicList;
        }

        /// <summary>
        /// Positional lookup; indexes outside 0..Count-1 give null.
        /// </summary>
        public PBMagicPetItem GetMagicInfoByIndex(int index)
        {
            if (mActiveMagicList == null)
            {
                return null;
            }
            if (index >=0 && index < mActiveMagicList.Count)
            {
                return mActiveMagicList[index];
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry with a matching id, skipping nulls; null when there is no list
        /// or no match.
        /// </summary>
        public PBMagicPetItem GetMagicInfoById(int Id)
        {
            if (mActiveMagicList == null)
            {
                return null;
            }
            for (int i = 0; i < mActiveMagicList.Count;i++ )
            {
                if (mActiveMagicList[i] == null)
                {
                    continue;
                }
                if (mActiveMagicList[i].id == Id)
                {
                    return mActiveMagicList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps unlocked pets that appear on no team page, in list order. IsOnBattle scans every
        /// page for each pet. Returns null, and leaves the buffer untouched, while no pet list has
        /// arrived.
        /// </summary>
        public List<PBMagicPetItem> GetUpBattleMagicList()
        {
            if (mActiveMagicList == null)
            {
                return null;
            }
            if (mUpBattleList == null)
            {
                mUpBattleList = new List<PBMagicPetItem>();
            }
            mUpBattleList.Clear();
            for (int i = 0; i < mActiveMagicList.Count;i++ )
            {
                if (mActiveMagicList[i] == null || !mActiveMagicList[i].is_unlock || IsOnBattle(mActiveMagicList[i].id))
                {
                    continue;
                }
                mUpBattleList.Add(mActiveMagicList[i]);
            }
            return mUpBattleList;
        }

        /// <summary>
        /// True if any non-null team slot on any page holds this pet id; false before team pages
        /// arrive.
        /// </summary>
        public bool IsOnBattle(int ID)
        {
            if (mBattleMagicList == null)
            {
                return false;
            }
            for (int i = 0; i < mBattleMagicList.Count;i++ )
            {
                if (mBattleMagicList[i] == null || mBattleMagicList[i].team_list == null)
                {
                    continue;
                }
                for (int j = 0; j < mBattleMagicList[i].team_list.Count; j++ )
                {
                    if (mBattleMagicList[i].team_list[j] == null)
                    {
                        continue;
                    }
                    if (mBattleMagicList[i].team_list[j].magic_pet_id == ID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// May be null if GetUpBattleMagicList has never built the buffer.
        /// </summary>
        public List<PBMagicPetItem> GetUpBattleMagicListTemp()
        {
            return mUpBattleList;
        }
        #endregion

        #region Battle Magic Pet
        public List<PBMagicPetTeamPage> GetBattleMagicPageList()
        {
            return mBattleMagicList;
        }

        /// <summary>
        /// Returns the page's own team_list, not a copy; null for an out-of-range index or a null
        /// page.
        /// </summary>
        public List<PBMagicPetTeam> GetBattleMagicList(int index)
        {
            if (mBattleMagicList == null)
            {
                return null;
            }
            if (index >= 0 && index < mBattleMagicList.Count && mBattleMagicList[index] != null)
            {
                return mBattleMagicList[index].team_list;
            }
            return null;
        }

        public int GetBattleMagicPetId()
        {
            return BattleMagicPetId;
        }
        
        /// <summary>
        /// Changes local state and raises GEMagicPetInfoList without sending anything to the
        /// server.
        /// </summary>
        public void SetBattleMagicPetId(int id)
        {
            BattleMagicPetId = id;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetInfoList);
        }

        /// <summary>
        /// Replaces the first entry with the same id. If none matches, the list is unchanged but
        /// the event is still raised.
        /// </summary>
        public void ActiveMagicPet(PBMagicPetItem node)
        {
            if (node == null || mActiveMagicList == null)
            {
                return;
            }
            for (int i = 0; i < mActiveMagicList.Count; i++ )
            {
                if (mActiveMagicList[i] == null)
                {
                    continue;
                }
                if (mActiveMagicList[i].id == node.id)
                {
                    mActiveMagicList[i] = node;
                    break;
                }
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetInfoList);
        }


        /// <summary>
        /// Interleaves the two lists by position: generic [g0,g1,g2] and talent [t0] give
        /// g0,t0,g1,g2. If either list is null, the cleared buffer comes back empty. A null node or
        /// skill_list returns null and leaves the buffer unchanged.
        /// </summary>
        public List<PBMagicPetSkillItem> GetAllSkillList(PBMagicPetItem node)
        {
            if (node == null || node.skill_list == null)
            {
                return null;
            }
            if (mAllSkilllist == null)
            {
                mAllSkilllist = new List<PBMagicPetSkillItem>();
			}
            mAllSkilllist.Clear();
            if (node.skill_list.generic_skill_list != null && node.skill_list.talent_skill_list != null)
            {
                int genericSkillNum = node.skill_list.generic_skill_list.Count;
                int talentSkillNum = node.skill_list.talent_skill_list.Count;
                int MaxNum = (talentSkillNum > genericSkillNum) ? talentSkillNum : genericSkillNum;
                for (int i = 0; i < MaxNum; i++)
                {
                    if (i < genericSkillNum)
                    {
                        mAllSkilllist.Add(node.skill_list.generic_skill_list[i]);
                    }
                    if (i < talentSkillNum)
                    {
                        mAllSkilllist.Add(node.skill_list.talent_skill_list[i]);
                    }
                }
            }
            return mAllSkilllist;
        }

        public List<PBMagicPetSkillItem> GetAllSkillListTemp()
        {
            return mAllSkilllist;
        }

        /// <summary>
        /// Maps 1, 2 and 3 to localized attack, defense and assist strings; 0 and every other value
        /// return the attack string.
        /// </summary>
        public string GetMagicTypeStr(uint type) 
        {
            switch ((MagicPetType)type)
            {
                case MagicPetType.enAttack:
                    {
                        return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Attack");
                    }

                case MagicPetType.enDefense:
                    {
                        return T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_defense");
                    }

                case MagicPetType.enSupport:
                    {
                        return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Assist");
                    }
                default:
                    {
                        return T3StringManager.StringManagerParser.instance().GetStaticStringVal("Attack");
                    }
                    
            }
        }

        /// <summary>
        /// A null list in the notice keeps the old data, but total_score is always overwritten. The
        /// event is raised before the select panel is closed.
        /// </summary>
        public void SetMagicPetTeam(PBMsgMagicPetTeamSlotChangeNotice response)
        {
            if (response == null)
            {
                return;
            }
            if (response.team_page_list != null)
            {
                mBattleMagicList = response.team_page_list;
            }
            if (response.proData_list != null)
            {
                mAllProDataList = response.proData_list;
            }
            this.mTotalScore = response.total_score;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetTeamList);
            GameUIManager.instance.CloseWindowToRollback("magicpet_select_panel");
        }

        public List<TProDataItem> GetAllProDataList()
        {
            return mAllProDataList;
        }

        /// <summary>
        /// Returns the sheet_name of the first idpairs entry with this ID; string.Empty when there
        /// is no config or no match.
        /// </summary>
        public string GetMagicPetSheetNameById(int id)
        {
            if (mPBMagicPetCfg == null || mPBMagicPetCfg.idpairs == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < mPBMagicPetCfg.idpairs.Count; i++ )
            {
                if (mPBMagicPetCfg.idpairs[i] == null)
                {
                    continue;
                }
                if (mPBMagicPetCfg.idpairs[i].ID == id)
                {
                    return mPBMagicPetCfg.idpairs[i].sheet_name;
                }
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Rebuilds the same list object: unlocked pets by battle_score descending, then locked
        /// pets by battle_score ascending. Unlocked 10,30 and locked 20,5 end as 30,10,5,20. Null
        /// entries are dropped. List.Sort is unstable, so pets with equal scores may swap order.
        /// </summary>
        public void SortList()
        {
            if (mActiveMagicList == null)
            {
                return;
            }
            List<PBMagicPetItem> tmplist = new List<PBMagicPetItem>();
            List<PBMagicPetItem> tmplist1 = new List<PBMagicPetItem>();
            for (int i = 0; i < mActiveMagicList.Count; i++)
            {
                if (mActiveMagicList[i] == null)
                {
                    continue;
                }
                if (mActiveMagicList[i].is_unlock)
                {
                    tmplist.Add(mActiveMagicList[i]);
                }

                if (!mActiveMagicList[i].is_unlock)
                {
                    tmplist1.Add(mActiveMagicList[i]);
                }
            }
            tmplist.Sort(ComparerA);
            tmplist1.Sort(ComparerU);
            mActiveMagicList.Clear();
            mActiveMagicList.AddRange(tmplist);
            mActiveMagicList.AddRange(tmplist1);
            tmplist.Clear();
            tmplist1.Clear();
        }

        /// <summary>
        /// Convert.ToInt16 turns is_unlock into 1 or 0, so unlocked pets sort first; ties go by
        /// battle_score descending. A null on either side compares equal.
        /// </summary>
        public static int Comparer(PBMagicPetItem x, PBMagicPetItem y)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            int tkey1 = Convert.ToInt16(x.is_unlock);
            int tkey2 = Convert.ToInt16(y.is_unlock);
            if (tkey1 < tkey2)
            {
                return 1;
            }
            if (tkey1 > tkey2)
            {
                return -1;
            }
            if (x.battle_score > y.battle_score)
            {
                return -1;
            }
            if (x.battle_score < y.battle_score)
            {
                return 1;
            }
			return 0;
        }

        /// <summary>
        /// Orders by battle_score descending; SortList uses it for unlocked pets.
        /// </summary>
        public static int ComparerA(PBMagicPetItem x, PBMagicPetItem y)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            if (x.battle_score > y.battle_score)
            {
                return -1;
            }
            if (x.battle_score < y.battle_score)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Orders by battle_score ascending; SortList uses it for locked pets.
        /// </summary>
        public static int ComparerU(PBMagicPetItem x, PBMagicPetItem y)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            if (x.battle_score > y.battle_score)
            {
                return 1;
            }
            if (x.battle_score < y.battle_score)
            {
                return -1;
            }
            return 0;
        }

		/// <summary>
		/// Returns the stride entry whose Level equals giftlv exactly, or null if none matches or
		/// no sheet is available.
		/// </summary>
		public DfnMagicPetGiftStrideLevel GetMagicPetGiftStrideLevelItem(int giftlv)
		{
			MagicPetGiftStrideSheet gmagicePetGiftLevelUpTalbe = GetMagicPetGiftStrideSheet();
			if (gmagicePetGiftLevelUpTalbe == null)
			{
				return null;
			}
			DfnMagicPetGiftStrideLevel[] GiftStageLevelArr = gmagicePetGiftLevelUpTalbe.GetMagicPetGiftStrideLevel();
			if (GiftStageLevelArr == null)
			{
				return null;
			}
			for (int i = 0; i < GiftStageLevelArr.Length;i++ )
			{
				DfnMagicPetGiftStrideLevel item = GiftStageLevelArr[i];
				if (item == null)
				{
					continue;
				}
				if (item.Level == giftlv)
				{
					return item;
				}
			}
			return null;
		}

        /// <summary>
        /// Returns the Level of the first entry, in array order, whose Level is at least giftlv.
        /// With stride levels 10,20,30, giftlv 15 gives 20 and giftlv 20 gives 20. It returns 0
        /// when there is no match or no sheet, and the item overload of GetLvUpNeedExp reads 0 as
        /// no break cap.
        /// </summary>
        public int GetNextBreakLv(int giftlv)
        {
            MagicPetGiftStrideSheet gmagicePetGiftLevelUpTalbe = GetMagicPetGiftStrideSheet();
            if (gmagicePetGiftLevelUpTalbe == null)
            {
                return 0;
            }
            DfnMagicPetGiftStrideLevel[] GiftStageLevelArr = gmagicePetGiftLevelUpTalbe.GetMagicPetGiftStrideLevel();
            if (GiftStageLevelArr == null)
            {
                return 0;
            }
            for (int i = 0; i < GiftStageLevelArr.Length; i++)
            {
                DfnMagicPetGiftStrideLevel item = GiftStageLevelArr[i];
                if (item == null)
                {
                    continue;
                }
                if (item.Level >= giftlv)
                {
                    return item.Level;
                }
            }
            return 0;
        }

		/// <summary>
		/// The as-cast yields null when the named sheet is missing or has a different type.
		/// </summary>
		public MagicPetGiftStrideSheet GetMagicPetGiftStrideSheet()
		{
			if (curMagicPetSheet == null)
			{
				return null;
			}
			MagicPetGiftStrideSheet gmagicePetGiftLevelUpTalbe = Singleton<SheetManager>.GetInstance().GetSheetByName(curMagicPetSheet.GetMagicPetGiftStrideName()) as MagicPetGiftStrideSheet;
			return gmagicePetGiftLevelUpTalbe;
		}

        /// <summary>
        /// Positional access into the stride array; out-of-range indexes give null.
        /// </summary>
        public DfnMagicPetGiftStrideLevel GetDfnMagicPetGiftStrideLevelByIndex(int index)
        {
			MagicPetGiftStrideSheet gmagicePetGiftLevelUpTalbe = GetMagicPetGiftStrideSheet();
			if (gmagicePetGiftLevelUpTalbe == null)
			{
				return null;
			}
			DfnMagicPetGiftStrideLevel[] GiftStageLevelArr = gmagicePetGiftLevelUpTalbe.GetMagicPetGiftStrideLevel();
			if (GiftStageLevelArr == null)
			{
				return null;
			}
			if (index < 0 || index >= GiftStageLevelArr.Length)
			{
				return null;
			}
			return GiftStageLevelArr[index];
        }

		/// <summary>
		/// True only when giftlv is a stride level and the pet's experience within that level has
		/// reached the amount the level needs.
		/// </summary>
		public bool IsOnTheBreakPoint(int giftlv)
		{
			bool BreakLvSheetItem = (GetMagicPetGiftStrideLevelItem(giftlv) == null) ? false : true;
			bool IsAchieveExpBreakLv = IsAchieveNeedExp(giftlv);
			return BreakLvSheetItem && IsAchieveExpBreakLv;
		}

		/// <summary>
		/// When the sheet, pet or level is missing, both values come back 0, so this returns true.
		/// </summary>
		private bool IsAchieveNeedExp(int giftlv)
		{
			int CurExp = 0;
			int NeedExp = GetLvUpNeedExp(giftlv, out CurExp);
			return (CurExp >= NeedExp) ? true : false;
		}

		/// <summary>
		/// Treats gift_exp as total experience. It subtracts the ExpLenth of every entry before
		/// giftlv's entry, in array order. With lengths 100, 200 and 300 for levels 1 to 3 and
		/// gift_exp 350, giftlv 3 gives CurExp 50 and returns 300. An unknown level gives 0 and 0.
		/// </summary>
		public int GetLvUpNeedExp(int giftlv, out int CurExp)
		{
			if (curMagicPetSheet == null || mCurMagicPet == null)
			{
				CurExp = 0;
				return 0;
			}
			MagicPetGiftLevelUpTableSheet gmagicePetGiftLevelUpTalbe = Singleton<SheetManager>.GetInstance().GetSheetByName(curMagicPetSheet.GetMagicPetGiftLevelUpTableName()) as MagicPetGiftLevelUpTableSheet;
			if (gmagicePetGiftLevelUpTalbe == null)
			{
				CurExp = 0;
				return 0;
			}
			DfnMagicPetGiftLevelUpTable[] LvUpNeedExp = gmagicePetGiftLevelUpTalbe.GetMagicPetGiftLevelUpTable();
			if (LvUpNeedExp == null)
			{
				CurExp = 0;
				return 0;
			}
			int AllExp = mCurMagicPet.gift_exp;
			int CalExp = 0;
			for (int i = 0; i < LvUpNeedExp.Length; i++)
			{
				DfnMagicPetGiftLevelUpTable item = LvUpNeedExp[i];
				if (item == null)
				{
					continue;
				}
				if (item.Level == giftlv)
				{
					CurExp = AllExp - CalExp;
					return item.ExpLenth;
				}
				CalExp += item.ExpLenth;
			}
			CurExp = 0;
			return 0;
		}

		/// <summary>
		/// Projects the result of feeding count items worth MagicPetItem each: AddExp =
		/// MagicPetItem*count + gift_exp. It then walks the table, consuming whole levels until one
		/// does not fit. With lengths 100, 200 and 300, gift_exp 50, MagicPetItem 40 and count 5,
		/// AddExp is 250: level 1 fits, and level 2 returns 150 with MaxExp 200 and lv 2.
		/// </summary>
		public int GetLvUpNeedExp(out int MaxExp, out int lv, ItemSheet itemSheet, int count)
		{
			if (itemSheet == null || mCurMagicPet == null ||curMagicPetSheet == null)
			{
				MaxExp = 0;
                lv = 0;
				return 0;
			}
			MagicPetGiftLevelUpTableSheet gmagicePetGiftLevelUpTalbe = Singleton<SheetManager>.GetInstance().GetSheetByName(curMagicPetSheet.GetMagicPetGiftLevelUpTableName()) as MagicPetGiftLevelUpTableSheet;
			if (gmagicePetGiftLevelUpTalbe == null)
			{
				MaxExp = 0;
                lv = 0;
				return 0;
			}
			DfnMagicPetGiftLevelUpTable[] LvUpNeedExp = gmagicePetGiftLevelUpTalbe.GetMagicPetGiftLevelUpTable();
			if (LvUpNeedExp == null)
			{
				MaxExp = 0;
                lv = 0;
				return 0;
			}
		    // A nonzero result caps the projection at that break level.
		    int nextBreakLv = GetNextBreakLv(mCurMagicPet.gift_level);
		    int AddExp = itemSheet.MagicPetItem*count + mCurMagicPet.gift_exp;
		    int CalExp = 0;
            int Exp = mCurMagicPet.gift_exp;
			for (int i = 0; i < LvUpNeedExp.Length; i++)
			{
				DfnMagicPetGiftLevelUpTable item = LvUpNeedExp[i];
				if (item == null)
				{
					continue;
				}
                // Reaching the entry at nextBreakLv + 1 means every earlier level fit. The
                // previous entry is then returned with both the return value and MaxExp equal to
                // its length, so the bar shows as full at the break level. In the example,
                // nextBreakLv 1 returns 100, with lv 1.
                if (nextBreakLv != 0)
                {
                    if (nextBreakLv + 1 == item.Level)
                    {
                        if (i - 1 >= 0 && i - 1 < LvUpNeedExp.Length && LvUpNeedExp[i - 1] != null)
                        {
                            MaxExp = LvUpNeedExp[i - 1].ExpLenth;
                            lv = LvUpNeedExp[i - 1].Level;
                            return LvUpNeedExp[i - 1].ExpLenth;
                        }
                    }
                }
				// CalExp is the total experience needed to clear every level consumed so far.
				if (CalExp + item.ExpLenth <= AddExp)
				{
					CalExp += item.ExpLenth;
				}
				else
				{
                    MaxExp = item.ExpLenth;
                    lv = item.Level;
                    return AddExp - CalExp;
				}
				// Every level fit, so the last Level is reported with MaxExp 0 and a return of 0.
				if (i == (LvUpNeedExp.Length - 1))
				{
                    lv = item.Level;
                    MaxExp = 0;
					return 0;
				}
			}
            MaxExp = 0;
            lv = 0;
            return 0;
		}

        /// <summary>
        /// Returns gift_name for the first idgift entry whose effect_id matches; string.Empty
        /// otherwise.
        /// </summary>
        public string GetEffectById(int id)
        {
            if (mPBMagicPetCfg == null || mPBMagicPetCfg.idgift == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < mPBMagicPetCfg.idgift.Count;i++ )
            {
                PBMagicPetIdGift item = mPBMagicPetCfg.idgift[i];
                if (item == null)
                {
                    continue;
                }
                if (item.effect_id == id)
                {
                    return item.gift_name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the value of the first extra_pro_list entry with this func_type. A missing entry
        /// and a stored 0 both give 0.
        /// </summary>
        public int GetCurGiftValue(int type, PBMagicPetItem petitem)
        {
            if(petitem == null || petitem.extra_pro_list == null)
                return 0;
            for (int i = 0; i < petitem.extra_pro_list.Count;i++ )
            {
                PBMagicPetProItem item = petitem.extra_pro_list[i];
                if (item == null)
                {
                    continue;
                }
                if (item.func_type == type)
                {
                    return item.value;
                }
            }
            return 0;
        }

        /// <summary>
        /// An unknown pet id gives 0, the same result as a missing attribute.
        /// </summary>
        public int GetGiftValue(int type, int magicpetID)
        {
            PBMagicPetItem tPetItem = GetMagicInfoById(magicpetID);
            if (tPetItem == null)
            {
                return 0;
            }
            return GetCurGiftValue(type, tPetItem);
        }

        /// <summary>
        /// Each child is hidden before Destroy because Unity defers object destruction to the end
        /// of the frame. This removes the children from view at once. The grid is not repositioned
        /// here.
        /// </summary>
        public void DestroyGridChild(UIGrid grid)
        {
            if(null == grid)
            {
                return;
            }
            List<Transform> childList = grid.GetChildList();
            if(null != childList)
            {
                for (int i = 0; i < childList.Count;i++)
                {
                    childList[i].gameObject.SetActive(false);
                    GameObject.Destroy(childList[i].gameObject);
                }
            }
        }

        #region Requests
        /// <summary>
        /// Forwards to the pet message handler; local state changes only when
        /// OnMagicPetApplyResponse runs.
        /// </summary>
        public void SendMagicPetSurfaceApplyRequest(int petID, string effectname)
        {
            T3MsgHandle.MsgPet.SendMagicPetSurfaceApplyRequest(petID, effectname);
        }


		/// <summary>
		/// Forwards to the pet message handler; the result arrives through
		/// OnMagicPetUpOrBreakResponse.
		/// </summary>
		public void SendMagicPetUpOrBreakRequest(int flag, uint count, string sheetname, int petID)
		{
			T3MsgHandle.MsgPet.SendMagicPetUpOrBreakRequest(flag, count, sheetname, petID);
		}
        #endregion

        #region Response Processing
		/// <summary>
		/// Stores the applied effect, shows the localized success tip, then raises
		/// GEMagicPetSurfaceApply.
		/// </summary>
		public void OnMagicPetApplyResponse(PBMagicPetApplyResponse response)
		{
            if (response == null)
            {
                return;
            }
			m_MagicPetEffectId = response.gift_magic_pet_id;
			m_MagicPetEffectName = response.gift_effect_name;
			string strTips = Singleton<StrMgrEx>.GetInstance().GetStr("MagicPetGiftSurfaceApplySuccess");
			Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(strTips, string.Empty);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetSurfaceApply);
		}

		/// <summary>
		/// The matching entry and mCurMagicPet are both replaced with the response's pet. If no id
		/// matches, both stay as they were, but the two events are still raised.
		/// </summary>
		public void OnMagicPetUpOrBreakResponse(PBMagicPetUpOrBreakResponse response)
		{
			if (response == null || response.magic_pet == null)
			{
				return;
			}
			if (mActiveMagicList == null)
			{
				return;
			}
            for (int i = 0; i < mActiveMagicList.Count; i++)
            {
                PBMagicPetItem item = mActiveMagicList[i];
                if (item == null)
                {
                    continue;
                }
                if (item.id == response.magic_pet.id)
                {
                    mActiveMagicList[i] = response.magic_pet;
                    mCurMagicPet = response.magic_pet;
                    break;
                }
            }
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetUpOrBreak);
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetInfoList);

		}

        #endregion    
        #endregion

    }
}
