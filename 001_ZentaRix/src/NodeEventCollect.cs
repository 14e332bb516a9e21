/// <summary>
/// Start-up steps reported to the platform's event collection (PlatformManger.EventNodeCollectionFunc).
/// The login steps follow: 10002 is the successful login.
/// </summary>
public enum NodeEventCollect
{
    LOADING = 10001,
}

/// <summary>
/// Click points reported to the same event collection; each name carries its number (the mall
/// reports 30131 + tab under 30130 with bare numbers).
/// </summary>
public enum BuryingPoint
{
    Point30170 = 30170,
    Point30171 = 30171,
}
