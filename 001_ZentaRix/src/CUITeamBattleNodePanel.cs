/*
 * Drives one member node of the team battle panel. Awake caches and blanks the child widgets and
 * wires the node click and the create/invite button. SetData then either shows an empty slot whose
 * button text depends on TeamManager state, or fills the member's name, power, class, level and
 * leader flag plus a 3D preview. The local player is previewed through the AvatarManager user
 * avatar drawn into mRoleSprite. Other players get a PlayerEntity built from their character sheet
 * and visual properties, which on spawn completion is copied into m_RoleModel through
 * CAvatarManager and has its wing hidden. UITeamBattleNodeData is a separate singleton holding a
 * list of ints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;
using ZentaRix;
using FrameWork.ObjectPool;
using FrameWork;

// ReSharper disable once CheckNamespace
public class CUITeamBattleNodePanel : MonoBehaviour
{
    // ReSharper disable InconsistentNaming
    private UILabel mPowerLabel;
    private UILabel mNameLabel;
    private UILabel mJobLabel;
    private UILabel mLvLabel;
    private UISprite mFlag;
    private GameObject mSelect;
    private UISlicedSprite mRoleSprite;
    private GameObject m_RoleModel;
    private UISprite mBg;
    // ReSharper restore InconsistentNaming

    private PBCropsMemberInfo mData;
    private PlayerEntity mPlayerEntity;
    // ReSharper disable once InconsistentNaming
    private Action<GameObject> mCachedCallback;

    /// <summary>
    /// Compared with TeamManager.GetMIndex in SetBgStatus to choose the weapon-coloured background;
    /// it starts at -1.
    /// </summary>
    private int mTeamMemberIndex = -1;

    private void Awake()
    {
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            // EventDelegate.Add appends OnNodeClick to the existing click handlers, while the
            // invite button below uses Set and so replaces its handlers.
            EventDelegate.Add(btn.onClick, OnNodeClick);
        }

        mPowerLabel = ObjectCommon.GetChildUILabel(gameObject, "l_pwr");
        if (mPowerLabel != null)
        {
            mPowerLabel.text = string.Empty;
        }
        mNameLabel = ObjectCommon.GetChildUILabel(gameObject, "l_name");
        if (mNameLabel != null)
        {
            mNameLabel.text = string.Empty;
        }
        mJobLabel = ObjectCommon.GetChildUILabel(gameObject, "l_class");
        if (mJobLabel != null)
        {
            mJobLabel.text = string.Empty;
        }
        mLvLabel = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        if (mLvLabel != null)
        {
            mLvLabel.text = string.Empty;
        }
        mSelect = ObjectCommon.GetChild(gameObject, "select", false);
        if (mSelect != null)
        {
            mSelect.SetActive(false);
        }
        mFlag = ObjectCommon.GetChildUISprite(gameObject, "img");

        mRoleSprite = ObjectCommon.GetChildUISlicedSprite(gameObject, "Renwuguadian");
        if (mRoleSprite != null)
        {
            // Registers mRoleSprite as a target for the user avatar under the key "playerAvatar".
            Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mRoleSprite, "playerAvatar", false);
        }
        m_RoleModel = ObjectCommon.GetChild(gameObject, "user_guadian", false);

        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg");

        // mCreateOrInviteBtn and mBtnLbl are declared near the end of the class but are assigned
        // here.
        mCreateOrInviteBtn = ObjectCommon.GetChildUIButton(gameObject, "button");
        if (null != mCreateOrInviteBtn)
        {
            EventDelegate.Set(mCreateOrInviteBtn.onClick, OnClickInvite);
        }

        mBtnLbl = ObjectCommon.GetChildUILabel(gameObject, "button/l0");
    }


    public void SetData(PBCropsMemberInfo dataTmp, uint leaderId)
    {
        if (dataTmp == null)
        {
            // mData is set to null before Clear and SetBgStatus, so the background takes the
            // IBCT_Normal colour of an empty slot.
            mData = dataTmp;
            Clear();
            SetBgStatus();

            if (null != mCreateOrInviteBtn)
            {
                mCreateOrInviteBtn.gameObject.SetActive(true);
            }
            // The button label follows the same three cases as OnClickInvite: create mode shows
            // CreateTeam, viewing another team shows ApplyTeam, and otherwise it shows
            // InviteFriend.
            if (Singleton<TeamManager>.GetInstance().mTeamOp == TeamManager.EnTeamOp.EnCreate)
            {
                if (null != mBtnLbl)
                {
                    mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("CreateTeam");
                }
            }
            else
            {
                if (Singleton<TeamManager>.GetInstance().GetOtherCrops() != null)
                {
                    if (null != mBtnLbl)
                    {
                        mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ApplyTeam");
                    }
                }
                else
                {
                    if (null != mBtnLbl)
                    {
                        mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("InviteFriend");
                    }
                }
            }

            return;
        }
        // InternalClear also hides the invite button and the leader flag before refilling.
        // SetBgStatus runs while mData still holds the previous member, so the colour depends on
        // whether earlier data was set.
        InternalClear();
        SetBgStatus();
        if (mNameLabel != null)
        {
            mNameLabel.text = dataTmp.char_name;
        }
        if (mPowerLabel != null)
        {
            mPowerLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("TeamMemberPower"), dataTmp.battle_score);
        }
        if (mJobLabel != null)
        {
            // Each known ERole value maps to a static string key of the same name; any other
            // char_role leaves the class label empty.
            switch (dataTmp.char_role)
            {
                case (int)ERole.MiaoYin:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiaoYin");
                    break;
                case (int)ERole.TianMen:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TianMen");
                    break;
                case (int)ERole.BaiCao:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiCao");
                    break;
                case (int)ERole.LingYun:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LingYun");
                    break;
                case (int)ERole.DianCang:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DianCang");
                    break;
                case (int)ERole.QiXia:
                    mJobLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QiXia");
                    break;
                default:
                    mJobLabel.text = string.Empty;
                    break;
            }
        }
        if (mLvLabel != null)
        {
            mLvLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), dataTmp.char_level);
        }

        if (mFlag != null)
        {
            mFlag.gameObject.SetActive(dataTmp.role_id == leaderId);
        }
        var user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        // The local player is recognised by comparing the user entity id, cast to ulong, with the
        // member's char_id.
        if ((ulong)user.mEntityID == dataTmp.char_id)
        {
            EntityClear();
            // When the same character is set again and the sprite already has an atlas and sprite
            // name, only mData is updated. Otherwise the full render target is initialised and the
            // user avatar preview is created in mRoleSprite.
            if (mData != null && mData.char_id == dataTmp.char_id && mRoleSprite.atlas != null && !string.IsNullOrEmpty(mRoleSprite.spriteName))
            {
                mData = dataTmp;
            }
            else
            {
                mData = dataTmp;
                if (mRoleSprite != null)
                {
                    Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget);
                    Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(mRoleSprite);
                }
            }
        }
        else
        {
            // For another player, the user avatar sprite is blanked and any earlier entity is
            // removed before a new entity is generated from dataTmp.
            AvatarClear();
            EntityClear();
            if (mData != null && mData.char_id == dataTmp.char_id && mPlayerEntity != null)
            {
                mData = dataTmp;
            }
            else
            {
                mData = dataTmp;
                OnCharacterGenerate();
            }
        }

    }


    /// <summary>
    /// Builds the preview entity for mData. If sheet_id does not resolve to a CharacterSheet, it
    /// returns with an entity that has not been built.
    /// </summary>
    public void OnCharacterGenerate()
    {
        if (mData == null)
        {
            return;
        }
        if (mPlayerEntity == null)
        {
            mPlayerEntity = new PlayerEntity();
        }
        var sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mData.sheet_id) as CharacterSheet;
        if (sheet == null)
        {
            return;
        }
        mPlayerEntity.LoadLight = false;
        mPlayerEntity.BuildEntity(254, sheet);
        mPlayerEntity.SetMode(MBEHAV.EMode.NORMAL);
        var spawn = mPlayerEntity.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        // The load-complete callback is registered before the vpa, vpb and vpc visual properties
        // are applied to the entity.
        spawn.RegisterLoadCompleteEvent(OnPlayerSpawnComplete);

        ///MULTI STYLE 需要的数据
        mPlayerEntity.UpdateVisualPropertyVpa(0, (long)mData.vpa, 0);
        mPlayerEntity.UpdateVisualPropertyVpb(0, (long)mData.vpb, 0);
        mPlayerEntity.UpdateVisualPropertyVpc(0, (long)mData.vpc, 0);
    }

    private void OnPlayerSpawnComplete(int result)
    {
        // If the instance object is still missing while the spawn is already READY,
        // UpdateUserStatus unregisters this callback and calls OnCharacterCreated before the model
        // is copied.
        UpdateUserStatus();
        if (mPlayerEntity == null)
        {
            return;
        }
        mPlayerEntity.SetActive(true);
        var go = mPlayerEntity.GetInstance().InstanceObject;
        if (go == null)
        {
            return;
        }

        if (m_RoleModel != null)
        {
            mPlayerEntity.SwitchWeaponFx(false);
            // The weapon effect is switched off, then the loaded object is copied into m_RoleModel
            // on the "User" layer.
            Singleton<CAvatarManager>.GetInstance().CreateMultiModelAvatar(m_RoleModel, go, LayerMask.NameToLayer("User"));
        }

        // An already loaded wing is hidden at once; otherwise HideWing is registered to run when
        // the wing finishes loading.
        var wing = mPlayerEntity.GetWing();
        if (wing != null)
        {
            if (wing.AttachObj != null)
            {
                wing.HideWing();
            }
            else
            {
                wing.RegisterLoadCompleteHanle(HideWing);
            }
        }
    }


    /// <summary>
    /// Ignores load events for other object types, and unregisters itself before hiding so it hides
    /// the wing once.
    /// </summary>
    private void HideWing(WingEntity.ObjectType type)
    {
        if (type != WingEntity.ObjectType.Wing || mPlayerEntity == null)
        {
            return;
        }
        var wing = mPlayerEntity.GetWing();
        if (wing == null)
        {
            return;
        }
        wing.UnRegisterLoadCompleteHanle(HideWing);
        wing.HideWing();
    }


    private void UpdateUserStatus()
    {
        if (mPlayerEntity == null)
        {
            return;
        }

        if (mPlayerEntity.GetInstance() == null || mPlayerEntity.GetInstance().InstanceObject == null)
        {
            if (mPlayerEntity.EntitySpawn != null && mPlayerEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
            {
                mPlayerEntity.EntitySpawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnComplete);
                mPlayerEntity.OnCharacterCreated();
            }
        }
    }

    /// <summary>
    /// 设置背景颜色，从图集配置
    /// </summary>
    /// <param name="isSelect">表示是否是点击出来的详情</param>
    private void SetBgStatus(bool isSelect = false)
    {
        if (isSelect)
        {
            ClientCommon.SetBgColorByType(mBg, ItemBgColorType.IBCT_Selected);
            return;
        }

        if (mData != null)
        {
            if (Singleton<TeamManager>.GetInstance().GetMIndex() == mTeamMemberIndex)
            {
                ClientCommon.SetBgColorByType(mBg, ItemBgColorType.IBCT_Weapon);
            }
            else
            {
                ClientCommon.SetBgColorByType(mBg, ItemBgColorType.IBCT_Grey);
            }
        }
        else
        {
            ClientCommon.SetBgColorByType(mBg, ItemBgColorType.IBCT_Normal);
        }
    }


    private void InternalClear()
    {
        if (mPowerLabel != null)
        {
            mPowerLabel.text = string.Empty;
        }
        if (mNameLabel != null)
        {
            mNameLabel.text = string.Empty;
        }
        if (mJobLabel != null)
        {
            mJobLabel.text = string.Empty;
        }
        if (mLvLabel != null)
        {
            mLvLabel.text = string.Empty;
        }
        if (mSelect != null)
        {
            mSelect.SetActive(false);
        }
        if (mFlag != null)
        {
            mFlag.gameObject.SetActive(false);
        }

        if (null != mCreateOrInviteBtn)
        {
            mCreateOrInviteBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the labels and buttons, then the avatar sprite, then the preview entity.
    /// </summary>
    public void Clear()
    {
        InternalClear();
        AvatarClear();
        EntityClear();
    }

    private void AvatarClear()
    {
        if (mRoleSprite != null)
        {
            mRoleSprite.atlas = null;
        }
        if (mRoleSprite != null)
        {
            mRoleSprite.spriteName = string.Empty;
        }
    }

    /// <summary>
    /// The entity's transform is detached and reset to the identity before OnRemoveOldEntity
    /// releases it. The reference is then dropped, so the next generate call creates a fresh
    /// PlayerEntity.
    /// </summary>
    private void EntityClear()
    {
        if (mPlayerEntity != null)
        {
            if (mPlayerEntity.GetInstance() != null)
            {
                var trans = mPlayerEntity.GetInstance().GetTransform();
                if (trans != null)
                {
                    trans.parent = null;
                    trans.localPosition = Vector3.zero;
                    trans.localEulerAngles = Vector3.zero;
                    trans.localScale = Vector3.one;
                }
            }
            mPlayerEntity.RefreshFinalScale();
            mPlayerEntity.OnRemoveOldEntity();
            mPlayerEntity = null;
        }
    }

    private UILabel mBtnLbl;
    private UIButton mCreateOrInviteBtn;

    /// <summary>
    /// Runs Clear so the preview entity is released along with the node.
    /// </summary>
    private void OnDestroy()
    {
        Clear();
        mBtnLbl = null;
        mCreateOrInviteBtn = null;
    }

    /// <summary>
    /// The three branches match the button label chosen in SetData. Applying sends the crops_id of
    /// mCurCrops, and does nothing if mCurCrops is null.
    /// </summary>
    private void OnClickInvite()
    {

        if (Singleton<TeamManager>.GetInstance().mTeamOp == TeamManager.EnTeamOp.EnCreate)
        {
            //创建战队
            GameUIManager.instance.ShowWindow("teambattle_create_panel");
            return;
        }

        //申请加入战队
        if (Singleton<TeamManager>.GetInstance().GetOtherCrops() != null)
        {
            if (Singleton<TeamManager>.GetInstance().mCurCrops == null)
            {
                return;
            }
            T3MsgHandle.MsgTeam.SendApplyJoinCropsRequest(Singleton<TeamManager>.GetInstance().mCurCrops.crops_id);
            return;
        }

        //跳转到好友面板
        GameUIManager.instance.ShowWindow("activity_teambattlefriend_panel");
    }

    /// <summary>
    /// The detail window opens only for a filled node, but the cached callback receives this node's
    /// GameObject in either case.
    /// </summary>
    private void OnNodeClick()
    {
        if (mData != null)
        {
            GameUIManager.instance.ShowWindow("activity_teamdetail_panel", true, mData);
        }
        if (mCachedCallback != null)
        {
            mCachedCallback.Invoke(gameObject);
        }

    }


    /// <summary>
    /// Selecting switches the background to IBCT_Selected; deselecting recomputes it from mData.
    /// </summary>
    public void SetSelect(bool boo)
    {
        SetBgStatus(boo);
        if (mSelect != null)
        {
            mSelect.SetActive(boo);
        }
    }

    public void SetCallback(Action<GameObject> callback)
    {
        mCachedCallback = callback;
    }
}

/// <summary>
/// Shares one list of ints through the Singleton base.
/// </summary>
public class UITeamBattleNodeData : Singleton<UITeamBattleNodeData>
{
    public List<int> m_ListViewDataList = new List<int>();
}
