// Stand-in for the A* Pathfinding Project (namespace Pathfinding): the game's files name the namespace in using
// lines and take nothing from it. Written from the callers.
namespace Pathfinding
{
	internal static class PathfindingNamespace { }
}
