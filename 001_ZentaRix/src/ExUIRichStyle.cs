using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// The look of one named text style (the style of a [S=name] span, of a prompt or a custom
/// message): colour, size, font, vertical gradient and outline. Colours are NGUI hex like the
/// rich-text colour tags ("rrggbb" or "rrggbbaa").
/// </summary>
public class ExUIFont
{
    public string mFontName = string.Empty;
    public string mTrueTypeFontName = string.Empty;
    public Color mFontColor = Color.white;
    public int mFontSize = 0;
    public bool mIsOpenGradient = false;
    public Color mGradientUpColor = Color.white;
    public Color mGradientDownColor = Color.white;
    public bool mIsOutLineFlag = false;
    public Color mOutLineColor = Color.black;
    public float mOutLineWidth = 1f;

    private Font mTrueColorFont = null;

    /// <summary>The dynamic font the style names (null when it names none).</summary>
    public Font TrueColorFont
    {
        get
        {
            if (mTrueColorFont == null && !string.IsNullOrEmpty(mTrueTypeFontName))
            {
                mTrueColorFont = new Font(mTrueTypeFontName);
            }
            return mTrueColorFont;
        }
    }
}

/// <summary>A named style: its font info and the bitmap font that info names.</summary>
public class ExUIRichFontStyle
{
    public string mName = string.Empty;
    private ExUIFont mFontInfo = new ExUIFont();

    public ExUIRichFontStyle(string name, ExUIFont info)
    {
        mName = name ?? string.Empty;
        mFontInfo = info ?? new ExUIFont();
    }

    public ExUIFont GetFontInfo()
    {
        return mFontInfo;
    }

    /// <summary>The bitmap font of the style, or null (then the label uses the dynamic font).</summary>
    public UIFont GetFont()
    {
        if (string.IsNullOrEmpty(mFontInfo.mFontName) || UIResourceManager.instance == null)
        {
            return null;
        }
        return UIResourceManager.instance.GetFont(mFontInfo.mFontName);
    }
}

/// <summary>
/// The table of named text styles, read once from the resource "UI/rich_style":
/// &lt;styles&gt;&lt;style name="SkillLvUp" font="ZW_2" ttf="" color="ffd200" size="24"
/// gradient_up="ffffff" gradient_down="ffd200" outline="000000" outline_width="1"/&gt;...
/// A style without gradient_up/gradient_down has no gradient, one without outline no outline.
/// An unknown name (or no table) gives null, and the callers then show plain text.
/// </summary>
public static class ExUIRichStyle
{
    public const string StyleResource = "UI/rich_style";

    private static Dictionary<string, ExUIRichFontStyle> mStyles = null;

    public static ExUIRichFontStyle GetFontStyle(string styleName)
    {
        if (string.IsNullOrEmpty(styleName))
        {
            return null;
        }
        if (mStyles == null)
        {
            TextAsset asset = Resources.Load<TextAsset>(StyleResource);
            mStyles = Parse(asset != null ? asset.text : null);
        }
        ExUIRichFontStyle style;
        mStyles.TryGetValue(styleName, out style);
        return style;
    }

    /// <summary>Reads a style table; a malformed table gives the styles read before the fault.</summary>
    public static Dictionary<string, ExUIRichFontStyle> Parse(string xmlText)
    {
        Dictionary<string, ExUIRichFontStyle> styles = new Dictionary<string, ExUIRichFontStyle>();
        if (string.IsNullOrEmpty(xmlText))
        {
            return styles;
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            foreach (XmlNode node in doc.GetElementsByTagName("style"))
            {
                XmlElement e = node as XmlElement;
                if (e == null || string.IsNullOrEmpty(e.GetAttribute("name")))
                {
                    continue;
                }
                ExUIFont info = new ExUIFont();
                info.mFontName = e.GetAttribute("font");
                info.mTrueTypeFontName = e.GetAttribute("ttf");
                info.mFontColor = ParseColor(e.GetAttribute("color"), Color.white);
                int size;
                if (int.TryParse(e.GetAttribute("size"), NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                {
                    info.mFontSize = size;
                }
                string up = e.GetAttribute("gradient_up");
                string down = e.GetAttribute("gradient_down");
                info.mIsOpenGradient = up.Length > 0 && down.Length > 0;
                info.mGradientUpColor = ParseColor(up, Color.white);
                info.mGradientDownColor = ParseColor(down, Color.white);
                string outline = e.GetAttribute("outline");
                info.mIsOutLineFlag = outline.Length > 0;
                info.mOutLineColor = ParseColor(outline, Color.black);
                float width;
                if (float.TryParse(e.GetAttribute("outline_width"), NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                {
                    info.mOutLineWidth = width;
                }
                styles[e.GetAttribute("name")] = new ExUIRichFontStyle(e.GetAttribute("name"), info);
            }
        }
        catch (XmlException ex)
        {
            Debug.LogWarning("rich style table: " + ex.Message);
        }
        return styles;
    }

    /// <summary>"rrggbb" or "rrggbbaa" (an optional leading '#' or '['/']'); anything else gives fallback.</summary>
    public static Color ParseColor(string hex, Color fallback)
    {
        if (string.IsNullOrEmpty(hex))
        {
            return fallback;
        }
        hex = hex.Trim().TrimStart('#', '[').TrimEnd(']');
        uint v;
        if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
        {
            return fallback;
        }
        if (hex.Length == 6)
        {
            v = (v << 8) | 0xff;
        }
        return new Color(((v >> 24) & 0xff) / 255f, ((v >> 16) & 0xff) / 255f, ((v >> 8) & 0xff) / 255f, (v & 0xff) / 255f);
    }
}
