using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// Open condition of one function window (keyed by its Window id).
/// </summary>
public class FuncOpenCtl
{
    public int m_id;
    public int m_open_level;
}

/// <summary>
/// Keeps which function windows the server has opened for the player and which guides were
/// played, as the UI-open notice reports them, plus the open conditions of the functions.
/// </summary>
public class UIController : Singleton<UIController>
{
    private HashSet<long> mOpenedWindows = new HashSet<long>();
    private HashSet<uint> mPlayedGuides = new HashSet<uint>();
    private HashSet<uint> mPlayedStories = new HashSet<uint>();
    private Dictionary<int, FuncOpenCtl> mFuncOpenCtls = new Dictionary<int, FuncOpenCtl>();

    public void Init()
    {
        Clear();
    }

    public void Clear()
    {
        mOpenedWindows.Clear();
        mPlayedGuides.Clear();
        mPlayedStories.Clear();
    }

    /// <summary>
    /// A notice replaces the opened windows (each window that opened or closed raises
    /// GEWindowStateChange with its id) and adds to the played guides and stories.
    /// </summary>
    public void OnUIOpenInfoNotice(PBMsgUIOpenInfoNotice msg)
    {
        if (msg == null)
        {
            return;
        }
        HashSet<long> changed = new HashSet<long>(mOpenedWindows);
        mOpenedWindows.Clear();
        if (msg.ui_state != null)
        {
            mOpenedWindows.UnionWith(msg.ui_state);
        }
        changed.SymmetricExceptWith(mOpenedWindows);
        foreach (long window in changed)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEWindowStateChange, (Window)window);
        }
        if (msg.ui_guide != null)
        {
            mPlayedGuides.UnionWith(msg.ui_guide);
        }
        if (msg.ui_story != null)
        {
            mPlayedStories.UnionWith(msg.ui_story);
        }
    }

    public bool IsWindowOpened(Window window)
    {
        return mOpenedWindows.Contains((long)window);
    }

    /// <summary>The open condition of a function, null when it has none.</summary>
    public FuncOpenCtl GetFuncOpenCtl(int id)
    {
        FuncOpenCtl ctl;
        return mFuncOpenCtls.TryGetValue(id, out ctl) ? ctl : null;
    }

    /// <summary>Tells the player the function is not open yet, naming its open level when known.</summary>
    public void ShowMesage(int id)
    {
        FuncOpenCtl ctl = GetFuncOpenCtl(id);
        string text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FuncNotOpen");
        if (ctl != null)
        {
            text = string.Format(text, ctl.m_open_level);
        }
        Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(text);
    }

    public bool GuideHavePlayed(uint guideId)
    {
        return mPlayedGuides.Contains(guideId);
    }

    public void SetGuidePlayed(uint guideId)
    {
        mPlayedGuides.Add(guideId);
    }
}
