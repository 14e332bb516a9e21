/*
 * Sorts particle effects into ten categories numbered 0 to 9, defaulting to Unknown.
 */
namespace Ixlelia.Common
{
    public enum EParticleType
    {
        Unknown = 0,
        User = 1,
        Player = 2,
        UserPet = 3,
        PlayerPet = 4,
        Monster = 5,
        UI = 6,
        Static = 7,
        MustPlay = 8,
        Other = 9,
    }
}
