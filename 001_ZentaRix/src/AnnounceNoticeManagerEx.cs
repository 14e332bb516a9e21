/*
 * Queues translated notice strings and asks for the notice window when its panel is missing or
 * inactive; the panel drains the queue through PopNextNotice.
 */
using FenteDex;
using Common;

//因为PushNotice 会UnityEngine.Tranfrom.transform
//AnnounceNoticeManagerEx.PushNotice cannot run in Seperate Thread
//固定使用UI线程
class AnnounceNoticeManagerEx : FenteDex.Singleton<AnnounceNoticeManagerEx>
{
    QuickList<string> mNoticeLine;

    public AnnounceNoticeManagerEx()
	{
        mNoticeLine = new QuickList<string>(20);
	}

    public void PushNotice(string text)
    {
        // Null or empty text is dropped before translation, so it neither queues nor opens the
        // window.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        text = PlatformManger.TranslatePlatformText(text);

        mNoticeLine.Add(text);

        if (CAnnounceNoticePanelEx.Instance == null || CAnnounceNoticePanelEx.Instance.gameObject.activeSelf == false)
        {
            GameUIManager.instance.ShowWindow("gm_information_panel", true);
        }
    }

    public string PopNextNotice()
    {
        // Reads and removes the entry at index 0, and returns null on an empty queue, which the
        // panel takes as the signal to close.
        int len = mNoticeLine.Count;

        if (len == 0)
        {
            return null;
        }

        string ret = mNoticeLine[0];
        mNoticeLine.RemoveAt(0);

        return ret;
    }

    public void Clear()
    {
        mNoticeLine.Clear();
    }    
}
