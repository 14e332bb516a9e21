using System.Collections.Generic;
using System.Text;

/// <summary>
/// Reads the rich text of the game's labels: [E=id,p1,..]text[/E] (a clickable event over text),
/// [I=..]#atlas:sprite[/I] (an inline image, one symbol wide), [S=style]text[/S], NGUI colours
/// [rrggbb] / [-] and [b] [i] [u] [s] [sub] [sup] [url=..] and their ends. Plain is the text the
/// player reads (an image counts as one character '\u25a1'), Events the event spans in Plain.
/// </summary>
public class UIRichText
{
    public struct EventSpan
    {
        public int start;
        public int end;
        public string args;
    }

    public const char ImageChar = '\u25a1';

    public string Plain = string.Empty;
    public List<EventSpan> Events = new List<EventSpan>();

    public static UIRichText Parse(string text)
    {
        UIRichText r = new UIRichText();
        if (string.IsNullOrEmpty(text))
        {
            return r;
        }
        StringBuilder sb = new StringBuilder(text.Length);
        Stack<KeyValuePair<int, string>> open = new Stack<KeyValuePair<int, string>>();
        bool inImage = false;
        int i = 0;
        while (i < text.Length)
        {
            char c = text[i];
            if (c == '[')
            {
                int close = text.IndexOf(']', i + 1);
                if (close > i)
                {
                    string tag = text.Substring(i + 1, close - i - 1);
                    if (tag.StartsWith("E="))
                    {
                        open.Push(new KeyValuePair<int, string>(sb.Length, tag.Substring(2)));
                        i = close + 1;
                        continue;
                    }
                    if (tag == "/E")
                    {
                        if (open.Count > 0)
                        {
                            KeyValuePair<int, string> e = open.Pop();
                            EventSpan span = new EventSpan();
                            span.start = e.Key;
                            span.end = sb.Length;
                            span.args = e.Value;
                            r.Events.Add(span);
                        }
                        i = close + 1;
                        continue;
                    }
                    if (tag.StartsWith("I="))
                    {
                        inImage = true;
                        sb.Append(ImageChar);
                        i = close + 1;
                        continue;
                    }
                    if (tag == "/I")
                    {
                        inImage = false;
                        i = close + 1;
                        continue;
                    }
                    if (IsFormatTag(tag))
                    {
                        i = close + 1;
                        continue;
                    }
                }
            }
            if (!inImage)
            {
                sb.Append(c);
            }
            ++i;
        }
        r.Plain = sb.ToString();
        return r;
    }

    private static bool IsFormatTag(string tag)
    {
        if (tag.StartsWith("S=") || tag == "/S" || tag == "-" || tag.StartsWith("url=") || tag == "/url")
        {
            return true;
        }
        switch (tag)
        {
            case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "sub": case "/sub": case "sup": case "/sup": case "c": case "/c":
                return true;
        }
        if (tag.Length == 6 || tag.Length == 8)
        {
            for (int k = 0; k < tag.Length; ++k)
            {
                if (!System.Uri.IsHexDigit(tag[k]))
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Width of the longest line at this font size: a wide (CJK) character or an image takes the
    /// full size, any other character half of it.
    /// </summary>
    public int Width(int fontSize)
    {
        int best = 0;
        foreach (string line in Plain.Split('\n'))
        {
            int w = 0;
            foreach (char ch in line)
            {
                w += CharWidth(ch, fontSize);
            }
            if (w > best)
            {
                best = w;
            }
        }
        return best;
    }

    public int LineCount
    {
        get { return Plain.Length == 0 ? 0 : Plain.Split('\n').Length; }
    }

    public static int CharWidth(char ch, int fontSize)
    {
        return ch >= 0x2E80 || ch == ImageChar ? fontSize : (fontSize + 1) / 2;
    }

    /// <summary>
    /// Arguments of the event over the character at local (x right, y down) of a left-top pivot
    /// layout, or null.
    /// </summary>
    public string EventAt(float x, float y, int fontSize)
    {
        if (Events.Count == 0 || fontSize <= 0)
        {
            return null;
        }
        int line = (int)(y / fontSize);
        int lineStart = 0;
        string[] lines = Plain.Split('\n');
        if (line < 0 || line >= lines.Length || x < 0)
        {
            return null;
        }
        for (int l = 0; l < line; ++l)
        {
            lineStart += lines[l].Length + 1;
        }
        int w = 0;
        for (int k = 0; k < lines[line].Length; ++k)
        {
            w += CharWidth(lines[line][k], fontSize);
            if (x < w)
            {
                int index = lineStart + k;
                foreach (EventSpan e in Events)
                {
                    if (index >= e.start && index < e.end)
                    {
                        return e.args;
                    }
                }
                return null;
            }
        }
        return null;
    }
}
