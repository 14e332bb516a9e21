/*
 * Game state for the character selection screen, registered with and switched to by the state
 * manager. Each frame it ticks particles, audio and camera shake. On entry it stops early if the
 * player already has characters; otherwise it turns on the selection panel's audio listener and
 * enables connection checking. On leaving it turns that listener off.
 */
using UnityEngine;
using Common;
using T3MsgHandle;
using FenteDex;

public class ChrSelectState : GameState
{
    public ChrSelectState()
    {
        GSType = GameStateType.EChrSelect;
    }
    public override void OnUpdate(float deltaTime)
    {      
        Singleton<ParticleManager>.GetInstance().Update(deltaTime);
        Singleton<AudioManager>.GetInstance().Update(deltaTime);
        
        if (SmoothCameraAdvanced.Instance != null)
        {
            SmoothCameraAdvanced.Instance.UpdateCameraPosForShake();
        }
       
    }

    public void ExitGame()
    {
        return;
    }    
    
    public void OnUserChars()
    {

    }

    /// <summary>
    /// Accepting every entry lets the manager enter this state even as its first state, because the
    /// base class refuses by default.
    /// </summary>
    public override bool TryEnterState(GameState preState)
    {
        return true;
        
    }

    public override void EnterState(GameState preState)
    {
        GameStateManager.mIsEnter = false;
        // Returning here skips both the panel audio listener and the connection check.
        if (Singleton<CreatePlayerManager>.GetInstance().m_bHasChars == true)
        {
            // do noting
            return;
        }
        GameUIPanelBase win = GameUIManager.instance.GetWindow("char_select_panel");
        if (win != null)
        {
            win.EnableAudioListener(true);
        }
		Singleton<GameClient>.GetInstance().GetNetManager().SetCheckConnection(true);
    }

    public override bool TryLeaveState(GameState nextState)
    { 
        return true;
    }

    public override void LeaveState(GameState nextState)
    {
        GameUIPanelBase win = GameUIManager.instance.GetWindow("char_select_panel");
        if (win != null)
        {
            win.EnableAudioListener(false);
        }
    }
}
