using System.Collections.Generic;
using FenteDex;

/// <summary>
/// The login notice (announcement) of the news server: asked for once the login scene is up
/// (LoadGameControl), and shown in the bulletin window when the answer has text. An empty or
/// failed ("[error]") answer shows nothing.
/// </summary>
public class AnnouncementManager : Singleton<AnnouncementManager>
{
    public const string BulletinWindow = "service_bulletins_panel";

    public void StartRequestGet()
    {
        string url = ServiceManager.GetInstance().GetNewLoginNoticeURL();
        int time = (xyjClient.Setting != null && xyjClient.Setting.NetConfig != null)
            ? xyjClient.Setting.NetConfig.HttpLoginTimeout : LoginManager.RequestOutTime;
        HttpAccessorManager.GetInstance().StartRequestGet(url, OnNoticeResponse, time);
    }

    private void OnNoticeResponse(string response)
    {
        if (string.IsNullOrEmpty(response) || response.Contains("[error]") || GameUIManager.instance == null)
        {
            return;
        }
        // The bulletin window takes a title and the text.
        List<string> info = new List<string>();
        info.Add(string.Empty);
        info.Add(response);
        GameUIManager.instance.ShowWindow(BulletinWindow, true, info);
    }
}
