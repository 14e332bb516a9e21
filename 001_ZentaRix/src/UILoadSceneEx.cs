using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The loading screen of the start ("load_scene_panel"): shown while the client checks for
/// updates, downloads them, installs its data and loads the login scene. The controllers doing that
/// work do not hold the panel; they post events: the progress (0 to 1), the text on top, the
/// download total, the background picture, and whether the tips change by themselves.
/// </summary>
public class UILoadSceneEx : GameUIPanelBase
{
    private const float TipInterval = 5f;

    public UISlider mProgressBar = null;
    public UILabel mTipLabel = null;
    public UITexture mBackTexture = null;

    public bool topDynamic = false;
    private float mNextTipTime = 0f;
    private int mTotalCount = 0;
    private uint mTotalSize = 0;

    public float progress
    {
        get { return mProgressBar != null ? mProgressBar.value : 0f; }
        set { if (mProgressBar != null) mProgressBar.value = Mathf.Clamp01(value); }
    }

    public string topText
    {
        get { return mTipLabel != null ? mTipLabel.text : string.Empty; }
        set { if (mTipLabel != null) mTipLabel.text = value; }
    }

    /// <summary>
    /// Files and bytes of the update being downloaded (0 before a download starts).
    /// </summary>
    public int totalCount { get { return mTotalCount; } }
    public uint totalSize { get { return mTotalSize; } }

    public override void OnReflectionInit()
    {
        base.OnReflectionInit();
        ClientEventManager events = Singleton<ClientEventManager>.GetInstance();
        events.AddProcessFunction(GameEventID.GEUpdateProgressChange, OnProgressChange);
        events.AddProcessFunction(GameEventID.GEUpdateTopTextChange, OnTopTextChange);
        events.AddProcessFunction(GameEventID.GEUpdateTotalCountChange, OnTotalCountChange);
        events.AddProcessFunction(GameEventID.GELoadSceneChangeBackTexture, OnChangeBackTexture);
        events.AddProcessFunction(GameEventID.GELoadSceneBack, OnBackTexture);
        events.AddProcessFunction(GameEventID.GELoadSceneTopDynamicChange, OnTopDynamicChange);
    }

    public override void OnRemove()
    {
        ClientEventManager events = Singleton<ClientEventManager>.GetInstance();
        events.RemoveProcessFunction(GameEventID.GEUpdateProgressChange, OnProgressChange);
        events.RemoveProcessFunction(GameEventID.GEUpdateTopTextChange, OnTopTextChange);
        events.RemoveProcessFunction(GameEventID.GEUpdateTotalCountChange, OnTotalCountChange);
        events.RemoveProcessFunction(GameEventID.GELoadSceneChangeBackTexture, OnChangeBackTexture);
        events.RemoveProcessFunction(GameEventID.GELoadSceneBack, OnBackTexture);
        events.RemoveProcessFunction(GameEventID.GELoadSceneTopDynamicChange, OnTopDynamicChange);
        base.OnRemove();
    }

    /// <summary>
    /// A new showing starts from an empty bar.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        base.OnShow(showParam);
        progress = 0f;
    }

    void OnProgressChange(ClientEvent eve)
    {
        progress = eve.GetParameter<float>(0);
    }

    void OnTopTextChange(ClientEvent eve)
    {
        string text = string.Empty;
        eve.GetParameterString(ref text, 0);
        topText = text;
    }

    void OnTotalCountChange(ClientEvent eve)
    {
        mTotalCount = eve.GetParameter<int>(0);
        if (eve.GetParametersCout() > 1)
        {
            mTotalSize = eve.GetParameter<uint>(1);
        }
    }

    /// <summary>
    /// True: the background given earlier (the install picture) is dropped, so the view's own
    /// loading picture shows again; false keeps it for a GELoadSceneBack that follows.
    /// </summary>
    void OnChangeBackTexture(ClientEvent eve)
    {
        if (eve.GetParameter<bool>(0) && mBackTexture != null)
        {
            mBackTexture.mainTexture = null;
        }
    }

    void OnBackTexture(ClientEvent eve)
    {
        Texture texture = eve.GetParameter<Texture>(0);
        if (texture != null && mBackTexture != null)
        {
            mBackTexture.mainTexture = texture;
        }
    }

    void OnTopDynamicChange(ClientEvent eve)
    {
        topDynamic = eve.GetParameter<bool>(0);
        mNextTipTime = 0f;
    }

    /// <summary>
    /// With topDynamic a new tip replaces the text every few seconds.
    /// </summary>
    protected void Update()
    {
        if (topDynamic && Time.time >= mNextTipTime)
        {
            mNextTipTime = Time.time + TipInterval;
            topText = TipsManager.Instance.GetTips();
        }
    }
}
