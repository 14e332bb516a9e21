/*
 * Holds a pet's skill settings as eleven consecutive stream fields: master and self maxima, two
 * special skills with their levels, an overall maximum, two library names and a number range. Only
 * part of them have getters.
 */
using T3DBTool;
using T3Network;

namespace T3Sheets
{
    public class DfnPetSkill : SheetDfn
    {
        int _SkillMasterMax;
        int _SkillSelfMax;
        int _SpSkill1;
        int _SpSkill2;
        int _SpSkillLv1;
        int _SpSkillLv2;
        int _SkillMax;
        string _SkillLibrary;
        string _SkillNumberLibrary;
        int _SkillNumberMax;
        int _SkillNumberMix;

        public DfnPetSkill()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            // All eleven fields must be read, including those without a getter. Each call advances
            // through the same stream, so skipping one would shift every value after it.
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillMasterMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillSelfMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SpSkill1);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SpSkill2);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SpSkillLv1);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SpSkillLv2);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillMax);
            // The two library strings sit between the seven leading ints and the two trailing
            // ints.
            SheetSerialCommon.SerialString(ref memStream, ref _SkillLibrary, true);
            SheetSerialCommon.SerialString(ref memStream, ref _SkillNumberLibrary, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillNumberMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillNumberMix);
		}

        /// <summary>
        /// These getters return values exactly as read, with no range checks against one another.
        /// </summary>
        public int SkillMasterMax { get { return _SkillMasterMax; }
        }
        public int SkillSelfMax { get { return _SkillSelfMax;}
        }
        public int SpSkill1 { get { return _SpSkill1;}
        }
        public int SpSkill2 { get { return _SpSkill2;}
        }

        public int SkillMax { get { return _SkillMax;}}
        public string SkillLibrary { get { return _SkillLibrary;}}
       
	}
}
