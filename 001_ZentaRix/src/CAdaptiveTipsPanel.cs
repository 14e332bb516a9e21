/*
 * Shows a tip window next to a tapped object. OnShow reads a Bundle holding the tip text under
 * "key" and the target object under "targetObj", writes the text into the label while the window
 * is hidden, and then starts SetPos. SetPos waits one frame and moves the window onto the target.
 * It offsets the window to the left of the target, or to the right when the left placement would
 * pass the x of the top-left anchor, and then reveals it. The close button rolls the panel back
 * through GameUIManager.
 */
using UnityEngine;

public class CAdaptiveTipsPanel : GameUIPanelBase
{
    private UILabel m_Description;
    private GameObject m_Window;
    private Bundle m_Param;

    private GameObject m_TopLeft;
    private GameObject m_BottomRight;
    private float m_MinX;
    /// <summary>
    /// Horizontal gap, in local units, kept between the window and the target on whichever side the
    /// window is placed.
    /// </summary>
    private float m_Offset = 20f;

    private void Awake()
    {
        m_Description = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/Label1");
        m_Window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        m_TopLeft = ObjectCommon.GetChild(gameObject, "Anchor/tlAnchor");
        m_BottomRight = ObjectCommon.GetChild(gameObject, "Anchor/brAnchor");
        
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/closebtn");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickClose);
        }
    }

    public override void OnShow(object showParam = null)
    {
        if (m_TopLeft == null || m_BottomRight == null || m_Window == null)
        {
            return;
        }
        // Left bound for placement, read again on each show from the top-left anchor so it follows
        // the current layout.
        m_MinX = m_TopLeft.transform.localPosition.x;
        // The window stays hidden until SetPos has positioned it, so it is not seen at its
        // previous place.
        m_Window.gameObject.SetActive(false);
        if (showParam != null && showParam is Bundle)
        {
            m_Param = (Bundle) showParam;
            if (m_Param == null)
            {
                return;
            }
            var key = m_Param.GetValue<string>("key");

            if (!string.IsNullOrEmpty(key) && m_Description != null)
            {
                m_Description.text = key;
            }

            // SetPos measures m_Description.width a frame later, after the text set above is in
            // the label.
            StartCoroutine(SetPos());
        }
        else
        {
            GameUIManager.instance.CloseWindow("property_tips_panel");
        }
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_Description = null;
        m_Window = null;
        m_Param = null;
        m_TopLeft = null;
        m_BottomRight = null;
    }

    private System.Collections.IEnumerator SetPos()
    {
        // Yielding 0 resumes on the next frame.
        yield return 0;
        if (m_Param != null)
        {
            var targetGo = m_Param.GetValue<GameObject>("targetObj");

            if (targetGo != null && m_Window != null && m_Description != null)
            {
                var pos = targetGo.transform.position;
                // Setting the world position and then reading localPosition converts the target's
                // location into the window parent's local space.
                m_Window.transform.position = pos;
                var lPosX = m_Window.transform.localPosition.x;
                var lPosY = m_Window.transform.localPosition.y + 10;
                var widget = targetGo.GetComponentInChildren<UIWidget>();
                var box = targetGo.GetComponent<BoxCollider>();
                // Without both a widget and a collider on the target, the window stays hidden.
                if (widget != null && box != null)
                {
                    lPosX += box.center.x;
                    // tempX is where the window would sit if placed to the left. With lPosX 100,
                    // label width 200, box width 60 and offset 20, it is 100-200-30-20 = -150, and
                    // with m_MinX -300 the window lands at -150. With lPosX -200 it is -450 <
                    // -300, so the window moves right to -200 + widget.width/2 + 20.
                    var tempX = lPosX - m_Description.width - box.size.x*0.5f - m_Offset;
                    if (tempX < m_MinX)
                    {
                        lPosX += widget.width*0.5f + m_Offset;
                    }
                    else
                    {
                        lPosX -= m_Description.width + box.size.x*0.5f + m_Offset;
                    }
                    
                    m_Window.transform.localPosition = new Vector3(lPosX, lPosY);
                    m_Window.gameObject.SetActive(true);
                }
            }
        }
        StopCoroutine(SetPos());
    }

    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("adaptive_tips_panel");
    }
}
