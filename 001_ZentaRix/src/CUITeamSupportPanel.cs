/*
 * Binds the controls of a team-support window: a close button, a support button, and three tabs
 * found as P1 to P3, each tagged with its zero-based index.
 */
using UnityEngine;

public class CUITeamSupportPanel : GameUIPanelBase
{
	private const int MAXTAB = 3;
	private UILabel mTeamName                = null;
	private UISprite mDuanweiImg             = null;
	/// <summary>
	/// Fixed array of MAXTAB slots; slot i holds tab P(i+1).
	/// </summary>
	private ExUITab[] mTabArray              = new ExUITab[MAXTAB];

	private void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (null == window)
			return;

		UIButton btn1 = ObjectCommon.GetChildUIButton(window, "b1");
		if (null != btn1)
			EventDelegate.Set(btn1.onClick, OnClickClose);

		UIButton btn3 = ObjectCommon.GetChildUIButton(window, "Btn3");
		if (null != btn3)
			EventDelegate.Set(btn3.onClick, OnClickSupport);

		mTeamName = ObjectCommon.GetChildUILabel(window, "xinxi/l_name");
		mDuanweiImg = ObjectCommon.GetChildUISprite(window, "xinxi/duanwei_icon");
		for (int i = 0; i < MAXTAB; i++)
		{
			// "P"+(i+1) maps loop indices 0 to 2 onto children P1 to P3. A missing child leaves
			// its slot null and unbound.
			mTabArray[i] = ObjectCommon.GetChildExUITab(window, "P"+(i+1));
			if (null != mTabArray[i])
			{
				mTabArray[i].OnClickHandler = OnClickTab;
				mTabArray[i].data = i;
			}
		}
	}

	public override void OnShow(System.Object showParam = null)
	{
	}

	public override void OnRemove()
	{
		mTeamName = null;
		mDuanweiImg = null;
	}

	public override void OnClose()
	{
	}

	private void OnClickTab(ExUIWidget sender)
	{
	}

	private void OnClickSupport()
	{
	}

	private void OnClickClose()
	{
		// Closes this window by its registered panel name through the rollback close.
		GameUIManager.instance.CloseWindowToRollback("activity_teambattlesupport_panel");
	}
}
