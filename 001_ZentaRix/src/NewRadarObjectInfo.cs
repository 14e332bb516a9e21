/*
 * Drives one radar marker: a GameObject named after its slot, parented under the radar, carrying a
 * UISlicedSprite whose look depends on what it tracks. A marker follows either a world entity or,
 * for slots near the top of the byte range, a team member read from TeamManager. FlushIconInfo
 * resolves the entity type, and a Set...Data method turns that type into a RadarIconType.
 * SetSpriteIconData then fetches the matching config from RadarIconManager and applies it.
 * OnUpdate decides visibility, refreshes player icons and writes the position computed by
 * CUINewOverAllRadar. ReActive and UnActive rebind a marker or park it.
 */
using UnityEngine;
using Common;
using FenteDex;


public class NewRadarObjectInfo
{
    /// <summary>
    /// The entity this marker follows. It decides the icon type and, outside team slots, the
    /// position.
    /// </summary>
    private EntityCL mRelateEntity;
    private GameObject mGameObj;

    private UIAtlas mAtlas;
    private UISlicedSprite mIcon;
    /// <summary>
    /// Icon type last chosen. It also decides the sprite depth when the sprite is created.
    /// </summary>
    private RadarIconType mIconType = RadarIconType.RadarIconNeutral;
    private RadarIconInfo mRadarIconInfo;
    /// <summary>
    /// Slots at or above 255 minus the team size are team-member slots (see TeamMateIndex).
    /// </summary>
    private int mTeamSlotId = -1;
    private int mIconDepth;
    /// <summary>
    /// Icons are drawn 1 to 3 below this depth, depending on their type.
    /// </summary>
    private int mBaseDepth;
    /// <summary>
    /// Init sets this to false, so a token icon appears only after SetTokenPlayer(true).
    /// </summary>
    private bool mTokenPlayer = true;
    /// <summary>
    /// FullId of the team member last placed through this slot. It stays 0 until OnUpdate finds
    /// that member, and SetPlayerData checks it before the entity.
    /// </summary>
    public ulong mTeamEntityId;
    private CUINewOverAllRadar radarIns;

    /// <summary>
    /// Fields are set before Init and SetIconInfo, because choosing the first icon reads
    /// mTeamSlotId and mBaseDepth.
    /// </summary>
    public NewRadarObjectInfo(byte slot, EntityCL entity, Transform parent, int depth)
    {
        mBaseDepth = depth;
        mTeamSlotId = slot;
        radarIns = CUINewOverAllRadar.GetInstance();
        Init(slot);
        SetIconInfo(entity, parent, depth);
    }

    /// <summary>
    /// Scratch vector shared by every marker. Each use sets it and then reads it back immediately.
    /// </summary>
    static Vector3 mTempVector3 = Vector3.zero;
    void Init(byte slot)
    {
        mGameObj = new GameObject(slot.ToString());
        mTokenPlayer = false;
    }

    void SetIconInfo(EntityCL entity, Transform parent, int depth)
    {
        if (mGameObj != null)
        {
            Transform trans = mGameObj.transform;
            if (entity != null)
            {
                mRelateEntity = entity;
            }

            if (parent != null)
            {
                trans.parent = parent.transform;
            }

            // The marker starts at the parent's origin with a slight negative z and a z scale of
            // 0.1. OnUpdate moves it later.
            mTempVector3.Set(0, 0, -0.1f);
            trans.localPosition = mTempVector3;
            mTempVector3.Set(1, 1, 0.1f);
            trans.localScale = mTempVector3;
            mGameObj.layer = NGUIExTools.mUILayer;
            FlushIconInfo();
        }
    }

    /// <summary>
    /// Clears the old entity and token flag before binding the new one. It then rebuilds the icon
    /// and runs OnUpdate, so visibility and position are correct at once. A null entity leaves the
    /// marker unbound.
    /// </summary>
    public void ReActive(EntityCL entity)
    {
        ClearIconInfo();
        if (entity != null)
        {
            mRelateEntity = entity;
        }

        if (mGameObj != null)
        { 
            FlushIconInfo();
            OnUpdate(0, 0, 0);
        }
    }

    /// <summary>
    /// Deactivates the marker by default. It clears the entity and token flag whatever the argument
    /// is.
    /// </summary>
    public void UnActive(bool active = false)
    {
        if (mGameObj != null)
        {
            mGameObj.SetActive(active);
            ClearIconInfo();
        }
    }

    /// <summary>
    /// RefreshView sets the active state first and stops here for hidden markers, so they keep
    /// their old position. Team slots take their position from the member's Pos and record its
    /// FullId. Other markers take their position from their entity.
    /// </summary>
    public void OnUpdate(float scanRadius, float mapOriSize, float currentZoom)
    {
        if (mGameObj == null || radarIns == null)
            return;
        if (!RefreshView())
            return;
        if (mTeamSlotId >= 255 - TeamManager.GetInstance().MaxTeamMateCount)
        {
            CTeamMemberDataEx teamMate = TeamManager.GetInstance().GetTeamMember(TeamMateIndex);
            if (teamMate != null)
            {
                radarIns.ComputeLocalPos(ref mTempVector3, teamMate.Pos);
                mTeamEntityId = teamMate.FullId;
            }
        }
        else
        {
            radarIns.ComputeEntityLocalPos(ref mTempVector3, mRelateEntity);
        }
        RefreshIcon();
        mGameObj.transform.localPosition = mTempVector3;
    }

    /// <summary>
    /// Only player entities are re-flushed on each update, so teammate and enemy status is read
    /// again every time. Other entities keep the icon from their last flush.
    /// </summary>
    void RefreshIcon()
    {
        if (mRelateEntity != null)
        {
            if (mRelateEntity.IsPlayer())
            {
                ChangeIcon();
            }
        }
    }

    public void ChangeIcon()
    {
        FlushIconInfo();
    }

    /// <summary>
    /// Re-flushes only when the value actually changes.
    /// </summary>
    public void SetTokenPlayer(bool isTokenPlayer)
    {
        if (mTokenPlayer != isTokenPlayer)
        {
            mTokenPlayer = isTokenPlayer;
            FlushIconInfo();
        }
    }

    /// <summary>
    /// A team slot defaults to Player, but a bound entity's own type wins. Example: a team slot
    /// with no entity goes to SetPlayerData. A lower slot with no entity stays Unknown and gets the
    /// neutral icon.
    /// </summary>
    void FlushIconInfo()
    {
        if (mGameObj == null)
        {
            return;
        }

        EntityType type = EntityType.Unknown;
        if (mTeamSlotId >= 255 - TeamManager.GetInstance().MaxTeamMateCount)
        {
            type = EntityType.Player;
        }
        if (mRelateEntity != null)
        {
            // Syncs the active state before the icon is chosen.
            RefreshView();
            type = mRelateEntity.GetEntityType();
        }

        switch (type)
        {
            case EntityType.SimpleNpc:
                {
                    SetTeleportData();
                    break;
                }
            case EntityType.NPC:
                {
                    SetNpcDate();
                    break;
                }
            case EntityType.Player:
                {
                    SetPlayerData();
                    break;
                }
            default:
                {
                    SetDefaultData();
                    break;
                }
        }
        SetSpriteIconData();
    }

    /// <summary>
    /// Each step overrides the one before. First, an entity must be shown on radar, active, a
    /// CharacterEntity and alive. Next, a team slot shows only if a member fills its index. Last,
    /// the IsMine check, which uses TeamMateIndex for every marker, hides the marker.
    /// </summary>
    bool RefreshView()
    {
        bool isShow = false;
        if (mRelateEntity != null)
        {
            CharacterEntity charEntity = mRelateEntity as CharacterEntity;
            isShow = mRelateEntity.DisplayInRadar && mRelateEntity.IsActive()
                && charEntity != null && charEntity.IsActive() && !charEntity.EntityIsDead();
        }
        if (mTeamSlotId >= 255 - TeamManager.GetInstance().MaxTeamMateCount)
        {
            isShow = IsInTeam(TeamMateIndex);
        }
        if (TeamManager.GetInstance().IsMine(TeamMateIndex))
        {
            isShow = false;
        }
        ShowIcon(isShow);

        return isShow;
    }


    /// <summary>
    /// Counts down from the top of the byte range: slot 254 gives 0, and slot 250 gives 4.
    /// </summary>
    int TeamMateIndex
    {
        get
        {
            return 255 - mTeamSlotId - 1;
        }
    }

    /// <summary>
    /// A member entry whose FullId is 0 counts as an empty seat.
    /// </summary>
    bool IsInTeam(int teamIndex)
    {
        CTeamMemberDataEx teamMate = TeamManager.GetInstance().GetTeamMember(teamIndex);
        if (teamMate != null && teamMate.FullId != 0)
        {
            return true;
        }
        return false;
    }

    void SetTeleportData()
    {
        mIconType = RadarIconType.RadarIconTeleport;
    }
    /// <summary>
    /// Monsters are enemies. In SPIMBattle dungeons, a guardian whose camp ID equals the user's
    /// mPvpClamp is neutral instead. Other NPCs show a quest icon for the accept, commit or
    /// in-progress states, and otherwise an enemy or plain NPC icon by friendship. A non-NPCEntity
    /// keeps its previous type.
    /// </summary>
    void SetNpcDate()
    {
        if (mRelateEntity == null)
        {
            return;
        }
        if (mRelateEntity.IsMonster())
        {
            mIconType = RadarIconType.RadarIconEnemy;
            if (DungeonManager.GetInstance().GetDunType() == TDungeonType.SPIMBattle)//试炼之地地图上显示
            {
                T3Sheets.NpcSheet npcSheet = mRelateEntity.GetEntitySheet() as T3Sheets.NpcSheet;
                if (npcSheet == null)
                {
                    return;
                }
                UserEntity user = EntityManager.GetInstance().GetUserEntity();
                if (user == null)
                {
                    return;
                }
                if (npcSheet.mGuardianStatus)
                {
                    uint npcGTType = (uint)npcSheet.mGuardianCampID;
                    uint mainRoleGTType = user.mPvpClamp;
                    if (npcGTType == mainRoleGTType)
                    {
                        mIconType = RadarIconType.RadarIconNeutral;
                    }
                }
            }
        }
        else
        {
            NPCEntity npcEntity = mRelateEntity as NPCEntity;
            if (npcEntity == null)
            {
                return;
            }

            enQuestState questState = QuestMgrEx.GetInstance().GetNPCIconState((ushort)npcEntity.GetNpcAlias());
            if (questState == enQuestState.enCanAcc || questState == enQuestState.enCanCommit
                || questState == enQuestState.enCannotCommit)
            {
                mIconType = GetQuestIconState(QuestMgrEx.GetInstance().GetNPCIconState((ushort)npcEntity.GetNpcAlias()));
                return;
            }

            if (npcEntity.FriendShipType == BattleModule.EmFriendShipType.EmEnemy)
            {
                mIconType = RadarIconType.RadarIconEnemy;
            }
            else
            {
                mIconType = RadarIconType.RadarIconNpc;
            }
        }
    }

    /// <summary>
    /// Order of checks: token, then teammate by recorded team id, then by entity id, then enemy by
    /// friendship, then plain player. A bound entity that is not a PlayerEntity gets the neutral
    /// icon, and so does a missing entity.
    /// </summary>
    void SetPlayerData()
    {
        if (mTokenPlayer)
        {
            mIconType = RadarIconType.RadarIconToken;
        }
        else
        {
            if (TeamManager.GetInstance().IsTeammate((long)mTeamEntityId))
            {
                mIconType = RadarIconType.RadarIconTeamMate;
                return;
            }

            PlayerEntity playerEntity = mRelateEntity as PlayerEntity;
            if (playerEntity != null)
            {
                if (TeamManager.GetInstance().IsTeammate(playerEntity.mEntityID))
                {
                    mIconType = RadarIconType.RadarIconTeamMate;
                }
                else if (playerEntity.FriendShipType == BattleModule.EmFriendShipType.EmEnemy)
                {
                    mIconType = RadarIconType.RadarIconEnemy;
                }
                else
                {
                    mIconType = RadarIconType.RadarIconPlayer;
                }
            }
            else
            {
                SetDefaultData();
            }
        }
    }

    RadarIconType GetRadarIconTypeBy(BattleModule.EmFriendShipType friendShipType)
    {
        switch (friendShipType)
        {
            case BattleModule.EmFriendShipType.EmEnemy:
                {
                    return RadarIconType.RadarIconEnemy;
                }
        }

        return RadarIconType.RadarIconNpc;
    }

    void SetDefaultData()
    {
        mIconType = RadarIconType.RadarIconNeutral;
    }

    /// <summary>
    /// If the config has no entry for this type, the sprite keeps what it already had.
    /// </summary>
    void SetSpriteIconData()
    {
        mRadarIconInfo = RadarIconManager.Instance.GetRadarIconInfoByType(mIconType);
        if (mRadarIconInfo == null)
        {
            return;
        }
        SetSpriteIcon();
    }

    /// <summary>
    /// With a base of 10, teammates get 9, players 8 and everything else 7. This runs only when the
    /// sprite is created, so the first depth stays even if the type changes later.
    /// </summary>
    int GetDepth()
    {
        switch (mIconType)
        {
            case RadarIconType.RadarIconTeamMate:
                {
                    mIconDepth = mBaseDepth - 1;
                    break;
                }
            case RadarIconType.RadarIconPlayer:
                {
                    mIconDepth = mBaseDepth - 2;
                    break;
                }
            default:
                {
                    mIconDepth = mBaseDepth - 3;
                    break;
                }
        }

        return mIconDepth;
    }

    /// <summary>
    /// Adds the sprite on first use. The atlas is requested with UpdateSpriteIcon as its callback,
    /// which runs this method again when loading completes.
    /// </summary>
    void SetSpriteIcon()
    {
        if (mIcon == null && mGameObj != null)
        {
            mIcon = mGameObj.AddComponent<UISlicedSprite>();
            if (mIcon != null)
            {
                mIcon.depth = GetDepth();
            }
        }
        if (mIcon == null)
            return;
        if (mRadarIconInfo == null)
        {
            mIcon.spriteName = string.Empty;
            mIcon.atlas = null;
        }
        else
        {
            if (mRadarIconInfo != null)
            {
                mAtlas = UIResourceManager.instance.GetResource<UIAtlas>(mRadarIconInfo.mAtlas, UpdateSpriteIcon);

                mIcon.atlas = mAtlas;
                mIcon.spriteName = mRadarIconInfo.mSprite;
                mIcon.color = MapMarkManager.Get16Str2Color(mRadarIconInfo.mColor);
                mIcon.enabled = true;
                mIcon.SetDimensions(mRadarIconInfo.mWidth, mRadarIconInfo.mHeight);
            }
        }
    }

    /// <summary>
    /// Re-applies the current icon info once the atlas batch arrives.
    /// </summary>
    private void UpdateSpriteIcon(WWWLoaderBatch assetDep)
    {
        if (assetDep == null)
            return;

        SetSpriteIcon();

    }

    /// <summary>
    /// Maps quest states as follows: cannot commit gives Questing, can accept gives QuestCanPick,
    /// can commit gives QuestCanCommit, and anything else gives neutral.
    /// </summary>
    RadarIconType GetQuestIconState(enQuestState state)
    {
        if (state == enQuestState.enCannotCommit)
        {
            return RadarIconType.Questing;
        }
        else if (state == enQuestState.enCanAcc)
        {
            return RadarIconType.QuestCanPick;
        }
        else if (state == enQuestState.enCanCommit)
        {
            return RadarIconType.QuestCanCommit;
        }

        return RadarIconType.RadarIconNeutral;
    }

    /// <summary>
    /// Also resets the static scratch vector that every marker shares.
    /// </summary>
    void ClearIconInfo()
    {
        mTempVector3 = Vector3.zero;
        mRelateEntity = null;
        mTokenPlayer = false;
    }

    void ShowIcon(bool show)
    {
        if (mGameObj != null)
        {
            mGameObj.SetActive(show);
        }
    }

    public EntityCL GetRelateEntity()
    {
        return mRelateEntity;
    }
}
