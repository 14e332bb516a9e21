using System.Collections.Generic;
using FenteDex;
using ZentaRix;

/// <summary>
/// The extra function buttons the server gives NPCs (PBMsgNpcBtnNotice), by NPC alias; the talk
/// panel shows them beside the quest buttons. A notice replaces the buttons of its NPC.
/// </summary>
public class NpcFunctionManager : Singleton<NpcFunctionManager>
{
    private readonly Dictionary<uint, List<PBMsgNpcBtnInfo>> mNpcBtns = new Dictionary<uint, List<PBMsgNpcBtnInfo>>();

    public void Init()
    {
        mNpcBtns.Clear();
    }

    public void ClearData()
    {
        mNpcBtns.Clear();
    }

    public void OnNpcBtnNoticeNotice(PBMsgNpcBtnNotice notice)
    {
        if (notice == null)
        {
            return;
        }
        mNpcBtns[notice.npc_alias] = notice.btn_info ?? new List<PBMsgNpcBtnInfo>();
    }

    /// <summary>
    /// The buttons of the NPC; null when the server gave it none.
    /// </summary>
    public List<PBMsgNpcBtnInfo> GetNpcBtnList(uint npcAlias)
    {
        List<PBMsgNpcBtnInfo> list;
        mNpcBtns.TryGetValue(npcAlias, out list);
        return list;
    }
}
