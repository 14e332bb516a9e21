using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// One rune slot of the mount rune window (CMountRunesPanel): the equipped rune's icon ("it"), a
/// lock for slots the mount can't use yet ("lock") and a highlight ("ss1"). Clicking it makes it
/// RuneManager's selected equipped slot (and, when empty and open, the slot a rune goes into)
/// and sends GERuneChange; the panel then calls GemSelect on it. One slot is highlighted at a time.
/// A slot holding a rune shows the rune's tip (rune_tips_panel) with the mount rune buttons.
/// </summary>
public class RuneSlotItem
{
    private static RuneSlotItem mSelected = null;

    private GameObject mObj = null;
    private UIGameItemEx2 mIcon = null;
    private GameObject mLock = null;
    private GameObject mSelect = null;
    private int mSlotId = -1;
    private bool mLocked = false;
    private RuneUnit mRune = null;

    public int GetSlotId
    {
        get { return mSlotId; }
    }

    public void Init(GameObject obj)
    {
        mObj = obj;
        if (obj == null)
        {
            return;
        }
        mIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "it");
        mLock = ObjectCommon.GetChild(obj, "lock", false);
        mSelect = ObjectCommon.GetChild(obj, "ss1", false);
        if (mSelect != null)
        {
            mSelect.SetActive(false);
        }
        UIButton btn = obj.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClick);
        }
    }

    /// <summary>Shows slot slotId: locked, or the rune in it (null for an empty slot).</summary>
    public void FillGem(int slotId, bool locked, RuneUnit rune)
    {
        mSlotId = slotId;
        mLocked = locked;
        mRune = locked ? null : rune;
        if (mLock != null)
        {
            mLock.SetActive(locked);
        }
        if (mIcon != null)
        {
            mIcon.SetSheet(mRune != null ? mRune.m_Sheet : null, false);
        }
    }

    public void GemSelect()
    {
        if (mSelected != null && mSelected != this && mSelected.mSelect != null)
        {
            mSelected.mSelect.SetActive(false);
        }
        mSelected = this;
        if (mSelect != null)
        {
            mSelect.SetActive(true);
        }
    }

    private void OnClick()
    {
        if (mObj == null || mSlotId < 0 || mLocked)
        {
            return;
        }
        RuneManager runes = Singleton<RuneManager>.GetInstance();
        runes.SetSelectGameSlot(null, mSlotId, INVENTORY.TInventory.enRuneEquip);
        if (mRune == null)
        {
            runes.m_CanEquipRuneSlotIndex = mSlotId;
        }
        ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneChange);
        if (mRune != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowRuneToolTip(mRune, ShowTipsType.STT_RuneInlaySlot,
                new INVENTORY.TInvLocation(INVENTORY.TInventory.enRuneEquip, mSlotId));
        }
    }
}
