/*
 * Lets the player rename the pet held in PetManager.m_CurPetInfo. Awake finds the window, binds
 * its three buttons (two of them close the panel) and caches the input field. OnShow fills the
 * input with the pet's current name, and the confirm button checks the text before asking
 * PetManager to send the rename.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;

public class CPetRenamePanel: GameUIPanelBase
{
	private UIInput m_InputName;
	void Awake()
	{
		// Without this child, no buttons are bound and m_InputName stays null, so OnShow and the
		// confirm handler return early.
		var win = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (null == win)
		{
			Debug.LogError("can't find win obj in PetRename");
			return;
		}
        var closeBtn = ObjectCommon.GetChild(win, "Btn0", false);
        if (null != closeBtn)
        {
            var ev = UIEventListener.Get(closeBtn);
            if (null != ev)
            {
                ev.onClick = this.OnClickCloseBtn;
            }
        }
        
        var sureBtn = ObjectCommon.GetChild(win, "Btn1", false);
        if (null != sureBtn)
        {
            var ev = UIEventListener.Get(sureBtn);
            if (null != ev)
            {
                ev.onClick = this.OnClickSureBtn;
            }
        }

        var cancelBtn = ObjectCommon.GetChild(win, "Btn2", false);
        if (null != cancelBtn)
        {
            var ev = UIEventListener.Get(cancelBtn);
            if (null != ev)
            {
                ev.onClick = this.OnClickCloseBtn;
            }
        }
		m_InputName = ObjectCommon.GetChildComponent<UIInput>(win, "Input");
	}

	override public void OnShow(object showParam = null)
	{
		if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null || null == m_InputName)	return;
		m_InputName.value = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.name;
	}

	override public void OnClose()
	{
        
	}

	override public void OnRemove()
	{
		m_InputName = null;
	}

	private void OnClickCloseBtn(GameObject button)
	{
        GameUIManager.instance.CloseWindowToRollback("pet_rename_panel");
	}

    private void OnClickSureBtn(GameObject button)
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null || null == m_InputName) return;
        // The limit is checked against the encoded byte count in the platform default encoding,
        // not the character count, so a multi-byte character uses more than one unit of
        // m_PetNameLength.
        if (System.Text.Encoding.Default.GetBytes(m_InputName.value).Length > FenteDex.Singleton<PetManager>.GetInstance().m_PetNameLength)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("petnameLenght");
            return;
        }
        var name = m_InputName.value;
        // The checks run in this order: length, then space, then empty. The first one that fails
        // shows its message and stops without sending.
        if (name.IndexOf(" ")>=0)
        {
             FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("petnameLong");
            return;
        }
        if (m_InputName.value == string.Empty)
        {
             FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("petnameNULL");
            return;
        }
        // Only the request is sent here; the panel is not closed.
        FenteDex.Singleton<PetManager>.GetInstance().SendRename(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, m_InputName.value);
    }
}
