/*
 * Describes an item's 3D presentation. A DfnItem3d record nests one DfnItem3dFx record, which
 * holds trail settings, effect names, two DfnVector values and an array of DfnItem3DFxStatic
 * entries. Serial on the outer record reads the nested Fx first through SerialDfn and then two
 * strings, so the inner record's whole layout sits at the start of the outer one.
 */
namespace T3Sheets
{
    public class DfnItem3dFx : SheetDfn
    {
        private string _Trail;
        private double _TrailMinSliceTime;
        private double _TrailMaxSliceTime;
        private string _AdvantageFx;
        private string _AttackFx;
        /// <summary>
        /// Offset and rotation are single nested DfnVector records read through SerialDfn, not
        /// arrays read through SerialList.
        /// </summary>
        private DfnVector _AttackFxOffset;
        private DfnVector _AttackFxRot;
        private double _ImpackFxDelay;
        private DfnItem3DFxStatic[] _StaticFxs;

        public DfnItem3dFx() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Trail, true);
            // Minimum and maximum slice times are two separate doubles; nothing here checks that
            // the minimum is not greater than the maximum.
            SheetSerialCommon.SerialDouble(ref memStream, ref _TrailMinSliceTime);
            SheetSerialCommon.SerialDouble(ref memStream, ref _TrailMaxSliceTime);
            SheetSerialCommon.SerialString(ref memStream, ref _AdvantageFx, true);
            SheetSerialCommon.SerialString(ref memStream, ref _AttackFx, true);
            SheetSerialCommon.SerialDfn<DfnVector>(ref memStream, ref _AttackFxOffset);
            SheetSerialCommon.SerialDfn<DfnVector>(ref memStream, ref _AttackFxRot);
            SheetSerialCommon.SerialDouble(ref memStream, ref _ImpackFxDelay);
            // StaticFxs closes the effect record and is read as an array of DfnItem3DFxStatic
            // records.
            SheetSerialCommon.SerialList<DfnItem3DFxStatic>(ref memStream, ref _StaticFxs);
        }

        public string Trail
        {
            get { return _Trail; }
        }

        public double TrailMinSliceTime
        {
            get { return _TrailMinSliceTime; }
        }

        public double TrailMaxSliceTime
        {
            get { return _TrailMaxSliceTime; }
        }

        public string AdvantageFx
        {
            get { return _AdvantageFx; }
        }

        public string AttackFx
        {
            get { return _AttackFx; }
        }

        public DfnVector AttackFxOffset
        {
            get { return _AttackFxOffset; }
        }

        public DfnVector AttackFxRot
        {
            get { return _AttackFxRot; }
        }

        public double ImpackFxDelay
        {
            get { return _ImpackFxDelay; }
        }

        public DfnItem3DFxStatic[] StaticFxs
        {
            get { return _StaticFxs; }
        }

    }
    public class DfnItem3d : SheetDfn
    {
        private DfnItem3dFx _Fx;
        private string _HasFx;
        private string _NeverHideWhenEquip;

        public DfnItem3d() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialDfn<DfnItem3dFx>(ref memStream, ref _Fx);
            // HasFx and NeverHideWhenEquip stay raw strings; unlike the flags in DfnItemBasic,
            // they are not compared against "true" here.
            SheetSerialCommon.SerialString(ref memStream, ref _HasFx, true);
            SheetSerialCommon.SerialString(ref memStream, ref _NeverHideWhenEquip, true);
        }

        public DfnItem3dFx Fx
        {
            get { return _Fx; }
        }

        public string HasFx
        {
            get { return _HasFx; }
        }

        public string NeverHideWhenEquip
        {
            get { return _NeverHideWhenEquip; }
        }
    }
}
