/*
 * Shows the team ranking list held by TeamManager, scrolled to the player's own position. The list
 * is drawn on OnShow and again on every GETeamRegularRank event while the panel is open. The
 * refresh button only sends a rank request and does not redraw by itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using T3UE;
using ZentaRix;
using FenteDex;
using T3MsgHandle;


public class CRankTeamPanel : TempPanelBase
{
    private UIListView mRankList;
    private bool mEveListen = false;

    void Awake()
    {
        UIButton BtnRefresh = ObjectCommon.GetChildUIButton(gameObject, "b_refresh");
        if (null != BtnRefresh)
        {
            EventDelegate.Set(BtnRefresh.onClick, OnClickRefresh);
        }

        mRankList = ObjectCommon.GetChildUIListView(gameObject, "list/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        // Called directly with a null event, since the handler never reads its argument.
        RegularRankList(null);
    }

    public override void OnRemove()
    {
        mRankList = null;
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamRegularRank, this.RegularRankList);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamRegularRank, this.RegularRankList);
        }

        mEveListen = bListen;
    }

    private void OnClickRefresh()
    {
        MsgTeam.SendCropRankListRequest();
    }

    private void RegularRankList(ClientEvent eve)
    {
        List<PBMsgRankCropsInfo> list = Singleton<TeamManager>.GetInstance().GetRankCropsList();
        // A null list leaves the rows from the last draw in place.
        if (list == null)
        {
            return;
        }

        if (null == mRankList)
        {
            return;
        }

        mRankList.Clear();
        mRankList.AddItem<RankCrops>(list.Count);
        // Scrolls to the index TeamManager reports for the player's own team.
        mRankList.MoveTo(Singleton<TeamManager>.GetInstance().GetRankCropsListMyIndex(), true);
    }
}
