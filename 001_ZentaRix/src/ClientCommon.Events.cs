using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ClientCommon: links that raise game events (kept apart as it needs the client events).
/// </summary>
public partial class ClientCommon
{
    /// <summary>The event of a route tag "[E=28,map,x,y,quest,kind,target,...]": walk there and talk.</summary>
    public const int RichEventGotoNpc = 28;

    /// <summary>
    /// Follows the link of a help or guide entry ("eventId:param:..."): raises that game event.
    /// </summary>
    public static void OnGoEvent(string linkEvent)
    {
        ExUIRichCommon.SendGameEvent(linkEvent);
    }

    /// <summary>
    /// A clicked (or parsed) event tag. The route tag the quest windows build (map id, server x and
    /// y, quest id, target kind, NPC alias) makes the quest the current one and walks the user to
    /// the NPC to talk.
    /// </summary>
    public static void OnRichEventClick(int eventId, List<string> pars)
    {
        if (eventId != RichEventGotoNpc || pars == null || pars.Count < 6)
        {
            return;
        }
        ushort mapId;
        int x, y;
        uint questId, target;
        if (!ushort.TryParse(pars[0], out mapId) || !int.TryParse(pars[1], out x) || !int.TryParse(pars[2], out y)
            || !uint.TryParse(pars[3], out questId) || !uint.TryParse(pars[5], out target))
        {
            return;
        }
        Vector3 pos = Vector3.zero;
        FenteDex.GameClient.ServerPosToClientPos(x, y, 0, ref pos.x, ref pos.y, ref pos.z, mapId);
        QuestMgrEx.Instance.SetCurQuestID(questId);
        AIController.GetInstance().MoveToTalk(mapId, pos, target, questId, -1);
    }
}
