/*
 * Drives one equipment-site tab in the sift list. Each tab takes the EquipSite at its list index
 * from the atlas manager's sift item, shows the site's localised name, and shows a dot when the
 * manager reports the site can produce equipment. Clicking the tab selects it in the list view and
 * raises a GEEquipSiftItemClick client event carrying the site. During init, the tab at the
 * selected index either calls the click handler directly or sets its pressed state.
 */
using Common;
using UnityEngine;

/// <summary>
/// item组
/// </summary>
public class CEquipSiftItem : UIListItem
{
    private UILabel m_EquipSiteName = null; //名称
    private ExUITab m_Tab = null;//tab按钮
    private GameObject m_Dot = null;
    /// <summary>
    /// Entry shown by this tab. It is null until OnInitItem finds a valid entry, and a null value
    /// turns OnClickTab into a no-op.
    /// </summary>
    private EquipSite m_EquipSite = null;

    private void Awake()
    {
        m_EquipSiteName = ObjectCommon.GetChildUILabel(gameObject, "Label");
        if (m_EquipSiteName != null)
        {
            // The label starts empty until a site name is written into it.
            m_EquipSiteName.text = string.Empty;
        }
        m_Tab = gameObject.GetComponent<ExUITab>();
        if (m_Tab != null)
        {
            m_Tab.OnClickHandler = OnClickTab;
        }
        m_Dot = ObjectCommon.GetChild(gameObject, "dot", false);
        if (m_Dot != null)
        {
            m_Dot.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        m_EquipSiteName = null;
        m_Tab = null;
        m_Dot = null;
    }

    public override void OnInitItem()
    {
        EquipProduceSiftItem item = FenteDex.Singleton<EquipAtlasManager>.GetInstance().GetEquipProduceSiftItem();
        if (item == null || item.m_EquipSiteList == null)
        {
            return;
        }
        if (mIndex > -1 && mIndex < item.m_EquipSiteList.Count)
        {
            m_EquipSite = item.m_EquipSiteList[mIndex];
            // A null entry hides the dot and returns before the name is written, so the label
            // keeps its earlier text.
            if (m_EquipSite == null)
            {
                if (m_Dot != null)
                {
                    m_Dot.SetActive(false);
                }
                return;
            }
            if (m_EquipSiteName != null)
            {
                // m_Name is used as a string key for the localised text.
                m_EquipSiteName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(m_EquipSite.m_Name);
            }            
            if (mIndex == mSelectIndex)
            {
                SetSelect(true);
                //初始自动选择第一个
                if (m_Tab != null)
                {
                    // An already pressed tab gets OnClickTab called directly, so re-initialising
                    // the selected tab raises the site event again. An unpressed tab only has
                    // pressed set here.
                    if (m_Tab.pressed)
                    {
                        OnClickTab(m_Tab);
                    }
                    else
                    {
                        m_Tab.pressed = true;
                    }
                }
            }
            else
            {
                SetSelect(false);
            }
            SetDotState();
        }
    }
    /// <summary>
    /// Left empty; the selection visual handled in this class is m_Tab.pressed in OnInitItem.
    /// </summary>
    public override void SetSelect(bool state)
    {
    }
    private void SetDotState()
    {
        if (m_Dot != null)
        {
            if (m_EquipSite == null)
            {
                m_Dot.SetActive(false);
            }
            else
            {
                // The dot is shown when the manager reports production is possible for this site's
                // m_Site value.
                bool ret = FenteDex.Singleton<EquipAtlasManager>.GetInstance().IsCanProduceEquipBySite(m_EquipSite.m_Site);
                m_Dot.SetActive(ret);
            }
        }
    }
    private void OnClickTab(ExUIWidget sender)
    {
        if (m_EquipSite == null)
        {
            return;
        }
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        // The site object itself is the event's parameter, not the index.
        ClientEvent evt = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEquipSiftItemClick);
        if (evt != null)
        {
            evt.AddParameter(m_EquipSite);
        }
    }
}
