/*
 * Mount button handler. A single click mounts or dismounts at once, but while already riding the
 * action is delayed 0.25 s so that a double click can cancel it and switch flight height instead.
 * m_fMountClickExcuteTime holds the pending deadline in RealTime, and 0 means nothing is pending.
 * Update runs the delayed action once its deadline passes.
 */
using UnityEngine;
using FenteDex;
using Scripts;

public class MountBtnUI : MonoBehaviour
{
    private float m_fMountClickExcuteTime = 0;

    // Use this for initialization
    void Awake()
    {
        UIEventListener uiEventListener = UIEventListener.Get(gameObject);
        uiEventListener.onDoubleClick = OnDoubleClickMountFlyHeight;
        uiEventListener.onClick = OnClickMountBtn;
    }

    public void SetShowFlag(bool bShow)
    {
        gameObject.SetActive(bShow);
        // Showing or hiding the button also cancels any pending delayed click.
        m_fMountClickExcuteTime = 0;
    }

    private void OnClickMountBtn(GameObject go)
    {   
        if (!AIController.CanOperateSelf("HoldMe_Move_Error"))
        {
            return;
        }
        
        if (Singleton<MountManager>.GetInstance().IsRealRideMount())
        {
            // Example: a click at time 10.0 sets the deadline to 10.25. The first Update at or
            // after 10.25 runs the click logic, unless a double click zeroes it first.
            m_fMountClickExcuteTime = RealTime.time + 0.25f;
            return;
        }

        ClickMountBtnLogic();
    }

    private void ClickMountBtnLogic()
    {
        // A position that fails the water check blocks the ride request and shows the NOT_UP_MOUNT
        // message instead.
        if(Singleton<BambooManager>.GetInstance().CheckPosValidByWaterCase())
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NOT_UP_MOUNT");
            return;
        }

        Singleton<MountManager>.GetInstance().SendRideOrRestRequest();
        Singleton<TeamAIController>.GetInstance().BreakTeamAI(true);
    }

    private void OnDoubleClickMountFlyHeight(GameObject go)
    {
        m_fMountClickExcuteTime = 0;

        if (!Singleton<MountManager>.GetInstance().IsRealRideMount())
        {
            return;
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }

        // HighFlag picks the direction of the toggle: high flight drops to low, and anything else
        // rises to high.
        if (user.HighFlag)
        {
            Singleton<MountManager>.GetInstance().ChangeMountLowFly();
        }
        else
        {
            Singleton<MountManager>.GetInstance().ChangeMountHeightFly();
        }
    }

    void Update()
    {
        // Zero means nothing is pending; otherwise the deadline is cleared before running, so each
        // click triggers the logic once.
        if (m_fMountClickExcuteTime == 0 || m_fMountClickExcuteTime > RealTime.time)
        {
            return;
        }

        m_fMountClickExcuteTime = 0;
        ClickMountBtnLogic();
    }
}
