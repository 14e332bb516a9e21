/*
 * Lets the player type a horn message and send it with the item at the current inventory location.
 * Awake wires the close, send and expression buttons, limits input length and subscribes to two
 * expression events, which OnRemove unsubscribes. OnShow displays the item for the current
 * location and clears the input. OnSendBtnClick filters faces, sends the text with that location's
 * slot and closes the window. mFaceCount is recomputed on every input change and limits how many
 * faces GEGetFaceIcon can append.
 */
using UnityEngine;
using FenteDex;

public class LoudSpeakerPanel : GameUIPanelBase
{
    private UIInput mInputLabel;
    /// <summary>
    /// 内容表情数量
    /// </summary>
    private int mFaceCount;
    private UIGameItemEx2 mGameItem;
    private void Awake()
    {
        GameObject loudspk = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (loudspk == null)
            return;

        UIButton btn = ObjectCommon.GetChildUIButton(loudspk, "Btn0");
        if (btn != null)
            EventDelegate.Set(btn.onClick, OnCloseBtnClick);

        btn = ObjectCommon.GetChildUIButton(loudspk, "b2");
        if (btn != null)
            EventDelegate.Set(btn.onClick, OnSendBtnClick);

        // The expression button is looked up from the panel root rather than from the window node.
        btn = ObjectCommon.GetChildUIButton(this.gameObject, "emotion_btn");
        if(btn != null)
            EventDelegate.Set(btn.onClick, OnExpressionBtnClick);

        GameObject img = ObjectCommon.GetChild(this.gameObject, "img", false);
        if (img != null)
        {
            // The item view component is added at runtime to the img object.
            mGameItem = img.AddComponent<UIGameItemEx2>();
        }

        mInputLabel = ObjectCommon.GetChildComponent<UIInput>(loudspk, "Input");
        if (mInputLabel != null)
        {
            EventDelegate.Set(mInputLabel.onChange, ChangeInputValue);
            mInputLabel.characterLimit = xyjClient.Setting.HornLimitCharacter;
        }

        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEUIEXPRESSION,OnInsertExpression);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
            Common.GameEventID.GEGetFaceIcon,
            OnFaceChanged);
    }

    public override void OnClose()
    {
        if (mInputLabel != null)
        {
            mInputLabel.value = string.Empty;
        }
    }

    public override void OnShow(object showParam = null)
    {
        if (mGameItem != null)
        {
            // With no current location this returns before ResetInput, so the item view and input
            // are left as they were.
            INVENTORY.TInvLocation loc = FenteDex.Singleton<UseItemManager>.GetInstance().GetCurInvLocation();
            if (loc == null)
                return;
            mGameItem.SetInfo(loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }
        ResetInput();
    }

    public override void OnRemove()
    {
        mInputLabel = null;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUIEXPRESSION, OnInsertExpression);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
            Common.GameEventID.GEGetFaceIcon,
            OnFaceChanged);
    }

    private void OnCloseBtnClick()
    {
        GameUIManager.instance.CloseWindowToRollback("loudspeaker_panel");
    }

    private void ResetInput()
    {
        // The face count is reset together with the text, so the limit starts again from zero.
        mFaceCount = 0;
        if (mInputLabel != null)
        {
            mInputLabel.value = string.Empty;
        }
    }

    private void OnSendBtnClick()
    {
        if (mInputLabel == null || string.IsNullOrEmpty(mInputLabel.value))
        {
            ResetInput();
            return;
        }
        string content = mInputLabel.value;
        if (string.IsNullOrEmpty(content))
        {
            ResetInput();
            return;
        }

        // Sending needs a current horn location; without one, the input is discarded.
        INVENTORY.TInvLocation loc = FenteDex.Singleton<UseItemManager>.GetInstance().GetCurInvLocation();
        if (loc == null)
        {
            ResetInput();
            return;
        }


        // Faces are filtered before sending, and the slot is narrowed to ushort for the message.
        content = FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().FilterFace(content);
        // send use horn
        T3MsgHandle.MsgItem.SendUseHorn((ushort)loc.Slot,
            content);
        GameUIManager.instance.CloseWindowToRollback("loudspeaker_panel");

        ResetInput();
    }

    /// <summary>
    /// 打开表情面板
    /// </summary>
    private void OnExpressionBtnClick()
    {
        GameUIManager.instance.ShowWindow("expression_panel");
    }
   
    /// <summary>
    /// 统计输入内容中的表情数量
    /// </summary>
    private void ChangeInputValue()
    {
        if (mInputLabel == null)
            return;
        string value = mInputLabel.value;
        // Recounted from the whole value on every change, so deleting faces lowers the count.
        mFaceCount = FenteDex.Singleton<ExpressionManager>.GetInstance().GetExpressionCount(value);
    }

    private void OnInsertExpression(ClientEvent eve)
    {
        // Ignored while the panel is inactive; otherwise the first event parameter is appended as
        // text.
        if (this.gameObject.activeSelf == false)
            return;
        if (eve != null && mInputLabel.value != null)
        {
            string expression = string.Empty;
            eve.GetParameterString(ref expression, 0);
            mInputLabel.value = mInputLabel.value + expression;
        }
    }
    /// <summary>
    /// face类型发生变化
    /// </summary>
    /// <param name="eve"></param>
    private void OnFaceChanged(ClientEvent eve)
    {
       if (this.gameObject.activeSelf == false)
            return;
        if (eve != null && mInputLabel != null)
        {
            string expression = string.Empty;
            eve.GetParameterString(ref expression, 0);
            // At ChatFaceMax the FACE_TOOMUCH message is shown and nothing is appended; with a
            // limit of 5, for example, the sixth face is refused.
            if (mFaceCount >= xyjClient.Setting.ChatFaceMax)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("FACE_TOOMUCH");
                return;
            }
            ++mFaceCount;
            mInputLabel.value = mInputLabel.value + expression;
        }
    }
}
