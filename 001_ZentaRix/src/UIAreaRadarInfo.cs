/*
 * The constructor makes a child GameObject named after the slot and picks its icon at once. After
 * that, the panel calls OnUpdate on each refresh: it first decides whether the marker shows, and
 * only then places it. ReActive, SetTokenPlayer and ChangeIcon pick the icon again whenever the
 * entity, the token flag or a player's standing may have changed. Team slots take their id and
 * position from TeamManager's member data, and other slots take them from the related entity.
 * After Clear, mGameObj is null, so OnUpdate and the icon refresh do nothing.
 */
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The marker of one entity slot on the area map (CUIAreaMapPanel), like NewRadarObjectInfo on the
/// overall radar: a child sprite under the map whose icon comes from the entity's kind (token
/// holder, teammate, enemy, player, NPC by quest state, else neutral), placed with the panel's
/// UIAreaMapPosTool. Slots from 255 - MaxTeamMateCount up stand for teammates (slot 254 is team
/// index 0) and follow the team data, so a teammate far away still shows.
/// </summary>
public class UIAreaRadarInfo
{
    /// <summary>
    /// Written only by OnUpdate on a team slot, from the member's FullId; on other slots it keeps
    /// its last value.
    /// </summary>
    public ulong mTeamEntityId;

    private EntityCL mRelateEntity;
    private GameObject mGameObj;
    private UISlicedSprite mIcon;
    private RadarIconType mIconType = RadarIconType.RadarIconNeutral;
    private RadarIconInfo mRadarIconInfo;
    private int mSlot;
    private int mBaseDepth;
    private bool mTokenPlayer = false;

    /// <summary>
    /// One scratch vector shared by every marker; OnUpdate fills it through the position tool and
    /// then forces z before copying it into the transform.
    /// </summary>
    private static Vector3 mTempVector3 = Vector3.zero;

    public UIAreaRadarInfo(byte slot, EntityCL entity, Transform parent, int depth)
    {
        mSlot = slot;
        mBaseDepth = depth;
        mRelateEntity = entity;
        mGameObj = new GameObject(slot.ToString());
        Transform trans = mGameObj.transform;
        if (parent != null)
        {
            trans.parent = parent;
        }
        // Same z that OnUpdate sets again after each conversion, so a marker keeps its depth
        // before and after its first update.
        trans.localPosition = new Vector3(0, 0, -0.1f);
        trans.localScale = new Vector3(1, 1, 0.1f);
        mGameObj.layer = NGUIExTools.mUILayer;
        FlushIconInfo();
    }

    private bool IsTeamSlot
    {
        // With MaxTeamMateCount of 5, slots 250 to 254 are team slots and anything below 250
        // follows an entity.
        get { return mSlot >= 255 - TeamManager.GetInstance().MaxTeamMateCount; }
    }

    private int TeamMateIndex
    {
        // Maps slot 254 to member 0 and, with five members, slot 250 to member 4.
        get { return 255 - mSlot - 1; }
    }

    public EntityCL GetRelateEntity()
    {
        return mRelateEntity;
    }

    /// <summary>Follows a new entity with the same marker.</summary>
    public void ReActive(EntityCL entity)
    {
        mRelateEntity = entity;
        mTokenPlayer = false;
        if (mGameObj != null)
        {
            FlushIconInfo();
            // Places the marker for the new entity right away instead of waiting for the panel's
            // next refresh.
            OnUpdate(0, 0, 0);
        }
    }

    /// <summary>Shows (active) or hides the marker and forgets its entity.</summary>
    public void UnActive(bool active = false)
    {
        if (mGameObj != null)
        {
            mGameObj.SetActive(active);
        }
        mRelateEntity = null;
        mTokenPlayer = false;
    }

    /// <summary>
    /// Places the marker; the sizes and zoom the panel passes are those its UIAreaMapPosTool holds,
    /// which does the conversion.
    /// </summary>
    public void OnUpdate(float mapSpriteSize, float mapOriSize, float currentZoom)
    {
        // RefreshView also sets the object's active state, so a hidden marker is switched off here
        // and skips all position work.
        if (mGameObj == null || !RefreshView())
        {
            return;
        }
        CUIAreaMapPanel panel = CUIAreaMapPanel.GetInstance();
        UIAreaMapPosTool posTool = panel != null ? panel.GetUIAreaMapPosTool() : null;
        if (posTool == null)
        {
            return;
        }
        if (IsTeamSlot)
        {
            CTeamMemberDataEx teamMate = TeamManager.GetInstance().GetTeamMember(TeamMateIndex);
            if (teamMate == null)
            {
                return;
            }
            mTeamEntityId = teamMate.FullId;
            posTool.ComputeWorld2LocalPos(ref mTempVector3, teamMate.Pos);
        }
        else
        {
            // Reached only when RefreshView passed for a non-team slot, which needs mRelateEntity
            // to be non-null.
            posTool.ComputeWorld2LocalPos(ref mTempVector3, mRelateEntity.GetPosition());
        }
        // A player's icon is chosen again on every update because its teammate or enemy standing
        // can change while the marker stays the same.
        if (mRelateEntity != null && mRelateEntity.IsPlayer())
        {
            ChangeIcon();
        }
        mTempVector3.z = -0.1f;
        mGameObj.transform.localPosition = mTempVector3;
    }

    public void ChangeIcon()
    {
        FlushIconInfo();
    }

    public void SetTokenPlayer(bool isTokenPlayer)
    {
        if (mTokenPlayer != isTokenPlayer)
        {
            mTokenPlayer = isTokenPlayer;
            FlushIconInfo();
        }
    }

    /// <summary>Destroys the marker.</summary>
    public void Clear()
    {
        if (mGameObj != null)
        {
            Object.Destroy(mGameObj);
        }
        mGameObj = null;
        mIcon = null;
        mRelateEntity = null;
    }

    /// <summary>Shows the marker only for a live entity the radar may show, or a teammate slot in use; never the user.</summary>
    private bool RefreshView()
    {
        bool isShow = false;
        if (IsTeamSlot)
        {
            CTeamMemberDataEx teamMate = TeamManager.GetInstance().GetTeamMember(TeamMateIndex);
            // The user's own team entry is hidden, just as the entity branch hides the user.
            isShow = teamMate != null && teamMate.FullId != 0 && !TeamManager.GetInstance().IsMine(TeamMateIndex);
        }
        else if (mRelateEntity != null)
        {
            CharacterEntity charEntity = mRelateEntity as CharacterEntity;
            isShow = mRelateEntity.DisplayInRadar && mRelateEntity.IsActive()
                && charEntity != null && !charEntity.EntityIsDead() && !mRelateEntity.IsUser();
        }
        if (mGameObj != null)
        {
            mGameObj.SetActive(isShow);
        }
        return isShow;
    }

    private void FlushIconInfo()
    {
        if (mGameObj == null)
        {
            return;
        }
        mIconType = GetIconType();
        mRadarIconInfo = RadarIconManager.Instance.GetRadarIconInfoByType(mIconType);
        if (mIcon == null)
        {
            mIcon = mGameObj.AddComponent<UISlicedSprite>();
            // Depth is set only when the sprite is first created, from the icon type at that
            // moment. A later icon change keeps this depth: teammates at base-1, players at
            // base-2, everything else at base-3.
            mIcon.depth = mIconType == RadarIconType.RadarIconTeamMate ? mBaseDepth - 1
                : mIconType == RadarIconType.RadarIconPlayer ? mBaseDepth - 2 : mBaseDepth - 3;
        }
        // With no icon info for the type, the sprite is blanked but stays on the object, so a
        // later refresh can fill it again.
        if (mRadarIconInfo == null)
        {
            mIcon.spriteName = string.Empty;
            mIcon.atlas = null;
            return;
        }
        mIcon.atlas = UIResourceManager.instance.GetResource<UIAtlas>(mRadarIconInfo.mAtlas);
        mIcon.spriteName = mRadarIconInfo.mSprite;
        mIcon.color = MapMarkManager.Get16Str2Color(mRadarIconInfo.mColor);
        mIcon.enabled = true;
        mIcon.SetDimensions(mRadarIconInfo.mWidth, mRadarIconInfo.mHeight);
    }

    private RadarIconType GetIconType()
    {
        if (mTokenPlayer)
        {
            return RadarIconType.RadarIconToken;
        }
        // A team slot with no entity shows the teammate icon. With an entity, it goes through the
        // same player and NPC checks as any other slot.
        if (IsTeamSlot && mRelateEntity == null)
        {
            return RadarIconType.RadarIconTeamMate;
        }
        if (mRelateEntity == null)
        {
            return RadarIconType.RadarIconNeutral;
        }
        PlayerEntity player = mRelateEntity as PlayerEntity;
        if (player != null)
        {
            if (TeamManager.GetInstance().IsTeammate(player.mEntityID))
            {
                return RadarIconType.RadarIconTeamMate;
            }
            return player.FriendShipType == BattleModule.EmFriendShipType.EmEnemy ? RadarIconType.RadarIconEnemy : RadarIconType.RadarIconPlayer;
        }
        NPCEntity npc = mRelateEntity as NPCEntity;
        if (npc != null)
        {
            // The NPC's quest state comes before its friendship: in progress, then can accept,
            // then can commit. Only an NPC with none of these falls back to the enemy or NPC icon.
            enQuestState state = QuestMgrEx.GetInstance().GetNPCIconState((ushort)npc.GetNpcAlias());
            if (state == enQuestState.enCannotCommit)
            {
                return RadarIconType.Questing;
            }
            if (state == enQuestState.enCanAcc)
            {
                return RadarIconType.QuestCanPick;
            }
            if (state == enQuestState.enCanCommit)
            {
                return RadarIconType.QuestCanCommit;
            }
            return npc.FriendShipType == BattleModule.EmFriendShipType.EmEnemy ? RadarIconType.RadarIconEnemy : RadarIconType.RadarIconNpc;
        }
        return RadarIconType.RadarIconNeutral;
    }
}
