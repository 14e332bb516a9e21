/*
 * Holds one seven-day activity task for display. The manager fills its category, day, id, award,
 * raw message and discount fields from a server notice, and copies progress into it from state
 * notices. GetActivityInfo pulls the description and link event from the manager's loaded config
 * by day and id. GetServerStatus asks the manager for the task's recorded state.
 */
using ProtoBuf;
using ZentaRix;

namespace FenteDex
{
    public class Activity7DaysData
    {
        public Activity7DaysManager.Activity7DaysDataType mType;
        public int mDay;
        public int mId;
        public string mDesc = string.Empty;
        /// <summary>
        /// 任务链接事件
        /// </summary>
        public string mLinkEvent = string.Empty;
        public int mCur;
        public int mMax;
        //服务器那边特惠需要的数据
        /// <summary>
        /// 特惠分类
        /// </summary>
        public int mSiftType;
        /// <summary>
        /// 原价
        /// </summary>
        public int mOriginal;
        /// <summary>
        /// 折扣
        /// </summary>
        public int mDiscount;
        /// <summary>
        /// vip
        /// </summary>
        public int mVip;
        public PBMsgNewserverItemList mAward;
        public IExtensible mData;


        public Activity7DaysData()
        {
        }
        public void GetActivityInfo()
        {
            // The lookup matches on both day and id; when nothing matches, mDesc and mLinkEvent
            // keep their previous values (empty on a new instance).
            CActivityInfo activityInfo = Singleton<Activity7DaysManager>.GetInstance().GetActivityInfo(mDay, mId);

            if (activityInfo != null)
            {
                mDesc = activityInfo.tag;
                mLinkEvent = activityInfo.link_event;
            }
        }
        public int GetServerStatus()
        {
            return Singleton<Activity7DaysManager>.GetInstance().GetTaskItemState(mDay, mId);
        }
    }
}
