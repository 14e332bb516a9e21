/// <summary>
/// One function an NPC offers in the talk panel (CTalkPanel), as the server lists it for the NPC
/// (BOTCHAT:NPC_FUNCTION): the button text key, the function (Description: "MenuShop..",
/// "MenuMall..", "Marry..", ...), its parameters, the level needed, an optional event link, and
/// Switch ("off" hides it).
/// </summary>
public class NpcFuncItem
{
    public string mBtnName = string.Empty;
    public string Description = string.Empty;
    public string RequestLevel = string.Empty;
    public string mPramID = string.Empty;
    public string mPram0 = string.Empty;
    public string Event = string.Empty;
    public string Switch = string.Empty;
}
