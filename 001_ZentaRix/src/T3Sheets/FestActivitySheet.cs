/*
 * Wraps one festival activity definition and exposes its name, time text and long name as
 * properties. Serial reads the definition, then AfterSerial runs BuildSheet, which records the
 * eST_FestActivity kind.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public class FestActivitySheet : EntitySheet
    {
        private DfnFestActivity mFestActivity = new DfnFestActivity();

        public FestActivitySheet()
        { }
        #region  通信函数
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mFestActivity.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_FestActivity;
            return true;
        }
        public String NameTab
        {
            get
            {
                // Each property returns the definition's string unchanged, including null, so the
                // null branch adds no fallback.
                string name = mFestActivity.ActivityName;
                if (name != null)
                {
                    return name;

                }
                else
                {
                    return null;
                }
            }
        }
        public string DescContent
        {
            get
            {
                // DescContent returns the ActivityTime field, not a separate description field.
                string desc = mFestActivity.ActivityTime;
                if (desc != null)
                {
                    return desc;
                }
                else
                {
                    return null;
                }
            }
        }
        public string LongName
        {
            get
            {
                // Returns ActivityLName as stored.
                string LongName = mFestActivity.ActivityLName;
                if (LongName != null)
                {
                    return LongName;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
    }
}
