/*
 * Numbering schemes for aura and magic effects and for spell stage, mode and type; TMagicFx and
 * the three spell enums each end with a member one past their last real value.
 */
namespace MAGICFX
{
    public enum TAuraFX
    {
        NoAura = 0,
        Divinity = 1,
        SpeedMove = 2,
        AuraSap = 3,
        AuraSta = 4,
        AuraHp = 5,
        ProtectionMelee = 6,
        ProtectionRange = 7,
        ProtectionMagic = 8,
        WarCry = 9,
        FireWall = 10,
        WaterWall = 11,
        ThornWall = 12,
        LightningWall = 13,
        OtherFireWall = 14,
        TeleportKami = 15,
        TeleportKara = 16,
    }

    public enum TMagicFx
    {
        Piercing = 0,
        Blunt = 1,
        Slashing = 2,
        Cold = 3,
        Rot = 4,
        Acid = 5,
        Fire = 6,
        Shockwave = 7,
        Electric = 8,
        Poison = 9,
        Curse = 10,
        Sickness = 11,
        Hatred = 12,
        Mezz = 13,
        Root = 14,
        /// <summary>
        /// Fear is declared out of order, but the values 0 to 23 are each used exactly once, so
        /// reordering these lines changes no values.
        /// </summary>
        Fear = 18,
        HealHP = 15,
        HealSap = 16,
        HealSta = 17,
        Stun = 19,
        SlowAttack = 20,
        SlowMove = 21,
        Blind = 22,
        Madness = 23,
        /// <summary>
        /// The range weapon effects start at 128, which leaves 24 to 127 unused; RangeWeaponFirst
        /// and RangeWeaponGattling are the same value.
        /// </summary>
        RangeWeaponFirst = 128,
        RangeWeaponGattling = 128,
        RangeWeaponMissile = 129,
        Unknown = 130,
    }

    public enum TSpellCastStage
    {
        CastBegin = 0,
        CastLoop = 1,
        CastEnd = 2,
        CastFail = 3,
        /// <summary>
        /// The count and the unknown marker share 4, so Enum.GetName on 4 may return either name.
        /// </summary>
        SpellCastStageCount = 4,
        UnknownSpellCastStage = 4,
    }

    public enum TSpellMode
    {
        Bomb = 0,
        Chain = 1,
        Spray = 2,
        Parabola = 3,
        SpellModeCount = 4,
        UnknownSpellMode = 4,
    }

    public enum TSpellType
    {
        Off = 0,
        Cur = 1,
        Mix = 2,
        SpellTypeCount = 3,
        UnknownSpellType = 3,
    }
}
