/*
 * Panel that shows SkyFightManager's current and total waves as "current/total", for example 3/10.
 * It draws the text on OnShow and again on each GEFlushFT event, which it subscribes to in Awake
 * and unsubscribes from in OnRemove.
 */
using UnityEngine;
using Common;

internal class UISkyFightPanel : GameUIPanelBase
{
    GameObject winObj;
    ExUIRichLabel mFightTimesLb;

    void Awake()
    {
        InitUI();
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushFT, OnUpdateFightWave);
    }
    bool InitUI()
    {
        winObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        // If the window child is missing, an error is logged and the label stays null, so
        // ShowFightWave writes nothing.
        if (winObj == null)
        {
            DebugLog.LogError("Anchor/Window is not exists.");
            return false;
        }
        mFightTimesLb = ObjectCommon.GetChildRichLabel(winObj, "rl1");
        return true;
    }

  

    public override void OnShow(object showParam = null)
    {
        ShowFightWave();
    }

    public override void OnRemove()
    {
        mFightTimesLb = null;
        winObj = null;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushFT, OnUpdateFightWave);

    }
    public override void OnClose()
    {
    }

    void ShowFightWave()
    {
        string num = string.Format("{0}/{1}",
            FenteDex.Singleton<FenteDex.SkyFightManager>.GetInstance().FightTimes,
            FenteDex.Singleton<FenteDex.SkyFightManager>.GetInstance().TotalTimes);

        if(mFightTimesLb != null)
        {
            mFightTimesLb.text = num.ToString();
        }
    }

    void OnUpdateFightWave(ClientEvent eve)
    {
        ShowFightWave();
    }
}
