using UnityEngine;
using Common;
using FenteDex;
using T3StringManager;

/// <summary>
/// One property row of the item tips: a name label and a value label (the first and second UILabel
/// under the row object). Base and additional properties come as ProData; enchant slots come as
/// PBProperty, where null is an empty slot.
/// </summary>
public class PropertyItem
{
    public GameObject m_Obj;
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;

    public void Init(GameObject obj)
    {
        m_Obj = obj;
        m_NameLabel = null;
        m_ValueLabel = null;
        if (obj == null)
            return;
        UILabel[] labels = obj.GetComponentsInChildren<UILabel>(true);
        if (labels == null)
            return;
        if (labels.Length > 0)
            m_NameLabel = labels[0];
        if (labels.Length > 1)
            m_ValueLabel = labels[1];
    }

    /// <summary>
    /// Shows data. Additional properties (isAdd) get a "+" before the value and the colour of
    /// the item's class.
    /// </summary>
    public void SetInfo(ProData data, int index, TItemClass itemClass, bool isAdd = false)
    {
        if (data == null)
        {
            SetText(string.Empty, string.Empty);
            return;
        }
        string name = Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)data.m_ProFuc, data.m_Value);
        string value = isAdd ? "+" + data.m_Value : data.m_Value;
        if (isAdd)
        {
            ClientCommon.DrawStrWithColor(ref name, itemClass);
            ClientCommon.DrawStrWithColor(ref value, itemClass);
        }
        SetText(name, value);
    }

    /// <summary>
    /// Shows an enchant property, or the empty enchant slot text for null.
    /// </summary>
    public void SetAttach(ZentaRix.PBProperty property)
    {
        if (property == null)
        {
            SetText(StringManagerParser.instance().GetStaticStringVal("equip_attach_empty"), string.Empty);
            return;
        }
        CharPropertyType type = (CharPropertyType)property.funcType;
        string value;
        // The percentage modes are stored times 100.
        if (property.funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || property.funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
            value = string.Format("{0}%", property.value / 100.0f);
        else
            value = Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, property.value);
        SetText(Singleton<PropertyManager>.GetInstance().GetPropertyName(type, property.value), "+" + value);
    }

    private void SetText(string name, string value)
    {
        if (m_NameLabel != null)
            m_NameLabel.text = name;
        if (m_ValueLabel != null)
            m_ValueLabel.text = value;
    }
}
