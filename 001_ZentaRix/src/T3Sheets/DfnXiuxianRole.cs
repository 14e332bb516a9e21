/*
 * Defines the realm progression for one role type, together with the nested records it is built
 * from. A role holds a role type, a list of DfnDujie stages and a maximum cooldown. Each stage
 * lists costs, JingMai string entries, the properties they provide and a name. DfnJingMai holds
 * DfnAcupoint entries plus a name and sprite lookup; each acupoint carries a property, costs, a
 * cooldown and required levels. Each Serial reads from the shared MemStream in its own fixed
 * order, and in several types that order differs from the field declarations.
 */
using T3Network;
using T3DBTool;
using T3Sheets;
namespace T3Sheets
{
    public class DfnXiuxianRole:SheetDfn
    {
        private string _RoleType;

        private int _MaxCDTime;
        //第一个数据是渡劫潜能值，从第二个数据起，为每一个境界。
        private DfnDujie[] _DujieList; 

        public DfnXiuxianRole()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            // The role type, then the Dujie list, then the cooldown maximum: _MaxCDTime comes
            // after the whole list in the stream even though it is declared before it.
            SheetSerialCommon.SerialString(ref memStream, ref _RoleType, true);
            SheetSerialCommon.SerialList(ref memStream, ref _DujieList);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxCDTime);
		}

        /// <summary>
        /// Following the note on the field, realm entries start at index 1. For example, a list of
        /// 4 holds 3 realms at indices 1, 2 and 3.
        /// </summary>
        public DfnDujie[] DujieList
        {
            get
            {
                return _DujieList;
            }
        }

        public int MaxCDTime 
        {
            get
            {
                return _MaxCDTime;
            }
        }

        public string RoleType 
        {
            get
            {
                return _RoleType;
            }
        }
        

    }

    


    /// <summary>
    /// One stage of the Dujie list: cost entries, a string list of JingMai, the properties they
    /// provide and a stage name.
    /// </summary>
    public class DfnDujie : SheetDfn
    {
        private DfnCostOne[] _CostOne;
        //本境界拥有的经脉列表
        private string[] _JingMaiList;
        //本经脉提供的属性列表
        private DfnProperty[] _JingMaiPropertyList;
        //本渡劫的名字
        private string _Name;
        public DfnDujie() : base() { }

        public override void Serial(ref MemStream memStream)
        {
            // The costs are read first and the name last, after all three lists.
            SheetSerialCommon.SerialList(ref memStream, ref _CostOne);
            SheetSerialCommon.SerialList(ref memStream, ref _JingMaiList);
            SheetSerialCommon.SerialList(ref memStream, ref _JingMaiPropertyList);
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
        }

        /// <summary>
        /// GetCostOne is a property despite its Get prefix, so it is read without parentheses.
        /// </summary>
        public DfnCostOne[] GetCostOne
        {
            get
            {
                return _CostOne;
            }
        }

        public string[] JingMaiList
        {
            get
            {
                return _JingMaiList;
            }
        }

        public DfnProperty[] JingMaiPropertyList
        {
            get
            {
                return _JingMaiPropertyList;
            }
        }

    }

    /// <summary>
    /// Defines one JingMai: its acupoints and the name, atlas and sprite names used to show it.
    /// </summary>
    public class DfnJingMai : SheetDfn
    {
        private string _Name;
        private DfnAcupoint[] _DfnAcupointList;
        private string _AtlasName;
        private string _SpriteName;

        public DfnJingMai() : base() { }

        public override void Serial(ref MemStream memStream)
        {
            // The acupoint list is read before the name, the reverse of declaration order. The
            // explicit type argument fixes DfnAcupoint as the element type.
            SheetSerialCommon.SerialList<DfnAcupoint>(ref memStream, ref _DfnAcupointList);
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
            SheetSerialCommon.SerialString(ref memStream, ref _AtlasName, true);
            SheetSerialCommon.SerialString(ref memStream, ref _SpriteName, true);
        }

        public DfnAcupoint[] AcupointList
        {
            get
            {
                return _DfnAcupointList;
            }
        }

        public string JingMaiName
        {
            get
            {
                return _Name;
            }
        }

        public string AtlasName
        {
            get
            {
                return _AtlasName;
            }
        }

        public string SpriteName
        {
            get
            {
                return _SpriteName;
            }
        }
    }

    /// <summary>
    /// One acupoint: the property it grants, its costs, a cooldown, and the player and Dujie levels
    /// it requires, followed by a display name.
    /// </summary>
    public class DfnAcupoint : SheetDfn
    {
        private DfnProperty _Property;
        private DfnCostOne[] _CostItem;
        private int _CdTime;
        //要求玩家境界
        private int _DujieLevel;
        //要求玩家等级
        private int _PlayerLevel;
        private string _PointName;

        /// <summary>
        /// This constructor omits ": base()", but C# still calls the parameterless base constructor
        /// implicitly.
        /// </summary>
        public DfnAcupoint() { }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialDfn(ref memStream, ref _Property);
            SheetSerialCommon.SerialList(ref memStream, ref _CostItem);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CdTime);
            // Player level is read before Dujie level, opposite to declaration order. Swapping
            // these two lines would silently exchange the two requirements.
            SheetSerialCommon.SerialInt32(ref memStream, ref _PlayerLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DujieLevel);
            SheetSerialCommon.SerialString(ref memStream, ref _PointName, true);
        }

        /// <summary>
        /// GetProperty, GetCostItem and GetCDTime are properties, not methods, despite their
        /// prefix.
        /// </summary>
        public DfnProperty GetProperty
        {
            get
            {
                return _Property;
            }
        }

        public DfnCostOne[] GetCostItem
        {
            get
            {
                return _CostItem;
            }
        }

        public int GetCDTime
        {
            get
            {
                return _CdTime;
            }
        }

        public int DujieLevel
        {
            get
            {
                return _DujieLevel;
            }
        }

        /// <summary>
        /// The getter is named PlayerLeve; callers must use that spelling.
        /// </summary>
        public int PlayerLeve
        {
            get
            {
                return _PlayerLevel;
            }
        }

        public string PointName
        {
            get
            {
                return _PointName;
            }
        }
    }
}
