/*
 * Turns a link string into a client event. The text before the first colon is parsed as the event
 * id. The comma-separated text after it becomes string parameters on the new event.
 */
using System;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;
using Games.MissionManager;
using Games.EquipPractice;

public class NpcFuncManager:FenteDex.Singleton<NpcFuncManager>
{
    private string[] strs;
    // eventid:params1,params2
    // eventid 是 GameEventID 定义的值
    // params1 表示事件参数1
    // params2 表示事件参数2
    public void NpcFuncEvent(string linkInfo)
    {
        if (string.IsNullOrEmpty(linkInfo))
        {
            return;
        }

        // Only the first two colon-separated parts are used; for "12:a:b" only "a" becomes a
        // parameter.
        strs = linkInfo.Split(':');
        if (strs != null && strs.Length >= 1)
        {
            int gameEventId = 0;
            // A non-numeric event id returns before any event is created.
            if(int.TryParse(strs[0],out gameEventId) == false)
            {
                return;
            }
            ClientEvent eve = FenteDex.ClientEventManager.GetInstance().AddEvent((Common.GameEventID)gameEventId);
            if (strs.Length >= 2)
            {
                string[] param1s = strs[1].Split(',');
                if (param1s != null)
                {
                    for (int i = 0; i < param1s.Length; ++i)
                    {
                        eve.AddParameter(param1s[i]);
                    }
                }
            }
        }
    }
}
