/// <summary>
/// The target tips: short prompts in the middle of the screen (message layout SCRPROMPT, and
/// the text prompts of skills), shown as floating notices in the "TargetTip" style.
/// </summary>
public class TargetTipMgr : FenteDex.Singleton<TargetTipMgr>
{
    public void ShowTargetTipWindow(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        MessagePromptMgr.GetInstance().AddMessagePrompt(text, "TargetTip", null, null);
    }
}
