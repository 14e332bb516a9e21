using Common;

/// <summary>CountDownManager: the server clock (see CountDownManager.cs).</summary>
public partial class CountDownManager
{
    /// <summary>Server time now, in seconds since 1970 (UTC).</summary>
    public uint GetTimeNow()
    {
        return ClientCommon.GetServerCurTime();
    }

    /// <summary>
    /// The time of a local date, in seconds since 1970 (UTC): the inverse of
    /// ClientTime.GetDataTime. Dates before 1970 give 0.
    /// </summary>
    public uint GetTimeNow(System.DateTime localTime)
    {
        System.DateTime utc = System.DateTime.SpecifyKind(localTime, System.DateTimeKind.Local).ToUniversalTime();
        double seconds = (utc - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalSeconds;
        if (seconds <= 0)
        {
            return 0;
        }
        return seconds >= uint.MaxValue ? uint.MaxValue : (uint)seconds;
    }
}
