using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using ZentaRix;

/// <summary>
/// The newcomer fund: the funds on offer (content notice), which of them the player holds and the
/// state of each day's reward, as the server reports them. Only the server's word marks a fund
/// bought or a reward taken; the welfare panels hear GENewComerFoundation.
/// </summary>
public class NewComerFoundationManager : Singleton<NewComerFoundationManager>
{
    private readonly List<PBNewRoleCornAct> mActs = new List<PBNewRoleCornAct>();
    private readonly List<PBNewRoleRoleDataOne> mRoleData = new List<PBNewRoleRoleDataOne>();
    private readonly List<PBNewRoleRoleBuyDataOne> mBuyData = new List<PBNewRoleRoleBuyDataOne>();

    public void ClearNewComerFoundationData()
    {
        mActs.Clear();
        mRoleData.Clear();
        mBuyData.Clear();
    }

    /// <summary>Asks the server for the player's state in every fund on offer.</summary>
    public void SendNewComerFoundationStatus()
    {
        for (int i = 0; i < mActs.Count; i++)
        {
            MsgActivity.SendNewComerFoundationStatusRequest(mActs[i].actid);
        }
    }

    public void OnGetNewComerFoundationContent(PBNewRoleCornActAll content)
    {
        mActs.Clear();
        if (content != null && content.one_act != null)
        {
            mActs.AddRange(content.one_act.FindAll(a => a != null));
        }
        Raise();
    }

    public void OnNewComerFoundationStatusResponse(PBMsgGetStateResponse res)
    {
        if (res == null)
        {
            return;
        }
        OnGetNewComerFoundationStatusResponse(res.notice);
    }

    /// <summary>The player's holdings and reward states (the whole set).</summary>
    public void OnGetNewComerFoundationStatusResponse(PBMsgNewRoleRoleDataNotice notice)
    {
        if (notice == null)
        {
            return;
        }
        mRoleData.Clear();
        if (notice.pb_one != null)
        {
            mRoleData.AddRange(notice.pb_one.FindAll(d => d != null));
        }
        mBuyData.Clear();
        if (notice.role_buy_state != null)
        {
            mBuyData.AddRange(notice.role_buy_state.FindAll(d => d != null));
        }
        Raise();
    }

    /// <summary>The server's answer to a purchase: its record of that fund replaces ours.</summary>
    public void OnNewComerFoundationPurchaseResponse(PBMsgNewRoleCornBuy_Response res)
    {
        if (res == null || res.the_one == null)
        {
            return;
        }
        int index = mRoleData.FindIndex(d => d.actid == res.the_one.actid && d.corn_idx == res.the_one.corn_idx);
        if (index != -1)
        {
            mRoleData[index] = res.the_one;
        }
        else
        {
            mRoleData.Add(res.the_one);
        }
        Raise();
    }

    /// <summary>A day's reward was taken: that day reads as taken.</summary>
    public void OnGetRewardResponse(PBMsgNewRoleGetReward_Response res)
    {
        if (res == null)
        {
            return;
        }
        PBNewRoleRoleDataOne data = mRoleData.Find(d => d.actid == res.activity_id && d.corn_idx == res.corn_id);
        if (data != null && data.role_reward_state != null)
        {
            PBNewRoleRoleDataState day = data.role_reward_state.Find(s => s != null && s.day_th == res.dayth);
            if (day != null)
            {
                day.get_state = (enRewardState)res.reward_state;
            }
        }
        Raise();
    }

    /// <summary>A fund is on offer, or the player holds one with rewards still to come.</summary>
    public bool IsNeedShowNewComerFoundation()
    {
        if (mActs.Count > 0)
        {
            return true;
        }
        for (int i = 0; i < mRoleData.Count; i++)
        {
            if (mRoleData[i].buy_state == enNewRoleBuyState.enNewRoleBuyState_HasBuy && HasPending(mRoleData[i]))
            {
                return true;
            }
        }
        return false;
    }

    private static bool HasPending(PBNewRoleRoleDataOne data)
    {
        if (data.role_reward_state == null)
        {
            return false;
        }
        return data.role_reward_state.Exists(s => s != null && s.get_state != enRewardState.enRewardState_Get);
    }

    /// <summary>A held fund has a day's reward ready to take.</summary>
    public bool IsNeedRedPoint()
    {
        for (int i = 0; i < mRoleData.Count; i++)
        {
            PBNewRoleRoleDataOne data = mRoleData[i];
            if (data.buy_state != enNewRoleBuyState.enNewRoleBuyState_HasBuy || data.role_reward_state == null)
            {
                continue;
            }
            if (data.role_reward_state.Exists(s => s != null && s.get_state == enRewardState.enRewardState_UnGet))
            {
                return true;
            }
        }
        return false;
    }

    private static void Raise()
    {
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GENewComerFoundation);
    }
}
