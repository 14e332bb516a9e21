/*
 * Numbers inventory containers in two schemes that agree only at 1 and 2; elsewhere the same
 * number names different containers, e.g. 5 is enEnchant in TClientInv but enRepBagTwo in
 * TInventory.
 */
namespace INVENTORY
{
    public enum TClientInv
    {
        enEquipment = 1,
        enBag = 2,
        enEnchant = 5,
        enVitalize = 6,
        enEvaluate = 7,
        enDesigner = 8,
        enMaterial = 9,
        enDisintergate = 10,
        enConsign = 11,
        enInvClientNone = 12,
    }

    public enum TInventory
    {
        enEquipment = 1,
        enBag = 2,
        enRune = 3,
        /// <summary>
        /// The warehouse bags run from 4 to 15 with no gaps, so value minus 4 gives a zero-based
        /// bag index: enRepBagFive is 8, which gives 4.
        /// </summary>
        enRepBagOne = 4,
        /// <summary>
        /// enRepSlot0 and enRepSlot11 name the first and last warehouse chests (enRepBagOne and
        /// enRepBagTwelve).
        /// </summary>
        enRepSlot0 = 4,
        enRepBagTwo = 5,
        enRepBagThree = 6,
        enRepBagFour = 7,
        enRepBagFive = 8,
        enRepBagSix = 9,
        enRepBagSeven = 10,
        enRepBagEight = 11,
        enRepBagNine = 12,
        enRepBagTen = 13,
        enRepBagEleven = 14,
        enRepBagTwelve = 15,
        enRepSlot11 = 15,
        enInvSoulStarBag = 16,
        enInvGuildStore = 20,
        enRuneEquip = 21,
        enInvWardRobeBag = 22,
        enInvSoulStarEquip = 23,
        enSoulStarEquip = 23,
        /// <summary>
        /// Both equal 24, one past the highest value 23, while 17 to 19 are left unassigned.
        /// </summary>
        enInvCount = 24,
        enInvNone = 24,
    }
}
