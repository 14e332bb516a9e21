/*
 * Runs one "new function" guide step that highlights a UI control and then hands the guide's link
 * events back to CGuideManager. OnShow takes the current guide from CGuideManager and finds the
 * guide's target by path under the UI root. It clones that target into the guide image slot and
 * places an effect over the original's screen position. MaskPressManager is pointed at the touch
 * area with StaNextGuide as its end callback, and Update calls StaNextGuide after a timeout, so a
 * tap or the timeout ends the step. StaNextGuide then flies a star effect, or skips straight to
 * sending the "0:" link events and Hide, which closes the panel and shows the next queued guide.
 */
using System;
using FenteDex;
using UnityEngine;

internal class CNewFuncGuidePanel : GameUIPanelBase
{
	/// <summary>
	/// Parent of the cloned target; the clone is reset to zero position and unit scale under it.
	/// </summary>
	private GameObject m_GuideImageObj;

	private GameObject m_TouchObj;

	private GameObject m_CurActionObj;

	private GameObject m_EffectObj;

	/// <summary>
	/// Star effect that tweens toward m_EffectObj when the step ends; while it exists together with
	/// m_EffectObj, the panel only closes when its tween finishes.
	/// </summary>
	private TweenPath m_EffectTPath;

	private CNewFuncGuideCfg m_CurNewFuncGuide;

	/// <summary>
	/// Set with m_BeginTime in OnShow; Update clears it when the timeout fires, so the timeout
	/// calls StaNextGuide at most once per show.
	/// </summary>
	private bool m_StaTiming;

	private float m_BeginTime;

	/// <summary>
	/// Holds the split of the last link-event info read by PlayEventList and keeps it between
	/// calls.
	/// </summary>
	private string[] strs;

	private void Awake()
	{
		// Every lookup is under Anchor/Window; if that node is missing, all the object fields stay
		// null and the null-guarded effect and clone steps are skipped.
		GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
		if (child == null)
		{
			return;
		}
		m_GuideImageObj = ObjectCommon.GetChild(child, "it1/ss2", false);
		m_EffectObj = ObjectCommon.GetChild(child, "effect", false);
		if (m_EffectObj != null)
		{
			m_EffectObj.SetActive(false);
		}
		m_EffectTPath = ObjectCommon.GetChildComponent<TweenPath>(child, "u_zhiyin_star");
		if (m_EffectTPath != null)
		{
			m_EffectTPath.gameObject.SetActive(false);
		}
		m_TouchObj = ObjectCommon.GetChild(child, "ss1", false);
	}

	public override void OnShow(object showParam = null)
	{
		// The guide comes from CGuideManager, not from showParam; with no current guide the panel
		// closes through Hide at once.
		m_CurNewFuncGuide = Singleton<CGuideManager>.GetInstance().GetCurrentNewFuncGuide();
		if (m_CurNewFuncGuide == null)
		{
			Hide();
			return;
		}
		m_StaTiming = true;
		m_BeginTime = Time.time;
		// m_ActionObj is a hierarchy path resolved under the UI root; if nothing is found, the
		// step closes instead of showing a guide with no target.
		GameObject child = ObjectCommon.GetChild(GameUIManager.instance.uiRoot, m_CurNewFuncGuide.m_ActionObj, false);
		if (child == null)
		{
			Debug.LogWarning("if (actionObj == null) ========================= ");
			Hide();
			return;
		}
		if (m_EffectObj != null)
		{
			// Turns a bottom-left-origin pixel point into centre-origin UI units: on a 1280x720
			// screen, the point (960, 540) becomes (320, 180) and is then multiplied by
			// UIRoot.mScale.
			Vector3 guiderScreenPos = GetGuiderScreenPos(child);
			guiderScreenPos.x -= (float)Screen.width * 0.5f;
			guiderScreenPos.y -= (float)Screen.height * 0.5f;
			guiderScreenPos *= UIRoot.mScale;
			guiderScreenPos.z = 0f;
			m_EffectObj.SetActive(true);
			m_EffectObj.transform.localPosition = guiderScreenPos;
			UIDynamicEffect uIDynamicEffect = m_EffectObj.GetComponent<UIDynamicEffect>();
			if (uIDynamicEffect != null)
			{
				uIDynamicEffect.OnPlay(-1);
			}
		}
		// The clone is shown inside the panel so the real control keeps its own parent; OnClose
		// destroys the clone.
		m_CurActionObj = UnityEngine.Object.Instantiate((UnityEngine.Object)child) as GameObject;
		if (m_GuideImageObj != null && m_CurActionObj != null)
		{
			m_CurActionObj.transform.parent = m_GuideImageObj.transform;
			m_CurActionObj.transform.localPosition = Vector3.zero;
			m_CurActionObj.transform.localScale = Vector3.one;
		}
		// A press on m_TouchObj ends the step through StaNextGuide, the same path the Update
		// timeout takes.
		MaskPressManager.mIsLockFocusObj = false;
		MaskPressManager.mFocusGameObj = m_TouchObj;
		MaskPressManager.mFocusEnd = StaNextGuide;
		// The equip suggestion panel is hidden for the whole step; Hide turns it back on.
		GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", false);
		PlatformManger.instance.NewEventNodeCollectionFunc(30073, 30070, m_CurNewFuncGuide.m_Id.ToString());
	}

	public override void OnClose()
	{
		if (m_CurActionObj != null)
		{
			UnityEngine.Object.DestroyImmediate(m_CurActionObj);
			m_CurActionObj = null;
		}
		if (m_EffectObj != null)
		{
			m_EffectObj.SetActive(false);
		}
		if (m_EffectTPath != null)
		{
			m_EffectTPath.transform.localPosition = Vector3.zero;
			m_EffectTPath.gameObject.SetActive(false);
		}
		m_CurNewFuncGuide = null;
		m_BeginTime = 0f;
		// CGuideManager is told that the step ended only after the clone and effects are cleared.
		Singleton<CGuideManager>.GetInstance().OnNewFuncGuideEnd();
	}

	public override void OnRemove()
	{
		m_GuideImageObj = null;
		m_TouchObj = null;
		m_EffectObj = null;
		m_EffectTPath = null;
		m_CurNewFuncGuide = null;
		m_BeginTime = 0f;
		m_StaTiming = false;
	}

	private void Update()
	{
		// GuideRemainTime is measured in Time.time seconds from OnShow.
		if (m_StaTiming && m_CurNewFuncGuide != null && Time.time - m_BeginTime > xyjClient.Setting.GuideRemainTime)
		{
			m_StaTiming = false;
			StaNextGuide();
		}
	}

	/// <summary>
	/// Sends the closing tracking event, closes this window, restores the equip suggestion panel,
	/// and chains to the next guide if CGuideManager still has one.
	/// </summary>
	private void Hide()
	{
		if (m_CurNewFuncGuide != null)
		{
			PlatformManger.instance.NewEventNodeCollectionFunc(30074, 30070, m_CurNewFuncGuide.m_Id.ToString());
		}
		GameUIManager.instance.CloseWindowToRollback("guide_new_func_panel");
		GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", true);
		if (Singleton<CGuideManager>.GetInstance().HasNewFuncGuide())
		{
			Singleton<CGuideManager>.GetInstance().ShowGuideUI();
		}
	}

	private void StaNextGuide()
	{
		// With both effect objects present, the link events and Hide wait for FinishFlyEffect;
		// otherwise they run at once.
		if (m_EffectTPath != null && m_EffectObj != null)
		{
			m_EffectTPath.gameObject.SetActive(true);
			m_EffectTPath.transform.localPosition = Vector3.zero;
			// The star starts at its local origin and tweens over its configured duration to
			// m_EffectObj's local position.
			TweenPath.Begin(m_EffectTPath.gameObject, m_EffectTPath.duration, m_EffectObj.transform.localPosition);
			m_EffectTPath.AddOnFinished(FinishFlyEffect);
			UIDynamicEffect component = m_EffectTPath.GetComponent<UIDynamicEffect>();
			if (component != null)
			{
				component.OnPlay(-1);
			}
		}
		else
		{
			NotAutoPlay(GetNotAutoPlayList(m_CurNewFuncGuide));
			Hide();
		}
	}

	private void FinishFlyEffect()
	{
		NotAutoPlay(GetNotAutoPlayList(m_CurNewFuncGuide));
		Hide();
	}

	/// <summary>
	/// Measures at the centre of the BoxCollider bounds if one exists, else at the transform
	/// position; it returns Vector3.zero when there is no target or UI camera.
	/// </summary>
	public Vector3 GetGuiderScreenPos(GameObject actionObj)
	{
		if (actionObj == null || UICamera.currentCamera == null)
		{
			return Vector3.zero;
		}
		BoxCollider component = actionObj.GetComponent<BoxCollider>();
		if (component != null)
		{
			return UICamera.currentCamera.WorldToScreenPoint(component.bounds.center);
		}
		return UICamera.currentCamera.WorldToScreenPoint(actionObj.transform.position);
	}

	private void NotAutoPlay(System.Collections.Generic.List<CLinkEvent> list)
	{
		Singleton<CGuideManager>.GetInstance().OnGuideEventList(list);
	}

	/// <summary>
	/// The first entry plays at once and each later entry registers a one-second countdown into
	/// PlayEventList; every call reads the entry at CGuideManager's shared m_LinkIndex, not the
	/// loop index.
	/// </summary>
	private void AutoPlay(System.Collections.Generic.List<CLinkEvent> list)
	{
		if (list == null)
		{
			return;
		}
		for (int i = 0; i < list.Count; i++)
		{
			if (i > 0)
			{
				Singleton<CountDownManager>.GetInstance().RegisterCountDown(1f, null, PlayEventList, CountDownManager.TimeChangeType.Second, 0f, CountDownManager.TimeType.UnityEngineTime, CountDownManager.TimeTrendType.Down);
			}
			else
			{
				PlayEventList();
			}
		}
	}

	private void PlayEventList()
	{
		// m_Info is colon-separated: "1:45:abc" splits to {"1","45","abc"}, strs[1] is parsed as
		// the event id, and later parts become event parameters.
		System.Collections.Generic.List<CLinkEvent> autoPlayList = GetAutoPlayList(m_CurNewFuncGuide);
		if (autoPlayList == null)
		{
			return;
		}
		if (Singleton<CGuideManager>.GetInstance().m_LinkIndex < autoPlayList.Count)
		{
			string info = autoPlayList[Singleton<CGuideManager>.GetInstance().m_LinkIndex].m_Info;
			if (info == null)
			{
				return;
			}
			strs = info.Split(':');
		}
		if (strs == null || strs.Length < 2)
		{
			return;
		}
		int result = 0;
		if (!int.TryParse(strs[1], out result))
		{
			return;
		}
		// Event id 33 takes one parameter when there are three parts and two when there are four;
		// any other length adds no event.
		if (result == 33)
		{
			if (strs.Length == 3)
			{
				ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)result);
				if (clientEvent != null)
				{
					clientEvent.AddParameter(strs[2]);
				}
			}
			else if (strs.Length == 4)
			{
				ClientEvent clientEvent2 = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)result);
				if (clientEvent2 != null)
				{
					clientEvent2.AddParameter(strs[2]);
					clientEvent2.AddParameter(strs[3]);
				}
			}
		}
		// Event id 45 needs at least three parts and uses only strs[2]; ids other than 33 and 45
		// add no event but still advance m_LinkIndex.
		if (strs.Length >= 3 && result == 45)
		{
			ClientEvent clientEvent3 = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)result);
			if (clientEvent3 != null)
			{
				clientEvent3.AddParameter(strs[2]);
			}
		}
		// m_LinkIndex cycles through the list: with three entries it goes 0, 1, 2, 0.
		if (Singleton<CGuideManager>.GetInstance().m_LinkIndex == autoPlayList.Count - 1)
		{
			Singleton<CGuideManager>.GetInstance().m_LinkIndex = 0;
		}
		else
		{
			Singleton<CGuideManager>.GetInstance().m_LinkIndex++;
		}
	}

	/// <summary>
	/// Keeps the entries whose m_Info starts with "1:", in their original order; the result is a
	/// new list, empty if none match, and null only when the guide or its list is null.
	/// </summary>
	private System.Collections.Generic.List<CLinkEvent> GetAutoPlayList(CNewFuncGuideCfg guide)
	{
		if (guide == null || guide.m_LinkEventList == null)
		{
			return null;
		}
		System.Collections.Generic.List<CLinkEvent> list = new System.Collections.Generic.List<CLinkEvent>();
		for (int i = 0; i < guide.m_LinkEventList.Count; i++)
		{
			if (guide.m_LinkEventList[i] != null && guide.m_LinkEventList[i].m_Info.StartsWith("1:"))
			{
				list.Add(guide.m_LinkEventList[i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Same filter as GetAutoPlayList but for the "0:" prefix; these entries are handed to
	/// CGuideManager.OnGuideEventList when the step ends.
	/// </summary>
	private System.Collections.Generic.List<CLinkEvent> GetNotAutoPlayList(CNewFuncGuideCfg guide)
	{
		if (guide == null || guide.m_LinkEventList == null)
		{
			return null;
		}
		System.Collections.Generic.List<CLinkEvent> list = new System.Collections.Generic.List<CLinkEvent>();
		for (int i = 0; i < guide.m_LinkEventList.Count; i++)
		{
			if (guide.m_LinkEventList[i] != null && guide.m_LinkEventList[i].m_Info.StartsWith("0:"))
			{
				list.Add(guide.m_LinkEventList[i]);
			}
		}
		return list;
	}
}
