using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

/// <summary>
/// One soul ball of the equipment vitalize window (CEquipUpgradeTipsPanel): row mIndex is ball
/// mIndex of CEquipOperateManager.m_PBMsgVitaInfo.ball_info. It shows the ball's value and lights
/// "on" while the ball's state is non-zero (vitalized); a row chosen tells the window its ball
/// (GERefreshHole); PlayEffectCg / PlayEffectSb play the
/// success ("cg") and failure ("sb") effects on it.
/// </summary>
public class CItemSoulBall : UIListItem
{
    private UILabel mValue = null;
    private GameObject mOn = null;
    private GameObject mSelect = null;
    private UIDynamicEffect mEffectCg = null;
    private UIDynamicEffect mEffectSb = null;

    private void Awake()
    {
        mValue = ObjectCommon.GetChildUILabel(gameObject, "l_value");
        mOn = ObjectCommon.GetChild(gameObject, "on", false);
        mSelect = ObjectCommon.GetChild(gameObject, "ss1", false);
        mEffectCg = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "cg");
        mEffectSb = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "sb");
        ShowEffect(mEffectCg, false);
        ShowEffect(mEffectSb, false);
    }

    private PBMsgVitBall GetBall()
    {
        PBMsgVitaInfo info = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo;
        if (info == null || info.ball_info == null || mIndex < 0 || mIndex >= info.ball_info.Count)
        {
            return null;
        }
        return info.ball_info[mIndex];
    }

    public override void OnInitItem()
    {
        PBMsgVitBall ball = GetBall();
        if (mValue != null)
        {
            mValue.text = ball != null ? ball.value.ToString() : string.Empty;
        }
        if (mOn != null)
        {
            mOn.SetActive(ball != null && ball.state != 0);
        }
    }

    public override void SetSelect(bool state)
    {
        if (mSelect != null)
        {
            mSelect.SetActive(state);
        }
        // the chosen ball is the one the window's vitalize goes to (GERefreshHole)
        if (state)
        {
            ClientEvent eve = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshHole);
            if (eve != null)
            {
                eve.AddParameter(GetBall());
            }
        }
    }

    public void PlayEffectCg()
    {
        ShowEffect(mEffectSb, false);
        ShowEffect(mEffectCg, true);
    }

    public void PlayEffectSb()
    {
        ShowEffect(mEffectCg, false);
        ShowEffect(mEffectSb, true);
    }

    private static void ShowEffect(UIDynamicEffect effect, bool play)
    {
        if (effect == null)
        {
            return;
        }
        effect.gameObject.SetActive(play);
        if (play)
        {
            effect.OnPlay();
        }
        else
        {
            effect.OnClose();
        }
    }
}
