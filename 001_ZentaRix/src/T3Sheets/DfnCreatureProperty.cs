/*
 * Carries a creature's interaction settings as one sheet record, mostly Int32 switches plus a loot
 * state string and an experience coefficient. Serial reads all thirteen fields through
 * SheetSerialCommon in declaration order, and the getters return them unchanged. The switches stay
 * plain integers, so any meaning of zero versus non-zero is left to callers.
 */
namespace T3Sheets
{
    public class DfnCreatureProperty : SheetDfn
    {
        private int _Selectable;
        private int _Talkable;
        private int _Attackable;
        private int _Curativable;
        private int _Givable;
        private string _LootHarvestState;
        private int _Mountable;
        private double _XPGainCoef;
        private int _Turn;
        private int _SelectableBySpace;
        private int _Visible;
        private int _Chargeable;
        private int _AttackableHold;

        public DfnCreatureProperty() : base() { }
        /// <summary>
        /// Stream order is five Int32 values, a string, an Int32, a double, then five more Int32
        /// values. AttackableHold is the final one, so every earlier call must stay in place for it
        /// to line up.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream) 
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Selectable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Talkable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Attackable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Curativable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Givable);
            // LootHarvestState is kept as raw text; it is not converted to a number or flag here.
            SheetSerialCommon.SerialString(ref memStream, ref _LootHarvestState, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Mountable);
            // XPGainCoef is the only double in this record. Its helper must match the type in the
            // stream for the fields after it to line up.
            SheetSerialCommon.SerialDouble(ref memStream, ref _XPGainCoef);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Turn);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SelectableBySpace);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Visible);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Chargeable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AttackableHold);
        }

        public int Selectable
        {
            get { return _Selectable; }
        }

        public int Talkable
        {
            get { return _Talkable; }
        }

        public int Attackable
        {
            get { return _Attackable; }
        }

        public int Curativable
        {
            get { return _Curativable; }
        }

        public int Givable
        {
            get { return _Givable; }
        }

        public string LootHarvestState
        {
            get { return _LootHarvestState; }
        }

        public int Mountable
        {
            get { return _Mountable; }
        }

        public double XPGainCoef
        {
            get { return _XPGainCoef; }
        }

        public int Turn
        {
            get { return _Turn; }
        }

        public int SelectableBySpace
        {
            get { return _SelectableBySpace; }
        }

        public int Visible
        {
            get { return _Visible; }
        }

        public int Chargeable
        {
            get { return _Chargeable; }
        }
    }
}
