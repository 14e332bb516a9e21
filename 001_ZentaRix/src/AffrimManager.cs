using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// Holds what the affirm panel ("affirm_panel") shows and calls: the warning text and the
/// confirm, cancel and close callbacks, and, per consume function, whether the player asked not
/// to be asked again. A function whose "no notice" is set confirms at once, without the panel.
/// </summary>
public class AffrimManager : Singleton<AffrimManager>
{
    public const string PanelName = "affirm_panel";

    public string WarningWords = string.Empty;
    public VoidDelegate OnAffirmed;
    public VoidDelegate OnCanceled;
    public VoidDelegate OnClosed;
    // Seconds the open prompt waits before it counts as closed; 0 is no limit.
    public float WaitTime;
    public TConsumeFunction CurFunction = TConsumeFunction.None;

    private Dictionary<TConsumeFunction, bool> mNoNotice = new Dictionary<TConsumeFunction, bool>();

    public void Init()
    {
        WarningWords = string.Empty;
        OnAffirmed = null;
        OnCanceled = null;
        OnClosed = null;
        WaitTime = 0;
        CurFunction = TConsumeFunction.None;
    }

    public void ShowAffrimWindow(string words, VoidDelegate onAffirmed, VoidDelegate onCanceled = null, TConsumeFunction function = TConsumeFunction.None)
    {
        Show(words, onAffirmed, onCanceled, null, 0, function);
    }

    public void ShowAffrimWindowOnClose(string words, VoidDelegate onAffirmed, VoidDelegate onClosed, TConsumeFunction function = TConsumeFunction.None)
    {
        Show(words, onAffirmed, null, onClosed, 0, function);
    }

    public void ShowAffrimWindowTime(string words, VoidDelegate onAffirmed, VoidDelegate onCanceled = null, float waitTime = 0)
    {
        Show(words, onAffirmed, onCanceled, onCanceled, waitTime, TConsumeFunction.None);
    }

    private void Show(string words, VoidDelegate onAffirmed, VoidDelegate onCanceled, VoidDelegate onClosed, float waitTime, TConsumeFunction function)
    {
        if (function != TConsumeFunction.None && GetNoNoticeState(function))
        {
            if (onAffirmed != null)
            {
                onAffirmed();
            }
            return;
        }
        WarningWords = words;
        OnAffirmed = onAffirmed;
        OnCanceled = onCanceled;
        OnClosed = onClosed;
        WaitTime = waitTime;
        CurFunction = function;
        GameUIManager.instance.ShowWindow(PanelName);
    }

    public bool IsHaveNoNoticeKey(TConsumeFunction function)
    {
        return mNoNotice.ContainsKey(function);
    }

    public bool GetNoNoticeState(TConsumeFunction function)
    {
        bool noNotice;
        return mNoNotice.TryGetValue(function, out noNotice) && noNotice;
    }

    public void AddNoticeKey(TConsumeFunction function, bool noNotice)
    {
        mNoNotice[function] = noNotice;
    }

    public void ChangeNoNotice(TConsumeFunction function, bool noNotice)
    {
        if (mNoNotice.ContainsKey(function))
        {
            mNoNotice[function] = noNotice;
        }
    }
}
