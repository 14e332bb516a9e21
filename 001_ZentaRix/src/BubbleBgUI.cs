/*
 * Fades a speech bubble's background sprite and rich text label in or out together. SetActive
 * starts a fade, and Update then moves one shared alpha toward its target each frame, at a speed
 * read from the client settings, before applying it to both widgets. When a fade-out ends, the
 * GameObject is deactivated. SetActiveAtOnce shows or hides the bubble without any fade.
 */
using UnityEngine;

public class BubbleBgUI : MonoBehaviour
{
    private NewUIRichLabel m_BubbleTextLabel = null;
    private UISprite m_BubbleBgSp = null;

    private float m_CurAlpha = 0;
    private float m_TargetAlpha = 0;
    private float m_TargetShowAlpha = 1;
    /// <summary>
    /// Gates Update: it is cleared once the target alpha is reached, so the alpha stops changing.
    /// </summary>
    private bool m_StartAlpha = false;
    private bool m_StartShow = false;

    void Awake()
    {
        m_BubbleTextLabel = ObjectCommon.GetChildNewUIRichLabel(gameObject, "r1");
        if (m_BubbleTextLabel != null)
        {
            m_BubbleTextLabel.text = string.Empty;
            
        }

        m_BubbleBgSp = ObjectCommon.GetChildUISprite(gameObject, "bg_0");
        m_CurAlpha = 0f;
    }

    public bool SetBubbleText(string text)
    {
        if (m_BubbleTextLabel == null)
        {
            return false;
        }

        m_BubbleTextLabel.text = text;

        return false;
    }

    void Destroy()
    {
        m_BubbleTextLabel = null;
        m_BubbleBgSp = null;
    }
	
    void Update()
    {
        if (!m_StartAlpha)
        {
            return;
        }

        if (m_StartShow)
        {
            // With speed 2 and deltaTime 0.1, this adds 0.2 per frame, so the alpha goes from 0 to
            // 1 in five frames and is then clamped.
            m_CurAlpha += xyjClient.Setting.BubbleAlphaChangeSpd * Time.deltaTime;
            if (m_CurAlpha > m_TargetShowAlpha)
            {
                m_CurAlpha = m_TargetShowAlpha;

                m_StartAlpha = false;
            }
        }
        else
        {
            m_CurAlpha -= xyjClient.Setting.BubbleAlphaChangeSpd * Time.deltaTime;
            // Fade-out clamps at m_TargetAlpha, which is 0, then hides the object so it no longer
            // renders or updates.
            if (m_CurAlpha < m_TargetAlpha)
            {
                m_CurAlpha = m_TargetAlpha;

                m_StartAlpha = false;

                SetGoActive(false);
            }
        }

        
        SetAlpha();
    }
    private void SetAlpha()
    {
        if (m_BubbleBgSp != null)
        {
            m_BubbleBgSp.alpha = m_CurAlpha;
        }
        if (m_BubbleTextLabel != null)
        {
            m_BubbleTextLabel.alpha = m_CurAlpha;
        }
    }
    public void SetActive(bool active)
    {
        // The object is activated before fading in because Update only runs on an active object. A
        // fade-out leaves it active until Update finishes. Each fade starts from the current
        // alpha, so reversing mid-fade continues smoothly.
        if (active)
        {
            SetGoActive(true);
        }

        m_StartAlpha = true;
        m_StartShow = active;
    }
	
	private void SetGoActive(bool active)
	{
		if (gameObject == null) 
		{
			return;
		}
		
		gameObject.SetActive(active);
	}

    public void SetBgWideAndHeight(int width, int height)
    {
        if (m_BubbleBgSp == null)
        {
            return;
        }

        m_BubbleBgSp.width = width;
        m_BubbleBgSp.height = height;
    }

    public float TextWidth
    {
        get
        {
            return m_BubbleTextLabel == null ? 0 : m_BubbleTextLabel.showWidth;
        }
    }
    public float TextHeight
    {
        get
        {
            return m_BubbleTextLabel == null ? 0 : m_BubbleTextLabel.showHight;
        }
    }

    public void SetTextPos(Vector3 pos)
    {
        if (m_BubbleTextLabel == null)
        {
            return;
        }

        m_BubbleTextLabel.transform.localPosition = pos;
    }
    
    public void SetActiveAtOnce(bool active)
    {
        // Leaves the alpha and fade flags untouched, so a pending fade resumes when the object is
        // next active.
        SetGoActive(active);
       
    }
}
