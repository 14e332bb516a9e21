using UnityEngine;
using FenteDex;

/// <summary>
/// The game while the player is in a scene (MainGameState): each frame it runs the in-game
/// managers in a fixed order (entities, the player's and pet's control, battle,
/// effects, sound, timers), and in the late frame what follows the moved entities (head infos,
/// shadows). It also holds the camera: the game camera on the scene's main camera, and the scene's
/// CameraState, whose area (mX, mZ, mWidth, mHeight) maps scene points to the shown map.
/// </summary>
public class MainGame : Singleton<MainGame>
{
    private const string CameraViewKey = "T3SS.CAMERA_VIEW";

    /// <summary>
    /// The CameraState of the loaded scene's main camera; null until the camera is set up for a
    /// scene, and again after leaving the game.
    /// </summary>
    public static CameraState mCameraState = null;

    private PetEntity mPetUser = null;
    private int mCameraViewType = -1;

    /// <summary>
    /// The camera view the player chose in the options; kept across runs.
    /// </summary>
    public int cameraViewType
    {
        get
        {
            if (mCameraViewType < 0)
            {
                mCameraViewType = PlayerPrefs.GetInt(CameraViewKey, 0);
            }
            return mCameraViewType;
        }
        set
        {
            mCameraViewType = value;
            PlayerPrefs.SetInt(CameraViewKey, value);
        }
    }

    /// <summary>
    /// The player's pet that is out (null when none); its AI runs with the game frame.
    /// </summary>
    public void SetPetUser(PetEntity pet)
    {
        mPetUser = pet;
    }

    /// <summary>
    /// On entering the game the camera is set up for the scene and the user's controller takes
    /// the user entity (it binds the joystick and the touches to it). The first entry after a
    /// login (firstEnter) starts without a pet: one of an earlier character must not run; the pet
    /// controller sets the new one when it comes out.
    /// </summary>
    public void OnInit(bool firstEnter)
    {
        if (firstEnter)
        {
            mPetUser = null;
        }
        OnSmoothCameraAdvancedInit();
        Singleton<UserController>.GetInstance().OnInit(Singleton<EntityManager>.GetInstance().GetUserEntity());
    }

    /// <summary>
    /// Puts the game camera on the scene's main camera (once per camera) and takes the scene's
    /// camera state; without a main camera nothing changes.
    /// </summary>
    public void OnSmoothCameraAdvancedInit()
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }
        GameObject camObj = cam.gameObject;
        if (camObj.GetComponent<SmoothCameraAdvanced>() == null)
        {
            camObj.AddComponent<SmoothCameraAdvanced>();
        }
        CameraState state = camObj.GetComponent<CameraState>();
        mCameraState = state;
        if (SmoothCameraAdvanced.Instance != null)
        {
            SmoothCameraAdvanced.Instance.SightType = state != null
                ? (SmoothCameraAdvanced.CameraSight)state.SightType
                : SmoothCameraAdvanced.CameraSight.Default;
        }
    }

    /// <summary>
    /// One game frame. The order is fixed so that each manager sees the results of the ones it
    /// depends on: entities and their control first, then what reacts to them.
    /// </summary>
    public void OnUpdate(float deltaTime)
    {
        Singleton<EntityManager>.GetInstance().UpdateAllEntity(deltaTime);
        Singleton<UserController>.GetInstance().OnUpdate(deltaTime);
        Singleton<MountManager>.GetInstance().Update();
        if (mPetUser != null)
        {
            Singleton<PetAIController>.GetInstance().OnUpdate(deltaTime);
        }
        Singleton<BattleModule.BattleManager>.GetInstance().Update();
        Singleton<ParticleManager>.GetInstance().Update(deltaTime);
        Singleton<AudioManager>.GetInstance().Update(deltaTime);
        CCinemaManager.GetInstance().OnUpdate();
        Singleton<AvatarManager>.GetInstance().OnUpdate();
        Singleton<CBubbleSpeakManager>.GetInstance().OnUpdate();
        Singleton<ChatManager>.GetInstance().Update();
        Singleton<MessagePromptMgr>.GetInstance().Update();
        Singleton<TitleManager>.GetInstance().OnUpdate();
        Singleton<BattlefieldManager>.GetInstance().OnUpdate();
        Singleton<PvPManager>.GetInstance().OnUpdate(deltaTime);
        Singleton<TreasureMapManager>.GetInstance().OnUpdate(deltaTime);
        Singleton<BambooManager>.GetInstance().Update();
        Singleton<CNewVillageManager>.GetInstance().Update();
        Singleton<UIFrameFxManager>.GetInstance().OnUpdate();
    }

    /// <summary>
    /// After every entity has moved this frame: their head infos follow them.
    /// </summary>
    public void OnLateUpdate(float deltaTime)
    {
        Singleton<EntityManager>.GetInstance().UpdateAllEntityHeadInfo();
    }

    /// <summary>
    /// Leaving the game: the scene's camera state and the pet are dropped.
    /// </summary>
    public void OnExit()
    {
        mCameraState = null;
        mPetUser = null;
    }
}
