// Stand-in for UnityEngine.UI (Unity's uGUI): callers only name the namespace in `using UnityEngine.UI;`,
// and a namespace is seen from another assembly only through a type in it. Written from the callers.
namespace UnityEngine.UI
{
	internal static class NamespaceMarker { }
}
