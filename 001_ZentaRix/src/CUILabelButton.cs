/*
 * Makes this object show the property tip while it is held down, using the Key set in the
 * Inspector. On enable it installs a press handler. That handler opens property_tips_panel with
 * Key and this object as the target on press, and closes the panel on release.
 */
using UnityEngine;

public class CUILabelButton : MonoBehaviour
{
    public string Key;

    private void OnEnable()
    {
        UIEventListener lUIEventListener = UIEventListener.Get(this.gameObject);
        if (null != lUIEventListener)
        {
            // Assignment replaces any earlier onPress handler, so enabling the object again does
            // not stack handlers.
            lUIEventListener.onPress = OnClickKey;
        }

    }

    void OnClickKey(GameObject button, bool pressed)
    {
        if (string.IsNullOrEmpty(Key))
        {
            Debug.Log("Key Not Found!");
            return;
        }

        if (null == button)
        {
            Debug.Log("GameObject Not Found!");
            return;
        }

        if (pressed)
        {
            var param = new Bundle();
            param.SetData("key", Key);
            param.SetData("targetObj", button);
            GameUIManager.instance.ShowWindow("property_tips_panel", true, param);
        }
        else
        {
            GameUIManager.instance.CloseWindow("property_tips_panel");
        }
    }
}
