namespace T3Sheets
{
    /// <summary>
    /// An effect played with an animation.
    /// </summary>
    public class DfnAnimationFx : SheetDfn
    {
    }

    /// <summary>
    /// An animation mode of an entity.
    /// </summary>
    public class DfnAnimationMode : SheetDfn
    {
    }

    /// <summary>
    /// The speed of an animation.
    /// </summary>
    public class DfnAnimationSpeed : SheetDfn
    {
    }

    /// <summary>
    /// A sound played with an animation.
    /// </summary>
    public class DfnAnimationAudio : SheetDfn
    {
        public string AudioName;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref AudioName, true);
        }
    }

    /// <summary>
    /// Where an effect sticks: mode, bone and offset.
    /// </summary>
    public class DfnStickMode : SheetDfn
    {
        public FxStickMode.TStickMode StickMode;
        public FxStickMode.TStickBone StickBone;
        public double OffsetX;
        public double OffsetY;
        public double OffsetZ;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            StickMode = (FxStickMode.TStickMode)SheetSerialCommon.SerialEnum(ref memStream);
            StickBone = (FxStickMode.TStickBone)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialDouble(ref memStream, ref OffsetX);
            SheetSerialCommon.SerialDouble(ref memStream, ref OffsetY);
            SheetSerialCommon.SerialDouble(ref memStream, ref OffsetZ);
        }
    }
}
