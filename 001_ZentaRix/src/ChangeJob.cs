/*
 * Shows one selectable job entry with a preview model. InitObj binds a node's widgets. OnInitItem
 * takes a RoleConfig, builds a PlayerEntity with the role's default cloth, hair and weapon
 * visuals, sets the class sprite and marks the entry when it matches the user's own role and sex.
 * When the entity finishes loading, the model is attached under the user_guadian child, and a tab
 * click raises GEChangeJobCloth with the role and entity. ClearModel releases the model but keeps
 * the widgets for reuse, while OnClear also drops the widget references.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

// 切换职业预览模型
public class ChangeJob
{
    private RoleConfig mRoleInfo = new RoleConfig();
    private GameObject mSelect = null;
    private GameObject mRoleModel = null;
    private UISprite mClass = null;
    private ExUITab mTab = null;
    /// <summary>
    /// Created on first use by InitAvater and reused for later roles until ClearModel or OnClear
    /// removes it.
    /// </summary>
    private PlayerEntity mPlayerEntity = null;
    /// <summary>
    /// Visual property unions whose 64-bit values are handed to the entity's VisualPropertyInfo at
    /// the end of InitAvater.
    /// </summary>
    private VisualPropertyInfo.UnionVPA m_VPA;
    private VisualPropertyInfo.UnionVPB m_VPB;
    private VisualPropertyInfo.UnionVPC m_VPC;
    private List<AssetConf> m_CurClothCfgList = new List<AssetConf>();//当前衣服配置 
    private List<AssetConf> m_CurHairCfgList = new List<AssetConf>();//当前头发配置
    /// <summary>
    /// Marker shown only when this entry's role and sex both equal the current user's.
    /// </summary>
    private GameObject mCurObj = null;//当前状态obj

    public ChangeJob()
    {

    }

    public void InitObj(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        mTab = go.GetComponent<ExUITab>();
        if (null != mTab)
        {
            // A tab click reports this entry's role and preview entity through OnNodeClick.
            mTab.OnClickHandler = new ExUITab.VoidDelegate(OnNodeClick);
        }

        mSelect = ObjectCommon.GetChild(go, "ss_class", false);
        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }

        mClass = ObjectCommon.GetChildUISprite(go, "di");
        mRoleModel = ObjectCommon.GetChild(go, "user_guadian", false);
        mCurObj = ObjectCommon.GetChild(go, "dangqian", false);
        if (null != mCurObj)
        {
            mCurObj.SetActive(false);
        }
    }

    public void OnClear()
    {
        mSelect = null;
        mRoleModel = null;

        // The model transform is detached and reset to zero position, zero rotation and unit scale
        // before the entity is removed, so it keeps no parent or offset from the preview.
        if (mPlayerEntity != null)
        {
            if (mPlayerEntity.GetInstance() != null)
            {
                Transform obj = mPlayerEntity.GetInstance().GetTransform();
                if (obj != null)
                {
                    obj.parent = null;
                    obj.localPosition = Vector3.zero;
                    obj.localEulerAngles = Vector3.zero;
                    obj.localScale = Vector3.one;
                }
            }

            mPlayerEntity.RefreshFinalScale();
            mPlayerEntity.OnRemoveOldEntity();
            mPlayerEntity = null;
        }

        if (m_CurClothCfgList != null)
            m_CurClothCfgList.Clear();
        if (m_CurHairCfgList != null)
            m_CurHairCfgList.Clear();

        mClass = null;
        mTab = null;
        mCurObj = null;
    }
    /// <summary>
    /// Unlike OnClear, this keeps the widget references, so OnInitItem can build a new model on the
    /// same node.
    /// </summary>
    public void ClearModel()
    {
        if (null != mTab)
        {
            mTab.UnTab();
        }

        if (mPlayerEntity != null)
        {
            if (mPlayerEntity.GetInstance() != null)
            {
                Transform obj = mPlayerEntity.GetInstance().GetTransform();
                if (obj != null)
                {
                    obj.parent = null;
                    obj.localPosition = Vector3.zero;
                    obj.localEulerAngles = Vector3.zero;
                    obj.localScale = Vector3.one;
                }
            }

            mPlayerEntity.RefreshFinalScale();
            mPlayerEntity.OnRemoveOldEntity();
            mPlayerEntity = null;
        }
        if (null != mCurObj)
        {
            mCurObj.SetActive(false);
        }
    }

    /*
	 * 数据
	 */
    public void OnInitItem(RoleConfig roleInfo)
    {
        mRoleInfo = roleInfo;
        InitAvater();

        if (mClass != null && mRoleInfo != null)
        {
            string sprite = Singleton<CJobManager>.GetInstance().GetRoleSpriteName((byte)mRoleInfo.m_Type, mRoleInfo.m_Sex);
            mClass.spriteName = sprite;

            if (null != mTab)
            {
                // The same sprite is used for the class icon and all four tab states, so the tab
                // looks the same whether hovered, pressed or disabled.
                mTab.normalSprite = sprite;
                mTab.hoverSprite = sprite;
                mTab.pressedSprite = sprite;
                mTab.disableSprite = sprite;
            }
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null || mRoleInfo == null)
        {
            if (null != mCurObj)
            {
                mCurObj.SetActive(false);
            }
            return;
        }

        // Role and sex are both compared; for example, the same role with the other sex leaves the
        // marker hidden.
        if ((int)user.mPlayerRole == mRoleInfo.m_Type && (int)user.mPlayerSex == mRoleInfo.m_Sex)
        {
            if (null != mCurObj)
            {
                mCurObj.SetActive(true);
            }
        }
        else
        {
            if (null != mCurObj)
            {
                mCurObj.SetActive(false);
            }
        }
    }

    void InitAvater()
    {
        if (mPlayerEntity == null)
        {
            mPlayerEntity = new PlayerEntity();
        }
        if (mRoleInfo == null)
        {
            return;
        }
        T3Sheets.CharacterSheet c = ClientCommon.GetSheetByRole((Common.ERole)mRoleInfo.m_Type);
        if (c == null)
        {
            return;
        }
        mPlayerEntity.LoadLight = false;
        mPlayerEntity.BuildEntity(254, c);
        mPlayerEntity.SetMode(MBEHAV.EMode.NORMAL);
        string weaponName = string.Empty;
        // Sex 0 takes the male weapon name; any other value takes the female one.
        if (mRoleInfo.m_Sex == 0)
        {
            weaponName = c.mMaleWeaponName;
        }
        else
        {
            weaponName = c.mFemaleWeaponName;
        }
        T3Sheets.ItemSheet weaponSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(weaponName);
        VisualPropertyInfo vpInfo = mPlayerEntity.GetVpInfo();
        PlayerSpawn spawn = mPlayerEntity.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        // The spawn calls OnPlayerSpawnComplete when loading finishes; the headinfo check below
        // returns after this registration, before any visual values are applied.
        spawn.RegisterLoadCompleteEvent(new CharacterSpawn.LoadCompleteHandle(this.OnPlayerSpawnComplete));
        m_VPA = new VisualPropertyInfo.UnionVPA();
        m_VPA.VProperty64 = 0;
        RoleHeadIconInfo headinfo = Singleton<CreatePlayerManager>.Instance.GetRoleHeadCfg(mRoleInfo.m_Sex, mRoleInfo.m_Type);
        if (headinfo == null)
        {
            return;
        }
        List<AssetConf> clothListCfg = headinfo.m_ClothCfgList;
        if (clothListCfg != null && clothListCfg.Count > 0)
        {
            AssetConf cfg = clothListCfg[0];
            T3Sheets.ItemSheet sheet = Singleton<SheetManager>.Instance.GetItemSheet(cfg.m_SheetName);
            if (sheet != null)
            {
                int clothSlotId = (int)Singleton<VisualSlotManager>.Instance.GetSlotIdBySheet(sheet);
                // The slot id is shifted left one bit, and the low bit is 0 when the item attaches
                // to the chest slot and 1 otherwise. For example, slot 5 on the chest gives 10,
                // and on another slot gives 11.
                clothSlotId = (clothSlotId << 1) | (sheet.mAttachment == SLOTTYPE.EVisualSlot.CHEST_SLOT ? 0 : 1);
                m_VPA.Clothe = (ushort)clothSlotId;
                m_VPA.ClotheStyleId = cfg.GetAssetStyleID((Common.ERole)mRoleInfo.m_Type);
            }
        }

        m_VPB = new VisualPropertyInfo.UnionVPB();
        m_VPB.VProperty64 = 0;
        m_VPB.Role = (byte)mRoleInfo.m_Type;

        m_VPC = new VisualPropertyInfo.UnionVPC();
        m_VPC.Sex = (byte)(mRoleInfo.m_Sex);
        List<AssetConf> hairListCfg = headinfo.m_HairCfgList;
        if (hairListCfg != null && hairListCfg.Count > 0)
        {
            AssetConf cfg = hairListCfg[0];
            T3Sheets.ItemSheet sheet = Singleton<SheetManager>.Instance.GetItemSheet(cfg.m_SheetName);
            if (sheet != null)
            {
                int hairSlotId = (int)Singleton<VisualSlotManager>.Instance.GetSlotIdBySheet(sheet);
                // Same encoding as the cloth, with the head slot giving a low bit of 0.
                hairSlotId = (hairSlotId << 1) | (sheet.mAttachment == SLOTTYPE.EVisualSlot.HEAD_SLOT ? 0 : 1);
                m_VPC.Hair = (ushort)hairSlotId;
                m_VPC.HairStyleID = (ushort)cfg.GetAssetStyleID((Common.ERole)mRoleInfo.m_Type);
            }
        }

        vpInfo.SetDefaultWeapon(weaponSheet);
        if (weaponSheet != null)
        {
            int weaponSlotId = (int)Singleton<VisualSlotManager>.Instance.GetSlotIdBySheet(weaponSheet);
            // Either hand counts as the expected slot for a weapon, giving a low bit of 0.
            weaponSlotId = (weaponSlotId << 1) | (weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT ||
                            weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.LEFT_HAND_SLOT ? 0 : 1);
            m_VPA.WeaponRight = (ushort)weaponSlotId;
        }
        // All three packed values are pushed to the entity only after every field has been set.
        vpInfo.UpdateVPA(mPlayerEntity, m_VPA.VProperty64, 0, true);
        vpInfo.UpdateVPB(mPlayerEntity, m_VPB.VProperty64, 0, true);
        vpInfo.UpdateVPC(mPlayerEntity, m_VPC.VProperty64, 0, true);
    }

    void OnPlayerSpawnComplete(int result)
    {
        // If the spawn is ready but no instance object exists yet, UpdateUserStatus creates the
        // character first so the instance below can be read.
        UpdateUserStatus();
        if (mPlayerEntity == null)
        {
            return;
        }
        mPlayerEntity.SetActive(true);
        GameObject playerObject = mPlayerEntity.GetInstance().InstanceObject;
        if (playerObject == null)
        {
            return;
        }
        if (mRoleModel != null)
        {
            mPlayerEntity.SwitchWeaponFx(false);
            // Builds the preview under user_guadian on the User layer, with the weapon effect
            // switched off first.
            Singleton<CAvatarManager>.GetInstance().CreateMultiModelAvatar(mRoleModel, playerObject, LayerMask.NameToLayer("User"));
        }
    }

    void UpdateUserStatus()
    {
        if (mPlayerEntity == null)
        {
            return;
        }
        if (mPlayerEntity.GetInstance() == null || mPlayerEntity.GetInstance().InstanceObject == null)
        {
            if (mPlayerEntity.EntitySpawn != null && mPlayerEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
            {
                // The load-complete handler is removed before the character is created from the
                // ready spawn.
                mPlayerEntity.EntitySpawn.UnRegisterLoadCompleteEvent(new CharacterSpawn.LoadCompleteHandle(this.OnPlayerSpawnComplete));
                mPlayerEntity.OnCharacterCreated();
            }
        }
    }

    public void OnNodeClick(ExUIWidget sender)
    {
        // The event carries the role config first and the entity second.
        ClientEvent ev = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEChangeJobCloth);
        if (ev != null)
        {
            ev.AddParameter(mRoleInfo);
            ev.AddParameter(mPlayerEntity);
        }
    }

    public void SetSelect(bool state)
    {
        // Shows or hides the ss_class selection marker, and does nothing if InitObj did not find
        // it.
        if (null != mSelect)
        {
            mSelect.SetActive(state);
        }
    }
}
