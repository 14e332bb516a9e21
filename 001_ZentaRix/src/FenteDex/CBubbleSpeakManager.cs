/*
 * Puts speech bubbles over entities and forwards gameplay events to PetEmotionManager.
 * ShowSpeakContentOnce rolls a sheet's probability, picks a random line and hands it to
 * ShowBubbleChat, which either opens the chat bubble panel or adds to the open one.
 * ShowSpeakContentLoop does the same and also registers a repeating entry; OnUpdate re-fires those
 * entries when their time is due. OnRemoveEntityBubble drops an entity's entries by slot. Init
 * subscribes six client event handlers and Free removes the same six; most handlers pass one
 * string argument to TriggerBubbleSpeak.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// One repeating bubble registration; m_LastTime is when it last fired, and m_Intervel is the
    /// minimum gap between firings.
    /// </summary>
    class CBubbleSpeakData
    {
        public EntityCL m_Entity;
        public T3Sheets.BubbleSpeakSheet m_Sheet;
        public float m_Intervel;
        public float m_LastTime;
    }

    public class CBubbleSpeakManager : Singleton<CBubbleSpeakManager>
    {
        //bubble lift time
        public static float Bubble_LiftTime = 4.0f;

        /// <summary>
        /// Scratch value holding the elapsed time for the entry being checked in OnUpdate.
        /// </summary>
        float m_TimeTmp = 0.0f;

        List<CBubbleSpeakData> mBubbleSpeakDataList = new List<CBubbleSpeakData>();

        /// <summary>
        /// Incremented on each GEUIRespawnChanged event and reset by Clear; the count is passed to
        /// the Dead emotion trigger.
        /// </summary>
        int mDeadTimes = 0;         // 死亡次数
        int mKillTimes = 0;         // 杀人次数
        uint mOfflineDays = 0;       // 离线天数

        public uint OfflineDays
        {
            get { return mOfflineDays; }
            set { mOfflineDays = value; }
        }


        public void Init()
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERemoveBubbleSpeak, OnRemoveEntityBubble);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOnLevelUp, OnPlayerLevelUp);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOtherQuestChanged, OnAchieveStateChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, OnItemAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattleScoreAdd, OnBattleScoreAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIRespawnChanged, OnDeadTimesAdd);
        }

        public void Free()
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERemoveBubbleSpeak, OnRemoveEntityBubble);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOnLevelUp, OnPlayerLevelUp);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOtherQuestChanged, OnAchieveStateChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, OnItemAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattleScoreAdd, OnBattleScoreAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIRespawnChanged, OnDeadTimesAdd);
        }

        /// <summary>
        /// Resets only the counters; the repeating bubble list and OfflineDays are left as they
        /// are.
        /// </summary>
        public void Clear()
        {
            mDeadTimes = 0;
            mKillTimes = 0;
        }

    	/// <summary>
    	/// Example: interval 10 and m_LastTime 50 do not fire at Time.time 55 (5 &lt; 10) but fire
    	/// at 60, which resets m_LastTime to 60. The time is reset whether or not the probability
    	/// roll then succeeds.
    	/// </summary>
    	public void OnUpdate()
        {
            if (mBubbleSpeakDataList == null)
            {
                return;
            }
            for (int i = 0; i < mBubbleSpeakDataList.Count; i++)
            {
                if (mBubbleSpeakDataList[i] == null)
                {
                    continue;
                }
                m_TimeTmp = Time.time - mBubbleSpeakDataList[i].m_LastTime;
                if (m_TimeTmp > Bubble_LiftTime && m_TimeTmp >= mBubbleSpeakDataList[i].m_Intervel)
                {
                    mBubbleSpeakDataList[i].m_LastTime = Time.time;

                    //triger
                    ShowSpeakContentOnce(mBubbleSpeakDataList[i].m_Entity, mBubbleSpeakDataList[i].m_Sheet);
                }
            }
        }

        /// <summary>
        /// Returns the result of the immediate attempt. An interval of about zero registers nothing
        /// and behaves like ShowSpeakContentOnce. Each call adds a new entry, even for the same
        /// entity and sheet.
        /// </summary>
        public int ShowSpeakContentLoop(EntityCL entity, T3Sheets.BubbleSpeakSheet sheet, float intervel)
        {
            if (entity == null || sheet == null)
            {
                return (int)MessageErrorCode.MEC_BUBBLE_SPEAK_NOT_MESSAGE;
            }

            if(!Mathf.Approximately(intervel, 0.0f))
            {
                CBubbleSpeakData data = new CBubbleSpeakData();
                data.m_Entity = entity;
                data.m_Sheet = sheet;
                data.m_Intervel = intervel;
                data.m_LastTime = Time.time;
                mBubbleSpeakDataList.Add(data);
            }
            
            return ShowSpeakContentOnce(entity, sheet);
        }

        /// <summary>
        /// Returns 0 when a bubble was pushed, MEC_BUBBLE_SPEAK_NOT_MESSAGE for missing input or no
        /// contents, and MEC_BUBBLE_NOT_TRIGGER when the roll fails or the picked line is empty.
        /// </summary>
        public int ShowSpeakContentOnce(EntityCL entity, T3Sheets.BubbleSpeakSheet sheet)
        {
            if (entity == null || sheet == null)
            {
                return (int)MessageErrorCode.MEC_BUBBLE_SPEAK_NOT_MESSAGE;
            }

            string[] speak_contents = sheet.GetContents();
            if (speak_contents == null || speak_contents.Length < 1)
            {
                return (int)MessageErrorCode.MEC_BUBBLE_SPEAK_NOT_MESSAGE;
            }

            System.Random randomObj = new System.Random();

            //check if trigger the bubble speak
            int probability = sheet.GetProbability();
            // Next(1, 100) yields 1 to 99, so probability 30 passes on rolls 1 to 29 (29 of 99). A
            // value of 100 always passes and a value of 0 or less never does.
            if (probability == 100 || probability > randomObj.Next(1, 100))
            {
                //random sentence
                int pos = randomObj.Next(0, speak_contents.Length);
                string chat_des = speak_contents[pos];
                // If the randomly chosen line is empty, no other line is tried and the call
                // reports not triggered.
                if (!string.IsNullOrEmpty(chat_des))
                {
                    //push chat bubble
                    ShowBubbleChat(entity, chat_des);
                    return 0;
                }
            }

            return (int)MessageErrorCode.MEC_BUBBLE_NOT_TRIGGER;
        }

        //显示对话气泡
        public void ShowBubbleChat(EntityCL entity, string content, int weight = 0)
        {
            if (Camera.main == null || Camera.main.gameObject == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            BlurEffect blur = Camera.main.gameObject.GetComponent<BlurEffect>();

            if (blur != null)
            {//当前膜拜界面则不显示对话框
                return;
            }
            if (BubbleSpeakPanel.Instance == null || !GameUIManager.instance.IsPanelVisible("chat_bubble_panel"))
            {
                List<object> panelParm = new List<object>();
                panelParm.Add(entity);
                panelParm.Add(content);
                panelParm.Add(weight);

                GameUIManager.instance.ShowWindow("chat_bubble_panel", true, panelParm, null);
            }
            else
            {
                BubbleSpeakPanel.Instance.AddBubbleChat(entity, content, weight);
            }
        }

        void OnRemoveEntityBubble(ClientEvent eve)
        {
            if (eve == null || mBubbleSpeakDataList == null || mBubbleSpeakDataList.Count < 1)
            {
                return;
            }

            // Defaults to 255 if the event carries no byte at index 0.
            byte slot = 255;
            eve.GetParameterByte(ref slot, 0);

            // Iterates backwards so RemoveAt does not shift unvisited entries; every entry whose
            // entity has this slot is removed.
            for (int i = mBubbleSpeakDataList.Count - 1; i >= 0; i--)
            {
                if (mBubbleSpeakDataList[i] == null || mBubbleSpeakDataList[i].m_Entity == null)
                {
                    continue;
                }
                if (mBubbleSpeakDataList[i].m_Entity.GetSlot() == slot)
                {
                    mBubbleSpeakDataList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The new level is read as a string from parameter 0 and passed through unchanged; events
        /// with no parameters are ignored.
        /// </summary>
        void OnPlayerLevelUp(ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }

            int count = eve.GetParametersCout();
            if (count > 0)
            {
                string newLev = string.Empty;
                eve.GetParameterString(ref newLev, 0);

                Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.PlayerLevelUp, newLev);
            }
        }

        /// <summary>
        /// Expects the quest state at index 0 and the quest list at index 1. Only QS_FINISHED
        /// triggers, once per non-null quest, with its quest_id.
        /// </summary>
        void OnAchieveStateChanged(ClientEvent eve)
        {
            if (eve == null || eve.GetParametersCout() < 2)
            {
                return;
            }

            uint state = 0;
            List<ZentaRix.PBQuest> quests = null;

            eve.GetParameterUInt32(ref state, 0);
            eve.GetParameter<List<ZentaRix.PBQuest>>(ref quests, 1);

            if (state == (uint)ZentaRix.QuestState.QS_FINISHED && quests != null)     // 成就完成
            {
                for (int i = 0; i < quests.Count; i++)
                {
                    if (quests[i] == null)
                    {
                        continue;
                    }
                    Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.FinishAchievement, quests[i].quest_id.ToString());
                }
            }
        }

        /// <summary>
        /// Each non-null delta entry triggers GetItem separately with its sheet_id, so one message
        /// can trigger several times.
        /// </summary>
        void OnItemAdd(ClientEvent eve)
        {
            if (eve == null || eve.GetParametersCout() < 1)
            {
                return;
            }

            ZentaRix.PBMsgItemAddInform msg = null;
            eve.GetParameter<ZentaRix.PBMsgItemAddInform>(ref msg, 0);
            if (msg == null || msg.delta_list == null)
            {
                return;
            }

            for (int i = 0; i < msg.delta_list.Count; i++)
            {
                if (msg.delta_list[i] == null)
                {
                    continue;
                }
                Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.GetItem, msg.delta_list[i].sheet_id.ToString());
            }
        }

        /// <summary>
        /// Scores of zero or below are ignored.
        /// </summary>
        void OnBattleScoreAdd(ClientEvent eve)
        {
            if (eve == null || eve.GetParametersCout() < 1)
            {
                return;
            }

            int score = 0;
            eve.GetParameter<int>(ref score, 0);
            if (score <= 0)
            {
                return;
            }

            Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.AddBattleScore, score.ToString());
        }

        /// <summary>
        /// Reads no event parameters; every event counts as one more death until Clear resets the
        /// counter.
        /// </summary>
        void OnDeadTimesAdd(ClientEvent eve)
        {
            mDeadTimes++;

            Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.Dead, mDeadTimes.ToString());
        }
    }
}
