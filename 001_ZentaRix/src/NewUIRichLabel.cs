using UnityEngine;

/// <summary>
/// A label that shows rich text (see UIRichText): the tags are read when the text is measured
/// and when a click asks which [E=..] event lies under it (EventOnClick).
/// </summary>
public class NewUIRichLabel : UILabel
{
    /// <summary>False for a label drawn without a UI root (a head-top label in the scene).</summary>
    public bool HasUIRoot = true;

    /// <summary>Depth the inline images of the label are drawn at.</summary>
    public int RichLabelAssistDepth = 0;

    private UIRichText Parsed
    {
        get { return UIRichText.Parse(text); }
    }

    public int showWidth
    {
        get { return Parsed.Width(fontSize); }
    }

    public int showHight
    {
        get { return showLineCount * fontSize; }
    }

    public int showLineCount
    {
        get { return Parsed.LineCount; }
    }

    public int GetShowWidth()
    {
        return showWidth;
    }

    /// <summary>
    /// "id,p1,.." of the event span under the world position, or null (the label's position is
    /// its top-left corner).
    /// </summary>
    public string GetEventAtPosition(Vector3 worldPos)
    {
        Vector3 local = worldPos - transform.position;
        return Parsed.EventAt(local.x, -local.y, fontSize);
    }
}
