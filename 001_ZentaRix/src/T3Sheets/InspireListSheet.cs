/*
 * Holds per-dungeon inspire lists and answers lookups by dungeon name and position.
 * GetDungeonInspire finds a dungeon's entry by name, and GetInspireInfo indexes into that entry's
 * list. The price, text, currency and description getters all start from GetInspireInfo, so a
 * missing dungeon, list or index gives their fallback. Serial fills the list and AfterSerial runs
 * BuildSheet to set eST_InspireList.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public class InspireListSheet:EntitySheet
    {
        private DfnInspireList m2InspireList = new DfnInspireList();
        public InspireListSheet()
        { }
        // 接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2InspireList.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_InspireList;
            return true;
        }

        public Int32 GetDgInspireCount(string dgName)
        {
            // Length of the dungeon's inspire array, null slots included. Valid indexes for the
            // other getters run from 0 to this count minus 1.
            DfnDungeonInspire dgInfo = GetDungeonInspire(dgName);
            if (dgInfo == null)
            {
                return 0;
            }
            if (dgInfo.InspireInfoList == null)
            {
                return 0;
            }
            return dgInfo.InspireInfoList.Length;
        }

        public String GetInspirePriceText(string dgName, int index)
        {
            // Formats the price with the consume type from GetInspireConsumeType, which repeats
            // the same lookup. An empty string means there is no inspire entry at that index.
            DfnInspire inspire = GetInspireInfo(dgName, index);
            if (inspire == null)
            {
                return System.String.Empty;
            }
            int nPrice = inspire.MoneyPrice;
            TConsumeType consumeType = GetInspireConsumeType(dgName, index);
            return ClientRTextSupport.GetMoneyRTextEx(consumeType, nPrice);
        }

        public int GetInspirePrice(string dgName, int index)
        {
            DfnInspire inspire = GetInspireInfo(dgName, index);
            if (inspire == null)
            {
                return 0;
            }
            int nPrice = inspire.MoneyPrice;
            return nPrice;
        }

        public TConsumeType GetInspireConsumeType(string dgName, int index)
        {
            // Maps the entry's MoneyType currency item to a consume type through the MoneyManger
            // singleton. TenDrawScore is returned when there is no entry, so it is both the
            // fallback and a possible real result.
            DfnInspire inspire = GetInspireInfo(dgName, index);
            if (inspire == null)
            {
                return TConsumeType.TenDrawScore;
            }
            return FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(inspire.MoneyType);
        }

        public string GetInspireDescription(string dgName, int index)
        {
            DfnInspire inspire = GetInspireInfo(dgName, index);
            if (inspire == null)
            {
                return System.String.Empty;
            }
            return inspire.Description;
        }

        public DfnInspire GetInspireInfo(string dgName, int index)
        {
            // Returns null for an unknown dungeon, a missing list, a null slot, or an index
            // outside 0 to Length - 1. For example, with 3 entries, index 3 gives null.
            DfnDungeonInspire dgInfo = GetDungeonInspire(dgName);
            if (dgInfo == null)
            {
                return null;
            }
            DfnInspire[] inspireInfoList = dgInfo.InspireInfoList;
            if (inspireInfoList == null)
            {
                return null;
            }
            if (index < 0 || index >= inspireInfoList.Length)
            {
                return null;
            }

            return inspireInfoList[index];
        }

        public DfnDungeonInspire GetDungeonInspire(string dgName)
        {
            // Returns the first entry whose DgName equals dgName by ordinal string comparison,
            // skipping null slots.
            DfnDungeonInspire[] inspireInfoList = m2InspireList.InspireList;
            if (inspireInfoList == null)
            {
                return null;
            }
            for (int i = 0; i < inspireInfoList.Length;i++)
            {
                DfnDungeonInspire inspireInfo = inspireInfoList[i];
                if (inspireInfo == null)
                {
                    continue;
                }
                if (inspireInfo.DgName == dgName)
                {
                    return inspireInfo;
                }
            }
            return null;
        }
    }
}
