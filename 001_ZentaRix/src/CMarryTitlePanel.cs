/// <summary>
/// 结婚 称号选择
/// </summary>
public class CMarryTitlePanel : GameUIPanelBase
{
    /// <summary>
    /// Row count is taken from the shared TitleManager.mTitleList that Flush fills, and each
    /// UITitleItem row reads its own entry from that same list.
    /// </summary>
    private UIListView m_ListView;

    private ExUIRichLabel mCost;

    /// <summary>
    /// Guards SetEventListen so the two handlers are never added twice or removed when they were
    /// not added.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// The title picked last, written by FlushSelectState from the GEFlushChangeTitleItem event
    /// parameter and read by OnClickSure; while it is null the confirm button sends nothing.
    /// </summary>
    private FenteDex.NewTitleInfo node;

    /// <summary>
    /// Used both to fetch the candidate titles from TitleManager and as the first argument of the
    /// change request.
    /// </summary>
    private Common.EChangeTitleType mChangeType = Common.EChangeTitleType.enTTypeMarriage;

    private void Awake()
    {
        // Everything except the close button sits under Anchor/Window; if it is missing Awake
        // stops here, m_ListView stays null and Flush returns at its null check.
        UnityEngine.GameObject pWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window");

        if (null == pWindow)
        {
            return;
        }

        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Btn0");

        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, new EventDelegate.Callback(OnClickClose));
        }

        //内容
        mCost = ObjectCommon.GetChildRichLabel(pWindow, "rl");

        //确认按钮
        UIButton cureBtn = ObjectCommon.GetChildUIButton(pWindow, "btn2");

        if(null != cureBtn)
        {
            EventDelegate.Set(cureBtn.onClick, new EventDelegate.Callback(OnClickSure));
        }

        //称号列表
        m_ListView = ObjectCommon.GetChildComponent<UIListView>(pWindow, "listview/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        // Handlers are registered before Flush so that a GEFlushChangeTitleItem event raised by a
        // row while the list fills can reach FlushSelectState.
        SetEventListen(true);

        Flush();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// Only drops references; the event handlers are removed in OnClose.
    /// </summary>
    public override void OnRemove()
    {
        m_ListView = null;

        mCost = null;

        node = null;
    }

    /// <summary>
    /// Calling it with the state already in effect does nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFlushChangeTitle, OnFlushChagneTitle);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFlushChangeTitleItem, FlushSelectState);

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFlushChangeTitle, OnFlushChagneTitle);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFlushChangeTitleItem, FlushSelectState);

            mEveListen = false;
        }
    }

    #region 事件接受
    /// <summary>
    /// A GEFlushChangeTitle event rebuilds the whole list.
    /// </summary>
    private void OnFlushChagneTitle(ClientEvent evt)
    {
        Flush();
    }
    #endregion

    #region 业务逻辑
    /// <summary>
    /// Rebuilds the shared TitleManager.mTitleList from the candidates for mChangeType, skipping
    /// null and already active titles, then sizes the list view and selects row 0. Example:
    /// candidates A (active), B, C give mTitleList = [B, C], two rows, with B selected.
    /// </summary>
    private void Flush()
    {
        FenteDex.ChangeTitltInfo changeTitle = FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().GetChangeTitleInfo(mChangeType);

        if(changeTitle == null || changeTitle.mTitleList == null )
        {
            return;
        }

        if(m_ListView == null)
        {
            return;
        }

        // Created on first use because the rows index into this shared list.
        if (FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList == null)
        {
            FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList = new System.Collections.Generic.List<FenteDex.NewTitleInfo>();

        }

        // Cleared each time so entries from an earlier Flush do not remain.
        FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList.Clear();

        for (int i = 0; i < changeTitle.mTitleList.Count ; i++)
        {
            FenteDex.NewTitleInfo node = changeTitle.mTitleList[i];

            if (node == null)
            {
                continue;
            }

            if (FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().IsTitleActive(node.mTitleSheet)){
                continue;
            }
          
            FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList.Add(node);
        }

        // The old rows are removed first so the row count matches the rebuilt list.
        m_ListView.Clear();
        m_ListView.AddItem<UITitleItem>(FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Handler for GEFlushChangeTitleItem. Parameter 0 is the NewTitleInfo a row sends when it is
    /// clicked or initialized as selected; it becomes node and its GetCloseInfoTxt fills mCost.
    /// </summary>
    private void FlushSelectState(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1) 
        {
            return;
        }

        // Writes straight into the field node, which OnClickSure later reads.
        eve.GetParameter<FenteDex.NewTitleInfo>(ref node, 0);

        if( node == null)
        {
            return;
        }

        if(mCost != null && node != null)
        {
            mCost.text = node.GetCloseInfoTxt();
        }
    }
    #endregion

    #region 按钮事件

    /// <summary>
    /// Looks up the title sheet by node.mTitleSheet and sends its sheet ID with the change type; it
    /// returns without sending when no title has been chosen or the sheet is not found.
    /// </summary>
    private void OnClickSure()
    {
        if(node == null)
        {
            return;
        }

        T3Sheets.TitleSheet tSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(node.mTitleSheet) as T3Sheets.TitleSheet;
        if (tSheet == null)
        {
            return;
        }

        T3MsgHandle.MsgTitle.SendTitleChangeRequest((int)mChangeType, tSheet.sheetID.ID);
    }

    /// <summary>
    /// Sends the same request as OnClickSure for the current node.
    /// </summary>
    private void OnChangeTitle()
    {
        if(node == null)
        {
            return;
        }

        T3Sheets.TitleSheet tSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(node.mTitleSheet) as T3Sheets.TitleSheet;
        
        if(tSheet == null )
        {
            return ;
        }

        T3MsgHandle.MsgTitle.SendTitleChangeRequest((int)mChangeType, tSheet.sheetID.ID);
    }

    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("marry_title_panel");
    }

    #endregion
}
