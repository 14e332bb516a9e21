// Stand-in for Unity Standard Assets (Image Effects): the camera blur effect. Written from the callers.
using UnityEngine;

// The blur image effect on a camera; the game only checks whether the main camera carries one.
public class BlurEffect : MonoBehaviour
{
}
