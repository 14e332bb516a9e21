/*
 * Shows a countdown driven by ClockManager's shared float counter, then a begin banner, then
 * closes itself. Each frame Update subtracts the frame time from the counter. Whenever the
 * counter's whole part drops, the digit sprite is swapped, scaled up from zero with iTween, and
 * the tick sound and effect replay. Below zero the digit hides and the begin object shows. Below
 * -0.05 the begin sound and effect play, and about one second later the panel closes and sets the
 * counter to -1. OnShow resets sounds, effects and visibility for the next run.
 */
using System.Collections;
using System.Security;
using UnityEngine;
using Common;
using ResData;
using FenteDex;

/// <summary>
/// UIClock
/// </summary>
class UIClock : GameUIPanelBase
{
    private GameObject mWindowObj = null;
    private UISprite mSSNumberGe = null;
    private GameObject mBeginObj = null;

    /// <summary>
    /// This is the digit sprite's natural scale after MakePixelPerfect. SetCurrentSprite captures
    /// it and Scale uses it as the tween target.
    /// </summary>
    private Vector3 mOrgScale;

    /// <summary>
    /// Once this is set, Update stops counting down and only adds to mCloseTime until it passes one
    /// second.
    /// </summary>
    private bool mBeginClose = false;
    private float mCloseTime = 0;

    public float durTime = 0.1f;
    public float delayTime = 0.1f;

    private AudioSource mCountDownAudio;
    private AudioSource mBeginAudio;
    private ParticleSystem mCountDownEffect;
    private ParticleSystem mBeginEffect;

    void Awake()
    {
        mWindowObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (null == mWindowObj)
            return;

        mSSNumberGe = ObjectCommon.GetChildUISprite(mWindowObj, "ss2");    

        mBeginObj = ObjectCommon.GetChild(mWindowObj, "begin", false);
        if(mBeginObj!=null)
        {
            mBeginObj.SetActive(false);
        }

        mCountDownAudio = ObjectCommon.GetChildComponent<AudioSource>(this.gameObject, "Anchor/Window/music/m_monster");
        mBeginAudio = ObjectCommon.GetChildComponent<AudioSource>(this.gameObject, "Anchor/Window/music/fbfinish");

        mCountDownEffect = ObjectCommon.GetChildComponent<ParticleSystem>(this.gameObject, "Anchor/Window/effect1/u_fightstart_01");
        mBeginEffect = ObjectCommon.GetChildComponent<ParticleSystem>(this.gameObject, "Anchor/Window/effect2/u_fightstart_02");
    }
	
	void Update()
    {
        // If the digit sprite was not found nothing runs, including the countdown itself.
        if (mSSNumberGe == null)
            return;

        if(mBeginClose)
        {
            mCloseTime += Time.deltaTime;
            if(mCloseTime>1)
            {
                mBeginClose = false;
                Close();
            }
            return;
        }


        int oldNumber = (int)ClockManager.GetInstance().mCounter;
        ClockManager.GetInstance().mCounter -= Time.deltaTime;

        // Between 0 and -0.05 the begin object is shown, and below -0.05 the close phase starts.
        // Casting -0.01 to int gives 0, so crossing zero does not count as another digit change.
        if (ClockManager.GetInstance().mCounter < -0.05f)
        {
            mBeginClose = true;
            mCloseTime = 0;
            mSSNumberGe.transform.localScale = Vector3.zero;
            Scale();

            PlayAudio(mBeginAudio);
            PlayEffect(mBeginEffect);

        }
        else if (ClockManager.GetInstance().mCounter < 0)
        {
            if(mBeginObj!=null)
            {
                mBeginObj.SetActive(true);
            }
            mSSNumberGe.gameObject.SetActive(false);
        }
        else if(ClockManager.GetInstance().mCounter>=0)
        {
            // The digit shown is the whole part plus one. Going from 3.01 to 2.98 truncates to 2,
            // which differs from 3, so sprite "3" is shown; crossing 1.0 shows "1".
            if((int)ClockManager.GetInstance().mCounter!=oldNumber)
            {
                segmentComplete();
                PlayAudio(mCountDownAudio);
                PlayEffect(mCountDownEffect);
            }
        }
    }

    public void Close()
    {
        GameUIManager.instance.CloseWindowToRollback("clock_panel");

        ClockManager.GetInstance().mCounter = -1;
    }

    public override void OnClose()
    {
    }
    public override void OnShow(object showParam = null)
    {
        mBeginClose = false;
        if(mCountDownAudio!=null)
        {
            mCountDownAudio.Stop();
        }

        if (mBeginAudio != null)
        {
            mBeginAudio.Stop();
        }

        if (mCountDownEffect != null)
        {
            mCountDownEffect.Stop(true);
        }

        if (mBeginEffect != null)
        {
            mBeginEffect.Stop(true);
        }

        if (mBeginObj != null)
        {
            mBeginObj.SetActive(false);
        }

        if (mSSNumberGe != null)
        {
            mSSNumberGe.gameObject.SetActive(true);
        }
    }
    public override void OnRemove()
    {
        mWindowObj =null;
        mSSNumberGe = null;
    }

    void Scale()
    {
        if (mSSNumberGe == null)
            return;

        Hashtable ht1 = iTween.Hash("scale", mOrgScale, "time", durTime, "easetype", "easeInExpo", "delay", delayTime, "islocal", true);

        iTween.ScaleTo(mSSNumberGe.gameObject, ht1);
    }

    void segmentComplete()
    {
        SetCurrentSprite((int)ClockManager.GetInstance().mCounter + 1);
        mSSNumberGe.transform.localScale = Vector3.zero;
        Scale();

    }

    void SetCurrentSprite(int number)
    {
        if (mSSNumberGe == null)
            return;

        mSSNumberGe.spriteName = number.ToString();
        mSSNumberGe.MakePixelPerfect();
        mOrgScale = mSSNumberGe.transform.localScale;
    }

    //播放倒数音效
    void PlayAudio(AudioSource audio)
    {
        if (audio == null) return;

        // Stopping first restarts the clip from its beginning even while the previous tick is
        // still playing.
        audio.Stop();
        audio.Play();
    }

    //播放倒数特效
    void PlayEffect(ParticleSystem effect)
    {
        if (effect == null) return;

        effect.Stop(true);
        effect.Play(true);
    }
}
