namespace T3Sheets
{
    /// <summary>
    /// An effect played with an animation.
    /// </summary>
    public class DfnAnimationFx : SheetDfn
    {
    }

    /// <summary>
    /// The animations of an entity in one mode (MBEHAV.EMode value), one per animation state.
    /// </summary>
    public class DfnAnimationMode : SheetDfn
    {
        public uint Mode;
        public CAnimationNameSheet[] Animations;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref Mode);
            SheetSerialCommon.SerialList<CAnimationNameSheet>(ref memStream, ref Animations);
        }
    }

    /// <summary>
    /// The animation played in one state (TAnimStateStateId value) and how it is played.
    /// </summary>
    public class CAnimationNameSheet : SheetDfn
    {
        public uint StateId;
        public string AnimaitonName;
        public float AnimationSpeed = 1f;
        public bool BrkPlaying = true;
        public UnityEngine.WrapMode AnimWrapMode = UnityEngine.WrapMode.Default;
        public bool IsCrossFade;
        public float FadeLength;
        /// <summary>
        /// Chance weight when several animations may be picked at random.
        /// </summary>
        public float RandomWeight;
        /// <summary>
        /// The state played after this one (NestKey) and an optional other follower.
        /// </summary>
        public Common.TAnimStateStateId NestKey;
        public Common.TAnimStateStateId OptionalNextKey;
        /// <summary>
        /// The sound played with the animation; null for none.
        /// </summary>
        public AudioSheet AnimationAudio;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref StateId);
            SheetSerialCommon.SerialString(ref memStream, ref AnimaitonName, true);
            SheetSerialCommon.SerialDouble(ref memStream, ref EntitySheet.tempDouble);
            AnimationSpeed = (float)EntitySheet.tempDouble;
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            BrkPlaying = EntitySheet.tempStr != "false";
            AnimWrapMode = (UnityEngine.WrapMode)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsCrossFade = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialDouble(ref memStream, ref EntitySheet.tempDouble);
            FadeLength = (float)EntitySheet.tempDouble;
            SheetSerialCommon.SerialDouble(ref memStream, ref EntitySheet.tempDouble);
            RandomWeight = (float)EntitySheet.tempDouble;
            NestKey = (Common.TAnimStateStateId)SheetSerialCommon.SerialEnum(ref memStream);
            OptionalNextKey = (Common.TAnimStateStateId)SheetSerialCommon.SerialEnum(ref memStream);
            string audioName = string.Empty;
            SheetSerialCommon.SerialString(ref memStream, ref audioName, true);
            AnimationAudio = null;
            if (!string.IsNullOrEmpty(audioName))
            {
                AnimationAudio = new AudioSheet();
                AnimationAudio.AudioName = audioName;
            }
        }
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
