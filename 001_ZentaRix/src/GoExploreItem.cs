using UnityEngine;
using FenteDex;

/// <summary>
/// An element of the material guide's "go to explore" list (UIMaterialGuidePanel2): one place of
/// the item's OriginPlace. Its label shows the place, its button ("go") sends GEENTERDUNGDON with
/// it. An empty place shows a blank row that does nothing.
/// </summary>
public class GoExploreItem : EXUIListItemTest
{
    private UILabel mName = null;
    private string mPlace = string.Empty;

    public override void Init(GameObject obj)
    {
        base.Init(obj);
        if (obj == null)
        {
            return;
        }
        mName = ObjectCommon.GetChildUILabel(obj, "name");
        UIButton btn = ObjectCommon.GetChildUIButton(obj, "go");
        if (btn == null)
        {
            btn = obj.GetComponent<UIButton>();
        }
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickGo);
        }
    }

    public void DataInit(string place)
    {
        mPlace = place ?? string.Empty;
        if (mName != null)
        {
            mName.text = mPlace;
        }
    }

    public override void DataClear()
    {
        mPlace = string.Empty;
        if (mName != null)
        {
            mName.text = string.Empty;
        }
    }

    public override void Release()
    {
        mName = null;
        base.Release();
    }

    private void OnClickGo()
    {
        if (string.IsNullOrEmpty(mPlace))
        {
            return;
        }
        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEENTERDUNGDON);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(mPlace);
        }
    }
}
