using UnityEngine;

/// <summary>
/// Plays (OnShow) or stops (OnClose) all the UI effects under this object together.
/// </summary>
public class UIEffectControl : MonoBehaviour
{
    public void OnShow()
    {
        gameObject.SetActive(true);
        UIDynamicEffect[] effects = GetComponentsInChildren<UIDynamicEffect>(true);
        for (int i = 0; i < effects.Length; ++i)
        {
            effects[i].gameObject.SetActive(true);
            effects[i].OnPlay(-1);
        }
    }

    public void OnClose()
    {
        UIDynamicEffect[] effects = GetComponentsInChildren<UIDynamicEffect>(true);
        for (int i = 0; i < effects.Length; ++i)
        {
            effects[i].OnClose();
        }
        gameObject.SetActive(false);
    }
}
