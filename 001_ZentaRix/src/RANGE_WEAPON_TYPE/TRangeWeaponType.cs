/*
 * Three range weapon kinds, with the count and Unknown both equal to 3.
 */
namespace RANGE_WEAPON_TYPE
{
    public enum TRangeWeaponType
    {
        Generic = 0,
        Gatlin = 1,
        Missile = 2,
        RangeWeaponTypeCount = 3,
        Unknown = 3,
    }
}
