using System;
using System.Collections.Generic;
using Common;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// The state tips shown by the state tip panel (matching, open activities, new mail, ...). A
    /// caller turns a tip on or off with ChangeState; a tip is one (type, sheet id) pair. Each
    /// change raises GEStateTipChange. The newest tip comes first in the list, so the panel's
    /// button shows it. Activity tips take name, icon and link from their ActivityEntrySheet;
    /// the others take their text from the static string "statetip_" + type.
    /// </summary>
    public class StateTipManager : Singleton<StateTipManager>
    {
        public class StateElement
        {
            public StateTipType mType = StateTipType.Unknown;
            public StateTipStatus mStatus = StateTipStatus.Unknown;
            public uint mSheetId;
            public string mDescription = string.Empty;
            public string mAtlas = string.Empty;
            public string mSprite = string.Empty;
            // "eventId:param1,param2": the link the panel follows on a click.
            public string mEvent = string.Empty;
            public bool mShowEffect;
            public bool mClickEffectHide;
            public bool mClickStateRemove;
        }

        private List<StateElement> mStateList = new List<StateElement>();

        public void Init()
        {
            mStateList.Clear();
        }

        public void Reset()
        {
            mStateList.Clear();
        }

        public void ClearList()
        {
            if (mStateList.Count == 0)
                return;
            mStateList.Clear();
            NotifyChanged();
        }

        public List<StateElement> GetStateTipList()
        {
            return mStateList;
        }

        /// <summary>
        /// The first tip of this type, or null.
        /// </summary>
        public StateElement GetStateElement(StateTipType type)
        {
            for (int i = 0; i < mStateList.Count; ++i)
            {
                if (mStateList[i].mType == type)
                    return mStateList[i];
            }
            return null;
        }

        /// <summary>
        /// Shows (show true) or removes the tip for type and sheetId. Showing a tip that is already
        /// there only updates its status and moves it to the front. Returns whether the list changed.
        /// </summary>
        public bool ChangeState(bool show, StateTipType type, StateTipStatus status, uint sheetId = 0)
        {
            if (type <= StateTipType.Unknown || type >= StateTipType.Count)
                return false;

            int index = FindIndex(type, sheetId);
            if (!show)
            {
                if (index < 0)
                    return false;
                mStateList.RemoveAt(index);
                NotifyChanged();
                return true;
            }

            StateElement se;
            if (index >= 0)
            {
                se = mStateList[index];
                mStateList.RemoveAt(index);
            }
            else
            {
                se = MakeElement(type, sheetId);
            }
            se.mStatus = status;
            mStateList.Insert(0, se);
            NotifyChanged();
            return true;
        }

        /// <summary>
        /// Called when the player clicks the state tip button. With more than one tip, opens the
        /// select panel to choose one and returns true (the click is handled); otherwise false.
        /// </summary>
        public bool CheckAndHandleStateTipEvent()
        {
            if (mStateList.Count <= 1)
                return false;

            Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_StateTip, null, "statetip_select_title", true);
            GameUIManager.instance.ShowWindow("skill_select_panel", true);
            return true;
        }

        /// <summary>
        /// Runs the link of a tip chosen in the select panel and removes the tip when it is marked
        /// to go on click. Returns false for a tip that is not (or no longer) in the list.
        /// </summary>
        public bool HandleStateTipEvent(StateElement se)
        {
            if (se == null || !mStateList.Contains(se))
                return false;

            if (se.mClickEffectHide)
                se.mShowEffect = false;

            FireLink(se.mEvent);

            if (se.mClickStateRemove)
                ChangeState(false, se.mType, se.mStatus, se.mSheetId);
            return true;
        }

        /// <summary>
        /// The mail panel was opened: the new mail tip goes.
        /// </summary>
        public void OmRemoveMailState()
        {
            ChangeState(false, StateTipType.NewMail, StateTipStatus.Open, 0);
        }

        private int FindIndex(StateTipType type, uint sheetId)
        {
            for (int i = 0; i < mStateList.Count; ++i)
            {
                if (mStateList[i].mType == type && mStateList[i].mSheetId == sheetId)
                    return i;
            }
            return -1;
        }

        private StateElement MakeElement(StateTipType type, uint sheetId)
        {
            StateElement se = new StateElement();
            se.mType = type;
            se.mSheetId = sheetId;
            se.mShowEffect = true;
            se.mClickEffectHide = true;
            // Tips that only point at a window stay until their state ends; new mail goes on click.
            se.mClickStateRemove = type == StateTipType.NewMail;

            ActivityEntrySheet entry = null;
            if (sheetId != 0)
            {
                SheetManager sheets = Singleton<SheetManager>.GetInstance();
                entry = sheets.GetActivityEntrySheet(sheets.GetSheetNameByID(sheetId));
            }
            if (entry != null)
            {
                se.mDescription = entry.GetName();
                string atlas = string.Empty;
                string sprite = string.Empty;
                entry.GetTipIcon(ref atlas, ref sprite);
                se.mAtlas = atlas;
                se.mSprite = sprite;
                se.mEvent = entry.GetJoinParam();
            }
            else
            {
                se.mDescription = T3StringManager.StringManagerParser.instance().GetStaticStringVal("statetip_" + type.ToString());
            }
            return se;
        }

        private static void FireLink(string eventLink)
        {
            if (string.IsNullOrEmpty(eventLink))
                return;
            string[] ps = eventLink.Split(':');
            int eveID;
            if (!int.TryParse(ps[0], out eveID))
                return;
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent((GameEventID)eveID);
            if (eve == null || ps.Length < 2)
                return;
            string[] pss = ps[1].Split(',');
            for (int i = 0; i < pss.Length; ++i)
                eve.AddParameter(pss[i]);
        }

        private static void NotifyChanged()
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEStateTipChange);
        }
    }
}
