/*
 * Holds one guild-bless entry: an item sheet name, a number, a probability and a super flag, read
 * in that order from a MemStream. The flag arrives as text and is converted to a bool after
 * reading.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
using UnityEngine;
namespace T3Sheets
{
	public class DfnBlessItem : SheetDfn
	{
        string m_ItemSheetName;
        int m_Number;
        int m_Probability;
        bool m_IsSuper;
        
		public DfnBlessItem()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialString(ref memStream, ref m_ItemSheetName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref m_Number);
            SheetSerialCommon.SerialInt32(ref memStream, ref m_Probability);
            string strIsSuper=string.Empty;
            // The super flag is read as a string into a local, then converted below.
            SheetSerialCommon.SerialString(ref memStream, ref strIsSuper, true);
            try
            {
                // Convert.ToBoolean accepts only "True" or "False", ignoring case. Any other text
                // throws FormatException, which is logged as a warning; m_IsSuper then keeps its
                // current value, false on a fresh instance, and loading continues.
                m_IsSuper = Convert.ToBoolean(strIsSuper);
            }
            catch (Exception e)
            {
                Debug.LogWarning(e.Message);
            }
		}

        public string SheetName { get { return m_ItemSheetName; } }

        public int Number { get { return m_Number; } }

        public int Probability { get { return m_Probability; } }

        public bool IsSuper { get { return m_IsSuper; } }

	}
}
