/*
 * Shows one red bag passed in as the show parameter: who sent it, how much the current user drew
 * from it, a summary line and a list of every draw. InitUI fills the labels and copies the usable
 * draws into the static redList, recording the largest draw value and whether any draw was
 * skipped. The UIPlayerRedBagItem rows read these statics and the static redType when the list
 * view builds them. The close button's collider stays disabled and the draw list hidden until the
 * window's show-scale tween completes and calls OpenCloseBtn. OnClose resets the bag and the
 * shared statics for the next show.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public class CGuildGetRedBagPanel : GameUIPanelBase
{
	private UILabel mLevel;
	private UILabel mNameBag;
	private ExUIRichLabel mGetRedBagNum;
	private UILabel mRedBagDes;
	private ExUIRichLabel mGetRedBagDes;
	private UIListView mListView;
	private ExUIRichLabel mWeekRedBagDes;
	private PBRedBag mRedBag;
	private GameObject mOfficialIcon;
	private GameObject mHeadObj;
	private UITweenEffect mWinEffect;
	private UIButton closeBtn;
	private GameObject mlistObj;
	private GameObject mGetRedLabelObj;
	/// <summary>
	/// Drives the sender's head sprite and texture; it is cleared and dropped in OnRemove.
	/// </summary>
	private HeadIconBase mHeadIcon = new HeadIconBase();
	/// <summary>
	/// Shared with UIPlayerRedBagItem, which indexes it by row. It holds only draws whose entry and
	/// draw_char are non-null, in the bag's order.
	/// </summary>
	public static List<PBRedBagAllot> redList = new List<PBRedBagAllot>();
	/// <summary>
	/// Largest allot_val among listed draws. It starts at 0 and InitUI only ever raises it, so
	/// OnClose must reset it before the next bag is shown.
	/// </summary>
	public static int mBestNum = 0;
	/// <summary>
	/// True when no draw was skipped while building redList; rows show the best mark only then.
	/// </summary>
	public static bool IsOpenBest = false;
	/// <summary>
	/// Set from the current bag's red_type in InitUI; rows compare it with the same literal to
	/// choose between two icon markups.
	/// </summary>
	public static string redType = "700001010.sitem";
	
	// void Awake()
	private void Awake()
	{
		UnityEngine.GameObject windowObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
		if (null == windowObj)
		{
			return;
		}
		this.closeBtn = ObjectCommon.GetChildUIButton(windowObj, "lv0/closebtn");
		if (null != this.closeBtn)
		{
			EventDelegate.Set(this.closeBtn.onClick, new EventDelegate.Callback(this.OnClickClose));
			// The close button starts unclickable; OpenCloseBtn enables its collider once the show
			// tween completes.
			if (null != this.closeBtn.collider)
			{
				this.closeBtn.collider.enabled = false;
			}
		}
		UISlicedSprite headSprite = ObjectCommon.GetChildUISlicedSprite(windowObj, "lv0/it/ss_icon");
		UITexture headTexture = ObjectCommon.GetChildUITexture(windowObj, "lv0/it/head_tex");
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.SetIcon(headSprite, headTexture);
		}
		UIButton headBtn = ObjectCommon.GetChildUIButton(windowObj, "lv0/it/b1");
		if (null != headBtn)
		{
			EventDelegate.Set(headBtn.onClick, new EventDelegate.Callback(this.OnClickHeadBtn));
		}
		this.mLevel = ObjectCommon.GetChildUILabel(windowObj, "lv0/it/l_lv");
		this.mNameBag = ObjectCommon.GetChildUILabel(windowObj, "lv0/l0");
		this.mGetRedBagNum = ObjectCommon.GetChildExUIRichLabel(windowObj, "lv0/rl1");
		this.mRedBagDes = ObjectCommon.GetChildUILabel(windowObj, "lv0/l1");
		this.mGetRedBagDes = ObjectCommon.GetChildExUIRichLabel(windowObj, "lv0/Input/rl1");
		this.mListView = ObjectCommon.GetChildUIListView(windowObj, "lv0/list/ListView");
		this.mWeekRedBagDes = ObjectCommon.GetChildExUIRichLabel(windowObj, "lv0/rl2");
		this.mOfficialIcon = ObjectCommon.GetChild(windowObj, "lv0/bg3", false);
		if (null != this.mOfficialIcon)
		{
			this.mOfficialIcon.SetActive(false);
		}
		this.mHeadObj = ObjectCommon.GetChild(windowObj, "lv0/it", false);
		this.mWinEffect = ObjectCommon.GetChildComponent<UITweenEffect>(windowObj, "lv0");
		if (null != this.mWinEffect)
		{
			// When the show-scale tween finishes, the close button becomes clickable and the draw
			// list is revealed.
			this.mWinEffect.OnShowScaleComplete = new UITweenEffect.VoidDelegate(this.OpenCloseBtn);
		}
		this.mlistObj = ObjectCommon.GetChild(windowObj, "lv0/list/ListView/list", false);
		if (null != this.mlistObj)
		{
			this.mlistObj.SetActive(false);
		}
		this.mGetRedLabelObj = ObjectCommon.GetChild(windowObj, "lv0/l2", false);
	}
	
	public override void OnShow(object showParam = null)
	{
		if (showParam != null)
		{
			// A non-null parameter that is not a PBRedBag yields null here. A null parameter keeps
			// mRedBag, which OnClose has already cleared, so in both cases the window closes.
			this.mRedBag = (showParam as PBRedBag);
		}
		if (this.mRedBag == null)
		{
			GameUIManager.instance.CloseWindowToRollback("guild_hbopen_panel");
			return;
		}
		this.InitUI();
		if (null != this.mWinEffect)
		{
			this.mWinEffect.OnShow();
		}
	}
	
	public override void OnRemove()
	{
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.Clear();
			this.mHeadIcon = null;
		}
		this.mLevel = null;
		this.mNameBag = null;
		this.mGetRedBagNum = null;
		this.mRedBagDes = null;
		this.mGetRedBagDes = null;
		this.mListView = null;
		this.mWeekRedBagDes = null;
		this.mOfficialIcon = null;
		this.mHeadObj = null;
		this.mWinEffect = null;
		this.closeBtn = null;
		this.mlistObj = null;
		this.mGetRedLabelObj = null;
	}
	
	public override void OnClose()
	{
		this.mRedBag = null;
		CGuildGetRedBagPanel.mBestNum = 0;
		CGuildGetRedBagPanel.IsOpenBest = false;
		if (CGuildGetRedBagPanel.redList != null)
		{
			CGuildGetRedBagPanel.redList.Clear();
		}
		if (null != this.mlistObj)
		{
			this.mlistObj.SetActive(false);
		}
		if (null != this.closeBtn)
		{
			if (null != this.closeBtn.collider)
			{
				this.closeBtn.collider.enabled = false;
			}
		}
	}
	
	private void OpenCloseBtn()
	{
		if (null != this.closeBtn)
		{
			if (null != this.closeBtn.collider)
			{
				this.closeBtn.collider.enabled = true;
			}
		}
		if (null != this.mlistObj)
		{
			this.mlistObj.SetActive(true);
		}
	}
	
	private void InitUI()
	{
		// Without a bag or a sender, nothing is filled in, and the labels keep their previous
		// text.
		if (this.mRedBag == null || this.mRedBag.send_char == null)
		{
			return;
		}
		// A sys_type of 0 shows the sender's head and their own description. Any other value hides
		// the head, shows the official icon and uses a default description string.
		if (this.mRedBag.sys_type == 0)
		{
			if (null != this.mHeadObj)
			{
				this.mHeadObj.SetActive(true);
			}
			if (null != this.mOfficialIcon)
			{
				this.mOfficialIcon.SetActive(false);
			}
			if (null != this.mRedBagDes)
			{
				this.mRedBagDes.text = this.mRedBag.red_des;
			}
		}
		else
		{
			if (null != this.mHeadObj)
			{
				this.mHeadObj.SetActive(false);
			}
			if (null != this.mOfficialIcon)
			{
				this.mOfficialIcon.SetActive(true);
			}
			if (null != this.mRedBagDes)
			{
				this.mRedBagDes.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagDefaultDes");
			}
		}
		if (null != this.mNameBag)
		{
			this.mNameBag.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WhoRedBag"), this.mRedBag.send_char.char_name);
		}
		if (this.mHeadIcon != null)
		{
			this.mHeadIcon.SetIconData((Common.ESex)(int)this.mRedBag.send_char.gender, (Common.ERole)(int)this.mRedBag.send_char.char_role, this.mRedBag.send_char.head_icon);
		}
		if (null != this.mLevel)
		{
			this.mLevel.text = this.mRedBag.send_char.char_level.ToString();
		}
		// With no draw list, the sender labels are set, but redType, the user's amount, the list
		// and the summary are not updated.
		if (this.mRedBag.redbag_allot == null)
		{
			return;
		}
		CGuildGetRedBagPanel.redType = this.mRedBag.red_type;
		UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
		if (null != this.mGetRedBagNum)
		{
			if (userEntity == null)
			{
				this.mGetRedBagNum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagNone");
				if (null != this.mGetRedLabelObj)
				{
					this.mGetRedLabelObj.SetActive(false);
				}
			}
			else
			{
				bool flag = false;
				// Finds the user's own draw by comparing each draw's role_id with the user entity
				// id shifted right 24 bits. The first match sets the amount with one of two icon
				// markups chosen by red_type. If nothing matches, the "none" text is shown and the
				// label beside it is hidden.
				for (int i = 0; i < this.mRedBag.redbag_allot.Count; i++)
				{
					if (this.mRedBag.redbag_allot[i] == null || this.mRedBag.redbag_allot[i].draw_char == null)
					{
						continue;
					}
					if (this.mRedBag.redbag_allot[i].draw_char.role_id == (uint)(userEntity.mEntityID >> 24))
					{
						flag = true;
						if (this.mRedBag.red_type == "700001010.sitem")
						{
							this.mGetRedBagNum.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + this.mRedBag.redbag_allot[i].allot_val.ToString();
						}
						else
						{
							this.mGetRedBagNum.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + this.mRedBag.redbag_allot[i].allot_val.ToString();
						}
						if (null != this.mGetRedLabelObj)
						{
							this.mGetRedLabelObj.SetActive(true);
						}
						break;
					}
				}
				if (!flag)
				{
					this.mGetRedBagNum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagNone");
					if (null != this.mGetRedLabelObj)
					{
						this.mGetRedLabelObj.SetActive(false);
					}
				}
			}
		}
		if (null != this.mListView)
		{
			this.mListView.Clear();
		}
		if (CGuildGetRedBagPanel.redList == null)
		{
			CGuildGetRedBagPanel.redList = new List<PBRedBagAllot>();
		}
		CGuildGetRedBagPanel.redList.Clear();
		// Example: draws worth 5, 12 and 12, with none null, give a redList of three, mBestNum 12
		// and IsOpenBest true, so both 12 rows show the best mark. If one draw had a null
		// draw_char, redList would hold two and IsOpenBest would be false.
		for (int count = this.mRedBag.redbag_allot.Count, j = 0; j < count; j++)
		{
			PBRedBagAllot pBRedBagAllot = this.mRedBag.redbag_allot[j];
			if (pBRedBagAllot == null || pBRedBagAllot.draw_char == null)
			{
				continue;
			}
			if (CGuildGetRedBagPanel.mBestNum < pBRedBagAllot.allot_val)
			{
				CGuildGetRedBagPanel.mBestNum = pBRedBagAllot.allot_val;
			}
			CGuildGetRedBagPanel.redList.Add(pBRedBagAllot);
		}
		// Adds one row per listed draw; each row reads its data from redList by index.
		this.mListView.AddItem<UIPlayerRedBagItem>(CGuildGetRedBagPanel.redList.Count, false);
		if (CGuildGetRedBagPanel.redList.Count == this.mRedBag.redbag_allot.Count)
		{
			CGuildGetRedBagPanel.IsOpenBest = true;
		}
		else
		{
			CGuildGetRedBagPanel.IsOpenBest = false;
		}
		// When there is no user entity or the user is not the sender, the summary uses
		// RedBagGetNum with the total draw count, the listed count and the total again. For the
		// sender it uses RedBagMyGetNum, which adds send_val and the icon markup matching
		// red_type.
		if (userEntity == null || (long)((ulong)this.mRedBag.send_char.role_id) != userEntity.mEntityID >> 24)
		{
			if (null != this.mWeekRedBagDes)
			{
				this.mWeekRedBagDes.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagGetNum"), this.mRedBag.redbag_allot.Count.ToString(), CGuildGetRedBagPanel.redList.Count.ToString(), this.mRedBag.redbag_allot.Count.ToString());
			}
		}
		else if (this.mRedBag.red_type == "700001010.sitem")
		{
			if (null != this.mWeekRedBagDes)
			{
				this.mWeekRedBagDes.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagMyGetNum"), new object[]
				{
					this.mRedBag.redbag_allot.Count.ToString(),
					this.mRedBag.send_val.ToString(),
					CGuildGetRedBagPanel.redList.Count.ToString(),
					this.mRedBag.redbag_allot.Count.ToString(),
					"[I=1,34,34]#ui_icon_1:xianyu[/I]"
				});
			}
		}
		else if (null != this.mWeekRedBagDes)
		{
			this.mWeekRedBagDes.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagMyGetNum"), new object[]
			{
				this.mRedBag.redbag_allot.Count.ToString(),
				this.mRedBag.send_val.ToString(),
				CGuildGetRedBagPanel.redList.Count.ToString(),
				this.mRedBag.redbag_allot.Count.ToString(),
				"[I=1,34,34]#ui_icon_1:jinyuanbao[/I]"
			});
		}
	}
	
	private void OnClickHeadBtn()
	{
		if (this.mRedBag == null || this.mRedBag.send_char == null)
		{
			return;
		}
		UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
		// Clicking one's own head shows a message instead of the character menu.
		if (userEntity != null && this.mRedBag.send_char.role_id == (uint)(userEntity.mEntityID >> 24))
		{
			Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CHARACER_OTHER_WATCHSELF");
			return;
		}
		OtherCharInfo otherCharInfo = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
		if (otherCharInfo != null)
		{
			// The shared info object is cleared before the sender's id, name and gateway are
			// filled in for the menu request.
			otherCharInfo.Clear();
			otherCharInfo.playerId = this.mRedBag.send_char.char_id;
			otherCharInfo.name = this.mRedBag.send_char.char_name;
			otherCharInfo.gatewayId = this.mRedBag.send_char.gateway_id;
			Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(otherCharInfo, true);
		}
	}
	
	private void OnClickClose()
	{
		this.OnClickCloseEx();
	}
	
	private void OnClickCloseEx()
	{
		GameUIManager.instance.CloseWindowToRollback("guild_hbopen_panel");
	}
}
