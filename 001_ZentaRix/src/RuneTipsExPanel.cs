/// <summary>
/// Pairs a skill info record with a pet skill type, and drives a rune tooltip panel. On show, the
/// panel takes the pending TipShowParam from CommonTipsManager and closes an open general tips
/// panel. It then works out the rune's item sheet and current experience from one of three kinds of
/// handle parameter, lays out the windows, and fills in name, type, level, attribute text, an
/// experience slider and a column of action buttons. The buttons are pooled TipButton objects
/// cloned from a hidden template. Clicking one forwards the button's string and the handle
/// parameter to UIToolTipManagerEx and closes the panel by rollback.
/// </summary>
internal class SkillInfoData
{
	public ZentaRix.PBSkillInfo m_SkillInfo;
	public Common.EPetSkillType m_Type;
}

public class RuneTipsExPanel : GameUIPanelBase
{
	public UnityEngine.GameObject m_TipButtonWindow;
	public UnityEngine.GameObject m_TipButtonList;
	public UISprite m_TipButtonBg;
	public UnityEngine.GameObject m_TipButtonTemp;
	public ExUIRichLabel m_RuneAttributeLabel;
	public UILabel m_RuneNameLabel;
	public UILabel m_RuneTypeLabel;
	public UnityEngine.GameObject m_RuneItemGo;
	public UnityEngine.GameObject m_RuneInfoGo;
	public UILabel m_RuneLevelLabel;
	public UISlider m_RuneSlider;
	public UILabel m_RuneExpLabel;
	public UIButton m_CloseBtn;
	/// <summary>
	/// Attached to m_RuneItemGo in OnReflectionInit and cleared in OnRemove. It shows the rune's
	/// icon through SetSheet.
	/// </summary>
	private UIGameItemEx2 m_RuneGameItem;
	/// <summary>
	/// Button strings from the show parameter. A button's slot number passed to OnBtnClicked
	/// indexes this array.
	/// </summary>
	private string[] mTipButtons;
	private object mHandleParam;
	/// <summary>
	/// Experience earned toward the next level, used as the numerator of the slider ratio and the
	/// "cur/need" label.
	/// </summary>
	private uint m_CurRuneExp;
	private ShowTipsType mShowTipsType;
	private float mBordWidth;
	private float mBordY;
	private T3Sheets.ItemSheet m_RuneSheet;
	/// <summary>
	/// Only records the last state passed to SetEventListen. This class attaches no event handler.
	/// </summary>
	private bool mEveListen;
	/// <summary>
	/// Pool of buttons that grows to the largest button count seen and is reused on later shows.
	/// </summary>
	private System.Collections.Generic.List<TipButton> mBtnList = new System.Collections.Generic.List<TipButton>();

	public override void OnReflectionInit()
	{
		base.OnStart();
		if (m_RuneItemGo != null)
		{
			// The component is added when missing, so the following GetComponent finds one.
			if (m_RuneItemGo.GetComponent<UIGameItemEx2>() == null)
			{
				m_RuneItemGo.AddComponent<UIGameItemEx2>();
			}
			m_RuneGameItem = m_RuneItemGo.GetComponent<UIGameItemEx2>();
		}
		if (m_TipButtonTemp != null)
		{
			// The template is hidden so that only its clones appear in the list.
			m_TipButtonTemp.SetActive(false);
		}
		if (m_CloseBtn != null)
		{
			EventDelegate.Set(m_CloseBtn.onClick, new EventDelegate.Callback(OnClickCloseBtn));
		}
	}

	public override void OnShow(object showParam = null)
	{
		TipShowParam paramShow = FenteDex.Singleton<CommonTipsManager>.GetInstance().FetchTipShowParam();
		if (paramShow == null)
		{
			// When there is no pending parameter, the panel closes itself straight away.
			GameUIManager.instance.CloseWindowToRollback("rune_tips_panel");
		}
		else
		{
			if (GameUIManager.instance.IsPanelVisible("tips_panel"))
			{
				GameUIManager.instance.CloseWindowToRollback("tips_panel");
			}
			// InitShowParam must run first, because InitPosition and FlushTipUI both read the
			// m_RuneSheet and m_CurRuneExp it sets.
			InitShowParam(paramShow);
			InitPosition();
			FlushTipUI();
			SetEventListen(true);
		}
	}

	public override void OnClose()
	{
		SetEventListen(false);
	}

	public override void OnRemove()
	{
		m_TipButtonWindow = null;
		m_TipButtonList = null;
		m_TipButtonBg = null;
		m_TipButtonTemp = null;
		if (m_RuneGameItem != null)
		{
			m_RuneGameItem.Clear();
		}
		m_RuneGameItem = null;
	}

	public override void GetRollbackdata(ref object data)
	{
	}

	private void SetEventListen(bool bListen)
	{
		// The flag is only written when the requested state differs from the current one.
		if (bListen != mEveListen)
		{
			if (bListen)
			{
				mEveListen = true;
			}
			else
			{
				mEveListen = false;
			}
		}
	}

	private void InitShowParam(TipShowParam param)
	{
		if (param != null)
		{
			mShowTipsType = param.m_ShowTipsType;
			mHandleParam = param.mHandleParam;
			// A null mTipButtons makes ReloadButton return without touching the buttons, and makes
			// OnBtnClicked close the panel without forwarding.
			mTipButtons = ((param.mTipButtons == null) ? null : param.mTipButtons.mBtnList);
			// The handle is cast to the type each tip kind expects. A failed cast, or any other
			// tip kind, leaves m_RuneSheet and m_CurRuneExp holding their earlier values.
			switch (mShowTipsType)
			{
				case ShowTipsType.STT_RunePackSlot:
				{
					GameItemSlot gameItemSlot = mHandleParam as GameItemSlot;
					if (gameItemSlot != null)
					{
						m_RuneSheet = gameItemSlot.GetSheet();
						m_CurRuneExp = gameItemSlot.GetRuneExp();
					}
					break;
				}
				case ShowTipsType.STT_RuneInlaySlot:
				{
					FenteDex.RuneUnit runeUnit = mHandleParam as FenteDex.RuneUnit;
					if (runeUnit != null)
					{
						m_RuneSheet = runeUnit.m_Sheet;
						m_CurRuneExp = (uint)runeUnit.m_RuneExp;
					}
					break;
				}
				case ShowTipsType.STT_RuneSheet:
				{
					m_RuneSheet = mHandleParam as T3Sheets.ItemSheet;
					// When the handle is not an ItemSheet, m_RuneSheet is null and that null is
					// passed to GetRuneExp.
					m_CurRuneExp = FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().GetRuneExp(m_RuneSheet);
					break;
				}
				default:
					break;
			}
		}
	}

	private void FlushTipUI()
	{
		FlushRuneInfo();
		// Without a sheet the button window is hidden. If the window reference itself is null,
		// FlushButtons still runs.
		if (m_TipButtonWindow != null && m_RuneSheet == null)
		{
			m_TipButtonWindow.SetActive(false);
		}
		else
		{
			FlushButtons();
		}
	}

	private void FlushRuneInfo()
	{
		if (m_RuneSheet != null)
		{
			if (m_RuneNameLabel != null)
			{
				m_RuneNameLabel.text = m_RuneSheet.m_Name;
			}
			if (m_RuneGameItem != null)
			{
				m_RuneGameItem.SetSheet(m_RuneSheet, false);
			}
			if (m_RuneTypeLabel != null)
			{
				m_RuneTypeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(m_RuneSheet.m_ItemType.ToString());
			}
			if (m_RuneLevelLabel != null)
			{
				m_RuneLevelLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("levelSign"), m_RuneSheet.GetRuneLevel());
			}
			T3Sheets.MountRuneLevelUpSheet mountRuneLevelUpSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(m_RuneSheet.GetRunemLevelUpTable()) as T3Sheets.MountRuneLevelUpSheet;
			// When there is no level-up table, no level entries, or the level is zero or below,
			// the attribute text, slider and experience label are blanked instead of being
			// computed.
			if (mountRuneLevelUpSheet == null || mountRuneLevelUpSheet.GetLevelUpInfoList() == null || m_RuneSheet.GetRuneLevel() <= 0)
			{
				if (m_RuneAttributeLabel != null)
				{
					m_RuneAttributeLabel.text = string.Empty;
				}
				if (m_RuneSlider != null)
				{
					m_RuneSlider.value = 0f;
				}
				if (m_RuneExpLabel != null)
				{
					m_RuneExpLabel.text = string.Empty;
				}
			}
			else
			{
				if (m_RuneAttributeLabel != null)
				{
					m_RuneAttributeLabel.text = SetRuneProperty(m_RuneSheet, mountRuneLevelUpSheet);
				}
				SetExpSlider(m_RuneSheet, mountRuneLevelUpSheet);
			}
		}
	}

	private void SetExpSlider(T3Sheets.ItemSheet itemsheet, T3Sheets.MountRuneLevelUpSheet lvupSheet)
	{
		if (itemsheet != null)
		{
			int runeLevel = itemsheet.GetRuneLevel();
			// Level L reads entry L-1. With 5 entries, level 6 gives 5 >= 5, so the last entry's
			// LevelUpExp is shown as the maximum.
			if (runeLevel - 1 >= lvupSheet.GetLevelUpInfoList().Length)
			{
				int maxExp = lvupSheet.GetLevelUpInfoList()[lvupSheet.GetLevelUpInfoList().Length - 1].LevelUpExp;
				SetMaxLvRuneInfo(maxExp);
			}
			else
			{
				if (lvupSheet.GetLevelUpInfoList()[runeLevel - 1] == null)
				{
					return;
				}
				float num = lvupSheet.GetLevelUpInfoList()[runeLevel - 1].LevelUpExp;
				if (m_RuneSlider != null)
				{
					// A zero requirement fills the slider. Otherwise, for example, 30 experience
					// out of 120 gives 0.25.
					m_RuneSlider.value = (num == 0f) ? 1f : ((float)m_CurRuneExp * 1f / num);
				}
				if (m_RuneExpLabel != null)
				{
					// Shows, for example, "30/120", or the "ArriveMaxLevel" string when the
					// requirement is zero.
					m_RuneExpLabel.text = ((num == 0f) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ArriveMaxLevel") : string.Format("{0}/{1}", m_CurRuneExp, num));
				}
			}
		}
	}

	private string SetRuneProperty(T3Sheets.ItemSheet itemSheet, T3Sheets.MountRuneLevelUpSheet lvUpSheet)
	{
		if (itemSheet == null)
		{
			string result = string.Empty;
			return result;
		}
		// A rune without properties shows its item description instead of attribute lines.
		if (itemSheet.GetRunePropertys() == null || itemSheet.GetRunePropertys().Length == 0)
		{
			string itemDescription = itemSheet.itemDescription;
			return itemDescription;
		}
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		string propertyName = string.Empty;
		string propertyValue = string.Empty;
		if (itemSheet.GetRunePropertys() != null && itemSheet.GetRunePropertys().Length > 0)
		{
			// Only the first property of the rune is shown.
			CharPropertyType type = (CharPropertyType)((int)itemSheet.GetRunePropertys()[0].PropertyType);
			int value = itemSheet.GetRunePropertys()[0].Value;
			propertyName = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, value);
			propertyValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, value);
		}
		stringBuilder.AppendFormat("{0}\n\t{1} +{2}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("RuneCurLevelAttri"), propertyName, propertyValue);
		T3Sheets.DfnRuneLevelUpInfo[] levelUpInfoList = lvUpSheet.GetLevelUpInfoList();
		// The next level's entry sits at index equal to the current level, one past the current
		// level's own entry at level-1. At the last level, or on a missing entry, only the current
		// attribute is returned.
		if (lvUpSheet == null || levelUpInfoList == null || itemSheet.GetRuneLevel() >= levelUpInfoList.Length || levelUpInfoList[itemSheet.GetRuneLevel()] == null)
		{
			string result = stringBuilder.ToString();
			return result;
		}
		// The entry's RuneId names the rune of the next level, and that rune's first property is
		// appended after blank lines.
		T3Sheets.ItemSheet itemSheet2 = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(levelUpInfoList[itemSheet.GetRuneLevel()].RuneId);
		if (itemSheet2 != null && itemSheet2.GetRunePropertys() != null && itemSheet2.GetRunePropertys().Length > 0)
		{
			CharPropertyType type2 = (CharPropertyType)((int)itemSheet2.GetRunePropertys()[0].PropertyType);
			int value2 = itemSheet2.GetRunePropertys()[0].Value;
			propertyName = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type2, value2);
			propertyValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type2, value2);
			stringBuilder.AppendFormat("\n\n\n{0}\n\t{1} +{2}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("RuneNextLevelAttri"), propertyName, propertyValue);
		}
		return stringBuilder.ToString();
	}

	private void SetMaxLvRuneInfo(int maxExp)
	{
		if (m_RuneSlider != null)
		{
			m_RuneSlider.value = 1f;
		}
		if (m_RuneExpLabel != null)
		{
			// At maximum level the label reads "MAX/" followed by the last level's requirement,
			// and the slider is full.
			m_RuneExpLabel.text = string.Format("{0}/{1}", "MAX", maxExp);
		}
	}

	private void FlushButtons()
	{
		if (!(m_TipButtonList == null) && !(m_TipButtonTemp == null))
		{
			ReloadButton(mTipButtons);
		}
	}

	private void ReloadButton(string[] buttonConf)
	{
		if (!(m_TipButtonList == null) && !(m_TipButtonTemp == null) && buttonConf != null)
		{
			// Every pooled button is reset first. Only slots with a non-empty string are
			// reactivated below, so empty strings and surplus pooled buttons stay cleared.
			ClearButton();
			if (m_TipButtonWindow != null)
			{
				m_TipButtonWindow.SetActive(true);
			}
			if (m_TipButtonBg != null)
			{
				// The background grows by 84 per button. For example, 3 buttons give 55 + 252 =
				// 307.
				m_TipButtonBg.height = 55 + buttonConf.Length * 84;
			}
			// When there are more strings than pooled buttons, existing buttons are reused first
			// and clones are created for the rest.
			if (buttonConf.Length > mBtnList.Count)
			{
				for (int i = 0; i < mBtnList.Count; i++)
				{
					if (!string.IsNullOrEmpty(buttonConf[i]) && mBtnList[i] != null)
					{
						if (mBtnList[i].m_Obj != null)
						{
							mBtnList[i].m_Obj.SetActive(true);
						}
						mBtnList[i].SetInfo(buttonConf[i], i, new TipButton.HandleOnClicked(OnBtnClicked), mHandleParam);
					}
				}
				for (int j = mBtnList.Count; j < buttonConf.Length; j++)
				{
					if (!string.IsNullOrEmpty(buttonConf[j]))
					{
						UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(m_TipButtonTemp) as UnityEngine.GameObject;
						gameObject.SetActive(true);
						gameObject.name = string.Format("btn{0}", j);
						gameObject.transform.parent = m_TipButtonList.transform;
						gameObject.transform.localScale = UnityEngine.Vector3.one;
						// Each clone sits 84 units below the previous one. For example, j = 2
						// gives y = 45 - 168 = -123.
						gameObject.transform.localPosition = new UnityEngine.Vector3(2f, (float)(45 + j * -84), -1f);
						TipButton tipButton = new TipButton();
						tipButton.Init(gameObject);
						tipButton.SetInfo(buttonConf[j], j, new TipButton.HandleOnClicked(OnBtnClicked), mHandleParam);
						mBtnList.Add(tipButton);
					}
				}
			}
			else
			{
				// The pool already covers every string, so no clone is created.
				for (int k = 0; k < buttonConf.Length; k++)
				{
					if (!string.IsNullOrEmpty(buttonConf[k]) && mBtnList[k] != null)
					{
						if (mBtnList[k].m_Obj != null)
						{
							mBtnList[k].m_Obj.SetActive(true);
						}
						mBtnList[k].SetInfo(buttonConf[k], k, new TipButton.HandleOnClicked(OnBtnClicked), mHandleParam);
					}
				}
			}
		}
	}

	private void ClearButton()
	{
		if (mBtnList != null)
		{
			for (int i = 0; i < mBtnList.Count; i++)
			{
				if (mBtnList[i] != null)
				{
					mBtnList[i].Clear();
				}
			}
		}
	}

	private void OnBtnClicked(int nSlot)
	{
		// Every path closes the panel. Only a slot that falls inside the button array forwards its
		// string and the handle parameter.
		if (mTipButtons == null)
		{
			CloseWindow();
		}
		else
		{
			if (nSlot < 0 || nSlot >= mTipButtons.Length)
			{
				CloseWindow();
			}
			else
			{
				string text = mTipButtons[nSlot];
				FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().OnTipButtonClicked(text, mHandleParam);
				CloseWindow();
			}
		}
	}

	private void ClearData()
	{
		if (m_TipButtonWindow != null)
		{
			m_TipButtonWindow.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the button window and, for items of type Rune only, shows the button window and the
	/// rune info side by side at fixed positions.
	/// </summary>
	private void InitPosition()
	{
		if (m_RuneSheet != null)
		{
			ClearData();
			if (m_RuneSheet.m_ItemType == Common.TItemType.Rune)
			{
				if (m_TipButtonWindow != null)
				{
					m_TipButtonWindow.SetActive(true);
					m_TipButtonWindow.transform.localPosition = new UnityEngine.Vector3(135f, 60f, 0f);
				}
				if (m_RuneInfoGo != null)
				{
					m_RuneInfoGo.SetActive(true);
					m_RuneInfoGo.transform.localPosition = new UnityEngine.Vector3(-140f, 60f, 0f);
				}
			}
		}
	}

	private void CloseWindow()
	{
		// Closes by the same panel name that OnShow uses when there is no parameter.
		GameUIManager.instance.CloseWindowToRollback("rune_tips_panel");
	}

	private void OnClickCloseBtn()
	{
		CloseWindow();
	}

	private enum TConsumeBtn
	{
		Obtain = 1,
	}
}
