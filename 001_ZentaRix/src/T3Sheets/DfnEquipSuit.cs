/*
 * Describes one equipment suit entry: piece count, class, child item class, level, granted
 * properties, a title, and a pet-equipment class and star. Serial reads these in a fixed sequence
 * from one MemStream. DfnEquipWholeSuit keeps arrays of these records.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
using T3Base;
using Common;
namespace T3Sheets
{
    public class DfnEquipSuit : SheetDfn
    {
        private Int32 _EquipNum;
        private Int32 _EquipClass;
        private TChildItemClass _ChildItemClass;
        private Int32 _EquipLevel;
        private DfnProperty[] _EquipProperty;
        private string _EquipTitle;
        private Int32 _PetEquipClass;
        private Int32 _PetEquipStar;
        public DfnEquipSuit() : base(){}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialInt32(ref memStream, ref _EquipNum);
            SheetSerialCommon.SerialInt32(ref memStream, ref _EquipClass);
            // SerialEnum returns the child item class as a value, so it is cast here instead of
            // being passed by ref.
            _ChildItemClass = (TChildItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref _EquipLevel);
            // The property list sits between the level and the title in the stream. Moving this
            // call would shift every field read after it.
            SheetSerialCommon.SerialList(ref memStream, ref _EquipProperty);
            SheetSerialCommon.SerialString(ref memStream, ref _EquipTitle, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PetEquipClass);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PetEquipStar);
		}

        public Int32 equipNum { get { return _EquipNum; } }
        public Int32 equipClass { get { return _EquipClass; } }
        public Int32 equipLevel { get { return _EquipLevel; } }
        public DfnProperty[] equipProperty { get { return _EquipProperty; } }
        public string equipTitle { get { return _EquipTitle; } }
        public Int32 petEquipClass { get { return _PetEquipClass; } }
        /// <summary>
        /// ChildItemClass and PetEquipStar are PascalCase while the other getters start lowercase;
        /// callers must use the names as written.
        /// </summary>
        public TChildItemClass ChildItemClass { get { return _ChildItemClass; } }
        public Int32 PetEquipStar { get { return _PetEquipStar; } }
    }
}
