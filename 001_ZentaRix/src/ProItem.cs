/*
 * Binds one UI row's "name" and "value" labels to a character property: Init caches the labels,
 * SetProItem fills them from PropertyManager and registers a tip on the title, and Remove drops
 * the references.
 */
using UnityEngine;
using FenteDex;

public class ProItem
{
	private UILabel m_Title;

	private UILabel m_Value;

	public GameObject m_Obj;

	public void Init(GameObject obj)
	{
		// On a null obj nothing is cached, so SetProItem later writes nothing.
		if (null != obj)
		{
			m_Obj = obj;
			m_Title = ObjectCommon.GetChildUILabel(obj, "name");
			m_Value = ObjectCommon.GetChildUILabel(obj, "value");
		}
	}

	public void SetProItem(CharPropertyType tyre)
	{
		if (null != m_Title)
		{
			m_Title.text = PropertyManager.GetInstance().GetPropertyName(tyre, 0);
		}
		if (null != m_Value)
		{
			// Physical and magic attack show as a min-max range, e.g. min 10 and max 15 display as
			// "10-15".
			if (tyre == CharPropertyType.CPT_PAPhyAttack)
			{
				m_Value.text = string.Format("{0}-{1}", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMin), PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMax));
			}
			else if (tyre == CharPropertyType.CPT_PAMagAttack)
			{
				m_Value.text = string.Format("{0}-{1}", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMin), PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMax));
			}
			else
			{
				m_Value.text = PropertyManager.GetInstance().GetPropertyValue(tyre).ToString();
			}
		}
		if (null != m_Title)
		{
			PropertyTipsManager.RegisterTipEvent(m_Title.gameObject, tyre);
		}
	}

	public void Remove()
	{
		m_Title = null;
		m_Value = null;
		m_Obj = null;
	}
}
