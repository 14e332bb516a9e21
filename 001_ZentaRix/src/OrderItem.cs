/// <summary>
/// Fills one row of the test-order list view. OnInitItem reads the static
/// TestOrderPanel.m_OrderType to choose the common or server order list from TestOrderManager. It
/// takes the entry at this row's index and shows its name, or the index when the name is empty.
/// When the row is the selected one, it re-runs its click handler. Clicking selects the row and
/// raises a GETestOrder client event that carries the TestOrder, which
/// TestOrderPanel.OnClickOrderItem reads to fill its input field.
/// </summary>
internal class OrderItem : UIListItem
{
	private UILabel m_IndexName;
	private UISprite m_Select;
	private ExUITab m_OrderTab;
	private TestOrder data;

	private void Awake()
	{
		m_IndexName = ObjectCommon.GetChildUILabel(base.gameObject, "empty");
		m_Select = ObjectCommon.GetChildUISprite(base.gameObject, "select");
		m_OrderTab = base.gameObject.GetComponent<ExUITab>();
		if (m_OrderTab != null)
		{
			m_OrderTab.OnClickHandler = new ExUITab.VoidDelegate(OnClickOrderTab);
		}
	}

	private void OnDestroy()
	{
		m_IndexName = null;
		m_Select = null;
		m_OrderTab = null;
	}

	public override void OnInitItem()
	{
		OrderType orderType = TestOrderPanel.m_OrderType;
		System.Collections.Generic.List<TestOrder> list = null;
		// For an order type other than common or server, list stays null and the empty check below
		// returns without changing the row.
		if (orderType != OrderType.OT_Common)
		{
			if (orderType == OrderType.OT_Server)
			{
				if (FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData == null)
				{
					return;
				}
				list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_ServerOrderData.m_TestOrderList;
			}
		}
		else
		{
			if (FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData == null)
			{
				return;
			}
			list = FenteDex.Singleton<TestOrderManager>.GetInstance().m_CommonOrderData.m_TestOrderList;
		}
		if (list == null || list.Count == 0)
		{
			return;
		}
		// The index is range-checked against the current list, because the list view can hold rows
		// from an older, longer list.
		if (mIndex > -1 && mIndex < list.Count)
		{
			data = list[mIndex];
			if (data == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(data.name))
			{
				if (m_IndexName != null)
				{
					m_IndexName.text = mIndex.ToString();
				}
			}
			else
			{
				if (m_IndexName != null)
				{
					m_IndexName.text = data.name;
				}
			}
			// Re-raising the click for the selected row sends its order to the panel each time the
			// list is rebuilt, not only on a user tap.
			if (mIndex == mSelectIndex)
			{
				SetSelect(true);
				if (m_OrderTab != null)
				{
					OnClickOrderTab(m_OrderTab);
				}
			}
			else
			{
				SetSelect(false);
			}
		}
	}

	public override void SetSelect(bool state)
	{
		if (m_Select != null)
		{
			m_Select.gameObject.SetActive(state);
		}
	}

	private void OnClickOrderTab(ExUIWidget sender)
	{
		base.listView.SetSelectByIndex(mIndex);
		// The TestOrder is attached only when the event manager returns an event object.
		ClientEvent clientEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GETestOrder);
		if (clientEvent != null)
		{
			clientEvent.AddParameter<TestOrder>(data);
		}
	}
}
