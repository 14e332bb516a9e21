/*
 * Walks the player through a short sequence of control hints, each tied to a button or joystick in
 * another window. The step is an EGuideNotice value used as an index into parallel arrays that
 * give the host window, the target path, the controller button, the hint node and its offset, with
 * eGN_Count meaning no active step. OnShow picks the step, and Update retries InitGuide every 0.2
 * seconds until the target exists, then keeps a soft-clipped panel region over the target.
 * InitGuide sets MaskPressManager focus and any joystick or controller hooks to call StaNextGuide.
 * StaNextGuide clears them and moves only from the image tip to the rocker step; every other step
 * closes the panel.
 */
using System;
using BattleModule;
using FenteDex;
using UnityEngine;

public class CNewGuidePanel : GameUIPanelBase
{
	/// <summary>
	/// Minimum real-time gap in seconds between Update passes.
	/// </summary>
	private const float c_UpdateInternal = 0.2f;

	/// <summary>
	/// mGuidePanel, m_GuidePath, m_GuideButtonName, m_AttachPath and m_Offset are parallel, five
	/// entries each, indexed by (int)m_CurGuideNotice; eGN_Count is checked before indexing.
	/// </summary>
	private string[] mGuidePanel = new string[]
	{
		string.Empty, "main_interface_panel", "battle_interface_panel", "battle_interface_panel", "battle_interface_panel"
	};

	private string[] m_GuidePath = new string[]
	{
		string.Empty, "rocker_panel/Anchor/Window/Rocker/ss1", "menu_panel/SAnchor/Window/dungeon/it0/b1", "menu_panel/SAnchor/Window/dungeon/it1/b1", "menu_panel/SAnchor/Window/dungeon/it-1/b1"
	};

	private GameSirController.ButtonName[] m_GuideButtonName = new GameSirController.ButtonName[]
	{
		GameSirController.ButtonName.Any, GameSirController.ButtonName.Any, GameSirController.ButtonName.R2, GameSirController.ButtonName.X, GameSirController.ButtonName.Any
	};

	private string[] m_AttachPath = new string[]
	{
		"Anchor/Window/ss0", "Anchor/Window/l_node", "Anchor/Window/r3_node", "Anchor/Window/r2_node", "Anchor/Window/r1_node"
	};

	private GameObject[] m_GuideObj = new GameObject[5];

	private GameObject[] m_AttachObj = new GameObject[5];

	/// <summary>
	/// World-space offsets added to the target's position when placing the hint node for each step.
	/// </summary>
	private Vector3[] m_Offset = new Vector3[]
	{
		Vector3.zero, new Vector3(0.01f, 0f, 0f), new Vector3(0f, 0.02f, 0f), new Vector3(-0.12f, 0f, 0f), new Vector3(-0.14f, 0f, 0f)
	};

	private UIButton m_NextBtn;

	private float m_LastUpdate;

	/// <summary>
	/// eGN_Count is the idle value; OnClose and the guards in InitGuide, StaNextGuide and
	/// UpdateClipRange test for it.
	/// </summary>
	private EGuideNotice m_CurGuideNotice = EGuideNotice.eGN_Count;

	private bool m_GuideInited;

	private UIPanel mPanel;

	private float timeTmp;

	/// <summary>
	/// Cached target rectangle in screen pixels: left, bottom, width and height.
	/// </summary>
	private Vector4 m_Dong = default(Vector4);

	private Vector3 m_LastPos = Vector3.zero;

	private Vector3 m_TempVector3 = Vector3.zero;

	private Vector3 m_TempPoint = Vector3.zero;

	private Vector4 m_TempClipRange = Vector4.zero;

	/// <summary>
	/// Together with m_LastPos, lets UpdateClipRange skip the rectangle rebuild while the target
	/// neither moves nor resizes.
	/// </summary>
	private Bounds m_LastBounds;

	private void Awake()
	{
		InitAttach();
		InitGuide();
		m_NextBtn = ObjectCommon.GetChildUIButton(base.gameObject, "Anchor/Window/ss0/next_btn");
		if (m_NextBtn != null)
		{
			EventDelegate.Set(m_NextBtn.onClick, OnClickNextBtn);
		}
		mPanel = ObjectCommon.GetChildComponent<UIPanel>(base.gameObject, "Anchor/Window/panel");
		if (mPanel != null)
		{
			// Soft clipping draws this panel's content only inside baseClipRegion, which
			// UpdateClipRange keeps over the target.
			mPanel.clipping = UIDrawCall.Clipping.SoftClip;
		}
	}

	public override void OnClose()
	{
		// The MaskPressManager fields are static, so they are cleared here so that focus does not
		// keep pointing at this panel's objects.
		m_GuideInited = false;
		m_CurGuideNotice = EGuideNotice.eGN_Count;
		MaskPressManager.mFocusGameObj = null;
		MaskPressManager.mFocusEnd = null;
		MaskPressManager.mIsLockFocusObj = false;
	}

	public override void OnRemove()
	{
		m_NextBtn = null;
		if (m_GuideObj != null)
		{
			Array.Clear(m_GuideObj, 0, 5);
			m_GuideObj = null;
		}
		if (m_AttachObj != null)
		{
			Array.Clear(m_AttachObj, 0, 5);
			m_AttachObj = null;
		}
		if (m_GuideButtonName != null)
		{
			Array.Clear(m_GuideButtonName, 0, 5);
			m_GuideButtonName = null;
		}
	}

	public override void OnShow(object showParam = null)
	{
		// showParam must be a boxed integer value; unboxing null throws.
		m_CurGuideNotice = (EGuideNotice)((int)showParam);
		if (m_CurGuideNotice == EGuideNotice.eGN_Skill)
		{
			// The skill step is dropped when skill 0 is missing, not mastered, or cooling down.
			SingleSkillLogic singleSkillLogic = Singleton<SkillManager>.GetInstance().GetSingleSkillLogic(0);
			if (singleSkillLogic == null || !singleSkillLogic.MasterFlag || singleSkillLogic.IsCD())
			{
				GameUIManager.instance.CloseWindow("new_guide_panel");
				return;
			}
		}
		if (mPanel != null)
		{
			// Shrinks the clip region to a 0.1-unit square until UpdateClipRange places it over
			// the target.
			mPanel.baseClipRegion = new Vector4(0f, 0f, 0.1f, 0.1f);
		}
		m_GuideInited = false;
		// The image tip needs no target in another window, so it shows its hint node and focuses
		// the next button right away and marks itself initialised.
		if (m_CurGuideNotice == EGuideNotice.eGN_ImageTip)
		{
			if (m_AttachObj[(int)m_CurGuideNotice] != null)
			{
				m_AttachObj[(int)m_CurGuideNotice].SetActive(true);
			}
			if (m_NextBtn != null)
			{
				MaskPressManager.mForcefocus = true;
				MaskPressManager.mFocusGameObj = m_NextBtn.gameObject;
				MaskPressManager.mIsLockFocusObj = false;
			}
			m_GuideInited = true;
		}
	}

	private void Update()
	{
		// realtimeSinceStartup is unaffected by Time.timeScale, so the 0.2-second throttle also
		// runs while the game is paused.
		timeTmp = Time.realtimeSinceStartup;
		if (timeTmp - m_LastUpdate < c_UpdateInternal)
		{
			return;
		}
		// The target window may not be built yet, so initialisation is retried on every throttled
		// pass until it succeeds.
		if (!m_GuideInited)
		{
			InitGuide();
		}
		m_LastUpdate = timeTmp;
		UpdateClipRange();
	}

	private void InitGuide()
	{
		if (m_GuideInited || m_CurGuideNotice == EGuideNotice.eGN_Count)
		{
			return;
		}
		// Clears any target left from an earlier show before looking it up again.
		m_GuideObj[(int)m_CurGuideNotice] = null;
		GameUIPanelBase window = GameUIManager.instance.GetWindow(mGuidePanel[(int)m_CurGuideNotice]);
		if (window != null)
		{
			m_GuideObj[(int)m_CurGuideNotice] = ObjectCommon.GetChild(window.gameObject, m_GuidePath[(int)m_CurGuideNotice], false);
		}
		// A missing or inactive target skips the step rather than waiting for it.
		if (m_GuideObj[(int)m_CurGuideNotice] == null || !m_GuideObj[(int)m_CurGuideNotice].activeInHierarchy)
		{
			StaNextGuide();
			return;
		}
		// Any joystick move then ends the rocker step through OnMoveEvent.
		if (m_CurGuideNotice == EGuideNotice.eGN_Rocker && Singleton<CustomManager>.GetInstance().CustomJoystickInput != null)
		{
			Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnMoveDirectionEvent += OnMoveEvent;
		}
		if (mGuidePanel[(int)m_CurGuideNotice] == "battle_interface_panel")
		{
			CBattleInterfacePanel cBattleInterfacePanel = GameUIManager.instance.GetWindow(mGuidePanel[(int)m_CurGuideNotice]) as CBattleInterfacePanel;
			if (cBattleInterfacePanel != null)
			{
				// Lets the battle panel end the step when the mapped controller button is pressed.
				cBattleInterfacePanel.SetJoystickGuide(m_GuideButtonName[(int)m_CurGuideNotice], StaNextGuide);
			}
		}
		MaskPressManager.mForcefocus = true;
		MaskPressManager.mFocusGameObj = m_GuideObj[(int)m_CurGuideNotice];
		MaskPressManager.mFocusEnd = StaNextGuide;
		MaskPressManager.mIsLockFocusObj = false;
		m_AttachObj[(int)m_CurGuideNotice].SetActive(true);
		// The hint node sits at the target's world position plus this step's offset.
		m_AttachObj[(int)m_CurGuideNotice].transform.position = m_GuideObj[(int)m_CurGuideNotice].transform.position + m_Offset[(int)m_CurGuideNotice];
		m_GuideInited = true;
	}

	private void InitAttach()
	{
		// Hint nodes start hidden; only the current step's node is shown later.
		for (int i = 0; i < 5; i++)
		{
			m_AttachObj[i] = ObjectCommon.GetChild(base.gameObject, m_AttachPath[i], false);
			if (m_AttachObj[i] != null)
			{
				m_AttachObj[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same cleanup as StaNextGuide, then closes without moving to another step.
	/// </summary>
	private void OnClickSkipBtn()
	{
		if (mGuidePanel[(int)m_CurGuideNotice] == "battle_interface_panel")
		{
			CBattleInterfacePanel cBattleInterfacePanel = GameUIManager.instance.GetWindow(mGuidePanel[(int)m_CurGuideNotice]) as CBattleInterfacePanel;
			if (cBattleInterfacePanel != null)
			{
				cBattleInterfacePanel.ClearJoystickGuide();
			}
		}
		if (m_CurGuideNotice != EGuideNotice.eGN_Count && m_AttachObj[(int)m_CurGuideNotice] != null)
		{
			m_AttachObj[(int)m_CurGuideNotice].SetActive(false);
		}
		Close();
	}

	private void OnClickNextBtn()
	{
		StaNextGuide();
	}

	private void SetGuidePosition()
	{
		// Re-places the hint node over the target, hiding it when the target reference is null;
		// the image tip and idle steps have no target and are left alone.
		if (m_CurGuideNotice == EGuideNotice.eGN_ImageTip || m_CurGuideNotice == EGuideNotice.eGN_Count)
		{
			return;
		}
		if (m_AttachObj[(int)m_CurGuideNotice] == null)
		{
			return;
		}
		if (m_GuideObj[(int)m_CurGuideNotice] == null)
		{
			m_AttachObj[(int)m_CurGuideNotice].SetActive(false);
			return;
		}
		m_AttachObj[(int)m_CurGuideNotice].SetActive(true);
		m_AttachObj[(int)m_CurGuideNotice].transform.position = m_GuideObj[(int)m_CurGuideNotice].transform.position + m_Offset[(int)m_CurGuideNotice];
	}

	/// <summary>
	/// Ends the current step; the idle step just closes the panel.
	/// </summary>
	private void StaNextGuide()
	{
		if (m_CurGuideNotice == EGuideNotice.eGN_Count)
		{
			Close();
			return;
		}
		if (m_AttachObj[(int)m_CurGuideNotice] != null)
		{
			m_AttachObj[(int)m_CurGuideNotice].SetActive(false);
		}
		if (mGuidePanel[(int)m_CurGuideNotice] == "battle_interface_panel")
		{
			CBattleInterfacePanel cBattleInterfacePanel = GameUIManager.instance.GetWindow(mGuidePanel[(int)m_CurGuideNotice]) as CBattleInterfacePanel;
			if (cBattleInterfacePanel != null)
			{
				cBattleInterfacePanel.ClearJoystickGuide();
			}
		}
		m_GuideInited = false;
		MaskPressManager.mFocusGameObj = null;
		MaskPressManager.mFocusEnd = null;
		MaskPressManager.mIsLockFocusObj = false;
		// Only the image tip has a follow-up step, the rocker; m_GuideInited is false, so the next
		// Update runs InitGuide for it.
		switch (m_CurGuideNotice)
		{
		case EGuideNotice.eGN_ImageTip:
			m_CurGuideNotice = EGuideNotice.eGN_Rocker;
			if (Singleton<CustomManager>.GetInstance().CustomJoystickInput != null)
			{
				Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnMoveDirectionEvent += OnMoveEvent;
			}
			break;
		default:
			Close();
			break;
		}
	}

	private void Close()
	{
		GameUIManager.instance.CloseWindowToRollback("new_guide_panel");
	}

	/// <summary>
	/// Moves the clip window onto the current target every throttled Update pass; it returns early
	/// when there is no target, the target is inactive, or there is no UI camera.
	/// </summary>
	private void UpdateClipRange()
	{
		if (m_CurGuideNotice == EGuideNotice.eGN_Count || m_CurGuideNotice == EGuideNotice.eGN_ImageTip)
		{
			return;
		}
		GameObject gameObject = m_GuideObj[(int)m_CurGuideNotice];
		if (gameObject == null || !gameObject.activeInHierarchy || UICamera.currentCamera == null)
		{
			return;
		}
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(gameObject.transform);
		m_TempPoint = Vector3.zero;
		BoxCollider component = gameObject.GetComponent<BoxCollider>();
		if (component != null)
		{
			m_TempPoint = UICamera.currentCamera.WorldToScreenPoint(component.bounds.center);
		}
		else
		{
			m_TempPoint = UICamera.currentCamera.WorldToScreenPoint(gameObject.transform.position);
		}
		if (m_LastPos != m_TempPoint || m_LastBounds != bounds)
		{
			m_LastPos = m_TempPoint;
			m_TempVector3 = m_TempPoint;
			m_TempPoint.y -= (float)Screen.height;
			m_TempPoint.z = -100f;
			m_TempPoint *= UIRoot.mScale;
			m_TempPoint.z = -900f;
			// Box collider bounds replace the widget bounds whenever their size is non-zero.
			Bounds bounds2 = ExNGUIMath.NewCalculateRelativeBoxColliderBounds(gameObject.transform);
			if (bounds2.size != Vector3.zero)
			{
				bounds = bounds2;
			}
			m_LastBounds = bounds;
			m_TempPoint = bounds.size;
			// m_TempVector3 is the target centre in pixels: a centre of (960, 540) with size
			// 200x100 gives m_Dong = (860, 490, 200, 100).
			m_Dong.Set(m_TempVector3.x - m_TempPoint.x * 0.5f, m_TempVector3.y - m_TempPoint.y * 0.5f, m_TempPoint.x, m_TempPoint.y);
		}
		// Converts the rectangle centre to centre-origin UI units: on a 1280x720 screen, the
		// example gives x = (860 - 640 + 100) * mScale = 320 * mScale and y = (490 - 360 + 50) *
		// mScale = 180 * mScale; width and height are copied unscaled.
		m_TempClipRange.x = (m_Dong.x - (float)(Screen.width / 2) + m_Dong.z / 2f) * UIRoot.mScale;
		m_TempClipRange.y = (m_Dong.y - (float)(Screen.height / 2) + m_Dong.w / 2f) * UIRoot.mScale;
		m_TempClipRange.z = m_Dong.z;
		m_TempClipRange.w = m_Dong.w;
		if (mPanel != null)
		{
			mPanel.baseClipRegion = m_TempClipRange;
		}
	}

	/// <summary>
	/// Unsubscribes before advancing so that the first joystick move is the only one that ends the
	/// step.
	/// </summary>
	private void OnMoveEvent(Vector3 pos)
	{
		if (Singleton<CustomManager>.GetInstance().CustomJoystickInput != null)
		{
			Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnMoveDirectionEvent -= OnMoveEvent;
		}
		StaNextGuide();
	}
}
