using Common;

/// <summary>CountDownManager: the server clock (see CountDownManager.cs).</summary>
public partial class CountDownManager
{
    /// <summary>Server time now, in seconds since 1970 (UTC).</summary>
    public uint GetTimeNow()
    {
        return ClientCommon.GetServerCurTime();
    }
}
