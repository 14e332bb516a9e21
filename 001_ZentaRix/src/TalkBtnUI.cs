/*
 * Keeps a talk button's two sprites fading toward a target alpha and shows or hides its particle
 * effect in response to client events. GETalkBtnShowFlag recomputes the target from
 * CDialogBtnShowController, and Update steps the current alpha toward it each frame.
 * GETalkBtnEffectShowFlag toggles the particle. A click or the gamepad L1 button calls TalkToNpc
 * and hides the effect, and the event and gamepad subscriptions made in Awake are undone in
 * OnDestroy.
 */
using UnityEngine;

public class TalkBtnUI : MonoBehaviour
{
	private UISlicedSprite     m_TalkBtnBgSprite;
	private UISlicedSprite     m_TalkBtnFrontSprite;
	private UIDynamicEffect    m_TalkBtnParticle;
	private GameObject         m_TalkBtnParticleGameObj;
    /// <summary>
    /// m_CurAlpha starts from the background sprite's alpha (0 if that sprite is missing);
    /// m_TargetAlpha is first set in Start.
    /// </summary>
    private float              m_CurAlpha;
    private float              m_TargetAlpha;
    /// <summary>
    /// Tracks whether the event handlers are registered, so SetEvent adds or removes them only on a
    /// real change.
    /// </summary>
    private bool               m_Event;

    void Awake()
    {
        m_TalkBtnBgSprite        = ObjectCommon.GetChildUISlicedSprite( gameObject, "bg"   );
        m_TalkBtnFrontSprite     = ObjectCommon.GetChildUISlicedSprite( gameObject, "img" );
        m_TalkBtnParticleGameObj = ObjectCommon.GetChild( gameObject, "particle", false   );
        if( m_TalkBtnParticleGameObj != null )
        {
            m_TalkBtnParticle = m_TalkBtnParticleGameObj.GetComponent<UIDynamicEffect>();
        }

        ExUIButton button = gameObject.GetComponent<ExUIButton>();
        if( button != null )
        {
            button.OnButtonClick = OnNpcBtnClick;
        }

        if( m_TalkBtnBgSprite != null )
        {
            m_CurAlpha = m_TalkBtnBgSprite.alpha;
        }

        SetEvent( true );
        SetGameSirDelegate( true );
    }

    void Start()
    {
        // Sets the first target alpha and hides the particle, so the button fades from its
        // authored alpha toward the controller's state.
        SetTalkBtnShowFlag( null );
        SetTalkBtnEffectShowFlag( false );
    }

    void SetEvent( bool flag )
    {
        if( flag == m_Event )
	    {
            return;
	    }

        m_Event = flag;
        if( m_Event )
	    {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction( Common.GameEventID.GETalkBtnEffectShowFlag, SetTalkBtnEffectShowFlag );
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction( Common.GameEventID.GETalkBtnShowFlag     , SetTalkBtnShowFlag      );
	    }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction( Common.GameEventID.GETalkBtnEffectShowFlag, SetTalkBtnEffectShowFlag );
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction( Common.GameEventID.GETalkBtnShowFlag     , SetTalkBtnShowFlag      );
        }
    }

	void SetTalkBtnEffectShowFlag( ClientEvent eve )
	{
        // Events without parameters are ignored; the first parameter is read as the show flag.
        if( eve == null || eve.GetParametersCout() == 0 )
	    {
            return;
	    }

        bool flag = false;
        eve.GetParameterBool( ref flag, 0 );

        SetTalkBtnEffectShowFlag( flag );
	}

	void SetTalkBtnShowFlag( ClientEvent eve )
	{
        // The event's parameters are not used, because the target comes from the dialog controller
        // each time; that is why the null passed from Start works the same way.
        m_TargetAlpha = FenteDex.Singleton<CDialogBtnShowController>.GetInstance().IsShowDialogBtn ? 1.0f : xyjClient.Setting.TalkBtnAlphaWhenHide;
	}

	void OnGameSirButtonDown( GameSirController.ButtonEventArgs args )
	{
        // Gamepad presses made while the pointer is over UI don't start a talk.
        if( GameUIManager.instance.isOverUI )
	    {
            return;
	    }

        if( args.buttonName == GameSirController.ButtonName.L1 )
        {
			OnNpcBtnClick ();
        }
	}

    public void SetGameSirDelegate( bool enable )
    {
        if( enable )
        {
            // Adding is skipped when an equal delegate is already in the invocation list. A
            // delegate over the same instance and method compares equal, so repeated calls with
            // true subscribe only once.
            System.Delegate[] dlgs = Singleton_Controller<GameSirController>.Instance.GetOnGamepadButtonDownDelegate();
            if( dlgs == null )
            {
                Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown += OnGameSirButtonDown;
            }
            else if( System.Array.IndexOf( dlgs, new System.Action<GameSirController.ButtonEventArgs>( OnGameSirButtonDown ) ) == -1 )
            {
                Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown += OnGameSirButtonDown;
            }
        }
        else
        {
            Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown -= OnGameSirButtonDown;
        }
    }

	void OnNpcBtnClick()
	{
		AIController.GetInstance().TalkToNpc();
		SetTalkBtnEffectShowFlag( false );
	}

	void SetTalkBtnEffectShowFlag( bool bShow )
	{
        if( m_TalkBtnParticle == null ||
            m_TalkBtnParticleGameObj == null )
	    {
            return;
	    }

        // SetActive is called only when the state changes, but the effect restarts on every show
        // request, even if it is already active.
        if( m_TalkBtnParticleGameObj.activeSelf != bShow )
        {
            m_TalkBtnParticleGameObj.SetActive( bShow );
        }

        if( bShow )
        {
            m_TalkBtnParticle.OnPlay();
        }
	}

	void OnDestroy()
	{
        SetEvent( false );
        SetGameSirDelegate( false );
	}

    void Update()
    {
        // Fades linearly at TalkBtnAlphaChangeSpd per second and is clamped so it never
        // overshoots; for example, with speed 2 and 0.016 s per frame, alpha 0.3 heading to 1
        // steps to 0.332. The sprites are updated only while the two values differ.
        if( m_TargetAlpha != m_CurAlpha )
        {
            if( m_TargetAlpha > m_CurAlpha )
            {
                m_CurAlpha += xyjClient.Setting.TalkBtnAlphaChangeSpd * Time.deltaTime;
                if( m_CurAlpha > m_TargetAlpha )
                {
                    m_CurAlpha = m_TargetAlpha;
                }
            }
            else
            {
                m_CurAlpha -= xyjClient.Setting.TalkBtnAlphaChangeSpd * Time.deltaTime;
                if( m_CurAlpha < m_TargetAlpha )
                {
                    m_CurAlpha = m_TargetAlpha;
                }
            }

            SetAlpha();
        }
    }

    void SetAlpha()
    {
        if( m_TalkBtnBgSprite != null )
        {
            m_TalkBtnBgSprite.alpha = m_CurAlpha;
        }

        if( m_TalkBtnFrontSprite != null )
        {
            m_TalkBtnFrontSprite.alpha = m_CurAlpha;
        }
    }
}
