/// <summary>
/// Language of the UI text: the current language (from ad_id.xml) and the label size factor read
/// for it from the font size setting.
/// </summary>
public class UILangEx
{
    public static float m_LabelSize = 1f;

    private static UILangEx mInstance = null;

    public static UILangEx GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new UILangEx();
        }
        return mInstance;
    }

    public string CurLangType = "zh-CN";
}
