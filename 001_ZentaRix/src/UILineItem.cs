/*
 * Draws one row of the server line list, labelled with its 1-based line number and highlighted
 * when it is the current line. Clicking a row that is not selected raises GEChangeLineItemChanged
 * with that line number, which the line panel uses to move the highlight and store the target
 * line.
 */
using Common;
using FenteDex;
using UnityEngine;

public class UILineItem : UIListItem
{
    private UIButton m_Button;
    private GameObject m_Background;
    private GameObject m_SS1;
    private GameObject m_SS2;
    private UILabel m_InfoLabel;

    private bool m_IsSelected = false;

    public UILineItem()
    {
    }

    void Awake()
    {
        if (this.gameObject == null)
        {
            return;
        }

        m_Button = ObjectCommon.GetChildUIButton(this.gameObject, "btn");
        m_Background = ObjectCommon.GetChild(this.gameObject, "btn/Background", false);
        m_SS1 = ObjectCommon.GetChild(this.gameObject, "btn/ss1",false);
        m_SS2 = ObjectCommon.GetChild(this.gameObject, "btn/ss2", false );
        m_InfoLabel = ObjectCommon.GetChildUILabel(this.gameObject, "btn/l1");

        ChangeState(false);
        if (m_Button != null)
        {
            EventDelegate.Set(m_Button.onClick, OnButtonClick);
        }
    }

    public override void OnInitItem()
    {
        byte curLine = Singleton<ServerBranchManager>.GetInstance().GetCurLine();
        ChangeState(mIndex + 1 == curLine ? true : false );
        if (m_InfoLabel != null)
        {
            m_InfoLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Line"), mIndex + 1 );
        }
    }

    /// <summary>
    /// Selected hides the background and shows both markers; unselected does the reverse. The
    /// stored flag gates clicks.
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

    void OnButtonClick()
    {
        // Clicking the row that is already selected raises no event.
        if (!m_IsSelected)
        {
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeLineItemChanged);
            if (eve != null)
            {
                eve.SetID(GameEventID.GEChangeLineItemChanged);

                // The event carries the 1-based line number as a byte, the type OnStateChanged
                // reads back.
                eve.AddParameter((byte)(mIndex + 1));
            }
        }
    }
};
