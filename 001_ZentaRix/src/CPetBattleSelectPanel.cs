/*
 * Lists the pets available for battle and confirms one of them. Showing the panel subscribes to
 * GEPetSelectFresh and builds one CPetBattleSelectItem row per entry in CPetBattleManager, then
 * selects the first row. Each refresh event rebuilds the list the same way, and closing the panel
 * unsubscribes. Confirming reads the current pet from the manager, which the selected row sets.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;
using Common;
using Protocol;
using ProtoTable;
using xyj.UI;
using ProtoCommon;
using PROTOCOL.GAME.CSAndSC.Pet;

class CPetBattleSelectPanel : GameUIPanelBase
{
    public UIListView mListView;
    public GameObject mNoDataObj;
    public ExUIRichLabel mNoDataLab;

    /// <summary>
    /// Tracks whether OnUIFresh is registered, so SetEventListen adds or removes the handler only
    /// when the requested state differs from the current one.
    /// </summary>
    private bool mEveListen = false;

    public override void OnReflectionInit()
    {
        base.OnStart();

        if(mNoDataLab != null)
        {
            mNoDataLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("petbattle_nopet_tips");
        }
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;
        if(bListen)
        {
            ClientEventManager.Instance.AddProcessFunction(GameEventID.GEPetSelectFresh, OnUIFresh);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GEPetSelectFresh, OnUIFresh);
            mEveListen = false;
        }
    }

    void OnUIFresh(ClientEvent evt)
    {
        FreshUI();
    }

    void FreshUI()
    {
        int count = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetBattleListCount();
        // The no-data object is toggled before the list view check, so the empty hint still
        // follows the count even when no list view is bound.
        NGUITools.SetActiveSelf(mNoDataObj, count == 0);
        if (mListView == null)
            return;

        // The list is cleared and refilled in full on each refresh, with one row per manager
        // entry, and then the first row is selected.
        mListView.Clear();
        mListView.AddItem<CPetBattleSelectItem>(count, false);
        mListView.SetSelectByIndex(0);
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FreshUI();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        mListView = null;
        mNoDataObj = null;
        mNoDataLab = null;
    }

    void OnClickCloseBtn()
    {
        if (GameUIManager.instance.IsPanelVisible("pet_battleselect_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("pet_battleselect_panel");
        }
    }

    void OnSureClick()
    {
        PBPetBattleInfo battleInfo = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetCurSelecPetInfo();
        if(battleInfo == null)
        {
            OnClickCloseBtn();
            return;
        }
        // A borrowed pet cannot be confirmed: a message is shown and the panel stays open. When
        // nothing is selected at all, the panel just closes.
        if(battleInfo.is_have_borrow)
        {
            MessageCodeMgr.Instance.ShowMessage("-23340");
            return;
        }
        FenteDex.Singleton<CPetBattleManager>.GetInstance().SendSetPetFormationRequest();
        OnClickCloseBtn();
    }
}
