/*
 * Pairs a list item with its sprite child at "t1/ss2", which Init finds and Release drops.
 */
using UnityEngine;


class PabkagePageItem : EXUIListItemTest
{
    public GameObject mSprite;
    public PabkagePageItem()
    {
    }

    public override void Init(GameObject obj)
    {
        base.Init(obj);
        mObj = obj;
        mSprite = ObjectCommon.GetChild(obj, "t1/ss2");
    }

    public override void Reset(GameObject parent)
    {
        base.Reset(parent);
    }

    public override void Release()
    {
        mSprite = null;
        base.Release();
    }
}
