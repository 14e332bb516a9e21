// Stand-in for UnityEngine (Unity's engine API): what a coroutine can wait on until it is done. Written from the callers.
namespace UnityEngine
{
	// A yielded object the coroutine runner keeps waiting on while keepWaiting is true (WWW, AsyncOperation...).
	internal interface IWaitable
	{
		bool keepWaiting { get; }
	}
}
