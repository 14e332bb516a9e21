// Stand-in for Mono.XML (the small XML parser shipped with Unity's Mono): the game's file names the namespace in a
// using line and takes nothing from it. Written from the callers.
namespace Mono.XML
{
	internal static class MonoXMLNamespace { }
}
