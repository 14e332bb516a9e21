using UnityEngine;

/// <summary>
/// A page dot of the cultivation window's channel pager (CXiuxianPanel): one per kind of channel.
/// mSprite is its highlight (child "ss1"), shown for the channel on screen; a dot without one is
/// left out by the panel.
/// </summary>
public class XiuXianPageItem : EXUIListItemTest
{
    public GameObject mSprite = null;

    public override void Init(GameObject obj)
    {
        base.Init(obj);
        if (obj == null)
        {
            return;
        }
        mSprite = ObjectCommon.GetChild(obj, "ss1", false);
        if (mSprite != null)
        {
            mSprite.SetActive(false);
        }
    }

    public override void Release()
    {
        mSprite = null;
        base.Release();
    }
}
