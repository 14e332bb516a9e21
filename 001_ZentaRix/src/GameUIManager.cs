using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// Opens and closes the windows of the game by name. A window's view is Resources/UI/&lt;name&gt;
/// (a prefab, or its description, see UIViewReader); the first ShowWindow makes an instance of it
/// under uiRoot, puts the panel script on it (the view's own GameUIPanelBase, or the one a
/// ReflectionScript of the view names for that window) and runs InitGameUIPanelBase, then each
/// show calls OnShow and each close OnClose.
/// Shown windows are kept in order on a rollback list: a window whose view sets mHideBelow hides
/// the window under it (after asking it for its rollback data), and CloseWindowToRollback brings
/// that window back with the data it gave.
/// </summary>
public class GameUIManager : MonoBehaviour
{
    public const string ViewFolder = "UI/";
    public const string LoadingWindowName = "loading_panel";
    public const string MainWindowName = "main_interface_panel";

    private class WindowInfo
    {
        public string name;
        public GameObject view;
        public GameUIPanelBase panel;
        public bool visible;
        public float closeTime;
    }

    private class RollbackEntry
    {
        public string name;
        public bool hidden;
        public object data;
    }

    private static GameUIManager mInstance = null;

    public static GameUIManager instance
    {
        get { return mInstance; }
    }

    public GameObject uiRoot = null;

    private readonly Dictionary<string, WindowInfo> mWindows = new Dictionary<string, WindowInfo>();
    private readonly List<RollbackEntry> mRollback = new List<RollbackEntry>();
    private readonly Dictionary<string, string> mPanelScripts = new Dictionary<string, string>();
    private string mShowingWindow = null;

    private float mLoadingEndTime = -1f;
    private float mUnloadRepeatRate = 0f;
    private float mUnloadOverTime = 0f;
    private float mNextUnloadCheck = 0f;

    /// <summary>
    /// Makes the manager object (kept across scenes) and its UI root with the UI's camera once;
    /// later calls keep the first manager.
    /// </summary>
    public static void CreateInstance()
    {
        if (mInstance != null)
        {
            return;
        }
        GameObject go = new GameObject("GameUIManager");
        UnityEngine.Object.DontDestroyOnLoad(go);
        GameUIManager mgr = go.AddComponent<GameUIManager>();
        mInstance = mgr;
        if (mgr.uiRoot == null)
        {
            mgr.uiRoot = new GameObject("UIRoot");
            UnityEngine.Object.DontDestroyOnLoad(mgr.uiRoot);
            // The root carries the UI's camera with NGUI's UICamera (UICamera.mainCamera and
            // currentCamera), as a scene's UI root does: orthographic over the screen, a unit a pixel.
            Camera camera = mgr.uiRoot.AddComponent<Camera>();
            camera.orthographic = true;
            camera.orthographicSize = Screen.height * 0.5f;
            mgr.uiRoot.AddComponent<UICamera>();
        }
    }

    /// <summary>
    /// True while the pointer is over a UI object, so touches are not passed to the scene.
    /// </summary>
    public bool isOverUI
    {
        get { return UICamera.currentTouch != null && UICamera.currentTouch.pressed != null; }
    }

    #region show / close

    public WWWLoaderBatch ShowWindow(string name, bool show, WWWLoaderBatch.BatchComplete onLoaded)
    {
        return ShowWindow(name, show, null, onLoaded);
    }

    /// <summary>
    /// Shows (show true) or closes (show false) the window. A window not loaded yet is loaded
    /// first, also when it is to stay closed. Views come from Resources at once, so nothing is
    /// downloaded: onLoaded is called after the show or close, before the return, with a null
    /// batch, and null is returned.
    /// </summary>
    public WWWLoaderBatch ShowWindow(string name, bool show = true, object param = null, WWWLoaderBatch.BatchComplete onLoaded = null)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        WindowInfo info = LoadWindow(name);
        if (info != null)
        {
            if (show)
            {
                OpenWindow(info, param);
            }
            else if (info.visible)
            {
                CloseWindowInfo(info);
                RemoveFromRollback(name);
            }
        }
        // Called after the show or close, as a download finishing later would be, so what the
        // callback shows is not undone here; called also when the view is missing (the error is
        // logged), as a finished download with an error would, so the caller's flow goes on.
        if (onLoaded != null)
        {
            onLoaded(null);
        }
        return null;
    }

    private void OpenWindow(WindowInfo info, object param)
    {
        RollbackEntry top = mRollback.Count > 0 ? mRollback[mRollback.Count - 1] : null;
        if (top != null && top.name == info.name)
        {
            // Shown again while on top: only OnShow runs again.
            ShowWindowInfo(info, param);
            return;
        }
        RemoveFromRollback(info.name);
        if (info.panel != null && info.panel.mHideBelow && top != null && !top.hidden)
        {
            WindowInfo below;
            if (mWindows.TryGetValue(top.name, out below) && below.visible)
            {
                object data = null;
                if (below.panel != null)
                {
                    below.panel.GetRollbackdata(ref data);
                }
                top.data = data;
                top.hidden = true;
                CloseWindowInfo(below);
            }
        }
        RollbackEntry entry = new RollbackEntry();
        entry.name = info.name;
        mRollback.Add(entry);
        ShowWindowInfo(info, param);
    }

    private void ShowWindowInfo(WindowInfo info, object param)
    {
        info.visible = true;
        if (info.view != null)
        {
            info.view.SetActive(true);
        }
        if (info.panel != null)
        {
            string before = mShowingWindow;
            mShowingWindow = info.name;
            try
            {
                info.panel.OnShow(param);
            }
            finally
            {
                mShowingWindow = before;
            }
        }
    }

    private void CloseWindowInfo(WindowInfo info)
    {
        if (!info.visible)
        {
            return;
        }
        info.visible = false;
        info.closeTime = Time.realtimeSinceStartup;
        if (info.panel != null)
        {
            info.panel.OnClose();
        }
        if (info.view != null)
        {
            info.view.SetActive(false);
        }
    }

    private void RemoveFromRollback(string name)
    {
        for (int i = mRollback.Count - 1; i >= 0; --i)
        {
            if (mRollback[i].name == name)
            {
                mRollback.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Closes the window without bringing back the one it hid.
    /// </summary>
    public void CloseWindow(string name)
    {
        WindowInfo info;
        if (string.IsNullOrEmpty(name) || !mWindows.TryGetValue(name, out info))
        {
            return;
        }
        CloseWindowInfo(info);
        RemoveFromRollback(name);
    }

    /// <summary>
    /// Closes the window; when it was the top of the rollback list, the window it hid is shown
    /// again with the rollback data it gave.
    /// </summary>
    public void CloseWindowToRollback(string name)
    {
        WindowInfo info;
        if (string.IsNullOrEmpty(name) || !mWindows.TryGetValue(name, out info))
        {
            return;
        }
        bool wasTop = mRollback.Count > 0 && mRollback[mRollback.Count - 1].name == name;
        CloseWindowInfo(info);
        RemoveFromRollback(name);
        if (!wasTop || mRollback.Count == 0)
        {
            return;
        }
        RollbackEntry back = mRollback[mRollback.Count - 1];
        if (!back.hidden)
        {
            return;
        }
        back.hidden = false;
        object data = back.data;
        back.data = null;
        WindowInfo backInfo;
        if (mWindows.TryGetValue(back.name, out backInfo))
        {
            ShowWindowInfo(backInfo, data);
        }
        else
        {
            mRollback.RemoveAt(mRollback.Count - 1);
        }
    }

    /// <summary>
    /// Esc key: closes the top window to rollback. False when no window is open (the caller then
    /// asks whether to quit).
    /// </summary>
    public bool CloseEscActionWindow()
    {
        for (int i = mRollback.Count - 1; i >= 0; --i)
        {
            string name = mRollback[i].name;
            if (name == MainWindowName || name == LoadingWindowName || mRollback[i].hidden)
            {
                continue;
            }
            if (IsPanelVisible(name))
            {
                CloseWindowToRollback(name);
                return true;
            }
        }
        return false;
    }

    public bool IsPanelVisible(string name)
    {
        WindowInfo info;
        return !string.IsNullOrEmpty(name) && mWindows.TryGetValue(name, out info) && info.visible;
    }

    public GameUIPanelBase GetWindow(string name)
    {
        WindowInfo info;
        if (string.IsNullOrEmpty(name) || !mWindows.TryGetValue(name, out info))
        {
            return null;
        }
        return info.panel;
    }

    /// <summary>
    /// Activates or deactivates the view of a shown window without closing it (used to get a
    /// window out of the way of a guide).
    /// </summary>
    public void ActiveUIWindow(string name, bool active)
    {
        WindowInfo info;
        if (string.IsNullOrEmpty(name) || !mWindows.TryGetValue(name, out info) || info.view == null)
        {
            return;
        }
        info.view.SetActive(active && info.visible);
    }

    public void ShowMainWindow(bool show)
    {
        ShowWindow(MainWindowName, show);
    }

    /// <summary>
    /// Shows (show true) the loading window with its word, or closes it (show false); unless closed
    /// before, a shown one closes itself after timeout seconds (0: never).
    /// </summary>
    public void ShowLoadingWindow(LoadingWord word, bool show, float timeout)
    {
        ShowWindow(LoadingWindowName, show, new object[] { word, timeout });
        mLoadingEndTime = show && timeout > 0f ? Time.realtimeSinceStartup + timeout : -1f;
    }

    /// <summary>
    /// Closes every shown window except the one whose OnShow is running (the caller). With
    /// rollback true they come back when that window is closed to rollback; with false the
    /// rollback list is emptied.
    /// </summary>
    public void HideAllActivePanel(bool rollback = true)
    {
        List<string> names = new List<string>(mWindows.Keys);
        for (int i = 0; i < names.Count; ++i)
        {
            string name = names[i];
            if (name == mShowingWindow)
            {
                continue;
            }
            WindowInfo info = mWindows[name];
            if (!info.visible)
            {
                continue;
            }
            RollbackEntry entry = FindRollback(name);
            if (rollback && entry != null)
            {
                object data = null;
                if (info.panel != null)
                {
                    info.panel.GetRollbackdata(ref data);
                }
                entry.data = data;
                entry.hidden = true;
                CloseWindowInfo(info);
            }
            else
            {
                CloseWindowInfo(info);
                RemoveFromRollback(name);
            }
        }
        if (!rollback)
        {
            mRollback.RemoveAll(e => e.name != mShowingWindow);
        }
    }

    private RollbackEntry FindRollback(string name)
    {
        for (int i = mRollback.Count - 1; i >= 0; --i)
        {
            if (mRollback[i].name == name)
            {
                return mRollback[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Before the login scene: closes all shown windows but the login window.
    /// </summary>
    public void HideAllLoginActivePanel()
    {
        foreach (WindowInfo info in new List<WindowInfo>(mWindows.Values))
        {
            if (info.visible && info.name != "login_panel")
            {
                CloseWindowInfo(info);
                RemoveFromRollback(info.name);
            }
        }
    }

    /// <summary>
    /// Leaving the game: closes every window still shown and tells each loaded panel that the game
    /// goes back to the login.
    /// </summary>
    public void HideLeaveWindow()
    {
        foreach (WindowInfo info in new List<WindowInfo>(mWindows.Values))
        {
            CloseWindowInfo(info);
            if (info.panel != null)
            {
                info.panel.OnRetureLogin();
            }
        }
    }

    public void ClearRollBackWindows()
    {
        mRollback.Clear();
    }

    /// <summary>
    /// Back to a clean UI: all windows closed, rollback list empty, each panel's OnClear.
    /// </summary>
    public void ClearUIState()
    {
        foreach (WindowInfo info in new List<WindowInfo>(mWindows.Values))
        {
            CloseWindowInfo(info);
            if (info.panel != null)
            {
                info.panel.OnClear();
            }
        }
        mRollback.Clear();
        mLoadingEndTime = -1f;
    }

    /// <summary>
    /// A new map: the windows opened on the previous map over the main window are closed.
    /// </summary>
    public void OnSceneChange(string lastMapId, string mapId)
    {
        if (lastMapId == mapId)
        {
            return;
        }
        for (int i = mRollback.Count - 1; i >= 0; --i)
        {
            if (i >= mRollback.Count)
            {
                continue;
            }
            string name = mRollback[i].name;
            if (name != MainWindowName && name != LoadingWindowName)
            {
                CloseWindow(name);
            }
        }
    }

    /// <summary>
    /// Plays a full-screen UI effect (a prefab in Resources) over the UI for a few seconds.
    /// </summary>
    public void PlaySpecialFx(string fxName)
    {
        if (string.IsNullOrEmpty(fxName))
        {
            return;
        }
        GameObject fx = UIViewReader.Instantiate(fxName);
        if (fx == null)
        {
            Debug.LogWarning("UI fx not found: " + fxName);
            return;
        }
        if (uiRoot != null)
        {
            fx.transform.parent = uiRoot.transform;
        }
        UnityEngine.Object.Destroy(fx, SpecialFxTime);
    }

    public const float SpecialFxTime = 3f;

    #endregion

    #region loading / unloading views

    private WindowInfo LoadWindow(string name)
    {
        WindowInfo info;
        if (mWindows.TryGetValue(name, out info))
        {
            return info;
        }
        GameObject view = LoadView(name);
        if (view == null)
        {
            Debug.LogError("UI view not found: " + ViewFolder + name);
            return null;
        }
        view.name = name;
        if (uiRoot != null)
        {
            view.transform.parent = uiRoot.transform;
        }
        RegisterScripts(view);
        GameUIPanelBase panel = view.GetComponent<GameUIPanelBase>();
        if (panel == null)
        {
            string script = GetPanelScripts(name);
            if (!string.IsNullOrEmpty(script))
            {
                panel = view.AddComponent(script) as GameUIPanelBase;
            }
        }
        // The panel starts while its view is active, as an instantiated prefab is: the scripts
        // it puts on the view's parts wake at once (the main window shows its parts right away).
        info = AddWindow(name, view, panel);
        view.SetActive(false);
        return info;
    }

    /// <summary>
    /// A new instance of the window's view: a copy of its prefab, or built from its description
    /// (UIViewReader).
    /// </summary>
    private static GameObject LoadView(string name)
    {
        try
        {
            return UIViewReader.Instantiate(ViewFolder + name);
        }
        catch (Exception e)
        {
            Debug.LogError("UI view " + name + " is broken: " + e.Message);
            return null;
        }
    }

    private WindowInfo AddWindow(string name, GameObject view, GameUIPanelBase panel)
    {
        WindowInfo info = new WindowInfo();
        info.name = name;
        info.view = view;
        info.panel = panel;
        mWindows[name] = info;
        if (panel != null)
        {
            panel.mWindowName = name;
            panel.InitGameUIPanelBase();
        }
        return info;
    }

    /// <summary>
    /// Notes the script name of every object of the view that carries a ReflectionScript, so the
    /// sub-windows of a view can get their scripts by name (GetPanelScripts).
    /// </summary>
    private void RegisterScripts(GameObject view)
    {
        ReflectionScript[] scripts = view.GetComponentsInChildren<ReflectionScript>(true);
        for (int i = 0; i < scripts.Length; ++i)
        {
            if (!string.IsNullOrEmpty(scripts[i].scriptName))
            {
                mPanelScripts[scripts[i].gameObject.name] = scripts[i].scriptName;
            }
        }
    }

    /// <summary>
    /// Class name of the panel script of the window (or sub-window) of this name, empty when no
    /// loaded view names one.
    /// </summary>
    public string GetPanelScripts(string name)
    {
        string script;
        if (!string.IsNullOrEmpty(name) && mPanelScripts.TryGetValue(name, out script))
        {
            return script;
        }
        return string.Empty;
    }

    /// <summary>
    /// Registers a window whose view another window made (the parts of the main window); it is
    /// counted as shown.
    /// </summary>
    public void AddUIWindow(string name, GameUIPanelBase panel)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        WindowInfo info = new WindowInfo();
        info.name = name;
        info.panel = panel;
        info.view = panel != null ? panel.gameObject : null;
        info.visible = true;
        mWindows[name] = info;
        if (panel != null)
        {
            panel.mWindowName = name;
            panel.InitGameUIPanelBase();
        }
    }

    /// <summary>
    /// Closes the window and destroys its view; the next ShowWindow loads it again. destroy false
    /// keeps the GameObject (only the registration goes).
    /// </summary>
    public void RemoveWindow(string name, bool destroy)
    {
        WindowInfo info;
        if (string.IsNullOrEmpty(name) || !mWindows.TryGetValue(name, out info))
        {
            return;
        }
        CloseWindowInfo(info);
        RemoveFromRollback(name);
        mWindows.Remove(name);
        if (info.panel != null)
        {
            info.panel.OnRemove();
        }
        if (destroy && info.view != null)
        {
            UnityEngine.Object.Destroy(info.view);
        }
    }

    /// <summary>
    /// Destroys the views of all windows not shown; shown ones stay (the scene load's caller has
    /// just shown its loading window and goes on using it).
    /// </summary>
    public void UninstallWindow(bool force)
    {
        foreach (WindowInfo info in new List<WindowInfo>(mWindows.Values))
        {
            if (info.visible)
            {
                continue;
            }
            RemoveWindow(info.name, true);
        }
    }

    public void RemoveAllWindow()
    {
        foreach (string name in new List<string>(mWindows.Keys))
        {
            RemoveWindow(name, true);
        }
        mRollback.Clear();
    }

    /// <summary>
    /// Closed windows not shown for overTime seconds are removed, checked every repeatRate
    /// seconds; 0 turns it off.
    /// </summary>
    public void SetUnloadUIInfo(float repeatRate, float overTime)
    {
        mUnloadRepeatRate = repeatRate;
        mUnloadOverTime = overTime;
        mNextUnloadCheck = Time.realtimeSinceStartup + repeatRate;
    }

    /// <summary>
    /// Views are local resources loaded when first shown, so there is nothing to fetch ahead.
    /// </summary>
    public void PreLoadUIResource()
    {
    }

    /// <summary>
    /// See PreLoadUIResource: nothing to download ahead.
    /// </summary>
    public void PreDownloadWindow1()
    {
    }

    private void Update()
    {
        float now = Time.realtimeSinceStartup;
        if (mLoadingEndTime > 0f && now >= mLoadingEndTime)
        {
            mLoadingEndTime = -1f;
            CloseWindowToRollback(LoadingWindowName);
        }
        if (mUnloadRepeatRate > 0f && mUnloadOverTime > 0f && now >= mNextUnloadCheck)
        {
            mNextUnloadCheck = now + mUnloadRepeatRate;
            foreach (WindowInfo info in new List<WindowInfo>(mWindows.Values))
            {
                if (!info.visible && info.closeTime > 0f && now - info.closeTime >= mUnloadOverTime && FindRollback(info.name) == null)
                {
                    RemoveWindow(info.name, true);
                }
            }
        }
    }

    #endregion
}
