using UnityEngine;

/// <summary>
/// The progress ball of one cultivation channel (CXiuxianPanel): the layer (jie) the channel is
/// on and how many of the layer's acupoints are open, as "opened/total" and as a bar.
/// </summary>
public class XiuxianDetailBallItem
{
    private GameObject mObj = null;
    private UILabel mJieLabel = null;
    private UILabel mNumLabel = null;
    private UIProgressBar mBar = null;

    public void Init(GameObject obj, int channelIndex)
    {
        mObj = obj;
        if (obj == null)
        {
            return;
        }
        mJieLabel = ObjectCommon.GetChildUILabel(obj, "l_jie");
        mNumLabel = ObjectCommon.GetChildUILabel(obj, "l_num");
        mBar = ObjectCommon.GetChildComponent<UIProgressBar>(obj, "bar");
    }

    /// <summary>
    /// Shows layer curJie (0-based, shown from 1) with pointIndex of pointCount points open.
    /// </summary>
    public void FlushSubShowinfo(int curJie, int pointCount, int pointIndex)
    {
        if (mObj == null)
        {
            return;
        }
        if (mJieLabel != null)
        {
            mJieLabel.text = (curJie + 1).ToString();
        }
        if (mNumLabel != null)
        {
            mNumLabel.text = string.Format("{0}/{1}", pointIndex, pointCount);
        }
        if (mBar != null)
        {
            mBar.value = pointCount > 0 ? Mathf.Clamp01((float)pointIndex / pointCount) : 0f;
        }
    }

    public void Release()
    {
        mObj = null;
        mJieLabel = null;
        mNumLabel = null;
        mBar = null;
    }
}
