/*
 * Gathers the definition of one pet, from display text and identifiers through lifetime, quality,
 * visuals, base and battle stats, skills, buffs and loot. Serial reads every field from one
 * MemStream in a fixed sequence. It passes the same stream on to nested definitions through
 * SerialDfn and to arrays through SerialList. The getters return what was read; array getters hand
 * back the stored array reference.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPet : SheetDfn
	{
		private string mID;
		private string mDesc;

        private string mName;
        private int mGroup;

		private UInt32 mProfessionID;
		private Int32  mLifeTime;
		private DfnPetQuality mPetQuality ;
		private DfnEntityClient mEntityClient;
		private DfnCreature3dGroundFx[] mGroundFx;
		private string mFx;
        /// <summary>
        /// mNamePosZNormal and mScale are public fields, so outside code can change them after
        /// Serial, and the getters below return whatever is stored at that point.
        /// </summary>
        public double mNamePosZNormal;
        public double mScale;
        private DfnPetBaseProperty[] mBaseProperty;
        private DfnPetBattleProperty mBattleProperty;
        private int mActiveLevel;
        private DfnPetSkill mPetSkill;
        private string[] mPetBuff;
        private string mPetLootSrc;
        private DfnBodyToBone _Localisation;
        private int mEatExp;
        public DfnPet()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            // Strings, ints, doubles, nested definitions and lists are interleaved. Each call
            // continues where the previous one stopped, so inserting, dropping or reordering a
            // call misaligns every later field.
            SheetSerialCommon.SerialString(ref memStream, ref mID, true);
            SheetSerialCommon.SerialString(ref memStream, ref mDesc, true);
            SheetSerialCommon.SerialString(ref memStream, ref mName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref mGroup);
            SheetSerialCommon.SerialUInt32(ref memStream, ref mProfessionID);
            SheetSerialCommon.SerialInt32(ref memStream, ref mLifeTime);
            // SerialDfn fills one nested definition object, unlike SerialList, which fills an
            // array.
            SheetSerialCommon.SerialDfn(ref memStream, ref mPetQuality);
            SheetSerialCommon.SerialDfn(ref memStream, ref mEntityClient);
            SheetSerialCommon.SerialList(ref memStream, ref mGroundFx);

            SheetSerialCommon.SerialString(ref memStream, ref mFx, true);

            // Two doubles follow the effect string: the name Z offset first, then the scale.
            SheetSerialCommon.SerialDouble(ref memStream, ref mNamePosZNormal);
            SheetSerialCommon.SerialDouble(ref memStream, ref mScale);
            // Base properties arrive as an array and battle properties as a single nested
            // definition, read in that order.
            SheetSerialCommon.SerialList(ref memStream, ref mBaseProperty);
            SheetSerialCommon.SerialDfn(ref memStream, ref mBattleProperty);

            SheetSerialCommon.SerialInt32(ref memStream, ref mActiveLevel);
            SheetSerialCommon.SerialDfn(ref memStream, ref mPetSkill);
            SheetSerialCommon.SerialList(ref memStream, ref mPetBuff);
            SheetSerialCommon.SerialString(ref memStream, ref mPetLootSrc, true);
            // The bone-mapping definition is read just before the final int, mEatExp.
            SheetSerialCommon.SerialDfn(ref memStream, ref _Localisation);
            SheetSerialCommon.SerialInt32(ref memStream, ref mEatExp);
		}

		// Properties //
		public string PetID { get { return mID; } }
		public string PetDesc { get { return mDesc; } }
		public string PetName { get { return mName; } }
        public int PetGroup { get { return mGroup; } }
		public UInt32 ProfessionID { get { return mProfessionID; } }
		public Int32 LifeTime { get { return mLifeTime; } }
		public DfnPetQuality PetQuality { get { return mPetQuality; } }
		public DfnEntityClient EntityClient { get { return mEntityClient; } }
		public DfnCreature3dGroundFx[] GroundFx { get { return mGroundFx; } }
		public string Fx { get { return mFx; } }
        public double NamePosZNormal { get { return mNamePosZNormal; } }
        public double Scale { get { return mScale; } }
        public DfnPetBaseProperty[] BaseProperty { get { return mBaseProperty; } }
        public DfnPetBattleProperty BattleProperty { get { return mBattleProperty; } }
        public int ActiveLevel { get { return mActiveLevel; } }
        public DfnPetSkill PetSkill { get { return mPetSkill; } }
        /// <summary>
        /// Returns the array reference itself, so a caller that edits it changes this definition
        /// for every other reader.
        /// </summary>
        public string[] PetBuff { get { return mPetBuff; } }
        public string PetLootSrc { get { return mPetLootSrc; } }
        public DfnBodyToBone Localisation { get { return _Localisation; } }
        public int EatExp { get { return mEatExp; } }
	}
}
