/*
 * Adds a SimpleIcon at a child path and initializes it before returning it.
 */
using UnityEngine;

/// <summary>ObjectCommon: the SimpleIcon helper (see ObjectCommon.cs).</summary>
public static partial class ObjectCommon
{
    public static SimpleIcon AddChildSimpleIcon(GameObject parent, string path)
    {
        SimpleIcon icon = AddChildComponent<SimpleIcon>(parent, path);
        // Init runs only when AddChildComponent returned a component; a null result is passed back
        // untouched.
        if (icon != null)
        {
            icon.Init();
        }
        return icon;
    }
}
