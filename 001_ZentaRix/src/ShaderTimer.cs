using UnityEngine;

/// <summary>
/// Fades one effect object of an AreaTrigger: StartCountDown runs a timer over the given span and,
/// each frame, writes the fade progress to the object's material (0 = hidden, 1 = shown), so the
/// "Custom/GradualTransparent" shader blends the object in or out.
/// </summary>
public class ShaderTimer : MonoBehaviour
{
    public enum TimerMode
    {
        CountDown,
    }

    public TimerMode _TimeMode = TimerMode.CountDown;

    private const string c_FadeProperty = "_Alpha";

    private float m_Span;
    private float m_Remain;
    private bool m_Show;
    private bool m_Running;

    /// <summary>
    /// Starts fading the object in (show) or out over span seconds; a span of zero or less jumps
    /// straight to the end value.
    /// </summary>
    public void StartCountDown(float span, bool show)
    {
        m_Show = show;
        m_Span = span;
        m_Remain = span;
        m_Running = true;
        Apply();
    }

    void Update()
    {
        if (!m_Running)
        {
            return;
        }
        m_Remain -= Time.deltaTime;
        Apply();
    }

    private void Apply()
    {
        float left = (m_Span <= 0f || m_Remain <= 0f) ? 0f : m_Remain / m_Span;
        if (left <= 0f)
        {
            m_Running = false;
        }
        float alpha = m_Show ? 1f - left : left;
        Renderer render = gameObject.renderer;
        if (render != null && render.material != null && render.material.HasProperty(c_FadeProperty))
        {
            render.material.SetFloat(c_FadeProperty, alpha);
        }
    }
}
