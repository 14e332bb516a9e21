using UnityEngine;

/// <summary>
/// The mask behind the main windows. Its z at start is maskZ; a window that must show above (or
/// below) it moves it with SetSpecialZ and puts it back with ResetSpecialZ. Instance is the mask
/// in the scene, or null.
/// </summary>
public class CUIMainMask : MonoBehaviour
{
    public static CUIMainMask Instance;

    public float maskZ;

    void Awake()
    {
        Instance = this;
        maskZ = transform.localPosition.z;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetSpecialZ(float z)
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(p.x, p.y, z);
    }

    public void ResetSpecialZ()
    {
        SetSpecialZ(maskZ);
    }
}
