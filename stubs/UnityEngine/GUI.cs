// Stand-in for UnityEngine (Unity's engine API): immediate-mode GUI; no screen here, so it holds what is set and draws nothing. Written from the callers.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle[] customStyles { get; set; } = new GUIStyle[] { new GUIStyle() };
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; } = new GUISkin();
		public static Color color { get; set; } = Color.white;

		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}
}
