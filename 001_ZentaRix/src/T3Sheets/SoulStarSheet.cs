/*
 * Holds one soul-star definition read from a byte stream and exposes its pages, TransNum and
 * ReturnMat values through read-only properties. Serial sets the sheet type before reading, then
 * calls AfterSerial; the page property returns the definition's own array.
 */
using System;
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    public class SoulStarSheet : EntitySheet
    {
        private SoulStarDfn m2SoulStar = new SoulStarDfn();
        
        public SoulStarSheet()
        {
        }

        public override Boolean Serial(ref MemStream memStream)
        {
            mSheetType = ESheetType.eST_SoulStar;
            m2SoulStar.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        public SoulStarPageDfn[] m_SoulStarGroups
        {
            get { return m2SoulStar.SoulPages; }
        }
        public UInt32 m_TransNum
        {
            get { return m2SoulStar.TransNum;}
        }
        public UInt32 m_ReturnMat
        {
            get { return m2SoulStar.ReturnMat; }
        }
    }
}
