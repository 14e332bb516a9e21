using System;
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The affirm window ("affirm_panel"): AffrimManager's warning text with confirm, cancel and close
/// buttons, each closing the window and then calling the manager's callback for it. With a wait
/// time the window counts as closed when the time is up.
/// </summary>
public class CAffirmPanel : GameUIPanelBase
{
	private UILabel m_ContentLabel;
	private float m_CloseTime = -1f;

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (window == null)
		{
			return;
		}
		m_ContentLabel = ObjectCommon.GetChildUILabel(window, "content");
		SetButton(window, "b1", OnAffirmClicked);
		SetButton(window, "b2", OnCancelClicked);
		SetButton(window, "Btn0", OnCloseClicked);
	}

	private void SetButton(GameObject parent, string path, EventDelegate.Callback callback)
	{
		UIButton btn = ObjectCommon.GetChildUIButton(parent, path);
		if (btn != null)
		{
			EventDelegate.Set(btn.onClick, callback);
		}
	}

	public override void OnShow(object showParam = null)
	{
		AffrimManager manager = Singleton<AffrimManager>.GetInstance();
		if (m_ContentLabel != null)
		{
			m_ContentLabel.text = manager.WarningWords;
		}
		m_CloseTime = manager.WaitTime > 0 ? Time.realtimeSinceStartup + manager.WaitTime : -1f;
	}

	void Update()
	{
		if (m_CloseTime > 0 && Time.realtimeSinceStartup >= m_CloseTime)
		{
			OnCloseClicked();
		}
	}

	private void Close(VoidDelegate callback)
	{
		m_CloseTime = -1f;
		GameUIManager.instance.CloseWindowToRollback(AffrimManager.PanelName);
		if (callback != null)
		{
			callback();
		}
	}

	private void OnAffirmClicked()
	{
		Close(Singleton<AffrimManager>.GetInstance().OnAffirmed);
	}

	private void OnCancelClicked()
	{
		Close(Singleton<AffrimManager>.GetInstance().OnCanceled);
	}

	private void OnCloseClicked()
	{
		Close(Singleton<AffrimManager>.GetInstance().OnClosed);
	}
}
