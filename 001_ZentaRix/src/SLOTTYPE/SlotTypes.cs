/*
 * Three separate slot numberings that do not line up; for example, Head is 1 in TSlotEquipment but
 * 2 in TSlotType, so casting one to the other changes meaning.
 */
namespace SLOTTYPE
{
    public enum EVisualSlot
    {
        HIDDEN_SLOT = 0,
        CHEST_SLOT = 1,
        LEGS_SLOT = 2,
        HEAD_SLOT = 3,
        ARMS_SLOT = 4,
        FACE_SLOT = 5,
        HANDS_SLOT = 6,
        FEET_SLOT = 7,
        RIGHT_HAND_SLOT = 8,
        LEFT_HAND_SLOT = 9,
        FASHION_HEADGEAR_SLOT = 10,
        FASHION_RAIMENT_SLOT = 11,
        FASHION_ARM_SLOT = 12,
        FASHION_WING_SLOT = 13,
        /// <summary>
        /// NB_SLOT equals the number of values 0 to 13 before it, which is fourteen.
        /// </summary>
        NB_SLOT = 14,
        /// <summary>
        /// The extra weapon a character carries besides its visual slots: the first of the child
        /// slots a character keeps after NB_SLOT.
        /// </summary>
        EX_WEAPONsLOT = NB_SLOT,
    }

    public enum TSlotEquipment
    {
        /// <summary>
        /// The Begin and End markers are inclusive aliases of real slots: equipment spans 0 to 18
        /// (19 slots) and fashion 19 to 23 (5 slots), so loops over a range use &lt;= on the End
        /// marker.
        /// </summary>
        Client_EquipBegin = 0,
        Headdress = 0,
        Head = 1,
        Face = 2,
        Earl = 3,
        Earr = 4,
        Necklace = 5,
        Chest = 6,
        Arms = 7,
        Wristl = 8,
        Wristr = 9,
        Hands = 10,
        Handl = 11,
        Handr = 12,
        Fingel = 13,
        Fingerr = 14,
        Legs = 15,
        Anklel = 16,
        Ankler = 17,
        Feet = 18,
        ClientEquipEnd = 18,
        Client_FashionBegin = 19,
        Fashion_Headgear = 19,
        Fashion_Raiment = 20,
        Fashion_Arm = 21,
        Fashion_Wing = 22,
        Fashion_Relation = 23,
        Client_FashionEnd = 23,
        /// <summary>
        /// Both equal 24, one past Client_FashionEnd, which is the total number of slots.
        /// </summary>
        NBSlotEquipent = 24,
        Undefined = 24,
    }

    public enum TSlotType
    {
        UNDEFINED = 0,
        Headdress = 1,
        Head = 2,
        Face = 3,
        Ears = 4,
        Necklace = 5,
        Shoulder = 6,
        Back = 7,
        Chest = 8,
        Arms = 9,
        Wrist = 10,
        Hands = 11,
        Fingers = 12,
        Legs = 13,
        Ankle = 14,
        Feet = 15,
        RIGHT_HAND = 16,
        LEFT_HAND = 17,
        TWO_HANDS = 18,
        RIGHT_HAND_EXCLUSIVE = 19,
        Ammo = 20,
        Fashion_Headgear = 21,
        Fashion_Raiment = 22,
        Fashion_Arm = 23,
        Fashion_Wing = 24,
        Fashion_Relation = 25,
        /// <summary>
        /// NB_SLOT_TYPE counts the values 0 to 25; UNKNOWN then skips 26 and takes 27.
        /// </summary>
        NB_SLOT_TYPE = 26,
        /// <summary>
        /// A slot name of the item data that names no slot.
        /// </summary>
        UNKNOWN = 27,
    }
}
