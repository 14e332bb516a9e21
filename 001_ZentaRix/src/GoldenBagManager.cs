using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The "golden bag" (yuanbao world) chest: how many times the player has opened it and the last
/// open result the server sent.
/// </summary>
public class GoldenBagManager : Singleton<GoldenBagManager>
{
    public uint mUseTimes;
    public PBMsgGoldenBagUseResponse mLastUseResponse;

    public void Init()
    {
        OnClear();
    }

    public void OnClear()
    {
        mUseTimes = 0;
        mLastUseResponse = null;
    }

    public void SetGoldenBagUseTimes(uint times)
    {
        mUseTimes = times;
    }

    /// <summary>Keeps the result of an open; a missing reply changes nothing.</summary>
    public void OnMsgItemInfo(PBMsgGoldenBagUseResponse response)
    {
        if (response == null)
        {
            return;
        }
        mLastUseResponse = response;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushGoldenBag);
    }
}
