/*
 * Reads a magic weapon definition and its parts from a T3Network.MemStream, which is referenced by
 * its full name because that namespace is not imported here. DfnMagicWeapon.Serial reads its own
 * numbers and strings in a fixed order. It hands the consume lists to DfnMWConsumeItem and
 * DfnMWConsumeCard through SerialList, and the five attribute ranges to DfnMWPropertyRange through
 * SerialDfn. DfnMagicWeaponDebris is a separate definition of four strings. The fields mix public
 * members, which callers can overwrite, with private ones behind getters, and that split has no
 * effect on the stream layout.
 */
using WhiteCat;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// A sheet name followed by an unsigned count; Number is a public field written straight from
    /// the stream.
    /// </summary>
    public class DfnMWConsumeItem : SheetDfn
    {
        private string _Sheet;
        public uint Number;

        public DfnMWConsumeItem() 
        {
        }

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString( ref memStream, ref _Sheet, true);
            SheetSerialCommon.SerialUInt32( ref memStream, ref Number);
        }
        public string Sheet { get { return _Sheet; } }
    }

    /// <summary>
    /// Same as the item entry with an extra unsigned Level read last; _Sheet is public here, so
    /// writing it changes what Sheet returns.
    /// </summary>
    public class DfnMWConsumeCard : SheetDfn
    {
        public string _Sheet;
        public uint Number;
        public uint Level;

        public DfnMWConsumeCard()
        {
        }

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString( ref memStream, ref _Sheet, true);
            SheetSerialCommon.SerialUInt32( ref memStream, ref Number);
            SheetSerialCommon.SerialUInt32( ref memStream, ref Level);
        }
        public string Sheet { get { return _Sheet; } }
    }

    /// <summary>
    /// Max comes before min in the stream, so swapping these two reads would exchange the bounds
    /// for every range without any error.
    /// </summary>
    public class DfnMWPropertyRange : SheetDfn
    {
        public int MaxValue;
        public int MinValue;

        public DfnMWPropertyRange()
        {
        }

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32( ref memStream, ref MaxValue);
            SheetSerialCommon.SerialInt32( ref memStream, ref MinValue);
        }
    }

	/// <summary>
	/// Four strings read in declaration order: sheet name, description, atlas and sprite.
	/// </summary>
	public class DfnMagicWeaponDebris : SheetDfn
	{
        public string    SheetName;
        public string    Description; 
		public string    Atlas;
		public string    Sprite;
		
		public DfnMagicWeaponDebris ()
		{
		}

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref SheetName, true);
            SheetSerialCommon.SerialString(ref memStream, ref Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref Atlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref Sprite, true);
        }
	}
	
	public class DfnMagicWeapon : SheetDfn
	{
        private string _Name; 
		private string  _Quality;
		public  uint    MaxLevel;
		private string  _AdvanceSheet;
		public DfnMWConsumeItem[] ConsumItemList;
		public DfnMWConsumeCard[] ConsumCardList;
	
		private string  _Description;  
		private string  _Atlas;
		private string  _Sprite;
		private string  _Model;
        private string  _MagicWeaponType;
		public  int     ConsumeMoney;
	    public  int     ConsumeLingQi;
		public  uint    Potential;
		public  int     SellPrice;
		public  int     BringLevel;
		/// <summary>
		/// _Texture is public despite its underscore, unlike the other underscore fields, so it can
		/// be set directly and Texture returns the new value.
		/// </summary>
		public string _Texture;
		
		
		private string _Fx;
		public double  NamePosZNormal;
		public  double  Scale;
		public  double   ScaleOfInMaster;
	
         public uint BaseExp;
	
		public int ConstitutionBase;
		public int DexterityBase;
		public int InterlligenceBase;
		public int EnergyBase;
		public int StrengthBase;
	
		public DfnMWConsumeItem[] ConsumeSpecialList;
		
		public int StarLevel;
		
		private string  _ResolveTable;
		public uint   ResolveFlag;
		public int    ResolveCost;
		
		public DfnMWPropertyRange ConstitutionRange;
		public DfnMWPropertyRange DexterityRange;
		public DfnMWPropertyRange InterlligenceRange;
		public DfnMWPropertyRange EnergyRange;
		public DfnMWPropertyRange StrengthRange;
		
		public int SkillID;
		public int SkillLv;
		
		public string BigAtlas;
		public string BigSprite;

        public DfnMagicWeapon()
        {
        }

        /// <summary>
        /// The reads follow the fields' declaration order one for one, and keeping the two in step
        /// lets the layout be read from the declarations.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Quality, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref MaxLevel);
            SheetSerialCommon.SerialString(ref memStream, ref _AdvanceSheet, true);
            // The whole item list is read here, then the whole card list.
            SheetSerialCommon.SerialList<DfnMWConsumeItem>(ref memStream, ref ConsumItemList);
            SheetSerialCommon.SerialList<DfnMWConsumeCard>(ref memStream, ref ConsumCardList);
            SheetSerialCommon.SerialString(ref memStream, ref _Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Atlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Sprite, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Model, true);
            SheetSerialCommon.SerialString(ref memStream, ref _MagicWeaponType, true);
            // ConsumeMoney and ConsumeLingQi are signed, so negative values in the data are kept
            // as read.
            SheetSerialCommon.SerialInt32(ref memStream, ref ConsumeMoney);
            SheetSerialCommon.SerialInt32(ref memStream, ref ConsumeLingQi);
            // Potential is the only unsigned value among these five numbers; the others are signed
            // Int32.
            SheetSerialCommon.SerialUInt32(ref memStream, ref Potential);
            SheetSerialCommon.SerialInt32(ref memStream, ref SellPrice);
            SheetSerialCommon.SerialInt32(ref memStream, ref BringLevel);
            SheetSerialCommon.SerialString(ref memStream, ref _Texture, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Fx, true);
            // Three doubles in a row: the name position, the scale and the scale in master.
            SheetSerialCommon.SerialDouble(ref memStream, ref NamePosZNormal);
            SheetSerialCommon.SerialDouble(ref memStream, ref Scale);
            SheetSerialCommon.SerialDouble(ref memStream, ref ScaleOfInMaster);
            SheetSerialCommon.SerialUInt32(ref memStream, ref BaseExp);
            // The base attributes are read as ConstitutionBase, DexterityBase, InterlligenceBase,
            // EnergyBase and StrengthBase, and the range reads below use the same attribute order.
            SheetSerialCommon.SerialInt32(ref memStream, ref ConstitutionBase );
            SheetSerialCommon.SerialInt32(ref memStream, ref DexterityBase );
            SheetSerialCommon.SerialInt32(ref memStream, ref InterlligenceBase );
            SheetSerialCommon.SerialInt32(ref memStream, ref EnergyBase );
            SheetSerialCommon.SerialInt32(ref memStream, ref StrengthBase );
            // ConsumeSpecialList reuses DfnMWConsumeItem, so each entry is again a sheet name
            // followed by a UInt32 count.
            SheetSerialCommon.SerialList<DfnMWConsumeItem>(ref memStream, ref ConsumeSpecialList );
            SheetSerialCommon.SerialInt32(ref memStream, ref StarLevel);
            SheetSerialCommon.SerialString( ref memStream, ref _ResolveTable, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ResolveFlag);
            SheetSerialCommon.SerialInt32(ref memStream, ref ResolveCost);
            // Each range is its own DfnMWPropertyRange read through SerialDfn, so each one adds a
            // max and then a min at this point.
            SheetSerialCommon.SerialDfn<DfnMWPropertyRange>(ref memStream, ref ConstitutionRange );
            SheetSerialCommon.SerialDfn<DfnMWPropertyRange>(ref memStream, ref DexterityRange);
            SheetSerialCommon.SerialDfn<DfnMWPropertyRange>(ref memStream, ref InterlligenceRange );
            SheetSerialCommon.SerialDfn<DfnMWPropertyRange>(ref memStream, ref EnergyRange);
            SheetSerialCommon.SerialDfn<DfnMWPropertyRange>(ref memStream, ref StrengthRange);
            SheetSerialCommon.SerialInt32(ref memStream, ref SkillID);
            SheetSerialCommon.SerialInt32(ref memStream, ref SkillLv);
            SheetSerialCommon.SerialString(ref memStream, ref BigAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref BigSprite, true);
        }

        public string Name { get { return _Name; } }
        public string MagicWeaponType { get { return _MagicWeaponType; } }
        public string Quality { get { return _Quality; } }
        public  string AdvanceSheet { get { return _AdvanceSheet; } }
        public string Description { get { return _Description; } }
        public string Atlas { get { return _Atlas; } }
        public string Sprite { get { return _Sprite; } }
        public string Model { get { return _Model; } }
        public string Texture { get { return _Texture; } }
        public string Fx { get { return _Fx; } }
        public string ResolveTable { get { return _ResolveTable; } }
		/// <summary>
		/// These m-prefixed getters read the public fields BigAtlas, BigSprite, SkillID and
		/// SkillLv, so a direct write to those fields also shows up here.
		/// </summary>
		public string mBigAtlas { get { return BigAtlas; } }
		public string mBigSprite { get { return BigSprite; } }
		public int mSkillId { get { return SkillID; } }
		public int mSkillLv { get { return SkillLv; } }
	}
}
