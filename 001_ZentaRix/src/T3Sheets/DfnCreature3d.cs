/*
 * Holds a creature's 3D display settings as one sheet record: a scale, ground effects, effect
 * names and several Int32 display switches. Serial hands every field by ref to a SheetSerialCommon
 * helper in declaration order, with GroundFx nested as an array of DfnCreature3dGroundFx records.
 * The getters only return what Serial stored, so they give zero or null until it has run.
 */
namespace T3Sheets
{
    public class DfnCreature3d : SheetDfn
    {
        private double _Scale;
        private DfnCreature3dGroundFx[] _GroundFx;
        private string _Fx;
        private int _DisplayInRadar;
        private int _DisplayName;
        private int _DisplayBar;
        private int _DisplayAlwaysNameOver;
        private int _ForceDisplayCreatureName;
        private double _NamePosZNormal;
        private string _BirthFx;
        private string _DestroyFx;

        public DfnCreature3d() : base() { }
        /// <summary>
        /// The sequence is a double, a list, a string, five Int32 switches, a double and two
        /// strings. Adding, removing or swapping any call shifts every later field, so the order
        /// must match the stream exactly.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream) 
        {
            SheetSerialCommon.SerialDouble(ref memStream, ref _Scale);
            SheetSerialCommon.SerialList<DfnCreature3dGroundFx>(ref memStream, ref _GroundFx);
            SheetSerialCommon.SerialString(ref memStream, ref _Fx, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisplayInRadar);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisplayName);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisplayBar);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisplayAlwaysNameOver);
            SheetSerialCommon.SerialInt32(ref memStream, ref _ForceDisplayCreatureName);
            SheetSerialCommon.SerialDouble(ref memStream, ref _NamePosZNormal);
            // BirthFx and DestroyFx come last, after NamePosZNormal, and are read with the same
            // string options as Fx.
            SheetSerialCommon.SerialString(ref memStream, ref _BirthFx, true);
            SheetSerialCommon.SerialString(ref memStream, ref _DestroyFx, true);
        }

        public double Scale
        {
            get { return _Scale; }
        }

        public DfnCreature3dGroundFx[] GroundFx
        {
            get { return _GroundFx; }
        }

        public string Fx
        {
            get { return _Fx; }
        }

        public int DisplayInRadar
        {
            get { return _DisplayInRadar; }
        }

        public int DisplayName
        {
            get { return _DisplayName; }
        }

        public int DisplayBar
        {
            get { return _DisplayBar; }
        }

        public int DisplayAlwaysNameOver
        {
            get { return _DisplayAlwaysNameOver; }
        }

        public int ForceDisplayCreatureName
        {
            get { return _ForceDisplayCreatureName; }
        }

        public double NamePosZNormal
        {
            get { return _NamePosZNormal; }
        }

        public string BirthFx
        {
            get { return _BirthFx; }
        }

        public string DestroyFx
        {
            get { return _DestroyFx; }
        }
    }
}
