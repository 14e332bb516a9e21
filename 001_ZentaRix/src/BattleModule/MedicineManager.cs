/*
 * Drives automatic medicine use for the player and the pet. The config loader passes XML to
 * LoadMedicineConf, which parses it into Medicine_Cfg and builds one MedicineLogic per resolvable
 * entry, player entries first and then pet entries. HP and MP changes for the player and pet HP
 * events compare a ratio against AutoBattleManager thresholds and call UseMedicine. UseMedicine
 * picks the selected logic, checks cooldown, stock and money, then raises a GEUSEITEMEX event
 * carrying the item id and a buy flag. Server cooldown packets reach SetUseMedicineTime, whose
 * ready times IfMedicineReady and GetLeftPercent compare with Time.realtimeSinceStartup.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using System.Xml.Serialization;
using T3Sheets;
using UnityEngine;

namespace BattleModule
{
    public class MedicineManager : FenteDex.Singleton<MedicineManager>
    {
        private const float C_USE_MEDICINE_INTERVAL = 0.1f;

        /// <summary>
        /// Parsed configuration. It is null before a load, after Clear, or after a failed parse,
        /// and GetShopId returns 0 in all of those cases.
        /// </summary>
        private Medicine_Cfg mMedicineCfg;

        /// <summary>
        /// Holds player logics in player_medicine_index order followed by pet logics. Lookups
        /// depend on that order, and every accessor returns null or does nothing while the list is
        /// null.
        /// </summary>
        private List<MedicineLogic> mMedicineLogicList;

        /// <summary>
        /// Invoked only when SetUseMedicineTime starts a player cooldown. Add to it through
        /// RegisterPlayerStartCDCallBack so the same callback is not added twice.
        /// </summary>
        public MedicineManager.StartCDCallBack m_playerStartCDCallBack;
        /// <summary>
        /// Absolute realtimeSinceStartup value at which player medicine is ready again. The initial
        /// 0 means it is ready at once.
        /// </summary>
        private float m_PlayerUseMedicineTime = 0;
        private float m_PetUseMedicineTime = 0;
        /// <summary>
        /// Length in seconds of the last player cooldown. GetLeftPercent divides by it, so it is
        /// kept even when ClearUseMedicineTime resets the ready times.
        /// </summary>
        private float m_PlayerUseMedicineCDTime = 0;        
        private float m_PetUseMedicineCDTime = 0;

        /// <summary>
        /// Registers LoadMedicineConf as the load step and Clear as the unload step for the
        /// medicine config, then subscribes the event handlers.
        /// </summary>
        public void Init()
        {
            //加载药品配置表.
            FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCMedicine,
                "medicine", LoadMedicineConf, Clear);
                    
            // 监听物品数量变化，用于自动使用药品/卷轴.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                Common.GameEventID.enGEItemAdd, OnCountChanged);
            // Each handler is removed before it is added, so calling Init again does not leave two
            // subscriptions of one handler.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.enGEItemAdd, OnCountChanged);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                Common.GameEventID.enGEItemRemove, OnCountChanged);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.enGEItemRemove, OnCountChanged);

            // 监听宠物血量(自动吃药).
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                Common.GameEventID.GEBattlePetHPChanged, OnPetHpChanged);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.GEBattlePetHPChanged, OnPetHpChanged);
        }

        /// <summary>
        /// 使用药品.
        /// </summary>
        public void UseMedicine(EmMedicineType medicineType, bool bNeedBuy, bool bForceBuy = false)
        {
            // 当前使用药品.
            MedicineLogic medLogic = GetCurMedicineLogic(medicineType);
            // There is no logic when the config is not loaded, when the selected index is
            // negative, or when the index is past the entries of that type. In any of these cases
            // nothing is sent.
            if (medLogic == null)
            {
                return;
            }

            // CD 时间未到 or 背包内药品不足，不再检测自动购买.
            if (!bForceBuy && !FenteDex.Singleton<MedicineManager>.GetInstance().IfMedicineReady(medicineType))
            {
                return;
            }

            // Past this point the cooldown has ended or bForceBuy skipped the check. With zero
            // stock and bNeedBuy false the call stops, because there is nothing to use and buying
            // is not allowed.
            int medNum = medLogic.GetMedicineCnt();
            if (medNum == 0 && !bNeedBuy)
            {
                return;
            }

            // 强制购买的时候要强制使用金币购买
            if (!bForceBuy)
            {
                // A normal use copies the player's chosen purchase option. A forced buy overrides
                // it with a fixed index.
                FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().ActualBuyMedicineSelIndex =
                    FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().BuyMedicineSelIndex;
            }
            else
            {
                FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().ActualBuyMedicineSelIndex = 3;
            }

            // Money is checked only when stock is empty, the buy is not forced and config info
            // exists. For example, medNum 0, bNeedBuy true and bForceBuy false continue only if
            // IfHasEnoughMoneyBuyMedicine returns true for the chosen index.
            if (medNum == 0 && !bForceBuy && medLogic.m_MedicineCfgInfo != null)
            {
                bool hasEnoughDiamond = medLogic.m_MedicineCfgInfo.IfHasEnoughMoneyBuyMedicine(FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().ActualBuyMedicineSelIndex);
                if (!hasEnoughDiamond) return;
            }

            ItemSheet item = medLogic.GetItemSheet();
            if (item == null)
            {
                return;
            }

            //交给服务器去做是否可以使用的判断
            ClientEvent ev = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(
                Common.GameEventID.GEUSEITEMEX);
            // The event's parameters are the item sheet id followed by one bool.
            ev.AddParameter(item.sheetID.ID);

            // With stock left, the bool is always false and the try flag is cleared. With zero
            // stock, both take bNeedBuy. For example, medNum 0 with bNeedBuy true sends true and
            // sets m_TryUseMedicineFlag.
            if (medNum > 0)
            {
                ev.AddParameter(false);

                medLogic.m_TryUseMedicineFlag = false;
            }
            else
            {
                ev.AddParameter(bNeedBuy);

                medLogic.m_TryUseMedicineFlag = bNeedBuy;
            }

        }

        /// <summary>
        /// Scans the list in order and calls BuyMedicine on the first logic whose item sheet id
        /// equals sheetID. If nothing matches, nothing is bought, and a null entry ends the scan
        /// early.
        /// </summary>
        public void BuyMedicine(uint sheetID)
        {
            if (mMedicineLogicList == null)
            {
                return;
            }

            ItemSheet item = null;
            MedicineLogic temLogic = null;
            for (int i = 0; i < mMedicineLogicList.Count; i++)
            {
                temLogic = mMedicineLogicList[i];

                if (temLogic == null)
                {
                    return;
                }

                item = temLogic.GetItemSheet();

                if (item == null || item.sheetID.ID != sheetID)
                {
                    continue;
                }

                temLogic.BuyMedicine();

                return;
            }
        }

        /// <summary>
        /// 当玩家血量变化，检测是否使用药
        /// </summary>
        public void UserScoresChangedFunc(FenteDex.ScoresInfo scoresinfo)
        {
            // Acts only in auto-battle, outside the main city and with the auto-use switch on.
            // Only HP and MP scores are handled.
            if (scoresinfo == null)
            {
                return;
            }

            if (!FenteDex.AutoBattleManager.IsAutoBattle || FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().IsMainCity())
            {
                return;
            }

            if (!FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoUseMedicineSwitch)
            {
                return;
            }

            if (scoresinfo.type == Common.ScoresType.HP)
            {
                int cur = scoresinfo.Current;  //血量变化会导致吃药
                int max = scoresinfo.Max;

                // A max of 0 or less counts as full, so no medicine is used. Example: cur 300 and
                // max 1000 give 0.3, which is below a threshold of 0.5, so UseMedicine runs with
                // AutoBuyMedicine as bNeedBuy.
                float percent = max > 0 ? (1f * cur / max) : 1f;

                if (percent < FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().PlayerUseMedicineByHPPercent)
                {
                    UseMedicine(EmMedicineType.PlayerMedicine, FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBuyMedicine);
                }
            }
            else if (scoresinfo.type == Common.ScoresType.MP)
            {
                int cur = scoresinfo.Current;
                int max = scoresinfo.Max;

                float percent = max > 0 ? (1f * cur / max) : 1f;

                // MP has its own threshold but uses the same player medicine type as HP.
                if (percent < FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().PlayerUseMedicineByMPPercent)
                {
                    UseMedicine(EmMedicineType.PlayerMedicine, FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBuyMedicine);
                }
            }
        }

        /// <summary>
        /// Drops the config and the logic list, so lookups return null until the next load.
        /// Cooldown timers are not touched.
        /// </summary>
        public void Clear()
        {
            mMedicineCfg = null;
            mMedicineLogicList = null;
        }

        public int GetShopId()
        {
            if (mMedicineCfg == null)
            {
                return 0;
            }

            return mMedicineCfg.shop_id;
        }

        /// <summary>
        /// 获取当前药品Logic.
        /// </summary>
        public MedicineLogic GetCurMedicineLogic(EmMedicineType medicineType)
        {                   
            // The index from AutoBattleManager counts only entries of the requested type. For
            // example, with [P0, P1, Pet0, Pet1] and a pet index of 1, the player entries are
            // skipped, Pet0 matches count 0 and Pet1 matches count 1, so Pet1 is returned.
            if (mMedicineLogicList == null)
		    {
			    return null;
		    }
            
		    // Enum values other than the two cases leave -1 here, and the method returns null.
		    int curIndex = -1;
            switch (medicineType)
            {
                case EmMedicineType.PlayerMedicine:
                    curIndex = FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().PlayerUseMedicineIndex;
                    break;
                case EmMedicineType.PetMedicine:
                    curIndex = FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().PetUseMedicineIndex;
                    break;
            }
            
		    if (curIndex < 0)
		    {
			    return null;
		    }	
		
		    MedicineLogic medLogic = null;
            int findSameTypeMedIndex = 0;
		    for (int i = 0; i < mMedicineLogicList.Count; i++)
		    {
			    medLogic = mMedicineLogicList[i];

                if (medLogic.m_MedicineType == medicineType)
                {
                    if (curIndex == findSameTypeMedIndex)
                    {
                        return medLogic;
                    }
                    findSameTypeMedIndex++;
                }			
		    }

		    return null;
	    }

        /// <summary>
        /// Builds a new list of every entry of the given type in list order. The result is empty
        /// when none match and null when no config is loaded.
        /// </summary>
        public List<MedicineLogic> GetMedicineLogicsByIndex(EmMedicineType medicineType)
        {
            if (mMedicineLogicList == null)
            {
                return null;
            }

            MedicineLogic medLogic = null;
            List<MedicineLogic> medLogics = new List<MedicineLogic>();
            for (int i = 0; i < mMedicineLogicList.Count; i++)
            {
                medLogic = mMedicineLogicList[i];

                if (medLogic.m_MedicineType == medicineType)
                {
                    medLogics.Add(medLogic);
                }
            }
            return medLogics;
        }
        private void LoadMedicineConf(string xmlText)
        {
            // Resetting first means empty text or a failed parse leaves the config null. In that
            // case the previous logic list is kept as it was.
            mMedicineCfg = null;

            if (string.IsNullOrEmpty(xmlText))
            { 
                return;
            }

            try
            {
				mMedicineCfg = GenericXmlSerializer.ReadFromXmlString<Medicine_Cfg>(xmlText);

                InitMedicineLogic();
            }
            catch (Exception ex)
            {
                // Exceptions from parsing and from InitMedicineLogic are only logged as warnings,
                // so a bad config does not stop loading.
                Debug.LogWarning(ex.ToString());
            }
        }

        private void InitMedicineLogic()
        {
            if (mMedicineCfg == null)
            {
                return;
            }

            // The existing list is reused and emptied, so anything holding a reference to it sees
            // the rebuilt contents.
            if (mMedicineLogicList == null)
            {
                mMedicineLogicList = new List<MedicineLogic>();
            }
            else
            {
                mMedicineLogicList.Clear();
            }

            MedicineLogic tempLogic = null;
            Medicine_Info medicineInfo = null;
            for (int i = 0; i < mMedicineCfg.player_medicine_index.Count; i++)
            {
                medicineInfo = mMedicineCfg.GetMedicine_InfoByIndex(mMedicineCfg.player_medicine_index[i]);

                // Indexes that resolve to no info are skipped, so later entries move up. That
                // changes which entry a selected index picks in GetCurMedicineLogic.
                if (medicineInfo == null)
                {
                    continue;
                }

                tempLogic = new MedicineLogic();
                tempLogic.Init(medicineInfo, EmMedicineType.PlayerMedicine);
                mMedicineLogicList.Add(tempLogic);
            }

            for (int i = 0; i < mMedicineCfg.pet_medicine_index.Count; i++)
            {
                medicineInfo = mMedicineCfg.GetMedicine_InfoByIndex(mMedicineCfg.pet_medicine_index[i]);

                if (medicineInfo == null)
                {
                    continue;
                }

                tempLogic = new MedicineLogic();
                tempLogic.Init(medicineInfo, EmMedicineType.PetMedicine);
                mMedicineLogicList.Add(tempLogic);
            }
        }

        /// <summary>
        /// Every logic is refreshed on any item add or remove, whichever item changed.
        /// </summary>
        private void OnCountChanged(ClientEvent eve)
        {
            if (mMedicineLogicList == null)
            {
                return;
            }

            MedicineLogic medLogic = null;
            for (int i = 0; i < mMedicineLogicList.Count; i++)
            {
                medLogic = mMedicineLogicList[i];

                medLogic.OnCountChanged();
            }
        }

        /// <summary>
        /// Unlike the player handler, this does not check IsAutoBattle. It checks only the main
        /// city and the auto-use switch.
        /// </summary>
        private void OnPetHpChanged(ClientEvent eve)
        {
            // 挂机开关.
            if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().IsMainCity() || 
                !FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoUseMedicineSwitch)  //主城 or 开关未打开
            {
                return;
            }

            PetEntity petEntity = FenteDex.Singleton<FenteDex.PetAIController>.GetInstance().GetMyPetEntity();
            if (petEntity == null)
            {
                return;
            }
            
            int curHp = petEntity.GetBars().mCurHP;
            // A pet with 0 HP or less is treated as dead and gets no medicine.
            if (curHp <= 0)
            {
                return;
            }

            int maxHp = petEntity.GetBars().mMaxHP;

            // Example: curHp 200 and maxHp 1000 give 0.2, which triggers pet medicine when below
            // PetUseMedicineByHPPercent.
            float percent = maxHp > 0 ? (1f * curHp / maxHp) : 1f;

            if (percent < FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().PetUseMedicineByHPPercent)
            {
                UseMedicine(EmMedicineType.PetMedicine, FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBuyMedicine);
            }
        }

        /// <summary>
        /// Only the player's currently selected logic is told about the money change.
        /// </summary>
        public void OnMoneyChanged()
        {
            MedicineLogic medLogic = GetCurMedicineLogic(EmMedicineType.PlayerMedicine);
            if (medLogic != null)
            {
                medLogic.MoneyChanged();
            }
        }

        //SERVER PCK...
        public void SetUseMedicineTime(int cdTime, int useType)
        {
            // cdTime is in milliseconds. Type 1 sets the player timer and fires the callback, type
            // 2 sets the pet timer, and other values are ignored. Example: cdTime 3000 at realtime
            // 100 gives a 3 s cooldown, ready at 103.
            switch (useType)
            {
                case 1:
                    {
                        m_PlayerUseMedicineCDTime = cdTime * 0.001f;
                        m_PlayerUseMedicineTime = Time.realtimeSinceStartup + m_PlayerUseMedicineCDTime;
                        if (m_playerStartCDCallBack != null)
                            m_playerStartCDCallBack();
                    }
                    break;
                case 2:
                    {
                        m_PetUseMedicineCDTime     = cdTime * 0.001f;
                        m_PetUseMedicineTime        = Time.realtimeSinceStartup + m_PetUseMedicineCDTime;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ready times of 0 make IfMedicineReady return true and GetLeftPercent return 0. The
        /// cooldown lengths stay as they were.
        /// </summary>
        public void ClearUseMedicineTime()
        {
            m_PlayerUseMedicineTime = 0;
            m_PetUseMedicineTime    = 0;
        }
        public bool IfMedicineReady(EmMedicineType medicineType = EmMedicineType.PlayerMedicine)
        {
            if (medicineType == EmMedicineType.PlayerMedicine)
            {
                return Time.realtimeSinceStartup >= m_PlayerUseMedicineTime;
            }
            
            if(medicineType == EmMedicineType.PetMedicine)
            {
                return Time.realtimeSinceStartup >= m_PetUseMedicineTime;
            }
            // Types other than player and pet are never ready.
            return false;
        }

        /// <summary>
        /// Returns the fraction of the cooldown still left, from 1 at its start down to 0, and any
        /// non-player type reads the pet timers. Example: a 3 s cooldown ready at 103, read at
        /// 101.5, gives 1.5 / 3 = 0.5.
        /// </summary>
        public float GetLeftPercent(EmMedicineType medicineType = EmMedicineType.PlayerMedicine)
        {
            float usemedicineTime = (medicineType == EmMedicineType.PlayerMedicine) ? m_PlayerUseMedicineTime : m_PetUseMedicineTime;
            float usemedicineCDTime = (medicineType == EmMedicineType.PlayerMedicine) ? m_PlayerUseMedicineCDTime : m_PetUseMedicineCDTime;
            float nowTime = Time.realtimeSinceStartup;
            if (nowTime >= usemedicineTime)
            {
                return 0f;
            }
            else
            {
                return usemedicineCDTime > 0 ? (usemedicineTime - nowTime) / usemedicineCDTime : 0;
            }
        }

        public delegate void StartCDCallBack();
        /// <summary>
        /// A null callback is ignored. Removing before adding keeps a callback registered twice
        /// from being invoked twice.
        /// </summary>
        public void RegisterPlayerStartCDCallBack(MedicineManager.StartCDCallBack callBack)
        {
            if (callBack == null)
                return;
            m_playerStartCDCallBack -= callBack;
            m_playerStartCDCallBack += callBack;
        }
    }
}
