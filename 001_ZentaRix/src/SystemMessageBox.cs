using UnityEngine;

/// <summary>
/// The system's own message box (outside the game UI), used before the game UI exists: a missing
/// or broken data file at the start, an update error. There is no native dialog here, so the box
/// is written to the log with its title, text and buttons. The delegate strings name what a button
/// would call ("Object:Method[:arg]"); with no one to press a button, none is called.
/// </summary>
public static class SystemMessageBox
{
    public static void ShowCancel(string title, string message, string cancel, string cancelDelegate = null)
    {
        Debug.LogError(Format(title, message, cancel, null));
    }

    public static void ShowCancelAndOther(string title, string message, string cancel, string other, string cancelDelegate = null, string otherDelegate = null)
    {
        Debug.LogError(Format(title, message, cancel, other));
    }

    public static void MessageErrorBox(string message, string title, string ok)
    {
        Debug.LogError(Format(title, message, ok, null));
    }

    private static string Format(string title, string message, string button, string other)
    {
        string buttons = string.IsNullOrEmpty(other) ? "[" + button + "]" : "[" + button + "] [" + other + "]";
        return "MessageBox: " + title + "\n" + message + "\n" + buttons;
    }
}
