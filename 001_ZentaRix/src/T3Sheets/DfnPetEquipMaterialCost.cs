/*
 * Pairs a sheet name with a list of cost numbers, read name first and then the list. The fields
 * are declared after the getters, but Serial still fills them in that order.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
	public class DfnPetEquipMaterialCost : SheetDfn
	{
		public DfnPetEquipMaterialCost():base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialString(ref memStream, ref _SheetName, true);
		    SheetSerialCommon.SerialList(ref memStream, ref _CostNum);
		}

        public Int32[] CostNum { get { return _CostNum; } }
        public string SheetName { get { return _SheetName; } }
        
        private string _SheetName;
        private Int32[] _CostNum;
	}
}
