using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// Keeps the world level the server reports (its current id and the rank list behind it);
/// GEWorldLevelChanged tells worldlv_panel of each answer.
/// </summary>
public class WorldLevelManager : Singleton<WorldLevelManager>
{
    public int CurWoldLevelId;
    public List<PBWLSingleRankInfo> mRanks = new List<PBWLSingleRankInfo>();

    public void Init()
    {
        Clear();
    }

    public void Clear()
    {
        CurWoldLevelId = 0;
        mRanks.Clear();
    }

    /// <summary>The rank info's own current id wins over the message's when it is set.</summary>
    public void GetWorldLevelInfoFromServer(PBMsgWorldLevelInfoResponse body)
    {
        if (body == null)
        {
            return;
        }
        CurWoldLevelId = body.current_id;
        mRanks.Clear();
        if (body.infos != null)
        {
            if (body.infos.current_id != 0)
            {
                CurWoldLevelId = body.infos.current_id;
            }
            if (body.infos.ranks != null)
            {
                mRanks.AddRange(body.infos.ranks);
            }
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWorldLevelChanged);
    }
}
