/*
 * Displays a skill tooltip with a name, a type and a rich-text description, placed either at a
 * given local position or near the mouse. Awake registers the panel as a static instance. Callers
 * use the static ShowSkillLabelTooltip, which resets the anchor, fills the text, positions the
 * window, shows the panel and starts listening for EasyTouch touch-downs. A touch inside the UI
 * camera's viewport then closes the panel, and OnClose stops listening.
 */
using UnityEngine;

//技能tips面板
public class CSkillTipsPanel : GameUIPanelBase
{
    private GameObject m_Mask;
    private GameObject m_Window;
    private GameObject m_Anchor;
    private UILabel m_TipsName;
    private UILabel m_Type;
    private UIRichLabel m_Des;
    private Transform m_Trans;
    private Vector3 m_Pos;
    private Vector2 m_Size;
    private Vector3 m_CacheVec3;
    public Camera uiCamera;
    /// <summary>
    /// Set in Awake and cleared in OnRemove; ShowSkillLabelTooltip does nothing while it is null.
    /// </summary>
    private static CSkillTipsPanel m_Instance;

    public static CSkillTipsPanel Instance
    {
        get { return m_Instance; }
    }

    void Awake()
    {
        m_Instance = this;
    
        // The camera is read once, here. If it is null, SetELabelText uses the pixel-based
        // placement branch.
        uiCamera = UICamera.currentCamera;

        m_Anchor = ObjectCommon.GetChild(base.gameObject, "Anchor", false);
        m_Window = ObjectCommon.GetChild(base.gameObject, "Anchor/Window/ob", false);
        // Without the Window/ob child, Awake stops here and leaves the labels, m_Trans and m_Size
        // unset.
        if (null == m_Window)
            return;
        m_Window.SetActive(false);
        m_Mask = ObjectCommon.GetChild(base.gameObject, "Anchor/mask", false);
        // The mask stays hidden until ShowWindow sets it from isShowMask.
        ObjectCommon.SetObjActive(m_Mask, false);
        if (m_Mask != null)
        {
            Vector3 _vec = new Vector3(0, 0, -60);
            m_Mask.transform.localPosition = _vec;
        }

        var btn = ObjectCommon.GetChild(m_Window, "Btn0", false);
        if (null != btn)
            btn.SetActive(false);

        m_TipsName = ObjectCommon.GetChildUILabel(m_Window, "name");
        m_Type = ObjectCommon.GetChildUILabel(m_Window, "type");
        m_Des = ObjectCommon.GetChildComponent<UIRichLabel>(m_Window, "l0");

        m_Trans = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false).transform;
        m_Pos = m_Trans.localPosition;
        // m_Trans is the Window node that gets positioned; m_Size is the tooltip extent that
        // SetELabelText keeps on screen.
        m_Size = new Vector2(331, 237);
    }

    //关闭
    public override void OnClose()
    {
        EasyTouch.On_TouchDown -= On_TouchDown;
    }
    public override void OnShow(object showParam = null)
    {
        
    }

    public override void OnRemove()
    {
        m_Trans = null;
        m_Mask = null;
        m_TipsName = null;
        m_Type = null;
        m_Des = null;
        m_Window = null;
        m_Instance = null;
    }

    void On_TouchDown(Gesture gesture)
    {
        // Ignores touches while the panel is inactive.
        if (base.gameObject == null || !base.gameObject.activeSelf)
        {
            return;
        }


        if (gesture == null || UICamera.currentCamera == null || UICamera.eventHandler == null)
        {
            return;
        }

        Vector2 inputPos = gesture.position;

        // Check for UI canvas / viewport rejection -- a simple off-screen check
        Vector3 pointInCameraViewportCoords = UICamera.currentCamera.ScreenToViewportPoint(inputPos);

        // Ignores touches outside the camera's 0–1 viewport.
        if ((pointInCameraViewportCoords.x < 0.0) || (pointInCameraViewportCoords.x > 1.0) || (pointInCameraViewportCoords.y < 0.0) || (pointInCameraViewportCoords.y > 1.0))
        {
            return;
        }

        Camera cachedCamera = UICamera.currentCamera;
        UICamera cachedEventHandler = UICamera.eventHandler;

        // We do a raycast into the scene using the camera from the UICamera object.
        Ray inputRay = cachedCamera.ScreenPointToRay(inputPos);


        int mask = cachedCamera.cullingMask & cachedEventHandler.eventReceiverMask;
        float dist = ((cachedEventHandler.rangeDistance > 0.0) ? cachedEventHandler.rangeDistance : (cachedCamera.farClipPlane - cachedCamera.nearClipPlane));

        RaycastHit hit;
        Physics.Raycast(inputRay, out hit, dist, mask);


        if (m_Trans == null)
        {
            return;
        }

        // Any touch that passes these checks closes the tooltip.
        GameUIManager.instance.CloseWindowToRollback("skill_tips_panel");
    }

    //右上角文本隐藏
    private void HideTopRightLabel()
    {
        if (null != m_Des)
            m_Des.text = string.Empty;
    }

    //设置文本
    private void SetELabelText(string tooltipName, string tooltipType, string tooltipText, Vector3 pos)
    {
        if (null != m_TipsName)
            m_TipsName.text = tooltipName;
        if (null != m_Type)
            m_Type.text = tooltipType;
        if (null != m_Des)
            m_Des.text = tooltipText;

        // A non-zero pos becomes the window's local position directly; Vector3.zero means place
        // the tooltip at the mouse.
        if (pos != Vector3.zero)
        {
            m_Trans.localPosition = pos;
        }
        else
        {
            m_Pos = Input.mousePosition;
            if (uiCamera != null)
            {
                // We need to clamp all sides to be within the screen area
                m_Pos.x = Mathf.Clamp01(m_Pos.x / Screen.width);
                m_Pos.y = Mathf.Clamp01(m_Pos.y / Screen.height);
                // The tooltip should be made a child of the root
                // Because it is a child of the root, we need to adjust the scale to compensate
                float activeScale = uiCamera.orthographicSize / m_Trans.parent.lossyScale.y;
                float bottomExtendHalf = Screen.height * 0.5f / activeScale;
                // Example: on a 1280×720 screen with activeScale 360, bottomExtendHalf is 1, so
                // the 331×237 size gives a boundary of about (0.26, 0.33). x is then capped at
                // 0.74 and y raised to at least 0.33, in viewport units.
                Vector2 boundary = new Vector2(bottomExtendHalf * m_Size.x / Screen.width, bottomExtendHalf * m_Size.y / Screen.height);
                m_Pos.x = Mathf.Min(m_Pos.x, 1.0f - boundary.x);
                m_Pos.y = Mathf.Max(m_Pos.y, boundary.y);
                // Update our position
                m_Trans.position = uiCamera.ViewportToWorldPoint(m_Pos);
                // Reads the local position back to round it to whole units and put it at the top
                // z.
                m_Pos = m_Trans.localPosition;
                m_Pos.x = Mathf.Round(m_Pos.x);
                m_Pos.y = Mathf.Round(m_Pos.y);
                m_Pos.z = PkgSetting.UIMaxZValue;
                m_Trans.localPosition = m_Pos;
            }
            else
            {
                // Is the tooltip off right edge?
                if (m_Pos.x + m_Size.x > Screen.width) m_Pos.x = Screen.width - m_Size.x;

                // Is the tooltip off bottom edge?
                if (m_Pos.y - m_Size.y < 0f) m_Pos.y = m_Size.y;
                // Without a camera, the clamped pixel position is shifted so the screen centre
                // becomes the origin. For example, a mouse at x 1200 on a 1280-wide screen is
                // clamped to 949, then becomes 309.
                m_Pos.x -= Screen.width * 0.5f;
                m_Pos.y -= Screen.height * 0.5f;
                m_Pos.z = PkgSetting.UIMaxZValue;
                m_Trans.localPosition = m_Pos;
            }
        }
    }

    //展示Window
    private void ShowWindow(bool isShowMask = true)
    {
        if (m_Window != null)
        {
            m_Window.SetActive(true);
        }

        GameUIManager.instance.ShowWindow("skill_tips_panel");
        ObjectCommon.SetObjActive(m_Mask, isShowMask);
        // Paired with the removal in OnClose.
        EasyTouch.On_TouchDown += On_TouchDown;
    }

    //位置
    private void InitAnchor()
    {
        if (null != m_Anchor)
            m_Anchor.transform.localPosition = Vector3.zero;
    }



    #region 对外接口

    //展示技能Tips
    public static void ShowSkillLabelTooltip(string tooltipName, string tooltipType, string tooltipText, Vector3 pos)
    {
        if (m_Instance != null)
        {
            m_Instance.InitAnchor();
            m_Instance.HideTopRightLabel();
            m_Instance.SetELabelText(tooltipName, tooltipType, tooltipText, pos);
            m_Instance.ShowWindow();
        }
    }

    #endregion
}
