/*
 * Shows the pet PvP battle record list, or a placeholder when there are no records. OnShow
 * subscribes to the GEPetBattleRecord event, sends a record request, and draws at once from the
 * cached list. Each later event redraws from CPetBattleManager.mPetBattleRecord.
 */
using Engine;
using UnityEngine;
using ZentaRix;
using Common;
using T3MsgHandle;
using System;
using FenteDex;
using GateEGateEv;
using System.Collections.Generic;
using T3StringManager;

public class CPetBattleRecordPanel : GameUIPanelBase
{
    /// <summary>
    /// 记录列表
    /// </summary>
    public UIListView mListView = null;
    /// <summary>
    /// 没有记录显示
    /// </summary>
    public GameObject mNoneGo = null;

    private bool mEveListen = false;

    override public void OnReflectionInit()
    {
        base.OnStart();

        NGUITools.SetActiveSelf(mNoneGo, false);
    }

    override public void OnShow(object showParam = null)
    {
        SetEventListen(true);
        MsgActivity.SendPetPvPRecordRequest();

        // Draws right away from the cached records so the panel is not blank while the request is
        // pending.
        FreshUI(null);
    }

    override public void OnRemove()
    {
        mListView = null;
        mNoneGo = null;
    }

    override public void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEPetBattleRecord, FreshUI);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPetBattleRecord, FreshUI);

            mEveListen = false;
        }
    }

    private void FreshUI(ClientEvent evt)
    {
        if (mListView == null)
            return;

        // The list is cleared before rebuilding, so repeated events never append duplicate rows.
        mListView.Clear();

        List<PBBattleRecord> recordList = Singleton<CPetBattleManager>.GetInstance().mPetBattleRecord;
        if (recordList == null || recordList.Count == 0)
        {
            NGUITools.SetActiveSelf(mNoneGo, true);
            return;
        }
        NGUITools.SetActiveSelf(mNoneGo, false);

        // Only a count is passed. Each CPetBattleRecordItem fetches its own record by index in
        // OnInitItem.
        mListView.AddItem<CPetBattleRecordItem>(recordList.Count, false);
    }

    private void OnCloseClick()
    {
        // Closes the preview panel through CloseWindowToRollback, and only when it is currently
        // visible.
        if(GameUIManager.instance.IsPanelVisible("pet_pvp_preview_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("pet_pvp_preview_panel");
        }
    }

}
