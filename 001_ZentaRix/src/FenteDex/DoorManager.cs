/*
 * Keeps true/false states of named scene triggers and applies them to the matching scene objects.
 * UpdateDoorState records a state and applies it at once through SwitchDoor. A recorded state is
 * applied again when a GEGetDefaultDoorState event names that trigger, and the entry is then
 * dropped. Init creates the state table and subscribes to that event, Free unsubscribes, and Clear
 * empties the table. SwitchDoor only acts while the current scene play type is eSPT_SinglePvP.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// 一些比较通用的开关表现,开关门则用DoorManager接口。
    /// </summary>
    internal class DoorManager : Singleton<DoorManager>
    {
        //key　触发器的名字  value触发器的状态
        private Dictionary<string, bool> doorState = null;
        public DoorManager() { }

        /// <summary>
        /// 清理缓存的状态等信息
        /// </summary>
        public void Clear()
        {
            if(null != doorState)
            {
                doorState.Clear();

            }
            
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        public void Init()
        {
            if (null == doorState)
            {
                doorState = new Dictionary<string, bool>();
            }
            
            //接受服务器发送的状态变化消息  而后播放动作
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGetDefaultDoorState,OnDoorTriggerAwake);

        }

        public void Free()
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGetDefaultDoorState,OnDoorTriggerAwake);
            
        }

        /// <summary>
        /// Reads the trigger name from event parameter 0 and ignores empty or unrecorded names, so
        /// only states stored earlier by UpdateDoorState are replayed. Each is replayed at most
        /// once, because the entry is removed right after.
        /// </summary>
        private void OnDoorTriggerAwake(ClientEvent evt)
        {
            if (evt == null || evt.GetParametersCout() < 1 || null == doorState)
            {
                return;
            }
            if (null == doorState)
            {
                return;
            }
            string triggerName = string.Empty;
            evt.GetParameterString(ref triggerName, 0);
            if (string.IsNullOrEmpty(triggerName))
            {
                return;
            }
            if (!doorState.ContainsKey(triggerName))
            {
                return;
            }
            SwitchDoor(triggerName,doorState[triggerName]);
            doorState.Remove(triggerName);
            

        }

        /// <summary>
        /// 开关门
        /// </summary>
        /// <param name="doorName">开关名字</param>
        /// <param name="state">开关状态</param>
        public void UpdateDoorState(string doorName, bool state)
        {
            if (null == doorState)
            {
                doorState = new Dictionary<string, bool>();
            }

            if (doorState.ContainsKey(doorName))
            {
                doorState[doorName] = state;
            }
            else
            {
                doorState.Add(doorName, state);
            }
            SwitchDoor(doorName, state);
        }


        /// <summary>
        /// Returns 1 for a recorded true and 0 for false. Returns -1 when the name was never
        /// recorded or the table has not been created yet.
        /// </summary>
        public int GetDoorState(string doorName)
        {
            if (null == doorState)
            {
                return -1;
            }

            if (doorState.ContainsKey(doorName))
            {
                return Convert.ToInt32(doorState[doorName]);
            }
            return -1;
        }

        /// <summary>
        /// Does nothing when no object has that name, when the object lacks an ITriggerSwitch
        /// component, or when the scene is not single PvP. UpdateDoorState has already recorded the
        /// state in each of these cases.
        /// </summary>
        public void SwitchDoor(string doorName, bool state)
        {
            GameObject go = GameObject.Find(doorName);
            if (null == go)
            {
                return;
            }

            ITriggerSwitch triggerSwitch = go.GetComponent<ITriggerSwitch>();
            if (null == triggerSwitch)
            {
                return;
            }

            if (CMapManager.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SinglePvP)
            {
                triggerSwitch.switchDoor(state);
            }
        }

        
    }
}
