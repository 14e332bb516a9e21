/*
 * Wraps one consume definition, caching its consume type and a confirm flag parsed from a string.
 */
using T3Helper;
using T3Network;
using Common;
using G3UISP3DLib;

namespace T3Sheets
{
    /// <summary>
    /// 消耗表，T3Script自动生成
    /// </summary>
    public class VItemConsumeSheet
    {
        private TConsumeType _ConsumeType;
        private bool _NeedConfirm;
        private DfnConsume _Dfn;

        public VItemConsumeSheet()
        {
        }

        /// <summary>
        /// A null definition leaves the object unchanged, so ConsumeType and NeedConsume keep their
        /// defaults; NeedConsume returns the parsed Confirm flag.
        /// </summary>
        public void Build(DfnConsume dfn)
        {
            if (dfn == null)
            {
                return;
            }
            this._Dfn = dfn;
            _ConsumeType = (TConsumeType)_Dfn.ConsumeType;
            _NeedConfirm = SheetSerialCommon.StringToBoolean(_Dfn.Confirm);
        }

        public TConsumeType ConsumeType
        {
            get { return _ConsumeType; }
        }
        public bool NeedConsume
        {
            get { return _NeedConfirm; }
        }
    }
}
