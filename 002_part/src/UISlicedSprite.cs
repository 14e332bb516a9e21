/*
 * Sliced sprite variant whose Clear sets the atlas sprite to null.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UISlicedSprite : UISprite
{
    
    public void Clear()
    {
        SetAtlasSprite(null);
    }
}
