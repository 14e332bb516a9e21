/*
 * Sheet record pairing an Int32 Index with an Int32 PhraseID, read by Serial in that order through
 * SheetSerialCommon; nothing here checks the range of the index.
 */
using System;

namespace T3Sheets
{
    public class DfnPhraseElem : SheetDfn
    {
        private int _Index;
        private int _PhraseID;

        public DfnPhraseElem() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Index);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PhraseID);
        }

        public int Index
        {
            get { return _Index; }
        }

        public int PhraseID
        {
            get { return _PhraseID; }
        }
    }
}
