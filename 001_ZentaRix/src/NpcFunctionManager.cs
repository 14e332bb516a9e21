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

    // The functions the server listed (BOTCHAT:NPC_FUNCTION) for the NPC named mFuncNpcName.
    private string mFuncNpcName = string.Empty;
    private List<NpcFuncItem> mFuncList = null;

    public void Init()
    {
        mNpcBtns.Clear();
        mFuncNpcName = string.Empty;
        mFuncList = null;
    }

    public void ClearData()
    {
        mNpcBtns.Clear();
        mFuncNpcName = string.Empty;
        mFuncList = null;
    }

    /// <summary>
    /// The sheet name of the NPC the player has selected (the name BOTCHAT:NPC_FUNCTION asks
    /// about); empty when no NPC is selected.
    /// </summary>
    public string GetCurrentNpcName()
    {
        NPCEntity npc = EntityManager.Singleton.GetCurSelectEntity();
        return npc != null ? npc.GetEntitySheetName() : string.Empty;
    }

    /// <summary>
    /// The functions of the selected NPC; null until the server has listed them for that NPC.
    /// </summary>
    public List<NpcFuncItem> GetCurrentNpcFuncList()
    {
        string name = GetCurrentNpcName();
        if (string.IsNullOrEmpty(name) || name != mFuncNpcName)
        {
            return null;
        }
        return mFuncList;
    }

    /// <summary>
    /// The server's list of an NPC's functions (reply to BOTCHAT:NPC_FUNCTION); the talk panel
    /// rebuilds its buttons on GENpcFuncInfoReady.
    /// </summary>
    public void OnNpcFunctionInfo(string npcName, List<NpcFuncItem> funcList)
    {
        mFuncNpcName = npcName ?? string.Empty;
        mFuncList = funcList;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GENpcFuncInfoReady);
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
