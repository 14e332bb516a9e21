/// <summary>
/// Message codes the client shows itself through MessageCodeMgr.ShowMessage (the code's number
/// as the key).
/// </summary>
public enum MsgCodeDefine
{
    EMSGCODE_PB_NO_PETS = -23339,   // 您尚未配置宠物参战！ (also used by CPetPvPRankItem)
}
