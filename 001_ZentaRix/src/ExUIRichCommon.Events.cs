using FenteDex;

/// <summary>ExUIRichCommon: links that raise a game event.</summary>
public static partial class ExUIRichCommon
{
    /// <summary>
    /// Raises the game event of a link "eventId:param:param...", the params added to it in
    /// order; a link whose first part is not a number raises nothing.
    /// </summary>
    public static void SendGameEvent(string link)
    {
        if (string.IsNullOrEmpty(link))
        {
            return;
        }
        string[] parts = link.Split(':');
        int id;
        if (!int.TryParse(parts[0], out id))
        {
            return;
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)id);
        if (eve == null)
        {
            return;
        }
        for (int i = 1; i < parts.Length; ++i)
        {
            eve.AddParameter(parts[i]);
        }
    }
}
