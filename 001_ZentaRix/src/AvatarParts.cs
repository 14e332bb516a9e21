using UnityEngine;

/// <summary>
/// A model shown in a panel: a camera hung in front of it draws only its layer into a render
/// texture (full size or half size), which the UI shows through GetFullAvatar's material.
/// </summary>
public class Avatar
{
    private const int FULL_TARGET_SIZE = 512;

    public Camera AvatarCamera;

    private RenderTexture mRenderTexture;
    private Material mFullAvatar;

    /// <summary>
    /// Points the avatar camera at obj (hung under it, in front of the model) and makes it draw
    /// only the layer the model was put in.
    /// </summary>
    public void Init(GameObject obj, int layer, CameraRender.ERenderTargetType renderTargetType)
    {
        if (obj == null)
        {
            return;
        }
        if (AvatarCamera == null)
        {
            GameObject cameraObj = new GameObject("AvatarCamera");
            GameObject.DontDestroyOnLoad(cameraObj);
            AvatarCamera = cameraObj.AddComponent<Camera>();
            AvatarCamera.orthographic = true;
        }

        int size = renderTargetType == CameraRender.ERenderTargetType.EHalfRenderTarget ? FULL_TARGET_SIZE / 2 : FULL_TARGET_SIZE;
        if (mRenderTexture == null || mRenderTexture.width != size)
        {
            mRenderTexture = new RenderTexture(size, size, 24, RenderTextureFormat.ARGB32);
            mRenderTexture.Create();
            if (mFullAvatar != null)
            {
                mFullAvatar.mainTexture = mRenderTexture;
            }
        }
        AvatarCamera.targetTexture = mRenderTexture;
        AvatarCamera.cullingMask = 0;
        AddCameraLayer(layer);

        // In front of the model at chest height, looking back at it.
        AvatarCamera.transform.parent = obj.transform;
        AvatarCamera.transform.localPosition = new Vector3(0f, 1f, 3f);
        AvatarCamera.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        AvatarCamera.gameObject.SetActive(true);
    }

    /// <summary>The camera draws this layer too (effects around the model).</summary>
    public void AddCameraLayer(int layer)
    {
        if (AvatarCamera == null || layer < 0 || layer > 31)
        {
            return;
        }
        AvatarCamera.cullingMask |= 1 << layer;
    }

    /// <summary>The material that shows the whole drawn model (null before Init).</summary>
    public Material GetFullAvatar()
    {
        if (mRenderTexture == null)
        {
            return null;
        }
        if (mFullAvatar == null)
        {
            mFullAvatar = new Material(Shader.Find("Unlit/Transparent Colored"));
            mFullAvatar.mainTexture = mRenderTexture;
        }
        return mFullAvatar;
    }
}

/// <summary>
/// Set on a model prefab shown in a panel: where its "model" node goes under the avatar, its
/// turn (euler angles) and its uniform size.
/// </summary>
public class CameraRenderProperty : MonoBehaviour
{
    public Vector3 ModelPos = Vector3.zero;
    public Vector3 ModelRot = Vector3.zero;
    public float ModelSize = 1f;
}

/// <summary>
/// The shadow a camera draws under one model (the avatar, the character on the create screen):
/// it follows the target it was opened on, at the chosen quality, until closed. Drawing is the
/// engine's; this keeps what is set on it.
/// </summary>
public class ShadowRenderEx : MonoBehaviour
{
    public enum ShadowQuality
    {
        Low = 0,
        High,
    }

    public ShadowQuality mQuality = ShadowQuality.High;
    public Transform mTarget;
    public Transform mLight;
    public bool mShadowOpen = false;

    public void setShadowQuality(ShadowQuality quality)
    {
        mQuality = quality;
    }

    /// <summary>
    /// Starts drawing the shadow of target, cast from lightTrans (the camera's own direction
    /// without one). A null target keeps the one it had.
    /// </summary>
    public void OpenShadow(Transform target, Transform lightTrans = null)
    {
        if (target != null)
        {
            mTarget = target;
        }
        mLight = lightTrans;
        mShadowOpen = true;
        enabled = true;
    }

    /// <summary>
    /// Stops the shadow; clearTarget forgets the model, disable turns the component off.
    /// </summary>
    public void CloseShadow(bool clearTarget, bool disable)
    {
        mShadowOpen = false;
        if (clearTarget)
        {
            mTarget = null;
            mLight = null;
        }
        if (disable)
        {
            enabled = false;
        }
    }
}
