/*
 * Wraps one goods definition and exposes its item sheet name, price type and binding flag. Serial
 * sets the eST_Goods kind before reading, then calls AfterSerial.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public class GoodsSheet : EntitySheet
    {
        private GoodsDfn m2Goods = new GoodsDfn();
        public GoodsSheet()
        { }
        // 接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mSheetType = EntitySheet.ESheetType.eST_Goods;
            m2Goods.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        public string Itemsheet
        {
            get
            {
                if (m2Goods == null)
                {
                    return string.Empty;
                }
                return m2Goods.Itemsheet;
            }
        }

        public string PriceType
        {
            get 
            {
                if (m2Goods == null)
                {
                    return string.Empty;
                }
                return m2Goods.PriceType;
            }
        }

        public bool Binding
        {
            get
            {
                // Falls back to true when no definition is held, whereas the string properties
                // fall back to an empty string.
                if (m2Goods == null)
                {
                    return true;
                }
                return m2Goods.Binding;
            }
        }
    }
}
