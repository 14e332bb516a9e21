/// <summary>
/// Start-up steps reported to the platform's event collection (PlatformManger.EventNodeCollectionFunc).
/// The login steps follow: 10002 is the successful login.
/// </summary>
public enum NodeEventCollect
{
    LOADING = 10001,
}
