using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using CinemaDirector;
using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// Plays the story cutscenes of the cinema config (eCCinema, "cinema_config"): by type and id
/// (quests, weddings, duels...) or the one of the map just entered, which is preloaded during the
/// scene load and started when the scene is ready. One cutscene plays at a time; when it finishes,
/// OnCutsceneEndEvent is called once.
/// </summary>
public class CCinemaManager : Singleton<CCinemaManager>
{
    public delegate void CutsceneEndEvent();

    /// <summary>Called (then dropped) when the next cutscene ends.</summary>
    public CutsceneEndEvent OnCutsceneEndEvent;

    public const int PlayOk = 0;
    public const int PlayNoConfig = 1;
    public const int PlayNoCutscene = 2;
    public const int PlayBusy = 3;

    /// <summary>Dialog text shows the player's name where it says this.</summary>
    public const string PlayerNameTag = "{PlayerName}";

    private const string CutsceneFolder = "cutscenes/";

    private CCinemaCfg mConfig;
    private CCutsceneData mPlaying;
    private readonly List<int> mPlayedOnce = new List<int>();

    private CCutsceneCfg mMapCutscene;
    private GameObject mMapCutscenePrefab;
    private bool mPreloading;
    private bool mPreloadEnd = true;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCCinema, "cinema_config", Load, ClearConfig);
    }

    public void Load(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        try
        {
            mConfig = GenericXmlSerializer.ReadFromXmlString<CCinemaCfg>(text);
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());
        }
    }

    public void ClearConfig()
    {
        mConfig = null;
    }

    private CCutsceneGroupCfg GetGroup(ECutsceneType type)
    {
        if (mConfig == null || mConfig.m_CutsceneGroupCfgList == null)
        {
            return null;
        }
        return mConfig.m_CutsceneGroupCfgList.Find(g => g != null && g.m_Type == (int)type);
    }

    /// <summary>A cutscene is playing.</summary>
    public bool HasCutscene()
    {
        return mPlaying != null;
    }

    /// <summary>
    /// Plays cutscene id of the type, with the given actors standing in for the scene's (null keeps
    /// the cutscene's own). 0 when it started; PlayNoConfig, PlayNoCutscene (its file could not be
    /// loaded) or PlayBusy (another one plays) otherwise, and nothing plays then.
    /// </summary>
    public int PlayCutscene(ECutsceneType type, int id, Transform viceActor, List<Transform> entityActors)
    {
        CCutsceneGroupCfg group = GetGroup(type);
        CCutsceneCfg cfg = group != null ? group.GetCutsceneCfg(id) : null;
        if (cfg == null)
        {
            return PlayNoConfig;
        }
        return Play(cfg, null, viceActor, entityActors);
    }

    private int Play(CCutsceneCfg cfg, GameObject prefab, Transform viceActor, List<Transform> entityActors)
    {
        if (mPlaying != null)
        {
            return PlayBusy;
        }
        if (prefab == null)
        {
            prefab = LoadCutscene(cfg);
        }
        if (prefab == null)
        {
            return PlayNoCutscene;
        }
        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        CCutsceneData data = obj != null ? obj.GetComponent<CCutsceneData>() : null;
        if (data == null)
        {
            if (obj != null)
            {
                UnityEngine.Object.Destroy(obj);
            }
            return PlayNoCutscene;
        }
        if (viceActor != null || entityActors != null)
        {
            data.SetActorGroup(viceActor, entityActors, null);
        }
        data.RegisterCutsceneFinished(OnCutsceneFinished);
        data.RegisterPlayAudioEvent(OnPlayAudio);
        if (!string.IsNullOrEmpty(cfg.m_Music))
        {
            data.PlaySceneMusic(cfg.m_Music);
        }
        if (cfg.m_TriggerOnce && !mPlayedOnce.Contains(cfg.m_ID))
        {
            mPlayedOnce.Add(cfg.m_ID);
        }
        mPlaying = data;
        data.PlayCutscene();
        return PlayOk;
    }

    private static GameObject LoadCutscene(CCutsceneCfg cfg)
    {
        if (cfg == null || string.IsNullOrEmpty(cfg.m_CutscenePath))
        {
            return null;
        }
        return Resources.Load(CutsceneFolder + cfg.m_CutscenePath) as GameObject;
    }

    private void OnCutsceneFinished(object sender, CutsceneEventArgs e)
    {
        CCutsceneData data = mPlaying;
        mPlaying = null;
        if (data != null)
        {
            data.UnRegisterCutsceneFinished(OnCutsceneFinished);
            data.UnRegisterPlayAudioEvent(OnPlayAudio);
            UnityEngine.Object.Destroy(data.gameObject);
        }
        CutsceneEndEvent end = OnCutsceneEndEvent;
        OnCutsceneEndEvent = null;
        if (end != null)
        {
            end();
        }
    }

    private void OnPlayAudio(string audioName)
    {
        Singleton<AudioManager>.GetInstance().PlayAudioSimple(audioName);
    }

    /// <summary>The cutscene reached its end on this frame (a stopped one counts as ended).</summary>
    public void OnUpdate()
    {
        if (mPlaying == null)
        {
            return;
        }
        if (mPlaying.m_Cutscene == null || mPlaying.gameObject == null)
        {
            OnCutsceneFinished(this, new CutsceneEventArgs());
        }
    }

    /// <summary>Entering map mapId: remembers its cutscene unless it plays once and was seen.</summary>
    public void CheckPreloadCutscene(int mapId)
    {
        mMapCutscene = null;
        mMapCutscenePrefab = null;
        mPreloading = false;
        mPreloadEnd = true;
        CCutsceneGroupCfg group = GetGroup(ECutsceneType.eCT_Map);
        CCutsceneCfg cfg = group != null ? group.GetMapCutsceneCfg(mapId) : null;
        if (cfg == null || (cfg.m_TriggerOnce && mPlayedOnce.Contains(cfg.m_ID)))
        {
            return;
        }
        mMapCutscene = cfg;
        mPreloadEnd = false;
    }

    /// <summary>The scene being loaded has a cutscene to load as well (its share of the progress).</summary>
    public bool IsNeedCutscenePreload()
    {
        return mMapCutscene != null;
    }

    public void PreloadMapCutscene(int sceneId)
    {
        if (mMapCutscene == null || mPreloading)
        {
            return;
        }
        mPreloading = true;
        mMapCutscenePrefab = LoadCutscene(mMapCutscene);
        mPreloadEnd = true;
    }

    public bool IsPreloadEnd()
    {
        return mPreloadEnd;
    }

    /// <summary>0 before the preload starts, 1 once it has ended.</summary>
    public float GetCinemaProgress()
    {
        if (mPreloadEnd)
        {
            return 1f;
        }
        return 0f;
    }

    /// <summary>The scene is ready: the map's cutscene (if any) plays now.</summary>
    public void StaPlayMapCutscene()
    {
        CCutsceneCfg cfg = mMapCutscene;
        GameObject prefab = mMapCutscenePrefab;
        mMapCutscene = null;
        mMapCutscenePrefab = null;
        if (cfg != null)
        {
            Play(cfg, prefab, null, null);
        }
    }

    /// <summary>Writes the player's name where the dialog says PlayerNameTag.</summary>
    public void ReplaceDialogeContent(ref string content)
    {
        if (string.IsNullOrEmpty(content) || content.IndexOf(PlayerNameTag, StringComparison.Ordinal) < 0)
        {
            return;
        }
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        content = content.Replace(PlayerNameTag, user != null ? user.GetRealName() : string.Empty);
    }

    /// <summary>Leaving the scene (or the game): the cutscene stops, without its end callback.</summary>
    public void ClearSysData()
    {
        if (mPlaying != null)
        {
            mPlaying.UnRegisterCutsceneFinished(OnCutsceneFinished);
            mPlaying.UnRegisterPlayAudioEvent(OnPlayAudio);
            mPlaying.StopCutscene();
            UnityEngine.Object.Destroy(mPlaying.gameObject);
            mPlaying = null;
        }
        OnCutsceneEndEvent = null;
        mMapCutscene = null;
        mMapCutscenePrefab = null;
        mPreloading = false;
        mPreloadEnd = true;
    }
}
