/*
 * Stores an inventory location and selected item class, unset by default.
 */
using xyycladder;
using Common;
using UnityEngine;
using T3Sheets;
using StorySystem;

public class EquipIdentifyData
{
    public INVENTORY.TInvLocation m_CurrLoc = null;
    public TItemClass m_PopListSelect = TItemClass.UnKnown;
}
