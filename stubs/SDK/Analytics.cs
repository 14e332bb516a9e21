// Stand-in for the analytics SDK that the client shuts down on quit: nothing is collected here,
// so there is nothing to flush. Written from its callers.
public static class Analytics
{
    public static void Dispose()
    {
    }
}
