/// <summary>
/// Debug panel that lists test orders and sends order text as universe-channel chat messages. The
/// static m_OrderType picks the common or server list from TestOrderManager, and each OrderItem row
/// reads it when it fills itself, so the tab handlers set it before rebuilding. While the panel is
/// shown it listens for the GETestOrder event that a selected row raises, and copies that order's
/// value into the input field. Every sent line is appended to m_OrderDesc and echoed into the
/// content label until Clear drops the log.
/// </summary>
internal class TestOrderPanel : GameUIPanelBase
{
	private ExUITab m_CommonTab;
	private ExUITab m_ServerTab;
	private UIInput m_InputOrder;
	private UIInput m_InputNum;
	private ExUIRichLabel m_Content;
	private UIListView m_ListView;
	private TestOrder m_CurTestOrder;
	private bool mEveListen;
	/// <summary>
	/// Number of times Send repeats the input text. A valid entry in the count field sets it, and
	/// only to a positive number.
	/// </summary>
	private int m_SendNum = 1;
	/// <summary>
	/// Log of sent text. Clear sets it to null, and the loop and send handlers create a new one
	/// when it is null.
	/// </summary>
	private System.Text.StringBuilder m_OrderDesc = new System.Text.StringBuilder();

	/// <summary>
	/// Static so that OrderItem rows can read which list they belong to.
	/// </summary>
	public static OrderType m_OrderType = OrderType.OT_Common;

	private void Awake()
	{
        UIButton uiButton = null;
		// Btn0 to Btn3 under Anchor/Window are wired to loop, clear, send and repeat, in that
		// order.
		UnityEngine.GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
		if (child != null)
		{
			uiButton = ObjectCommon.GetChildUIButton(child, "Btn0");
			if (uiButton != null)
			{
				EventDelegate.Set(uiButton.onClick, new EventDelegate.Callback(OnClickLoopBtn));
			}
			uiButton = ObjectCommon.GetChildUIButton(child, "Btn1");
			if (uiButton != null)
			{
				EventDelegate.Set(uiButton.onClick, new EventDelegate.Callback(OnClickClearBtn));
			}
			uiButton = ObjectCommon.GetChildUIButton(child, "Btn2");
			if (uiButton != null)
			{
				EventDelegate.Set(uiButton.onClick, new EventDelegate.Callback(OnClickSendBtn));
			}
			uiButton = ObjectCommon.GetChildUIButton(child, "Btn3");
			if (uiButton != null)
			{
				EventDelegate.Set(uiButton.onClick, new EventDelegate.Callback(OnClickRepeatBtn));
			}
			m_InputOrder = ObjectCommon.GetChildUIInput(child, "Input");
			m_InputNum = ObjectCommon.GetChildUIInput(child, "Input1");
			if (m_InputNum != null)
			{
				EventDelegate.Set(m_InputNum.onChange, new EventDelegate.Callback(OnChangeInputNum));
			}
			m_Content = ObjectCommon.GetChildExUIRichLabel(child, "content");
		}
		m_ListView = ObjectCommon.GetChildUIListView(base.gameObject, "Anchor/listview/ListView");
		m_CommonTab = ObjectCommon.GetChildExUITab(base.gameObject, "rAnchor/Tab0");
		if (m_CommonTab != null)
		{
			m_CommonTab.OnClickHandler = new ExUITab.VoidDelegate(OnClickCommonTab);
		}
		m_ServerTab = ObjectCommon.GetChildExUITab(base.gameObject, "rAnchor/Tab1");
		if (m_ServerTab != null)
		{
			m_ServerTab.OnClickHandler = new ExUITab.VoidDelegate(OnClickServerTab);
		}
		UnityEngine.GameObject child2 = ObjectCommon.GetChild(base.gameObject, "trAnchor", false);
		if (child2 != null)
		{
			CUserBalancePanel cUserBalancePanel = child2.GetComponent<CUserBalancePanel>();
			if (cUserBalancePanel == null)
			{
				cUserBalancePanel = child2.AddComponent<CUserBalancePanel>();
			}
		}
		uiButton = ObjectCommon.GetChildUIButton(base.gameObject, "trAnchor/Btn0");
		if (uiButton != null)
		{
			EventDelegate.Set(uiButton.onClick, new EventDelegate.Callback(OnClickCloseBtn));
		}
	}

	public override void OnShow(object showParam = null)
	{
		PlushOrderList(m_OrderType);
		SetEventListen(true);
	}

	public override void OnClose()
	{
		SetEventListen(false);
	}

	public override void OnRemove()
	{
		m_CommonTab = null;
		m_ServerTab = null;
		m_InputOrder = null;
		m_InputNum = null;
		m_Content = null;
		m_ListView = null;
		m_OrderDesc = null;
	}

	public override void GetRollbackdata(ref object data)
	{
	}

	private void SetEventListen(bool bListen)
	{
		// The guard keeps the handler from being registered twice or removed when it was never
		// added.
		if (bListen != mEveListen)
		{
			if (bListen)
			{
				FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GETestOrder, new FenteDex.ClientEventManager.VoidDelegate(OnClickOrderItem));
				mEveListen = true;
			}
			else
			{
				FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GETestOrder, new FenteDex.ClientEventManager.VoidDelegate(OnClickOrderItem));
				mEveListen = false;
			}
		}
	}

	private void PlushOrderList(OrderType type)
	{
		if (!(m_ListView == null))
		{
			System.Collections.Generic.List<TestOrder> list = null;
			if (type == OrderType.OT_Common)
			{
				TestOrderData commonOrderData = FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData;
				// Missing data returns before the list view is cleared, so the earlier rows stay
				// on screen.
				if (commonOrderData == null)
				{
					return;
				}
				list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData.m_TestOrderList;
			}
			else
			{
				if (type == OrderType.OT_Server)
				{
					TestOrderData serverOrderData = FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData;
					if (serverOrderData == null)
					{
						return;
					}
					list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData.m_TestOrderList;
				}
			}
			// An existing but empty list still clears the view.
			m_ListView.Clear();
			if (list == null || list.Count == 0)
			{
				return;
			}
			// Rows are created by count only. Each OrderItem looks up its own entry by index.
			m_ListView.AddItem<OrderItem>(list.Count, false);
			// The order picked last time is found again by matching name and value. When several
			// rows match, the last one is selected, and when none match, nothing is selected.
			if (m_CurTestOrder != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (!(list[i] == null))
					{
						if (list[i].name == m_CurTestOrder.name && list[i].value == m_CurTestOrder.value)
						{
							m_ListView.SetSelectByIndex(i);
						}
					}
				}
			}
			else
			{
				// With no earlier pick, the first row is selected, and that row then raises its
				// order event.
				m_ListView.SetSelectByIndex(0);
			}
		}
	}

	private void OnClickCommonTab(ExUIWidget sender)
	{
		m_OrderType = OrderType.OT_Common;
		PlushOrderList(m_OrderType);
	}

	private void OnClickServerTab(ExUIWidget sender)
	{
		m_OrderType = OrderType.OT_Server;
		PlushOrderList(m_OrderType);
	}

	private void OnClickLoopBtn()
	{
		if (m_OrderDesc == null)
		{
			m_OrderDesc = new System.Text.StringBuilder();
		}
		System.Collections.Generic.List<TestOrder> list = null;
		if (m_OrderType == OrderType.OT_Common)
		{
			TestOrderData commonOrderData = FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData;
			if (commonOrderData == null)
			{
				return;
			}
			list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData.m_TestOrderList;
		}
		else
		{
			if (m_OrderType == OrderType.OT_Server)
			{
				TestOrderData serverOrderData = FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData;
				if (serverOrderData == null)
				{
					return;
				}
				list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData.m_TestOrderList;
			}
		}
		if (list == null || list.Count == 0)
		{
			return;
		}
		// Sends every non-null order in the current list once, in list order, and logs each one.
		for (int i = 0; i < list.Count; i++)
		{
			if (!(list[i] == null))
			{
				m_OrderDesc.Append(list[i].value);
				m_OrderDesc.Append("\n");
				FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().SendChannelChat(Common.TChatChannel.universe, list[i].value, true, 0u);
			}
		}
		if (m_Content != null)
		{
			m_Content.text = m_OrderDesc.ToString();
		}
	}

	private void OnClickClearBtn()
	{
		if (m_Content != null)
		{
			m_Content.text = string.Empty;
		}
		if (m_InputNum != null)
		{
			m_InputNum.value = "1";
			// The send count goes back to 1 only when the count field exists.
			m_SendNum = 1;
		}
		m_OrderDesc = null;
	}

	private void OnClickSendBtn()
	{
		if (!(m_InputOrder == null))
		{
			if (m_OrderDesc == null)
			{
				m_OrderDesc = new System.Text.StringBuilder();
			}
			// A count of 3, for example, sends the same text three times and logs three lines.
			if (m_SendNum > 1)
			{
				for (int i = 0; i < m_SendNum; i++)
				{
					m_OrderDesc.Append(m_InputOrder.value);
					m_OrderDesc.Append("\n");
					FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().SendChannelChat(Common.TChatChannel.universe, m_InputOrder.value, true, 0u);
				}
			}
			else
			{
				m_OrderDesc.Append(m_InputOrder.value);
				m_OrderDesc.Append("\n");
				FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().SendChannelChat(Common.TChatChannel.universe, m_InputOrder.value, true, 0u);
			}
			if (m_Content != null)
			{
				m_Content.text = m_OrderDesc.ToString();
			}
		}
	}

	private void OnClickRepeatBtn()
	{
		// Reloads the order data in the manager, then rebuilds the list for the current tab.
		FenteDex.Singleton<TestOrderManager>.GetInstance().Init();
		PlushOrderList(m_OrderType);
	}

	private void OnChangeInputNum()
	{
		int num = 0;
		// UIInput.current is the field that raised onChange. Text that is not a number, or a value
		// of zero or below, is rewritten to "1".
		bool flag = int.TryParse(UIInput.current.value, out num);
		if (!flag || num <= 0)
		{
			UIInput.current.value = "1";
			num = 1;
		}
		else
		{
			if (m_InputNum != null)
			{
				m_InputNum.value = UIInput.current.value;
			}
			m_SendNum = num;
		}
	}

	private void OnClickCloseBtn()
	{
	}

	private void OnClickOrderItem(ClientEvent eve)
	{
		// The event's first parameter is the TestOrder that OrderItem attached.
		if (eve != null && eve.GetParametersCout() >= 1)
		{
			TestOrder gameData = null;
			eve.GetParameter<TestOrder>(ref gameData, 0);
			// Kept so that PlushOrderList can select the same order again after the list is
			// rebuilt.
			m_CurTestOrder = gameData;
			if (m_CurTestOrder != null && m_InputOrder != null)
			{
				m_InputOrder.value = m_CurTestOrder.value;
			}
		}
	}
}
