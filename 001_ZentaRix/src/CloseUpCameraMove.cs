using FenteDex;

/// <summary>
/// The player close-up of the camera (nearer than the setting's fCloseUpDis, 7 by default).
/// Leaving a dialogue moves the camera back out to that distance; a camera already that far or
/// farther stays where it is.
/// </summary>
public class CloseUpCameraMove : Singleton<CloseUpCameraMove>
{
    private const float DefaultCloseUpDis = 7f;

    public void MoveBack()
    {
        SmoothCameraAdvanced camera = SmoothCameraAdvanced.Instance;
        if (camera == null)
        {
            return;
        }
        float closeUpDis = xyjClient.Setting != null ? xyjClient.Setting.fCloseUpDis : DefaultCloseUpDis;
        if (camera.Distance < closeUpDis)
        {
            camera.Distance = UnityEngine.Mathf.Clamp(closeUpDis, SmoothCameraAdvanced.MinDistance, SmoothCameraAdvanced.MaxDistance);
        }
    }
}
