/*
 * Draws a minimap panel: a square map sprite with the player's marker, the scene name, the
 * player's coordinates and the current line, plus NewRadarObjectInfo markers kept in
 * mRadarObjArray by byte entity ID. Scene-load handling sets the map image, a rotation matrix and
 * the world-to-sprite zoom. ComputeLocalPos turns world positions into sprite-local points, and
 * Update reapplies this to the player and every marker each mUpdateRecycle seconds. Entity add,
 * delete, icon and token events create, reactivate, hide or restyle markers. Radar events are
 * registered in Awake and removed in OnRemove, while line events are switched on by OnShow and off
 * by OnClose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;
using ProtoBuf;
using FenteDex;

public class CUINewOverAllRadar : GameUIPanelBase
{
    /// <summary>
    /// Seconds between position refreshes; Awake replaces it with the client setting.
    /// </summary>
    private float                                mUpdateRecycle     = 0.5f;
    /// <summary>
    /// Depth given to the player marker and to every marker built by CreateRadarObjByIndex.
    /// </summary>
    private const int                            mPlayerRadarDepth  = 9;

    private bool                                 mIsLoadSceneComplete;
    private bool                                 mSceneCameraStateIsReady;
    private float                                mCurrentUpdate;
    /// <summary>
    /// Side length, in UI units, of the square map sprite.
    /// </summary>
    private float                                mMapSpriteSize     = 150f;
    /// <summary>
    /// Sprite units per display unit, set by SetBackGroundSize.
    /// </summary>
    private float                                mCurrentZoom;
    /// <summary>
    /// Width taken from the scene camera's CameraState; it is the display-space extent the map
    /// sprite covers.
    /// </summary>
    private float                                mMapOriSize;
    private UIIconBaseEx                         mMapIconBase       = new UIIconBaseEx();
    private ushort                               mMapID;
    /// <summary>
    /// Static, so the z read from the player sprite in Awake is shared by every instance.
    /// </summary>
    private static float                         mPlayerIconLocalZ;
    private float                                mMapRotationAngle ;
    private System.Text.StringBuilderEx          mLabStrBuilder;
    private int                                  mPlayerPosX;
    private int                                  mplayerPosY;
    /// <summary>
    /// Rows of the 2x2 rotation matrix built by ComputeTransMatrix.
    /// </summary>
    private UnityEngine.Vector2                  mTransMatrixX;
    private UnityEngine.Vector2                  mTransMatrixY;
    private UnityEngine.Vector3                  mPlayerPosition;
    private UnityEngine.Vector3                  mPlayerIconOriSize;
    private UnityEngine.Vector3                  mTempVector3;
    private UnityEngine.Vector3                  mMainFrameToPlayerOffset;
    private FenteDex.UserEntity              mUserEntity;
    /// <summary>
    /// One slot per byte entity ID; 256 entries let any byte value index it.
    /// </summary>
    private NewRadarObjectInfo[]                 mRadarObjArray;

    private UnityEngine.GameObject               mMapBackGroundFrame;
    private UIIconBaseEx                         mPalyerIcon;
    private UISlicedSprite                       mPlayerSprite;
    private UISlicedSprite                       mMapSprite;
    private UILabel                              mSceneName;
    private UILabel                              mPlayerPos;
    private UILabel                              mCurLineLabel;

    /// <summary>
    /// Stops SetEventListen from adding or removing the line handlers twice.
    /// </summary>
    private bool mEveListen = false;//是否监听过事件 20130605

    /// <summary>
    /// Points to the most recently awoken panel; nothing here clears it.
    /// </summary>
    private static CUINewOverAllRadar _Instance = null;

    public static CUINewOverAllRadar GetInstance()
    {
        return _Instance;
    }

    void Awake()
    {
        mUpdateRecycle = xyjClient.Setting.RadarUpdateRecycleTime;

        _Instance = this;
        GameObject obj = ObjectCommon.GetChild(gameObject, "Anchor_Bottom/Window/o", false);
        // If the Anchor_Bottom/Window/o child is missing, Awake stops here: no widgets are bound,
        // mRadarObjArray stays null and radar events are not registered.
        if (obj == null)
        {
            return;
        }

        mSceneName = ObjectCommon.GetChildUILabel(obj, "l");
        if (mSceneName != null)
        {
            mSceneName.text = string.Empty;
        }


        mPlayerPos = ObjectCommon.GetChildUILabel(obj, "l2");
        if (mPlayerPos != null)
        {
            mPlayerPos.text = string.Empty;
        }

        mCurLineLabel = ObjectCommon.GetChildUILabel(obj, "l3");
        if (mCurLineLabel != null)
        {
            mCurLineLabel.text = string.Empty;
        }
        
        mMapBackGroundFrame = ObjectCommon.GetChild(obj, "bf", false);
        mPlayerSprite = ObjectCommon.GetChildUISlicedSprite(obj, "bf/ss2");
        if(mPlayerSprite != null)
        {
            // The marker's z is saved so UpdateUserPosition moves it only in x and y.
            mPlayerIconLocalZ = mPlayerSprite.transform.localPosition.z;
            ExUITweenScale tweenScale = mPlayerSprite.GetComponent<ExUITweenScale>();
            if (tweenScale != null)
            {
                // Any scale tween on the player marker is destroyed, leaving the marker at a fixed
                // scale.
                Destroy(tweenScale);
            }
            SetUserIcon(mPlayerSprite);
            mPlayerSprite.depth = mPlayerRadarDepth;
        }

        mMapSprite = ObjectCommon.GetChildUISlicedSprite(obj, "bf/ss1");
        if(mMapSprite != null)
        {
            mMapIconBase.SetSprite(mMapSprite);

            UIEventListener listener = UIEventListener.Get(mMapSprite.gameObject);
            if (listener != null)
            {
                // Clicking the map opens the area map.
                listener.onClick = new UIEventListener.VoidDelegate(OnSceneClick);
            }
        }

        mMapID = FenteDex.Singleton<FenteDex.GameClient>.Instance.MapID;
        mRadarObjArray = new NewRadarObjectInfo[256];
        mLabStrBuilder = new System.Text.StringBuilderEx(32);
        RegisterRadarEvents();
    }
    
    private void SetEventListen(bool bListen)
    {
        // A request for the current state does nothing.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            // Both a line change and a line initialisation refresh the line label through
            // FlushBranch.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEServiceBranchChange,
                OnBranchChange);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELINEINIT,
               OnBranchChange);
            //野外分线支持增加监听野外线路的初始化消息
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEServiceBranchChange,
               OnBranchChange);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GELINEINIT,
                OnBranchChange);
        }

        mEveListen = bListen;
    }

    void OnBranchChange(ClientEvent eve)
    {
        FlushBranch();
    }

    void SetUserIcon(UISlicedSprite sprite)
    {
        mPalyerIcon = new UIIconBaseEx();
        mPalyerIcon.SetSprite(sprite);
    }
    
    void Update()
    {
        // Time builds up until it reaches mUpdateRecycle. That frame resets the timer and
        // refreshes the player and every marker, so at 0.5 s this happens about twice a second.
        if (mCurrentUpdate < mUpdateRecycle)
        {
            mCurrentUpdate += Time.deltaTime;
        }
        else
        {
            mCurrentUpdate = 0f;
            this.UpdateUserPosition();
            this.UpdateAllEnityInRadar(Time.deltaTime);
        }
    }

    public override void OnShow(object showParam = null)
    {
        mSceneCameraStateIsReady = false;
        // Scene data is reloaded directly with a null event, so the map is current on show even if
        // the load-end event fired earlier.
        LoadSceneComplete(null);
        SetEventListen(true);
        RefreshUI();
    }

    /// <summary>
    /// Waits frame by frame until MainGame.mCameraState exists and SetBackGroundSize has marked the
    /// scene loaded, then rebuilds the UI once.
    /// </summary>
    IEnumerator CheckState()
    {
        while (!mSceneCameraStateIsReady || !mIsLoadSceneComplete)
        {
            if (MainGame.mCameraState != null)
            {
                mSceneCameraStateIsReady = true;
            }

            yield return 1;
        }

        RefreshUI();
    }

    void RefreshUI()
    {
        // The player icon style is set first, then entity markers are synced, then the player is
        // placed, then every marker.
        FlushUserIcon();
        ForceFlushUI();
        UpdateUserPosition(false);
        UpdateAllEnityInRadar(Time.deltaTime);
    }

    void FlushBranch()
    {
        if (mCurLineLabel != null)
        {
            //野外分线支持 支持副本线路切换，切换场景时才显示线路
            if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().IsCanChangeBranch())
            {
                mCurLineLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MapLine"), ServerBranchManager.GetInstance().GetCurLine());
            }
            else
            {
                mCurLineLabel.text = string.Empty;
            }
        }
    }

    public override void OnRemove()
    {
        UnRegisterRadarEvents();
        mCurLineLabel = null;

        if (mPalyerIcon != null)
        {
            mPalyerIcon.Clear();
            mPalyerIcon = null;
        }
        mMapIconBase.Clear();
    }

    public override void OnClose()
    {
        if (mRadarObjArray != null)
        {
            for (int i = 0; i < mRadarObjArray.Length; ++i)
            {
                if (mRadarObjArray[i] == null)
                {
                    continue;
                }
                mRadarObjArray[i].UnActive(false);
            }
        }
        SetEventListen(false);
    }

    protected void OnSceneClick(GameObject gObj)
    {
        FenteDex.Singleton<MapMarkManager>.GetInstance().OpenAreaMap();
    }

    public void ComputeEntityLocalPos(ref Vector3 localPosition, EntityCL entity)
    {
        // A null entity leaves localPosition unchanged.
        if (entity == null)
        {
            return;
        }
        ComputeLocalPos(ref localPosition, entity.GetPosition());
    }

    public void ComputeLocalPos(ref Vector3 localPosition, Vector3 pos)
    {
        //从场景的绝对位置计算出小图的位置
        mTempVector3 = SceneManager.GetInstance().GetScene2ShowPoint(pos);//先转换到显示坐标系来
        float x = (mTempVector3.z - mMapOriSize * 0.5f) * mCurrentZoom;
        float y = (mMapOriSize * 0.5f - mTempVector3.x) * mCurrentZoom;
        // Applies the rotation rows: at 0 degrees (25, 25) stays (25, 25, 0), and at 45 degrees it
        // becomes about (35.4, 0, 0).
        localPosition.Set(x * mTransMatrixX.x + y * mTransMatrixX.y, x * mTransMatrixY.x + y * mTransMatrixY.y, 0);
    }

    public void UpdateUserPosition(bool forceUpdate = false)
    {
        // On the first call only the user entity (ID 0) is fetched, and the marker starts moving
        // on the next call.
        if (mUserEntity == null)
        {
            mUserEntity = EntityManager.GetInstance().GetEntity(0) as UserEntity;
            return;
        }
        // Nothing moves until the user entity reports Ready.
        if(mUserEntity.GetEntityStatus() != EntityCL.TEntityStatus.Ready)
        {
            return;
        }

        //玩家状态是ready状态之后，进行地图坐标更新
        ComputeEntityLocalPos(ref mTempVector3, mUserEntity);
        if(mTempVector3.x != mPlayerPosition.x || mTempVector3.y != mPlayerPosition.y)
        {
            mPlayerPosition.x = mTempVector3.x;
            mPlayerPosition.y = mTempVector3.y;
        }
        if(mPlayerSprite != null)
        {
            mTempVector3.z = mPlayerIconLocalZ;
            mPlayerSprite.transform.localPosition = mTempVector3;
        }

        mTempVector3 = SceneManager.GetInstance().GetScene2ShowPoint(mUserEntity.GetPosition());
        // The text is rebuilt only when the whole-number display x or z changes, or when forced,
        // so moves within one unit keep the old text.
        if (forceUpdate || (int)mTempVector3.x != mPlayerPosX || (int)mTempVector3.z != mplayerPosY)
        {
            mPlayerPosX = (int)mTempVector3.x;
            mplayerPosY = (int)mTempVector3.z;
            if(mPlayerPos != null)
            {
                mPlayerPosition = mTempVector3;
                mLabStrBuilder.Length = 0;
                // With a camera state, its mX and mZ are added to the shown values: 10 and 20 with
                // offsets 100 and 200 read (110, 220).
                if (MainGame.mCameraState == null)
                {
                    mLabStrBuilder.AppendFormat("({0}, {1})", mPlayerPosX, mplayerPosY);
                }
                else
                {
                    mLabStrBuilder.AppendFormat("({0}, {1})", mPlayerPosX + MainGame.mCameraState.mX, mplayerPosY + MainGame.mCameraState.mZ);
                }

                mPlayerPos.text = mLabStrBuilder.ToString();
            }
        }
    }

    public void UpdateAllEnityInRadar(float deltaTime)
    {
        if(mRadarObjArray == null)
        {
            return;
        }
        int nArrayLength = mRadarObjArray.Length;
        for (int i = 0; i < nArrayLength; ++i)
        {
            if(mRadarObjArray[i] == null)
            {
                continue;
            }

            // Each marker gets the current sprite size, map size and zoom to place itself.
            mRadarObjArray[i].OnUpdate(this.mMapSpriteSize, mMapOriSize, mCurrentZoom);
        }
    }
    
    void SetBackGroundSize()
    {
        if(mMapSprite != null)
        {
            mMapSprite.width = (int)mMapSpriteSize;
            mMapSprite.height = (int)mMapSpriteSize;
        }

        // A width of zero or less would break the zoom division, so it is logged and replaced with
        // 1.
        if (mMapOriSize <= 0)
        {
            ClientCommon.Log("mMapOriSize didn't <= 0");
            mMapOriSize = 1f;
        }

        // Example: sprite size 150 over map size 300 gives zoom 0.5.
        mCurrentZoom = mMapSpriteSize / mMapOriSize;

        // For maps rotated by 45 or -45 degrees the zoom is divided by 1.4, so 0.5 becomes about
        // 0.357.
        if (mMapRotationAngle == 45f || mMapRotationAngle == -45f)
        {
            mCurrentZoom /= 1.4f;
        }
        
        // This is one of the two flags CheckState waits on.
        mIsLoadSceneComplete = true;
    }
    
    void SetSceneMap()
    {
        string scenName = FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().GetSceneName(mMapID);

        if(mSceneName != null)
        {
            // In main-city and wild scenes the shown name is prefixed with the current camp name
            // and a dot separator.
            if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_MainCity
                ||FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_Wild)
            {
                mSceneName.text = string.Format("{0}•{1}", AIController.GetInstance().GetCurCampName(), FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().GetSceneShowName(mMapID));
            }
            else
            {
                mSceneName.text = FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().GetSceneShowName(mMapID);
            }
        }

        if(mMapBackGroundFrame != null && mMapSprite != null)
        {
            mMapSprite.enabled = true;
            // The scene name is used as both the atlas and the sprite name of the map image.
            mMapIconBase.SetIcon(scenName, scenName, DefaultIconType.DIT_Map);
        }

        PBEMapCameraType sceneMapType = FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().GetSceneMapType(mMapID);
        // LeftTop cameras turn the map by 45 degrees, RightTop by -45, and any other type by 0.
        switch (sceneMapType)
        {
            case PBEMapCameraType.LeftTop:
                mMapRotationAngle = 45f;
                break;
            case PBEMapCameraType.RightTop:
                mMapRotationAngle = -45f;
                break;
            default:
                mMapRotationAngle = 0f;
                break;
        }

        ComputeTransMatrix();
    }
    
    /// <summary>
    /// Builds rows (cos, sin) and (-sin, cos), which ComputeLocalPos uses to turn points clockwise
    /// by mMapRotationAngle. At 0 degrees the rows are (1, 0) and (0, 1).
    /// </summary>
    void ComputeTransMatrix()
    {
        float sin = Mathf.Sin(mMapRotationAngle / 180 * Mathf.PI);
        float cos = Mathf.Cos(mMapRotationAngle / 180 * Mathf.PI);
        mTransMatrixX.Set(cos, sin);
        mTransMatrixY.Set(-sin, cos);
    }

    private void FlushUserIcon()
    {
        if(mPalyerIcon == null)
        {
            return;
        }
        RadarIconInfo info = FenteDex.Singleton<RadarIconManager>.Instance.GetRadarIconInfoByType(RadarIconType.RadarIconUser);

        // Without icon info for the user type, the player marker keeps its previous look.
        if (info != null)
        {
            mPalyerIcon.SetIcon(info.mAtlas, info.mSprite, DefaultIconType.DIT_Item);
            if (mPlayerSprite != null)
            {
                mPlayerSprite.color = MapMarkManager.Get16Str2Color(info.mColor);
                mPlayerSprite.width = info.mWidth;
                mPlayerSprite.height = info.mHeight;
            }
        }
    }

    private void ForceFlushUI()
    {
        EntityManager em = EntityManager.GetInstance();
        // Walks IDs 1 to 254: ID 0 is the user, drawn by the player marker, and slot 255 is not
        // visited.
        for(byte i = 1; i < 255; ++i)
        {
            EntityCL entity = em.GetEntity(i);
            if(entity == null)
            {
                // A slot whose entity is gone is hidden but kept, so ReActive can reuse it later.
                if(mRadarObjArray[i] != null)
                {
                    mRadarObjArray[i].UnActive(false);
                }
            }
            else if (mRadarObjArray[i] == null)
            {
                CreateRadarObjByIndex(i, entity);
            }
            else
            {
                mRadarObjArray[i].ReActive(entity);
            }
        }
    }

    public void RegisterRadarEvents()
    {
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEUIAddEntity,
            OnEntityAdded);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEUIDeleteEnity,
            OnEntityDeleted);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEUIRadarChangeEntityIcon,
            UpdateEntityIcon);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFlushQuestState,
            UpdateAllEntityIcon);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELoadSceneEnd,
            LoadSceneComplete);

        //竞技场状态变化
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEIMBATTLETOKENCHANGE,
            this.OnTokenChange);
    }

    public void UnRegisterRadarEvents()
    {
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUIAddEntity,
            this.OnEntityAdded);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUIDeleteEnity,
            this.OnEntityDeleted);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUIRadarChangeEntityIcon,
            this.UpdateEntityIcon);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFlushQuestState,
            this.UpdateAllEntityIcon);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GELoadSceneEnd,
            this.LoadSceneComplete);

        //竞技场状态变化
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEIMBATTLETOKENCHANGE,
            this.OnTokenChange);
    }

    /// <summary>
    /// SetSceneMap must run before SetBackGroundSize, since it sets mMapRotationAngle, which the
    /// zoom depends on. If no CameraState is found, mMapOriSize keeps its previous value.
    /// </summary>
    public void LoadSceneComplete(ClientEvent eve)
    {
        mMapID = FenteDex.Singleton<FenteDex.GameClient>.Instance.MapID;
        if (SmoothCameraAdvanced.Instance != null 
            && SmoothCameraAdvanced.Instance.camera != null)
        {
            CameraState cameraState = SmoothCameraAdvanced.Instance.camera.gameObject.GetComponent<CameraState>();
            if (cameraState != null)
            {
                mMapOriSize = cameraState.mWidth;
            }
        }
        
        SetSceneMap();
        SetBackGroundSize();
        FlushBranch();
    }

    public void UpdateEntityIcon(ClientEvent eve)
    {
        if (eve != null)
        {
            byte entityID = 0;
            eve.GetParameterByte(ref entityID, 0);
            // ID 0 is the user, which has its own marker.
            if (entityID == 0)
            {
                return;
            }

            EntityCL entity = EntityManager.GetInstance().GetEntity(entityID);
            if(entity == null)
            {
                return;
            }

            if (mRadarObjArray[entityID] == null)
            {
                CreateRadarObjByIndex(entityID, entity);
            }
            else
            {
                mRadarObjArray[entityID].ChangeIcon();
            }
        }
    }

    public void UpdateAllEntityIcon(ClientEvent eve)
    {
        for (byte i = 1; i < 255; ++i)
        {
            // The top MaxTeamMateCount slots below 255 are kept for teammates. With 4 teammates,
            // slots 251 to 254 get markers even when no entity exists.
            if (i >= 255 - TeamManager.GetInstance().MaxTeamMateCount
                && mRadarObjArray[i] == null)
            {
                CreateRadarObjByIndex(i, null);
                continue;
            }

            EntityCL entity = EntityManager.GetInstance().GetEntity(i);
            if (entity == null)
            {
                continue;
            }

            if (mRadarObjArray[i] == null)
            {
                CreateRadarObjByIndex(i, entity);
            }
            else
            {
                mRadarObjArray[i].ChangeIcon();
            }
        }
    }

    public void OnEntityDeleted(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1 || mRadarObjArray == null)
        {
            return;
        }

        byte entityId = 0;
        eve.GetParameterByte(ref entityId, 0);

        // An ID with no slot still gets one, created without an entity and hidden at once.
        if (mRadarObjArray[entityId] == null)
        {
            CreateRadarObjByIndex(entityId, null);
            mRadarObjArray[entityId].UnActive(false);
        }
        else
        {
            EntityCL entity = mRadarObjArray[entityId].GetRelateEntity();
            if (entity != null)
            {
                // For a teammate the slot is not hidden on its own. The flag is set true,
                // FreshTeamMatePoint passes true to UnActive for each teammate slot, and the
                // method returns.
                mIsAllMapShowTeamMate = TeamManager.GetInstance().IsTeammate(entity.mEntityID);
                if (mIsAllMapShowTeamMate)
                {
                    FreshTeamMatePoint();
                    return;
                }
            }
            mRadarObjArray[entityId].UnActive(false);
        }
    }

    bool mIsAllMapShowTeamMate = false;

    public void OnEntityAdded(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1 || mRadarObjArray == null)
        {
            return;
        }

        byte entityId = 0;
        eve.GetParameterByte(ref entityId, 0);
        EntityCL entity = EntityManager.GetInstance().GetEntity(entityId);
        if (entityId == 0)
        {
            return;
        }
        if (mRadarObjArray[entityId] == null)
        {
            CreateRadarObjByIndex(entityId, entity);
        }
        else
        {
            mRadarObjArray[entityId].ReActive(entity);
        }
        if (entity != null)
        {
            mIsAllMapShowTeamMate = TeamManager.GetInstance().IsTeammate(entity.mEntityID);
            if (mIsAllMapShowTeamMate)
            {
                // The flag is set back to false before FreshTeamMatePoint, so teammate slots get
                // UnActive(false).
                mIsAllMapShowTeamMate = !mIsAllMapShowTeamMate;
                FreshTeamMatePoint();
            }
        }
    }

    private void FreshTeamMatePoint()
    {
        if (mRadarObjArray == null)
        {
            return;
        }

        int nTeamEntityStartArrayIndex = 255 - TeamManager.GetInstance().MaxTeamMateCount;
        for (int i = 0; i < mRadarObjArray.Length; ++i)
        {
#region 刷新队伍玩家的状态

            // Only slots at or above the teammate start index whose mTeamEntityId is still a
            // teammate are updated.
            if (i < nTeamEntityStartArrayIndex
                || mRadarObjArray[i] == null
                || !TeamManager.GetInstance().IsTeammate((long)mRadarObjArray[i].mTeamEntityId))
            {
                continue;
            }
            mRadarObjArray[i].UnActive(mIsAllMapShowTeamMate);
#endregion
        }
    }

    void CreateRadarObjByIndex(byte index, EntityCL entity)
    {
        if (mRadarObjArray == null || index < 0 || index >= mRadarObjArray.Length)
        {
            return;
        }

        // Each marker is parented to the map background frame, or to nothing if that frame is
        // missing, and uses mPlayerRadarDepth.
        mRadarObjArray[index] = new NewRadarObjectInfo(index, entity, this.mMapBackGroundFrame == null ? null : this.mMapBackGroundFrame.transform, mPlayerRadarDepth);
        mRadarObjArray[index].OnUpdate(0, 0, 0);
    }


    /// <summary>
    /// 实体Token发生改变了
    /// </summary>
    /// <param name="eve"></param>
    public void OnTokenChange(ClientEvent eve)
    {
        UInt32 datasetId = 0;
        #region 参数检查
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        eve.GetParameterUInt32(ref datasetId, 0);
        #endregion

        // Every marker with an entity is set true where that entity's dataset ID matches the
        // event's and false otherwise, so earlier matches lose the flag.
        for (int i = 0; i < mRadarObjArray.Length; ++i)
        {
            NewRadarObjectInfo info = mRadarObjArray[i];
            if (info == null)
            {
                continue;
            }

            if (info.GetRelateEntity() == null)
            {
                continue;
            }

            if (info.GetRelateEntity().GetDatasetId() == datasetId)
            {
                info.SetTokenPlayer(true);
            }
            else
            {
                info.SetTokenPlayer(false);
            }
        }
    }
}
