/*
 * Shows the same kind of placed tip as the adaptive panel, but "key" is looked up in the static
 * string table. A found entry is shown; otherwise the "xinfadamage" text is shown; otherwise the
 * panel closes itself. SetPos then waits a frame and converts the target's world position into
 * local space. It raises the window by the label height and puts it left of the target, or right
 * of it when the left placement would cross the top-left anchor's x. Press handlers in
 * CUILabelButton and PropertyTipsManager open and close this panel by name.
 */
using UnityEngine;
using T3StringManager;

public class CPropertyTipsPanel : GameUIPanelBase
{
    private UILabel m_Description;
    private GameObject m_Window;
    private Bundle m_Param;

    private GameObject m_TopLeft;
    private GameObject m_BottomRight;
    private float m_MinX;

    private float m_Offset = 20f;

    private void Awake()
    {
        m_Description = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/Label1");
        m_Window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        m_TopLeft = ObjectCommon.GetChild(gameObject, "Anchor/tlAnchor");
        m_BottomRight = ObjectCommon.GetChild(gameObject, "Anchor/brAnchor");
    }

    public override void OnShow(object showParam = null)
    {
        // All four children are required; if any is missing, OnShow does nothing and the window
        // keeps its last state.
        if (m_TopLeft == null || m_BottomRight == null || m_Window == null || m_Description == null)
        {
            return;
        }
        // Left bound for placement, refreshed on each show from the top-left anchor.
        m_MinX = m_TopLeft.transform.localPosition.x;
        // The window stays hidden until SetPos has placed it.
        m_Window.gameObject.SetActive(false);
        if (showParam != null && showParam is Bundle)
        {
            m_Param = (Bundle) showParam;
            if (m_Param == null)
            {
                return;
            }
            var key = m_Param.GetValue<string>("key");
            var xfMsg = m_Param.GetValue<string>("xinfadamage");
            // With an empty key, the label keeps its earlier text and positioning still runs.
            if (!string.IsNullOrEmpty(key) && m_Description != null)
            {
                var msg = StringManagerParser.instance().GetStaticStringVal(key);
                // The lookup is taken to return the key itself when there is no entry, so a
                // differing result means a real string was found.
                if (key != msg)
                {
                    m_Description.text = msg;
                }
                else if (!string.IsNullOrEmpty(xfMsg))
                {
                    m_Description.text = xfMsg;
                }
                else
                {
                    // With neither a table entry nor fallback text, there is nothing to show, so
                    // the panel closes without starting SetPos.
                    GameUIManager.instance.CloseWindow("property_tips_panel");
                    return;
                }
            }

            StartCoroutine(SetPos());
        }
        else
        {
            GameUIManager.instance.CloseWindow("property_tips_panel");
        }
    }

    private System.Collections.IEnumerator SetPos()
    {
        // The loop runs once: it yields one frame and then breaks, so it acts as a single yield.
        while (true)
        {
            yield return 0;
            break;
        }
        if (m_Param != null)
        {
            var targetGo = m_Param.GetValue<GameObject>("targetObj");

            if (targetGo != null && m_Window != null && m_Description != null)
            {
                var pos = targetGo.transform.position;
                m_Window.transform.position = pos;
                var lPosX =  m_Window.transform.localPosition.x;
                // The window is lifted above the target by the label's height.
                var lPosY =  m_Window.transform.localPosition.y + m_Description.height;
                // The widget comes from the target itself, not its children, so the right-side
                // shift uses the target's own width.
                var widget = targetGo.GetComponent<UIWidget>();
                var box = targetGo.GetComponent<BoxCollider>();
                if (widget != null && box != null)
                {
                    lPosX += box.center.x;
                    var tempX = lPosX - m_Description.width - box.size.x * 0.5f - m_Offset;
                    // Example: with lPosX 100, label width 200, box width 60 and offset 20, tempX
                    // is -150; with m_MinX -300 the window goes left to -150.
                    if (tempX < m_MinX)
                    {
                        lPosX += widget.width * 0.5f + m_Offset;
                    }
                    else
                    {
                        lPosX -= m_Description.width + box.size.x * 0.5f + m_Offset;
                    }

                    m_Window.transform.localPosition = new Vector3(lPosX, lPosY);
                    m_Window.gameObject.SetActive(true);
                }

            } 
        }
        
        StopCoroutine(SetPos());
    }


    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
    }

    /// <summary>
    /// Leaves data untouched, so nothing is stored for rollback.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
    }
}
