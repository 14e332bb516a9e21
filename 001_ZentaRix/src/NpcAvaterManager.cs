/*
 * Reads the avater_npc XML into a list of UI entries, each holding items keyed by tab index and
 * item index with an avatar name and camera height. GetAvaterInfo looks up an item by UI name, tab
 * and item index. SetAvaterUI stores the found item in m_AvaterItem, creates the NPC avatar on the
 * given sprite, and registers OnAvaterLoadFinish, which then uses that stored item to set the
 * avatar camera's Y position.
 */
using System.Collections.Generic;
using System.Xml;
using FenteDex;
public class NpcAvaterManager : Singleton<NpcAvaterManager>
{
    public void Init()
    {

        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(Common.EConfigID.eNpcAvaterConfig, "avater_npc", LoadAvaterNpcCfg,ClearConfigData);
    }

    public void LoadAvaterNpcCfg(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        // Clearing the resolver stops the document from fetching external resources while loading.
        doc.XmlResolver = null;
        try
        {
            // Malformed XML is silently ignored and nothing is added.
            doc.LoadXml(xmlText);
        }
        catch (System.Exception )
        {
            return;
        }
        

        XmlNodeList showUiNodeList = doc.SelectNodes("avaterNpc/showUi");

        if (null == showUiNodeList)
            return;

        for (int i = 0; i < showUiNodeList.Count; i++)
        {
            //Skip if not element
            XmlElement element = showUiNodeList[i] as XmlElement;
            if (null == element)
                continue;

            NpcAvaterShowUI npcAvaterShowUI = new NpcAvaterShowUI();
            npcAvaterShowUI.m_ShowUIName = element.GetAttribute("uiName");

            XmlNodeList showTabNodeList = element.SelectNodes("showTab");

            if (null == showTabNodeList)
                continue;

            for (int j = 0; j < showTabNodeList.Count; j++)
            {
                NpcAvaterItem npcAvaterItem = new NpcAvaterItem();
                XmlElement ele = showTabNodeList[j] as XmlElement;
                if (null == ele)
                    continue;
                // A missing or non-numeric attribute leaves the field at 0. An item without
                // itemIndex is therefore found only with itemIndex 0, not with the default -1.
                int.TryParse(ele.GetAttribute("tabIndex"), out npcAvaterItem.m_TabIndex);
                int.TryParse(ele.GetAttribute("itemIndex"), out npcAvaterItem.m_ItemIndex);
                float.TryParse(ele.GetAttribute("cameraY"), out npcAvaterItem.m_CameraPosY);
                npcAvaterItem.m_ClothSheetName = ele.GetAttribute("clothSheetName");
                npcAvaterItem.m_AvaterName = ele.GetAttribute("avaterName");
                npcAvaterShowUI.m_AvaterItemList.Add(npcAvaterItem);
            }

            // Entries are appended without clearing the list first, so the list is only emptied
            // through ClearConfigData.
            m_NpcAvaterShowList.Add(npcAvaterShowUI);
        }
    }
    private void ClearConfigData()
    {
        if(m_NpcAvaterShowList != null)
        {
            m_NpcAvaterShowList.Clear();
        }
    }
    /// <summary>
    /// Returns the first item whose UI name, tab index and item index all match exactly, or null.
    /// </summary>
    public NpcAvaterItem GetAvaterInfo(string uiName, int tabIndex, int itemIndex = -1)
    {
        if (null == m_NpcAvaterShowList)
            return null;

        for (int i = 0; i < m_NpcAvaterShowList.Count; i++)
        {
            if (null == m_NpcAvaterShowList[i])
                continue;

            if (uiName != m_NpcAvaterShowList[i].m_ShowUIName || null == m_NpcAvaterShowList[i].m_AvaterItemList)
                continue;

            for (int j = 0; j < m_NpcAvaterShowList[i].m_AvaterItemList.Count; j++)
            {
                if (null == m_NpcAvaterShowList[i].m_AvaterItemList[j])
                    continue;

                if (m_NpcAvaterShowList[i].m_AvaterItemList[j].m_TabIndex != tabIndex 
                    || m_NpcAvaterShowList[i].m_AvaterItemList[j].m_ItemIndex != itemIndex)
                    continue;

                return m_NpcAvaterShowList[i].m_AvaterItemList[j];
            }        
        }

        return null;
    }

    public void SetAvaterUI(UISlicedSprite avaterSp, string uiName, int tabIndex, int itemIndex = -1)
    {
        if (null == avaterSp)
            return;

        // Kept in a field because OnAvaterLoadFinish runs later and needs the same item's camera
        // height.
        m_AvaterItem = GetAvaterInfo(uiName, tabIndex, itemIndex);

        if (null == m_AvaterItem)
            return;

        AvatarManager.GetInstance().CreateNpcAvatarbyName(avaterSp, m_AvaterItem.m_AvaterName, CameraRender.ERenderTargetType.EFullRenderTarget, true,
            ESlotType.NpcAvatar);
        AvatarManager.GetInstance().SetNpcAvatarLoadComplete(OnAvaterLoadFinish);
    }

    public void OnAvaterLoadFinish()
    {
        if (m_AvaterItem == null)
            return;

        Avatar avater = AvatarManager.GetInstance().userAvater;
        if (avater != null)
        {
            if (avater.AvatarCamera != null)
            {
                var originPos = avater.AvatarCamera.gameObject.transform.localPosition;
                // Only the camera's local Y changes; X and Z keep their current values.
                avater.AvatarCamera.gameObject.transform.localPosition = new UnityEngine.Vector3(originPos.x, m_AvaterItem.m_CameraPosY, originPos.z);
            }
        }   
    }

    private NpcAvaterItem m_AvaterItem = null;

    private List<NpcAvaterShowUI> m_NpcAvaterShowList = new List<NpcAvaterShowUI>();
}

public class NpcAvaterShowUI
{
    public string                   m_ShowUIName;
    public List<NpcAvaterItem>      m_AvaterItemList = new List<NpcAvaterItem>();
}

public class NpcAvaterItem
{
    public int          m_TabIndex;
    public int          m_ItemIndex;
    public string       m_AvaterName;
    public float        m_CameraPosY;
    public string       m_ClothSheetName;
}
