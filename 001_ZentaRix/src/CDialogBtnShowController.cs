/*
 * Decides whether the talk button should be visible by asking UserController for the nearest
 * character that can be talked to and checking that it is closer than the configured show
 * distance. FlushStatus skips its work until the configured flush interval has passed, unless it
 * is forced. SetDialogBtnShowFlag raises the talk-button event only when the flag actually
 * changes.
 */
using UnityEngine;
using FenteDex;

public class CDialogBtnShowController : Singleton<CDialogBtnShowController>
{
    bool m_IsShowDialogBtn;
    public bool IsShowDialogBtn
    {
        get
        {
            return m_IsShowDialogBtn;
        }
        private set
        {
            m_IsShowDialogBtn = value;
        }
    }

    float m_FlushTime = 0f;


    public void FlushStatus(bool force)
    {
        // A non-forced call before m_FlushTime is dropped; a forced call still pushes the next
        // allowed time forward.
        if (!force && UnityEngine.Time.time < m_FlushTime)
            return;

        m_FlushTime = Time.time + xyjClient.Setting.DialogBtnShowFlushInterval;

        CharacterEntity entity = Singleton<UserController>.GetInstance().GetNearCanTalkEntity();

        if (entity == null)
        {
            SetDialogBtnShowFlag(false);
            return;
        }

        float distance = Singleton<UserController>.GetInstance().GetDistanceProx(entity);
        if (distance >= xyjClient.Setting.DialogBtnShowDistance)
        {
            SetDialogBtnShowFlag(false);
            return;
        }

        SetDialogBtnShowFlag(true);
    }


    private void SetDialogBtnShowFlag(bool showFlag)
    {
        // Listeners hear only real transitions, so repeated flushes with the same result raise
        // nothing.
        if (IsShowDialogBtn == showFlag)
        {
            return;
        }

        IsShowDialogBtn = showFlag;

        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GETalkBtnShowFlag);
    }
}
