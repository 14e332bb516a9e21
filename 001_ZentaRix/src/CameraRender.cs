using UnityEngine;

/// <summary>
/// The camera that draws a 3D model (avatar, pet, item) into a texture the UI shows; the model
/// is drawn at the full or at half the size of the texture.
/// </summary>
public class CameraRender : MonoBehaviour
{
    public enum ERenderTargetType
    {
        EFullRenderTarget,
        EHalfRenderTarget,
    }
}
