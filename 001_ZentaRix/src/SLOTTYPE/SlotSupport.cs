/*
 * Maps an equipment slot category to the concrete equipment positions it covers, in a fresh list
 * on each call. Most categories give exactly one position, Ears and Ankle give two, and slot types
 * with no case give an empty list rather than null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLOTTYPE
{
    public class SlotSupport
    {
        /// <summary>
        /// The switch has no default, so any slot type not listed returns the empty list created
        /// above.
        /// </summary>
        public static List<TSlotEquipment> GetSlotEquipList(TSlotType slotType)
        {
            List<TSlotEquipment> TList = new List<TSlotEquipment>();
            switch (slotType)
            {
                case TSlotType.Headdress:
                    // Headdress maps to Client_EquipBegin rather than to a position named after
                    // it. Fashion_Headgear likewise maps to Client_FashionBegin.
                    TList.Add(TSlotEquipment.Client_EquipBegin);
                    break;
                case TSlotType.Head:
                    TList.Add(TSlotEquipment.Head);
                    break;
                case TSlotType.Necklace:
                    TList.Add(TSlotEquipment.Necklace);
                    break;
                case TSlotType.Chest:
                    TList.Add(TSlotEquipment.Chest);
                    break;
                case TSlotType.Arms:
                    TList.Add(TSlotEquipment.Arms);
                    break;
                case TSlotType.Hands:
                    TList.Add(TSlotEquipment.Hands);
                    break;
                case TSlotType.LEFT_HAND:
                    TList.Add(TSlotEquipment.Handl);
                    break;
                case TSlotType.RIGHT_HAND:
                    TList.Add(TSlotEquipment.Handr);
                    break;
                case TSlotType.Legs:
                    TList.Add(TSlotEquipment.Legs);
                    break;
                case TSlotType.Feet:
                    TList.Add(TSlotEquipment.Feet);
                    break;
                case TSlotType.Ears:
                    // Two-position slots list the left position before the right one, here and for
                    // Ankle.
                    TList.Add(TSlotEquipment.Earl);
                    TList.Add(TSlotEquipment.Earr);
                    break;
                case TSlotType.Wrist:
                    // Wrist and Fingers each produce a single position, Wristr and Fingel
                    // respectively.
                    TList.Add(TSlotEquipment.Wristr);
                    break;
                case TSlotType.Fingers:
                    TList.Add(TSlotEquipment.Fingel);
                    break;
                case TSlotType.Ankle:
                    TList.Add(TSlotEquipment.Anklel);
                    TList.Add(TSlotEquipment.Ankler);
                    break;
                #region 新增的时装栏位
                case TSlotType.Fashion_Headgear:
                    TList.Add(TSlotEquipment.Client_FashionBegin);
                    break;
                case TSlotType.Fashion_Raiment:
                    TList.Add(TSlotEquipment.Fashion_Raiment);
                    break;
                case TSlotType.Fashion_Arm:
                    TList.Add(TSlotEquipment.Fashion_Arm);
                    break;
                case TSlotType.Fashion_Wing:
                    TList.Add(TSlotEquipment.Fashion_Wing);
                    break;
                case TSlotType.Fashion_Relation:
                    TList.Add(TSlotEquipment.Fashion_Relation);
                    break;
                #endregion
            }
            return TList;
        }
    }
    
}
