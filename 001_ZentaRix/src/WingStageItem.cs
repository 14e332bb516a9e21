/*
 * Lists a wing stage. Awake finds the label and wires the button click to OnClickItem. OnInitItem
 * shows the row's stage through a format string, and a click requests that same stage from the
 * wing manager.
 */
using UnityEngine;
using FenteDex;

public class WingStageItem : UIListItem
{
    private UILabel m_Stage;
    private UIButton m_Btn;

    void Awake()
    {
        m_Stage = ObjectCommon.GetChildUILabel(gameObject, "jieshu");

        m_Btn = gameObject.GetComponent<UIButton>();
        if (m_Btn != null)
        {
            EventDelegate.Set(m_Btn.onClick, OnClickItem);
        }
    }

    public override void OnInitItem()
    {
        if (m_Stage != null)
        {
            string strFormat = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wing_stage");
            // mIndex counts from zero, so the first row both shows and requests stage 1.
            m_Stage.text = string.Format(strFormat, mIndex +1);
        }
    }

    void OnDestroy()
    {
        m_Stage = null;
        m_Btn = null;
    }

    void OnClickItem()
    {
        CFashionWingManager.GetInstance().RequestSelectedStageWingInfo(mIndex+1);
    }
}
