// Stand-in for the Spil Games Unity SDK (namespace com.spilgames.unity.testing): the game's files name the namespace
// in using lines and take nothing from it. Written from the callers.
namespace com.spilgames.unity.testing
{
	internal static class SpilTestingNamespace { }
}
