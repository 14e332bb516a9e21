using System;
using UnityEngine;
using Common;
using FenteDex;
using INVENTORY;

/// <summary>
/// The count prompt "input_num_panel": the player picks how many of a stack to use, give or
/// break down, from 1 to the stack size. OK raises the caller's event with the count and the
/// item's location (parameter 0 the count, 1 the location), then closes the panel.
/// </summary>
class ConsignNBInputPanel : GameUIPanelBase
{
    public const string WindowName = "input_num_panel";

    /// <summary>What the prompt is opened for: the event to raise, the largest count and the item.</summary>
    public class ItemNBInputParam
    {
        public GameEventID mEventId;
        public int mMaxCount = 1;
        public TInvLocation mInvLoc;
    }

    public UIInput m_NumInput;

    private ItemNBInputParam mParam = null;
    private int mCount = 1;

    public override void OnReflectionInit()
    {
        base.OnStart();
        if (m_NumInput != null)
        {
            EventDelegate.Set(m_NumInput.onChange, new EventDelegate.Callback(OnInputNumChanged));
        }
    }

    /// <summary>Opens at a count of 1; without a parameter the panel closes again.</summary>
    public override void OnShow(object showParam = null)
    {
        mParam = showParam as ItemNBInputParam;
        if (mParam == null)
        {
            GameUIManager.instance.CloseWindow(WindowName);
            return;
        }
        SetCount(1);
    }

    public override void OnClose()
    {
        mParam = null;
    }

    public override void OnRemove()
    {
        m_NumInput = null;
    }

    private int MaxCount()
    {
        return mParam != null && mParam.mMaxCount > 1 ? mParam.mMaxCount : 1;
    }

    /// <summary>Keeps the count within 1 and the stack size, e.g. 50 for a stack of 20 gives 20.</summary>
    private void SetCount(int count)
    {
        mCount = Math.Max(1, Math.Min(count, MaxCount()));
        if (m_NumInput != null)
        {
            m_NumInput.value = mCount.ToString();
        }
    }

    private void OnInputNumChanged()
    {
        if (m_NumInput == null || UIInput.current == null)
        {
            return;
        }
        int num = 0;
        // Text that is not a number leaves the count as it was.
        if (!Int32.TryParse(UIInput.current.value, out num))
        {
            SetCount(mCount);
            return;
        }
        SetCount(num);
    }

    private void OnButtonPreClicked()
    {
        SetCount(mCount - 1);
    }

    private void OnButtonNextClicked()
    {
        SetCount(mCount + 1);
    }

    private void OnButtonMaxClicked()
    {
        SetCount(MaxCount());
    }

    private void OnButtonOkClicked()
    {
        ItemNBInputParam param = mParam;
        GameUIManager.instance.CloseWindow(WindowName);
        if (param == null || param.mInvLoc == null)
        {
            return;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(param.mEventId, mCount, param.mInvLoc);
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindow(WindowName);
    }
}
