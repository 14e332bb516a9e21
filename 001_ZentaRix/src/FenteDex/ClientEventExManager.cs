/*
 * Keeps the client's list of active activity events and updates it from two kinds of server
 * messages: a full list that replaces everything, and single open, re-send or close updates. Each
 * event entry begins with an EventInfoHead (length, type index, event id); CClientEventFactory
 * builds the matching IEventBase subtype, which then reads its own body. Registered handlers are
 * called after a full list is loaded and after each single change, with the changed event and the
 * op code. Lookups by id or type scan the list in order and skip null slots. The class also
 * formats timestamps as dates and preloads a weapon atlas.
 */
using System;
using System.Collections.Generic;
using T3Network;
using Common;
using UnityEngine;

namespace FenteDex
{
    /**
     * the new activities event manager
     * 1.manage the new activities events
     */
    public class ClientEventExManager : Singleton<ClientEventExManager>
    {
        // new opened activities information
        public delegate void OnActOperatedHandle(IEventBase changedEvent, int operaCode);
        /// <summary>
        /// Op codes read first in OnImpulseEventInfo: 1 and 3 both add or replace an event by id,
        /// and 2 removes one.
        /// </summary>
        public const int ACTINFO_OPEN = 1;
        public const int ACTINFO_CLOSE = 2;
        public const int ACTINFO_REIMPULSE = 3;

        /// <summary>
        /// May contain null entries, which a full-list load appends for types the factory cannot
        /// build.
        /// </summary>
        private List<IEventBase> mEvents;
        /// <summary>
        /// A single header parser is reused for every entry, so Clear is called before each header
        /// read.
        /// </summary>
        private EventInfoHead mTmpHeadParser;
        private VoidDelegate mHandleEventsFlush;
        private OnActOperatedHandle mHandleEventChanged;
        /// <summary>
        /// When either time passed to the range form of GetData exceeds this value, the "forever"
        /// string is returned instead of dates.
        /// </summary>
        private const uint ForeverDataTime = 2145888000u;

        public ClientEventExManager()
        {
            mEvents = new List<IEventBase>();
            mTmpHeadParser = new EventInfoHead();
        }

        // for append effects
        public void RegisterEventsFlushHandle(VoidDelegate handle)
        {
            if (handle == null)
            {
                return;
            }

            // Delegates combine, so registering the same handler twice calls it twice, and each
            // unregister removes one registration.
            mHandleEventsFlush += handle;
        }

        public void RegisterEventChangeHandle(OnActOperatedHandle handle)
        {
            if (handle == null)
            {
                return;
            }

            mHandleEventChanged += handle;
        }

        public void UnRegisterEventsFlushHandle(VoidDelegate handle)
        {
            if (handle == null)
            {
                return;
            }

            mHandleEventsFlush -= handle;
        }

        public void UnRegisterEventChangeHandle(OnActOperatedHandle handle)
        {
            if (handle == null)
            {
                return;
            }

            mHandleEventChanged -= handle;
        }

        /// <summary>
        /// Returns the first event with this id; the replace logic in OnImpulseEventInfo keeps ids
        /// unique there.
        /// </summary>
        public IEventBase GetEvent(uint eventId)
        {
            if (mEvents == null)
            {
                return null;
            }

            for (int index = 0; index < mEvents.Count; ++index)
            {
                if (mEvents[index] == null)
                {
                    continue;
                }

                if (mEvents[index].GetID() == eventId)
                {
                    return mEvents[index];
                }
            }

            return null;
        }

        /// <summary>
        /// An out-of-range type returns an empty list, but a null event list returns null, so
        /// callers must handle both results.
        /// </summary>
        public List<IEventBase> GetEventByType(TActivityTypeEx type)
        {
            List<IEventBase> res = new List<IEventBase>();

            if ((int)type >= (int)TActivityTypeEx.enMaxActType)
            {
                return res;
            }

            if (mEvents == null)
            {
                return null;
            }

            for (int index = 0; index < mEvents.Count; ++index)
            {
                if (mEvents[index] == null)
                {
                    continue;
                }

                if (mEvents[index].GetActivityType() == type)
                {
                    res.Add(mEvents[index]);
                }
            }

            return res;
        }

        public IEventBase GetEvent(TActivityTypeEx type)
        {
            // Types at or beyond enMaxActType are rejected before scanning.
            if ((int)type >= (int)TActivityTypeEx.enMaxActType)
            {
                return null;
            }

            if (mEvents == null)
            {
                return null;
            }

            for (int index = 0; index < mEvents.Count; ++index)
            {
                if (mEvents[index] == null)
                {
                    continue;
                }

                if (mEvents[index].GetActivityType() == type)
                {
                    return mEvents[index];
                }
            }

            return null;
        }

        /// <summary>
        /// True as soon as any non-null event reports this type.
        /// </summary>
        public bool CheckEvent(TActivityTypeEx type)
        {
            if ((int)type >= (int)TActivityTypeEx.enMaxActType)
            {
                return false;
            }

            if (mEvents == null)
            {
                return false;
            }

            for (int index = 0; index < mEvents.Count; ++index)
            {
                if (mEvents[index] == null)
                {
                    continue;
                }

                if (mEvents[index].GetActivityType() == type)
                {
                    return true;
                }
            }

            return false;
        }

        public void OnImpulseEventInfo(ref BitMemStream impulse)
        {
            if (impulse == null)
            {
                return;
            }

            // The op code comes first and decides how the rest of the message is read.
            int optCode = 0;
            impulse.Serial(ref optCode);

            uint eventId = 0;
            IEventBase newEvent = null;
            switch (optCode)
            {
                case ACTINFO_OPEN:
                case ACTINFO_REIMPULSE:
                    mTmpHeadParser.Clear();
                    // A failed header read returns without touching the list or calling any
                    // handler.
                    if (!mTmpHeadParser.Serial(ref impulse))
                    {
                        return;
                    }

                    // An unsupported type makes the factory return null, and the message is
                    // dropped.
                    IEventBase changedEvent = CClientEventFactory.GetInstance().CreateEventEx((TActivityTypeEx)mTmpHeadParser.mTypeIndex);
                    if (changedEvent == null)
                    {
                        return;
                    }
                    changedEvent.SetID(mTmpHeadParser.mEventId);
                    // The event reads its own body here; unlike the full-list load, the stream is
                    // not realigned to the header's NextPos afterwards.
                    changedEvent.Serial(ref impulse);


                    eventId = mTmpHeadParser.mEventId;
                    bool isReplace = false;
                    // An existing event with the same id is replaced in place, keeping its
                    // position; otherwise the new event is appended, so a re-send for an unknown
                    // id acts as an open.
                    for (int index = 0; index < mEvents.Count; ++index)
                    {
                        if (mEvents[index] == null)
                        {
                            continue;
                        }

                        if (mEvents[index].GetID() != eventId)
                        {
                            continue;
                        }

                        mEvents[index] = changedEvent;
                        isReplace = true;
                        break;
                    }

                    if (!isReplace)
                    {
                        mEvents.Add(changedEvent);
                    }

                    newEvent = changedEvent;

                    break;
                case ACTINFO_CLOSE:
                    // Close messages carry only the id. If no event matches, newEvent stays null,
                    // but the handler is still called with null when the id is non-zero.
                    impulse.Serial(ref eventId);

                    for (int index = 0; index < mEvents.Count; ++index)
                    {
                        if (mEvents[index] == null)
                        {
                            continue;
                        }

                        if (mEvents[index].GetID() != eventId)
                        {
                            continue;
                        }

                        newEvent = mEvents[index];
                        mEvents.RemoveAt(index);
                        break;
                    }

                    break;
                default:
                    break;
            }

            // Handlers are skipped for unknown op codes and for id 0, including an open whose
            // header id is 0, even though that event was stored.
            if (eventId != 0 && mHandleEventChanged != null)
            {
                mHandleEventChanged(newEvent, optCode);
            }
        }

        public void OnImpulseOpendEvents(ref BitMemStream impulse)
        {
            if (impulse == null)
            {
                return;
            }

            // The full list replaces the current one. A bad header returns early, leaving the
            // entries read so far and skipping the flush callback.
            mEvents.Clear();

            int eventCount = 0;
            impulse.Serial(ref eventCount);
            for (int index = 0; index < eventCount; ++index)
            {
                // serial a event via head
                mTmpHeadParser.Clear();
                if (!mTmpHeadParser.Serial(ref impulse))
                {
                    return;
                }

                // NextPos is taken from the header before the body is read, so it marks where this
                // entry ends no matter what the event reads.
                int nextPos = mTmpHeadParser.NextPos;

                IEventBase tmpEvent = CClientEventFactory.GetInstance().CreateEventEx((TActivityTypeEx)mTmpHeadParser.mTypeIndex);
                // For types the factory cannot build, the body is skipped by the realignment below
                // and a null is appended.
                if (tmpEvent != null)
                {
                    tmpEvent.SetID(mTmpHeadParser.mEventId);
                    tmpEvent.Serial(ref impulse);
                }

                // This realigns to the header's end. If the length field ends at position 200 with
                // mLength 40, NextPos is 240; a body that stops at 236 moves forward by 4, and one
                // that reads to 244 moves back by 4. mLength is counted from after the length
                // field and covers the type index, the id and the body.
                int offset = nextPos - impulse.GetPos();
                if (offset != 0)
                {
                    impulse.Move(offset);
                }

                // for safe always append
                mEvents.Add(tmpEvent);
            }

            if (mHandleEventsFlush != null)
            {
                mHandleEventsFlush();
            }
        }

        /// <summary>
        /// Returns the live list itself, so callers see later changes and can modify it.
        /// </summary>
        public List<IEventBase> GetEvents()
        {
            return mEvents;
        }
        /// <summary>
        /// Converts with ClientTime.GetDataTime and formats as year-month-day only; GetDataTime
        /// below adds hours, minutes and seconds.
        /// </summary>
        public string GetData(uint expiration)
        {
            DateTime tm = ClientTime.GetDataTime(expiration);
            string result = string.Empty;
            result = string.Format("{0}", tm.ToString("yyyy-MM-dd"));

            return result;
        }
        public string GetDataTime(uint expiration)
        {
            DateTime tm = ClientTime.GetDataTime(expiration);
            string result = string.Empty;
            result = string.Format("{0}", tm.ToString("yyyy-MM-dd HH:mm:ss"));

            return result;
        }

        public string GetData(uint startTime, uint endTime, string divideSign = "-", string timeForm = "yyyy-M-d HH:mm:ss")
        {
            // A start later than the end gives an empty string.
            if (startTime < 0 || endTime < 0 || startTime > endTime)
            {
                return string.Empty;
            }
            if (startTime > ForeverDataTime || endTime > ForeverDataTime)
            {
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("forever");
            }
                string resultStart = string.Empty;
                string resultEnd = string.Empty;

                DateTime tm = ClientTime.GetDataTime(startTime);
                resultStart = string.Format("{0}", tm.ToString(timeForm));

                tm = ClientTime.GetDataTime(endTime);
                resultEnd = string.Format("{0}", tm.ToString(timeForm));

                // Both parts are joined with spaces around divideSign, for example "2-1 0:00:00 -
                // 2-8 0:00:00" shape with the default format.
                if (resultStart != string.Empty && resultEnd != string.Empty)
                {
                  return string.Format("{0} {1} {2}", resultStart, divideSign, resultEnd);
                }

            return string.Empty;
        }

        public void PreLoadWeaponIcon()
        {
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            // Preloading only happens for a user whose VIP exp value is 0.
            if (userEntity == null || userEntity.GetVipExpValue() != 0)
            {
                return;
            }

            CharSummary charSummary = Singleton<GameClient>.GetInstance().GetSelectChar();
            if (charSummary == null)
            {
                return;
            }

            // Roles 1 to 6 each map to a sprite atlas name from settings; any other role loads
            // nothing. The returned atlas is not kept, so the call only loads the resource ahead
            // of use.
            if (charSummary.VisualPropB.Role == 1)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpriteSword);
            }
            else if (charSummary.VisualPropB.Role == 3)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpritePestle);
            }
            else if (charSummary.VisualPropB.Role == 2)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpriteStaff);
            }
            else if (charSummary.VisualPropB.Role == 4)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpriteBow);
            }
            else if (charSummary.VisualPropB.Role == 5)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpriteDianCang);
            }
            else if (charSummary.VisualPropB.Role == 6)
            {
                UIResourceManager.instance.GetResource<UIAtlas>(xyjClient.Setting.NameSpriteQiXia);
            }
        }

        /// <summary>
        /// Header in front of each event entry: a length, the type index and the event id, plus the
        /// stream positions where the entry's data starts and ends.
        /// </summary>
        public class EventInfoHead
        {
            public int mLength;
            public int mTypeIndex;
            public uint mEventId;

            private int mStartPosition = 0;
            private int mNextPosition = 0;

            public EventInfoHead()
            {
            }

            public int StartPos
            {
                get
                {
                    return mStartPosition;
                }
            }

            public int NextPos
            {
                get
                {
                    return mNextPosition;
                }
            }

            public bool Serial(ref BitMemStream impulse)
            {
                if (impulse == null)
                {
                    return false;
                }

                // The length is read first, and the start position is taken after it, so NextPos
                // is StartPos plus mLength.
                impulse.Serial(ref mLength);

                mStartPosition = impulse.GetPos();
                mNextPosition = mStartPosition + mLength;

                impulse.Serial(ref mTypeIndex);
                impulse.Serial(ref mEventId);

                // Validation happens after all three fields are read, so the stream has advanced
                // even when this returns false. A negative length or a type index outside 0 to
                // enMaxActType - 1 is rejected.
                if (mLength < 0 || mTypeIndex < 0 || mTypeIndex >= (int)TActivityTypeEx.enMaxActType)
                {
                    return false;
                }

                return true;
            }

            public void Clear()
            {
                mLength = 0;
                // Resetting the type to enMaxActType leaves the header in an invalid state until
                // the next successful Serial.
                mTypeIndex = (int)TActivityTypeEx.enMaxActType;
                mEventId = 0;

                mStartPosition = 0;
                mNextPosition = 0;
            }
        }
    }
}
