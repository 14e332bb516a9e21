// Stand-in for BloomAndLensFlares (the bloom and lens-flare image effect of Unity's standard
// image-effects package), a component on the game camera. Written from the callers; nothing is
// drawn: the effect is on between OpenEffect and CloseEffect.
using UnityEngine;

public class BloomAndLensFlares : MonoBehaviour
{
	public void OpenEffect()
	{
		enabled = true;
	}

	public void CloseEffect()
	{
		enabled = false;
	}
}
