using UnityEngine;

/// <summary>
/// The world page of the map window: one button per world map entry ("Window/map1" to
/// "Window/mapN", as the country page), each named after its entry and following its link.
/// </summary>
public class UIAreaWorldMap : MonoBehaviour
{
    void Awake()
    {
        int mapNum = FenteDex.Singleton<MapMarkManager>.GetInstance().GetWorldMapNum();
        for (int i = 1; i <= mapNum; i++)
        {
            WorldMapItem item = ObjectCommon.AddChildComponent<WorldMapItem>(gameObject, string.Format("Window/map{0}", i));
            if (item != null)
            {
                item.SetMapIndex(i);
            }
        }
    }

    /// <summary>
    /// Sets off to where a map link points ("eventId:param..."), closing the map window. An empty
    /// link does nothing.
    /// </summary>
    public static void WhereGoStart(string linkEvent)
    {
        if (string.IsNullOrEmpty(linkEvent))
        {
            return;
        }
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.CloseWindowToRollback("activity_map_panel");
        }
        ClientCommon.OnGoEvent(linkEvent);
    }

    /// <summary>
    /// One world map button: the world entry of its type, by index.
    /// </summary>
    private class WorldMapItem : MonoBehaviour
    {
        private UILabel mNameLabel;
        private CWorldCfg mCfg;

        void Awake()
        {
            UIButton goBtn = gameObject.GetComponent<UIButton>();
            if (goBtn != null)
            {
                EventDelegate.Set(goBtn.onClick, OnClickGo);
            }
            mNameLabel = ObjectCommon.GetChildUILabel(gameObject, "Label");
        }

        public void SetMapIndex(int index)
        {
            mCfg = FenteDex.Singleton<MapMarkManager>.GetInstance().GetWorldCfg(index);
            if (mNameLabel != null && mCfg != null)
            {
                mNameLabel.text = mCfg.m_name;
            }
        }

        private void OnClickGo()
        {
            if (mCfg != null)
            {
                WhereGoStart(mCfg.link_event);
            }
        }
    }
}
