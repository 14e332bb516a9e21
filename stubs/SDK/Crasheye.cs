// Stand-in for the Crasheye SDK (Testin's crash reporting for Unity). Written from the callers.
// Nothing is reported from here: it holds the channel and app key it is started with.
public static class Crasheye
{
	static string mChannelId;
	static string mAppKey;

	public static void SetChannelID(string channelId) { mChannelId = channelId; }

	public static void StartInitCrasheye(string appKey) { mAppKey = appKey; }
}
