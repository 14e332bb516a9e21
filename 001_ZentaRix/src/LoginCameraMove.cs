using UnityEngine;

/// <summary>
/// Sits on the login scene camera. PullCamera eases the camera from where it is to a new position
/// over the next frames (the create-role screen pulls it to its CreateScene position).
/// </summary>
public class LoginCameraMove : MonoBehaviour
{
    public static LoginCameraMove Instance = null;

    // Fraction of the remaining way covered per second.
    public float mPullSpeed = 3f;

    private Vector3 mTargetPos;
    private bool mPulling = false;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void PullCamera(Vector3 pos)
    {
        mTargetPos = pos;
        mPulling = true;
    }

    void Update()
    {
        if (!mPulling)
        {
            return;
        }
        Vector3 pos = Vector3.Lerp(transform.position, mTargetPos, Time.deltaTime * mPullSpeed);
        if ((pos - mTargetPos).sqrMagnitude < 0.0001f)
        {
            pos = mTargetPos;
            mPulling = false;
        }
        transform.position = pos;
    }
}
