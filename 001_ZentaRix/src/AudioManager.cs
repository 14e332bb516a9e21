using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// Plays the game's sounds: 3D sounds attached to entities and effects (AudioInof, handed out by
/// CreateAudioInfo and given back with GiveBackAudioInfo), simple UI sounds, NPC voices and the
/// scene music. Sound and music volumes are kept in PlayerPrefs (in thousandths). While audio is
/// switched off, or while any pause key (e.g. voice chat recording) is set, nothing starts playing.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
    /// <summary>
    /// One sound source: a game object with an AudioSource that may follow a transform.
    /// </summary>
    public class AudioInof
    {
        public GameObject InstanceObject;
        public string AudioName = string.Empty;
        public int Weight = 0;
        /// <summary>
        /// Seconds the sound lives once played; below 0 it lives until stopped.
        /// </summary>
        public float LifeTime = -1f;
        /// <summary>
        /// Set for a sound created only to load its resource: it is given back once loaded.
        /// </summary>
        public bool mRemoveSelfWhenLoadFinished = false;

        private AudioSource mSource;
        private bool mPlaying = false;
        private float mDelay = 0f;
        private float mPlayedTime = 0f;

        public AudioInof(string audioName, Vector3 pos, int weight)
        {
            AudioName = audioName ?? string.Empty;
            Weight = weight;
            InstanceObject = new GameObject(AudioName);
            InstanceObject.transform.position = pos;
            mSource = InstanceObject.AddComponent<AudioSource>();
        }

        public void PlayAudio()
        {
            PlayAudio(false, 0f);
        }

        /// <summary>
        /// Starts the sound after delay seconds (counted by AudioManager.Update); it does not start
        /// while audio is paused.
        /// </summary>
        public void PlayAudio(bool loop, float delay)
        {
            if (GetInstance().IsAudioPause())
            {
                return;
            }
            mSource.loop = loop;
            mSource.volume = GetInstance().GetAudioVolume();
            mDelay = delay > 0f ? delay : 0f;
            mPlayedTime = 0f;
            mPlaying = true;
            if (mDelay == 0f)
            {
                mSource.Play();
            }
        }

        public void StopAudio()
        {
            mPlaying = false;
            mSource.Stop();
        }

        public bool IsPlaying()
        {
            return mPlaying;
        }

        /// <summary>
        /// Whether the sound loops (as last played).
        /// </summary>
        public bool Loop
        {
            get { return mSource.loop; }
        }

        public Transform GetTransform()
        {
            return InstanceObject.transform;
        }

        /// <summary>
        /// Hangs the sound under parent, keeping its local place.
        /// </summary>
        public void Parent(Transform parent)
        {
            InstanceObject.transform.SetParent(parent, false);
        }

        public void Follow(Transform target)
        {
            Follow(target, Vector3.zero);
        }

        /// <summary>
        /// Hangs the sound under target at the local offset, so it moves with it.
        /// </summary>
        public void Follow(Transform target, Vector3 offset)
        {
            if (target == null)
            {
                return;
            }
            InstanceObject.transform.parent = target;
            InstanceObject.transform.localPosition = offset;
        }

        /// <summary>
        /// Detaches the sound; keepPosition leaves it where it was in the world.
        /// </summary>
        public void UnFollow(bool keepPosition)
        {
            Vector3 pos = InstanceObject.transform.position;
            InstanceObject.transform.parent = null;
            if (keepPosition)
            {
                InstanceObject.transform.position = pos;
            }
        }

        /// <summary>
        /// Advances the delay and the life time; true when the sound has ended by itself.
        /// </summary>
        internal bool Tick(float deltaTime)
        {
            if (!mPlaying)
            {
                return false;
            }
            if (mDelay > 0f)
            {
                mDelay -= deltaTime;
                if (mDelay <= 0f)
                {
                    mDelay = 0f;
                    mSource.Play();
                }
                return false;
            }
            mPlayedTime += deltaTime;
            if (LifeTime >= 0f && mPlayedTime >= LifeTime)
            {
                StopAudio();
                return true;
            }
            return false;
        }

        internal void SetVolume(float volume)
        {
            mSource.volume = volume;
        }
    }

    private const string AudioVolumeKey = "T3SS.AUDIO_VOLUME";
    private const string MusicVolumeKey = "T3SS.MUSIC_VOLUME";

    private readonly List<AudioInof> mAudioInfos = new List<AudioInof>();
    private readonly Dictionary<AudioInof, float> mGiveBack = new Dictionary<AudioInof, float>();
    private readonly HashSet<string> mPauseKeys = new HashSet<string>();
    private bool mAudioOn = true;
    private float mAudioVolume = 1f;
    private float mMusicVolume = 1f;

    private AudioInof mSimpleAudio = null;
    private AudioInof mNpcAudio = null;
    private AudioInof mMusic = null;
    private string mSceneMusic = string.Empty;
    private readonly List<string> mPreLoaded = new List<string>();

    /// <summary>
    /// Reads the saved volumes (1 when never saved).
    /// </summary>
    public void InitAudio()
    {
        mAudioVolume = PlayerPrefs.GetInt(AudioVolumeKey, 1000) / 1000f;
        mMusicVolume = PlayerPrefs.GetInt(MusicVolumeKey, 1000) / 1000f;
    }

    public float GetAudioVolume()
    {
        return mAudioVolume;
    }

    public float GetSceneMusicVolume()
    {
        return mMusicVolume;
    }

    /// <summary>
    /// Sets and saves the sound volume (clamped to 0..1) of every sound.
    /// </summary>
    public void ChangeAudioVolume(float volume)
    {
        mAudioVolume = Mathf.Clamp01(volume);
        PlayerPrefs.SetInt(AudioVolumeKey, Mathf.RoundToInt(mAudioVolume * 1000f));
        for (int i = 0; i < mAudioInfos.Count; i++)
        {
            mAudioInfos[i].SetVolume(mAudioVolume);
        }
    }

    /// <summary>
    /// Sets the music volume (clamped to 0..1); save keeps it for the next start.
    /// </summary>
    public void ChangeSceneMusicVolume(float volume, bool save)
    {
        mMusicVolume = Mathf.Clamp01(volume);
        if (save)
        {
            PlayerPrefs.SetInt(MusicVolumeKey, Mathf.RoundToInt(mMusicVolume * 1000f));
        }
        if (mMusic != null)
        {
            mMusic.SetVolume(mMusicVolume);
        }
    }

    /// <summary>
    /// Switches all audio on or off; off stops what plays.
    /// </summary>
    public void SwitchAudio(bool on)
    {
        mAudioOn = on;
        if (!on)
        {
            StopAll();
        }
    }

    /// <summary>
    /// Sets (pause true) or clears a pause key; audio is paused while any key is set.
    /// </summary>
    public void SwitchAudio(string key, bool pause)
    {
        if (string.IsNullOrEmpty(key))
        {
            return;
        }
        if (pause)
        {
            mPauseKeys.Add(key);
            StopAll();
        }
        else
        {
            mPauseKeys.Remove(key);
        }
    }

    public bool IsAudioPause()
    {
        return !mAudioOn || mPauseKeys.Count > 0;
    }

    /// <summary>
    /// Priority of the sounds of an entity type when many play at once: the player's own sounds
    /// come first, then other players, then everything else.
    /// </summary>
    public int GetEntityTypeFxWeight(EntityType type)
    {
        switch (type)
        {
            case EntityType.User:
                return 32;
            case EntityType.Player:
                return 16;
            default:
                return 8;
        }
    }

    public AudioInof CreateAudioInfo(string audioName, Vector3 pos, int weight)
    {
        return CreateAudioInfoWithLifeTime(audioName, pos, -1f, weight);
    }

    /// <summary>
    /// A new sound at pos that stops by itself lifeTime seconds after it starts (below 0: never).
    /// Null for an empty name.
    /// </summary>
    public AudioInof CreateAudioInfoWithLifeTime(string audioName, Vector3 pos, float lifeTime, int weight)
    {
        if (string.IsNullOrEmpty(audioName))
        {
            return null;
        }
        AudioInof info = new AudioInof(audioName, pos, weight);
        info.LifeTime = lifeTime;
        info.SetVolume(mAudioVolume);
        mAudioInfos.Add(info);
        return info;
    }

    public void GiveBackAudioInfo(AudioInof info)
    {
        GiveBackAudioInfo(info, 0f);
    }

    /// <summary>
    /// Releases a sound after delay seconds (at once for 0 or less): it is stopped and its object
    /// destroyed.
    /// </summary>
    public void GiveBackAudioInfo(AudioInof info, float delay)
    {
        if (info == null || !mAudioInfos.Contains(info))
        {
            return;
        }
        if (delay > 0f)
        {
            mGiveBack[info] = delay;
            return;
        }
        Release(info);
    }

    /// <summary>
    /// Plays a 2D (UI) sound after delay seconds; a new simple sound replaces the previous one.
    /// </summary>
    public void PlayAudioSimple(string audioName, float delay = 0f)
    {
        StopAudioSimple();
        mSimpleAudio = CreateAudioInfo(audioName, Vector3.zero, 0);
        if (mSimpleAudio != null)
        {
            mSimpleAudio.PlayAudio(false, delay);
        }
    }

    public void StopAudioSimple()
    {
        if (mSimpleAudio != null)
        {
            Release(mSimpleAudio);
            mSimpleAudio = null;
        }
    }

    /// <summary>
    /// Plays an NPC voice after delay seconds, replacing the voice that plays.
    /// </summary>
    public void PlayNpcAudio(string audioName, float delay)
    {
        StopNpcAudio(0f);
        mNpcAudio = CreateAudioInfo(audioName, Vector3.zero, 0);
        if (mNpcAudio != null)
        {
            mNpcAudio.PlayAudio(false, delay);
        }
    }

    /// <summary>
    /// Stops the NPC voice after delay seconds.
    /// </summary>
    public void StopNpcAudio(float delay)
    {
        if (mNpcAudio != null)
        {
            GiveBackAudioInfo(mNpcAudio, delay);
            mNpcAudio = null;
        }
    }

    /// <summary>
    /// Plays music number musicId ("music_" and the number) as the background music.
    /// </summary>
    public void PlayMusic(ushort musicId, AssetPRI assetPRI)
    {
        ChangeSceneMusic(string.Format("music_{0}", musicId));
    }

    /// <summary>
    /// Loops musicName as the background music; the same music keeps playing, another one
    /// replaces it.
    /// </summary>
    public void ChangeSceneMusic(string musicName)
    {
        if (string.IsNullOrEmpty(musicName) || (musicName == mSceneMusic && mMusic != null && mMusic.IsPlaying()))
        {
            return;
        }
        if (mMusic != null)
        {
            Release(mMusic);
            mMusic = null;
        }
        mSceneMusic = musicName;
        mMusic = CreateAudioInfo(musicName, Vector3.zero, 0);
        mMusic.SetVolume(mMusicVolume);
        mMusic.PlayAudio(true, 0f);
    }

    /// <summary>
    /// Switches to the combat music of the scene.
    /// </summary>
    public void ChangeSceneCombatMusic(string musicName)
    {
        ChangeSceneMusic(musicName);
    }

    /// <summary>
    /// Starts the scene's music again after loading a scene.
    /// </summary>
    public void LoadSceneAudio()
    {
        if (!string.IsNullOrEmpty(mSceneMusic) && (mMusic == null || !mMusic.IsPlaying()))
        {
            string music = mSceneMusic;
            mSceneMusic = string.Empty;
            ChangeSceneMusic(music);
        }
    }

    /// <summary>
    /// Starts the ambient sounds of a loaded scene, each looping at its place; leaving the scene
    /// releases them (UnLoadSceneAudio).
    /// </summary>
    public void CreateSceneAudioInfo(List<SceneAudioData> audioList)
    {
        if (audioList == null)
        {
            return;
        }
        for (int i = 0; i < audioList.Count; i++)
        {
            SceneAudioData data = audioList[i];
            if (data == null)
            {
                continue;
            }
            AudioInof info = CreateAudioInfo(data.mAudioName,
                new Vector3((float)data.mPosX, (float)data.mPosY, (float)data.mPosZ), data.mWeight);
            if (info != null)
            {
                info.PlayAudio(true, 0f);
            }
        }
    }

    /// <summary>
    /// Releases the sounds of the scene being left (all but the music).
    /// </summary>
    public void UnLoadSceneAudio(string sceneName)
    {
        ClearAllSceneAudio();
    }

    public void ClearAllSceneAudio()
    {
        for (int i = mAudioInfos.Count - 1; i >= 0; i--)
        {
            if (mAudioInfos[i] != mMusic)
            {
                Release(mAudioInfos[i]);
            }
        }
        mSimpleAudio = null;
        mNpcAudio = null;
    }

    /// <summary>
    /// Notes a sound resource to keep ready; count is how many copies the caller expects.
    /// </summary>
    public void PreLoadTemplate(string resPath, int count)
    {
        if (!string.IsNullOrEmpty(resPath) && !mPreLoaded.Contains(resPath))
        {
            mPreLoaded.Add(resPath);
        }
    }

    /// <summary>
    /// Runs the delays, life times and delayed give-backs of the sounds. Sounds made only to
    /// load their resource (mRemoveSelfWhenLoadFinished) are given back here, their resource
    /// being ready by then.
    /// </summary>
    public void Update(float deltaTime)
    {
        for (int i = mAudioInfos.Count - 1; i >= 0; i--)
        {
            if (mAudioInfos[i].mRemoveSelfWhenLoadFinished)
            {
                Release(mAudioInfos[i]);
                continue;
            }
            mAudioInfos[i].Tick(deltaTime);
        }
        if (mGiveBack.Count == 0)
        {
            return;
        }
        List<AudioInof> due = new List<AudioInof>();
        List<AudioInof> keys = new List<AudioInof>(mGiveBack.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            float left = mGiveBack[keys[i]] - deltaTime;
            if (left <= 0f)
            {
                due.Add(keys[i]);
            }
            else
            {
                mGiveBack[keys[i]] = left;
            }
        }
        for (int i = 0; i < due.Count; i++)
        {
            Release(due[i]);
        }
    }

    private void StopAll()
    {
        for (int i = 0; i < mAudioInfos.Count; i++)
        {
            mAudioInfos[i].StopAudio();
        }
    }

    private void Release(AudioInof info)
    {
        info.StopAudio();
        mGiveBack.Remove(info);
        mAudioInfos.Remove(info);
        if (info.InstanceObject != null)
        {
            UnityEngine.Object.Destroy(info.InstanceObject);
        }
    }
}
