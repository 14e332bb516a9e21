/*
 * Renders one row of the red bag draw list, reading the draw at its index from
 * CGuildGetRedBagPanel.redList along with that panel's redType, mBestNum and IsOpenBest statics.
 * The panel's InitUI must therefore fill these statics before rows are built. Clicking a row's
 * head opens the character menu for that drawer, unless the drawer is the current user.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

internal class UIPlayerRedBagItem : UIListItem
{
	private UILabel mName;
	private GameObject mBest;
	private ExUIRichLabel mRedDes;
	private UILabel mLevel;
	private List<PBRedBagAllot> mlist;
	private HeadIconBase mHeadIcon = new HeadIconBase();
	
	// void Awake()
	private void Awake()
	{
		this.mName = ObjectCommon.GetChildUILabel(this.gameObject, "l0");
		this.mRedDes = ObjectCommon.GetChildExUIRichLabel(this.gameObject, "rl1");
		this.mBest = ObjectCommon.GetChild(this.gameObject, "l1", false);
		if (null != this.mBest)
		{
			this.mBest.SetActive(false);
		}
		UISlicedSprite headSprite = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "it/ss_icon");
		UITexture headTexture = ObjectCommon.GetChildUITexture(this.gameObject, "it/head_tex");
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.SetIcon(headSprite, headTexture);
		}
		this.mLevel = ObjectCommon.GetChildUILabel(this.gameObject, "it/l_lv");
		UIButton headBtn = ObjectCommon.GetChildUIButton(this.gameObject, "it/b1");
		if (null != headBtn)
		{
			EventDelegate.Set(headBtn.onClick, new EventDelegate.Callback(this.OnClickHeadBtn));
		}
	}
	
	public override void OnInitItem()
	{
		// The list is reread from the static each time. An index outside it, a null entry or a
		// null draw_char leaves the row unchanged.
		this.mlist = CGuildGetRedBagPanel.redList;
		if (this.mlist == null)
		{
			return;
		}
		if (this.mIndex > -1 && this.mIndex < this.mlist.Count)
		{
			PBRedBagAllot pBRedBagAllot = this.mlist[this.mIndex];
			if (pBRedBagAllot == null || pBRedBagAllot.draw_char == null)
			{
				return;
			}
			if (this.mHeadIcon != null)
			{
				this.mHeadIcon.SetIconData((Common.ESex)(int)pBRedBagAllot.draw_char.gender, (Common.ERole)(int)pBRedBagAllot.draw_char.char_role, pBRedBagAllot.draw_char.head_icon);
			}
			if (null != this.mName)
			{
				this.mName.text = pBRedBagAllot.draw_char.char_name;
			}
			if (null != this.mRedDes)
			{
				if (CGuildGetRedBagPanel.redType == "700001010.sitem")
				{
					this.mRedDes.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + pBRedBagAllot.allot_val.ToString();
				}
				else
				{
					this.mRedDes.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + pBRedBagAllot.allot_val.ToString();
				}
			}
			if (null != this.mLevel)
			{
				this.mLevel.text = pBRedBagAllot.draw_char.char_level.ToString();
			}
			// The best mark is shown only when no draw was skipped and this draw equals the
			// largest value, so tied draws all get it. The else branch hides it, so the mark
			// reflects only the current entry.
			if (CGuildGetRedBagPanel.IsOpenBest && CGuildGetRedBagPanel.mBestNum == pBRedBagAllot.allot_val)
			{
				if (null != this.mBest)
				{
					this.mBest.SetActive(true);
				}
			}
			else if (null != this.mBest)
			{
				this.mBest.SetActive(false);
			}
		}
	}
	
	// void OnDestroy()
	private void OnDestroy()
	{
		// Releases the head icon's data along with the label references.
		this.mName = null;
		this.mRedDes = null;
		this.mBest = null;
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.Clear();
			this.mHeadIcon = null;
		}
		this.mLevel = null;
	}
	
	public override void SetSelect(bool state)
	{
	}
	
	private void OnClickHeadBtn()
	{
		// Uses the same lookup as OnInitItem but through base.index. The user's own draw shows a
		// message instead of the menu; for anyone else, the shared info object is cleared and
		// refilled before the request.
		this.mlist = CGuildGetRedBagPanel.redList;
		if (this.mlist == null)
		{
			return;
		}
		int num = base.index;
		if (num > -1 && num < this.mlist.Count)
		{
			PBRedBagAllot pBRedBagAllot = this.mlist[base.index];
			if (pBRedBagAllot == null || pBRedBagAllot.draw_char == null)
			{
				return;
			}
			UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
			if (userEntity != null && pBRedBagAllot.draw_char.role_id == (uint)(userEntity.mEntityID >> 24))
			{
				Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CHARACER_OTHER_WATCHSELF");
				return;
			}
			OtherCharInfo otherCharInfo = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
			if (otherCharInfo != null)
			{
				otherCharInfo.Clear();
				otherCharInfo.playerId = pBRedBagAllot.draw_char.char_id;
				otherCharInfo.name = pBRedBagAllot.draw_char.char_name;
				otherCharInfo.gatewayId = pBRedBagAllot.draw_char.gateway_id;
				Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(otherCharInfo, true);
			}
		}
	}
}
