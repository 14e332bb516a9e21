/*
 * Collects up to six effect names from one special-effect definition into a list. Serial fills the
 * definition and calls AfterSerial; BuildSheet then builds a new list holding Effect1 to Effect6
 * in order, skipping null or empty ones, and GetEffectParamList returns that list itself.
 */
using System;
using System.Collections.Generic;
using G3UISP3DLib;
using T3Helper;
using T3Network;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// 特效表，T3Script自动生成
    /// </summary>
    public class SpecialEffectSheet : EntitySheet
    {
        private DfnSpecialEffect m2SpecialEffect = new DfnSpecialEffect();

        /// <summary>
        /// Null until BuildSheet runs; afterwards never null, though it is empty when all six
        /// effects are blank.
        /// </summary>
        List<string> _SpecialEffectList; 

        public SpecialEffectSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2SpecialEffect.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            _SpecialEffectList = new List<string>();
            // Blank slots are dropped rather than kept as placeholders, so list positions do not
            // match effect numbers: with Effect1 empty and Effect2 set, Effect2 sits at index 0.
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect1))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect1);
            }
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect2))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect2);
            }
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect3))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect3);
            }
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect4))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect4);
            }
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect5))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect5);
            }
            if (!String.IsNullOrEmpty(m2SpecialEffect.Effect6))
            {
                _SpecialEffectList.Add(m2SpecialEffect.Effect6);
            }
            return true;
        }

        public List<string> GetEffectParamList()
        {
            return _SpecialEffectList;
        }
    }
}
