using System;
using UnityEngine;
using Common;

/// <summary>
/// The waiting window ("loading_panel") GameUIManager.ShowLoadingWindow opens with its word, whether
/// it masks the screen, and its time-out (which the manager keeps): it shows the word's text and the
/// mask.
/// </summary>
public class CLoadingPanel : GameUIPanelBase
{
	private UILabel m_WordLabel;
	private GameObject m_Mask;

	void Awake()
	{
		m_WordLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/word");
		m_Mask = ObjectCommon.GetChild(gameObject, "Anchor/mask", false);
	}

	public override void OnShow(object showParam = null)
	{
		object[] param = showParam as object[];
		if (param == null || param.Length < 2)
		{
			return;
		}
		if (m_WordLabel != null && param[0] is LoadingWord)
		{
			m_WordLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(((LoadingWord)param[0]).ToString());
		}
		if (m_Mask != null && param[1] is bool)
		{
			m_Mask.SetActive((bool)param[1]);
		}
	}
}
