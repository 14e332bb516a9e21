/*
 * Holds a mount item row of six ints: five stat values and an experience value. Serial moves them
 * through the MemStream in declaration order: constitution, energy, strength, intelligence,
 * dexterity, then ItemMountExp. Each getter returns its field unchanged.
 */
namespace T3Sheets
{
    public class DfnItemMount : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // All six calls have the same type, so swapping two of them still compiles and only
            // exchanges which stat receives which value.
            SheetSerialCommon.SerialInt32(ref memStream, ref _MountConstitution);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MountEnergy);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MountStrength);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MountIntelligence);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MountDexterity);
            SheetSerialCommon.SerialInt32(ref memStream, ref _ItemMountExp);
        }
        int _MountConstitution;
        int _MountEnergy;
        int _MountStrength;
        int _MountIntelligence;
        int _MountDexterity;
        int _ItemMountExp;

        public int MountConstitution { get { return _MountConstitution; } }
        public int MountEnergy { get { return _MountEnergy; } }
        public int MountStrength { get { return _MountStrength; } }
        public int MountIntelligence { get { return _MountIntelligence; } }
        public int MountDexterity { get { return _MountDexterity; } }
        public int ItemMountExp { get { return _ItemMountExp; } }
    }
}
