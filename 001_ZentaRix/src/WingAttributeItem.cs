/*
 * Displays one attribute row. Awake looks up the name, value and change labels and an effect under
 * the game object, and hides the effect. SetAttributeInfo fills the row from a property and, for a
 * positive change, shows a plus-prefixed change label and plays the effect. InitAttribute resets
 * the value to "0" and hides the change label, and Clear drops every cached reference.
 */
using UnityEngine;
using FenteDex;
using ZentaRix;
using T3Sheets;

public class WingAttributeItem : MonoBehaviour
{

    private UILabel m_AttriName;
    private UILabel m_AttriNum;
    private UILabel m_AttriChange;
    private UIDynamicEffect m_Effect;

    void Awake()
    {
        m_AttriName = ObjectCommon.GetChildUILabel(gameObject, "AttrName");
        m_AttriNum = ObjectCommon.GetChildUILabel(gameObject, "AttrNum");
        m_AttriChange = ObjectCommon.GetChildUILabel(gameObject, "AttrChange");
        m_Effect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "AttrNum/effect");
        if (m_Effect != null)
        {
            // The effect stays hidden until PlayDrawAwardEffect shows it for a positive change.
            NGUITools.SetActiveSelf(m_Effect.gameObject, false);
        }
    }

    public void SetAttributeInfo(PBProperty property ,int changenum)
    {
        if (property == null)
        {
            return;
        }

        if (m_AttriName != null)
        { 
            m_AttriName.text = AdditionalPropertySheetManager.GetInstance().GetNameByID(property.funcType);
        }

        if (m_AttriNum != null)
        {
            // Modes 1 and 2 format the raw value as the property type; modes 3 and 4 read it as
            // hundredths of a percent, so 1250 shows as 12.5%. Any other mode leaves the previous
            // text in place.
            if (property.funcMode == 1 || property.funcMode == 2)
            {
                m_AttriNum.text = PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)property.funcType, property.value);
            }
            else if (property.funcMode == 3 || property.funcMode == 4)
            {
                m_AttriNum.text = string.Format("{0}%", property.value * 0.01f);
            }
        }

        // A zero or negative change does not hide the label here, so a label shown earlier stays
        // visible until HideChangeAttribute or InitAttribute is called.
        if (m_AttriChange != null && changenum > 0 )
        {
            NGUITools.SetActiveSelf(m_AttriChange.gameObject, true);
            if (property.funcMode == 1 || property.funcMode == 2)
            {
                m_AttriChange.text = "+"+PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)property.funcType, changenum);
            }
            else if (property.funcMode == 3 || property.funcMode == 4)
            {
                m_AttriChange.text = string.Format("+{0}%", changenum * 0.01f);
            }
            PlayDrawAwardEffect();
        }
        
    }

    public void InitAttribute()
    {
        if (m_AttriNum!=null)
        {
            m_AttriNum.text = "0";
        }
        HideChangeAttribute();
    }

    public void HideChangeAttribute()
    {
        if (m_AttriChange != null)
        {
            NGUITools.SetActiveSelf(m_AttriChange.gameObject, false);
        }
    }

    void PlayDrawAwardEffect()
    {
        if (m_Effect == null || m_Effect.gameObject == null)
        {
            return;
        }

        m_Effect.OnClose();
        m_Effect.gameObject.SetActive(true);
        m_Effect.OnPlay(-1);
    }

    public void Clear()
    {
        m_AttriName = null;
        m_AttriNum = null;
        m_AttriChange = null;
        m_Effect = null;
    }
}
