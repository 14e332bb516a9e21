// Stand-in for the IBG common SDK (namespace IBG.CommonSDK): the game's file names the namespace in a using line
// and takes nothing from it. Written from the callers.
namespace IBG.CommonSDK
{
	internal static class CommonSDKNamespace { }
}
