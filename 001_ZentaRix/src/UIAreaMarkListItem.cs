/*
 * One row of the area map's mark list. Init caches the row's label and wires its button.
 * SetMarkInfo binds a mark together with the map objects the click needs, and DataClear drops them
 * when the row is reused. A click passes the bound mark to the route and to the panel.
 */
using UnityEngine;

/// <summary>
/// A row of the area map's NPC / teleport list (CUIAreaMapPanel): the mark's text. Clicking it
/// walks there on the map's route (UIAreaMapPath.Move2Target) and points the map at the mark.
/// </summary>
public class UIAreaMarkListItem : EXUIListItemTest
{
    private UILabel mName = null;
    private CMarkInfo mMarkInfo = null;
    private CMapMarkInfo mMapInfo = null;
    private UIAreaMapPath mAreaPath = null;
    private CUIAreaMapPanel mPanel = null;

    public override void Init(GameObject obj)
    {
        // The base class sets up first. With a null object the label stays null and no click is
        // wired, so the row can still be bound and cleared without effect.
        base.Init(obj);
        if (obj == null)
        {
            return;
        }
        mName = ObjectCommon.GetChildUILabel(obj, "name");
        // The button has to sit on the row's own object; a button on a child is not wired.
        UIButton btn = obj.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMark);
        }
    }

    /// <summary>
    /// Keeps references to the caller's objects without copying them. A null markInfo shows empty
    /// text, and a click on such a row does nothing.
    /// </summary>
    public void SetMarkInfo(CMarkInfo markInfo, CMapMarkInfo mapInfo, UIAreaMapPath areaPath, CUIAreaMapPanel panel)
    {
        mMarkInfo = markInfo;
        mMapInfo = mapInfo;
        mAreaPath = areaPath;
        mPanel = panel;
        if (mName != null)
        {
            mName.text = markInfo != null ? markInfo.text : string.Empty;
        }
    }

    /// <summary>
    /// Dropping the references means a reused row that is clicked before it is bound again returns
    /// early in OnClickMark rather than acting on the old mark.
    /// </summary>
    public override void DataClear()
    {
        mMarkInfo = null;
        mMapInfo = null;
        mAreaPath = null;
        mPanel = null;
        if (mName != null)
        {
            mName.text = string.Empty;
        }
    }

    private void OnClickMark()
    {
        // Both the mark and its map info are required. The path and the panel are each optional
        // and run independently of each other.
        if (mMarkInfo == null || mMapInfo == null)
        {
            return;
        }
        if (mAreaPath != null)
        {
            mAreaPath.Move2Target(mMarkInfo, mMapInfo);
        }
        if (mPanel != null)
        {
            mPanel.Move2Target(mMarkInfo);
        }
    }
}
