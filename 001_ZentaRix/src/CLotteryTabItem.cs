/*
 * Wraps one lottery tab button. Init finds the tab's label, red-point child and ExUITab, and hooks
 * the click handler. Fill binds the tab to a list index and a lottery activity, shows the tab
 * name, presses the tab if its index is the manager's current selection, and shows the red point
 * when a free draw is available. Clicking stores the index as the manager's selection and raises a
 * content refresh event that carries that index.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Logic;
using ZentaRix;
using ProtoBuf;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using UnityEngine;

class CLotteryTabItem
{
    public int m_Index;

    public UILabel mTabNameLabel;
    public GameObject mRedPoint;


    private ExUITab m_uiTab;
    private GameObject m_Go;
    private CLotteryAct mLotteryAct;


    public void Init(GameObject obj)
    {

        if (obj == null)
        {
            return;
        }

        m_Go = obj;
        mTabNameLabel = ObjectCommon.GetChildUILabel(obj, "Label");
        mRedPoint = ObjectCommon.GetChild(obj, "redPoint", false);
    	m_uiTab = obj.GetComponent<ExUITab>();
        if (m_uiTab != null)
        {
            m_uiTab.OnClickHandler = OnTabClick;
        }
    }

    public void SetActive(bool active)
    {
        if (m_Go == null)
        {
            return;
        }
        m_Go.SetActive(active);
    }

    public void Release()
    {
        m_uiTab = null;
        mLotteryAct = null;
        mTabNameLabel = null;
        mRedPoint = null;
    }

    public void Fill(int index, IEventBase iEventBase)
    {
        // The index is stored before the null checks, so a click still reports the new index even
        // when no activity could be bound.
        m_Index = index;
        if (iEventBase == null || mTabNameLabel == null)
        {
            return;
        }
        mLotteryAct = iEventBase as CLotteryAct;
        if (mLotteryAct == null)
        {
            return;
        }
        mTabNameLabel.text = mLotteryAct.TabName;
        if (m_Index == Singleton<CLotteryManager>.GetInstance().CurSelectIndex)
        {
            // Fill only ever presses a tab. It never releases one that is no longer the selection.
            Select();
        }
        FlushRedPoint();
    }
    private void OnTabClick(ExUIWidget sender)
    {
        Singleton<CLotteryManager>.GetInstance().CurSelectIndex = m_Index;

        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELotteryFlushSpecialTabContent);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(m_Index);
        }
    }
    public void Select()
    {
        if (m_uiTab != null)
        {
            m_uiTab.pressed = true;
        }
    }

    /// <summary>
    /// 刷新红点提示
    /// </summary>
    public void FlushRedPoint()
    {
        if (mRedPoint == null || mLotteryAct == null)
        {
            return;
        }
        mRedPoint.SetActive(mLotteryAct.CanFreeLottery());
    }

    public uint GetActId()
    {
        // Returns 0 when no lottery activity is bound.
        return mLotteryAct != null ? mLotteryAct.GetID() : 0;
    }
}
