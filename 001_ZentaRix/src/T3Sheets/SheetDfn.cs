/*
 * Base definition type. Its Serial reads nothing, so subclasses override it to decode their own
 * fields.
 */
namespace T3Sheets
{
    public class SheetDfn
    {
        public SheetDfn()
        {

        }


        public virtual void Serial(ref T3Network.MemStream memStream)
        {

        }
    }
}
