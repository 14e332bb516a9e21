/*
 * One shop's price grade: a shop type number followed by two int lists, prices and price items,
 * read in that order and returned by plain getter methods.
 */
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
    public class DfnShopPriceGrade : SheetDfn
    {
        int m_ShopType;
        int[] m_Price;
        int[] m_PriceItem;
        public DfnShopPriceGrade()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialInt32(ref memStream, ref m_ShopType);
            SheetSerialCommon.SerialList(ref memStream, ref m_Price);
            SheetSerialCommon.SerialList(ref memStream, ref m_PriceItem);
		}

        public int GetShopType()
        {
            return m_ShopType;
        }
        public int[] GetPrice()
        {
            return m_Price;
        }
        public int[] GetPriceItem()
        {
            return m_PriceItem;
        }
	}
}
