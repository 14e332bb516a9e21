/*
 * Drives the manor entry screen: three buttons each send a different battle request to
 * CManorManager, and an effect object marks the button that matches the current progress status.
 * Awake wires the buttons and precomputes one effect position per button. While the panel is
 * shown, FlushUI moves and shows the effect on each GERefreshBattleType event; OnShow subscribes
 * and OnClose unsubscribes.
 */
using UnityEngine;
using Common;
using ZentaRix;

public class CManorEnterPanel : GameUIPanelBase
{
    GameObject mEffectObj = null;

    /// <summary>
    /// Effect positions keyed by race status: 1 belongs to the b1 button (RaceOne), 2 to b2
    /// (RaceTwo) and 3 to b0 (RaceThree). If a button is missing, its position stays at zero.
    /// </summary>
    Vector3 EffectPostion1 = Vector3.zero;
    Vector3 EffectPostion2 = Vector3.zero;
    Vector3 EffectPostion3 = Vector3.zero;

    void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (null == window)
            return;

        UIButton CloseBtn = ObjectCommon.GetChildUIButton(window, "lv0/bquit");
        if (null != CloseBtn)
            EventDelegate.Set(CloseBtn.onClick, OnClickClose);

        UIButton helpBtn = ObjectCommon.GetChildUIButton(window, "lv0/Button");
        if(helpBtn != null)
            EventDelegate.Set(helpBtn.onClick, OnClickHelp);

        UIButton ringBtn = ObjectCommon.GetChildUIButton(window, "b0");
        if (ringBtn != null)
        {
            EventDelegate.Set(ringBtn.onClick, OnClickRing);
            // The effect sits 75 left of and 33 below the button's local position: a button at
            // (200, 100, 0) gives (125, 67, 0).
            EffectPostion3 = new Vector3(ringBtn.transform.localPosition.x - 75.0f, 
                                         ringBtn.transform.localPosition.y - 33.0f, 
                                         ringBtn.transform.localPosition.z);
        }

        UIButton gateBtn = ObjectCommon.GetChildUIButton(window, "b1");
        if (gateBtn != null)
        {
            EventDelegate.Set(gateBtn.onClick, OnClickGate);

            EffectPostion1 = new Vector3(gateBtn.transform.localPosition.x - 75.0f,
                                         gateBtn.transform.localPosition.y - 33.0f,
                                         gateBtn.transform.localPosition.z);
        }
            
        UIButton flagBtn = ObjectCommon.GetChildUIButton(window, "b2");
        if (flagBtn != null)
        {
            EventDelegate.Set(flagBtn.onClick, OnClickFlag);
            EffectPostion2 = new Vector3(flagBtn.transform.localPosition.x - 75.0f,
                                         flagBtn.transform.localPosition.y - 33.0f,
                                         flagBtn.transform.localPosition.z);
        }

        // May be null, in which case FlushUI changes nothing.
        mEffectObj = ObjectCommon.GetChild(window, "effect");
    }

    public override void OnShow(object showParam = null)
    {
        // Unlike the bidding panels, there is no guard flag here, so this add and the remove in
        // OnClose must stay paired.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshBattleType, FlushUI);
        // Draw once immediately so the effect is correct before any event arrives.
        FlushUI(null);
    }

    public override void OnRemove()
    {
        mEffectObj = null;
    }

    public override void OnClose()
    {
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshBattleType, FlushUI);
    }

    void FlushUI(ClientEvent eve)
    {
        PBBattleType type = FenteDex.Singleton<CManorManager>.GetInstance().GetCurProgressStatus();
        if (type == PBBattleType.eBattleType_RaceOne)
        {
            if(null != mEffectObj)
            {
                mEffectObj.transform.localPosition = EffectPostion1;
                mEffectObj.SetActive(true);
            }
        }
        else if (type == PBBattleType.eBattleType_RaceTwo)
        {
            if (null != mEffectObj)
            {
                mEffectObj.transform.localPosition = EffectPostion2;
                mEffectObj.SetActive(true);
            }
        }
        else if (type == PBBattleType.eBattleType_RaceThree)
        {
            if (null != mEffectObj)
            {
                mEffectObj.transform.localPosition = EffectPostion3;
                mEffectObj.SetActive(true);
            }
        }
        else
        {
            // Any other status, such as signing or idle, hides the effect.
            if (null != mEffectObj)
            {
                mEffectObj.SetActive(false);
            }
        }
    }
    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("lingdizhan_panel");
    }

    void OnClickHelp()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("lingdizhan_panel");
    }

    void OnClickRing()
    {
        // Each button only sends its request; any result comes back through the manager, not
        // through this panel.
        FenteDex.Singleton<CManorManager>.GetInstance().SendFightForHegemonyRequest();
    }

    void OnClickGate()
    {
        FenteDex.Singleton<CManorManager>.GetInstance().SendMonorFightBattleRequest();
    }

    void OnClickFlag()
    {
        FenteDex.Singleton<CManorManager>.GetInstance().SendBattleFlagDefenseRequest();
    }
}
