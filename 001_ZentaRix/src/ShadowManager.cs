using UnityEngine;

/// <summary>
/// Whether characters show their shadows (the ProjectorShadow objects under them).
/// </summary>
public static class ShadowManager
{
    public static bool IsShow = true;

    /// <summary>
    /// Shows or hides the shadows there are now and remembers the choice.
    /// </summary>
    public static void ShowShadow(bool show)
    {
        IsShow = show;
        Object[] shadows = Object.FindObjectsOfType(typeof(ProjectorShadow));
        for (int i = 0; i < shadows.Length; i++)
        {
            ProjectorShadow shadow = shadows[i] as ProjectorShadow;
            if (shadow != null)
            {
                shadow.gameObject.SetActive(show);
            }
        }
    }
}
