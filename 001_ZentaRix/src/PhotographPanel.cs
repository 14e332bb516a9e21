/*
 * Runs a photo mode panel where button presses, drags and single-finger swipes rotate the player's
 * character about its vertical axis and zoom the camera. A photo button renders the scene into an
 * image file and passes its path to the share manager. Press handlers only set mZoomingSpeed or
 * mRotateSpeed, with NaN meaning idle, and LateUpdate turns those speeds into per-frame steps.
 * Drags and swipes call RotateChar or ZoomInOut directly. OnShow fills the labels, subscribes to
 * invite code changes and stops auto battle and team AI; OnClose unsubscribes and drops the cached
 * camera and character transform, so the next show looks them up again.
 */
using System.Collections;
public class PhotographPanel : GameUIPanelBase
{
    /// <summary>
    /// Touch position where the zoom handle press began. Drag distance is measured from here, not
    /// from the previous event, so holding the handle still keeps a constant zoom speed.
    /// </summary>
    private UnityEngine.Vector2 mZoomMoveStart;
    /// <summary>
    /// Touch position from the previous drag event on the rotate area. Unlike the zoom start, it is
    /// advanced on every drag, so rotation follows each event's movement.
    /// </summary>
    private UnityEngine.Vector2 mRotateMovePrev;

    /// <summary>
    /// Zoom speed per second for the + and - buttons; the + button uses the negative sign.
    /// </summary>
    private const float ZOOMING_SPEED = 8f;
    /// <summary>
    /// Zoom speed per pixel of vertical distance from the handle's press point; for example 100
    /// pixels gives 15, which is then capped by ZOOMING_MAX_SPEED.
    /// </summary>
    private const float ZOOMING_SPEED_PER_DIP = 0.15f;
    private const float ZOOMING_MAX_SPEED = 20f;
    /// <summary>
    /// A swipe over the full screen height zooms by this amount, whatever the resolution.
    /// </summary>
    private const float ZOOMING_SPEED_PER_SCREENHEIGHT = 5f;

    /// <summary>
    /// Buttons start turning at ROTATE_MIN_SPEED degrees per second, gain ROTATE_ACCELERATION per
    /// second and stop at ROTATE_MAX_SPEED; for example, after 2 s held a button turns at 10 + 60 =
    /// 70.
    /// </summary>
    private const float ROTATE_MIN_SPEED = 10f;
    private const float ROTATE_MAX_SPEED = 120f;
    private const float ROTATE_ACCELERATION = 30f;
    private const float ROTATE_PER_DIP = 1f;
    /// <summary>
    /// A swipe across the full screen width turns the character 720 degrees, which is two full
    /// turns.
    /// </summary>
    private const float ROTATE_PER_SCREENWIDTH = 720f;

    /// <summary>
    /// Extra camera that is kept disabled and rendered only once per photo, drawing on top of the
    /// main camera's image.
    /// </summary>
    private UnityEngine.Camera mInfoCam;
    private UILabel mInfoUserName;
    private UILabel mInfoLevel;
    private UILabel mInfoPower;
    private UILabel mInviteCode;

    /// <summary>
    /// Zoom handle and its resting local position; the handle is put back there on press and at
    /// drag end.
    /// </summary>
    private UnityEngine.Transform mBtnZoom;
    private UnityEngine.Vector3 mBtnZoomPos;

    private UILabel mLabelCampName;
    private UILabel mLabelRoleName;
    private UILabel mLabelServerName;

    void Awake()
    {
        //截图相机
        mInfoCam = ObjectCommon.GetChildComponent<UnityEngine.Camera>(gameObject, "info_camera");

        // Each child lookup is optional: a missing object just leaves that control unwired.
        UnityEngine.GameObject rotateLeft = ObjectCommon.GetChild(this.gameObject, "Anchor_b/Window/btnL", false);
        UnityEngine.GameObject rotateRight = ObjectCommon.GetChild(this.gameObject, "Anchor_b/Window/btnR", false);
        UnityEngine.GameObject rotateMove = ObjectCommon.GetChild(this.gameObject, "Anchor_b/Window/TouchRotate", false);

        if(rotateLeft != null)
        {
            UIEventListener.Get(rotateLeft).onPress = OnRotateLeftPress;
        }

        if(rotateRight != null)
        {
            UIEventListener.Get(rotateRight).onPress = OnRotateRightPress;
        }

        if(rotateMove != null)
        {
            UIEventListener listener = UIEventListener.Get(rotateMove);
            listener.onPress = OnRotateMovePress;
            listener.onDrag = OnRotateMove;
        }

        UnityEngine.GameObject zoomIn = ObjectCommon.GetChild(this.gameObject, "Anchor_br/Window/btn+", false);
        UnityEngine.GameObject zoomOut = ObjectCommon.GetChild(this.gameObject, "Anchor_br/Window/btn-", false);
        UnityEngine.GameObject zoomMove = ObjectCommon.GetChild(this.gameObject, "Anchor_br/Window/btnZoom", false);

        if(zoomIn != null)
        {
            UIEventListener.Get(zoomIn).onPress = OnZoomInPress;
        }

        if(zoomOut != null)
        {
            UIEventListener.Get(zoomOut).onPress = OnZoomOutPress;
        }

        if(zoomMove != null)
        {
            mBtnZoom = zoomMove.transform;
            mBtnZoomPos = mBtnZoom.localPosition;

            UIEventListener listener = UIEventListener.Get(zoomMove);
            listener.onPress = OnZoomMovePress;
            listener.onDrag = OnZoomMove;
            listener.onDragEnd = OnZoomMoveEnd;
        }

        UIButton btnPhoto = ObjectCommon.GetChildUIButton( gameObject, "Anchor_br/Window/btnPhoto" );
        if(btnPhoto != null)
        {
            EventDelegate.Add(btnPhoto.onClick, TakePhoto);
        }

        UIButton btnClose = ObjectCommon.GetChildUIButton( gameObject, "Anchor_tr/Window/btnClose" );
        if(btnClose != null)
        {
            EventDelegate.Add( btnClose.onClick, CloseWindow );
        }

        mLabelCampName = ObjectCommon.GetChildUILabel( gameObject , "Anchor_b/Window/labelCampName" );
        mLabelRoleName = ObjectCommon.GetChildUILabel( gameObject , "Anchor_b/Window/labelRoleName" );
        mLabelServerName = ObjectCommon.GetChildUILabel( gameObject , "Anchor_b/Window/labelServerName" );
        mInviteCode = ObjectCommon.GetChildUILabel( gameObject , "Anchor_b/Window/labelInviteCode" );
    }

    public override void OnShow(object showParam = null)
    {
        // Started on each show; the coroutine posts its interface event only after several frames
        // have passed.
        StartCoroutine(DelayHideUI());

        FenteDex.UserEntity selfUser = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();

        if(mLabelCampName != null)
        {
            mLabelCampName.text = selfUser.GetCurCampName();
        }
        if(mLabelRoleName != null)
        {
            mLabelRoleName.text = FenteDex.UserEntity.UserName;
        }
        if(mLabelServerName != null)
        {
            mLabelServerName.text = FenteDex.Singleton<FenteDex.ServiceManager>.Instance.ActiveSrvName;
        }

        // Subscribed before the request below so that a GEInviteCodeChange it raises is handled;
        // OnClose removes this same handler.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEInviteCodeChange, new FenteDex.ClientEventManager.VoidDelegate(OnInviteInfoOk));
        // With no code yet, the label is blanked and a new code is requested, and OnInviteInfoOk
        // fills the label when GEInviteCodeChange arrives.
        if(string.IsNullOrEmpty(FenteDex.Singleton<InviteManager>.Instance.InviteCode))
        {
            if(mInviteCode != null)
            {
                mInviteCode.text = string.Empty;
            }

            FenteDex.Singleton<InviteManager>.Instance.RequestGenCode();
        }
        else
        {
            if(mInviteCode != null)
            {
                mInviteCode.text = FenteDex.Singleton<InviteManager>.Instance.InviteCode;
            }
        }

        // Automatic battle and team AI are stopped when the panel is shown.
        FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().AutoBattleStop();
        FenteDex.Singleton<FenteDex.TeamAIController>.GetInstance().BreakTeamAI(true);
    }

    /// <summary>
    /// Waits through five end-of-frame points and four frame boundaries, then posts
    /// GEMainInterfaceChange with the parameters false and "rocker_panel". The parameters are added
    /// only when AddEvent returns an event.
    /// </summary>
    System.Collections.IEnumerator DelayHideUI()
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        yield return null;
        yield return new UnityEngine.WaitForEndOfFrame();
        yield return null;
        yield return new UnityEngine.WaitForEndOfFrame();
        yield return null;
        yield return new UnityEngine.WaitForEndOfFrame();
        yield return null;
        yield return new UnityEngine.WaitForEndOfFrame();


        ClientEvent eve = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMainInterfaceChange);
        if(eve != null)
        {
            eve.AddParameter(false);
            eve.AddParameter("rocker_panel");
        }
    }

    public override void OnClose()
    {
        // A new delegate over the same method and instance compares equal to the one added in
        // OnShow, so this removes that subscription.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEInviteCodeChange, new FenteDex.ClientEventManager.VoidDelegate(OnInviteInfoOk));
        // Cleared so that mainCam and charRoot look up the camera and the character transform
        // again on their next use.
        mMainCam = null;
        mCharRoot = null;
        base.OnClear();
    }

    public override void OnRemove() { }
    public override void OnClear() { }

    void OnInviteInfoOk(ClientEvent eve)
    {
        if(mInviteCode != null)
        {
            mInviteCode.text = FenteDex.Singleton<InviteManager>.Instance.InviteCode;
        }
    }

    void OnZoomInPress(UnityEngine.GameObject go, bool isPress)
    {
        // Pressing sets a constant speed that LateUpdate applies each frame; releasing sets NaN,
        // which LateUpdate treats as not zooming.
        mZoomingSpeed = isPress ? -ZOOMING_SPEED : float.NaN;
    }

    void OnZoomOutPress(UnityEngine.GameObject go, bool isPress)
    {
        mZoomingSpeed = isPress ? ZOOMING_SPEED : float.NaN;
    }

    void OnZoomMovePress(UnityEngine.GameObject go, bool isPress)
    {
        // The press point is recorded on both press and release, and the handle is snapped back to
        // its rest position either way.
        mZoomMoveStart = UICamera.currentTouch.pos;
        // A press starts at speed 0, so zooming begins only once the finger moves away from the
        // start point.
        mZoomingSpeed = isPress ? 0 : float.NaN;

        mBtnZoom.localPosition = this.mBtnZoomPos;
    }

    void OnZoomMove(UnityEngine.GameObject go, UnityEngine.Vector2 delta)
    {
        // Positive when the touch is below the start point. For example, 50 pixels down gives 0.15
        // * 50 = 7.5, and 200 pixels gives 30, which is clamped to 20.
        float moved = mZoomMoveStart.y - UICamera.currentTouch.pos.y;
        mZoomingSpeed = ZOOMING_SPEED_PER_DIP * moved;

        if(mZoomingSpeed > 0)
        {
            if (mZoomingSpeed > ZOOMING_MAX_SPEED)
                mZoomingSpeed = ZOOMING_MAX_SPEED;
        }
        else if (mZoomingSpeed < -ZOOMING_MAX_SPEED)
            mZoomingSpeed = -ZOOMING_MAX_SPEED;
    }

    void OnZoomMoveEnd(UnityEngine.GameObject go)
    {
        mZoomingSpeed = float.NaN;

        mBtnZoom.localPosition = mBtnZoomPos;
    }

    void OnRotateLeftPress(UnityEngine.GameObject go, bool isPress)
    {
        // Left turns by a positive angle and right by a negative one; while the button is held,
        // LateUpdate keeps the sign and grows the magnitude.
        mRotateSpeed = isPress ? ROTATE_MIN_SPEED : float.NaN;
    }

    void OnRotateRightPress(UnityEngine.GameObject go, bool isPress)
    {
        mRotateSpeed = isPress ? -ROTATE_MIN_SPEED : float.NaN;
    }

    void OnRotateMovePress(UnityEngine.GameObject go, bool isPress)
    {
        // Resets the reference point so the first drag event measures from the press position
        // rather than from the previous gesture.
        mRotateMovePrev = UICamera.currentTouch.pos;
    }

    void OnRotateMove(UnityEngine.GameObject go, UnityEngine.Vector2 delta)
    {
        // Dragging right gives a negative angle: 30 pixels right calls RotateChar(-30).
        float moved = mRotateMovePrev.x - UICamera.currentTouch.pos.x;
        mRotateMovePrev = UICamera.currentTouch.pos;

        RotateChar(ROTATE_PER_DIP * moved);
    }

    /// <summary>
    /// Touch state: 0 means no single touch, 1 means touching with no direction chosen yet, 2 means
    /// a horizontal swipe (rotate) and 3 means a vertical swipe (zoom). Once 2 or 3 is chosen, it
    /// stays until the touch ends.
    /// </summary>
    private int mTouchingState;
    private UnityEngine.Vector2 mLastTouchPos;

    void Update()
    {
        //触控处理
        if( ( 1 == UnityEngine.Input.touchCount ) && ( !UICameraUtil.isHandlingUI ) )
        {
            if( 0 == mTouchingState )
            {
                ++mTouchingState;

                // The first frame of a touch only records its position.
                mLastTouchPos = UnityEngine.Input.GetTouch( 0 ).position;
            }
            else
            {
                UnityEngine.Vector2 pos = UnityEngine.Input.GetTouch( 0 ).position;
                UnityEngine.Vector2 vecOffset = pos - mLastTouchPos;
                // This is a squared-length threshold, so the move within one frame must exceed 2
                // pixels to choose a direction.
                const int TOUCH_MIN_DISTANCE = 2 * 2;//最小滑动检测距离

                if( ( 1 == mTouchingState ) && ( vecOffset.sqrMagnitude > TOUCH_MIN_DISTANCE ) )
                {
                    // When |x| and |y| are equal, horizontal is chosen.
                    mTouchingState = UnityEngine.Mathf.Abs( vecOffset.y ) > UnityEngine.Mathf.Abs( vecOffset.x ) ? 3 : 2;
                }

                // Stored every frame, so vecOffset is the movement since the previous frame, not
                // since the touch began.
                mLastTouchPos = pos;

                if( 2 == mTouchingState )
                {
                    //产品要求，横滑机制与屏幕分辨率有关，即实际影响不是根据移动距离，而是根据屏幕移动百分比来定
                    RotateChar( -vecOffset.x * ROTATE_PER_SCREENWIDTH / UnityEngine.Screen.width );
                }
                else if( 3 == mTouchingState )
                {
                    //产品要求，纵滑机制与屏幕分辨率有关，即实际影响不是根据移动距离，而是根据屏幕移动百分比来定
                    ZoomInOut(-vecOffset.y * ZOOMING_SPEED_PER_SCREENHEIGHT / UnityEngine.Screen.height);
                }
            }
        }
        else
        {
            mTouchingState = 0;
        }
    }

    /// <summary>
    /// Real time is used, so button zoom and rotation keep the same rate when Time.timeScale
    /// changes. NaN in either speed field means no continuous motion.
    /// </summary>
    float mLastUpdate = 0;
    float mZoomingSpeed = float.NaN;
    float mRotateSpeed = float.NaN;

    void LateUpdate()
    {
        float time = UnityEngine.Time.realtimeSinceStartup;
        float delta = time - mLastUpdate;
        mLastUpdate = time;

        if (!float.IsNaN(mZoomingSpeed))
        {
            ZoomInOut(mZoomingSpeed * delta);
        }

        if (!float.IsNaN(mRotateSpeed))
        {
            RotateChar(mRotateSpeed * delta);

            // The speed's magnitude grows by ROTATE_ACCELERATION per second in the direction of
            // its sign and stops at ROTATE_MAX_SPEED; for example, starting from 10 it is 40 after
            // 1 s.
            if(mRotateSpeed > 0)
            {
                mRotateSpeed += ROTATE_ACCELERATION * delta;
                if (mRotateSpeed > ROTATE_MAX_SPEED)
                    mRotateSpeed = ROTATE_MAX_SPEED;
            }
            else
            {
                mRotateSpeed -= ROTATE_ACCELERATION * delta;
                if (mRotateSpeed < -ROTATE_MAX_SPEED)
                    mRotateSpeed = -ROTATE_MAX_SPEED;
            }
        }
    }
    
		void ZoomInOut(float delta)
		{
			// Every zoom source ends here, and the amount is passed to
			// SmoothCameraAdvanced.SetControls unchanged.
			SmoothCameraAdvanced.SetControls(delta);
		}


    UnityEngine.Camera mMainCam;
    UnityEngine.Camera mainCam
    {
        get
        {
            // Camera.main is looked up when the cache is empty or the cached camera was destroyed,
            // since a destroyed Unity object compares equal to null.
            if( mMainCam == null )
            {
                mMainCam = UnityEngine.Camera.main;
            }

            return mMainCam;
        }
    }

    UnityEngine.Transform mCharRoot;
    UnityEngine.Transform charRoot
    {
        get
        {
            if( mCharRoot == null )
            {
                // The loop runs at most once and acts as a block that breaks out early when no
                // user entity or position instance exists. In that case the cache stays null and
                // the lookup is tried again on the next access.
                while( true )
                {
                    FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity();
                    if( user == null )
                    {
                        break;
                    }

                    FenteDex.EntityInstance inst = user.GetPosInstance();
                    if( inst == null )
                    {
                        break;
                    }

                    mCharRoot = inst.GetTransform();
                    break;
                }
            }

            return mCharRoot;
        }
    }

    void RotateChar(float delta)
    {
        // With no character to turn, rotation requests are dropped.
        if (charRoot == null)
            return;

        charRoot.Rotate(0, delta, 0);
    }

    void CloseWindow()
    {
        GameUIManager.instance.CloseWindowToRollback( "photograph_panel" );
    }

    void TakePhoto()
    {
        if (mainCam == null)
            return;

        // 创建存储文件的路径
        string wxTakePic = UnityEngine.Application.persistentDataPath + "/wxshare.jpg";
        // Render target sized to the screen, with a 24-bit depth buffer and an alpha channel.
        UnityEngine.RenderTexture tex = new UnityEngine.RenderTexture(UnityEngine.Screen.width, UnityEngine.Screen.height, 24, UnityEngine.RenderTextureFormat.ARGB32);
        tex.Create();
        tex.DiscardContents(false, true);
        // Blitting a clear 2x2 texture fills the whole target with transparent black before the
        // cameras draw into it.
        UnityEngine.Texture2D transparentTex = new UnityEngine.Texture2D(2, 2, UnityEngine.TextureFormat.ARGB32, false);
        transparentTex.SetPixel(0, 0, UnityEngine.Color.clear);
        transparentTex.SetPixel(0, 1, UnityEngine.Color.clear);
        transparentTex.SetPixel(1, 0, UnityEngine.Color.clear);
        transparentTex.SetPixel(1, 1, UnityEngine.Color.clear);
        transparentTex.Apply();
        UnityEngine.Graphics.Blit(transparentTex, tex);
        UnityEngine.Object.Destroy(transparentTex);
        transparentTex = null;
        int maincam_mask = mainCam.cullingMask;
        // The UI layer bit is cleared, so UI is left out of the capture whether or not that bit
        // is set in the saved mask.
        mainCam.cullingMask = maincam_mask & ~(1 << UnityEngine.LayerMask.NameToLayer("UI"));
        // targetTexture is set only for this manual Render and reset afterwards, so the camera
        // goes back to drawing to the screen; the saved mask is restored the same way.
        mainCam.targetTexture = tex;
        mainCam.Render();
        mainCam.targetTexture = null;
        mainCam.cullingMask = maincam_mask;

        // The info camera draws into the same texture after the main camera, so its content lies
        // over the scene; it is enabled only for this Render.
        if (mInfoCam != null)
        {
            mInfoCam.enabled = true;
            mInfoCam.targetTexture = tex;
            mInfoCam.Render();
            mInfoCam.targetTexture = null;
            mInfoCam.enabled = false;
        }

        // ReadPixels reads from the active render texture, so tex is made active for the copy and
        // the previous one is restored afterwards.
        UnityEngine.RenderTexture curRender = UnityEngine.RenderTexture.active;
        UnityEngine.RenderTexture.active = tex;
        UnityEngine.Texture2D pic = new UnityEngine.Texture2D(tex.width, tex.height, UnityEngine.TextureFormat.ARGB32, false);
        pic.ReadPixels(new UnityEngine.Rect(0.0f, 0.0f, tex.width, tex.height), 0, 0);
        pic.Apply();
        UnityEngine.RenderTexture.active = curRender;

        // The render texture is destroyed after half a second rather than at once.
        UnityEngine.Object.Destroy(tex, 0.50f);

        // GetExtension keeps the dot, so ".jpg" matches here and JPEG at quality 100 is chosen;
        // any other extension would give PNG.
        string fileExtension = System.IO.Path.GetExtension(wxTakePic).ToLower();
        byte[] bytes = fileExtension == "jpg" || fileExtension == ".jpg" ? pic.EncodeToJPG(100) : pic.EncodeToPNG();
        UnityEngine.Object.Destroy(pic);

        string savePicPath = System.IO.Path.GetDirectoryName(wxTakePic);
        if (!System.IO.Directory.Exists(savePicPath))
        {
            System.IO.Directory.CreateDirectory(savePicPath);
        }
        // OpenWrite does not shorten an existing file, so SetLength trims any bytes left over from
        // a larger earlier photo.
        System.IO.FileStream saveFile = System.IO.File.OpenWrite(wxTakePic);
        saveFile.Write(bytes, 0, bytes.Length);
        saveFile.SetLength(saveFile.Position);
        saveFile.Flush();
        saveFile.Close();
        saveFile.Dispose();

        UnityEngine.Debug.Log("pic saved at : " + wxTakePic);

        // The saved file's path is handed to ShareManager for sharing.
        ShareManager.GetInstance().ShareImage(ShareManager.ShareType.ToMyZone, wxTakePic);
    }
}
