/*
 * Shows one obtain place from ObtainItemManager, picked by the row's index when the list view
 * initialises it, and turns a click into a GEENTERDUNGDON client event that carries that place.
 * The row reads whatever place list the manager holds at that moment.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// A row of the tooltip's obtain list: place mIndex of ObtainItemManager. Its label shows the
/// place, its button sends GEENTERDUNGDON with it (go there).
/// </summary>
public class ObtainItem : UIListItem
{
    private UILabel mName = null;
    private string mPlace = string.Empty;

    private void Awake()
    {
        mName = ObjectCommon.GetChildUILabel(gameObject, "name");
        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "go");
        // With no "go" child, a button on the row itself takes the click.
        if (btn == null)
        {
            btn = gameObject.GetComponent<UIButton>();
        }
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickGo);
        }
    }

    public override void OnInitItem()
    {
        List<string> list = Singleton<ObtainItemManager>.GetInstance().GetOriginPlaceList();
        // An index outside the list leaves mPlace unchanged, so a new row stays empty and its
        // click does nothing.
        if (list == null || mIndex < 0 || mIndex >= list.Count)
        {
            return;
        }
        mPlace = list[mIndex];
        if (mName != null)
        {
            mName.text = mPlace;
        }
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
