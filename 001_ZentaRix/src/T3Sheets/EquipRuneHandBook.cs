/*
 * Holds a rune handbook definition and looks up its entries by item class. Serial fills the
 * definition and calls AfterSerial, whose BuildSheet sets the kind to eST_RuneHandBook. Lookups
 * then scan the handbook list.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public class EquipRuneHandBook : EntitySheet
    {
        private DfnRuneHandBook mRuneHandBook = new DfnRuneHandBook();
        #region public interface
        public EquipRuneHandBook()
        { }
        #endregion
        #region private interface
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mRuneHandBook.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_RuneHandBook;
            return true;
        }
        #endregion

        #region  interface for class call
        /// <summary>
        /// Linear scan that compares each entry's HandBookClass with the integer value of
        /// itemClass, skipping null entries. The first match wins, so when classes repeat, later
        /// entries are never returned. For example, a class with value 3 matches the first entry
        /// whose HandBookClass is 3.
        /// </summary>
        public DfnRunHandBookItem GetHandBookItem(TItemClass itemClass)
        {
            if (mRuneHandBook == null ||mRuneHandBook.HandBookList == null)
            {
                return null;
            }
            DfnRunHandBookItem[] handBookItemArray = mRuneHandBook.HandBookList;
           for (int i = 0; i < handBookItemArray.Length;i++)
           {
               if (handBookItemArray[i] != null && handBookItemArray[i].HandBookClass == (int)itemClass)
               {
                   return handBookItemArray[i];
               }
           }
           return null;
        }
        public DfnRunHandBookItem[] GetHandBookItemList()
        {
            // Returns null when no definition is held. Otherwise it returns whatever list the
            // definition holds, which may itself be null.
            if(mRuneHandBook ==null)
            {
                return null;
            }
            return mRuneHandBook.HandBookList;
        }
        #endregion
    }
}
