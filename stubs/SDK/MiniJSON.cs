// Stand-in for MiniJSON (namespace MiniJSON): the game's file names the namespace in a using line and takes nothing
// from it. Written from the callers.
namespace MiniJSON
{
	internal static class MiniJSONNamespace { }
}
