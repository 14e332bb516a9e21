/*
 * Lists the user's attributes, one row for each entry of m_ProType. The rows are copies of a
 * hidden template placed under m_List. PlushProList makes the missing rows and then sets each
 * row's type, on show and on every GECharacterProperty while the panel is open. OnRemove removes
 * the rows and drops the two objects, and after that PlushProList does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// The attributes tab of the character window (property_attribute_panel): the user's own values
/// from PropertyManager, a ProItem row each, drawn again when the server refreshes them.
/// </summary>
class CPropertyAttributePanel : GameUIPanelBase
{
    /// <summary>
    /// The parent for the rows. PlushProList returns at once while this or the template is null.
    /// </summary>
    public GameObject m_List;

    public GameObject m_Templete;

    private bool mEveListen;

    /// <summary>
    /// The order here is the row order: entry i goes to row i, placed i steps down.
    /// </summary>
    CharPropertyType[] m_ProType = new CharPropertyType[]
    {
        CharPropertyType.CPT_Str,
        CharPropertyType.CPT_Wis,
        CharPropertyType.CPT_Sta,
        CharPropertyType.CPT_Spr,
        CharPropertyType.CPT_Con,
        CharPropertyType.CPT_MaxHP,
        CharPropertyType.CPT_MaxMP,
        CharPropertyType.CPT_PAPhyAttack,	// 物理攻击
        CharPropertyType.CPT_PAMagAttack,	// 技能攻击
        CharPropertyType.CPT_PDefence,		// 物理防御
        CharPropertyType.CPT_MDefence,		// 魔法防御
    };

    /// <summary>
    /// Rows are kept between shows, so one row list holds at most one row per entry of m_ProType.
    /// </summary>
    List<ProItem> m_ProItemList = new List<ProItem>();

    public override void OnReflectionInit()
    {
        // The template is hidden, so only its copies show.
        if (null != m_Templete)
            m_Templete.SetActive(false);
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        PlushProList();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        // Each row is removed before the list is cleared, and the nulled fields make later
        // refreshes return early.
        foreach (ProItem item in m_ProItemList)
        {
            item.Remove();
        }
        m_ProItemList.Clear();
        m_List = null;
        m_Templete = null;
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen) return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GECharacterProperty, OnCharacterProperty);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GECharacterProperty, OnCharacterProperty);
        }
        mEveListen = bListen;
    }

    void OnCharacterProperty(ClientEvent eve)
    {
        PlushProList();
    }

    /// <summary>
    /// The rows are made from the template once and set again on each refresh.
    /// </summary>
    private void PlushProList()
    {
        if (m_List == null || m_Templete == null) return;

        for (int i = 0; i < m_ProType.Length; i++)
        {
            // Only missing rows are made: eleven on the first call and none after.
            if (i >= m_ProItemList.Count)
            {
                GameObject obj = GameObject.Instantiate(m_Templete) as GameObject;
                obj.SetActive(true);
                obj.name = string.Format("item{0}", i);
                obj.transform.parent = m_List.transform;
                obj.transform.localScale = Vector3.one;
                // Rows are 30 units apart going down, so row 3 sits at y -90.
                obj.transform.localPosition = new Vector3(0, i * -30, -1);
                ProItem item = new ProItem();
                item.Init(obj);
                m_ProItemList.Add(item);
            }
            // Every row is set again on each call, new or old.
            m_ProItemList[i].SetProItem(m_ProType[i]);
        }
    }
}
