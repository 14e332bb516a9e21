/*
 * Holds one dungeon's runtime record, made up of best stars, clearance count, first-reward flag
 * and lock flag. It fetches the static DungeonSheet from SheetManager by id the first time
 * StaticSheet is read, and the lock, background and level checks all go through that property.
 */
using System;
using Common;
using ZentaRix;
using T3Sheets;
using UnityEngine;


namespace FenteDex
{    class DungeonDetail
    {
        private T3Sheets.DungeonSheet mStaticSheet = null;

        public UInt32 mSheetId;
        public int BestStar = 0;
        public int ClearanceTimes = 0;
		public bool mRewardGot = false;
		public UInt64 LordIUId = 0;
        public string LordIUName = String.Empty;
        public string mDungeonSheetName;
        private bool mLocked = true;

		public DungeonDetail(UInt32 sheetId)
		{
            mStaticSheet = null;
            mSheetId = sheetId;
		}

        /// <summary>
        /// A found sheet is cached; a null result is not, so later reads retry the lookup.
        /// </summary>
        public T3Sheets.DungeonSheet StaticSheet
        {
            get
            {
                if (mStaticSheet == null)
                    mStaticSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(mSheetId);

                return mStaticSheet;
            }
        }

        /// <summary>
        /// A dungeon with no sheet counts as locked. When its sheet needs unlocking, the stored
        /// flag decides, and that flag stays true until SetLocked changes it. Otherwise it counts
        /// as unlocked.
        /// </summary>
        public bool IsLocked()
        {
            if (StaticSheet == null)
                return true;

            if (StaticSheet.NeedUnlock == true)
                return mLocked;
            else
                return false;
        }

        public void SetLocked(bool v)
        {
            mLocked = v;
        }

        //获取评价
        public int GetScoreStar()
        {
            return BestStar;
        }
        
        public string GetBackgroundPic() 
        { 
            if (StaticSheet == null) 
                return string.Empty;
            return StaticSheet.BackgroundPic;
        }
		
		/// <summary>
		/// True only when the dungeon has been cleared at least once and mRewardGot is still false.
		/// </summary>
		public bool HasFirstReward()
		{
			if(mRewardGot == true)
				return false;
			
			if(ClearanceTimes <= 0)
				return false;
			
			return true;
		}
        
		/// <summary>
		/// False without a user entity or sheet. Otherwise true when the user's level is at least
		/// LevelValue.
		/// </summary>
		public bool matchLevel()
		{
			UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
			if (user == null)
				return false;
			
			if (StaticSheet == null)
				return false;
			
			int sheetLevel = 0;
			try
			{
              sheetLevel =  StaticSheet.LevelValue; 
			}
			catch(Exception e)
			{
				Common.DebugLog.LogException(e.Message.ToString ());
			}

			if (user.GetLevelValue () < sheetLevel)
				return false;
			
			return true;
		}
    }
}
