using System;
using FenteDex;

/// <summary>
/// The player's own custom head photo: the file id the platform reports after a photo is chosen
/// (empty after it is deleted), shown by the head icons.
/// </summary>
public class NewCharInfoManager : Singleton<NewCharInfoManager>
{
    private string mSelfFileID = string.Empty;

    public string GetSelfFileID()
    {
        return mSelfFileID;
    }

    /// <summary>The platform finished uploading the chosen photo; msg is its file id.</summary>
    public void SelectPhotoFinish(string msg)
    {
        mSelfFileID = msg ?? string.Empty;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIHeadBarChanged);
    }

    public void DeletePhotoFinish(string msg)
    {
        mSelfFileID = string.Empty;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIHeadBarChanged);
    }

    public void clear()
    {
        mSelfFileID = string.Empty;
    }
}
