/*
 * Mystery shop goods: its sold-out flag comes before the base goods fields in the stream.
 */
using T3Network;

public class CMysteryGoods : CSuperGoods
{
    public bool _SoldOut;

    public override void Serial(ref BitMemStream stream)
    {
        stream.Serial(ref _SoldOut);
        base.Serial(ref stream);
    }
}
