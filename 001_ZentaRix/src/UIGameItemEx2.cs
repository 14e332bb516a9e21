/*
 * Drives one item-slot widget in the UI. It can show an inventory slot, an item sheet with or
 * without counts, a GameItemEx, a network message item, mounts, mount fashions, magic weapons,
 * magic pets, pets, skills, state tips and fixed slot states. Awake finds optional child widgets
 * by the node-name constants, styles the labels, wires click, press, double-click and checkbox
 * events, applies layer depths and draws an empty slot. Each public Set method resets the shared
 * data fields through ClearLogicInfo, records one data source plus mType, then calls Flush. Flush
 * turns that source into icon, name, quality, level, enchant, quantity, flags and a quality
 * particle effect. mType is the state the other paths key on: Empty, DefaultClick, GetTipRichText
 * and the type-checked getters read only the field that matches it.
 */
using System;
using System.Collections.Generic;


using UnityEngine;
using GamesirSDK;
using FenteDex;
using UIItemBase;
using static xyjClient;
using StringManagerParser = T3StringManager.StringManagerParser;

public class UIGameItemEx2 : MonoBehaviour
{
	/// <summary>
	/// Chooses which data field Flush, Empty, DefaultClick and the getters read. enInvItem and
	/// enInvItemNum look the slot up live in PlayerInvManager through mInvLocation. The enSheetItem
	/// family reads mItemSheet, and enSheetItemNum takes its quantity from the player's own count.
	/// Skill, state and mount types read their dedicated fields.
	/// </summary>
	public enum TUIItemType
	{
		enInvItem,				//背包物品
		enSheetItem,			//物品表
		enSheetItemEx1,			// 物品表（带个数）used by LootManager 20090512
		enSheetItemEx2,			// 物品表（自定义个数和需求个数）
		enGameItemEx,			//GameItemEx
		enState,				//状态表（扩展，失效等）
		enMagicWeapon,			//魔器
		enMount,				//坐骑
		enMountFashion,			//坐骑时装
		enPet,					//宠物
		enSkill,				//宠物技能
		enSkillUIInfo,			//技能UI面板
		enStateTip,				//技能状态提示
		enSheetItemNum,			//物品表带个数
		enInvItemNum,			//去除仓库位置限制
		enInvRepItem,			//仓库
		enMagicPet,				//点球
		enMsgItem,				//网络中的物品
	};

	/// <summary>
	/// Read only when mType is enState. enExtend and enInvalid map to the fixed atlas/sprite
	/// constant pairs below. enNone leaves both names empty, so FlushIcon clears the icon.
	/// </summary>
	public enum TUIItemState
	{
		enExtend = 0,			//背包扩展
		enInvalid,				//失效
		enNone,					//不显示
	};

	/// <summary>
	/// Callbacks get the slot itself, so a list owner can read its data back through the getters,
	/// the UI index or IsChecked.
	/// </summary>
	public delegate void HandleItemClicked( UIGameItemEx2 currentSelect );
	public delegate void HandleItemChecked( UIGameItemEx2 currentSelect, bool bChecked );
	
	#region 节点名称定义
	private const int mClassIconSize = 94; 
	/// <summary>
	/// Child node names searched under this GameObject in Awake. A missing child leaves its field
	/// null, and the helpers below that check for null then skip that widget and return false. The
	/// same names also key the static depth lookups through ItemLayerManager.
	/// </summary>
	private const string mUINameNew = "ss_new";					//节点名称
	private const string mUINameBKG = "ss_bkg";
	private const string mUINameIcon = "ss_icon";
    private const string mUINameClass = "ss_class";
	private const string mUINameEquip = "ss_equ";
	private const string mUINameBtn = "b1";
	private const string mUINameQuantity = "l_num";
	private const string mUINameEnchantLv = "l_psh";
	private const string mUINameLv = "l_lv";
	private const string mUINameCheckBox = "ch_select";
	private const string mUINameName = "l_name";
	private const string mUINameTip = "l_tips";
    private const string mUINameChSpr = "s_select";
	private const string mUINameUp = "ss_up";					//升降
	private const string mUINameBind = "ss_bind";				//绑定
    private const string mUINameLock = "ss_lock";				//锁定
	private const string mUINameMask = "ss_mask";
	/// <summary>
	/// Atlas/sprite pairs Flush uses for the enState icon; the A constant is the atlas and the S
	/// constant is the sprite.
	/// </summary>
	private const string mStateResExtendA = "2.0_ui_01";		//背包扩展
	private const string mStateResExtendS = "jiahao";
	private const string mStateResInvalidA = "2.0_ui_01"; 		//失效
	private const string mStateResInvalidS = "bg_huatong";
    private const string mUINameOwn = "ss_own";                	//是拥有的标舰
    private const string mUINameSkillTip = "ss_mark";           // 技能提醒
    private const string mUINameSkillSelect = "ss_select";      //技能选择
	private const string mUINameRed = "ss_red";					// 不满足装备条件时显示 策划需求
	private const string mUINameTag = "ss_tag";					// 物品TAG
	private const string mUIEffect = "effect";
    private const string mHuibg = "ss_hui"; //显示灰色
    private const string mUINameBlack = "ss_black";             //遮罩状态
    private const string mUINameWarderobeE = "ss_e"; //衣橱吸星大法所需道具提示状态
	private const string mUINameExpire = "ss_expire";		//限时的图片
    
    /// <summary>
    /// Extra optional children found with a non-recursive GetChild, toggled only by SetRedObj,
    /// SetSkillLevel/SetSkillLockLevel and SetAddFlag.
    /// </summary>
    private const string mUINameRedObj = "red";                //红色走表
    private const string mUINameMagicSkillLevel = "class_num"; //点球技能等级
    private const string mUINameAddFlag = "add";                //点球技能添加标记
    #endregion
    /// <summary>
    /// When true, the total/need quantity text turns red if total is below need. Only the
    /// four-argument SetSheet writes it, and ClearLogicInfo does not reset it, so the last value
    /// carries over to later slots.
    /// </summary>
    bool mRedColor = true;

	/// <summary>
	/// Current data source. ClearLogicInfo puts it back to enInvItem, which with a null location
	/// renders as an empty slot.
	/// </summary>
	private TUIItemType mType = TUIItemType.enInvItem;	// tip 从哪种类型获得数据
	//
	private INVENTORY.TInvLocation mInvLocation = null;
	private T3Sheets.ItemSheet mItemSheet = null;
	private GameItemEx mGameItem = null;
    private ZentaRix.PBMsgItem mPBMsgItem = null;

    private TUIItemState mState = TUIItemState.enNone;

	private T3Sheets.MagicWeaponSheet mMagicWeaponSheet = null;
	private int mMagicWeaponLv = 0;
	private bool mMagicWeaponEquiped = false;

	private FenteDex.MountUnit		mMountUnit = null;
	private T3Sheets.DfnMountShow		mMountShow = null;

	/// <summary>
	/// Counts used by the total/need display (enInvItemNum, enSheetItemEx2), by enSheetItemEx1 as a
	/// single count, and by enPet as the pet quantity.
	/// </summary>
	private int mNeedCount = 0;
	private int mTotalCount = 0;
	
	private T3Sheets.MagicPetSheet mMagicPetSheet = null;

	/// <summary>
	/// Read by FlushQuantity(int). When true, zero or negative counts are hidden, and a count of
	/// one is hidden for the plain inventory, sheet and GameItemEx types. Set by SetSheet(sheet,
	/// count, ...) and SetSheetNum, and not reset by ClearLogicInfo.
	/// </summary>
	private bool mAutoHideQuantity = true;
	/// <summary>
	/// Restored at the start of every quantity flush, so a red tint from an earlier total/need
	/// display does not stay on a reused slot.
	/// </summary>
	private Color mQuantityDefaultColor = Color.white;
    /// <summary>
    /// When true, Flush skips FlushActive, so an empty sheet slot stays visible instead of hiding
    /// its GameObject.
    /// </summary>
    bool mIsShowNull = false;

	private HandleItemClicked mHandleOnClicked = null;
	private HandleItemChecked mHandleOnChecked = null;
	private HandleItemClicked mHandleOnNewChange = null;
	private HandleItemClicked mHandleOnDoubleClicked = null;

	private HandleItemChecked mHandleOnPressed = null;

	private int mUIIndex = 0;

	/// <summary>
	/// Upgrade hint from SetUpState: 0 none, 1 or -1 pick a hint sprite in FlushUp. Flush resets it
	/// before each pass.
	/// </summary>
	private int mUpState = 0;
	/// <summary>
	/// Role and sex stored by SetMsgItem; Start passes them to Flush so the icon wildcard resolves
	/// for that role and sex.
	/// </summary>
	Common.ESex m_PlayerSex = Common.ESex.NoSex;
	Common.ERole m_PlayerRole = Common.ERole.NB_ROLES;

    //新加的物品坐骑相关数据
    private T3Sheets.PetSheet mPetSheet = null;
	private bool mIsPetBind = false;
	private bool mPetEquiped = false;

	private BattleModule.SkillCfgData mCurrData;
	private Common.EPetSkillType mSkillType = Common.EPetSkillType.enPetSkill_Normal;
	private BattleModule.SkillUIInfoData mCurrUIInfoData;
	private bool mIsPetSkillEquiped = false;

	private FenteDex.StateTipManager.StateElement mCurrStateTipData;

    /// <summary>
    /// Equipped flag for the sheet types only, set through SetEquiped; the other types compute
    /// their own equipped state in Flush.
    /// </summary>
    bool m_IsEquiped = false;
	/// <summary>
	/// Expiry flag written by FlushExpireTimeActive (every Flush calls it) and returned by
	/// IsExpired.
	/// </summary>
	bool m_IsExpired = false;
	//
	#region 组件
	private UISprite    mSprBKG		= null;
	private UISprite	mSprNew		= null;

	/// <summary>
	/// Icon wrappers created in Awake around the found sprites, and released with Free in
	/// OnDestroy.
	/// </summary>
	private UIIconBaseEx mSprIcon	= null;
	private UIIconBaseEx mSprClass	= null;

    /// <summary>
    /// Plain sprite found under the same node name as mSprClass; PlushClassEx shows it with the
    /// sprite for the item's quality class.
    /// </summary>
    private UISprite    mClass      = null;
	private UISprite    mSprEquiped	= null;

	private UILabel    mLabQuantity	= null;
    private UILabel mLabLevel		= null;
    private UILabel mLabEnchantLv   = null;
    

	private ExUIButton mExBtn		= null;
    private UIButton	 mBtn			= null;
	private ExUICheckbox mCheckBox	= null;

	private UILabel    mLabName		= null;
	private UILabel    mLabTips		= null;
    private UISprite    mChSpr = null;
	private UISprite    mSprUp		= null;
	private UISprite    mSprBind	= null;
    private UISprite    mSprLock    = null;
	private UISprite    mSprMask    = null;
	private UISprite    mSprOwn     = null;
    private UISprite    mSprSkillTip = null;
    private UISprite    mSprSkillSelect = null;
	private UISprite	mSprRed		= null;
	private UISprite	mSprTag		= null;
	private UISprite	mSprExpire		= null;
    private GameObject  mBlackbg      = null;           
    private UIDynamicEffect	mDymicEffect = null;
    /// <summary>
    /// Quality-effect flags computed in each Flush; OnEnable and OnDisable read them to restart or
    /// hide the particle effect.
    /// </summary>
    private bool		showRedEffect = false;
    private bool		showOrangeEffect = false;
    private bool		shoPurpleEffect = false;
    private GameObject  mSpriteHuibg = null;
    private GameObject  mWarderobeE = null;
	//
	//红色走表，入店需要
	GameObject mRedObj = null;
	
	//新点球图片
	UILabel mMagicSkillLevel = null;
	GameObject mAddFlag = null;
	#endregion

	//
	private static int mLayNew		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameNew);
	private static int mLayIcon		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameIcon);
    private static int mLayClass    = ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameClass);
	private static int mLayEquip	= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameEquip);
	private static int mLayBtn		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameBtn);
	private static int mLayQuan		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameQuantity);
	private static int mLayEch		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameEnchantLv);
	private static int mLayLv		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameLv);
	private static int mLayName		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameName);
	private static int mLayTip		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameTip); 
    private static int mLayChSpr    = ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameChSpr);
	private static int mLayUp		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameUp);
	private static int mLayBind		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameBind);
    private static int mLayLock     = ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameLock);
    private static int mLayOwn      = ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameOwn);
	private static int mLayMask		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameMask);
	private static int mLayBkg		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameBKG);
	private static int mLayRed		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameRed);
	private static int mLayTag		= ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameTag);
	private static int mLayExpire   = ItemLayerManager.Instance.GetItemLayerByNodeName(mUINameExpire);

	/// <summary>
	/// Base depth is 0, so each found widget's depth equals its layer value; for example mSprBKG
	/// gets exactly mLayBkg. Awake calls this after every lookup, because widgets found later would
	/// keep their prefab depth.
	/// </summary>
	void InitLayer()
	{
		int nBaseDepth = 0;
		if( mSprBKG != null )	{mSprBKG.depth	= nBaseDepth + mLayBkg;}
		if( mSprNew != null )	{mSprNew.depth	= nBaseDepth + mLayNew;}
        if (mSprEquiped != null) { mSprEquiped.depth = nBaseDepth + mLayEquip; }
        if (mSprIcon != null)
        {
            mSprIcon.SetDepth(nBaseDepth + mLayIcon);
        }
        if (mSprClass != null)
        {
            mSprClass.SetDepth(nBaseDepth + mLayClass);
        }
        if (mClass != null) { mClass.depth = nBaseDepth + mLayClass; }
		if( mLabQuantity != null )	{mLabQuantity.depth = nBaseDepth + mLayQuan;}
		if( mLabLevel != null )	{mLabLevel.depth		= nBaseDepth + mLayLv;}
        if (mLabEnchantLv != null) { mLabEnchantLv.depth = nBaseDepth + mLayEch; }
		if( mExBtn != null )	{mExBtn.depth = nBaseDepth + mLayBtn;}
		if( mLabName != null )	{mLabName.depth = nBaseDepth + mLayName;}
		if( mLabTips != null )	{mLabTips.depth = nBaseDepth + mLayTip;}
		if(mChSpr != null)		{mChSpr.depth	= nBaseDepth + mLayChSpr;}
		if( mSprBind != null )	{mSprBind.depth	= nBaseDepth + mLayBind;}
		if( mSprLock != null )	{mSprLock.depth	= nBaseDepth + mLayLock;}
        if( mSprMask != null )  {mSprMask.depth = nBaseDepth + mLayMask;}
        if( mSprOwn != null )	{mSprOwn.depth	= nBaseDepth + mLayOwn;}
		if( mSprUp != null )	{mSprUp.depth	= nBaseDepth + mLayUp;}
		if( mSprRed != null )	{mSprRed.depth	= nBaseDepth + mLayRed;}
		if( mSprTag != null )	{mSprTag.depth	= nBaseDepth + mLayTag;}
		if( mSprExpire != null ){mSprExpire.depth = nBaseDepth + mLayExpire;}
	}
	#region 辅助方法

	/// <summary>
	/// Runs after Awake's own Flush. It draws again with the role and sex stored by SetMsgItem;
	/// these stay NB_ROLES/NoSex if it was never called, and FlushIcon then falls back to the
	/// player's role and sex.
	/// </summary>
	void	Start()
	{
		Flush(m_PlayerRole, m_PlayerSex);
	}
		
    /// <summary>
    /// Every component lookup happens here, before any Set call can use the fields. The closing
    /// InitLayer and Flush then draw the default empty inventory slot.
    /// </summary>
    void    Awake()
    {
		mType = TUIItemType.enInvItem;

        mSprIcon = new UIIconBaseEx();
        mSprClass = new UIIconBaseEx();
        // The icon accepts either a sliced sprite or a plain UISprite under the same node; the
        // class wrapper below only tries the sliced form.
        UISlicedSprite sprSlice = ObjectCommon.GetChildUISlicedSprite(this.gameObject, mUINameIcon);
        if (sprSlice != null)
        {
            mSprIcon.SetSprite(sprSlice);
        }
        else
        {
            UISprite sprBase = ObjectCommon.GetChildUISprite(this.gameObject, mUINameIcon);
            mSprIcon.SetSprite(sprBase);
        }

        
        sprSlice = ObjectCommon.GetChildUISlicedSprite(this.gameObject, mUINameClass);
        mSprClass.SetSprite(sprSlice);

        mClass = ObjectCommon.GetChildUISprite(this.gameObject, mUINameClass);

        mSprEquiped	= ObjectCommon.GetChildUISprite( this.gameObject, mUINameEquip );
        mSprBKG		= ObjectCommon.GetChildUISprite( this.gameObject, mUINameBKG );
        mSprNew		= ObjectCommon.GetChildUISprite( this.gameObject, mUINameNew );
        if (mSprNew != null)
        {
            ///precise 
            mSprNew.MakePixelPerfect();
        }
		//
        mLabQuantity = ObjectCommon.GetChildUILabel(	this.gameObject, mUINameQuantity );
        if ( mLabQuantity != null )
        {
			mLabQuantity.overflowMethod = UILabel.Overflow.ClampContent;
			mLabQuantity.effectStyle = UILabel.Effect.Outline;
			// Outline effect is black at alpha 100/255, about 0.39; the level and enchant labels
			// below use the same outline.
			mLabQuantity.effectColor = new Color(0f, 0f, 0f, 100f/255f);
            mLabQuantity.color = Color.white;
        }
        mLabLevel = ObjectCommon.GetChildUILabel( this.gameObject, mUINameLv );
        if ( mLabLevel != null )
        {
            mLabLevel.overflowMethod = UILabel.Overflow.ClampContent;
			mLabLevel.text = string.Empty;
			mLabLevel.color = Color.white;
			mLabLevel.effectStyle = UILabel.Effect.Outline;
			mLabLevel.effectColor = new Color(0f, 0f, 0f, 100f/255f);
        }
		mLabName = ObjectCommon.GetChildUILabel( this.gameObject, mUINameName );
		if (null != mLabName)
		{
			mLabName.fontSize = 26; //要把字体调小为26，否则提示里面的装备图标文字显示不够
		}

        mLabEnchantLv = ObjectCommon.GetChildUILabel(this.gameObject, mUINameEnchantLv);
        if (mLabEnchantLv != null)
        {
			mLabEnchantLv.overflowMethod = UILabel.Overflow.ClampContent;
			mLabEnchantLv.effectStyle = UILabel.Effect.Outline;
			mLabEnchantLv.effectColor = new Color(0f, 0f, 0f, 100f/255f);
            // Enchant text starts yellow; FlushPolishLvEx changes it to white, and FlushPolishLv
            // never sets the color back.
            mLabEnchantLv.color = new Color(1f, 1f, 0f, 1f);
        }

		// Both button types are looked up under the same node; either may be absent, and each that
		// exists routes clicks to OnBtnClicked.
		mExBtn = ObjectCommon.GetChildExUIButton( this.gameObject, mUINameBtn );
        mBtn = ObjectCommon.GetChildUIButton( this.gameObject, mUINameBtn );
        if (mBtn != null)
        {
            UISprite bkg = ObjectCommon.GetChildUISprite(mBtn.gameObject, "bg");
            if (bkg != null)
            {
                // The button background gets a fixed depth of 2, outside the InitLayer offsets.
                bkg.depth = 2;
            }
        }
        mLabTips = ObjectCommon.GetChildUILabel( this.gameObject, mUINameTip );
		if( mLabTips != null )
		{
			mLabTips.overflowMethod = UILabel.Overflow.ClampContent;
		}
        mChSpr = ObjectCommon.GetChildUISprite(this.gameObject, mUINameChSpr);
        mSprUp = ObjectCommon.GetChildUISprite(this.gameObject, mUINameUp);
        mSprBind = ObjectCommon.GetChildUISprite(this.gameObject, mUINameBind);
        if (mSprBind != null)
        {
            ///precise 
            mSprBind.MakePixelPerfect();
        }
        mSprLock = ObjectCommon.GetChildUISprite(this.gameObject, mUINameLock);
        mSprRed = ObjectCommon.GetChildUISprite(this.gameObject, mUINameRed);
        if (mSprRed != null)
		{
			// Hidden at start; PlushRed shows it only when the player cannot use the item.
			mSprRed.gameObject.SetActive(false);
		}

		mDymicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>( this.gameObject, mUIEffect );
        if( mDymicEffect != null )
        {
            // Effect is scaled up and kept hidden until Flush decides whether a quality effect
            // applies.
            mDymicEffect.transform.localScale = new Vector3(360f,360f,360f);
            mDymicEffect.gameObject.SetActive(false);
        }

        mSprMask = ObjectCommon.GetChildUISprite(this.gameObject, mUINameMask);
        mSprOwn = ObjectCommon.GetChildUISprite(this.gameObject, mUINameOwn);
        mSprSkillTip = ObjectCommon.GetChildUISprite(this.gameObject, mUINameSkillTip);
        mSprSkillSelect = ObjectCommon.GetChildUISprite(this.gameObject, mUINameSkillSelect);
		mSprTag = ObjectCommon.GetChildUISprite(this.gameObject, mUINameTag);
		mSprExpire = ObjectCommon.GetChildUISprite(this.gameObject, mUINameExpire);
        // Optional markers start hidden; list owners switch them on through the public setters.
        SetSkillSelect(false);
        SetSkillType(false);
        SetLock(false);
        SetMask(false);

        mBlackbg = ObjectCommon.GetChild(this.gameObject, mUINameBlack, false);
        SetBlack(false);

        mWarderobeE = ObjectCommon.GetChild(this.gameObject, mUINameWarderobeE, false);
        SetWarderobeE(false);

		if (mBtn != null)
		{
			// Single click, double click and press each go through a wrapper method, so a handler
			// left unregistered is just skipped.
			EventDelegate.Set(mBtn.onClick, OnBtnClicked);
			mBtn.onDoubleClick = OnBtnDoubleClicked;
			UIEventListener lis = UIEventListener.Get(mBtn.gameObject);
			if (lis != null)
			{
				lis.onPress = OnBtnPress;
			}
		}
		if( mExBtn != null )
		{
			mExBtn.OnButtonClick = this.OnBtnClicked;
		}

		mCheckBox = ObjectCommon.GetChildCheckBox( this.gameObject, mUINameCheckBox );
		if( mCheckBox != null )
		{
			// Checkbox clicks go to OnChecked, and the box starts unchecked for each new instance.
			mCheckBox.onClickEvent = this.OnChecked;
			mCheckBox.isChecked = false;
		}

        //保存一下mLabQuantity原始颜色
        if (mLabQuantity != null)
        {
            // Taken after the label was set to white above, so the color restored by the quantity
            // flushes is white.
            mQuantityDefaultColor = mLabQuantity.color;
        }

        mSpriteHuibg = ObjectCommon.GetChild(this.gameObject, mHuibg, false);
        if (mSpriteHuibg != null)
        {
            mSpriteHuibg.SetActive(false);
        }
		//
		mRedObj = ObjectCommon.GetChild( this.gameObject, mUINameRedObj, false);
        if (null != mRedObj)
        {
            mRedObj.SetActive(false);
        }

		mMagicSkillLevel = ObjectCommon.GetChildUILabel( this.gameObject, mUINameMagicSkillLevel);
        if (null != mMagicSkillLevel)
        {
            mMagicSkillLevel.text = string.Empty;
        }
        
		//		
		mAddFlag = ObjectCommon.GetChild( this.gameObject, mUINameAddFlag, false);
        if (null != mAddFlag)
        {
            mAddFlag.SetActive(false);
        }

		// 统一调用
		InitLayer();

		// mType is still the default enInvItem with no location here, so this pass clears icon,
		// name and counts.
		Flush();
    }

	/// <summary>
	/// Drops data, releases the icon wrappers, clears widget references and every handler, and
	/// hides the effect, so late callbacks find nothing to call.
	/// </summary>
	void	OnDestroy()
	{
		ClearLogicInfo();

        if (mSprIcon != null)
        {
            mSprIcon.Free();
        }
        if (mSprClass != null)
        {
            mSprClass.Free();
        }
        mClass = null;
		mSprBKG = null;
		mSprNew = null;
		mSprIcon = null;
        mSprClass = null;
        mSprEquiped = null;

		mLabQuantity = null;
		mLabLevel = null;
        mLabEnchantLv = null;

		mBtn = null;
		mCheckBox = null;

		mLabName = null;
		mLabTips = null;
        mChSpr = null;
		mSprUp = null;
		mSprBind = null;
        mSprLock = null;
		mSprMask = null;
        mSprOwn = null;
		mSprRed = null;
		mSprTag = null;
        mRedObj = null;
        mSprSkillSelect = null;
        mMagicSkillLevel = null;
        mAddFlag = null;

		if( mHandleOnChecked != null )
		{
			mHandleOnChecked = null;
		}
		if( mHandleOnClicked != null )
		{
			mHandleOnClicked = null;
		}
		if( mHandleOnNewChange != null )
		{
			mHandleOnNewChange = null; 
		}
		if( mHandleOnDoubleClicked != null )
		{
			mHandleOnDoubleClicked = null;
		}
		if( mHandleOnPressed != null )
		{
			mHandleOnPressed = null;
		}
        if (mDymicEffect != null)
        {
            mDymicEffect.gameObject.SetActive(false);
            mDymicEffect = null;
        }
	}

	//激活时打开粒子效果
	void	OnEnable()
	{
		// Restarts the quality effect when the slot is reactivated, using the flags kept from the
		// last Flush.
		if (showRedEffect
            || showOrangeEffect
            || shoPurpleEffect)
		{
			if (mDymicEffect != null)
			{
				mDymicEffect.gameObject.SetActive(true);
				mDymicEffect.OnPlay(-1);
			}
		}
	}

	//关闭时关闭粒子效果
	void	OnDisable()
	{
		// Hides the effect object only when a quality effect was active, leaving it alone
		// otherwise.
		if (showRedEffect
            || showOrangeEffect 
            || shoPurpleEffect)
		{
			if (mDymicEffect != null)
			{
				mDymicEffect.gameObject.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Fallback when no click handler is registered. An empty slot shows nothing. Inventory types
    /// open the tooltip for the live slot location, sheet types open it for the sheet, enGameItemEx
    /// opens it for the item's sheet (Empty has already ruled out a null item), and enMsgItem opens
    /// it with default role and sex. Types not listed do nothing.
    /// </summary>
    void DefaultClick()
    {
        if (Empty())
        {
            return;
        }

        switch (mType)
        {
            case TUIItemType.enInvItem:
			case TUIItemType.enInvItemNum:
                CommonTipsManager.Instance.ShowItemToolTip(mInvLocation, ShowTipsType.STT_TInvLocation);
                break;
            case TUIItemType.enSheetItem:
			case TUIItemType.enSheetItemEx1:
            case TUIItemType.enSheetItemEx2:
				CommonTipsManager.Instance.ShowItemToolTip(mItemSheet, ShowTipsType.STT_ItemSheet);
                break;
			case TUIItemType.enMagicWeapon:
				string strTip = GetTipRichText();
				
                if (string.IsNullOrEmpty(strTip))
				{
					return;
				}

                break;
			case TUIItemType.enGameItemEx:
				CommonTipsManager.Instance.ShowItemToolTip( mGameItem.GetItemSheet(), ShowTipsType.STT_ItemSheet);
				break;
            case TUIItemType.enMsgItem:
                CommonTipsManager.Instance.ShowItemToolTip(mPBMsgItem, Common.ERole.NB_ROLES, Common.ESex.NoSex);
                break;
        }
    }

    /// <summary>
    /// Builds tooltip rich text from the field that matches mType, and returns an empty string for
    /// missing data or unlisted types. Inventory types fetch the slot again from PlayerInvManager
    /// on each call, so the text follows the current bag contents.
    /// </summary>
    public string GetTipRichText()
    {
        string toolTip = string.Empty;
        switch (mType)
        {
            case TUIItemType.enInvItemNum:
            case TUIItemType.enInvItem:
                GameItemSlot gameSlot = PlayerInvManager.Instance.GetItem(mInvLocation);
                if (gameSlot == null
                    || gameSlot.Empty())
                {
                    return string.Empty;
                }

                toolTip = gameSlot.GetRText();
                break;
            case TUIItemType.enSheetItem:
            case TUIItemType.enSheetItemEx1:
			case TUIItemType.enSheetItemEx2:
                if (mItemSheet == null)
                {
                    return string.Empty;
                }

                toolTip = mItemSheet.GetTooltip(ItemToolTipCSS.Instance.GetBagTPCSS());
                break;
			case TUIItemType.enMagicWeapon:
                if (mMagicWeaponSheet == null)
				{
					return string.Empty;
				}

				toolTip = mMagicWeaponSheet.GetTexture();
                break;
			case TUIItemType.enGameItemEx:
                if (mGameItem == null)
				{
					return string.Empty;
				}
				
                toolTip = mGameItem.GetTooltip(ItemToolTipCSS.Instance.GetBagTPCSS());
				break;
        }

        return toolTip;
    }

	/// <summary>
	/// The new-item flag is cleared before the handler runs, so the handler already sees it off. A
	/// registered handler fully replaces the default tooltip.
	/// </summary>
	void OnBtnClicked()
	{
        OnSetNewItem();
		if( mHandleOnClicked == null )
		{
            DefaultClick();
            
			return;
		}

		mHandleOnClicked( this );
	}

	void OnBtnPress( GameObject go, bool pressed )
	{
		if( mHandleOnPressed == null )
		{
			return;
		}

		mHandleOnPressed(this, pressed); 
	}

	void OnBtnDoubleClicked( GameObject go )
	{
		if( mHandleOnDoubleClicked == null )
		{
			return;
		}

		mHandleOnDoubleClicked( this );
	}


	/// <summary>
	/// Clears the stored new flag on the inventory slot and hides the marker. mHandleOnNewChange
	/// fires only when the flag was set before, so one item triggers it once, not on every click.
	/// </summary>
	void OnSetNewItem()
	{
		GameItemSlot gameSlot = PlayerInvManager.Instance.GetItem(mInvLocation);
		if (gameSlot != null)
		{
			bool bNew = gameSlot.IsNewItem();
			gameSlot.SetNewItemEvent(false);
			FlushNew(false);

			if (bNew)
			{
				if (mHandleOnNewChange != null)
				{
					mHandleOnNewChange(this);
				}
			}
		}
	}

	/// <summary>
	/// Reads the checkbox state after the click; with no checkbox present the handler gets false.
	/// </summary>
	void OnChecked()
	{
		OnSetNewItem();

		bool bChecked = false;
		if( mCheckBox != null )
		{
			bChecked = mCheckBox.isChecked;
		}

		if( mHandleOnChecked == null )
		{
			return;
		}

		mHandleOnChecked( this, bChecked );
	}

	/// <summary>
	/// Resets the data sources, counts, state and up-hint before a new Set call. These keep their
	/// old values: mPBMsgItem, the magic weapon level and equipped flag, the pet bind and equipped
	/// flags, mIsPetSkillEquiped, mSkillType, mAutoHideQuantity, mRedColor, mIsShowNull,
	/// m_IsEquiped and the stored role/sex. A Set call that does not write one of them inherits it.
	/// </summary>
	void ClearLogicInfo()
	{
		mMountUnit = null;
		mMountShow = null;
		
        mInvLocation = null;
        mItemSheet = null;
		mGameItem = null;

        mState = TUIItemState.enNone;
        mMagicWeaponSheet = null;
        mType = TUIItemType.enInvItem;
        mTotalCount = 0;
        mNeedCount = 0;

        mCurrData = null;
        mCurrUIInfoData = null;
        mCurrStateTipData = null;

        mPetSheet = null;
        mUpState = 0;
		mMagicPetSheet = null;

	}

	/// <summary>
	/// Returns markup, colored green unless need exceeds total. For example total 3, need 5 gives
	/// "[S=TextRed]3/5[/S]", and 5 of 5 gives the green form. It returns empty only when both
	/// counts are zero or below, and the numbers are never abbreviated.
	/// </summary>
	public static string GetQuantityRichString(int nTotalCount, int nNeedCount)
	{
		if (nNeedCount <= 0 && nTotalCount <= 0)
		{
			return string.Empty;
		}

		string color = "TextGreen";
		if (nNeedCount > nTotalCount)
		{
			color = "TextRed";
		}

		string result = string.Format("[S={0}]{1}/{2}[/S]", color, nTotalCount, (nNeedCount));
		return result;

	}

	/// <summary>
	/// Counts of 100000 or more are divided by 10000, formatted with one optional decimal and
	/// followed by the localized Myriad string. For example total 123456 and need 5 give "12.3"
	/// plus Myriad, then "/5". Smaller counts print whole, so 99999 stays "99999".
	/// </summary>
	public static string GetQuantityTextString(int nTotalCount, int nNeedCount)
	{
		if (nNeedCount <= 0 && nTotalCount <= 0)
		{
			return string.Empty;
		}

		int iNum = 100000; //均超过万，显示万x
		int iNum2 = 10000;
		string total = string.Empty;
		string need = string.Empty;
		if(nTotalCount >= iNum) 
		{
			total = string.Format("{0}{1}", ((float)nTotalCount / (float)iNum2).ToString(".#"), StringManagerParser.instance().GetStaticStringVal("Myriad"));
		}
		else
		{
			total = nTotalCount.ToString();
		}

		if( nNeedCount >= iNum) 
		{
			need = string.Format("{0}{1}", ((float)nNeedCount/(float)iNum2).ToString(".#"), StringManagerParser.instance().GetStaticStringVal("Myriad"));
		}
		else
		{
			need = nNeedCount.ToString();
		}

		string result = string.Format("{0}/{1}", total, need);
		return result;
	}

    #endregion

    #region 组件控制

    /// <summary>
    /// State -1 and state 1 each set their own hint sprite. State 0 sets a third sprite when the
    /// item can be produced, and otherwise hides the marker and returns early. Any other value
    /// keeps the previous sprite name. In every case except the early return, the marker is then
    /// shown.
    /// </summary>
    private bool FlushUp(int state, bool isProduce)
	{
		if (mSprUp == null)
		{
			return false;
		}

		switch (state)
		{
            case -1:
                {
            	    mSprUp.spriteName = "xiajiang";
                }
                break;
			case 0:
				{
                    if (isProduce)
                    {
                        mSprUp.spriteName = "jinjie";
                    }
                    else
                    {
                        NGUITools.SetActiveSelf(mSprUp.gameObject, false);

                        return true;
                    }
				}
                break;
			case 1:
				{
					mSprUp.spriteName = "tisheng";
				}
                break;
			default:
				break;
		}

		NGUITools.SetActiveSelf(mSprUp.gameObject, true);

		return true;
	}

	/// <summary>
	/// This helper and the toggles that follow return false, or just return, when their widget is
	/// absent; otherwise they show or hide it.
	/// </summary>
	public bool FlushBind(bool isBind)
	{
        if (mSprBind == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mSprBind.gameObject, isBind);

        return true;
	}

    public bool FlushLabTips(bool state)
    {
        if (mLabTips == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mLabTips.gameObject, state);

        return true;
    }

    public void SetSkillType(bool isLock)
    {
        if (null == mSprSkillTip)
        {
            return;
        }

        NGUITools.SetActiveSelf(mSprSkillTip.gameObject, isLock);
    }

    public void SetSkillSelect(bool isLock)
    {
        if (null == mSprSkillSelect)
        {
            return;
        }

        NGUITools.SetActiveSelf(mSprSkillSelect.gameObject, isLock);
    }
    /// <summary>
    /// A negative level clears the label. Otherwise the level fills the localized BuildLv template.
    /// </summary>
    public void SetSkillLevel(int level)
    {
        if (null == mMagicSkillLevel)
        {
            return;
        }

        if (level < 0)
        {
            mMagicSkillLevel.text = string.Empty;
        }
        else
        {
            mMagicSkillLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), level.ToString());
        }
    }

    /// <summary>
    /// Always fills the localized UnlockStarDes template, with no check for negative levels.
    /// </summary>
    public void SetSkillLockLevel(int level)
    {
        if (null == mMagicSkillLevel)
        {
            return;
        }

        mMagicSkillLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("UnlockStarDes"), level.ToString());
    }

	public void SetAddFlag(bool state)
	{
		if (null != mAddFlag)
		{
			mAddFlag.SetActive(state);
		}
	}

    public void SetRedObj(bool isLock)
    {
        if (null == mRedObj)
        {
            return;
        }

        NGUITools.SetActiveSelf(mRedObj, isLock);
    }

	public bool SetLock( bool isLock )
	{
		if( mSprLock == null )
		{
			return false;
		}

        NGUITools.SetActiveSelf(mSprLock.gameObject, isLock);

        return true;
	}

    public bool SetBlack(bool isLock)
    {
        if (mBlackbg == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mBlackbg, isLock);

        return true;
    }

    public bool SetWarderobeE(bool isLock)
    {
        if (mWarderobeE == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mWarderobeE, isLock);

        return true;
    }

    public void SetHui(bool isHui)
    {
        NGUITools.SetActiveSelf(mSpriteHuibg, isHui);
    }

	public bool SetMask( bool isMask )
	{
        if (mSprMask == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mSprMask.gameObject, isMask);

        return true;
	}

	/// <summary>
	/// Sets only the tag sprite name; SetDefultWeaponTagActive controls visibility. Left and right
	/// wrist slots share one sprite, and so do left and right finger slots. Slot types not listed
	/// leave an empty sprite name.
	/// </summary>
	public void SetDefultWeaponTag(Common.TGemSlotType equipSlotType)
	{
		if (mSprTag == null)
		{
			return;
		}

		string tag = string.Empty;
		switch (equipSlotType)
		{
			case Common.TGemSlotType.GemSlotWeapon:
			{
				tag = "wuqi";
			}
			break;
			case Common.TGemSlotType.GemSlotHead:
			{
				tag = "maozi";
			}
			break;
			case Common.TGemSlotType.GemSlotShield:
			{
				tag = "huwan";
			}
			break;
			case Common.TGemSlotType.GemSlotNecklace:
			{
				tag = "xianglian";
			}
			break;
			case Common.TGemSlotType.GemSlotChest:
			{
				tag = "yifu";
			}
			break;
			case Common.TGemSlotType.GemSlotArms:
			{
				tag = "shoutao";
			}
			break;
			case Common.TGemSlotType.GemSlotWristL:
			case Common.TGemSlotType.GemSlotWristR:
			{
				tag = "shouzhuo";
			}
			break;
			case Common.TGemSlotType.GemSlotFingerL:
			case Common.TGemSlotType.GemSlotFingerR:
			{
				tag = "jiezhi";
			}
			break;
			case Common.TGemSlotType.GemSlotLegs:
			{
				tag = "yaodai";
			}
			break;
			case Common.TGemSlotType.GemSlotFeet:
			{
				tag = "xiezi";
			}
			break;
		}

		mSprTag.spriteName = tag;
	}

	public void SetDefultWeaponTagActive( bool isActive )
	{
		if (mSprTag == null)
		{
			return;
		}
		NGUITools.SetActiveSelf(mSprTag.gameObject, isActive);
	}

    public bool SetNew(bool isNew)
    {
        if (mSprNew == null)
        {
            return false;
        }

        NGUITools.SetActiveSelf(mSprNew.gameObject, isNew);

        return true;
    }

	// 增加物品需求数量显示
	private bool FlushQuantity(int nTotalCount, int nNeedCount)
	{
		if (mLabQuantity == null)
		{
			return false;
		}

        mLabQuantity.color = mQuantityDefaultColor;

		if (nTotalCount < 0)
		{
			mLabQuantity.text = string.Empty;
		}
		else
		{
			mLabQuantity.text = GetQuantityTextString(nTotalCount, nNeedCount);
			if (mRedColor && nTotalCount < nNeedCount)
			{
                mLabQuantity.color = Color.red;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Records the flag before the widget check, so IsExpired stays right even when the prefab has
	/// no expiry sprite.
	/// </summary>
	public bool FlushExpireTimeActive(bool active)
	{
		m_IsExpired = active;
		if (null == mSprExpire)
		{
			return false;
		}
		NGUITools.SetActiveSelf(mSprExpire.gameObject, active);
		return true;
	}

    /// <summary>
    /// With mAutoHideQuantity on, counts at or below zero are blanked, and a count of one is also
    /// blanked for the inventory, plain sheet and GameItemEx types. Other counts get the localized
    /// ChengHao prefix, with the same 100000/10000 abbreviation as GetQuantityTextString. For
    /// example 250000 becomes prefix, "25" and Myriad. With auto-hide off, zero shows as prefix
    /// plus 0.
    /// </summary>
    public bool FlushQuantity(int nQuantity)
    {
		if (mLabQuantity == null)
		{
			return false;
		}

        mLabQuantity.color = mQuantityDefaultColor;
		
        if( nQuantity <= 0 && mAutoHideQuantity )
        {
            mLabQuantity.text = string.Empty;

            return true;
        }

		if (mAutoHideQuantity)
		{
			if (nQuantity == 1 || nQuantity == 0)
			{
				if (mType == TUIItemType.enInvItem
					|| mType == TUIItemType.enSheetItem
					|| mType == UIGameItemEx2.TUIItemType.enGameItemEx
					|| mType == UIGameItemEx2.TUIItemType.enInvItemNum
					)
				{
					mLabQuantity.text = string.Empty;
					return true;
				}
			}	
		}

        string strQ;
        int iNum = 100000; //均超过万，显示万x
        int iNum2 = 10000;
        if (nQuantity >= iNum)
        {
            strQ = string.Format("{0}{1}{2}", StringManagerParser.instance().GetStaticStringVal("ChengHao"), ((float)nQuantity / (float)iNum2).ToString(".#"), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Myriad"));
        }
        else
        {
            strQ = string.Format("{0}{1}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChengHao"), nQuantity);
        }

		mLabQuantity.text = strQ;
        return true;
    }

    
	/// <summary>
	/// Pet counts: zero or below clears the label; anything else is the ChengHao prefix plus the
	/// plain number, never abbreviated.
	/// </summary>
	private bool FlushPetQuantity(int nQuantity)
    {
		if (mLabQuantity == null)
		{
			return false;
		}

        mLabQuantity.color = mQuantityDefaultColor;
		
        if( nQuantity <= 0 )
        {
            mLabQuantity.text = string.Empty;

            return true;
        }
        string strQ;
        strQ = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("ChengHao"), nQuantity);
		mLabQuantity.text = strQ;
        return true;
    }

	// isExp： 经验情况下：数量可以超过1万,不会转变为"万"[至于为什么这样显示，是历史原因]
    private bool FlushQuantity(int nQuantity, bool isExp)
	{
		if( mLabQuantity == null )
		{
			return false;
		}

        mLabQuantity.color = mQuantityDefaultColor;

		// At 10000 or more, isExp prints the full number, while the other case uses integer
		// division. For example 25678 shows "25678" with isExp, or "2" plus Myriad without it.
		// Negative counts clear the label.
		if( nQuantity >= 10000 )
		{
			if( isExp ) 
			{
				mLabQuantity.text = nQuantity.ToString();
			} 
			else
			{
				nQuantity = nQuantity/10000;
				mLabQuantity.text = nQuantity.ToString() + StringManagerParser.instance().GetStaticStringVal( "Myriad" );
			}
			
		}
		else if (nQuantity < 0)
		{
			mLabQuantity.text = string.Empty;
		}
		else
		{
			mLabQuantity.text = nQuantity.ToString();
		}

		return true;
	}

    /// <summary>
    /// Checks run in this order: a null sheet clears the label; the Designer type shows
    /// userMinLevel; rune types show GetRuneLevel; other non-equipment types clear it; equipment
    /// shows userMinLevel. Each shown value takes the localized Lvl suffix, so userMinLevel 40
    /// prints "40" plus that suffix.
    /// </summary>
    private bool FlushLevel( T3Sheets.ItemSheet sItemSheet )
    {
        if (mLabLevel == null)
        {
            return false;
        }

        if (sItemSheet == null )
        {
            mLabLevel.text = string.Empty;

            return true;
        }

		if (sItemSheet.m_ItemType == Common.TItemType.Designer)
		{
			mLabLevel.text = string.Format("{0}{1}", sItemSheet.userMinLevel.ToString(),
				StringManagerParser.instance().GetStaticStringVal("Lvl"));

			return true;
		}

		if (Common.ItemTypeSupport.IsRune(sItemSheet.m_ItemType))
		{
			int nLevel = sItemSheet.GetRuneLevel();
			mLabLevel.text = string.Format("{0}{1}", nLevel.ToString(), StringManagerParser.instance().GetStaticStringVal("Lvl"));
			return true;
		}

		if (!Common.ItemTypeSupport.IsEquipment(sItemSheet.m_ItemType))
        {
            mLabLevel.text = string.Empty;
            
            return true;
        }

        mLabLevel.text = string.Format("{0}{1}", sItemSheet.userMinLevel.ToString(),
			StringManagerParser.instance().GetStaticStringVal("Lvl"));
        
        return true;
    }

    /// <summary>
    /// Positive levels show with a plus sign, so 3 becomes "+3"; zero or below clears the label.
    /// Flush passes the gem level here for gem items.
    /// </summary>
    public bool FlushPolishLv(int enchantLv)
    {
        if (mLabEnchantLv == null)
        {
            return false;
        }

        if (enchantLv <= 0)
        {
            mLabEnchantLv.text = string.Empty;

            return true;
        }

        mLabEnchantLv.text = string.Format( "+{0}", enchantLv ); 

        return true;
    }

    /// <summary>
    /// Text comes from the localized string keyed by the enum member's name. The color is switched
    /// to white and stays white for later flushes.
    /// </summary>
    public void FlushPolishLvEx(Common.SoulStarDir dir)
    {
        if (mLabEnchantLv == null)
        {
            return;
        }

        mLabEnchantLv.text = StringManagerParser.instance().GetStaticStringVal( dir.ToString() );
        mLabEnchantLv.color = Color.white;
    }

    //
    public void FlushLevelEx(int level)
    {
        // Writes the level without a null or sign check on the value; the next Flush rewrites the
        // label through FlushLevel.
        if (mLabLevel != null)
        {
            mLabLevel.text = level + StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
    }


	/// <summary>
	/// Flush calls this right after FlushLevel, so for a magic weapon with level above zero this
	/// text replaces the one FlushLevel wrote. FlushLevel clears the label for magic weapons,
	/// because they have no item sheet.
	/// </summary>
	private bool FlushMagicWeaponLv()
	{
		if( mMagicWeaponSheet == null)
		{
			return false;
		}

		if( mMagicWeaponLv <= 0 )
		{
			return false;
		}

		if( mLabLevel == null )
		{
			return false;
		}

		mLabLevel.text =  string.Format( "{0}{1}", mMagicWeaponLv, StringManagerParser.instance().GetStaticStringVal("Lvl") );
        
        return true;
	}

	/// <summary>
	/// Stores the flag that Flush reads for sheet types, and updates the sprite right away. For
	/// other types the next Flush overwrites the sprite with its own equipped state.
	/// </summary>
	public bool SetEquiped( bool isEquip )
	{
		m_IsEquiped = isEquip;
		return FlushEquiped( isEquip );
	}

	// 是否穿戴
	public bool FlushEquiped( bool isEquiped )
	{
		if (mSprEquiped == null)
		{
			return false;
		}
		NGUITools.SetActiveSelf(mSprEquiped.gameObject, isEquiped);
		return true;
	}


	private bool FlushLabQuantity(bool isShow)
	{
		if (mLabQuantity == null)
		{
			return false;
		}

		NGUITools.SetActiveSelf(mLabQuantity.gameObject, isShow);

		return true;
	}

	private bool FlushNew( bool isNew )
	{
		if (mSprNew == null)
		{
			return false;
		}

		NGUITools.SetActiveSelf(mSprNew.gameObject, isNew);

		return true;
	}

    /// <summary>
    /// An empty atlas or sprite clears the icon. Otherwise the sprite name goes through wildcard
    /// resolution: an unknown or NB_ROLES role and a NoSex sex are replaced by the player's own
    /// values. With no player entity, the sprite name is used unchanged.
    /// </summary>
    private bool FlushIcon(string atles, string sprite, Common.ERole role = Common.ERole.unknown, Common.ESex sex = Common.ESex.NoSex)
    {
        if (mSprIcon == null)
        {
            return false;
        }


        if (string.IsNullOrEmpty(atles) || string.IsNullOrEmpty(sprite))
        {
            mSprIcon.Clear();

            return true;
        }
        UserEntity player = EntityManager.Instance.GetUserEntity();
        if (null != player)
        {
            Common.ERole playerRole = (role == Common.ERole.unknown || role == Common.ERole.NB_ROLES) ? player.mPlayerRole : role;
            Common.ESex playerSex = sex == Common.ESex.NoSex ? player.mPlayerSex : sex;
            sprite = ClientCommon.GetAssetFileNameForWildcard(sprite, playerRole, playerSex);
        }
        mSprIcon.SetIcon(atles, sprite, DefaultIconType.DIT_Item);

        return true;
    }

	/// <summary>
	/// UnKnown hides the class sprite; any other class shows it with the sprite name from
	/// ClientCommon.
	/// </summary>
	private void PlushClassEx(Common.TItemClass tItemClass)
	{
		if (null == mClass)
		{
			return;
		}

		if (tItemClass == Common.TItemClass.UnKnown)
		{
			NGUITools.SetActiveSelf(mClass.gameObject, false);
		}
		else
		{
			NGUITools.SetActiveSelf(mClass.gameObject, true);
			mClass.spriteName = ClientCommon.GetItemClassSpriteName(tItemClass);
		}
	}

    /// <summary>
    /// Classes ordered at or above THESOUL keep the label's current color, and lower classes get
    /// their class font color. An empty name clears the text but leaves the color as it was.
    /// </summary>
    private bool FlushName(string strName, Common.TItemClass tItemClass)
    {
        if (mLabName == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(strName))
        {
            mLabName.text = string.Empty;

            return true;
        }

		if (tItemClass >= Common.TItemClass.THESOUL)
		{
			mLabName.text = strName;
			return true;
		}

        mLabName.color = ClientCommon.GetFontColor( tItemClass );
        mLabName.text = strName;

		return true;
    }

    /// <summary>
    /// Shows the red marker and returns true when the player's role is not in the sheet's role
    /// list, or when the player's level is below userMinLevel. For example a list holding only one
    /// role hides it for that role and shows it for any other. An empty list hides it. With no
    /// player entity the marker is left as Flush set it.
    /// </summary>
    private bool PlushRed( T3Sheets.ItemSheet sheet )
 	{
		if( mSprRed == null || sheet == null )
		{
			return false;
		}

		List<Common.ERole> vRole = sheet.GetRolReqList();
		if( vRole == null || vRole.Count == 0 )
		{
			NGUITools.SetActiveSelf(mSprRed.gameObject, false);
			return false;
		}

		UserEntity tPlayer = EntityManager.Instance.GetUserEntity();
		if( tPlayer != null )
		{
			if( vRole.Contains(tPlayer.mPlayerRole) )
			{
				NGUITools.SetActiveSelf(mSprRed.gameObject, false);
			}
			else
            {
				NGUITools.SetActiveSelf(mSprRed.gameObject, true);
                return true;
            }

			if( tPlayer.GetLevelValue() >= sheet.userMinLevel )
			{
				NGUITools.SetActiveSelf(mSprRed.gameObject, false);
			}
			else
			{
				NGUITools.SetActiveSelf(mSprRed.gameObject, true);
                return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Same usability rules as PlushRed without touching any widget; SetUpState and Flush's bag
	/// branch use it to skip items the player cannot use.
	/// </summary>
	private bool GetRedState( T3Sheets.ItemSheet sheet )
	{
		if( sheet == null)
		{
			return false;
		}

		List<Common.ERole> vRole = sheet.GetRolReqList();
		if( vRole == null || vRole.Count == 0 )
		{
			return false;
		}

		UserEntity tPlayer = EntityManager.Instance.GetUserEntity();
		if( tPlayer != null )
		{
			if( !vRole.Contains(tPlayer.mPlayerRole) )
			{
				return true;
			}

			if( tPlayer.GetLevelValue() < sheet.userMinLevel )
			{
				return true;
			}
		}
		return false;
	}

	// 是否为空
	public bool Empty()
	{
		switch (mType)
		{
			case TUIItemType.enInvItem:
			case TUIItemType.enInvItemNum:
			{
				GameItemSlot gameSlot = PlayerInvManager.Instance.GetItem(mInvLocation);
				if (gameSlot == null || gameSlot.Empty())
				{
					return true;
				}
			}
			break;
			case TUIItemType.enSheetItem:
			case TUIItemType.enSheetItemEx1:
			case TUIItemType.enSheetItemEx2:
			{
				if (mItemSheet == null)
				{
					return true;
				}
			}
			break;
			case TUIItemType.enMagicWeapon:
			{
				if (mMagicWeaponSheet == null)
				{
					return true;
				}
			}
			break;
			case TUIItemType.enGameItemEx:
			{
				if( mGameItem == null )
				{
					return true;
				}
			}
			break;
		}
		return false;
	}
#endregion

    #region 三供图函数
	/// <summary>
	/// The setters in this region share one pattern: ClearLogicInfo, then set mType and the data
	/// field, then Flush. This ordering keeps data from the previous type out of the new display.
	/// </summary>
	public void SetMountInfo( MountUnit mount )
	{
		ClearLogicInfo();
		mType = TUIItemType.enMount;
		mMountUnit = mount;
		Flush();
	}

	public void SetMountFashionInfo( T3Sheets.DfnMountShow info )
	{
		ClearLogicInfo();
		mType = TUIItemType.enMountFashion;
		mMountShow = info;
		Flush();
	}

	public bool SetMagicWeapon(T3Sheets.MagicWeaponSheet magWeaponSheet, int magWeaponLv = 0, bool magWeaponEquiped = false)
	{
		ClearLogicInfo();
		mType = TUIItemType.enMagicWeapon;
		mMagicWeaponSheet = magWeaponSheet;
		mMagicWeaponLv = magWeaponLv;
		mMagicWeaponEquiped = magWeaponEquiped;
		Flush();

		return true;
	}
	
	public bool SetMagicPet(T3Sheets.MagicPetSheet magPetSheet)
	{
		ClearLogicInfo();
		mType = TUIItemType.enMagicPet;
		mMagicPetSheet = magPetSheet;
		Flush();

		return true;
	}

	/// <summary>
	/// Bind state is stored only here; SetPetNum keeps whatever bind flag the previous SetPet left.
	/// </summary>
	public bool SetPet(T3Sheets.PetSheet petSheet, bool IsBind = false, int petLv = 0, bool petEquiped = false)
	{
		ClearLogicInfo();
		mType = TUIItemType.enPet;
		mPetSheet = petSheet;
		mIsPetBind = IsBind;
		mPetEquiped = petEquiped;
		Flush();
		
		return true;
	}

	/// <summary>
	/// The count shows through FlushPetQuantity, so the default of 1 displays as the ChengHao
	/// prefix plus 1, while 0 hides the label.
	/// </summary>
	public bool SetPetNum(T3Sheets.PetSheet petSheet,int Count = 1, bool petEquiped = false)
	{
		ClearLogicInfo();
		mType = TUIItemType.enPet;
		mPetSheet = petSheet;
		mTotalCount = Count;
		mPetEquiped = petEquiped;
		Flush();
		
		return true;
	}


	public bool SetSkill( BattleModule.SkillCfgData currData, Common.EPetSkillType skillType )
	{
		// A null argument is rejected before ClearLogicInfo, so the slot keeps its previous
		// content and the call returns false.
		if( currData == null )
		{
			return false;
		}

		ClearLogicInfo();
		mType = TUIItemType.enSkill;
		mCurrData = currData;
		mSkillType = skillType;
		Flush();

		return true;
	}

	public bool SetSkillUIInfo( BattleModule.SkillUIInfoData currData, bool isPetSkillEquiped = false )
	{
		if( currData == null )
		{
			return false;
		}

		ClearLogicInfo();
		mType = TUIItemType.enSkillUIInfo;
		mCurrUIInfoData = currData;
		mIsPetSkillEquiped = isPetSkillEquiped;
		Flush();

		return true;
	}

	public bool SetStateTip(FenteDex.StateTipManager.StateElement currData)
	{
		if (currData == null)
		{
			return false;
		}

		ClearLogicInfo();
		mType = TUIItemType.enStateTip;
		mCurrStateTipData = currData;
		Flush();

		return true;
	}

	public bool SetState( TUIItemState tUIState )
	{
		ClearLogicInfo();
		mType = TUIItemType.enState;
		mState = tUIState;
		Flush();

		return true;
	}

	/// <summary>
	/// ClearLogicInfo has just nulled mInvLocation, so each call builds a new location object and
	/// never changes one a caller passed in earlier.
	/// </summary>
	public bool SetInfo(INVENTORY.TInventory tInvType, int nSlot)
	{
		ClearLogicInfo();
		mType = TUIItemType.enInvItem;
        if (mInvLocation == null)
        {
            mInvLocation = new INVENTORY.TInvLocation();
        }
		mInvLocation.InvType = tInvType;
		mInvLocation.Slot = nSlot;
		Flush();

		return true;
	}

	/// <summary>
	/// Only the inventory type is set; Slot keeps the default value of a new location object.
	/// </summary>
	public bool SetInfo(INVENTORY.TInventory tInvLocation)
	{
		ClearLogicInfo();
		mType = TUIItemType.enInvItem;
        if (mInvLocation == null)
        {
            mInvLocation = new INVENTORY.TInvLocation();
        }
		mInvLocation.InvType = tInvLocation;
		Flush();
		
		return true;
	}

	/// <summary>
	/// Keeps the caller's location object by reference. Role and sex reach only this Flush and are
	/// not stored, so Start's later Flush uses the stored values instead.
	/// </summary>
	public bool SetInfo( INVENTORY.TInvLocation tInvLocation, Common.ERole role = Common.ERole.NB_ROLES, Common.ESex sex = Common.ESex.NoSex )
	{
		ClearLogicInfo();
		mType = TUIItemType.enInvItem;
		mInvLocation = tInvLocation;
		Flush(role, sex);

		return true;
	}

	/// <summary>
	/// Inventory slot with a total/need counter, drawn through FlushQuantity(total, need).
	/// </summary>
	public bool SetInfo(INVENTORY.TInvLocation tInvLocation, int nTotalCount, int nNeedCount)
	{
		ClearLogicInfo();
		mType = TUIItemType.enInvItemNum;
		mInvLocation = tInvLocation;
		mTotalCount = nTotalCount;
		mNeedCount = nNeedCount;
		Flush();
		
		return true;
	}

	/// <summary>
	/// Sheet with a total/need counter; bRedColor stays in mRedColor for later slots too.
	/// </summary>
	public bool SetSheet( T3Sheets.ItemSheet sItemSheet, int nTotalCount, int nNeedCount, bool bRedColor = true )
	{
		ClearLogicInfo();
		mType = TUIItemType.enSheetItemEx2;
		
		mItemSheet = sItemSheet;
		mTotalCount = nTotalCount;
		mNeedCount = nNeedCount;
		
		mRedColor = bRedColor;
		
		Flush();
		
		return true;
	}

    /// <summary>
    /// Sheet with one count, drawn through FlushQuantity(int) with the given auto-hide setting.
    /// </summary>
    public bool SetSheet(T3Sheets.ItemSheet sItemSheet, int nCount, bool bAutoHideQuantity = true)
    {
        ClearLogicInfo();
        mType = TUIItemType.enSheetItemEx1;

        mItemSheet = sItemSheet;
        mTotalCount = nCount;

        mAutoHideQuantity = bAutoHideQuantity;

        Flush();

        return true;
    }

	/// <summary>
	/// Plain sheet with no count; the quantity passed to FlushQuantity is 0, so the label stays
	/// blank while auto-hide is on.
	/// </summary>
	public bool SetSheet(T3Sheets.ItemSheet sItemSheet, bool isShowNull = false)
	{
		ClearLogicInfo();
		mType = TUIItemType.enSheetItem;

		mItemSheet = sItemSheet;
		mIsShowNull = isShowNull;
		
		Flush();

		return true;
	}

	/// <summary>
	/// The quantity is not given here; Flush reads how many of this sheet the player holds across
	/// bag and equipment.
	/// </summary>
	public bool SetSheetNum(T3Sheets.ItemSheet sItemSheet, bool bAutoHideQuantity = true)
	{
		ClearLogicInfo();
		mAutoHideQuantity = bAutoHideQuantity;
		mType = TUIItemType.enSheetItemNum;

		mItemSheet = sItemSheet;

		Flush();
		
		return true;
	}

	public bool SetGameItemEx( GameItemEx sGameItem )
	{
		ClearLogicInfo();
		mType = TUIItemType.enGameItemEx;

		mGameItem = sGameItem;

		Flush();

		return true;

	}

    /// <summary>
    /// Role and sex are stored as well as passed on, so the Flush in Start draws the icon the same
    /// way.
    /// </summary>
    public bool SetMsgItem(ZentaRix.PBMsgItem sGameItem, Common.ERole role = Common.ERole.unknown, Common.ESex sex = Common.ESex.NoSex)
    {
        ClearLogicInfo();
        mType = TUIItemType.enMsgItem;

        mPBMsgItem = sGameItem;
		m_PlayerSex = sex;
		m_PlayerRole = role;

		Flush(role, sex);

        return true;
    }

    /// <summary>
    /// Changes only the icon; the next Flush replaces it from the current data.
    /// </summary>
    public bool SetIconSprite(string atlas, string sprite)
    {
        FlushIcon(atlas, sprite);

        return true;
    }

	/// <summary>
	/// The type-checked getters return null when mType does not match, so a field left over from
	/// another type is never returned.
	/// </summary>
	public ZentaRix.PBMsgItem GetPBMsgItem()
    {
        if (mType != TUIItemType.enMsgItem)
        {
            return null;
        }

        return mPBMsgItem;
    }

	public INVENTORY.TInvLocation GetInfo()
	{
        if (mType != TUIItemType.enInvItem && mType != TUIItemType.enInvItemNum)
		{
			return null;
		}

		return mInvLocation;
	}

	public T3Sheets.ItemSheet GetSheet()
	{
		if( mType != TUIItemType.enSheetItem && mType != TUIItemType.enSheetItemEx1 && mType != TUIItemType.enSheetItemEx2)
		{
            return null;
        }

		return mItemSheet;
	}

	public T3Sheets.MagicWeaponSheet GetPetSheet()
	{
		return mMagicWeaponSheet;
	}

	public T3Sheets.PetSheet GetPetSheetEx()
    {
        return mPetSheet;
    }

    public T3Sheets.MagicPetSheet GetMagicPetSheet()
    {
        return mMagicPetSheet;
    }

	public GameItemEx GetGameItemEx()
	{
		if( mType != TUIItemType.enGameItemEx)
		{
			return null;
		}

		return mGameItem;
	}

	/// <summary>
	/// These getters return the field whatever mType is; ClearLogicInfo has nulled the skill and
	/// state data, but mSkillType keeps its last value.
	/// </summary>
	public BattleModule.SkillCfgData GetSkillData()
	{
		return mCurrData;
	}

	public BattleModule.SkillUIInfoData GetSkillInfoData()
	{
		return mCurrUIInfoData;
	}

	public FenteDex.StateTipManager.StateElement GetStateTipData()
	{
		return mCurrStateTipData;
	}

	public Common.EPetSkillType GetSkillType()
	{
		return mSkillType;
	}

	/// <summary>
	/// A null handler is refused and the previous one stays in place, with false returned.
	/// </summary>
	public bool SetOnClicked( HandleItemClicked hHandle )
	{
		if( hHandle == null )
		{
			return false;
		}

		mHandleOnClicked = hHandle;
		return true;
	}

	public bool SetOnNewChange(HandleItemClicked hHandle)
	{
		if (hHandle == null)
		{
			return false;
		}

		mHandleOnNewChange = hHandle;
		return true;
	}

	public bool SetOnDoubleClicked( HandleItemClicked hHandle )
	{
		if( hHandle == null )
		{
			return false;
		}

		mHandleOnDoubleClicked = hHandle;
		return true;
	}

	public bool SetOnPressed( HandleItemChecked hHandle )
	{
		if( hHandle == null )
		{
			return false;
		}

		mHandleOnPressed = hHandle;
		return true;
	}

	public bool SetOnChecked( HandleItemChecked hHandle )
	{
		if( hHandle == null )
		{
			return false;
		}

		// Combines with +=, so repeated calls chain handlers and OnChecked invokes all of them.
		mHandleOnChecked += hHandle;
		return true;
	}


	/// <summary>
	/// Returns to the default empty inventory state and redraws it.
	/// </summary>
	public void Clear()
	{
		ClearLogicInfo();
		Flush();
	}

	public bool IsChecked()
	{
		if( mCheckBox == null)
		{
			return false;
		}

		bool bIs = mCheckBox.isChecked;
		return bIs;
	}

    public void SetCheck(bool check)
    {
        if (mCheckBox == null)
        {
            return;
        }

        mCheckBox.isChecked = check;
    }

	/// <summary>
	/// The three sheet types hide the whole GameObject when empty, which also fires OnDisable.
	/// Every other type, enSheetItemNum included, forces it active.
	/// </summary>
	private void FlushActive()
	{
		bool isactive = !Empty();
		
		switch (mType)
		{
			case TUIItemType.enSheetItem:
			case TUIItemType.enSheetItemEx1:
			case TUIItemType.enSheetItemEx2:
			{
				NGUITools.SetActiveSelf(gameObject, isactive);
			}
				break;
			default:
			{
				NGUITools.SetActiveSelf(gameObject, true);
				break;
			}
		}		
	}

	/// <summary>
	/// Toggles the sprite component's enabled flag instead of its GameObject.
	/// </summary>
	private bool FlushOwn( bool bOwn )
	{
        if (mSprOwn == null)
        {
            return false;
        }
        mSprOwn.enabled = bOwn;

        return true;
	}

	/// <summary>
	/// Collects display values from the source that matches mType, then pushes them through the
	/// Flush helpers in a fixed order. Role and sex reach only the icon.
	/// </summary>
	public void Flush(Common.ERole role = Common.ERole.unknown, Common.ESex sex = Common.ESex.NoSex)
	{
		T3Sheets.ItemSheet itemSheet = null;
		int iQuantity = 0;
		bool isEquiped = false;
		// (暂时)背包且需要flush数量 物品问号时不显示数量
		//==========================================
		bool isShowQuantity = true;
		bool isNew = false;
		int enchantLv = 0;
		bool isShowBind = false;
		bool isOwn = false;
        bool isExpire = false;
		string atlasName = string.Empty;
		string iconName = string.Empty;
		string strItemName = string.Empty;

		bool bIsProduce = false;

        mUpState = 0;

        Common.TItemClass tItemClass = Common.TItemClass.UnKnown;

        // The class and red markers start hidden on every pass; PlushClassEx and PlushRed show
        // them again when they apply.
        if (mClass != null)
        {
            NGUITools.SetActiveSelf(mClass.gameObject, false);
        }

        if (mSprRed != null)
        {
            NGUITools.SetActiveSelf(mSprRed.gameObject, false);
        }

		if ( mType == TUIItemType.enInvItem || mType == TUIItemType.enInvItemNum )
		{
			if (mInvLocation != null)
			{
				GameItemSlot gameSlot = PlayerInvManager.Instance.GetItem(mInvLocation);
				if (gameSlot != null)
				{
					// 该处的sheet可能不是最新的，比如，装备状态的物品，还未更新sheet，客户端就读了该敌物品的属性，显示的就是旧的数据
					// 应该在del后，向服务器请求新的数据
					itemSheet = gameSlot.GetSheet();
					iQuantity = gameSlot.GetQuantity();
					//
					if (mInvLocation.InvType == INVENTORY.TInventory.enEquipment)
					{
						isEquiped = true;

						if (itemSheet != null)
						{
							if (mLabTips != null)
							{
								NGUITools.SetActiveSelf(mLabTips.gameObject, false);
							}
						}
						else
						{
							if (mLabTips != null)
							{
								NGUITools.SetActiveSelf(mLabTips.gameObject, true);
							}
						}
						//
						bIsProduce = EquipAtlasManager.Instance.IsCanProduce(itemSheet);
                        
						mUpState = SetUpState(mInvLocation);
					}
					else if( mInvLocation.InvType == INVENTORY.TInventory.enBag )
					{
						bool isRed = GetRedState(itemSheet);
						if (!isRed)
						{
							mUpState = SetUpState(mInvLocation);
						}
					}

					enchantLv	= gameSlot.GetEnchantLv();
					isNew		= gameSlot.IsNewItem();
                    isShowBind = gameSlot.IsBind();
					UInt32 iNow = CountDownManager.Instance.GetTimeNow();
					UInt32 iTimeLimit = gameSlot.GetExpirtedTime();
					// A time limit of 0 means no expiry. Otherwise the slot expires once now
					// reaches the limit; for example now 1000 and limit 900 marks it expired.
					isExpire = iTimeLimit == 0 ? false : iNow >= iTimeLimit;
				}

				if (itemSheet != null)
				{
					atlasName = itemSheet.m_Atlas;
					iconName = itemSheet.m_Icon;
					strItemName = itemSheet.m_Name;
					tItemClass = itemSheet.ItemClass;
					isOwn = true;
				}
			}
		}
		else if( mType == TUIItemType.enSheetItem || mType == TUIItemType.enSheetItemEx1 || mType == TUIItemType.enSheetItemEx2 || mType == TUIItemType.enSheetItemNum)
		{
			isEquiped	= m_IsEquiped;
			itemSheet	= mItemSheet;

			if (itemSheet != null)
			{
				atlasName = itemSheet.m_Atlas;
				iconName = itemSheet.m_Icon;
				strItemName = itemSheet.m_Name;
				tItemClass = itemSheet.ItemClass;
                // Ownership comes from the player's count across bag and equipment; enSheetItemNum
                // also uses that count as the displayed quantity.
                int num = PlayerInvManager.Instance.GetItemCount(itemSheet, TItemAssemble.enBagEquip, false);// 这里查了下装备栏数据
                if (num > 0)
                    isOwn = true;

				if (mType == TUIItemType.enSheetItemNum)
				{
					iQuantity = num;
				}
			}
		}
		else if( mType == TUIItemType.enGameItemEx )
		{
			if (mGameItem != null)
			{
				itemSheet = mGameItem.GetItemSheet();
				iQuantity = mGameItem.GetQuantity();
				enchantLv = mGameItem.GetEnchantLv();
			}

			if (itemSheet != null)
			{
				atlasName = itemSheet.m_Atlas;
				iconName = itemSheet.m_Icon;
				strItemName = itemSheet.m_Name;
				tItemClass = itemSheet.ItemClass;

				int num = PlayerInvManager.Instance.GetItemCount(itemSheet, TItemAssemble.enBagEquip, false);// 这里查了下装备栏数据
				if (num > 0)
				{
					isOwn = true;
				}
			}
		}
		else if( mType == TUIItemType.enState)
		{
			switch (mState)
			{
				case TUIItemState.enExtend:
				{
					atlasName = mStateResExtendA;
					iconName = mStateResExtendS;
				}
					break;
				case TUIItemState.enInvalid:
				{
					atlasName = mStateResInvalidA;
					iconName = mStateResInvalidS;
				}
					break;
				default:
					break;
			}
		}
		else if( mType == TUIItemType.enMagicWeapon)
		{
            if (mMagicWeaponSheet != null)
            {
                strItemName = mMagicWeaponSheet.GetName();
                tItemClass = mMagicWeaponSheet.GetItemClass();
                atlasName = mMagicWeaponSheet.GetAtlas();
                iconName = mMagicWeaponSheet.GetSprite();
                isEquiped = mMagicWeaponEquiped;
            }
		}
		else if( mType == TUIItemType.enMagicPet)
		{
			if( mMagicPetSheet != null )
			{
				strItemName = mMagicPetSheet.GetName();
				tItemClass = mMagicPetSheet.GetItemClass();
				atlasName = mMagicPetSheet.GetAtlas();
				iconName = mMagicPetSheet.GetSprite();
			}
		}
		else if( mType == TUIItemType.enMount )
		{
			if( mMountUnit != null 
			    && mMountUnit.m_Sheet != null)
			{
				strItemName = mMountUnit.m_Sheet.mName;				
				// Numeric class values from the mount, fashion, pet and skill data are cast
				// straight to TItemClass.
				tItemClass = (Common.TItemClass)mMountUnit.m_Sheet.classType;
				T3Sheets.DfnMountShow tMountShow = mMountUnit.GetCurShowDfn();
				if( tMountShow != null )
				{
					atlasName = tMountShow.IconAtlas;
					iconName = tMountShow.Icon;
				}
				// A mount counts as equipped while the player is riding it.
				isEquiped = MountManager.Instance.IsRideMount( mMountUnit );
			}
		}
		else if( mType == TUIItemType.enMountFashion )
		{
			if( mMountShow != null )
			{
				atlasName = mMountShow.IconAtlas;
				iconName = mMountShow.Icon;
				tItemClass = (Common.TItemClass) mMountShow.FashionClass;
			}
		}
        else if (mType == TUIItemType.enPet)
        {
            if (mPetSheet != null)
            {
				strItemName = mPetSheet.mShowName;
				tItemClass = (Common.TItemClass)mPetSheet.PetClass;
				atlasName = mPetSheet.mHalfAtals;
				iconName = mPetSheet.mHalfIcon;
				isEquiped = mPetEquiped;
				isShowBind = mIsPetBind;
            }
        }
		else if( mType == TUIItemType.enSkill )
		{
			if( mCurrData != null && mCurrData.m_UIInfoData != null)
			{
				atlasName = mCurrData.m_UIInfoData.m_sAtlas;
				iconName = mCurrData.m_UIInfoData.m_sIcon;
				tItemClass = (Common.TItemClass)mCurrData.m_UIInfoData.m_SkillClass;
			}
		}
		else if( mType == TUIItemType.enSkillUIInfo )
		{
			if( mCurrUIInfoData != null )
			{
				atlasName = mCurrUIInfoData.m_sAtlas;
				iconName = mCurrUIInfoData.m_sIcon;
				tItemClass = (Common.TItemClass)mCurrUIInfoData.m_SkillClass;
				
				isEquiped = mIsPetSkillEquiped;
				isShowQuantity = false;
			}
		}
		else if (mType == TUIItemType.enStateTip)
		{
			if (mCurrStateTipData != null)
			{
				atlasName = mCurrStateTipData.mAtlas;
				iconName = mCurrStateTipData.mSprite;
				tItemClass = Common.TItemClass.White;

				isShowQuantity = false;
			}
		}
        else if (mType == TUIItemType.enMsgItem)
        {
            if (mPBMsgItem != null && mPBMsgItem.slot_info != null)
            {
				// The sheet is looked up by id and cast with as, so an id that is not an ItemSheet
				// leaves the name and icon empty, though the enchant level still shows.
				itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(mPBMsgItem.slot_info.sheet_id) as T3Sheets.ItemSheet;
                enchantLv = mPBMsgItem.slot_info.enchant_lv;
                if (itemSheet != null)
                {
                    atlasName = itemSheet.m_Atlas;
                    iconName = itemSheet.m_Icon;
                    strItemName = itemSheet.m_Name;
                    tItemClass = itemSheet.ItemClass;
                }
            }
        }
		
		//==========================================
		if (!mIsShowNull)
		{
			FlushActive();
		}

        // Effect flags are cleared first, so a type that matches none of the branches below ends
        // with no effect.
        showRedEffect = false;
        showOrangeEffect = false;
        shoPurpleEffect = false;


		//新增对人物职业隔离的判定，仅播放已通过筛选的组件的特效
		PlushRed(itemSheet);
		// Skill types carry no item sheet, so only red (class at or above Red) and orange apply to
		// them. Mount fashions apply all three effects by class.
		if (mType == TUIItemType.enSkill || mType == TUIItemType.enSkillUIInfo) {
			showRedEffect = tItemClass >= Common.TItemClass.Red ? true : false;
			showOrangeEffect = tItemClass == Common.TItemClass.Orange ? true : false;
			if (itemSheet != null && Common.ItemTypeSupport.IsEquipment(itemSheet.m_ItemType)) {
				shoPurpleEffect = tItemClass == Common.TItemClass.Purple ? true : false;
			}
		} else if (mType == TUIItemType.enMountFashion && mMountShow != null) {
			showRedEffect = tItemClass >= Common.TItemClass.Red ? true : false;
			showOrangeEffect = tItemClass == Common.TItemClass.Orange ? true : false;
			shoPurpleEffect = tItemClass == Common.TItemClass.Purple ? true : false;
		} else if (itemSheet != null) {
			showRedEffect = tItemClass >= Common.TItemClass.Red ? true : false;
			showOrangeEffect = tItemClass == Common.TItemClass.Orange ? true : false;
			if (Common.ItemTypeSupport.IsEquipment(itemSheet.m_ItemType)) {
				shoPurpleEffect = itemSheet.ItemClass == Common.TItemClass.Purple ? true : false;
			}
		}

		if (mDymicEffect != null) {

			bool showEffect = showRedEffect || showOrangeEffect || shoPurpleEffect;
			NGUITools.SetActiveSelf(mDymicEffect.gameObject, showEffect);
			
			// An effect is swapped only when the current particle is one of the three quality
			// effects or empty. The old particle is closed before the name changes, and the effect
			// then plays.
			if (showEffect) {
				// 只有当前特效为空，或者原始的紫橙红三个特效才动态切换，预防图标绑定了其它特效的情况出现
				if (mDymicEffect.ParticleName == Setting.RedEffectName
					|| mDymicEffect.ParticleName == Setting.OrangeEffectName
					|| mDymicEffect.ParticleName == Setting.PurpleEffectName
					|| mDymicEffect.ParticleName == string.Empty) {

					if (showRedEffect) {
						if (mDymicEffect.ParticleName != Setting.RedEffectName) {
							mDymicEffect.OnClose();
						}
						mDymicEffect.ParticleName = Setting.RedEffectName;
					} else if (showOrangeEffect) {
						if (mDymicEffect.ParticleName != Setting.OrangeEffectName) {
							mDymicEffect.OnClose();
						}
						mDymicEffect.ParticleName = Setting.OrangeEffectName;
					} else if (shoPurpleEffect) {
						if (mDymicEffect.ParticleName != Setting.PurpleEffectName) {
							mDymicEffect.OnClose();
						}
						mDymicEffect.ParticleName = Setting.PurpleEffectName;
					}
				}
				mDymicEffect.OnPlay(-1);
			}
		}

		// Gems reuse the enchant label to show their gem level.
		if (itemSheet != null)
		{
			if(itemSheet.m_ItemType == Common.TItemType.Gem)
			{
				enchantLv	= itemSheet.gemLevel;
			}
		}
		//===================
		FlushName( strItemName, tItemClass );
		FlushIcon(atlasName, iconName, role, sex);
		PlushClassEx(tItemClass);
		FlushEquiped(isEquiped);
		FlushLabQuantity( isShowQuantity );
		FlushLevel( itemSheet );
		FlushPolishLv(enchantLv);
		FlushMagicWeaponLv();
		FlushNew(isNew);
        FlushUp(mUpState, bIsProduce);
        FlushBind( isShowBind );
		FlushOwn(isOwn);
		
		FlushExpireTimeActive(isExpire);

		// Count display by type: enSheetItemEx1 shows its single count, enInvItemNum and
		// enSheetItemEx2 show total/need, and pets use the pet format. The rest show the quantity
		// found above.
		switch( mType )
		{
		case TUIItemType.enSheetItemEx1:
			FlushQuantity(mTotalCount);
			break;
		case TUIItemType.enInvItemNum:
		case TUIItemType.enSheetItemEx2:
			FlushQuantity(mTotalCount, mNeedCount);
			break;
		case TUIItemType.enSheetItemNum:
			FlushQuantity(iQuantity);
			break;
		case TUIItemType.enPet:
			FlushPetQuantity(mTotalCount);
			break;
		default:
			FlushQuantity(iQuantity);
			break;
		}
	}

	public void SetGrey( bool grey )
	{
		if( mSprIcon == null )
		{
			return;
		}

		mSprIcon.SetGrey( grey );
	}
#endregion

    /// <summary>
    /// Returns the up-hint for the item at tInvLoc, whose slot is equiptGameSlot. Non-equipment
    /// items and other inventories return 0.
    /// </summary>
    private int SetUpState(INVENTORY.TInvLocation tInvLoc)
    {
        int showUpState = 0; //0为默认状态不提示， -1为降低提示， 1为提高提示

        // 合法性检查
        if (tInvLoc == null)
        {
            return 0;
        }

        // 首先根据提供的 InvSlot, InvType 获得对应的物品属性
        GameItemSlot equiptGameSlot = PlayerInvManager.Instance.GetItem(tInvLoc);
        if (equiptGameSlot == null)
        {
            //Tip: "该位置尚没有物品"
            return 0;
        }

        // slot中的物品属性可能是旧的, 需要重新获得一次新的信息刷新
        T3Sheets.ItemSheet equiptItemSheet = equiptGameSlot.GetSheet();
        if (equiptItemSheet == null)
        {
            //Tip: "该装备尚没有属性 sheet"
            return 0;
        }

        // 背包内的物品 
        GameItemSlot bagSlot = null;
        // For equipment in the bag, bagSlot holds the items now worn at the sheet's equip
        // locations. If any worn item scores lower than this bag item, the result is 1. For
        // example bag 500 against worn 450 gives 1, while no occupied location gives 0.
        if (tInvLoc.InvType == INVENTORY.TInventory.enBag
            && Common.ItemTypeSupport.IsEquipment(equiptItemSheet.m_ItemType))
        {
            // -1: 降低提示， 1: 提升提示， 0: 默认状态不提示
            // 在包中搜寻同位置代替的物品
            // 如果没找到，表示该物品是 新的 装备
            System.Collections.Generic.List<INVENTORY.TInvLocation> alternateLoc = new System.Collections.Generic.List<INVENTORY.TInvLocation>();

            System.Collections.Generic.List<INVENTORY.TInvLocation> slotLocList = equiptItemSheet.GetEquipLocation();
            if (slotLocList != null
                && slotLocList.Count > 0)
            {
                for (int nEquipIdx = 0; nEquipIdx < slotLocList.Count; ++nEquipIdx)
                {
                    GameItemSlot tmpSlot = PlayerInvManager.Instance.GetItem(slotLocList[nEquipIdx]);
                    if (tmpSlot == null
                        || tmpSlot.Empty())
                    {
                        continue;
                    }

                    alternateLoc.Add(slotLocList[nEquipIdx]);
                }
            }
            else
            {
                // 替代物品信息异常，不显示
                return 1;
            }

            // 在包中查找替代物品，如果战力增加，给予 “提高提示”，如果战力相同，不给提示
            // 隐患：客户端 GetBattleScore 时会混用 一键转职中的已选装备 中的装备， 也会混用 EquipExterior 图标库中装备， 这些装备也是需要照顾到的，导致一些逻辑的不确定性出现
            for (int nSearchIdx = 0; nSearchIdx < alternateLoc.Count; ++nSearchIdx)
            {
                if (alternateLoc[nSearchIdx] == null)
                {
                    continue;
                }

                bagSlot = PlayerInvManager.Instance.GetItem(alternateLoc[nSearchIdx]);
                if (bagSlot == null)
                {
                    continue;
                }

                if (bagSlot.GetBattleScore() > equiptGameSlot.GetBattleScore())
                {
                    // 和背包一样标准
                    showUpState = 0;
                }
                else if (bagSlot.GetBattleScore() == equiptGameSlot.GetBattleScore())
                {
                    // 个一样不提示空白
                    showUpState = 0;
                }
                else
                {
                    // 候补装备的战力低于当前装备，给一个升级提示
                    return 1;
                }

            }
        }/// 已装备的物品
        else if (tInvLoc.InvType == INVENTORY.TInventory.enEquipment)
        {
            // For a worn item, bag equipment is taken from the sorted Evaluate list. Items the
            // player cannot use and items of a different type are skipped. The first remaining
            // item with a higher score returns -1; for example worn 450 against bag 500 gives -1.
            PlayerInvManager.CItemFilterParam param = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.Evaluate);
            // 列出背包内的所有该部位的装备，并按照 GameItem的BattleScore 排序
            System.Collections.Generic.List<INVENTORY.TInvLocation> bagEquiptList = PlayerInvManager.Instance.GetSortedList(param, TItemAssemble.enBag);
            if (bagEquiptList == null)
            {
                return 0;
            }

            for (int bagIndex = 0; bagIndex < bagEquiptList.Count; ++bagIndex)
            {
                if (bagEquiptList[bagIndex] == null)
                {
                    continue;
                }

                bagSlot = PlayerInvManager.Instance.GetItem(bagEquiptList[bagIndex]);
                if (bagSlot == null)
                {
                    continue;
                }

                T3Sheets.ItemSheet tmpBagItemSheet = bagSlot.GetSheet();
                if (tmpBagItemSheet == null)
                {
                    continue;
                }

                bool isred = GetRedState(tmpBagItemSheet);
                if (isred)
                {
                    continue;
                }

                if (tmpBagItemSheet.m_ItemType != equiptItemSheet.m_ItemType)
                {
                    continue;
                }

                if (bagSlot.GetBattleScore() > equiptGameSlot.GetBattleScore())
                {
                    return -1;
                }
                else if (bagSlot.GetBattleScore() == equiptGameSlot.GetBattleScore())
                {
                    // 和背包一样标准
                    showUpState = 0;
                }
                else
                {
                    showUpState = 0;
                }
            }
        }

        return showUpState;
    }

    /// <summary>
    /// Index the owning list assigns through SetUIIndex; this class only stores it.
    /// </summary>
    public int GetUIIndex
    {
        get { return mUIIndex; }
    }

    public void SetUIIndex(int nIndex)
    {
        this.mUIIndex = nIndex;
    }


    public void SetButtonState(bool state)
    {
        if (null != mBtn)
        {
            // Turning the collider off stops the button from receiving input, while the widget
            // still shows.
            mBtn.collider.enabled = state;
        }
    }


    public void SetCheckSprite(bool state)
    {
        if (null != mChSpr)
        {
            NGUITools.SetActiveSelf(mChSpr.gameObject, state);
        }
        
    }

	public bool IsExpired()
	{
		// Reflects the last Flush or FlushExpireTimeActive, not the current time.
		return m_IsExpired;
	}
	

	// 取得item的大小
	public UnityEngine.Vector2 GetSize()
	{
		// Size is taken from the background sprite; a prefab without one reports zero.
		if( mSprBKG == null )
		{
			return Vector2.zero;
		}
		return mSprBKG.localSize;
	}
}
