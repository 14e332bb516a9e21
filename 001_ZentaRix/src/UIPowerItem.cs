/*
 * Shows one entry of the Android power list from the client settings as a selectable button.
 * OnInitItem looks up the entry at this item's index and marks it selected when its ID matches the
 * "T3SS.PowerIDKey" setting. Clicking an unselected item queues a GEChangePowerChanged event
 * carrying the item's list index.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using Common;

public class UIPowerItem : UIListItem
{
    //----------------------------------------------------
    private UIButton m_Button;
    //----------------------------------------------------
    private GameObject m_Background;
    private GameObject m_SS1;
    private GameObject m_SS2;
    private UILabel m_InfoLabel;

    private bool m_IsSelected;

    void Awake()
    {
        if (gameObject == null)
        {
            return;
        }

        m_Button = ObjectCommon.GetChildUIButton(gameObject, "btn");

        m_Background = ObjectCommon.GetChild(gameObject, "btn/Background", false);
        m_SS1 = ObjectCommon.GetChild(gameObject, "btn/ss1", false);
        m_SS2 = ObjectCommon.GetChild(gameObject, "btn/ss2", false);

        m_InfoLabel = ObjectCommon.GetChildUILabel(gameObject, "btn/l1");

        // Every item starts unselected until OnInitItem compares it with the saved setting.
        ChangeState(false);

        if (m_Button != null)
        {
            EventDelegate.Set(m_Button.onClick, OnButtonClick);
        }
    }

    public override void OnInitItem()
    {
        FenteDex.PowerInfo powerInfo = GetPowerInfoByIndex(mIndex);
        if (powerInfo == null)
        {
            return;
        }

        // Starts at 1, the value used unless the setting read overwrites it.
        int powerId = 1;
        
        Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysSettingConfigInt("T3SS.PowerIDKey", ref powerId);

        ChangeState(powerInfo.ID == powerId);

        if (m_InfoLabel != null)
        {
            m_InfoLabel.text = GetNameByID(powerInfo.ID);
        }
    }

    FenteDex.PowerInfo GetPowerInfoByIndex(int index)
    {
        List<FenteDex.PowerInfo> list = GetPowerInfoList();

        // An index past the end yields null, and OnInitItem then leaves the item unchanged.
        if (list == null || list.Count <= index)
        {
            return null;
        }

        return list[index];
    }

    List<FenteDex.PowerInfo> GetPowerInfoList()
    {
        FenteDex.PowerInfoCtrl cfg = xyjClient.Setting.PowerCtrl;

        if (cfg == null)
        {
            return null;
        }
        return cfg.AndroidPowerList;
    }
       

    /// <summary>
    /// Scans the list again for the first entry with this ID, returning an empty string when there
    /// is no list or no match.
    /// </summary>
    string GetNameByID(int powerID)
    {
        List<FenteDex.PowerInfo> list = GetPowerInfoList();

        if (list == null)
        {
            return string.Empty;
        }

        for (int i = 0; i < list.Count; i++)
        {
            FenteDex.PowerInfo info = list[i];

            if (info == null || info.ID != powerID)
            {
                continue;
            }

            return info.ShowName;
        }

        return string.Empty;
    }

    public void SetItemShowName(string name)
    {
        if (m_InfoLabel != null)
        {
            m_InfoLabel.text = name;
        }
    }

    /// <summary>
    /// The background shows only when unselected, and the two ss objects only when selected; the
    /// flag is kept so that clicks can check it.
    /// </summary>
    public void ChangeState(bool isSelected)
    {
        if (m_Background != null)
        {
            m_Background.SetActive(!isSelected);
        }

        if (m_SS1 != null)
        {
            m_SS1.SetActive(isSelected);
        }

        if (m_SS2 != null)
        {
            m_SS2.SetActive(isSelected);
        }

        m_IsSelected = isSelected;
    }

    private void OnButtonClick()
    {
        // Clicking the already selected item does nothing.
        if (!m_IsSelected)
        {
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangePowerChanged);
            if (evt != null)
            {
                evt.SetID(GameEventID.GEChangePowerChanged);
                // The parameter is the list index, not the power ID.
                evt.AddParameter(mIndex);
            }
        }
    }
}
