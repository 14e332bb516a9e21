/*
 * Sends the inspector colour to the global shader property _AmbientIntensity once, at Start.
 */
using UnityEngine;

public class SceneConfig : MonoBehaviour
{
	public  Color _AmbientIntensity = Color.white;
 
	private void Start ()
	{
		Shader.SetGlobalColor("_AmbientIntensity",_AmbientIntensity);
	}
}
