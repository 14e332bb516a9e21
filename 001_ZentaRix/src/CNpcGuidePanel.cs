/*
 * Shows one NPC dialogue line from the CNpcGuideCfg passed to OnShow, with optional voice audio.
 * The background is set as the MaskPressManager focus. Tapping it calls OnContinueGuide, which
 * sends the guide's link event to CGuideManager before closing. The skip button closes through
 * Hide without sending the link event. OnClose reports the end to CGuideManager.
 */
using FenteDex;
using UnityEngine;

internal class CNpcGuidePanel : GameUIPanelBase
{
	private GameObject m_NpcObj;

	private GameObject m_TouchObj;

	private NewUIRichLabel m_ContentRLabel;

	private CNpcGuideCfg m_CurNpcGuide;

	private void Awake()
	{
		GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
		if (child == null)
		{
			return;
		}
		m_NpcObj = ObjectCommon.GetChild(child, "npc", false);
		if (m_NpcObj != null)
		{
			m_ContentRLabel = ObjectCommon.GetChildNewUIRichLabel(m_NpcObj, "content/l");
		}
		m_TouchObj = ObjectCommon.GetChild(child, "bg", false);
		UIButton childComponent = ObjectCommon.GetChildComponent<UIButton>(base.gameObject, "Anchor1/Window/skip");
		if (childComponent != null)
		{
			EventDelegate.Set(childComponent.onClick, OnClickSkipBtn);
		}
	}

	public override void OnShow(object showParam = null)
	{
		// Any showParam that is not a CNpcGuideCfg becomes null and closes the panel through Hide.
		CNpcGuideCfg m_CurNpcGuide = showParam as CNpcGuideCfg;
		this.m_CurNpcGuide = m_CurNpcGuide;
		if (this.m_CurNpcGuide == null)
		{
			Hide();
			return;
		}
		if (m_ContentRLabel != null)
		{
			m_ContentRLabel.text = this.m_CurNpcGuide.m_Content;
		}
		if (!string.IsNullOrEmpty(this.m_CurNpcGuide.m_Audio))
		{
			Singleton<AudioManager>.GetInstance().PlayNpcAudio(this.m_CurNpcGuide.m_Audio, 0f);
		}
		MaskPressManager.mFocusGameObj = m_TouchObj;
		MaskPressManager.mFocusEnd = OnContinueGuide;
		// The focus lock is released only when CCinemaManager has no cutscene; otherwise it is
		// left as it was.
		if (!Singleton<CCinemaManager>.GetInstance().HasCutscene())
		{
			MaskPressManager.mIsLockFocusObj = false;
		}
		GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", false);
		PlatformManger.instance.NewEventNodeCollectionFunc(30075, 30070, this.m_CurNpcGuide.m_Id.ToString());
	}

	public override void OnClose()
	{
		// Tells CGuideManager that the NPC guide ended whenever this window closes, whichever path
		// closed it.
		Singleton<CGuideManager>.GetInstance().OnNpcGuideEnd();
	}

	public override void OnRemove()
	{
		m_ContentRLabel = null;
		m_TouchObj = null;
	}

	private void OnContinueGuide()
	{
		if (m_CurNpcGuide != null)
		{
			Singleton<CGuideManager>.GetInstance().OnLinkEvent(m_CurNpcGuide.m_LinkEvent);
		}
		Hide();
	}

	private void Hide()
	{
		if (m_CurNpcGuide != null)
		{
			PlatformManger.instance.NewEventNodeCollectionFunc(30076, 30070, m_CurNpcGuide.m_Id.ToString());
		}
		// Stops any playing NPC voice before closing and restores the equip suggestion panel that
		// OnShow hid.
		Singleton<AudioManager>.GetInstance().StopNpcAudio(0f);
		GameUIManager.instance.CloseWindowToRollback("guide_npc_panel");
		GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", true);
	}

	private void OnClickSkipBtn()
	{
		Hide();
	}
}
