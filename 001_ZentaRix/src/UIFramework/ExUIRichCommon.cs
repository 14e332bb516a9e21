using System.Collections.Generic;

/// <summary>
/// Shared by the rich labels: the handler that gets the event id and parameters of a clicked
/// [E=id,..] span.
/// </summary>
public static class ExUIRichCommon
{
    public delegate void RichEventClick(int eventId, List<string> pars);

    public static RichEventClick RichEventClickHandler;
}
