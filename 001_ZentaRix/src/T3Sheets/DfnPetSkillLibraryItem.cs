/*
 * One entry in a pet skill library: a skill id, a skill level and a probability, read as three
 * ints in that order and exposed read-only.
 */
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
    public class DfnPetSkillLibraryItem : SheetDfn
    {
        int _SkillID;
        int _SkillLv;
        int _Probability;

        public DfnPetSkillLibraryItem()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillID);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SkillLv);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Probability);
		}

        public int SkillID { get { return _SkillID; } } 
        public int SkillLv { get { return _SkillLv; } }
        public int Probability { get { return _Probability; } }
	}
}
