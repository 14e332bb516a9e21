/*
 * Defines the reward table for a wave-based rush. DfnShilianRushReward wraps a list of
 * DfnShilianRushDetail rows, and each row carries per-wave amounts plus a list of
 * DfnShilianRushItem item rewards. Each class's Serial fills its fields from the stream in a fixed
 * order, and getters return the stored values.
 */
using T3UI;
using T3Network;
using UnityEngine;
using GameS2C;
using Common;

namespace T3Sheets
{   
    public class DfnShilianRushReward : SheetDfn
    {       
        DfnShilianRushDetail[] _ShilianRushRewardList;       
        public DfnShilianRushReward()
        {
        }
        
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _ShilianRushRewardList);                      
        }
        
        public DfnShilianRushDetail[] ShilianRushRewardList
        {
            get { return _ShilianRushRewardList; }
        }        
    }
	
    /// <summary>
    /// One wave's rewards and cost: wave number, exp, item list, zhenqi, linqi, money, needed money
    /// and a loot table name.
    /// </summary>
    public class DfnShilianRushDetail : SheetDfn
    {
        int _Wave;
        int _Linqi;  
        int _Money;
		int _Zhenqi;
        int _Exp;
        DfnShilianRushItem[] _ShilianReward;
		int _NeedMoney;
        string _LootTable;
		
        public DfnShilianRushDetail()
        {
        }

        /// <summary>
        /// The read order is wave, exp, item list, zhenqi, linqi, money, needed money, then loot
        /// table name, not the declaration order. A row stored in another order would put each
        /// value into the wrong field.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Wave);            
            SheetSerialCommon.SerialInt32(ref memStream, ref _Exp);
            SheetSerialCommon.SerialList(ref memStream, ref _ShilianReward);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Zhenqi); 
            SheetSerialCommon.SerialInt32(ref memStream, ref _Linqi);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Money);  
			SheetSerialCommon.SerialInt32(ref memStream, ref _NeedMoney);
            SheetSerialCommon.SerialString(ref memStream, ref _LootTable, true);
        }
		
        public int Wave
        {
            get { return _Wave; }
        }
        
        /// <summary>
        /// Lingqi returns the field spelled _Linqi.
        /// </summary>
        public int Lingqi
        {
            get { return _Linqi; }
        }
        
        public int Money
        {
            get { return _Money; }
        }
		
        public int Zhenqi
        {
            get { return _Zhenqi; }
        }
		
        public int Exp
        {
            get { return _Exp; }
        }
        
        public DfnShilianRushItem[] ShilianReward
        {
            get { return _ShilianReward; }
        }
		
        public int NeedMoney
        {
            get { return _NeedMoney; }
        }        
    }
	
    public class DfnShilianRushItem : SheetDfn
    {
        string _ItemName;
        int _ItemCount;
		
        public DfnShilianRushItem()
        {
        }
        
        /// <summary>
        /// Item name first, then its count, for one rewarded item.
        /// </summary>
        public override void Serial(ref MemStream stream)
        {
            SheetSerialCommon.SerialString(ref stream, ref _ItemName, true);
            SheetSerialCommon.SerialInt32(ref stream, ref _ItemCount);
        }
        
        public string ItemName
        {
            get { return _ItemName; }
        }		
        public int ItemCount
        {
            get { return _ItemCount; }
        }
    }
	
}
