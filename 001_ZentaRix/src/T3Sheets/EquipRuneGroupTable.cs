/*
 * Holds one rune group definition read from a stream and exposes its item weights, properties,
 * name and display class. Serial reads into the definition, then AfterSerial runs BuildSheet,
 * which records the eST_RuneGroupTable kind.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;
namespace T3Sheets
{
    public class EquipRuneGroupTable : EntitySheet
    {
        
        /// <summary>
        /// Allocated at construction and filled in place by Serial. If it is null, the getters fall
        /// back to null, an empty string or White.
        /// </summary>
        private DfnRuneGroupTable mRuneGroupTable = new DfnRuneGroupTable();
        #region public interface
        public EquipRuneGroupTable()
        { }
        #endregion
        #region private interface

        /// <summary>
        /// Returns true whatever the definition read. The kind is recorded afterwards by BuildSheet
        /// through AfterSerial.
        /// </summary>
        public override bool Serial(ref T3Network.MemStream memStream)
        {
           mRuneGroupTable.Serial(ref memStream);
            AfterSerial();   
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_RuneGroupTable;   
            return true;
        }
        #endregion

        #region  interface for class call
        public DfnRuneGroupWeight[] GetRuneItemList()
        {
            if (mRuneGroupTable == null)
            {
                return null;
            }
            return mRuneGroupTable.ItemList;
        }
        public DfnRuneGroup[] GetPropertyList()
        {
            if (mRuneGroupTable == null)
            {
                return null;
            }
            return mRuneGroupTable.PropertyList;
        }
        public string GetShowName()
        {
            if (mRuneGroupTable == null)
            {
                return string.Empty;
            }
            return mRuneGroupTable.Name;
        }
        /// <summary>
        /// White is the fallback display class when no definition is held.
        /// </summary>
        public TItemClass GetShowClass()
        {
            if (mRuneGroupTable == null)
            {
                return TItemClass.White;
            }
            return mRuneGroupTable.ShowClass;
        }
        #endregion
    }
}
