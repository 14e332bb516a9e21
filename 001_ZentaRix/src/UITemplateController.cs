using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of the controllers of composite widgets (a button with its label and background, a
/// scrolling text, a progress bar): the controller is itself a widget whose size (Width, Height,
/// kept between minWidth/maxWidth and minHeight/maxHeight) and other values drive its parts. A
/// change of a value calls MarkValuesChange, which applies the values to the parts at once
/// (OnValuesChange). The parts are the fields marked [InitProperty]; one left empty in the view is
/// taken from the controller's object or its children (the first component of the field's type).
/// </summary>
public class UITemplateController : UIWidget
{
    public virtual int maxWidth
    {
        get { return int.MaxValue; }
    }

    public virtual int maxHeight
    {
        get { return int.MaxValue; }
    }

    public int Width
    {
        get { return width; }
        set
        {
            int w = Mathf.Clamp(value, minWidth, maxWidth);
            if (w == width)
            {
                return;
            }
            width = w;
            MarkValuesChange();
        }
    }

    public int Height
    {
        get { return height; }
        set
        {
            int h = Mathf.Clamp(value, minHeight, maxHeight);
            if (h == height)
            {
                return;
            }
            height = h;
            MarkValuesChange();
        }
    }

    protected void Awake()
    {
        for (Type t = GetType(); t != null && t != typeof(UITemplateController); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsDefined(typeof(InitPropertyAttribute), false) || !typeof(Component).IsAssignableFrom(f.FieldType))
                {
                    continue;
                }
                if (f.GetValue(this) as Component != null)
                {
                    continue;
                }
                Component part = FindPart(transform, f.FieldType);
                if (part != null)
                {
                    f.SetValue(this, part);
                }
            }
        }
        MarkValuesChange();
    }

    private static Component FindPart(Transform t, Type type)
    {
        Component c = t.GetComponent(type);
        for (int i = 0; c == null && i < t.childCount; ++i)
        {
            c = FindPart(t.GetChild(i), type);
        }
        return c;
    }

    /// <summary>A value changed: the parts are updated now.</summary>
    protected void MarkValuesChange()
    {
        OnValuesChange();
    }

    /// <summary>Applies the values to the parts.</summary>
    protected virtual void OnValuesChange()
    {
    }
}
