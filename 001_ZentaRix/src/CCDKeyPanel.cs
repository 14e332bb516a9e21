/*
 * Prompts for a key code of up to 32 characters, clearing the input on Awake and every show; OK
 * passes a non-empty value to the login manager's MsgActiveGame, and the close button rolls the
 * window back.
 */
using UnityEngine;

public class CCDKeyPanel : GameUIPanelBase
{
    #region Public Mothod

    #endregion

    #region Public Field

    #endregion

    #region Private Mothod

    private void Awake()
    {
        mInputLabel = ObjectCommon.GetChildUIInput(gameObject, "Anchor/Window/Input");
        if (null != mInputLabel)
        { mInputLabel.characterLimit = 32; }
        SetInputContent(string.Empty);

        mCloseBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/Btn0");
        if (null != mCloseBtn)
        { EventDelegate.Add(mCloseBtn.onClick, OnCloseClicked); }

        mOkBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/b2");
        if (null != mOkBtn)
        { EventDelegate.Add(mOkBtn.onClick, OnOKClicked); }
    }

    public override void OnShow(object showParam = null)
    { SetInputContent(string.Empty); }

    public override void OnRemove()
    { }

    public override void OnClose()
    {
        
    }

    private void SetInputContent(string content)
    {
        if(null != mInputLabel)
        { mInputLabel.value = content; }
    }

    /// <summary>
    /// Empty input is ignored, and the panel stays open after sending.
    /// </summary>
    private void OnOKClicked()
    {
        if (null != mInputLabel && !string.IsNullOrEmpty(mInputLabel.value))
        {
            FenteDex.Singleton<FenteDex.LoginManager>.Instance.MsgActiveGame(mInputLabel.value);
        }
    }

    private void OnCloseClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("key_input_panel");
    }
    #endregion

    #region Private Field

    private UIInput mInputLabel = null;
    private UIButton mCloseBtn = null;
    private UIButton mOkBtn = null;
    #endregion
}
