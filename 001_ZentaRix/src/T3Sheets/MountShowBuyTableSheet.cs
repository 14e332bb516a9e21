/*
 * Holds a mount show buy ruler that Serial fills before calling AfterSerial. BuildSheet derives
 * nothing from it and only reports success.
 */
using UnityEngine;
using Common;

namespace T3Sheets
{
    public class MountShowBuyTableSheet : EntitySheet
    {
        DfnMountShowBuyRuler m2MountShowBuyRuler = new DfnMountShowBuyRuler();
     
        public MountShowBuyTableSheet()
        {
        }
        
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2MountShowBuyRuler.Serial(ref memStream);
            AfterSerial();
           
            return true;
        }

        protected override bool BuildSheet()
        {
            return true;
        }
    }
}
