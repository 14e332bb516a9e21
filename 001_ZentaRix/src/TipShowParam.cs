/*
 * Two plain data holders for tooltip code. CommonTipsData carries a type tag, an inventory
 * location, an item sheet, pet info, a pet sheet and a position. TipShowParam carries tip buttons,
 * a list of inventory locations, handler and follow-up objects, a source type, a position and the
 * player's role and sex. Each has a Clear method that resets fields to null or to None-style
 * values.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommonTipsData
{
    public ECommonTipsDataType m_Type;
    public INVENTORY.TInvLocation m_InvLoc;
    public T3Sheets.ItemSheet m_ItemSheet;
    public ZentaRix.PBPetInfo m_PBPetInfo;
    public T3Sheets.PetSheet m_PetSheet; 
    public Vector3 m_Pos = Vector3.zero;

    public void Clear()
    {
        m_Type = ECommonTipsDataType.ECTDT_None;
        m_InvLoc = null;
        m_ItemSheet = null;
        m_PBPetInfo = null;
        m_PetSheet = null;
        m_Pos = Vector3.zero;
    }
}

public class TipShowParam
{
    public UIToolTipManagerEx.CTipBtnCSS mTipButtons;
    public List<INVENTORY.TInvLocation> mItemList;
    public object mHandleParam;
    public object mNextParam;
    public UIToolTipManagerEx.TTipPlaceType mTipSource;
    public Vector3 mPos;
    public ShowTipsType m_ShowTipsType;
    public Common.ERole m_PlayerRole = Common.ERole.NB_ROLES;
    public Common.ESex m_PlayerSex = Common.ESex.NoSex;

    public TipShowParam()
    {
        mTipButtons = null;
        mItemList = null;
        mHandleParam = null;
        mTipSource = UIToolTipManagerEx.TTipPlaceType.enNB;
        m_ShowTipsType = ShowTipsType.STT_None;
    }

    public int GetTipCount()
    {
        // A null list counts as zero tips.
        if (mItemList == null)
        {
            return 0;
        }

        return mItemList.Count;
    }

    public void Clear()
    {
        mTipButtons = null;
        mItemList = null;
        mHandleParam = null;
        mTipSource = UIToolTipManagerEx.TTipPlaceType.enNB;
        mPos = Vector3.zero;
    }
}
