/*
 * Holds an item's client-side presentation data as one sheet record. This covers display text,
 * icon and atlas names, mesh, color and effect names for the held and dropped forms, an enchant
 * range, cloth colors, style identifiers, a selectable gift list and a gift probability flag.
 * Serial reads every field in declaration order through SheetSerialCommon, and the getters only
 * return what it stored.
 */
namespace T3Sheets
{
    public class DfnItemClient : SheetDfn
    {
        /// <summary>
        /// Text fields stay exactly as read from the stream; nothing here trims them or replaces
        /// null.
        /// </summary>
        private string _UIName;
        private string _Description;
        private string _Icon;
        private string _Atlas;
        private int _AttachPoint;
        private string _AssetName;
        private string _ItemMesh;
        private string _ItemColor;
        private string _DropItemMesh;
        private string _DropItemColor;
        private string _DropItemFx;
        private string _ShowType;
        private string _BkgDes;
        private string _AnimCfg;
        private string _NeedDesigner;
        private string _ToolTipsStyle;
        private string _Effect;
        private int _EnchantRange;
        private DfnClothColor[] _Color;
        private uint _StyleId;
        private string[] _SelectableGiftList;
        private string _StyleIdEx;
        private uint _DyaPart;
        private bool _GiftIsProbability;
       
        public DfnItemClient() : base() { }
        /// <summary>
        /// The opening run of strings contains two Int32 values: AttachPoint in fifth place and
        /// EnchantRange right after Effect. Moving any call misplaces every field after it.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _UIName, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Icon, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Atlas, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AttachPoint);
            SheetSerialCommon.SerialString(ref memStream, ref _AssetName, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ItemMesh, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ItemColor, true);
            SheetSerialCommon.SerialString(ref memStream, ref _DropItemMesh, true);
            SheetSerialCommon.SerialString(ref memStream, ref _DropItemColor, true);
            SheetSerialCommon.SerialString(ref memStream, ref _DropItemFx, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ShowType, true);
            SheetSerialCommon.SerialString(ref memStream, ref _BkgDes, true);
            SheetSerialCommon.SerialString(ref memStream, ref _AnimCfg, true);
            SheetSerialCommon.SerialString(ref memStream, ref _NeedDesigner, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ToolTipsStyle, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Effect, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _EnchantRange);
            // Color is an array of DfnClothColor records, each carrying a role string and its own
            // DfnRGBA array.
            SheetSerialCommon.SerialList<DfnClothColor>(ref memStream, ref _Color);
            // StyleId is read as UInt32, while StyleIdEx two calls later is kept as a string.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _StyleId);
            // The gift list is a plain string array; its element type comes from the array passed
            // by ref.
            SheetSerialCommon.SerialList(ref memStream, ref _SelectableGiftList);
            SheetSerialCommon.SerialString(ref memStream, ref _StyleIdEx, true);
            // DyaPart is an unsigned 32-bit value read just before the closing text flag.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _DyaPart);
            string strTemp = string.Empty;
            SheetSerialCommon.SerialString(ref memStream, ref strTemp, true);
            // GiftIsProbability becomes true only when the string equals "true" exactly; "True" or
            // an empty string gives false.
            _GiftIsProbability = strTemp == "true";
        }

        public string UIName
        {
            get { return _UIName; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public string Icon
        {
            get { return _Icon; }
        }

        public string Atlas
        {
            get { return _Atlas; }
        }

        public int AttachPoint
        {
            get { return _AttachPoint; }
        }

        public string AssetName
        {
            get { return _AssetName; }
        }

        public string ItemMesh
        {
            get { return _ItemMesh; }
        }

        public string ItemColor
        {
            get { return _ItemColor; }
        }

        public string DropItemMesh
        {
            get { return _DropItemMesh; }
        }

        public string DropItemColor
        {
            get { return _DropItemColor; }
        }

        public string DropItemFx
        {
            get { return _DropItemFx; }
        }

        public string ShowType
        {
            get { return _ShowType; }
        }

        public string BkgDes
        {
            get { return _BkgDes; }
        }

        public string AnimCfg
        {
            get { return _AnimCfg; }
        }

        public string NeedDesigner
        {
            get { return _NeedDesigner; }
        }

        public string ToolTipsStyle
        {
            get { return _ToolTipsStyle; }
        }

        public string Effect
        {
            get { return _Effect; }
        }

        public int EnchantRange
        {
            get { return _EnchantRange; }
        }

        public uint StyleId
        {
            get { return _StyleId; }
        }

        /// <summary>
        /// ClothColor exposes the _Color array under a different name and returns the stored array,
        /// not a copy.
        /// </summary>
        public DfnClothColor[] ClothColor
        {
            get { return _Color; }
        }

        public string[] SelectableGiftList
        {
            get { return _SelectableGiftList; }
        }

        public string StyleIdEx
        {
            get { return _StyleIdEx; }
        }

        public uint DyaPart
        {
            get { return _DyaPart; }
        }

        /// <summary>
        /// This is the only field here converted from text; every other string value stays raw.
        /// </summary>
        public bool GiftIsProbability
        {
            get { return _GiftIsProbability; }
        }
    }
}
