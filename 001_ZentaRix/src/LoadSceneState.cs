/*
 * Game state for loading a map scene. Entering it fires the load-start event, stops AI, and
 * prepares and shows the loading step panel for the current map's play type. The panel's
 * completion callback then asks SceneManager to load the map in GameClient.MapID. While the state
 * is active, each update ticks entities, particles, audio and cinema, and late update forwards to
 * MainGame. Entry and exit are refused while m_IsLoading is set, and LoadComplete clears it.
 */
using FenteDex;
using Common;
using ZentaRix;
using UnityEngine;

/// <summary>
/// 场景加载状态
/// </summary>
public class LoadSceneState : GameState
{
    //是否加载资源中，包含Map、Role、Effect、Audio
    private bool m_IsLoading = false;

    /// <summary>
    /// GSType identifies this state as ELoadScene.
    /// </summary>
    public LoadSceneState() : base()
    {
        this.GSType = GameStateType.ELoadScene;
    }

    /// <summary>
    /// 状态机update阶段
    /// </summary>
    /// <param name="deltaTime"></param>
    public override void OnUpdate(float deltaTime)
    {
        // Keeps entity, particle, audio and cinema updates running while this state is active.
        Singleton<EntityManager>.GetInstance().UpdateAllEntity(deltaTime);
        Singleton<ParticleManager>.GetInstance().Update(deltaTime);
        Singleton<AudioManager>.GetInstance().Update(deltaTime);
        CCinemaManager.GetInstance().OnUpdate();
    }

    /// <summary>
    /// 状态机LateUpdate阶段
    /// </summary>
    /// <param name="deltaTime"></param>
    public override void OnLateUpdate(float deltaTime)
    {
        MainGame.GetInstance().OnLateUpdate(deltaTime);
    }

    public void ExitGame()
    {
    }

    #region 进入状态

    /// <summary>
    /// 是否可以进入场景加载状态
    /// </summary>
    /// <param name="preState"></param>
    /// <returns></returns>
    public override bool TryEnterState(GameState preState)
    {
        // Entry is refused while a load is still marked as in progress.
        if (this.m_IsLoading)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 进入场景加载状态
    /// </summary>
    /// <param name="preState"></param>
    public override void EnterState(GameState preState)
    {
        // Load-start work runs before any UI change: the start event is handled and AI is stopped.
        LoadSceneStart();
       
        PBEScenePlayType pBEScenePlayType = Singleton<CMapManager>.GetInstance().GetScenePlayType(Singleton<GameClient>.GetInstance().MapID);
        var sceneStep = GameUIManager.instance.GetWindow("load_scene_step_panel") as UILoadSceneStepEx;
        if (sceneStep != null)
        {
            sceneStep.EnableAudioListener(true);
            sceneStep.SetCurMapBack(pBEScenePlayType);
        } 

        // Only these six play types switch the main window into its PK layout; other play types
        // leave it unchanged.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_CangQiongPK
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_GuildBattle
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_CrossGuildBattle
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorDefenseDungeon
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorArenaDungeon
            )
        {
            CUIMainWindowPanel mainWindow = GameUIManager.instance.GetWindow("main_interface_panel") as CUIMainWindowPanel;
            if (null != mainWindow)
            {
                mainWindow.InitCangQiongPK(true);
            }
        }

        ClientEvent ge = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoadSceneChangeBackTexture);
        if (null != ge)
        {
            ge.SetID(GameEventID.GELoadSceneChangeBackTexture);
            ge.AddParameter(true);
        }

        // The scene-loaded flag is reset only when a scene already exists.
        if (SceneManager.GetInstance().mScene != null)
        {
            SceneManager.GetInstance().mSceneLoaded = false;
        }
        // The actual map load waits for this panel, because OnUILoadSceneEnable is its completion
        // callback.
        GameUIManager.instance.ShowWindow("load_scene_step_panel", true, OnUILoadSceneEnable);
        Singleton<GameClient>.GetInstance().GetNetManager().SetCheckConnection(true);
        Singleton<PerformanceStateMgr>.GetInstance().currentState = EPerformanceState.EState_Busy;

    }

    private void LoadSceneStart()
    {
        // This event alone is passed to ImmediatelyActiveEvent right after AddEvent, so it is
        // handled before AI is stopped.
        ClientEvent ge = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoadSceneStar);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().ImmediatelyActiveEvent(ge);

        AIController.GetInstance().StopWithoutBreakMaps();
        UserController.ScenceChanging = true;
    }

    /// <summary>
    /// 主UI界面加载完成之后执行
    /// </summary>
    /// <param name="NullPointer"></param>
    public void OnUILoadSceneEnable(WWWLoaderBatch NullPointer)
    {
        LoadScene(Singleton<GameClient>.GetInstance().MapID);
    }

    #endregion

    #region 离开状态

    /// <summary>
    /// 是否可以离开场景加载状态
    /// </summary>
    /// <param name="nextState"></param>
    /// <returns></returns>
    public override bool TryLeaveState(GameState nextState)
    {
        if (this.m_IsLoading)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 离开场景加载状态
    /// </summary>
    /// <param name="nextState"></param>
    public override void LeaveState(GameState nextState)
    {

    }
    #endregion

    #region 加载场景地图资源
    /// <summary>
    /// 场景暂停音效
    /// </summary>
    /// <param name="mapID"></param>
    /// <returns></returns>
    private bool PauseAudio(int mapID)
    {
        // True when mapID appears in MustPauseMaps; a null list means no map pauses.
        if (xyjClient.Setting.MustPauseMaps == null)
        {
            return false;
        }
        for (int i = 0; i < xyjClient.Setting.MustPauseMaps.Count; ++i)
        {
            if (mapID == xyjClient.Setting.MustPauseMaps[i])
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Loads the given map through SceneManager. EnterState reaches this through the panel
    /// callback, passing GameClient.MapID.
    /// </summary>
    public void LoadScene(ushort mapID)
    {
        SceneManager.GetInstance().LoadScene(mapID);
    }
    #endregion

    #region 加载完成回调
    /// <summary>
    /// Clearing m_IsLoading lets TryEnterState and TryLeaveState succeed again.
    /// </summary>
    private void LoadComplete()
    {
        this.m_IsLoading = false;
    }
    #endregion
}
