namespace T3Sheets
{
    /// <summary>
    /// A property modifier of an item.
    /// </summary>
    public class DfnItemPropMod : SheetDfn
    {
    }

    /// <summary>
    /// A characteristic modifier of an item.
    /// </summary>
    public class DfnItemCharacteristicsMod : SheetDfn
    {
    }

    /// <summary>
    /// A battle modifier of an item.
    /// </summary>
    public class DfnItemBattleMod : SheetDfn
    {
    }

    /// <summary>
    /// A score modifier of an item.
    /// </summary>
    public class DfnItemScoreMod : SheetDfn
    {
    }

    /// <summary>
    /// A special property modifier of an item.
    /// </summary>
    public class DfnItemSpecialPropMod : SheetDfn
    {
    }

    /// <summary>
    /// An additional property an item may get.
    /// </summary>
    public class DfnItemAddProp : SheetDfn
    {
    }

    /// <summary>
    /// How many additional properties an item may get.
    /// </summary>
    public class DfnItemAddPropCount : SheetDfn
    {
    }

    /// <summary>
    /// A static effect attached to an item model: the bone it hangs on and the effect.
    /// </summary>
    public class DfnItem3DFxStatic : SheetDfn
    {
        public string AttachPoint;
        public string FXName;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref AttachPoint, true);
            SheetSerialCommon.SerialString(ref memStream, ref FXName, true);
        }
    }
}
