/*
 * A placeholder sheet whose overrides do nothing useful. Serial and both BuildSheet overloads
 * return false without reading anything, and Reset clears the held stream along with the ID and
 * the kind.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;


namespace T3Sheets
{
    public class BaseSheet : EntitySheet
    {
        public BaseSheet()
        {
        }

        public override bool Serial(ref T3Network.MemStream memStream)
        {
            return false;
        }

        public override void Reset()
        {
            sheetID = null;
            StreamBytes = null;
            mSheetType = ESheetType.eST_NBType;
        }
        protected override bool BuildSheet()
        {
            return false;
        }

        public override bool BuildSheet(SheetDfn sheetDfn)
        {
            return false;
        }
    }
}
