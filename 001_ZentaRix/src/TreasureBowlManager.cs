using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using ZentaRix;

/// <summary>
/// State of the treasure bowl (聚宝盆) activity: the last state reply of the server (charge cap,
/// days, and per token its purchase state and daily rewards). Status, purchase and gift replies
/// all carry this state and replace it whole; each change rings the activity red dot.
/// </summary>
public class TreasureBowlManager : Singleton<TreasureBowlManager>
{
    private PBJuBaoPenState_Response mState;

    /// <summary>
    /// Asks the server for the state of the running treasure bowl activity; does nothing while no
    /// such activity is listed.
    /// </summary>
    public void SendTreasureBowlInfoRequest()
    {
        IEventBase act = GetTreasureBowlEvent();
        if (act != null)
        {
            MsgActivity.SendTreausreBowlStatus(act.GetID());
        }
    }

    /// <summary>Requests the state only when none has been received yet.</summary>
    public void GetTreasureBowlDataIfNoData()
    {
        if (mState == null)
        {
            SendTreasureBowlInfoRequest();
        }
    }

    /// <summary>True while some day's reward of some token can be claimed.</summary>
    public bool IsHasTreasureBowlReward()
    {
        int token;
        uint day;
        return GetClaimableReward(out token, out day);
    }

    /// <summary>The first token and day whose reward can be claimed; false when none can.</summary>
    public bool GetClaimableReward(out int token, out uint day)
    {
        token = 0;
        day = 0;
        if (mState == null || mState.jbp_data == null)
        {
            return false;
        }
        for (int i = 0; i < mState.jbp_data.Count; ++i)
        {
            PBJuBaoPenMsgData data = mState.jbp_data[i];
            if (data == null || data.jbp_rewards == null)
            {
                continue;
            }
            for (int j = 0; j < data.jbp_rewards.Count; ++j)
            {
                if (data.jbp_rewards[j] != null && data.jbp_rewards[j].reward_status == (uint)TTBowlRewardState.TTBowl_CanReward)
                {
                    token = data.jbp_token;
                    day = data.jbp_rewards[j].day_th;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>The first token the player may buy now; false when none can be bought.</summary>
    public bool GetPurchasableToken(out int token)
    {
        token = 0;
        if (mState == null || mState.jbp_data == null)
        {
            return false;
        }
        for (int i = 0; i < mState.jbp_data.Count; ++i)
        {
            PBJuBaoPenMsgData data = mState.jbp_data[i];
            if (data != null && data.jbp_state == (int)TTBowlPurchaseState.TTBowl_CanPurchase)
            {
                token = data.jbp_token;
                return true;
            }
        }
        return false;
    }

    public void OnTreasureBowlInfoResponse(PBJuBaoPenState_Response res)
    {
        SetState(res);
    }

    public void OnPurchaseResponse(PBJuBaoPenState_Response res)
    {
        SetState(res);
    }

    public void OnGetRewardResponse(PBJuBaoPenState_Response res)
    {
        SetState(res);
    }

    private void SetState(PBJuBaoPenState_Response res)
    {
        if (res == null)
        {
            return;
        }
        mState = res;
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEActivityRedPointNotice);
    }

    /// <summary>The running treasure bowl activity, null while none is listed.</summary>
    public IEventBase GetTreasureBowlEvent()
    {
        List<IEventBase> events = Singleton<ClientEventExManager>.GetInstance().GetEvents();
        if (events == null)
        {
            return null;
        }
        for (int i = 0; i < events.Count; ++i)
        {
            if (events[i] != null && events[i].GetActivityType() == TActivityTypeEx.enTreasureBowl)
            {
                return events[i];
            }
        }
        return null;
    }
}
