/// <summary>
/// Message codes the client shows itself through MessageCodeMgr.ShowMessage (the code's number as
/// the key). ER_Privacy_Set takes the next of the pet system's own codes (-23332 and on): 0 is the
/// key ShowMessage drops.
/// </summary>
public enum eErrorCode
{
    ER_Privacy_Set = -23343,    // the player hides his profile (a battle record row whose char_id is 0)
}
