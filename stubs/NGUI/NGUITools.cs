// Stand-in for NGUI (Tasharen's UI widget library): NGUITools and NGUIMath helpers. Written from the callers.
using UnityEngine;

public static class NGUITools
{
	// the object that holds the game's audio listener (none when null)
	static GameObject mAudioListener;

	public static void SetAudioListener(GameObject go) { mAudioListener = go; }

	// a new empty object under parent, on the parent's layer
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	// a copy of prefab under parent, at the parent's origin with no rotation and scale one
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null) Attach(parent, go);
		return go;
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.SetParent(parent.transform, false);
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null && go.activeSelf != state) go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		if (go == null) return;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) t.GetChild(i).gameObject.SetActive(state);
	}

	public static void DestroyChildren(Transform t)
	{
		if (t == null) return;
		for (int i = t.childCount - 1; i >= 0; --i) Object.Destroy(t.GetChild(i).gameObject);
	}

	public static void DestroyImmediate(Object obj)
	{
		if (obj != null) Object.DestroyImmediate(obj);
	}
}

public static class NGUIMath
{
	// pixel rectangle (from the top-left) to texture coordinates (0..1 from the bottom-left)
	public static Rect ConvertToTexCoords(Rect rect, int width, int height)
	{
		if (width == 0 || height == 0) return rect;
		return new Rect(rect.x / width, 1f - (rect.y + rect.height) / height, rect.width / width, rect.height / height);
	}

	// the box around every widget under t (t included), in t's space
	public static Bounds CalculateRelativeWidgetBounds(Transform t)
	{
		UIWidget[] widgets = t.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
		bool first = true;
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		for (int i = 0; i < widgets.Length; ++i)
		{
			Vector3[] corners = widgets[i].localCorners;
			for (int j = 0; j < 4; ++j)
			{
				Vector3 p = t.InverseTransformPoint(widgets[i].transform.TransformPoint(corners[j]));
				if (first) { b = new Bounds(p, Vector3.zero); first = false; }
				else b.Encapsulate(p);
			}
		}
		return b;
	}
}

// time that runs on when the game's time scale is changed
public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
