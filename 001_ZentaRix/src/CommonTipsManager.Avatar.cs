using UnityEngine;
using Common;
using FenteDex;
using T3Sheets;

/// <summary>
/// CommonTipsManager: the character a tip or the fashion panels preview items on. SetAvatar builds
/// a preview PlayerEntity of a role and sex wearing the given clothes, head piece and wing (the
/// role's default weapon in hand); SetAvatarEx does the same starting from the user's own look.
/// The appearance goes in as the three visual property words (VisualPropertyInfo.UnionVPA/B/C),
/// and once the model has loaded it is drawn into the avatar sprite. Without a preview of its own,
/// the avatar manager's preview character is the one meant.
/// </summary>
public partial class CommonTipsManager
{
    private PlayerEntity mAvatarPlayer;
    private UISlicedSprite mAvatarSprite;

    public PlayerEntity GetPlayerEntity()
    {
        if (mAvatarPlayer != null)
        {
            return mAvatarPlayer;
        }
        return AvatarManager.GetInstance().GetPlayerEntity();
    }

    public void ClearCharacter()
    {
        RemoveAvatarPlayer();
        AvatarManager.GetInstance().ClearCharacter();
    }

    /// <summary>
    /// Previews role/sex in the default look of the role (its default weapon), wearing clothSheet
    /// (armour or fashion raiment) dyed clothStyleId, headSheet dyed headStyleId and wingSheet dyed
    /// wingStyleId; a null sheet leaves that part bare.
    /// </summary>
    public void SetAvatar(ERole role, ESex sex, ItemSheet clothSheet, uint clothStyleId, ItemSheet headSheet, uint headStyleId,
        UISlicedSprite avatarSprite, ItemSheet wingSheet, byte wingStyleId)
    {
        VisualPropertyInfo.UnionVPA vpa = new VisualPropertyInfo.UnionVPA();
        VisualPropertyInfo.UnionVPB vpb = new VisualPropertyInfo.UnionVPB();
        VisualPropertyInfo.UnionVPC vpc = new VisualPropertyInfo.UnionVPC();
        CharacterSheet characterSheet = ClientCommon.GetSheetByRole(role);
        if (characterSheet != null)
        {
            string weaponName = sex == ESex.Male ? characterSheet.mMaleWeaponName : characterSheet.mFemaleWeaponName;
            ItemSheet weaponSheet = SheetManager.GetInstance().GetItemSheet(weaponName);
            if (weaponSheet != null)
            {
                vpa.WeaponRight = (ushort)PackSlot(weaponSheet, weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT ||
                    weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.LEFT_HAND_SLOT);
            }
        }
        BuildAvatar(role, sex, characterSheet, vpa, vpb, vpc, clothSheet, clothStyleId, headSheet, headStyleId, avatarSprite, wingSheet, wingStyleId);
    }

    /// <summary>
    /// As SetAvatar, but the preview starts from the user's current look (weapon and all) when the
    /// user plays this role; the given parts replace the user's.
    /// </summary>
    public void SetAvatarEx(ERole role, ESex sex, ItemSheet clothSheet, uint clothStyleId, ItemSheet headSheet, uint headStyleId,
        UISlicedSprite avatarSprite, ItemSheet wingSheet, byte wingStyleId)
    {
        UserEntity user = EntityManager.GetInstance().GetUserEntity();
        VisualPropertyInfo userVp = user != null ? user.GetVpInfo() : null;
        if (user == null || userVp == null || user.mPlayerRole != role)
        {
            SetAvatar(role, sex, clothSheet, clothStyleId, headSheet, headStyleId, avatarSprite, wingSheet, wingStyleId);
            return;
        }
        BuildAvatar(role, sex, ClientCommon.GetSheetByRole(role), userVp.CurVPA, userVp.CurVPB, userVp.CurVPC,
            clothSheet, clothStyleId, headSheet, headStyleId, avatarSprite, wingSheet, wingStyleId);
    }

    private void BuildAvatar(ERole role, ESex sex, CharacterSheet characterSheet,
        VisualPropertyInfo.UnionVPA vpa, VisualPropertyInfo.UnionVPB vpb, VisualPropertyInfo.UnionVPC vpc,
        ItemSheet clothSheet, uint clothStyleId, ItemSheet headSheet, uint headStyleId,
        UISlicedSprite avatarSprite, ItemSheet wingSheet, byte wingStyleId)
    {
        if (avatarSprite == null || characterSheet == null)
        {
            return;
        }
        mAvatarSprite = avatarSprite;
        RemoveAvatarPlayer();

        vpb.Role = (byte)role;
        vpc.Sex = (byte)sex;
        if (clothSheet != null)
        {
            if (!vpa.SetCloth(clothSheet))
            {
                vpa.Clothe = (ushort)PackSlot(clothSheet, clothSheet.mAttachment == SLOTTYPE.EVisualSlot.CHEST_SLOT);
            }
            vpa.ClotheStyleId = clothStyleId;
        }
        if (headSheet != null)
        {
            if (!vpc.SetHair(headSheet))
            {
                vpc.Hair = (ushort)PackSlot(headSheet, headSheet.mAttachment == SLOTTYPE.EVisualSlot.HEAD_SLOT);
            }
            vpc.HairStyleID = (ushort)headStyleId;
        }
        if (wingSheet != null)
        {
            vpb.Wing = (ushort)VisualSlotManager.GetInstance().GetSlotIdBySheet(wingSheet);
            vpb.WingStyleID = wingStyleId;
        }
        else
        {
            vpb.Wing = 0;
            vpb.WingStyleID = 0;
        }
        // The preview stands on the ground: no mount.
        vpb.Mount = 0;

        PlayerEntity player = new PlayerEntity();
        player.LoadLight = false;
        player.BuildEntity(254, characterSheet);
        player.SetMode(MBEHAV.EMode.NORMAL);
        PlayerSpawn spawn = player.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        mAvatarPlayer = player;
        // Registered before the words are applied, so a load that ends during them is caught.
        spawn.RegisterLoadCompleteEvent(OnAvatarSpawnComplete);
        player.UpdateVisualPropertyVpa(0, (long)vpa.VProperty64, 0);
        player.UpdateVisualPropertyVpb(0, (long)vpb.VProperty64, 0);
        player.UpdateVisualPropertyVpc(0, (long)vpc.VProperty64, 0);
    }

    /// <summary>
    /// A visual slot word: the item's slot index shifted left once, with bit 0 clear when the item
    /// sits on its plain (non-fashion) slot.
    /// </summary>
    private static int PackSlot(ItemSheet sheet, bool plainSlot)
    {
        int slot = (int)VisualSlotManager.GetInstance().GetSlotIdBySheet(sheet);
        return (slot << 1) | (plainSlot ? 0 : 1);
    }

    private void OnAvatarSpawnComplete(int result)
    {
        PlayerEntity player = mAvatarPlayer;
        if (player == null)
        {
            return;
        }
        if (player.GetInstance() == null || player.GetInstance().InstanceObject == null)
        {
            if (player.EntitySpawn.Status != SpawnData.SpawnStatus.READY)
            {
                return;
            }
            player.EntitySpawn.UnRegisterLoadCompleteEvent(OnAvatarSpawnComplete);
            player.OnCharacterCreated();
        }
        if (player.GetInstance() == null)
        {
            return;
        }
        GameObject obj = player.GetInstance().InstanceObject;
        if (obj == null)
        {
            return;
        }
        obj.transform.localRotation = Quaternion.identity;
        AvatarManager.GetInstance().InitAvatarObj(obj, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Player);
        AvatarManager.GetInstance().CreateUserAvatarPreview(mAvatarSprite);
    }

    private void RemoveAvatarPlayer()
    {
        if (mAvatarPlayer == null)
        {
            return;
        }
        if (mAvatarPlayer.EntitySpawn != null)
        {
            mAvatarPlayer.EntitySpawn.UnRegisterLoadCompleteEvent(OnAvatarSpawnComplete);
        }
        mAvatarPlayer.OnRemoveOldEntity();
        mAvatarPlayer = null;
    }
}
