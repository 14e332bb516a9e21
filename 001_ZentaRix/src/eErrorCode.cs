/// <summary>
/// Message codes the client shows itself through MessageCodeMgr.ShowMessage (the code's number as
/// the key). No number for ER_Privacy_Set appears anywhere, so it keeps the enum's first value.
/// </summary>
public enum eErrorCode
{
    ER_Privacy_Set,     // the player hides his profile (a battle record row whose char_id is 0)
}
