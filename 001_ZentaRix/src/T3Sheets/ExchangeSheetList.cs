/*
 * Holds the exchange list and answers questions about one entry at a time, found by index or by
 * its ItemSheet name. The name-based getters go through a linear search that returns the first
 * matching entry. Two of them resolve the entry's SpecialDebrisSheet name to a sheet ID through
 * the SheetManager singleton. GetCommonDebrisCount sums the player's inventory counts of the
 * entry's common debris items. A missing entry gives 0 or an empty string.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;
namespace T3Sheets
{
    public class ExchangeSheetList : EntitySheet
    {        
        private DfnExchangeList m2ExchangeList = new DfnExchangeList();
        public ExchangeSheetList()
        { }
        // 接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2ExchangeList.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_ExchangeList;
            return true;
        }
        

        public Int32 GetExchangePetCount()
        {
            // Counts array slots, null ones included, and is the upper bound for GetItemSheet's
            // index.
            return m2ExchangeList.ExchangeList.Length;
        }

        public string GetItemSheet(Int32 nIndex)
        {
            // Out-of-range indexes and null slots both give an empty string. For example, with 5
            // slots, index 5 or -1 returns empty.
            if (nIndex < 0 || nIndex >= GetExchangePetCount())
            {
                return System.String.Empty;
            }
            DfnExchange ptr = m2ExchangeList.ExchangeList[nIndex];
            if (ptr == null) 
            { 
                return System.String.Empty;
            }

            return ptr.ItemSheet;
        }
        public Int32 GetExchangeDebrisCount(string itemName)
        {
            // Returns 0 when no entry has this ItemSheet name, so 0 does not distinguish a missing
            // entry from a stored count of zero.
            DfnExchange ptr = getExchangeDfn(itemName);
            if (ptr == null)
            {
                return 0;
            }
            return ptr.SpecialDebrisCount;
        }
        public Int32 GetExchangeMinDebrisCount(string itemName)
        {
            DfnExchange ptr = getExchangeDfn(itemName);
            if (ptr == null)
            {
                return 0;
            }
            return ptr.SpecialDebrisMinCount;
        }

        public UInt32 GetExchangeDebrisSheetId(string itemName)
        {
            // Looks up the debris name as an item sheet and returns that sheet's ID. A result of 0
            // means either no exchange entry or no such item sheet.
            DfnExchange ptr = getExchangeDfn(itemName);
            if (ptr == null)
            {
                return 0;
            }

            ItemSheet getReAlSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(ptr.SpecialDebrisSheet);
            if (getReAlSheet == null)
            {
                return 0u;
            }
            return getReAlSheet.sheetID.ID;
        }
        public UInt32 GetMagicExchangeDebrisSheetId(string itemName)
        {
            // Works like GetExchangeDebrisSheetId, but resolves the name against magic weapon
            // debris sheets instead of item sheets.
            DfnExchange ptr = getExchangeDfn(itemName);
            if (ptr == null)
            {
                return 0;
            }
            
            MagicWeaponDebrisSheet getReAlSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicWeaponDebrisSheet(ptr.SpecialDebrisSheet);
            if (getReAlSheet == null)
            {
                return 0u;
            }
            return getReAlSheet.sheetID.ID;
        }

        public UInt32 GetCommonDebrisCount(string itemName)
        {
            // Sums the inventory counts of every common debris name on this entry, querying
            // enBagEquip with false as shown. No entry, no list or a total of zero or less gives
            // 0.
            DfnExchange ptr = getExchangeDfn(itemName);
            if (ptr == null)
            {
                return 0;
            }
            if (ptr.CommonDebris == null)
            {
                return 0;
            }

            int num = 0;
            for (int i = 0; i < ptr.CommonDebris.Length;i++)
            {
                string temp = ptr.CommonDebris[i];
                num += FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(temp, TItemAssemble.enBagEquip, false);
            }
            // Negative sums are returned as 0 before the cast, so they cannot wrap to a large
            // unsigned value.
            if (num <= 0 )            
            {
                return 0;
            }
            return (UInt32)num;
        }
        /// <summary>
        /// binding array stuction
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private DfnExchange getExchangeDfn(string itemName)
        {
            // The first entry whose ItemSheet matches wins, and null slots are skipped. String
            // equality here is ordinal and case-sensitive, and a null itemName matches the first
            // entry whose ItemSheet is null.
            for (int i = 0; i < m2ExchangeList.ExchangeList.Length; i++)
            {
                DfnExchange ptr = m2ExchangeList.ExchangeList[i];
                if (ptr == null)
                {
                    continue;
                }
                if (ptr.ItemSheet == itemName)
                {
                    return ptr;
                }
            }
            return null;
        }
    }
}
