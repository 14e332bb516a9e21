// Stand-in for UnityEngine (Unity's engine API): a TrueType font asset, known by its name; nothing is rasterized. Written from the callers.
namespace UnityEngine
{
	public sealed class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
	}
}
