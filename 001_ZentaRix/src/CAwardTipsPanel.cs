/*
 * Looks up to three rich-label and background-sprite pairs and a success sound under the panel's
 * window node when the panel wakes, and drops those references when it is removed.
 */
using UnityEngine;
using System.Collections.Generic;

public class CAwardTipsPanel : GameUIPanelBase
{
    const int MAXC = 3;

    UIRichLabel[] m_richilabel = new UIRichLabel[MAXC];
    UISlicedSprite[] m_BgBack = new UISlicedSprite[MAXC];
    AudioSource     m_SuccessAudio;


    void Awake()
    {
        GameObject objctWind = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (null == objctWind)
        {
            Debug.LogError("can't find win obj in CAwardTipsPanel");
            return;
        }

        string strPath = string.Empty;
        // Slots are one-based in the hierarchy. Index 0 looks up "lv1/rl1" and "lv1/s1", and index
        // 2 looks up "lv3/rl1" and "lv3/s1". A missing node leaves that array entry null.
        for (int i = 0; i < MAXC; ++i)
        {
            strPath = string.Format("lv{0}/rl1", 1 + i);
            //这个rl1 节点可以为空，允许为空
            m_richilabel[i] = ObjectCommon.GetChildComponent<UIRichLabel>(objctWind, strPath);

            strPath = string.Format("lv{0}/s1", 1 + i);
            //这个s1 节点可以为空，允许为空
            m_BgBack[i] = ObjectCommon.GetChildComponent<UISlicedSprite>(objctWind, strPath);
        }

        // The sound source is enabled only if the "music/fbfinish" node exists. Without it the
        // field stays null.
        m_SuccessAudio = ObjectCommon.GetChildComponent<AudioSource>(objctWind, "music/fbfinish");
        if (m_SuccessAudio != null)
        {
            m_SuccessAudio.enabled = true;
        }
    }

    //------------------------------------------------
    public override void OnShow(System.Object showParam = null)
    {
        List<string> lstrShow = showParam as List<string>;

        if (null == lstrShow || lstrShow.Count == 0)
        {
            return;
        }

        lstrShow = null;
    }

    //-------------------------------------------------
    public override void OnRemove()
    {
        // Clearing keeps both arrays at length MAXC and only releases the component references
        // they hold.
        m_SuccessAudio = null;
        System.Array.Clear(m_richilabel, 0, MAXC);
        System.Array.Clear(m_BgBack, 0, MAXC);
    }

    public override void OnClose()
    {

    }
}
