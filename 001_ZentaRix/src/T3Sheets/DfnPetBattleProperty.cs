/*
 * Holds a pet's battle statistics as one sheet record. It covers health and mana caps, physical
 * and magical attack ranges, defences, accuracy, dodge, bonuses, parry and break, followed by a
 * growth identifier and growth bounds. Serial reads the nineteen fields through SheetSerialCommon
 * in declaration order, and the getters return the stored values without adjustment or validation.
 */
namespace T3Sheets
{
    public class DfnPetBattleProperty : SheetDfn
    {
        private int _MaxHp;
        private int _MaxMp;
        private int _PAttackMax;
        private int _PAttackMin;
        private int _MAttackMax;
        private int _MAttackMin;
        private int _PDefence;
        private int _MDefence;
        private int _PhyAccurate;
        private int _MagAccurate;
        private int _PhyDodge;
        private int _MagDodge;
        private int _PhyBonus;
        private int _MagBonus;
        private int _Parry;
        private int _Break;
        private string _GrowID;
        private int _MinGrow;
        private int _MaxGrow;

        public DfnPetBattleProperty() : base() { }
        /// <summary>
        /// The layout is sixteen Int32 values, one string, then two more Int32 values. GrowID is
        /// the only break in the run of integers, and it sits just before MinGrow and MaxGrow.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxHp);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxMp);
            // Attack ranges are stored maximum first, then minimum, for both physical and magical
            // attack. Swapping these calls would silently exchange the two bounds, and nothing
            // here checks that the minimum is not above the maximum.
            SheetSerialCommon.SerialInt32(ref memStream, ref _PAttackMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PAttackMin);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MAttackMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MAttackMin);
            // Defence, accuracy, dodge and bonus values each come as a physical and magical pair,
            // physical first.
            SheetSerialCommon.SerialInt32(ref memStream, ref _PDefence);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MDefence);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PhyAccurate);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MagAccurate);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PhyDodge);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MagDodge);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PhyBonus);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MagBonus);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Parry);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Break);
            SheetSerialCommon.SerialString(ref memStream, ref _GrowID, true);
            // Growth bounds run the other way: MinGrow is read before MaxGrow, unlike the attack
            // pairs above.
            SheetSerialCommon.SerialInt32(ref memStream, ref _MinGrow);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxGrow);
        }

        /// <summary>
        /// Getters return the raw stream values; before Serial runs, every numeric getter returns 0
        /// and GrowID returns null.
        /// </summary>
        public int MaxHp
        {
            get { return _MaxHp; }
        }

        public int MaxMp
        {
            get { return _MaxMp; }
        }

        public int PAttackMax
        {
            get { return _PAttackMax; }
        }

        public int PAttackMin
        {
            get { return _PAttackMin; }
        }

        public int MAttackMax
        {
            get { return _MAttackMax; }
        }

        public int MAttackMin
        {
            get { return _MAttackMin; }
        }

        public int PDefence
        {
            get { return _PDefence; }
        }

        public int MDefence
        {
            get { return _MDefence; }
        }

        public int PhyAccurate
        {
            get { return _PhyAccurate; }
        }

        public int MagAccurate
        {
            get { return _MagAccurate; }
        }

        public int PhyDodge
        {
            get { return _PhyDodge; }
        }

        public int MagDodge
        {
            get { return _MagDodge; }
        }

        public int PhyBonus
        {
            get { return _PhyBonus; }
        }

        public int MagBonus
        {
            get { return _MagBonus; }
        }

        public int Parry
        {
            get { return _Parry; }
        }

        public int Break
        {
            get { return _Break; }
        }

        public string GrowID
        {
            get { return _GrowID; }
        }

        public int MinGrow
        {
            get { return _MinGrow; }
        }

        public int MaxGrow
        {
            get { return _MaxGrow; }
        }
    }
}
