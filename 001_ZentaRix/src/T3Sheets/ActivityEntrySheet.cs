/*
 * Holds one activity entry definition read from a sheet stream and exposes its fields through
 * getters. QuestionManager, for example, looks these sheets up by name and reads their ID. Serial
 * fills the DfnActivityEntry from the stream and then calls AfterSerial, and BuildSheet tags the
 * sheet as eST_ActivityEntry. The getters return the entry's fields without conversion.
 */
using UnityEngine;
using T3Network;
using System;

namespace T3Sheets
{
    public class ActivityEntrySheet : EntitySheet
    {
        /// <summary>
        /// Created once per sheet and refilled in place by each Serial call, so the getters reflect
        /// the last data read.
        /// </summary>
        DfnActivityEntry mActivityEntry = new DfnActivityEntry();

        /// <summary>
        /// Always returns true. AfterSerial runs only after the entry has been filled, so it sees
        /// the new values.
        /// </summary>
        public override bool Serial(ref MemStream memStream)
        {
            mActivityEntry.Serial(ref memStream);

            AfterSerial();

            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_ActivityEntry;
            return true;
        }

        /// <summary>
        /// Returns the whole entry typed as its SheetDfn base.
        /// </summary>
        public SheetDfn GetActivityDfn()
        {
            return mActivityEntry;
        }

        public string GetName()
        {
            return mActivityEntry.Name;
        }

        public string GetDescription()
        {
            return mActivityEntry.Description;
        }

        public string GetPicAtlas()
        {
            return mActivityEntry.Atlas;
        }

        public string GetTagAtlas()
        {
            return mActivityEntry.TagAtlas;
        }

        public string GetJoinParam()
        {
            return mActivityEntry.JoinParam;
        }

        public string GeTagName()
        {
            return mActivityEntry.TagName;
        }

        public string GetPicIconName()
        {
            return mActivityEntry.Icon;
        }

        /// <summary>
        /// QuestionManager casts this to int when sending the daily question request.
        /// </summary>
        public uint GetID()
        {
            return mActivityEntry.ID;
        }

        public uint GetEscapePlate()
        {
            return mActivityEntry.EscapePlate;
        }

        public uint GetSortWeight()
        {
            return mActivityEntry.SortWeight;
        }

        public bool GetIsStatePush()
        {
            return mActivityEntry.IsStatePush;
        }

        public bool GetIsShowMulti()
        {
            return mActivityEntry.IsShowMulti;
        }

        public bool GetIsEscapeDone()
        {
            return mActivityEntry.IsEscapeDone;
        }

        /// <summary>
        /// 是否显示完成
        /// </summary>
        /// <returns></returns>
        public bool GetShowFinish()
        {
            return mActivityEntry.IsShowFinish;
        }

        public DfnOpenWeekDay GetOpenWeekDay()
        {
            return mActivityEntry.OpenWeekDay;
        }

        public string[] GetAwardSheetNames()
        {
            return mActivityEntry.Reward;
        }

        public DfnActiveTime[] GetActiveOpenTime()
        {
            return mActivityEntry.OpenTime;
        }

        public DfnActiveLiveness[] GetActiveLiveness()
        {
            return mActivityEntry.ActiveLivenessArray;
        }

        public DfnMulAward[] GetMulAward()
        {
            return mActivityEntry.MulAwardArray;
        }

        public int GetCounterType()
        {
            return mActivityEntry.CounterType;
        }

        public string GetCounterParam()
        {
            return mActivityEntry.CounterParam;
        }

        public uint GetActForm()
        {
            return mActivityEntry.ActForm;
        }

        public string GetAwardName()
        {
            return mActivityEntry.AwardName;
        }

        public DfnMountCostItem GetCostItem()
        {
            return mActivityEntry.CostItem;
        }

        /// <summary>
        /// Parses TipIcon as atlas:sprite, so "main:tip" gives atlas "main" and sprite "tip".
        /// Anything after a second colon is ignored, so "a:b:c" gives "a" and "b". An empty
        /// TipIcon, or one without a colon, leaves both ref arguments as the caller passed them.
        /// </summary>
        public void GetTipIcon(ref string atlasName, ref string spriteName)
        {
            string tipIconString = mActivityEntry.TipIcon;
            if (string.IsNullOrEmpty(tipIconString))
            {
                return;
            }
            string[] atlasAndSprite = tipIconString.Split(new char[] { ':' });
            if (atlasAndSprite == null || atlasAndSprite.Length < 2)
            {
                return;
            }
            atlasName = atlasAndSprite[0];
            spriteName = atlasAndSprite[1];
        }

		public uint GetBtnNum()
		{
			return mActivityEntry.BtnNum;
        }

        public bool GetIsFreshTime()
        {
            return mActivityEntry.IsFreshTime;
        }

        /// <summary>
        /// 整个活动的开放等级
        /// </summary>
        /// <returns></returns>
        public int GetOpenLevel()
        {
            return mActivityEntry.OpenLevel;
        }

        /// <summary>
        /// 活动推荐星级
        /// </summary>
        /// <returns></returns>
        public uint GetRecommendStar()
        {
            return mActivityEntry.RecommendStar;
        }

        /// <summary>
        /// 活动时间文字描述
        /// </summary>
        /// <returns></returns>
        public string GetOpenTimeShow()
        {
            return mActivityEntry.OpenTimeShow;
        }

        /// <summary>
        /// 活动一句话简介
        /// </summary>
        /// <returns></returns>
        public string GetOneBtnShow()
        {
            return mActivityEntry.OneBtnShow;
        }
    }
}
