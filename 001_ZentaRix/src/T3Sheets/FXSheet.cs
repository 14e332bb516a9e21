/*
 * Holds a magic effect definition. Unlike most sheets, it sets its eST_Fx kind in Serial before
 * reading, then calls AfterSerial, which runs the base BuildSheet.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
	public class FXSheet:EntitySheet
    {
        private DfnFx m2Fx = new DfnFx();
        public FXSheet()
        { }
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mSheetType = EntitySheet.ESheetType.eST_Fx;
            m2Fx.Serial(ref memStream);
            AfterSerial();
            return true;
        }
	}
}
