/*
 * Reads one title definition from a byte stream and turns its fields into display values: a style
 * string, a name wrapped in a colour tag chosen by its class, a time type and a title type. Serial
 * fills the definition and calls AfterSerial; the getters read mDfnTitle on each call and return
 * defaults if it is null.
 */
using System;
using T3Helper;
using T3Network;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// 称号、外观表，T3Script自动生成
    /// </summary>
    public class TitleSheet : EntitySheet
    {
        private DfnTitle mDfnTitle = new DfnTitle();

        public TitleSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            mDfnTitle.Serial(ref memStream);        
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            return true;
        }

        public DfnTitle GetTitleInfo()
        {
            return this.mDfnTitle;
        }

        public string GetTitleStyle()
        {
            if (mDfnTitle == null)
                return string.Empty;
            else
                return mDfnTitle.TitleStyle;
        }

        public string GetTitleName()
        {
            if (mDfnTitle == null)
                return string.Empty;
            // GetTitleColor returns a format string with a {0} slot that receives the name; e.g. a
            // Blue title named X becomes [S=TipNameLv3]X[/S], while White or an unmatched class
            // gives the bare name.
            string str = string.Format(GetTitleColor(mDfnTitle.TitleClass), this.mDfnTitle.TitleName);
            return str;
        }

        private string GetTitleColor(uint typeClass)
        {
            switch ((TItemClass)typeClass)
            {
                case TItemClass.White:
                    return "{0}";
                case TItemClass.Green:
                    return "[S=TipNameLv2]{0}[/S]";

                case TItemClass.Blue:
                    return "[S=TipNameLv3]{0}[/S]";

                case TItemClass.Purple:
                    return "[S=TipNameLv4]{0}[/S]";

                case TItemClass.Orange:
                    return "[S=TipNameLv5]{0}[/S]";

                case TItemClass.Red:
                    return "[S=TipNameLv6]{0}[/S]";
                   
                default:
                    return "{0}";
            }
        }

        public ETitleTimeType GetTimeType()
        {
            if (mDfnTitle == null)
                return ETitleTimeType.Forever;

            // A plain cast: a stored value with no matching ETitleTimeType member comes back as
            // that number, not mapped to a default.
            return (ETitleTimeType)mDfnTitle.TimeType;
            
        }

        public ETitleType GetTitleType()
        {
            if (mDfnTitle == null)
                return ETitleType.Others;

            ETitleType e = ETitleType.Others;
            try
            {
                // Parsing ignores case; a name that matches no member, or a null name, throws and
                // is mapped to Others by the catch.
                e = (ETitleType)System.Enum.Parse(typeof(ETitleType), mDfnTitle.TitleType, true);
            }
            catch (System.Exception)
            {
                e = ETitleType.Others;
            }

            return e;
        }
       

    }
}
