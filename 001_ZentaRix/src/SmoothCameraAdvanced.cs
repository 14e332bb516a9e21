using UnityEngine;

/// <summary>
/// The game camera: it follows the target (the user's model) from behind and above at a distance
/// the player zooms, looking at the target raised by the look-at offset (bigger on a many-seat
/// mount). The sight type moves the target off the screen centre. There is one at a time
/// (Instance), the camera object it sits on.
/// </summary>
public class SmoothCameraAdvanced : MonoBehaviour
{
    public enum CameraSight
    {
        Default = 0,
        RightTop = 1,
        LeftTop = 2,
    }

    public static SmoothCameraAdvanced Instance = null;

    public const float MinDistance = 4f;
    public const float MaxDistance = 16f;
    /// <summary>
    /// Share of the screen width the target is moved sideways by a top sight.
    /// </summary>
    public const float SightSideOffset = 1.5f;

    public CameraSight SightType = CameraSight.Default;
    public float Distance = 10f;
    public float Pitch = 35f;
    public float Yaw = 0f;
    public float LookAtHeight = 1.5f;

    private Transform mTarget = null;
    private Vector3 mRideLookAtOffset = Vector3.zero;

    protected void Awake()
    {
        Instance = this;
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetCameraTransfom(Transform target)
    {
        mTarget = target;
        UpdateCameraPosForShake();
    }

    /// <summary>
    /// Where the camera is; zero without a camera.
    /// </summary>
    public static Vector3 GetCameraPosition()
    {
        if (Instance == null)
        {
            return Vector3.zero;
        }
        return Instance.transform.position;
    }

    /// <summary>
    /// Zooms: a positive delta moves the camera closer, within the distance limits.
    /// </summary>
    public static void SetControls(float delta)
    {
        if (Instance == null)
        {
            return;
        }
        Instance.Distance = Mathf.Clamp(Instance.Distance - delta, MinDistance, MaxDistance);
    }

    /// <summary>
    /// On a many-seat mount the camera looks width to the side and height above the usual point.
    /// </summary>
    public void SetRideMultiMountLookAtOffset(float width, float height)
    {
        mRideLookAtOffset.Set(width, height, 0f);
    }

    public void ClearRideMultiMountLookAtOffset()
    {
        mRideLookAtOffset = Vector3.zero;
    }

    protected void LateUpdate()
    {
        UpdateCameraPosForShake();
    }

    /// <summary>
    /// Puts the camera where it belongs now (a shake moves it from there).
    /// </summary>
    public void UpdateCameraPosForShake()
    {
        if (mTarget == null)
        {
            return;
        }
        Quaternion rotation = Quaternion.Euler(Pitch, Yaw, 0f);
        Vector3 side = rotation * Vector3.right;
        float sideOffset = 0f;
        if (SightType == CameraSight.RightTop)
        {
            sideOffset = -SightSideOffset;
        }
        else if (SightType == CameraSight.LeftTop)
        {
            sideOffset = SightSideOffset;
        }
        Vector3 lookAt = mTarget.position + Vector3.up * (LookAtHeight + mRideLookAtOffset.y)
            + side * (mRideLookAtOffset.x + sideOffset);
        transform.position = lookAt - rotation * Vector3.forward * Distance;
        transform.rotation = rotation;
    }
}

/// <summary>
/// Put on a scene's main camera: the sight type the game camera takes in that scene, and the
/// area of the scene the map shows (origin mX, mZ and size mWidth, mHeight in scene units;
/// SceneManager turns scene points into shown points by taking off the origin).
/// </summary>
public class CameraState : MonoBehaviour
{
    public int SightType = 0;
    public int mX = 0;
    public int mZ = 0;
    public int mWidth = 0;
    public int mHeight = 0;
}
