using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The full-screen effect over the game: when the player's character (slot 0) dies the screen
/// turns grey (EmScreenEffect.Death), and a newly loaded scene starts without an effect. The
/// effect reaches the shaders as the global colour _ScreenEffectColor.
/// </summary>
public class ScreenEffectManager : Singleton<ScreenEffectManager>
{
    private const string EffectColorName = "_ScreenEffectColor";
    private const byte UserSlot = 0;

    private static readonly Color DeathColor = new Color(0.3f, 0.3f, 0.3f, 1.0f);

    private EmScreenEffect mCurEffect = EmScreenEffect.None;
    private bool mListening = false;

    public void OnInit()
    {
        SetEffect(EmScreenEffect.None);
        if (mListening)
        {
            return;
        }
        mListening = true;
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIEntityDeath, OnEntityDeath);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoadSceneEnd, OnLoadSceneEnd);
    }

    private void OnEntityDeath(ClientEvent eve)
    {
        if (eve.GetParametersCout() > 0 && eve.GetParameter<byte>(0) == UserSlot)
        {
            SetEffect(EmScreenEffect.Death);
        }
    }

    private void OnLoadSceneEnd(ClientEvent eve)
    {
        SetEffect(EmScreenEffect.None);
    }

    private void SetEffect(EmScreenEffect effect)
    {
        mCurEffect = effect;
        Shader.SetGlobalColor(EffectColorName, mCurEffect == EmScreenEffect.Death ? DeathColor : Color.white);
    }
}
