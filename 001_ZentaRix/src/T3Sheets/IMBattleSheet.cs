/*
 * Wraps one IMBattle definition and exposes its show name. Serial reads the definition and
 * AfterSerial runs BuildSheet, which sets the eST_IMBattle kind. The getter returns ShowName as
 * stored, with no null check.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public  class IMBattleSheet: EntitySheet
    {
        private DfnIMBattle mIMBattle = new DfnIMBattle();

        public IMBattleSheet()
        { }
        // 接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mIMBattle.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_IMBattle;
            return true;
        }

         public String GetIMBattleShowName()
        {          
            return mIMBattle.ShowName;
        }
    }
}
