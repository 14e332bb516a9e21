using UnityEngine;

/// <summary>
/// The two-light setup a character model is lit with outside the scene's lights (avatars in
/// panels): two light colours and directions and how much the model lights itself.
/// </summary>
public class CharacterLight : MonoBehaviour
{
    /// <summary>
    /// Who the model shows, which picks the light set it is meant for.
    /// </summary>
    public enum CharacterType
    {
        Player = 0,
        NPC,
        Monster,
    }

    public Color lightColor0 = Color.white;
    public Color lightColor1 = Color.white;
    public Vector4 lightDir0 = Vector4.zero;
    public Vector4 lightDir1 = Vector4.zero;
    public float SelfIllum = 0f;
    public CharacterType ShowType = CharacterType.Player;
}
