/*
 * Shows one attribute row as a name label and a value label, both found under the object in Awake.
 * Callers fill it from a property definition, reset the value to 0, toggle its visibility, or
 * switch it to a max-level caption.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;

public class SoulStarAttributeItem : MonoBehaviour {
  UILabel m_AttriName;
  UILabel m_AttriNum;

  void Awake()
  {
    m_AttriName = ObjectCommon.GetChildUILabel(gameObject, "Name");
    m_AttriNum = ObjectCommon.GetChildUILabel(gameObject, "Num0");
  }

  /// <summary>
  /// Drops both label references, after which every other method finds null labels and does
  /// nothing.
  /// </summary>
  public void Clear()
  {
    m_AttriName = null;
    m_AttriNum = null;
  }

  public void InitAttribute()
  {
    if (m_AttriNum != null)
    {
      m_AttriNum.text = "0";
    }
  }

  public void SetAttibute(DfnProperty property)
  {
    if (property == null)
    {
      return;
    }

    ShowAttribute(true);
    if (m_AttriName != null)
    {
      m_AttriName.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)property.PropertyType);
    }
    if (m_AttriNum != null)
    {
      // ProFuc 1 or 2 prints the raw value, and 3 or 4 prints it as a percentage in hundredths,
      // e.g. 250 shows "2.5%"; any other value leaves the previous text while still showing the
      // labels.
      if (property.ProFuc == 1 || property.ProFuc == 2)
      {
        m_AttriNum.text = property.Value.ToString();
      }
      else if (property.ProFuc == 3 ||
           property.ProFuc == 4)
      {
        m_AttriNum.text = string.Format("{0}%", property.Value * 0.01f);
      }
    }
  }

  public void ShowAttribute(bool bshow)
  {
    if (m_AttriNum != null)
    {
     NGUITools.SetActiveSelf(m_AttriNum.gameObject, bshow);
    }
    if (m_AttriName != null)
    {
      NGUITools.SetActiveSelf(m_AttriName.gameObject, bshow);
    }
  }

  public void ShowMax()
  {
    if (m_AttriName != null)
    {
      NGUITools.SetActiveSelf(m_AttriName.gameObject, true);
      m_AttriName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MaxLevel");
    }

    if (m_AttriNum != null)
    {
      NGUITools.SetActiveSelf(m_AttriNum.gameObject, false);
    }
  }
}
