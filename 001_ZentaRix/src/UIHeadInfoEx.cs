/*
 * Keeps a floating name label, health bar, title icon and quest-state particle above one game
 * entity, looked up each frame by slot number through EntityManager. Init must run once to find
 * the child widgets, Attach prepares the object for a new entity, and OnUpdate is then called
 * every frame with the camera transform. OnUpdate repositions the object facing the camera,
 * refreshes text when the entity's refresh tick changes, and decides label visibility. A missing
 * entity flips the object into a deleted state that parks it off-screen until Attach runs again.
 */
using GameUI;
using UnityEngine;
using FenteDex;
using Ixlelia.Common;
using BattleModule;

public class UIHeadInfoEx : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance: ComputeHeadPos writes it and UpdatePos reads it straight after, so
    /// it only holds the current entity's head position between those two calls.
    /// </summary>
    private static Vector3 TmpPosition = Vector3.zero;
    private static Vector3 TmpVector = Vector3.zero;
    /// <summary>
    /// Far off-screen spot where deleted head infos are parked so they stop rendering in view.
    /// </summary>
    static Vector3 HidePosition = new Vector3(-1000, 1000, 0);

    #region public member

    /// <summary>
    /// 255 is both the starting value and the value ShowName writes once the object is deleted.
    /// </summary>
    public int mSlotID = 255;
    public bool mIsObjEntity = false; // Whether the slot refers to an object entity
    /// <summary>
    /// Last refresh tick seen from the entity; a different tick makes UpdatePos rebuild the label
    /// text.
    /// </summary>
    public uint mTick = 0;
    public bool mCreated = false;
    public bool mVisible = false;
    public bool mAutoHide = false;
    /// <summary>
    /// Countdown in OnUpdate calls for auto-hidden monster labels; it is unsigned, so zero is the
    /// lowest value and means hide now.
    /// </summary>
    public uint mTimeToHide = 0;
    public bool mShowBack = false;
    public bool mDeleted = false;
    public bool mIsChangeSceneClear = true;

    #endregion

    #region Private 
    NewUIRichLabel mLabel = null; // label component for this gameobject

    UIProgressBar mProgressBar = null;

    uint mDatasetID = 0; // DatasetID of the entity

    bool mIsMonster = false;
    /// <summary>
    /// Guard for UpdateLabel: once true the label text is not rebuilt until UpdateHeadText, Reset
    /// or InitName clears it.
    /// </summary>
    bool mIsShowName = false;
    ParticleInstance mQuestStateFx = null;
    Transform mTransform = null;
    SimpleIcon mTitleIcon = null;
    bool mShowBlodBar = false;
    /// <summary>
    /// Last quest effect position applied; it also lets FlushQuestStateFxPos skip work while the
    /// NPC has not moved.
    /// </summary>
    Vector3 mQuestPos = Vector3.zero;
    /// <summary>
    /// Title string last applied, compared against the player's current one so the icon is only
    /// re-parsed on change.
    /// </summary>
    string mTitleInfo = string.Empty;

    #endregion

    #region Public

    public uint DatasetID
    {
        get { return mDatasetID; }
        set { mDatasetID = value; }
    }


    public void changeQuality()
    {
        if (mLabel == null)
            return;
        // Shadow is only ever turned on here, never switched back off.
        if (HardWareQuality.HardWareLevel >= 2||Singleton<FxOpConfigManager>.GetInstance().IsCurMapChangeFx())
        {
            mLabel.effectStyle =UILabel.Effect.Shadow;
        }
    }
    /// <summary>
    /// Must run before OnUpdate, because UpdatePos uses mTransform without a null check.
    /// </summary>
    public void Init()
    {
        // Init label
        GameObject labelObj = ObjectCommon.GetChild(gameObject, "r1", false);
        if (labelObj != null)
        {
            mLabel = labelObj.GetComponent<NewUIRichLabel>();
        }

        // Init collider
        if (mLabel != null)
            mLabel.HasUIRoot = false;

        // Init button
        GameObject button = ObjectCommon.GetChild(gameObject, "ss1", false);
        if (button != null)
        {
            button.SetActive(true);
        }

        // Init progressbar
        GameObject bar = ObjectCommon.GetChild(gameObject, "pb1", false);
        if (bar != null)
        {
            mProgressBar = bar.GetComponent(typeof(UIProgressBar)) as UIProgressBar;
            // The bar starts full until OnBloodValueChage sets the real ratio.
            mProgressBar.value = 1.0f;
        }

        // Init title icon
        GameObject title = ObjectCommon.GetChild(gameObject, "tiltle", false);
        if (title != null)
        {
            mTitleIcon = title.GetComponent(typeof(SimpleIcon)) as SimpleIcon;
            // Guarantees a SimpleIcon exists whenever the title child exists.
            if (mTitleIcon == null)
                mTitleIcon = title.AddComponent<SimpleIcon>();
        }

        mTransform = transform;
    }

    void OnDestroy()
    {
        // Set info to null
        mTransform = null;
        mLabel = null;
        mProgressBar = null;

        DeleteHeadFx();

        if (mTitleIcon != null)
        {
            mTitleIcon.ClearIcon();
            mTitleIcon = null;
        }
        mTitleInfo = string.Empty;
    }

    void Reset(int slot)
    {
        // Keeps the current slot while clearing all per-entity state.
        mSlotID = slot;
        mIsObjEntity = false;
        mTick = 0;
        mCreated = false;
        mVisible = false;
        mAutoHide      = false;
        mShowBack      = false;
        mIsShowName = false;
        mTimeToHide    = 0;
        mIsMonster = false;
        mQuestPos = Vector3.zero;

        if (mTitleIcon != null)
        {
            mTitleIcon.ClearIcon();
            mTitleIcon.SetActive(false);
        }
        mTitleInfo = string.Empty;
    }

    public void Attach(EntityCL entityCL)
    {
        // Clears the delete flag first so ShowName and OnUpdate treat the object as live again.
        SetDeleteFlag(false);

        Reset(mSlotID);

        InitName(entityCL);
        InitBloodBar(entityCL);


        gameObject.SetActive(true);
    }

    public void SetDeleteFlag(bool del)
    {
        mDeleted = del;
        // Only deletion moves the object away; clearing the flag leaves it wherever it was until
        // UpdatePos places it.
        if (del && mTransform != null)
            mTransform.localPosition = HidePosition;

        if(mLabel != null)
            mLabel.text = string.Empty;

        if (mTitleIcon != null)
        {
            mTitleIcon.ClearIcon();
            mTitleIcon.SetActive(false);
        }
        mTitleInfo = string.Empty;
    }

    void OnClick()
    {
        if (mIsObjEntity == true)
            return;

        // The slot is cast to byte, so only its low eight bits reach ProcessTarget.
        Singleton<UserController>.GetInstance().ProcessTarget((byte)mSlotID);
    }

    void InitName(EntityCL entityCL)
    {
        if (entityCL == null)
            return;

        mIsShowName = false;
        // Entities that do not need a name are treated as monsters, whose label is hidden and left
        // to the auto-hide countdown in OnUpdate.
        mIsMonster = !entityCL.NeedShowName();

        if (mIsMonster)
        {
            ShowName(false);
            mTimeToHide = 0;
            mAutoHide = true;
        }
    }

    public void ShowName(bool show, bool force = false)
    {
        // A deleted object always hides, whatever was asked, and drops its slot back to 255.
        if (mDeleted)
        {
            show = false;
            force = true;
            mSlotID = 255;
        }

        mVisible = show;
        if (mLabel != null)
        {
            if (show)
            {
                if (mLabel.gameObject.activeInHierarchy == false)
                    mLabel.gameObject.SetActive(true);

                // UpdateLabel may call ShowName(false) in turn if the entity is gone; that path
                // does not call UpdateLabel again, so there is no loop.
                UpdateLabel();
            }
            else
            {
                if (mLabel.gameObject.activeInHierarchy == true)
                    mLabel.gameObject.SetActive(false);



            }
        }
    }

    public void UpdateHeadText()
    {
        mIsShowName = false;
        UpdateLabel();
    }
    public void setText(string text)
    {
        mLabel.text = text;
    }
    /// <summary>
    /// Parses mTitleInfo into width, height, atlas and icon: width lies between the first and
    /// second comma, height between the second comma and the first ']' after the first comma, atlas
    /// between '#' and ':', and the icon name after ':' with the last four characters dropped. For
    /// "t,32,24]#A:Bxxxx" this gives w=32, h=24, atlas "A" and icon "B". Returns false when a
    /// marker is missing or too near the end.
    /// </summary>
    bool UpdateTitle()
    {
        if (string.IsNullOrEmpty(mTitleInfo) || mTitleIcon == null)
            return false;

        int len = mTitleInfo.Length;
        int s = mTitleInfo.IndexOf(',');
        if (s < 0 || s + 1 >= len)
            return false;

        int l = mTitleInfo.IndexOf(',', s + 1);
        if (l < 0 || l + 1 >= len)
            return false;

        int e = mTitleInfo.IndexOf(']', s + 1);
        if (e < 0 || e + 1 >= len)
            return false;

        string strW = mTitleInfo.Substring(s + 1, l - s - 1);
        string strH = mTitleInfo.Substring(l + 1, e - l - 1);

        int w = 0; int h = 0;
        // A failed parse leaves the size at 0.
        int.TryParse(strW, out w);
        int.TryParse(strH, out h);

        s = mTitleInfo.IndexOf('#');
        if (s < 0 || s + 1 >= len)
            return false;

        l = mTitleInfo.IndexOf(':');
        if (l < 0 || l + 5 >= len)
            return false;

        string strAtlas = mTitleInfo.Substring(s + 1, l - s - 1);
        string strIcon = mTitleInfo.Substring(l + 1, mTitleInfo.Length - l - 5);

        mTitleIcon.SetActive(true);
        mTitleIcon.SetAtlasSize(w, h);
        mTitleIcon.SetIcon(strAtlas, strIcon, false);

        // Places the icon above the label at its current height.
        TmpVector.Set(0, mLabel.showHight, 0);
        mTitleIcon.transform.localPosition = TmpVector;

        return true;
    }
    void UpdateLabel()
    {
        if (mIsShowName == true) // 当前已经显示了名字，则此时不再显示
            return;

        if (mLabel == null)
            return;

        EntityCL entity = null;

        // Object entities and regular entities live in separate tables, so the flag picks which
        // lookup to use.
        if (mIsObjEntity == true)
        {
            entity = EntityManager.GetInstance().GetObjEntity(mSlotID);
            if (entity == null)
            {
                ShowName(false);
                return;
            }
        }
        else
        {
            entity = EntityManager.Instance.GetEntity(mSlotID);
            if (entity == null)
            {
                ShowName(false);
                return;
            }
        }

        mIsShowName = true;
        string name = entity.GetHeadBarInfo();
        // Text and icon offset are only touched when the name actually changes, which avoids
        // relaying the label every call.
        if(mLabel.text != name)
        {
            changeQuality();
            mLabel.text = name;
            if (mTitleIcon != null)
            {
                TmpVector.Set(0, mLabel.showHight, 0);
                mTitleIcon.transform.localPosition = TmpVector;
            }
        }

        PlayerEntity player = entity as PlayerEntity;
        if (player != null && mTitleInfo != player.HeadTitleInfo)
        {
            mTitleInfo = player.HeadTitleInfo;
            bool bUpdate = UpdateTitle();
            // A title that cannot be parsed hides the icon instead of leaving a stale one showing.
            if (!bUpdate && mTitleIcon != null)
            {
                mTitleIcon.ClearIcon();
                mTitleIcon.SetActive(false);
            }
        }
    }

    #region BloodBar
    void InitBloodBar(EntityCL entityCL)
    {
        if (PlayerPrefs.GetString("SS.BLOODBARVISIBLE") == true.ToString())
        {
            ShowBloodBar(false);
        }
        else
        {
            ShowBloodBar(false);
        }

        // Only character entities have a life bar of their own to hide.
        CharacterEntity character = entityCL as CharacterEntity;
        if (character != null)
            character.HideLifeBar();
    }

    public void ShowBloodBar(bool isShow)
    {
        mShowBlodBar = isShow;
        if (mProgressBar != null)
        {
            mProgressBar.gameObject.SetActive(isShow);
            if (isShow)
                OnBloodValueChage();
        }
    }

    public void OnBloodValueChage()
    {
        CharacterEntity entity = EntityManager.GetInstance().GetEntity(mSlotID) as CharacterEntity;
        if (entity == null)
            return;

        if (mProgressBar != null && mProgressBar.gameObject.activeSelf == true)
        {
            float hp = entity.GetCurShowHp();
            float maxHp = entity.GetCurShowMaxHp();
            // Gives the fill ratio, e.g. 250 of 1000 HP gives 0.25; a max of zero or less shows a
            // full bar instead of dividing by zero.
            mProgressBar.value = maxHp > 0 ? hp / maxHp : 1f;
        }
    }
    #endregion

    #region QuestState

    public void DeleteHeadFx()
    {
        if (mQuestStateFx != null)
        {
            // Detaches the effect before handing it back to ParticleManager.
            mQuestStateFx.Parent(null);
            ParticleManager.GetInstance().AddFX(mQuestStateFx);
            mQuestStateFx = null;
        }
    }
    public void AddHeadFx(string fxName)
    {
        NPCEntity pNpc = EntityManager.GetInstance().GetEntity(mSlotID) as NPCEntity;
        if (pNpc == null) return;

        if (mQuestStateFx != null)
        {
            // Asking for the effect already playing keeps it running; a different name hands the
            // old instance back before creating the new one.
            if (mQuestStateFx.IsParticle(fxName))
                return;

            ParticleManager.GetInstance().AddFX(mQuestStateFx);
        }

        mQuestStateFx = ParticleManager.GetInstance().CreateParticleInstance(fxName, pNpc.GetInstance().Pos);
        if (mQuestStateFx != null)
        {
            FlushQuestStateFxPos();
            mQuestStateFx.Play();
        }
    }

    void FlushQuestStateFxPos()
    {
        if (mQuestStateFx == null) return;

        NPCEntity pNpc = EntityManager.GetInstance().GetEntity(mSlotID) as NPCEntity;
        if (pNpc == null) return;

        // Skips recomputing while the NPC's position is close enough to the last one stored.
        if (BattleAsset.IfValueApproximateConsiderY(mQuestPos, pNpc.GetPosition()))
            return;

        float height = 0;
        // Height comes from the character controller, else twice the box collider's y size; with
        // neither, the effect is not moved.
        if (pNpc.GetInstance().CharacterController != null)
            height = pNpc.GetInstance().CharacterController.height;
        else if (pNpc.GetInstance().Boxcollider != null)
            height = pNpc.GetInstance().Boxcollider.size.y * 2f;
        else return;

        mQuestPos = pNpc.GetPosition();
        // The effect sits higher for each label line: height 2 with 2 lines adds 2 + 0.6 + 0.8 =
        // 3.4, while no lines adds 2 + 1.2 = 3.2.
        if (mLabel != null && mLabel.showLineCount != 0)
        {
            mQuestPos.y += (height + 0.6f + mLabel.showLineCount * 0.4f);
        }
        else
        {
            mQuestPos.y += (height + 1.2f);
        }

        mQuestStateFx.LocalPos = mQuestPos;
    }

    #endregion


    #region Function
    void UpdatePos(EntityCL pEntity, Transform curCamera)
    {
        if (curCamera == null)
            return;

        if (pEntity == null)
            return;

        // Nothing is positioned while both the name and the bar are hidden.
        if (mVisible == false && mShowBlodBar == false)
            return;

        ComputeHeadPos(pEntity);


        uint tick = pEntity.GetRefurbishTick();

        if ((mTick != tick) && (mLabel != null))
        {
            // The font is assigned lazily the first time text is refreshed.
            if (mLabel.bitmapFont == null)
                mLabel.bitmapFont = UIResourceManager.instance.GetFont("ZW_2");

            mLabel.text = pEntity.GetHeadBarInfo();
            changeQuality();

            mTick = tick;
        }

        // Matching the camera's rotation keeps the head info facing the view.
        if (mTransform.rotation != curCamera.rotation)
            mTransform.rotation = curCamera.rotation;

        if (mTransform.position != TmpPosition)
            mTransform.position = TmpPosition;

        FlushQuestStateFxPos();

    }

    /// <summary>
    /// A non-character entity returns early with TmpPosition set to its own head info position.
    /// </summary>
    void ComputeHeadPos(EntityCL pEntity)
    {
        //oo 骑宠
        CharacterEntity pCharacterEntity = pEntity as CharacterEntity;
        if (pCharacterEntity == null)
        {
            TmpPosition = pEntity.GetHeadInfoPos();
            return;
        }

        // Riding players and the user, outside the new-village flying state, use their own
        // position lowered by a configured offset.
        if (pCharacterEntity.IsRideMount() && !pCharacterEntity.IsNewVillageFly())
        {
            if (pCharacterEntity.IsPlayer() || pCharacterEntity.IsUser())
            {
                TmpPosition = pEntity.GetPosition() - (Vector3.up * xyjClient.Setting.RideMountOffsetHeight);
                return;
            }
        }

        // Pets or IsBamBoo entities with the real ride-mount flag use GetHeadInfoPosEx instead.
        if (pCharacterEntity.GetRealRideMountFlag())
        {
            if (pCharacterEntity.IsPet() || pCharacterEntity.IsBamBoo())
            {
                TmpPosition = pEntity.GetHeadInfoPosEx();
                return;
            }
        }
        //oo 被抱情况
        if (pCharacterEntity.IsBeHugState() && pCharacterEntity.GetHugTargetEntity() != null && pCharacterEntity.GetHugTargetEntity().IsRideMount())
        {
            TmpPosition = pCharacterEntity.GetHugTargetEntity().GetHeadInfoPos() - (Vector3.up * xyjClient.Setting.BeHugedAndRideMountOffsetHeight);
            return;
        }        

        TmpPosition = pEntity.GetHeadInfoPos() ;
    }
 

    /// <summary>
    /// Runs each frame: a deleted object does nothing, a missing label hides, and a missing entity
    /// sets the delete flag. Otherwise it repositions, then picks visibility.
    /// </summary>
    public void OnUpdate(Transform curCamera)
    {
        if (mDeleted == true)
            return;

        // If label is null then return
        if (mLabel == null)
        {
            ShowName(false);
            return;
        }

        // If entity is null then return
        EntityCL entity = null;

        if (mIsObjEntity == true)
        {
            entity = EntityManager.GetInstance().GetObjEntity(mSlotID);
        }
        else
        {
            entity = EntityManager.Instance.GetEntity(mSlotID);
        }

        if (entity == null)
        {
            SetDeleteFlag(true);
            return;
        }

        UpdatePos(entity, curCamera);

        // For players and pets that are not mine, the global show-name setting is checked before
        // the per-entity rules below.
        if (entity.IsPlayer() || entity.IsNotMyPet())
        {
            bool showname = Singleton<EntityVisibilityManager>.GetInstance().IsShowName();
            if (!showname)
            {
                ShowName(false);
                return;
            }
        }

        if (!entity.IsVisible || entity.GetEntityType() == EntityType.FX)
        {
            ShowName(false);
        }
        else if (mIsMonster == false || xyjClient.Setting.DebugFlg)
        {
            ShowName(true);
        }
        else if (mAutoHide)
        {
            // Monsters hide once the countdown reaches zero and count down by one per call until
            // then; InitName sets the count to 0, so they hide on the first update unless it is
            // raised elsewhere.
            if (mTimeToHide <= 0)
            {
                ShowName(false);
            }
            else
            {
                mTimeToHide--;
            }
        }

    }
    #endregion

    #endregion
}
