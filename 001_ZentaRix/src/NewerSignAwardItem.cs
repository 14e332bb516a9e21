/*
 * Controls one reward slot of the sign-in panel. Init caches the slot's effect, label, claim
 * button, claimed marker, item icon and mask, and routes clicks on both the button and the icon to
 * OnClick. Flush then binds a reward record, derives a Lock, Unlock or Geted status from the
 * welfare manager's sign days and status bits, and updates the visuals to match. In the Unlock
 * state a click sends a claim request for the slot's day; otherwise it shows the item tooltip.
 */
using ZentaRix;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

internal class NewerSignAwardItem
{
	public NewerSignAwardItem()
	{
	}

	public void Init(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		this.m_RoundEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(obj, "effect");
		this.m_DropLabel = ObjectCommon.GetChildUILabel(obj, "l1");
		this.mGetAwardsBtn = ObjectCommon.GetChildUIButton(obj, "b1");
		if (this.mGetAwardsBtn != null)
		{
			EventDelegate.Set(this.mGetAwardsBtn.onClick, delegate()
			{
				this.OnClick(null);
			});
			this.mGetAwardsBtn.gameObject.SetActive(false);
		}
		this.m_AlreadyGetGo = ObjectCommon.GetChild(obj, "ss2", false);
		if (this.m_AlreadyGetGo != null)
		{
			this.m_AlreadyGetGo.SetActive(false);
		}
		this.m_AwardItemEx = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "it");
		if (this.m_AwardItemEx != null)
		{
			this.m_AwardItemEx.SetOnClicked(new UIGameItemEx2.HandleItemClicked(this.OnClick));
		}
		this.m_MaskGo = ObjectCommon.GetChild(obj, "black", false);
		if (this.m_MaskGo != null)
		{
			this.m_MaskGo.SetActive(true);
		}
	}

	private void OnClick(UIGameItemEx2 obj)
	{
		if (this.m_Data == null)
		{
			return;
		}
		T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(this.m_SheetName);
		if (itemSheet == null || itemSheet.sheetID == null)
		{
			return;
		}
		// Only an unlocked, unclaimed slot sends a claim request; locked and claimed slots just
		// show the reward item's tooltip.
		if (this.m_Status == NewerSignAwardItem.eGetType.Unlock)
		{
			T3MsgHandle.MsgWelfare.SendGetEightDaysAward(this.m_DaysIndex);
		}
		else
		{
			Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
		}
	}

	private void SetBtnStatus(bool isUnLock)
	{
		if (this.mGetAwardsBtn != null)
		{
			this.mGetAwardsBtn.gameObject.SetActive(isUnLock);
		}
		if (this.m_DropLabel != null)
		{
			this.m_DropLabel.gameObject.SetActive(!isUnLock);
		}
	}

	public void Flush(PBNewersignReward data)
	{
		// The button is hidden first so any early return leaves it off; only the Unlock branch
		// turns it back on.
		this.SetBtnStatus(false);
		this.m_Data = data;
		if (this.m_Data == null)
		{
			return;
		}
		this.m_DaysIndex = this.m_Data.id;
		List<PBNewersignReward> newerSignAwardList = Singleton<WelfareManager>.GetInstance().GetNewerSignAwardList();
		// The reward shown is looked up in the manager's list at position data.id rather than
		// taken from the record itself, and only its first item is used. If the lookup fails,
		// status and other visuals keep their previous values.
		if (newerSignAwardList.Count > 0 && newerSignAwardList.Count > this.m_DaysIndex && newerSignAwardList[this.m_DaysIndex].item_list != null)
		{
			Item item = newerSignAwardList[this.m_DaysIndex].item_list[0];
			this.m_SheetName = item.sheet;
			this.m_Count = item.quantity;
		}
		else
		{
			return;
		}
		uint num = 1u << this.m_DaysIndex;
		// A day counts as reached once sign days exceed its id: with 3 sign days, ids 0 to 2 can
		// be claimed and id 3 is Lock. A reached day whose bit in m_NewerSignStatus is clear is
		// Unlock; if the bit is set, it is Geted.
		if (this.m_DaysIndex + 1 > Singleton<WelfareManager>.GetInstance().m_NewerSignDays)
		{
			this.m_Status = NewerSignAwardItem.eGetType.Lock;
		}
		else if ((Singleton<WelfareManager>.GetInstance().m_NewerSignStatus & num) == 0U)
		{
			this.SetBtnStatus(true);
			this.m_Status = NewerSignAwardItem.eGetType.Unlock;
		}
		else
		{
			this.m_Status = NewerSignAwardItem.eGetType.Geted;
		}
		if (null != this.m_AlreadyGetGo)
		{
			this.m_AlreadyGetGo.SetActive(this.m_Status == NewerSignAwardItem.eGetType.Geted);
		}
		if (null != this.m_MaskGo)
		{
			this.m_MaskGo.SetActive(this.m_Status == NewerSignAwardItem.eGetType.Geted);
		}
		T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(this.m_SheetName);
		if (this.m_AwardItemEx != null && !string.IsNullOrEmpty(this.m_SheetName))
		{
			this.m_AwardItemEx.SetSheet(itemSheet, this.m_Count, true);
		}
		this.SetEffectPlay(this.m_Status == NewerSignAwardItem.eGetType.Unlock);
	}

	public void OnEnable()
	{
		// Reapplies the effect state from the last Flush each time the panel is enabled.
		this.SetEffectPlay(this.m_Status == NewerSignAwardItem.eGetType.Unlock);
	}

	public void SetEffectPlay(bool boo)
	{
		if (this.m_RoundEffect != null)
		{
			this.m_RoundEffect.gameObject.SetActive(boo);
			if (boo)
			{
				this.m_RoundEffect.OnPlay(-1);
			}
			else
			{
				this.m_RoundEffect.OnClose();
			}
		}
	}

	public void Clear()
	{
		this.m_RoundEffect = null;
		this.m_SheetName = null;
		this.m_DropLabel = null;
		if (this.m_AwardItemEx != null)
		{
			this.m_AwardItemEx.Clear();
			this.m_AwardItemEx = null;
		}
		this.m_AlreadyGetGo = null;
		this.m_MaskGo = null;
		this.m_Data = null;
	}

	private UIDynamicEffect m_RoundEffect;

	private string m_SheetName;

	private int m_Count;

	private int m_DaysIndex;

	private UILabel m_DropLabel;

	private Vector3 tempTest;

	private UIGameItemEx2 m_AwardItemEx;

	private GameObject m_AlreadyGetGo;

	private GameObject m_MaskGo;

	private NewerSignAwardItem.eGetType m_Status;

	private PBNewersignReward m_Data;

	private UIButton mGetAwardsBtn;

	private enum eGetType
	{
		Lock,
		Unlock,
		Geted
	}
}
