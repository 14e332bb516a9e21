/*
 * Defines the creature sheet records and reads each one from a sheet stream. The records cover
 * basic type and level with nested equipment and move speeds, the collision box, a bone name for
 * each body part, the client display assets, and ground effects. Each Serial reads its fields one
 * after another in declaration order and hands nested records to SerialDfn, which reads them in
 * place. DfnBodySources is declared with no fields.
 */
using Common;

namespace T3Sheets
{
    /// <summary>
    /// Basic data of a creature.
    /// </summary>
    public class DfnCreatureBasic : SheetDfn
    {
        public string CreatureBasicType;
        public int Level;
        public DfnCreatureEquipment Equipment;
        public DfnCreatureMoveSpeeds MoveSpeeds;

        /// <summary>
        /// Level comes before the two nested records, which are read as equipment first, then move
        /// speeds.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref CreatureBasicType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref Level);
            SheetSerialCommon.SerialDfn<DfnCreatureEquipment>(ref memStream, ref Equipment);
            SheetSerialCommon.SerialDfn<DfnCreatureMoveSpeeds>(ref memStream, ref MoveSpeeds);
        }
    }

    /// <summary>
    /// The weapons a creature holds in the left, right and both hands.
    /// </summary>
    public class DfnCreatureEquipment : SheetDfn
    {
        /// <summary>
        /// Three separate hand slots, each a DfnEquipmentHand record holding one item name.
        /// </summary>
        public DfnEquipmentHand HandL;
        public DfnEquipmentHand HandR;
        public DfnEquipmentHand Hands;

        /// <summary>
        /// Read as left hand, right hand, then both hands; a swap would put each weapon in the
        /// wrong slot.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialDfn<DfnEquipmentHand>(ref memStream, ref HandL);
            SheetSerialCommon.SerialDfn<DfnEquipmentHand>(ref memStream, ref HandR);
            SheetSerialCommon.SerialDfn<DfnEquipmentHand>(ref memStream, ref Hands);
        }
    }

    /// <summary>
    /// A held weapon (item sheet name).
    /// </summary>
    public class DfnEquipmentHand : SheetDfn
    {
        public string Item;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Item, true);
        }
    }

    /// <summary>
    /// Walk and run speed, whether it hits while running ("true") and its death fly stages.
    /// </summary>
    public class DfnCreatureMoveSpeeds : SheetDfn
    {
        public double WalkSpeed;
        public double RunSpeed;
        /// <summary>
        /// Kept as raw text rather than turned into a bool, so callers must compare the string
        /// themselves.
        /// </summary>
        public string CanHitRun;
        public int DeathFlyStage;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            // Speeds are read as doubles, walk before run, followed by the hit-run text and the
            // death fly stage.
            SheetSerialCommon.SerialDouble(ref memStream, ref WalkSpeed);
            SheetSerialCommon.SerialDouble(ref memStream, ref RunSpeed);
            SheetSerialCommon.SerialString(ref memStream, ref CanHitRun, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref DeathFlyStage);
        }
    }

    /// <summary>
    /// The collision box of a creature.
    /// </summary>
    public class DfnCreatureCollision : SheetDfn
    {
        public double CenterX;
        public double CenterY;
        public double CenterZ;
        public double BoundingRadius;
        public double Width;
        public double Height;
        public double Length;

        /// <summary>
        /// Read as center X, Y, Z, then bounding radius, then width, height and length. These are
        /// seven doubles in a row, so their order is all that tells them apart.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialDouble(ref memStream, ref CenterX);
            SheetSerialCommon.SerialDouble(ref memStream, ref CenterY);
            SheetSerialCommon.SerialDouble(ref memStream, ref CenterZ);
            SheetSerialCommon.SerialDouble(ref memStream, ref BoundingRadius);
            SheetSerialCommon.SerialDouble(ref memStream, ref Width);
            SheetSerialCommon.SerialDouble(ref memStream, ref Height);
            SheetSerialCommon.SerialDouble(ref memStream, ref Length);
        }
    }

    /// <summary>
    /// The bone name of each body part.
    /// </summary>
    public class DfnBodyToBone : SheetDfn
    {
        public string Head;
        public string Chest;
        public string LeftArm;
        public string RightArm;
        public string LeftHand;
        public string RightHand;
        public string LeftLeg;
        public string RightLeg;
        public string LeftFoot;
        public string RightFoot;
        public string LeftHorn;
        public string RightHorn;
        public string LeftEye;
        public string RightEye;
        public string Tail;

        /// <summary>
        /// Fifteen bone names, read from head to tail in the order the fields are declared.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Head, true);
            SheetSerialCommon.SerialString(ref memStream, ref Chest, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftArm, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightArm, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftHand, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightHand, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftLeg, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightLeg, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftFoot, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightFoot, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftHorn, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightHorn, true);
            SheetSerialCommon.SerialString(ref memStream, ref LeftEye, true);
            SheetSerialCommon.SerialString(ref memStream, ref RightEye, true);
            SheetSerialCommon.SerialString(ref memStream, ref Tail, true);
        }
    }

    /// <summary>
    /// How the client shows an entity: model, textures, icons and animation config.
    /// </summary>
    public class DfnEntityClient : SheetDfn
    {
        public string ShowName;
        public string AssetPath;
        public string MeshName;
        public string TextureName;
        public string SecondTexture;
        public string ThirdTexture;
        public string ForthTexture;
        public string HeadIcon;
        public string HalfAtlas;
        public string HalfIcon;
        public string AnimConfig;
        public TOfficeLvl OfficeLvl;
        public bool PlayExp;

        /// <summary>
        /// Eleven strings come first, then the office level enum, then the PlayExp flag.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref ShowName, true);
            SheetSerialCommon.SerialString(ref memStream, ref AssetPath, true);
            SheetSerialCommon.SerialString(ref memStream, ref MeshName, true);
            SheetSerialCommon.SerialString(ref memStream, ref TextureName, true);
            SheetSerialCommon.SerialString(ref memStream, ref SecondTexture, true);
            SheetSerialCommon.SerialString(ref memStream, ref ThirdTexture, true);
            SheetSerialCommon.SerialString(ref memStream, ref ForthTexture, true);
            SheetSerialCommon.SerialString(ref memStream, ref HeadIcon, true);
            SheetSerialCommon.SerialString(ref memStream, ref HalfAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref HalfIcon, true);
            SheetSerialCommon.SerialString(ref memStream, ref AnimConfig, true);
            // SerialEnum returns a raw value, which is cast to TOfficeLvl; a value with no
            // matching member is kept as is.
            OfficeLvl = (TOfficeLvl)SheetSerialCommon.SerialEnum(ref memStream);
            // PlayExp is true only when the text read is exactly "true". It goes through the
            // shared EntitySheet.tempStr scratch string, so the compare has to follow the read
            // directly.
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            PlayExp = EntitySheet.tempStr == "true";
        }
    }

    /// <summary>
    /// A ground effect of a creature: the effect, its ground slot and timing.
    /// </summary>
    public class DfnCreature3dGroundFx : SheetDfn
    {
        public int GroundID;
        public string FxName;
        public int ProtectIntervel;
        public uint EventControl;

        /// <summary>
        /// Read as ground slot, effect name, protect interval, then event control.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref GroundID);
            SheetSerialCommon.SerialString(ref memStream, ref FxName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref ProtectIntervel);
            SheetSerialCommon.SerialUInt32(ref memStream, ref EventControl);
        }
    }

    /// <summary>
    /// Default body parts of a player.
    /// </summary>
    public class DfnBodySources : SheetDfn
    {
    }
}
