/*
 * Static helpers that wire UI objects to the two tip panels through UIEventListener, packing the
 * tip key and the object itself into a Bundle.
 */
using UnityEngine;
using T3StringManager;

public class PropertyTipsManager
{
    public static void RegisterTipEvent(GameObject obj, CharPropertyType key)
    {
        // Works as hold-to-view: press opens property_tips_panel with the enum name as the key for
        // the string-table lookup, and release closes it. Assigning replaces any previous onPress.
        UIEventListener.Get(obj).onPress = (GameObject go, bool pressed) =>
        {
            if (pressed)
            {
                var param = new Bundle();
                param.SetData("key", key.ToString());
                param.SetData("targetObj", obj);
                GameUIManager.instance.ShowWindow("property_tips_panel", true, param);
            }
            else
            {
                GameUIManager.instance.CloseWindow("property_tips_panel");
            }
        };
    }

    public static void AdaptiveTipEvent(GameObject obj, string str)
    {
        // Empty text registers nothing, leaving any earlier onClick in place.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        // Each click opens adaptive_tips_panel with the raw text, which is shown without any table
        // lookup.
        UIEventListener.Get(obj).onClick = (GameObject go) =>
        {
            var param = new Bundle();
            param.SetData("key", str);
            param.SetData("targetObj", obj);
            GameUIManager.instance.ShowWindow("adaptive_tips_panel", true, param);
        };
    }

}
