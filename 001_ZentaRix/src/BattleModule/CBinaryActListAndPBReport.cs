/*
 * Reads a battle action report from a BitMemStream into pooled objects. CBinaryPBReport reads a
 * length and a count, then takes that many CBinaryActList objects from CBinaryActionReportManager,
 * and each of them reads its own length, count and PBCmdUnit records. Every level compares its
 * declared length with the bytes it actually consumed, so readers can skip trailing data they
 * don't understand. Each Secrial appends to the list it already holds, and Clear sends every unit
 * and list back to the manager's pools and empties the lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using T3MsgHandle;
using T3Network;
using ZentaRix;
using MivoTo.BinarySerializer;

namespace BattleModule
{
    /// <summary>
    /// PBCmdUnit基本数据列表
    /// 就是冒号分割的那一项
    /// </summary>
    public class CBinaryActList : IBinarySecrial
    {
        //PBCmdUnit基本数据列表
        public List<PBCmdUnit> mPBCmdUnitList;

        //序列化CBinaryActList
        public void Secrial(BitMemStream impulse)
        {
            if (impulse == null)
            {
                return;
            }

            if (mPBCmdUnitList == null)
            {
                mPBCmdUnitList = new List<PBCmdUnit>();
            }

            // The start position is taken before the length field is read, so the declared length
            // covers the length field itself plus everything after it.
            int startPos = impulse.GetPos();

            int length = 0;
            impulse.Serial(ref length);

            ushort count = 0;
            impulse.Serial(ref count);
            // Count 0 adds nothing, but the length check below still runs.
            for (int index = 0; index < count; index++)
            {
                PBCmdUnit unit = SecrialPBCmdUnit(impulse);
                if (unit == null)
                {
                    Debug.LogError("new PBCmdUnit fail!!!!");
                    return;
                }

                mPBCmdUnitList.Add(unit);
            }

            // Example: declared length 20 and position advanced by 14 from startPos gives
            // resultLength 14, so Move(6) skips the 6 extension bytes and leaves the stream at the
            // next record.
            int resultLength = impulse.GetPos() - startPos;
            if (resultLength == length)
            {
                return;
            }
            else if (resultLength < length)
            {
                //到后面那段数据是用来扩充使用的
                impulse.Move(length - resultLength);
            }
            else
            {
                Debug.LogError("CBinaryActList length error !!!!");
            }
        }

        //序列化PBCmdUnit
        private PBCmdUnit SecrialPBCmdUnit(BitMemStream impulse)
        {
            if (impulse == null)
            {
                return null;
            }

            // Units come from a pool and may hold Param values from earlier use; these are
            // overwritten by index and any surplus is removed.
            PBCmdUnit unit = CBinaryActionReportManager.GetInstance().GetPBCmdUnit();
            if (unit == null)
            {
                return null;
            }

            // Same length rule as the list: measured from before this unit's own length field.
            int startPos = impulse.GetPos();

            //pb整体长度
            int length = 0;
            impulse.Serial(ref length);

            //EFightAction
            byte fightEnum = 0;
            impulse.Serial(ref fightEnum);
            // The raw byte is cast straight to EFightAction without checking its range.
            unit.ActionID = (EFightAction)fightEnum;

            //srcDatasetID
            uint srcAndDstID = 0;
            // One local receives both ids in turn; srcDatasetID is copied out before the second
            // read replaces it.
            impulse.Serial(ref srcAndDstID);
            unit.srcDatasetID = srcAndDstID;

            //dataSetId
            impulse.Serial(ref srcAndDstID);
            unit.datasetID = srcAndDstID;

            //param序列化
            ushort paramCount = 0;
            impulse.Serial(ref paramCount);

            //new list
            if (paramCount > 0 && unit.Param == null)
            {
                unit.Param = new List<int>();
            }

            int value = 0;
            // Each value is written at its index, so a pooled list keeps its capacity and is not
            // rebuilt.
            for (int index = 0; index < paramCount; index++)
            {
                impulse.Serial(ref value);

                //insert
                if (index >= unit.Param.Count)
                {
                    unit.Param.Add(value);
                }
                else
                {
                    unit.Param[index] = value;
                }
            }

            // Example: a pooled unit still holds 5 params and the record carries 3, so indices 0
            // to 2 are overwritten and RemoveRange(3, 2) drops the last two; with paramCount 0 the
            // whole list is emptied.
            if (unit.Param != null && unit.Param.Count > paramCount)
            {
                unit.Param.RemoveRange(paramCount, unit.Param.Count - paramCount);
            }

            int resultLength = impulse.GetPos() - startPos;
            if (resultLength == length)
            {
                return unit;
            }
            else if (resultLength < length)
            {
                //到后面那段数据是用来扩充使用的
                impulse.Move(length - resultLength);
            }
            else
            {
                Debug.LogError("PBCmdUnit length error !!!!");
            }

            // The unit is returned even after a length error, so the caller adds it to the list as
            // usual.
            return unit;
        }

        public void Clear()
        {
            if (mPBCmdUnitList == null)
            {
                return;
            }

            // Only non-null units go back to the pool; the list is then emptied, including any
            // null entries.
            PBCmdUnit cachedUnit = null;
            for (int index = 0; index < mPBCmdUnitList.Count; index++)
            {
                cachedUnit = mPBCmdUnitList[index];
                if (cachedUnit != null)
                {
                    CBinaryActionReportManager.GetInstance().CachePBCmdUnit(cachedUnit);
                }
            }

            mPBCmdUnitList.Clear();
        }
    }

    /// <summary>
    /// 二进制PBActionReport
    /// </summary>
    public class CBinaryPBReport : IBinarySecrial
    {
        public List<CBinaryActList> m_ActList; //和PBActionReport的alist对应

        //序列化
        public void Secrial(BitMemStream impulse)
        {
            if (impulse == null)
            {
                return;
            }

            if (m_ActList == null)
            {
                m_ActList = new List<CBinaryActList>();
            }

            int startPos = impulse.GetPos();

            int length = 0;
            impulse.Serial(ref length);

            ushort count = 0;
            impulse.Serial(ref count);
            for (int index = 0; index < count; index++)
            {
                // Lists come from the manager's pool; each one reads its own nested length and
                // count before being added.
                CBinaryActList actList = CBinaryActionReportManager.GetInstance().GetActList();
                if (actList == null)
                {
                    Debug.LogError("new CBinaryActList fail!!!!");
                    return;
                }

                actList.Secrial(impulse);
                m_ActList.Add(actList);
            }

            int resultLength = impulse.GetPos() - startPos;
            if (resultLength == length)
            {
                return;
            }
            else if (resultLength < length)
            {
                //到后面那段数据是用来扩充使用的
            }
            else
            {
                Debug.LogError("CBinaryPBReport length error !!!!");
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            if (m_ActList == null)
            {
                return;
            }

            CBinaryActList actList = null;
            // Each list runs its own Clear first, which returns its units to the pool, and only
            // then goes back to the pool itself.
            for (int index = 0; index < m_ActList.Count; index++)
            {
                actList = m_ActList[index];
                if (actList == null)
                {
                    continue;
                }

                actList.Clear();
                CBinaryActionReportManager.GetInstance().CacheActList(actList);
            }

            m_ActList.Clear();
        }
    }
}
