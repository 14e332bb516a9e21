using UnityEngine;

using FenteDex;
using ZentaRix;

/// <summary>
/// The loading window shown while a scene loads ("load_scene_step_panel"): a progress from 0 to
/// 1, a tip on top, and a background chosen by the kind of scene being entered. With
/// autoProgress the progress creeps on by itself (never to the end: the scene finishes it);
/// with topDynamic the tip changes every few seconds. The view shows the progress on its
/// "Anchor/progress" slider and the tip on its "Anchor/tips" label.
/// </summary>
public class UILoadSceneStepEx : GameUIPanelBase
{
    /// <summary>
    /// Share of what is left that the automatic progress covers per second, and where it stops.
    /// </summary>
    private const float AutoProgressRate = 0.5f;
    private const float AutoProgressLimit = 0.9f;
    private const float TipInterval = 5f;

    public bool autoProgress = false;
    public bool topDynamic = false;
    public string topText = string.Empty;

    private float mProgress = 0f;
    private float mNextTipTime = 0f;
    private PBEScenePlayType mMapBack;
    private UISlider mProgressBar;
    private UILabel mTipLabel;

    public float progress
    {
        get { return mProgress; }
        set { mProgress = Mathf.Clamp01(value); }
    }

    /// <summary>
    /// Picks the background of the scene kind being loaded.
    /// </summary>
    public void SetCurMapBack(PBEScenePlayType playType)
    {
        mMapBack = playType;
    }

    protected void Update()
    {
        if (autoProgress && mProgress < AutoProgressLimit)
        {
            mProgress = Mathf.Min(AutoProgressLimit, mProgress + (1f - mProgress) * AutoProgressRate * Time.deltaTime);
        }
        if (topDynamic && Time.time >= mNextTipTime)
        {
            mNextTipTime = Time.time + TipInterval;
            topText = TipsManager.Instance.GetTips();
        }

        if (mProgressBar == null)
        {
            Transform bar = transform.Find("Anchor/progress");
            mProgressBar = bar != null ? bar.GetComponent<UISlider>() : null;
        }
        if (mTipLabel == null)
        {
            Transform tips = transform.Find("Anchor/tips");
            mTipLabel = tips != null ? tips.GetComponent<UILabel>() : null;
        }
        if (mProgressBar != null)
        {
            mProgressBar.value = mProgress;
        }
        if (mTipLabel != null)
        {
            mTipLabel.text = topText;
        }
    }
}
