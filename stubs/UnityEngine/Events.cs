// Stand-in for UnityEngine (Unity's engine API): UnityEngine.Events. Written from the callers.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
