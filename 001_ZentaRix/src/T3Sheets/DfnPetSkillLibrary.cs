/*
 * Holds the list of DfnPetSkillLibraryItem entries, each a skill id, level and probability, read
 * with one SerialList call.
 */
using T3DBTool;
using T3Network;

namespace T3Sheets
{
    public class DfnPetSkillLibrary : SheetDfn
    {
        DfnPetSkillLibraryItem[] _SkillItem;
        public DfnPetSkillLibrary()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref _SkillItem);
		}

        public DfnPetSkillLibraryItem[] SkillItem { get { return _SkillItem; } }
	}
}
