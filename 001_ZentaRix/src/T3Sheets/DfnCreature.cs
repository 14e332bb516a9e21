/*
 * Loads a creature's definition from a MemStream by handing each part to its own SheetDfn type in
 * a fixed order, plus a small combat flag type. DfnCreature.Serial is the only place that sets
 * most fields, so the sequence of calls there is the stream layout: moving, adding or dropping a
 * call shifts every later read. DfnCombat turns an int into a bool, and DfnCreature passes that
 * flag on, with a fallback when no combat part exists.
 */
using Sheet;
using T3Network;
using Client;
using WhiteCat;

namespace T3Sheets
{
	public class DfnCombat : SheetDfn
	{
		private bool _ReturnBornOfFightAfter;
		public DfnCombat()
		{
		}

		public override void Serial(ref MemStream memStream)
		{
			int status = 0;
			SheetSerialCommon.SerialInt32(ref memStream, ref status);
			// Any nonzero value counts as true, so 1 and -3 both give true and only 0 gives false.
			_ReturnBornOfFightAfter = status == 0 ? false : true;
		}

		public bool ReturnBornOfFightAfter { get { return _ReturnBornOfFightAfter; } }
	}
	
    public class DfnCreature : SheetDfn
    {
        private DfnCreatureBasic _Basics;
        private DfnCreature3d _3dData;
        private DfnCreatureHarvest _Harvest;
        private DfnCreatureCollision _Collision;
        private DfnCreatureProperty _Property;
        private DfnBodyToBone _Localisation;
        private DfnCreatureVisualBone _VisualBone;
        private DfnEntityClient _EntityClient;
        private string _EntityType;

        private DfnMaterialInfo _MaterialInfo;
        private Common.TItemClass _IconClass;
        private DfnCombat _Combat;

        public DfnCreature()
		{
		}

		public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialDfn<DfnCreatureBasic>(ref memStream, ref _Basics);
            SheetSerialCommon.SerialDfn<DfnCreature3d>(ref memStream, ref _3dData);
            SheetSerialCommon.SerialDfn<DfnCreatureHarvest>(ref memStream, ref _Harvest);
            SheetSerialCommon.SerialDfn<DfnCreatureCollision>(ref memStream, ref _Collision);
            SheetSerialCommon.SerialDfn<DfnCreatureProperty>(ref memStream, ref _Property);
            SheetSerialCommon.SerialDfn<DfnBodyToBone>(ref memStream, ref _Localisation);
			// The combat part is read between the bone localisation and the client entity data,
			// not where its field is declared, so the declaration order does not describe the
			// stream.
			SheetSerialCommon.SerialDfn<DfnCombat>(ref memStream, ref _Combat);
            SheetSerialCommon.SerialDfn<DfnEntityClient>(ref memStream, ref _EntityClient);
			SheetSerialCommon.SerialString(ref memStream ,ref _EntityType ,true);
            SheetSerialCommon.SerialDfn<DfnCreatureVisualBone>(ref memStream, ref _VisualBone);
            SheetSerialCommon.SerialDfn<DfnMaterialInfo>(ref memStream, ref _MaterialInfo);
			// Read last; the cast does not check that the number is a defined TItemClass member,
			// so an unknown value is kept as it is.
			_IconClass = (Common.TItemClass)SheetSerialCommon.SerialEnum(ref memStream);
		}
		public DfnCreatureBasic Basics { get { return _Basics; } }
        public DfnCreature3d M3dData { get { return _3dData; } set { _3dData = value; } }
        public DfnCreatureHarvest Harvest { get { return _Harvest; } }
        public DfnCreatureCollision Collision { get { return _Collision; } }
        public DfnCreatureProperty Property { get { return _Property; } set { _Property = value; } }
        public DfnBodyToBone Localisation { get { return _Localisation; } set { _Localisation = value; } }
        public DfnEntityClient EntityClient { get { return _EntityClient; } }
		public string EntityType { get { return _EntityType; } }
        public DfnCreatureVisualBone VisualBone { get { return _VisualBone; } }
        public DfnMaterialInfo MaterialInfo { get { return _MaterialInfo; } }
        public Common.TItemClass IconClass { get { return _IconClass; } }
		/// <summary>
		/// Returns false while _Combat is null, for example before Serial has run.
		/// </summary>
		public bool ReturnBornOfFightAfter { get { return _Combat != null ? _Combat.ReturnBornOfFightAfter : false; } }
	}
}
