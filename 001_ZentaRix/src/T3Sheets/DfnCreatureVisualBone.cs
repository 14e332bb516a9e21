/*
 * Stores per-bone vector lists for a creature's visual attachment points, with one DfnVector array
 * for each named part from head to tail. Serial fills the fourteen arrays one after another
 * through SheetSerialCommon.SerialList, in the same order the fields are declared. Each part has
 * its own getter.
 */
namespace T3Sheets
{
    public class DfnCreatureVisualBone : SheetDfn
    {
        /// <summary>
        /// Each array is independent: one part may hold several vectors while another holds fewer,
        /// and nothing here compares or checks their lengths.
        /// </summary>
        private DfnVector[] _Head;
        private DfnVector[] _Chest;
        private DfnVector[] _LeftArm;
        private DfnVector[] _RightArm;
        private DfnVector[] _LeftHand;
        private DfnVector[] _RightHand;
        private DfnVector[] _RightLeg;
        private DfnVector[] _LeftFoot;
        private DfnVector[] _RightFoot;
        private DfnVector[] _LeftHorn;
        private DfnVector[] _RightHorn;
        private DfnVector[] _LeftEye;
        private DfnVector[] _RightEye;
        private DfnVector[] _Tail;

        public DfnCreatureVisualBone() : base() { }
        /// <summary>
        /// The order of the SerialList calls is the stream layout. The part names only label slots,
        /// so renaming a field changes nothing in the stream, but moving a call reassigns the
        /// vectors of every later part.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream) 
        {
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _Head);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _Chest);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _LeftArm);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightArm);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _LeftHand);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightHand);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightLeg);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _LeftFoot);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightFoot);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _LeftHorn);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightHorn);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _LeftEye);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _RightEye);
            SheetSerialCommon.SerialList<DfnVector>(ref memStream, ref _Tail);
        }

        /// <summary>
        /// Getters return the stored array itself, not a copy, so writing into an element changes
        /// it for every other reader of this record.
        /// </summary>
        public DfnVector[] Head
        {
            get { return _Head; }
        }

        public DfnVector[] Chest
        {
            get { return _Chest; }
        }

        public DfnVector[] LeftArm
        {
            get { return _LeftArm; }
        }

        public DfnVector[] RightArm
        {
            get { return _RightArm; }
        }

        public DfnVector[] LeftHand
        {
            get { return _LeftHand; }
        }

        public DfnVector[] RightHand
        {
            get { return _RightHand; }
        }

        public DfnVector[] RightLeg
        {
            get { return _RightLeg; }
        }

        public DfnVector[] LeftFoot
        {
            get { return _LeftFoot; }
        }

        public DfnVector[] RightFoot
        {
            get { return _RightFoot; }
        }

        public DfnVector[] LeftHorn
        {
            get { return _LeftHorn; }
        }

        public DfnVector[] RightHorn
        {
            get { return _RightHorn; }
        }

        public DfnVector[] LeftEye
        {
            get { return _LeftEye; }
        }

        public DfnVector[] RightEye
        {
            get { return _RightEye; }
        }

        public DfnVector[] Tail
        {
            get { return _Tail; }
        }
    }
}
