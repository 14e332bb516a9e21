// Stand-in for UnityEngine (Unity's engine API): Camera; its projection is computed for real, it draws nothing. Written from the callers.
namespace UnityEngine
{
	// projection computed for real from the camera's transform, field of view and the screen size
	public sealed class Camera : Behaviour
	{
		// the first enabled camera on an active object tagged "MainCamera"
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.s_live)
				{
					if (go.m_destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public int cullingMask { get; set; } = -1;
		public RenderTexture targetTexture { get; set; }

		public float[] layerCullDistances { get; set; } = new float[32];

		// nothing is drawn
		public void Render() { }

		float pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
		float aspect { get { return pixelHeight > 0f ? pixelWidth / pixelHeight : 1f; } }

		// half-sizes of the view at distance 1 (perspective) or in total (orthographic)
		void Half(out float hw, out float hh)
		{
			hh = orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * System.Math.PI / 180.0);
			hw = hh * aspect;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 v = Quaternion.Inverse(t.rotation) * (position - t.position);
			float hw, hh;
			Half(out hw, out hh);
			float d = orthographic ? 1f : (v.z == 0f ? 1e-6f : v.z);
			float nx = v.x / (hw * d), ny = v.y / (hh * d);
			return new Vector3((nx + 1f) * 0.5f * pixelWidth, (ny + 1f) * 0.5f * pixelHeight, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Transform t = transform;
			float hw, hh;
			Half(out hw, out hh);
			float nx = position.x / pixelWidth * 2f - 1f, ny = position.y / pixelHeight * 2f - 1f;
			float d = orthographic ? 1f : position.z;
			Vector3 v = new Vector3(nx * hw * d, ny * hh * d, position.z);
			return t.position + t.rotation * v;
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			return ScreenToWorldPoint(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z));
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
			return new Ray(near, far - near);
		}
	}
}
