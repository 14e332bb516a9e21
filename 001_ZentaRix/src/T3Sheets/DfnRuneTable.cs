/*
 * Describes rune tables and child loot tables as nested sheet records. A DfnRuneGroupTable holds a
 * list of weighted names and a list of DfnRuneGroup entries, each pairing a number with its
 * properties. A DfnRuneHandBook holds entries that each list item names under a class and a name.
 * A DfnChildLootTable is a list of rows, each naming one item. Each class fills its fields in
 * Serial in stream order and exposes them by getter.
 */
using Common;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// 融魂等级表格
    /// </summary>
    public class DfnRuneGroupTable : SheetDfn
    {
	    DfnRuneGroupWeight[] _ItemList;
	    DfnRuneGroup[] _PropertyList;
	    string _Name;
	    Common.TItemClass _Class;
		
        public DfnRuneGroupTable()
        {
        }
		
        /// <summary>
        /// Both lists come before the name and the class. The class arrives through SerialEnum, is
        /// cast to Common.TItemClass, and is exposed as ShowClass.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _ItemList);
            SheetSerialCommon.SerialList(ref memStream, ref _PropertyList);
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
            _Class = (Common.TItemClass)SheetSerialCommon.SerialEnum(ref memStream);;
        }
		
        public DfnRuneGroupWeight[] ItemList
        {
            get { return _ItemList; }
        }
		
        public DfnRuneGroup[] PropertyList
        {
            get { return _PropertyList; }
        }
		
        public string Name
        {
            get { return _Name; }
        }
		
        public Common.TItemClass ShowClass
        {
            get { return _Class; }
        }
	}
	
    /// <summary>
    /// One group: an Int32 count-like value followed by its property list.
    /// </summary>
    public class DfnRuneGroup : SheetDfn
    {
		int _Num;
		DfnProperty[] _Property;
		
        public DfnRuneGroup()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Num);
            SheetSerialCommon.SerialList(ref memStream, ref _Property);
        }
		
        public int Num
        {
            get { return _Num; }
        }
		
        public DfnProperty[] Property
        {
            get { return _Property; }
        }
    }
	
    /// <summary>
    /// One weighted name. The weights are plain Int32 values, and nothing here totals or normalises
    /// them.
    /// </summary>
    public class DfnRuneGroupWeight : SheetDfn
    {
		int _Weight;
		string _Name;
		
        public DfnRuneGroupWeight()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            // The name is read before the weight even though the fields are declared the other way
            // round; the stream order is what counts.
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Weight);
        }
		
        public string Name
        {
            get { return _Name; }
        }
		
        public int Weight
        {
            get { return _Weight; }
        }
    }
	
	
    /// <summary>
    /// 融魂图鉴
    /// </summary>
    public class DfnRuneHandBook : SheetDfn
    {
        DfnRunHandBookItem[] _HandBookList;
		
        public DfnRuneHandBook()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _HandBookList);
        }
		
        public DfnRunHandBookItem[] HandBookList
        {
            get { return _HandBookList; }
        }
    }
	
    public class DfnRunHandBookItem : SheetDfn
    {
        string[] _HandBookItem;
        int _HandBookClass;
        string _HandBookName;
		
        public DfnRunHandBookItem()
        {
        }
		
        /// <summary>
        /// The item name list comes first, then the class as an Int32, then the handbook name.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _HandBookItem);
            SheetSerialCommon.SerialInt32(ref memStream, ref _HandBookClass);
            SheetSerialCommon.SerialString(ref memStream, ref _HandBookName, true);
        }
		
        public string[] HandBookItem
        {
            get { return _HandBookItem; }
        }
		
        public int HandBookClass
        {
            get { return _HandBookClass; }
        }
		
        public string HandBookName
        {
            get { return _HandBookName; }
        }
    }
	
    public class DfnChildLootTableRow : SheetDfn
    {
        string _ItemName;
		
        public DfnChildLootTableRow()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _ItemName, true);
        }
		
        public string ItemName
        {
            get { return _ItemName; }
        }		
    }
	
    /// <summary>
    /// Wraps the rows of a child loot table, one item name per row.
    /// </summary>
    public class DfnChildLootTable : SheetDfn
    {
		DfnChildLootTableRow[] _ChildLootTableRows;
		
        public DfnChildLootTable()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _ChildLootTableRows);
        }
		
        public DfnChildLootTableRow[] ChildLootTableRows
        {
            get { return _ChildLootTableRows; }
        }
    }
	
}
