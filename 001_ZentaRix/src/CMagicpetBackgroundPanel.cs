/*
 * Drives the pet panel, which has four pages (info, grow, skill and gift) over a list of pets.
 * Awake finds the UI children by fixed paths and wires their click handlers. OnShow sends a pet
 * info request, may pick the starting page from its parameter, subscribes to client events and
 * builds the list. A GEMagicPetItem event delivers the selected pet into mCurMagicPet and
 * refreshes whichever page mCurOp names; tab clicks set mCurOp and refresh too. Refreshes cache
 * cost amounts that the action buttons read to decide on a QuickBuy before each request, and
 * OnClose resets that state and unsubscribes.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 宠物信息界面
/// </summary>
public class CMagicpetBackgroundPanel : GameUIPanelBase
{

    /// <summary>
    /// 打开的页面
    /// </summary>
    private enum MagicOpType
    {
        /// <summary>
        /// The numeric values matter: OnShow casts a parsed integer straight to this enum, so "0"
        /// opens info, "1" grow, "2" skill and "3" gift. Any other value falls into the default
        /// branches, which show the info page.
        /// </summary>
        enMagicInfo = 0,
        enMagicGrow,
        enMagicSkill,
        enMagicGift,
        enMagicUnKown
    }
    /// <summary>
    /// 宠物列表显示
    /// </summary>
    UIListView mMagicList;
    /// <summary>
    /// 宠物页面基础对象
    /// </summary>
    GameObject mBaseObj;
    /// <summary>
    /// 宠物基础节点
    /// </summary>
    GameObject mMagicInfoObj;
    #region 界面P1页面的UI控件
    /// <summary>
    /// Filled by FlushMagicPetAvatarShow from the pet sheet and the current pet; mWarning is driven
    /// by FlushMagicInfo.
    /// </summary>
    UILabel mMagicName;//名称
	UILabel mMagicPower;//战斗力
    UILabel mWarning;//警告
    UILabel mMagicType;//类型
    UISlicedSprite mAvatarSprite;//宠物形象
    /// <summary>
    /// Count of child lookups for aptitude bars, grow bars, info skill items and skill slots, so
    /// children are looked up as "Bar0" to "Bar4", "it0" to "it4" and "s0" to "s4".
    /// </summary>
    private const int MAXBAR = 5;
    /// <summary>
    /// One entry per "P0/BarN" under shengji, added even when the slider is missing, so entry i
    /// always lines up with pro_list[i] in FlushMagicInfo.
    /// </summary>
    List<MagicBar> mMagicAptArray = new List<MagicBar>();//资质
    /// <summary>
    /// Number of star sprites looked up; FlushMagicGrow also treats star_level equal to this value
    /// as the full-star state.
    /// </summary>
    private const int MAXSTAR = 8;
    /// <summary>
    /// Holds only the star sprites that were found, so a missing child shifts the later stars down
    /// one index.
    /// </summary>
    List<UISprite> mStarSprite = new List<UISprite>();//星星等级
    UISlider mMagicLevelBr;
    UILabel mMagicLevelLbl;
    UILabel mMagicLevelTitle;
    /// <summary>
    /// Cost item on the info page: it shows the activation item while the pet is locked and the
    /// level-up cost item once it is unlocked.
    /// </summary>
    UIGameItemEx2 mMagicItem;
    UIButton mUpLevelBtn;
    UIButton mCallBackBtn;
    UIButton mFightBtn;
    UIButton mRestBtn;
    /// <summary>
    /// Read-only skill icons on the info page; SetUIIndex gives each icon its position, which
    /// OnClickSkill uses to look up the slot.
    /// </summary>
    List<UIGameItemEx2> mSkillItem = new List<UIGameItemEx2>();
    #endregion
    /// <summary>
    /// 培养页面节点
    /// </summary>
    GameObject mMagicGrowObj;
    #region 培养页面UI控件
    /// <summary>
    /// Grow bars; each bar's parent object is also an ExUITab whose data is the bar index and
    /// selects mCurProSlot.
    /// </summary>
    List<MagicBar> mMagicGrowArray = new List<MagicBar>();//成长属性
    UISlider mMagicChipBr;
    UILabel mMagicChipLbl;
    UIGameItemEx2 mMagicChipItem;
    /// <summary>
    /// Created together with the panel; FlushMagicInfo(event) sets its icon from the pet sheet.
    /// OnRemove clears it and sets it to null, so later users check for null.
    /// </summary>
    UIIconBaseEx mAwardIcon = new UIIconBaseEx();
    #endregion
    /// <summary>
    /// 技能页面节点
    /// </summary>
    GameObject mMagicSkillObj;
    /// <summary>
    /// Two subpanels of the skill page, equip (P2) and level-up (P1), switched by Tab1 and Tab0.
    /// </summary>
    GameObject mSkillEquipObj;
    GameObject mSkillLevelObj;
    #region 技能页面UI控件
    /// <summary>
    /// Skill slot widgets on the skill page: a click selects the slot, and a press also shows the
    /// skill tip.
    /// </summary>
    List<UIGameItemEx2> mSkillOpItem = new List<UIGameItemEx2>();
    UILabel mCurSkillLevel;
    UILabel mNextSkillLevel;
    /// <summary>
    /// Three title/number label pairs each for the current-level and next-level properties of the
    /// selected slot; their sliders stay unset.
    /// </summary>
    List<MagicBar> mCurSkillApt = new List<MagicBar>();
    List<MagicBar> mNextSkillApt = new List<MagicBar>();
    UIGameItemEx2 mSkillLevelItem;
    UILabel mZhenQi;
    /// <summary>
    /// Tab1 opens the equip subpanel and Tab0 the level-up subpanel; OnClickMagicSkillTab presses
    /// skillLevelTab after a refresh.
    /// </summary>
    ExUITab skillEquipTab;
    ExUITab skillLevelTab;
    UIListView mSkillListView;
    #endregion
    /// <summary>
    /// 三个tab按钮
    /// </summary>
    ExUITab mMagicPetTab;
    ExUITab mMagicGrowTab;
    ExUITab mMagicSkillTab;

    /// <summary>
    /// 宠物天赋
    /// </summary>
    ExUITab mMagicGiftTab;
    /// <summary>
    /// tab按钮的红点标识
    /// </summary>
    GameObject mMagicPetTabRd;
    /// <summary>
    /// Red dot children of the tabs; Awake hides each one that is found.
    /// </summary>
    GameObject mMagicGrowTabRd;
    GameObject mMagicSkillTabRd;
	
	/// <summary>
	/// Gift page root, hidden in Awake and shown only by OnClickMagicGiftTab.
	/// </summary>
	GameObject mMagicGiftObj;
    GameObject mMagicGiftTabRd;
    /// <summary>
    /// 宠物天赋
    /// </summary>
    CMagicGift mMagicGift;

    #region 事件监听
    /// <summary>
    /// Tracks whether the four event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// Each section looks up children by fixed paths under Anchor. A missing Anchor, shengji,
    /// peiyang, skill, skill/P2 or skill/P1 returns early and leaves every later field unset,
    /// including the top tabs and the gift component. Every later use of these fields checks for
    /// null.
    /// </summary>
    void Awake()
    {
        GameObject anchor = ObjectCommon.GetChild(gameObject, "Anchor", false);
        if (null == anchor)
        {
            return;
        }
        // Filled by FlushMagicList with one UIMagicPetItem per pet.
        mMagicList = ObjectCommon.GetChildUIListView(anchor, "Bgwindow/listview/ListView");

        //p1 页面
        mBaseObj = ObjectCommon.GetChild(anchor, "P1", false);

        mMagicName = ObjectCommon.GetChildUILabel(anchor, "P1/name");
        if (null != mMagicName)
        {
            mMagicName.text = string.Empty;
        }
        mMagicPower = ObjectCommon.GetChildUILabel(anchor, "P1/fight");
        if (null != mMagicPower)
        {
            mMagicPower.text = string.Empty;
        }
        mMagicType = ObjectCommon.GetChildUILabel(anchor, "P1/lable");
        GameObject gb = null;
        // The avatar sprite is registered with AvatarManager under the panel name;
        // FlushMagicPetAvatarShow later has CreateMagicPetAvatar draw the pet into it.
        mAvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(anchor, "P1/Show/Renwuguadian");
		FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "magicpet_background_panel", true);
        //星级
        UISprite tempSp = null;
        for (int i = 0; i < MAXSTAR; ++i )
        {
            tempSp = ObjectCommon.GetChildUISprite(anchor, "P1/Star/bg" + i);
            if (null == tempSp)
            {
                continue;
            }
            if (null == mStarSprite)
            {
                mStarSprite = new List<UISprite>();
            }
            mStarSprite.Add(tempSp);
        }

        //关闭按钮
        UIButton tempBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickClose);
        }

        // shengji holds the info-page controls; without it nothing below is set up, including the
        // close-unrelated tabs.
        mMagicInfoObj = ObjectCommon.GetChild(anchor, "shengji", false);
        if (null == mMagicInfoObj)
        {
            return;
        }
        tempBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "b_t");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickInfoHelp);
        }

        //p1
        UISlider tempSlider = null;
        UILabel tempLabel = null;
        for (int i = 0; i < MAXBAR; ++i)
        {
            MagicBar mbar = new MagicBar();
            // Looks up slider "P0/BarN" with its "Title" and "Label" children; the labels are read
            // only when the slider exists.
            mbar.mAptitude = ObjectCommon.GetChildUISlider(mMagicInfoObj, "P0/Bar" + i);
            mbar.mAptitudeTitle = null;
            mbar.mAptitudeNum = null;
            if (null != mbar.mAptitude)
            {
                mbar.mAptitudeTitle = ObjectCommon.GetChildUILabel(mbar.mAptitude.gameObject, "Title");
                mbar.mAptitudeNum = ObjectCommon.GetChildUILabel(mbar.mAptitude.gameObject, "Label");
            }
            if (null == mMagicAptArray)
            {
                mMagicAptArray = new List<MagicBar>();
            }
            mMagicAptArray.Add(mbar);
        }

        // The warning stays hidden until FlushMagicInfo finds levelup_score_limit above
        // battle_score.
        mWarning = ObjectCommon.GetChildUILabel(mMagicInfoObj, "P1/warning");
        if (null != mWarning)
        {
            mWarning.gameObject.SetActive(false);
        }

        //等级经验等
        mMagicLevelBr = ObjectCommon.GetChildUISlider(mMagicInfoObj, "P1/lvBar");
        if (null != mMagicLevelBr)
        {
            mMagicLevelLbl = ObjectCommon.GetChildUILabel(mMagicLevelBr.gameObject, "Label");
            mMagicLevelTitle = ObjectCommon.GetChildUILabel(mMagicLevelBr.gameObject, "Title");
        }
        // A fresh UIGameItemEx2 is added to the item object, and clicking it opens the item
        // tooltip through OnItemClick.
        gb = ObjectCommon.GetChild(mMagicInfoObj, "P1/item", false);
        if (null != gb)
        {
            mMagicItem = gb.AddComponent<UIGameItemEx2>();
            if (null != mMagicItem)
            {
                mMagicItem.SetOnClicked(OnItemClick);
            }
        }
        //功能按钮
        tempBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn0");
        // btn0 to btn5 map to share, battle team, level up, call back, fight and rest;
        // FlushMagicInfo toggles the visibility of btn2 to btn5.
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickShare);
        }
        tempBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn1");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickBattleTeam);
        }
        mUpLevelBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn2");
        if (null != mUpLevelBtn)
        {
            EventDelegate.Set(mUpLevelBtn.onClick, OnClickUpLevel);
        }
        mCallBackBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn3");
        if (null != mCallBackBtn)
        {
            EventDelegate.Set(mCallBackBtn.onClick, OnClickCallBack);
        }
        mFightBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn4");
        if (null != mFightBtn)
        {
            EventDelegate.Set(mFightBtn.onClick, OnClickFight);
        }
        mRestBtn = ObjectCommon.GetChildUIButton(mMagicInfoObj, "P1/btn5");
        if (null != mRestBtn)
        {
            EventDelegate.Set(mRestBtn.onClick, OnClickRest);
        }
        //技能表格
        for (int i = 0; i < MAXBAR; ++i)
        {
            // Slots missing from the prefab are skipped and not added, so mSkillItem can hold
            // fewer than MAXBAR entries.
            gb = ObjectCommon.GetChild(mMagicInfoObj, "P2/it" + i, false);
            if (null == gb)
            {
                continue;
            }
            UIGameItemEx2 tempItem = gb.AddComponent<UIGameItemEx2>();
            if (null != tempItem)
            {
                tempItem.SetOnClicked(OnClickSkill);
                tempItem.SetUIIndex(i);
            }
            if (null == mSkillItem)
            {
                mSkillItem = new List<UIGameItemEx2>();
            }
            mSkillItem.Add(tempItem);    
        }
        //培养页面
        mMagicGrowObj = ObjectCommon.GetChild(anchor, "peiyang", false);
        if (null == mMagicGrowObj)
        {
            return;
        }

        // The grow page is under peiyang; returning here leaves the grow, skill, gift and tab
        // fields unset.
        string tempStr = string.Empty;
        for (int i = 0; i < MAXBAR; ++i)
        {
            MagicBar mbar = new MagicBar();
            // With i = 2 this gives "P0/Bar2/Bar2": the slider sits inside a same-named object,
            // and that object is the tab found below. Only the first format argument is
            // referenced.
            tempStr = string.Format("P0/Bar{0}/Bar{0}", i, i);
            mbar.mAptitude = ObjectCommon.GetChildUISlider(mMagicGrowObj, tempStr);
            mbar.mAptitudeTitle = null;
            mbar.mAptitudeNum = null;
            if (null != mbar.mAptitude)
            {
                mbar.mAptitudeTitle = ObjectCommon.GetChildUILabel(mbar.mAptitude.gameObject, "Title");
                mbar.mAptitudeNum = ObjectCommon.GetChildUILabel(mbar.mAptitude.gameObject, "Label");
                // Only grow bars look up an "effect" child.
                mbar.mEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(mbar.mAptitude.gameObject, "effect");
            }
            if (null == mMagicGrowArray)
            {
                mMagicGrowArray = new List<MagicBar>();
            }
            mMagicGrowArray.Add(mbar);
            //tab
            ExUITab etab = ObjectCommon.GetChildExUITab(mMagicGrowObj, "P0/Bar"+i);
            if (null != etab)
            {
                etab.OnClickHandler = OnClickSelectProTab;
                etab.data = i;
            }
            // Bar 0's tab is stored so OnClickMagicGrowTab can press it each time the grow page
            // opens.
            if (0 == i)
            {
                firstTab = etab;
            }
        }
        // The fragment icon sprite is bound to mAwardIcon here; FlushMagicInfo(event) sets the
        // icon itself once a pet sheet is known.
        UISprite tempSpri = ObjectCommon.GetChildUISprite(mMagicGrowObj, "P1/starlvBar/fragmenticon");
        mAwardIcon.SetSprite(tempSpri);
        mMagicChipBr = ObjectCommon.GetChildUISlider(mMagicGrowObj, "P1/starlvBar");
        if (null != mMagicChipBr)
        {
            mMagicChipLbl = ObjectCommon.GetChildUILabel(mMagicChipBr.gameObject, "Label");
        }
        gb = ObjectCommon.GetChild(mMagicGrowObj, "P1/item", false);
        if (null != gb)
        {
            mMagicChipItem = gb.AddComponent<UIGameItemEx2>();
            if (null != mMagicChipItem)
            {
                mMagicChipItem.SetOnClicked(OnItemClick);
            }
        }

        //功能按钮
        tempBtn = ObjectCommon.GetChildUIButton(mMagicGrowObj, "P1/btn0");
        // btn0 requests a star-up and btn1 requests property training for the selected bar.
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickUpStar);
        }
        tempBtn = ObjectCommon.GetChildUIButton(mMagicGrowObj, "P1/btn1");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickGrow);
        }

        //技能页面
        mMagicSkillObj = ObjectCommon.GetChild(anchor, "skill", false);
        if (null == mMagicSkillObj)
        {
            return;
        }
        tempBtn = ObjectCommon.GetChildUIButton(mMagicSkillObj, "b_t");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickSkillHelp);
        }
        // The skill page tabs switch its two subpanels; missing P2 or P1 below stops Awake before
        // the slots, gift root and top tabs are set up.
        skillEquipTab = ObjectCommon.GetChildExUITab(mMagicSkillObj, "Tab1");
        if (null != skillEquipTab)
        {
            skillEquipTab.OnClickHandler = OnClickSkillEquip;
        }

        skillLevelTab = ObjectCommon.GetChildExUITab(mMagicSkillObj, "Tab0");
        if (null != skillLevelTab)
        {
            skillLevelTab.OnClickHandler = OnClickSkillLevel;
        }
        mSkillEquipObj = ObjectCommon.GetChild(mMagicSkillObj, "P2", false);
        if (null == mSkillEquipObj)
        {
            return;
        }
        mSkillLevelObj = ObjectCommon.GetChild(mMagicSkillObj, "P1", false);
        if (null == mSkillLevelObj)
        {
            return;
        }
        for (int i = 0; i < MAXBAR; ++i)
        {
            // Each slot gets both a click handler and a press handler, and SetUIIndex gives it the
            // index used for skill_slot_list lookups.
            gb = ObjectCommon.GetChild(mMagicSkillObj, "P0/s" + i, false);
            if (null == gb)
            {
                continue;
            }
            UIGameItemEx2 tempItem = gb.AddComponent<UIGameItemEx2>();
            if (null != tempItem)
            {
                tempItem.SetOnClicked(OnClickSkillSlot);
                tempItem.SetOnPressed(OnClickSkillSlotPress);
                tempItem.SetUIIndex(i);
            }
            if (null == mSkillOpItem)
            {
                mSkillOpItem = new List<UIGameItemEx2>();
            }
            mSkillOpItem.Add(tempItem);
        }
        mCurSkillLevel = ObjectCommon.GetChildUILabel(mSkillLevelObj, "DevelopAttr/DevelopAttr1/jieshu");
        // Rows are named Attr1 to Attr3 (i + 1), so three rows each hold the current and next
        // values; SetCurProData ignores prop_list entries past the row count.
        for (int i = 0; i < 3; ++i)
        {
            MagicBar mbar = new MagicBar();
            tempStr = string.Format("DevelopAttr/DevelopAttr1/Attr{0}/AttrName", i + 1);
            mbar.mAptitudeTitle = ObjectCommon.GetChildUILabel(mSkillLevelObj, tempStr);//属性名称
            tempStr = string.Format("DevelopAttr/DevelopAttr1/Attr{0}/AttrNum", i + 1);
            mbar.mAptitudeNum = ObjectCommon.GetChildUILabel(mSkillLevelObj, tempStr);//属性数字
            if (null == mCurSkillApt)
            {
                mCurSkillApt = new List<MagicBar>();
            }
            mCurSkillApt.Add(mbar);
        }
        mNextSkillLevel = ObjectCommon.GetChildUILabel(mSkillLevelObj, "DevelopAttr/DevelopAttr2/jieshu");
        for (int i = 0; i < 3; ++i)
        {
            MagicBar mbar = new MagicBar();
            tempStr = string.Format("DevelopAttr/DevelopAttr2/Attr{0}/AttrName", i + 1);
            mbar.mAptitudeTitle = ObjectCommon.GetChildUILabel(mSkillLevelObj, tempStr);//属性名称
            tempStr = string.Format("DevelopAttr/DevelopAttr2/Attr{0}/AttrNum", i + 1);
            mbar.mAptitudeNum = ObjectCommon.GetChildUILabel(mSkillLevelObj, tempStr);//属性数字
            if (null == mNextSkillApt)
            {
                mNextSkillApt = new List<MagicBar>();
            }
            mNextSkillApt.Add(mbar);
        }
        // Shows the item cost of upgrading the selected slot; clicking it opens the item tooltip.
        gb = ObjectCommon.GetChild(mSkillLevelObj, "item", false);
        if (null != gb)
        {
            mSkillLevelItem = gb.AddComponent<UIGameItemEx2>();
            if (null != mSkillLevelItem)
            {
                mSkillLevelItem.SetOnClicked(OnItemClick);
            }
        }
        // Receives the money cost of the slot upgrade in SetCurProData and turns red when the
        // player has less.
        mZhenQi = ObjectCommon.GetChildUILabel(mSkillLevelObj, "zhenqi/l1");

        //功能按钮
        tempBtn = ObjectCommon.GetChildUIButton(mSkillLevelObj, "btn0");
        if (null != tempBtn)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickGridUp);
        }
        // Equip list, rebuilt with one UIMagicSkillItem per entry from GetAllSkillList.
        mSkillListView = ObjectCommon.GetChildUIListView(mSkillEquipObj, "listview/ListView");
       
        mMagicGiftObj = ObjectCommon.GetChild(anchor, "tianfu", false);
        if (null != mMagicGiftObj)
        {
            mMagicGiftObj.SetActive(false);
        }
        
        //三个tab
        mMagicPetTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab0");
        // Top tabs Tab0 to Tab3 live under rAnchor, outside Anchor, and map to info, grow, skill
        // and gift.
        if (null != mMagicPetTab)
        {
            mMagicPetTab.OnClickHandler = OnClickMagicPetTab;
            mMagicPetTabRd = ObjectCommon.GetChild(mMagicPetTab.gameObject, "dot", false);
            if (null != mMagicPetTabRd)
            {
                mMagicPetTabRd.SetActive(false);
            }
        }
        mMagicGrowTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab1");
        if (null != mMagicGrowTab)
        {
            mMagicGrowTab.OnClickHandler = OnClickMagicGrowTab;
            // Grow, skill and gift share this open check, so they cannot be opened while no pet is
            // selected or the pet is locked.
            mMagicGrowTab.OnGetFuncOpenHandler = OnGetMagicUnlockTabOpenHandler;
            mMagicGrowTabRd = ObjectCommon.GetChild(mMagicGrowTab.gameObject, "dot", false);
            if (null != mMagicGrowTabRd)
            {
                mMagicGrowTabRd.SetActive(false);
            }
        }
        mMagicSkillTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab2");
        if (null != mMagicSkillTab)
        {
            mMagicSkillTab.OnClickHandler = OnClickMagicSkillTab;
            mMagicSkillTab.OnGetFuncOpenHandler = OnGetMagicUnlockTabOpenHandler;
            mMagicSkillTabRd = ObjectCommon.GetChild(mMagicSkillTab.gameObject, "dot", false);
            if (null != mMagicSkillTabRd)
            {
                mMagicSkillTabRd.SetActive(false);
            }
        }

        // Reached only when every earlier required node exists; otherwise mMagicGift stays null
        // and FlushMagicGift does nothing.
        mMagicGift = ObjectCommon.AddChildComponent<CMagicGift>(gameObject, "Anchor/tianfu");
        
        mMagicGiftTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab3");
	  	
	  	if (mMagicGiftTab != null) {
            mMagicGiftTab.OnClickHandler = OnClickMagicGiftTab;
            mMagicGiftTab.OnGetFuncOpenHandler = OnGetMagicUnlockTabOpenHandler;
            mMagicGiftTabRd = ObjectCommon.GetChild(mMagicGiftTab.gameObject, "dot", false);
            if (null != mMagicGiftTabRd)
            {
                mMagicGiftTabRd.SetActive(false);
            }
        }
        //用户信息按钮
        GameObject go = ObjectCommon.GetChild(gameObject, "trAnchor", false);
        // The balance panel component is added to trAnchor only when not already present.
        if (go != null)
        {
            CUserBalancePanel ubp = go.GetComponent<CUserBalancePanel>();
            if (ubp == null)
            {
                ubp = go.AddComponent<CUserBalancePanel>();
            }
        }
    }
    #endregion
    #region 界面函数
    /// <summary>
    /// 当前选中的技能槽
    /// </summary>
    public static int mCurGridSlot = 0; 
    /// <summary>
    /// 页面打开
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        //请求数据
        T3MsgHandle.MsgPet.SendMagicPetInfoRequest();
        // showParam is expected to be a List<string>. Its first string is parsed and cast to
        // MagicOpType, so ["2"] makes mCurOp enMagicSkill. A non-numeric string or any other
        // parameter type keeps the current mCurOp, and FlushMagicInfo(event) presses the matching
        // tab once a pet arrives.
        if (null != showParam)
        {
            List<string> strs = showParam as List<string>;
            if (null != strs && strs.Count > 0)
            {
                int openType = 0;
                bool flag = int.TryParse(strs[0], out openType);
                if (flag)
                {
                    mCurOp = (MagicOpType)openType;
                }
            }
        }
        // Listeners are registered before the first list build; FlushMagicList never reads its
        // event argument, so null is passed.
        SetEventListen(true);
        //刷新界面
        FlushMagicList(null);
    }
    /// <summary>
    ///页面关闭
    /// </summary>
    public override void OnRemove()
    {
        // Drops references to UI objects and clears the widget lists so the panel holds nothing
        // after removal. mNextOp is reset to enMagicInfo, not its initial enMagicUnKown, so after
        // this reset a pet shown on the info page does not re-press the tab.
        mMagicList = null;
        mBaseObj = null;
        mMagicType = null;
        //info
        mMagicInfoObj = null;
        mMagicName = null;
        mMagicPower = null;
        mWarning = null;
        mAvatarSprite = null;

        mMagicLevelBr = null;
        mMagicLevelTitle = null;
        mMagicLevelLbl = null;

        if (null != mMagicAptArray)
        {
            // Calls Clear on each MagicBar; the entries stay in the list.
            for (int i = 0; i < MAXBAR; ++i)
            {
                if (null == mMagicAptArray[i])
                {
                    continue;
                }
                mMagicAptArray[i].Clear();
            }
        }

        if (null != mStarSprite)
        {
            mStarSprite.Clear();
        }
        if (null != mMagicItem)
        {
            mMagicItem.Clear();
            mMagicItem = null;
        }
        mUpLevelBtn = null;
        mCallBackBtn = null;
        mFightBtn = null;
        mRestBtn = null;
        if (null != mSkillItem)
        {
            // Skill widgets are cleared and then set to null in place, so the list keeps its
            // length with null entries.
            for (int i = 0; i < mSkillItem.Count; ++i)
            {
                if (null == mSkillItem[i])
                {
                    continue;
                }
                mSkillItem[i].Clear();
                mSkillItem[i] = null;
            }
        }
        //grow
        mMagicGrowObj = null;
        mMagicChipBr = null;
        mMagicChipLbl = null;

        if (null != mMagicChipItem)
        {
            mMagicChipItem.Clear();
            mMagicChipItem = null;
        }

        if (null != mMagicGrowArray)
        {
            for (int i = 0; i < mMagicGrowArray.Count; ++i)
            {
                if (null == mMagicGrowArray[i])
                {
                    continue;
                }
                // Grow bars are cleared but not removed from the list.
                mMagicGrowArray[i].Clear();
            }
        }
        //skill
        mMagicSkillObj = null;
        mSkillEquipObj = null;
        mSkillLevelObj = null;
        skillEquipTab = null;
        skillLevelTab = null;
        if (null != mSkillOpItem)
        {
            for (int i = 0; i < mSkillOpItem.Count; ++i)
            {
                if (null == mSkillOpItem[i])
                {
                    continue;
                }
                mSkillOpItem[i].Clear();
                mSkillOpItem[i] = null;
            }
        }
        mCurSkillLevel = null;
        mNextSkillLevel = null;
        mZhenQi = null;
        mSkillListView = null;
        mMagicPetTabRd = null;
        mMagicGrowTabRd = null;
        mMagicSkillTabRd = null;

        if (null != mCurSkillApt)
        {
            for (int i = 0; i < mCurSkillApt.Count; ++i)
            {
                if (null == mCurSkillApt[i])
                {
                    continue;
                }
                mCurSkillApt[i].Clear();
            }
        }
        if (null != mNextSkillApt)
        {
            for (int i = 0; i < mNextSkillApt.Count; ++i)
            {
                if (null == mNextSkillApt[i])
                {
                    continue;
                }
                mNextSkillApt[i].Clear();
            }
        }
        if (null != mSkillLevelItem)
        {
            mSkillLevelItem.Clear();
            mSkillLevelItem = null;
        }
        //tab
        mMagicPetTab = null;
        mMagicGrowTab = null;
        mMagicSkillTab = null;

        // Forgetting the current pet and sheet makes the click handlers that need them return
        // early until a new GEMagicPetItem arrives.
        mCurMagicPet = null;
        mEveListen = false;
        mCurOp = MagicOpType.enMagicInfo;
        mNextOp = MagicOpType.enMagicInfo;
        firstTab = null;
        magicPetSheet = null;
        if (null != mAwardIcon)
        {
            mAwardIcon.Clear();
            mAwardIcon = null;
        }
    }

    /// <summary>
    /// 页面关闭
    /// </summary>
    public override void OnClose()
    {
        // Resets the per-visit state: the battle score baseline (so no score prompt appears until
        // a pet has been shown again), the selected slots, the cached cost amounts and the
        // quick-buy item name.
        mPreBattleScole = 0;
        mCurGridSlot = 0;
        mCurProSlot = 0;
        mLevelUpNeed = 0;
        mLevelUpToal = 0;
        mGrowUpNeed = 0;
        mGrowUpToal = 0;
        mSkillSlotNeed = 0;
        mSkillSlotToal = 0;
		mSkillSlotSheetName = string.Empty;
        // 缓存清空
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet = null;
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsUnLockMagicPet = false;

        // Unsubscribes before the avatar manager clears the pet and character models and the gift
        // effect.
        SetEventListen(false);
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().ClearMagicPet();
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().ClearCharacter();
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().ClearMaigcPetGiftEffect();
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mIsCreateAtMagicPetUI = false;
    }
    /// <summary>
    /// 监听事件
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        // Returning on an unchanged state keeps the handlers from being added or removed twice.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            // List changes rebuild the list, a pet item event refreshes the selected pet, an
            // info-list event redraws the existing rows, and item additions recount the shown cost
            // items.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetList, FlushMagicList);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetItem, FlushMagicInfo);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetInfoList, FlushMagicInfoList);
            //增加道具监听事件
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, RefreshExpItemAdd);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetList, FlushMagicList);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetItem, FlushMagicInfo);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetInfoList, FlushMagicInfoList);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, RefreshExpItemAdd);
            mEveListen = false;
        }
    }
    /// <summary>
    /// 强化材料道具增加事件
    /// </summary>
	private void RefreshExpItemAdd(ClientEvent eve)
	{
		// Recounts the bag for the cost item of the current page when an item is added. Info uses
		// the activation item while locked and the level-up item after unlock. Grow uses the
		// training item, and skill uses the first non-money cost of the selected slot. The gift
		// page is not refreshed.
		if(null == mCurMagicPet)
		{
            return;
		}
        switch (mCurOp)
        {
            case MagicOpType.enMagicInfo:
                {
                    if (!mCurMagicPet.is_unlock)
                    {
                        // A money activation cost is skipped because a bag count does not apply to
                        // it; FlushMagicInfo shows it with the two-argument SetSheet.
                        if (null != magicPetSheet && null != mMagicItem && !FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().IsMoneySheet(magicPetSheet.mActiveItem))
                        {
                            T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(magicPetSheet.mActiveItem);
                            int activeNum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
                            mMagicItem.SetSheet(itemSheet, activeNum, magicPetSheet.mActiveItemNum);
                        }
                        break;
                    }
                    T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mCurMagicPet.levelup_cost_item);
                    if (null != mMagicItem)
                    {
                        int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
                        mMagicItem.SetSheet(tempSheet, num, mCurMagicPet.levelup_cost_num);
                        // The need and held amounts are cached so OnClickUpLevel can decide
                        // whether to quick-buy first.
                        mLevelUpNeed = mCurMagicPet.levelup_cost_num;
                        mLevelUpToal = num;
                    }
                }
                break;
            case MagicOpType.enMagicGrow:
                {
                    T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mCurMagicPet.pro_cost_item);
                    int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
                    if (null != mMagicChipItem)
                    {
                        mMagicChipItem.SetSheet(tempSheet, num, mCurMagicPet.pro_cost_num);
                        // Cached for the QuickBuy check in OnClickGrow.
                        mGrowUpNeed = mCurMagicPet.pro_cost_num;
                        mGrowUpToal = num;
                    }
                }
                break;
            case MagicOpType.enMagicSkill:
                {
                    // mCurGridSlot is static, so the slot index is shared by every instance and
                    // kept until OnClose.
                    ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(mCurGridSlot);
                    if (null != slot && null != slot.cost_list)
                    {
                        for (int i = 0; i < slot.cost_list.Count; ++i)
                        {
                            if (null == slot.cost_list[i])
                            {
                                continue;
                            }
                            //优先显示非金币材料需学习
                            bool flag = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().IsMoneySheet(slot.cost_list[i].CostItem);
                            if (!flag)
                            {
                                T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(slot.cost_list[i].CostItem);
                                if (null != mSkillLevelItem)
                                {
                                    int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
                                    mSkillLevelItem.SetSheet(tempSheet, num, slot.cost_list[i].CostNum);
                                    mSkillSlotNeed = slot.cost_list[i].CostNum;
                                    mSkillSlotToal = num;
                                    mSkillSlotSheetName = slot.cost_list[i].CostItem;
                                }
                                // Only the first non-money cost is shown; returning ends the loop
                                // and the method.
                                return;
                            }
                        }
                    }
                }
                break;
        }
	}
	private void OnClickSkill(UIGameItemEx2 obj){
		// A tip is shown only when the slot has a skill config. While the pet is locked every such
		// slot shows its tip; once it is unlocked, only slots with is_unlock above 0 do.
		if(null == obj || null == mCurMagicPet)
		{
            return;
		}
        ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(obj.GetUIIndex);

        //技能tip

		if(null != slot){
			BattleModule.SkillCfgData tempsheet = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(slot.skill_id,slot.slot_level);
			if(null == tempsheet){
				return;
			}
            if (!mCurMagicPet.is_unlock)
            {
                FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(slot);
                return;
            }
			if(slot.is_unlock > 0)
			{
                FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(slot);
			}
		}
	}

    /// <summary>
    /// 列表消息
    /// </summary>
    private void FlushMagicList(ClientEvent eve)
    {
        // Sorts the manager's list before counting so each UIMagicPetItem row at index i shows the
        // pet at that sorted position. The list is rebuilt, and the first row is selected: six
        // pets give six rows with row 0 selected.
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().SortList();
        List<ZentaRix.PBMagicPetItem> list = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicAllList();
        if (null == list)
        {
            return;
        }
        if (null == mMagicList)
        {
            return;
        }
        mMagicList.Clear();
        mMagicList.AddItem<UIMagicPetItem>(list.Count);
        mMagicList.SetSelectByIndex(0);
    }
    /// <summary>
    /// Selected pet, set only from the GEMagicPetItem event; every page refresh and button handler
    /// reads it.
    /// </summary>
    private ZentaRix.PBMagicPetItem mCurMagicPet = null;
    /// <summary>
    /// Sheet looked up from the pet's sheet_name; every request button sends its mMagicPetID and
    /// returns early when it is null.
    /// </summary>
    private T3Sheets.MagicPetSheet magicPetSheet = null;
    /// <summary>
    /// 宠物详细信息
    /// </summary>
    private void FlushMagicInfo(ClientEvent eve)
    {
        // The pet arrives as parameter 0 of the event; an event without parameters or with a null
        // pet is ignored and keeps the previous pet.
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        eve.GetParameter<ZentaRix.PBMagicPetItem>(ref mCurMagicPet, 0);
        if (null == mCurMagicPet)
        {
            return;
        }
		
        // bFlag is true only when the incoming pet has the same id as the manager's cached pet.
        // The score prompt below therefore fires on updates to the pet already shown, not when
        // switching pets.
        bool bFlag = false;
        //是否同一个宠物，同一个宠物，不要刷新为info页面
        if (null != FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet &&
            null != mCurMagicPet && FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet.id == mCurMagicPet.id)
        {
            bFlag = true;
        }
        //解锁宠物，要刷新为info页面
        if (FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsUnLockMagicPet)
        {
            // The unlock flag cancels the prompt and is consumed here, so it affects one update
            // only.
            bFlag = false;
            FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsUnLockMagicPet = false;
        }
        //缓存
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet = mCurMagicPet;
		
        // The manager gets the sheet even when it is null; a missing sheet then stops the refresh.
        magicPetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(mCurMagicPet.sheet_name);
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().curMagicPetSheet = magicPetSheet;
        if (null == magicPetSheet)
        {
            return;
        }
        if (null != mAwardIcon)
        {
            mAwardIcon.SetIcon(magicPetSheet.GetAtlas(), magicPetSheet.GetSprite(), DefaultIconType.DIT_Item);
        }
        //是否已解锁
        if (!mCurMagicPet.is_unlock)
        {
            // A locked pet forces the info page: the tab is pressed and mCurOp reset, and the
            // method returns before any page refresh, score check or mNextOp update.
            if (null != mMagicPetTab)
            {
                mMagicPetTab.pressed = true;
            }
            mCurOp = MagicOpType.enMagicInfo;
            return;
        }
        // Each page refresh first redraws the avatar, name, score and stars, except the gift page,
        // which calls only FlushMagicGift.
        switch (mCurOp)
        {
            case MagicOpType.enMagicInfo:
                FlushMagicPetAvatarShow();
                FlushMagicInfo();
                break;
            case MagicOpType.enMagicGrow:
                FlushMagicPetAvatarShow();
                FlushMagicGrow();
                break;
            case MagicOpType.enMagicSkill:
                FlushMagicPetAvatarShow();
                FlushMagicSkill();
                break;
            case MagicOpType.enMagicGift:
                FlushMagicGift();
                break;
            default:
                FlushMagicPetAvatarShow();
                FlushMagicInfo();
                break;
        }
        //战斗力变化提示
        if (mPreBattleScole > 0 && bFlag)
        {
            // Requires an earlier baseline above 0. With 1200 before and 1350 now, offValue is 150
            // and a prompt with 150 plays a sound. With 1100 now, offValue is -100 and a
            // float-text event carries "-100" appended to the score string.
            int offValue = mCurMagicPet.battle_score - mPreBattleScole;
            if (offValue > 0)
            {
                string tempStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPet_battle_up");
                FenteDex.Singleton<MessagePromptMgr>.GetInstance().AddMessagePrompt(string.Format(tempStr, offValue), "PetBattleScoreAdd", null, FenteDex.Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.UI_Quest_TaskOk), EmMessagePopType.EmDonotAffectOthers);
            }
            else if (offValue < 0)
            {
                //战斗力降低
                string tempEnumStr = "DecreaseAttribute";
                string tempStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPet_equip_score") + (offValue).ToString();
                ClientEvent scoreEve = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFloatText);
                if (scoreEve != null)
                {
                    // The float-text parameters are added in order: index byte 0, the text, then
                    // the "DecreaseAttribute" type name.
                    byte index = 0;
                    scoreEve.AddParameter(index);
                    scoreEve.AddParameter(tempStr);
                    scoreEve.AddParameter(tempEnumStr);//数值减少
                }
            }
        }
        // The baseline always takes the new score, whether or not a prompt was shown.
        mPreBattleScole = mCurMagicPet.battle_score;

        //标签选择
        if (mNextOp == mCurOp)
        {
            return;
        }
        // Tab handlers set mCurOp and mNextOp together, so this press only runs when mCurOp
        // changed elsewhere. For example, OnShow with "1" and mNextOp still enMagicUnKown presses
        // the grow tab once, then mNextOp becomes grow.
        switch (mCurOp)
        {
            case MagicOpType.enMagicInfo:
                if (null != mMagicPetTab)
                {
                    mMagicPetTab.pressed = true;
                }
                break;
            case MagicOpType.enMagicGrow:
                if (null != mMagicGrowTab)
                {
                    mMagicGrowTab.pressed = true;
                }
                break;
            case MagicOpType.enMagicSkill:
                if (null != mMagicSkillTab)
                {
                    mMagicSkillTab.pressed = true;
                }
                break;
            case MagicOpType.enMagicGift:
                if (null != mMagicGiftTab)
                {
                    mMagicGiftTab.pressed = true;
                }
                break;
            default:
                if (null != mMagicPetTab)
                {
                    mMagicPetTab.pressed = true;
                }
                break;
        }
        mNextOp = mCurOp;
    }
    /// <summary>
    /// 列表数据更改
    /// </summary>
    private void FlushMagicInfoList(ClientEvent eve)
    {
        if (null == mMagicList)
        {
            return;
        }
        // Redraws the existing rows without rebuilding the list or changing the selection.
        mMagicList.ChangeAllItem();
    }
    
    #region 宠物信息页面数据操作
    /// <summary>
    /// 刷新Info页面
    /// </summary>
    private void FlushMagicInfo()
    {
        // The page refresh that takes no parameters; it draws the avatar first and needs both the
        // pet and the bar list.
        FlushMagicPetAvatarShow();

        if (null == mCurMagicPet || null == mMagicAptArray)
        {
            return;
        }
        //按钮
        if (!mCurMagicPet.is_unlock)
        {
            //召回
            if (null != mCallBackBtn)
            {
                // A locked pet shows call back and fight and hides level up and rest.
                mCallBackBtn.gameObject.SetActive(true);
            }
            //升级
            if (null != mUpLevelBtn)
            {
                mUpLevelBtn.gameObject.SetActive(false);
            }
            //参战
            if (null != mFightBtn)
            {
                mFightBtn.gameObject.SetActive(true);
            }
            //休息
            if (null != mRestBtn)
            {
                mRestBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            if (null != mCallBackBtn)
            {
                mCallBackBtn.gameObject.SetActive(false);
            }
            if (null != mUpLevelBtn)
            {
                mUpLevelBtn.gameObject.SetActive(true);
            }
            // An unlocked pet shows level up; fight or rest is shown depending on whether the pet
            // is the manager's battle pet.
            if (mCurMagicPet.id == FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetBattleMagicPetId())
            {
                if (null != mFightBtn)
                {
                    mFightBtn.gameObject.SetActive(false);
                }
                if (null != mRestBtn)
                {
                    mRestBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (null != mFightBtn)
                {
                    mFightBtn.gameObject.SetActive(true);
                }
                if (null != mRestBtn)
                {
                    mRestBtn.gameObject.SetActive(false);
                }
            }
        }

        //加载资质条
        for (int i = 0; i < mMagicAptArray.Count; ++i)
        {
            // Bar i shows pro_list[i]; a missing entry leaves the bar with its previous content.
            if (null == mMagicAptArray[i])
            {
                continue;
            }
            ZentaRix.PBMagicPetProItem item = GetMagicPetProByIndex(i);
            if (null == item)
            {
                continue;
            }
            if (null != mMagicAptArray[i].mAptitudeTitle)
            {
                mMagicAptArray[i].mAptitudeTitle.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)item.func_type, 0);
            }
            if (null != mMagicAptArray[i].mAptitudeNum)
            {
                mMagicAptArray[i].mAptitudeNum.text = string.Format("{0}/{1}", item.value.ToString(), item.max.ToString());
            }
            if (null != mMagicAptArray[i].mAptitude)
            {
                // A zero max shows an empty bar here; a value of 30 with a max of 120 gives 0.25.
                if (0 == item.max)
                {
                    mMagicAptArray[i].mAptitude.value = 0;
                }
                else
                {
                    float tempFl = (float)item.value / (float)item.max;
                    mMagicAptArray[i].mAptitude.value = tempFl;
                }
            }
        }

        //刷新经验条
        if (null != mMagicLevelLbl)
        {
            // The label shows cur_exp/max_exp; the bar below is their ratio, or 0 when max_exp is
            // 0.
            mMagicLevelLbl.text = string.Format("{0}/{1}", mCurMagicPet.cur_exp, mCurMagicPet.max_exp);
        }
        if (null != mMagicLevelTitle)
        {
            mMagicLevelTitle.text = string.Format("{0}:{1}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("Level"), mCurMagicPet.cur_level.ToString());
        }
        if (null != mMagicLevelBr)
        {
            if (0 == mCurMagicPet.max_exp)
            {
                mMagicLevelBr.value = 0;
            }
            else
            {
                float tempFl = (float)mCurMagicPet.cur_exp / (float)mCurMagicPet.max_exp;
                mMagicLevelBr.value = tempFl;
            }
        }

        //刷新解锁条件
        if (!mCurMagicPet.is_unlock)
        {
            // While locked the cost item is the activation item; a money activation cost shows
            // only the required amount, without a bag count.
            if (null == magicPetSheet)
            {
                return;
            }
            T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(magicPetSheet.mActiveItem);
            bool flag = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().IsMoneySheet(magicPetSheet.mActiveItem);
            if (flag)
            {
                if (null != mMagicItem)
                {
                    mMagicItem.SetSheet(itemSheet, magicPetSheet.mActiveItemNum);
                }
            }
            else
            {
                if (null != mMagicItem)
                {
                    int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
                    mMagicItem.SetSheet(itemSheet, num, magicPetSheet.mActiveItemNum);
                }
            }
        }
        else
        {
            //刷新升级条件
            T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mCurMagicPet.levelup_cost_item);
            // Level-up cost item with the bag count; need and held amounts are cached for
            // OnClickUpLevel.
            if (null != mMagicItem)
            {
                int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
                mMagicItem.SetSheet(tempSheet, num, mCurMagicPet.levelup_cost_num);
                mLevelUpNeed = mCurMagicPet.levelup_cost_num;
                mLevelUpToal = num;
            }
        }

        //刷新技能栏
        if (null == mCurMagicPet.skill_slot_list)
        {
            // Without a slot list the method returns here, so the score-limit warning below is not
            // updated either.
            return;
        }
        for (int i = 0; i < mSkillItem.Count; ++i)
        {
            if (null == mSkillItem[i])
            {
                continue;
            }
            // Each widget is cleared before filling, so positions past skill_slot_list stay empty.
            mSkillItem[i].Clear();
            ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(i);
            if (null == slot)
            {
                continue;
            }
            BattleModule.SkillCfgData skillcfg = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(slot.skill_id, slot.slot_level);
            // For a locked pet every slot shows its skill with a lock state. For an unlocked pet
            // only unlocked slots show a skill. An unlocked slot with no skill config shows the
            // add flag.
            if (!mCurMagicPet.is_unlock)
            {
                mSkillItem[i].SetSkill(skillcfg, Common.EPetSkillType.e_PetSkill_Self);
                if (slot.is_unlock > 0)
                {
                    mSkillItem[i].SetLock(false);
                    if (null == skillcfg)
                    {
                        mSkillItem[i].SetAddFlag(true);
                    }
                    else
                    {
                        mSkillItem[i].SetAddFlag(false);
                    }
                }
                else
                {
                    mSkillItem[i].SetLock(true);
                    mSkillItem[i].SetAddFlag(false);
                }
            }
            else
            {
                if (slot.is_unlock > 0)
                {
                    mSkillItem[i].SetSkill(skillcfg, Common.EPetSkillType.e_PetSkill_Self);
                    mSkillItem[i].SetLock(false);
                    if (null == skillcfg)
                    {
                        mSkillItem[i].SetAddFlag(true);
                    }
                    else
                    {
                        mSkillItem[i].SetAddFlag(false);
                    }
                }
                else
                {
                    mSkillItem[i].SetLock(true);
                    mSkillItem[i].SetAddFlag(false);
                }
            }
        }

        //等级限制
        if (mCurMagicPet.levelup_score_limit > mCurMagicPet.battle_score)
        {
            // Shows a warning with the required score when levelup_score_limit is above
            // battle_score, and hides it otherwise.
            if (null != mWarning)
            {
                mWarning.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("LevelupScoreLimit"), mCurMagicPet.levelup_score_limit.ToString());
                mWarning.gameObject.SetActive(true);
            }
        }
        else
        {
            if (null != mWarning)
            {
                mWarning.gameObject.SetActive(false);
            }
        }
    }
    #endregion
    #region 培养页面数据操作
    /// <summary>
    /// 刷新成长页面
    /// </summary>
    private void FlushMagicGrow()
    {
        // Grow page refresh: bars show each property's value against its max, followed by the
        // training cost and star-up fragments.
        FlushMagicPetAvatarShow();
        if (null == mCurMagicPet || null == mMagicGrowArray)
        {
            return;
        }
        //加载培养条
        for (int i = 0; i < mMagicGrowArray.Count; ++i)
        {
            if (null == mMagicGrowArray[i])
            {
                continue;
            }
            ZentaRix.PBMagicPetProItem item = GetMagicPetProByIndex(i);
            if (null == item)
            {
                continue;
            }
            if (null != mMagicGrowArray[i].mAptitudeTitle)
            {
                mMagicGrowArray[i].mAptitudeTitle.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)item.func_type, 0);
            }
            if (null != mMagicGrowArray[i].mAptitudeNum)
            {
                mMagicGrowArray[i].mAptitudeNum.text = string.Format("{0}/{1}", item.value.ToString(), item.max.ToString());
            }
            if (null != mMagicGrowArray[i].mAptitude)
            {
                // Unlike the info page, a zero max shows a full bar here.
                if (0 == item.max)
                {
                    mMagicGrowArray[i].mAptitude.value = 1.0f;
                }
                else
                {
                    float tempFl = (float)item.value / (float)item.max;
                    mMagicGrowArray[i].mAptitude.value = tempFl;
                }
            }
        }

        //刷新培养条件
        T3Sheets.ItemSheet tempIconSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mCurMagicPet.pro_cost_item);
        // The bag count and required amount are cached for OnClickGrow's QuickBuy check.
        int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempIconSheet, TItemAssemble.enBag);
        if (null != mMagicChipItem)
        {
            mMagicChipItem.SetSheet(tempIconSheet, num, mCurMagicPet.pro_cost_num);
            mGrowUpNeed = mCurMagicPet.pro_cost_num;
            mGrowUpToal = num;
        }
        //刷新升星碎片
        if (mCurMagicPet.star_level == MAXSTAR)
        {
            //满星
            if (null != mMagicChipLbl)
            {
                // star_level equal to MAXSTAR (8) shows the full-star text and a full bar.
                mMagicChipLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetAllStar");
            }
            if (null != mMagicChipBr)
            {
                mMagicChipBr.value = 1;
            }
        }
        else
        {
            // Otherwise the bar is fragments held over fragments needed: 15 of 20 gives 0.75, and
            // a zero cost gives 0. Holding more than needed gives a value above 1 that is passed
            // on.
            T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mCurMagicPet.starup_cost_item);
            int tempNum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
            if (null != mMagicChipLbl)
            {
                mMagicChipLbl.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetStarUp"), tempNum.ToString(), mCurMagicPet.starup_cost_num.ToString());
            }
            if (null != mMagicChipBr)
            {
                if (0 == mCurMagicPet.starup_cost_num)
                {
                    mMagicChipBr.value = 0;
                }
                else
                {
                    float tempFl = (float)tempNum / (float)mCurMagicPet.starup_cost_num;
                    mMagicChipBr.value = tempFl;
                }
            }
        }
    }
    #endregion
    #region 技能页面数据操作
    /// <summary>
    /// data
    /// </summary>
    private MagicOpType mCurOp = MagicOpType.enMagicInfo;
    /// <summary>
    /// Tracks the page whose tab was last pressed. It starts as enMagicUnKown, so the first pet
    /// update always presses the tab for mCurOp.
    /// </summary>
    private MagicOpType mNextOp = MagicOpType.enMagicUnKown;
    /// <summary>
    /// Item name of the selected slot's item cost, passed to QuickBuy by OnClickGridUp and emptied
    /// in OnClose.
    /// </summary>
    private string mSkillSlotSheetName = string.Empty;
    /// <summary>
    /// 刷新技能页面
    /// </summary>
    private void FlushMagicSkill()
    {
        // Clears every slot widget, then fills them from skill_slot_list. The slot at mCurGridSlot
        // is highlighted and its attributes and costs are shown. Finally the equip list is
        // rebuilt.
        if (null != mSkillOpItem)
        {
            for (int i = 0; i < mSkillOpItem.Count; ++i)
            {
                if (null == mSkillOpItem[i])
                {
                    continue;
                }
                mSkillOpItem[i].Clear();
            }
        }
        if (null == mCurMagicPet)
        {
            return;
        }
        //刷新技能栏
        for (int i = 0; i < mSkillOpItem.Count; ++i)
        {
            if (null == mSkillOpItem[i])
            {
                continue;
            }
            ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(i);
            if (null == slot)
            {
                continue;
            }
            // Unlocked slots show the skill and its level; locked slots show the star level that
            // unlocks them.
            if (slot.is_unlock > 0)
            {
                BattleModule.SkillCfgData skillcfg = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(slot.skill_id, slot.slot_level);
                mSkillOpItem[i].SetSkill(skillcfg, Common.EPetSkillType.e_PetSkill_Self);
                mSkillOpItem[i].SetLock(false);
                mSkillOpItem[i].SetSkillLevel(slot.slot_level);
                if (null == skillcfg)
                {
                    mSkillOpItem[i].SetAddFlag(true);
                }
                else
                {
                    mSkillOpItem[i].SetAddFlag(false);
                }
            }
            else
            {
                mSkillOpItem[i].SetLock(true);
                mSkillOpItem[i].SetSkillLockLevel(slot.unlock_star);
                mSkillOpItem[i].SetAddFlag(false);
            }

            // mCurGridSlot is static and kept across pets. If the new pet's slot at that index is
            // locked, the attribute rows are cleared. If the slot does not exist, nothing is
            // selected and the rows keep their old text.
            if (i == mCurGridSlot)
            {
                //设置选择
                if (null != mSkillOpItem)
                {
                    for (int j = 0; j < mSkillOpItem.Count; ++j)
                    {
                        if (null == mSkillOpItem[i])
                        {
                            continue;
                        }
                        if (i == j)
                        {
                            mSkillOpItem[j].SetSkillSelect(true);
                        }
                        else
                        {
                            mSkillOpItem[j].SetSkillSelect(false);
                        }
                    }
                }
                mCurGridSlot = i;

                //据选中栏刷新数据
                if (slot.is_unlock > 0)
                {
                    //刷新当前与培养数值
                    SetCurProData(slot);
                }
                else
                {
                    ClearProData();
                }
            }
        }

        //刷新技能列表
        if (null == mCurMagicPet.skill_list)
        {
            // The equip list is rebuilt only when the pet has a skill_list, and its count comes
            // from the manager's GetAllSkillList.
            return;
        }
        if (null == mSkillListView)
        {
            return;
        }
        mSkillListView.Clear();

        List<ZentaRix.PBMagicPetSkillItem> list = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetAllSkillList(mCurMagicPet);
        if (null != list)
        {
            mSkillListView.AddItem<UIMagicSkillItem>(list.Count);
        }
    }
    /// <summary>
    /// 当前技能等级数值
    /// </summary>
    private void SetCurProData(ZentaRix.PBMagicPetSkillSlot slot)
    {
        // Writes the current and next level with the "BuildLv" format, then each property's value
        // and next value into the three label rows. A money cost goes to mZhenQi and an item cost
        // to mSkillLevelItem. If several costs of one kind exist, the last one stays shown and
        // cached.
        if (null == slot || null == mCurSkillApt)
        {
            return;
        }
        if (null != mCurSkillLevel)
        {
            mCurSkillLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), slot.slot_level.ToString());
        }
        if (null != mNextSkillLevel)
        {
            mNextSkillLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), slot.next_level.ToString());
        }
        if (null != slot.prop_list)
        {
            for (int i = 0; i < slot.prop_list.Count; ++i)
            {
                if (null == slot.prop_list[i])
                {
                    continue;
                }
                // The index checks drop any prop_list entries beyond the available label rows.
                if (i < mCurSkillApt.Count && null != mCurSkillApt[i])
                {
                    if (null != mCurSkillApt[i].mAptitudeTitle)
                    {
                        mCurSkillApt[i].mAptitudeTitle.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)slot.prop_list[i].func_type, 0);
                    }
                    if (null != mCurSkillApt[i].mAptitudeNum)
                    {
                        mCurSkillApt[i].mAptitudeNum.text = slot.prop_list[i].value.ToString();
                    }
                }
                if (i < mNextSkillApt.Count && null != mNextSkillApt[i])
                {
                    if (null != mNextSkillApt[i].mAptitudeTitle)
                    {
                        mNextSkillApt[i].mAptitudeTitle.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)slot.prop_list[i].func_type, 0);
                    }
                    if (null != mNextSkillApt[i].mAptitudeNum)
                    {
                        mNextSkillApt[i].mAptitudeNum.text = slot.prop_list[i].nextvalue.ToString();
                    }
                }
            }
        }
        if (null != slot.cost_list)
        {
            for (int i = 0; i < slot.cost_list.Count; ++i)
            {
                if (null == slot.cost_list[i])
                {
                    continue;
                }
                bool flag = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().IsMoneySheet(slot.cost_list[i].CostItem);
                if (flag)
                {
                    if (null != mZhenQi)
                    {
                        mZhenQi.text = slot.cost_list[i].CostNum.ToString();
						// The label turns red when money held is below the cost; for example, a
						// need of 500 with 300 held shows red.
						int num = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyNumBySheet(slot.cost_list[i].CostItem);
						if(num < slot.cost_list[i].CostNum)
						{
							mZhenQi.color = Color.red;
						}
						else
						{
							mZhenQi.color = PkgSetting.MainText;
						}
                    }
                }
                else
                {
                    T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(slot.cost_list[i].CostItem);
                    if (null != mSkillLevelItem)
                    {
                        int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tempSheet, TItemAssemble.enBag);
                        mSkillLevelItem.SetSheet(tempSheet, num, slot.cost_list[i].CostNum);
                        mSkillSlotNeed = slot.cost_list[i].CostNum;
                        mSkillSlotToal = num;
                        mSkillSlotSheetName = slot.cost_list[i].CostItem;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Empties the level labels and the property rows. The money label, the cost item and the
    /// cached cost amounts keep their values.
    /// </summary>
    private void ClearProData()
    {
        if (null != mCurSkillLevel)
        {
            mCurSkillLevel.text = string.Empty;
        }
        if (null != mNextSkillLevel)
        {
            mNextSkillLevel.text = string.Empty;
        }
        if (null != mCurSkillApt)
        {
            for (int i = 0; i < mCurSkillApt.Count; ++i)
            {
                if (null == mCurSkillApt[i])
                {
                    continue;
                }
                mCurSkillApt[i].ClearData();
            }
        }
        if (null != mNextSkillApt)
        {
            for (int i = 0; i < mNextSkillApt.Count; ++i)
            {
                if (null == mNextSkillApt[i])
                {
                    continue;
                }
                mNextSkillApt[i].ClearData();
            }
        }
    }
    #endregion
    /// <summary>
    /// 宠物形象
    /// </summary>
    private void FlushMagicPetAvatarShow()
    {
        // Needs both the pet and its sheet. Stars below star_level get "xing1" and the rest
        // "xing2"; star_level 3 marks sprites 0 to 2 with "xing1" and 3 to 7 with "xing2".
        if (null == mCurMagicPet || null == magicPetSheet)
        {
            return;
        }
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().CreateMagicPetAvatar(mAvatarSprite, magicPetSheet);
        if (null != mMagicName)
        {
            mMagicName.text = magicPetSheet.GetName();
        }
        if (null != mMagicPower)
        {
            mMagicPower.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), mCurMagicPet.battle_score.ToString());
        }
        if (null != mMagicType)
        {
            mMagicType.text = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicTypeStr(magicPetSheet.mMagicType);
        }
        //刷新星级
        if (null == mStarSprite)
        {
            return;
        }
        for (int i = 0; i < mStarSprite.Count; ++i)
        {
            if (null == mStarSprite[i])
            {
                continue;
            }
            if (i < mCurMagicPet.star_level)
            {
                mStarSprite[i].spriteName = "xing1";
            }
            else
            {
                mStarSprite[i].spriteName = "xing2";
            }
        }
    }
    #region ui响应
    private void OnClickClose()
    {
        // Closes by the panel name also used for the avatar registration and the help window.
        GameUIManager.instance.CloseWindowToRollback("magicpet_background_panel");
    }
    private void OnClickInfoHelp()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("magicpet_background_panel", 0);
    }
    private void OnClickSkillHelp()
    {

    }
    /// <summary>
    /// Shared by the info, grow and skill-level cost items; it shows the tooltip of whatever sheet
    /// the item currently holds.
    /// </summary>
    private void OnItemClick(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }
        T3Sheets.ItemSheet tempSheet = obj.GetSheet();
        if (null != tempSheet)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(tempSheet, ShowTipsType.STT_ItemSheet);
        }
    }
    /// <summary>
    /// A slot with is_unlock 0 shows a message and keeps the previous selection. Otherwise the
    /// static mCurGridSlot is set, only this widget is highlighted, and the attribute rows are
    /// refreshed.
    /// </summary>
    private void OnClickSkillSlot(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }
        ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(obj.GetUIIndex);
        if (null == slot)
        {
            return;
        }
        if (0 == slot.is_unlock)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MAGICPET_SKILL_SLOT_UNLOCK");
            return;
        }
        mCurGridSlot = obj.GetUIIndex;
        //设置选择
        if (null != mSkillOpItem)
        {
            for (int j = 0; j < mSkillOpItem.Count; ++j)
            {
                if (null == mSkillOpItem[j])
                {
                    continue;
                }
                if (j == obj.GetUIIndex)
                {
                    mSkillOpItem[j].SetSkillSelect(true);
                }
                else
                {
                    mSkillOpItem[j].SetSkillSelect(false);
                }
            }
        }
        //据选中栏刷新数据
        if (slot.is_unlock > 0)
        {
            //刷新当前与培养数值
            SetCurProData(slot);
        }
        else
        {
            ClearProData();
        }
    }
    /// <summary>
    /// 长按
    /// </summary>
	private void OnClickSkillSlotPress(UIGameItemEx2 obj,bool pressed){
        // On press the slot is first selected, which may show the locked message, and the skill
        // tip opens if the slot is unlocked and has a config. On release "tips_panel" is closed.
        if (null == obj)
        {
            return;
        }
        if (pressed)
        {
            OnClickSkillSlot(obj);
            ZentaRix.PBMagicPetSkillSlot slot = GetMagicPetSkillSlotByIndex(obj.GetUIIndex);

            //技能tip

            if (null != slot)
            {
                BattleModule.SkillCfgData tempsheet = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(slot.skill_id, slot.slot_level);
                if (null == tempsheet)
                {
                    return;
                }
                if (slot.is_unlock > 0)
                {
                    FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(slot);
                }
            }
        }
        else
        {
            GameUIManager.instance.CloseWindowToRollback("tips_panel");
        }
	}
    #region 分享，分红
    private void OnClickShare()
    {
        
    }
    private void OnClickBattleTeam()
    {
        // Requests the team slot data and then opens the array panel.
        T3MsgHandle.MsgPet.SendMagicPetTeamSlotRequest();
        GameUIManager.instance.ShowWindow("magicpet_array_panel", true);
    }
    /// <summary>
    /// 升级魔宠
    /// </summary>
    void OnClickUpLevel()
    {   
        // If the cached need exceeds the bag count, the level-up item is quick-bought first. The
        // upgrade request is still sent afterwards: with a need of 10 and 4 held, both calls
        // happen.
        if (mLevelUpNeed > mLevelUpToal && null != mCurMagicPet)
        {
            FenteDex.Singleton<SuperTradeManager>.GetInstance().QuickBuy(mCurMagicPet.levelup_cost_item);
        }
        if (null == magicPetSheet)
        {
            return;
        }

        T3MsgHandle.MsgPet.SendMagicPetUpgradeRequest(magicPetSheet.mMagicPetID);
    }
    /// <summary>
    /// 召回
    /// </summary>
    void OnClickCallBack()
    {
        // The button is visible only while the pet is locked, per FlushMagicInfo; it sends the
        // activate request for the sheet's pet id.
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetActiveRequest(magicPetSheet.mMagicPetID);
    }
    /// <summary>
    /// 参战
    /// </summary>
    void OnClickFight()
    {
        // Shown only for an unlocked pet that is not the battle pet; the server reply arrives
        // through the pet events.
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetBattleRequest(magicPetSheet.mMagicPetID);
    }
    /// <summary>
    /// 休息
    /// </summary>
    void OnClickRest()
    {
        // Shown only when the pet is the manager's battle pet.
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetRestRequest(magicPetSheet.mMagicPetID);
    }

    #endregion
    #region 进阶
    void OnClickUpStar()
    {
        // No local cost check; the request is sent whenever a sheet is known.
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetStarUpRequest(magicPetSheet.mMagicPetID);
    }
    void OnClickGrow()
    {
        // Quick-buys the training item when short, then trains the bar chosen through mCurProSlot,
        // mapped to a slot id by GetProSlotID.
        if (mGrowUpNeed > mGrowUpToal && null != mCurMagicPet)
        {
            FenteDex.Singleton<SuperTradeManager>.GetInstance().QuickBuy(mCurMagicPet.pro_cost_item);
        }
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetProTrainRequest(magicPetSheet.mMagicPetID, magicPetSheet.GetProSlotID(mCurProSlot));   
    }
    #endregion
    #region 技能
    /// <summary>
    /// 选择技能
    /// </summary>
    private void OnClickSkillEquip(ExUIWidget sender)
    {
        // Shows the equip subpanel and rebuilds its list in the same way as the end of
        // FlushMagicSkill.
        if (null != mSkillEquipObj)
        {
            mSkillEquipObj.SetActive(true);
        }
        if (null != mSkillLevelObj)
        {
            mSkillLevelObj.SetActive(false);
        }

        //刷新技能列表
        if (null == mCurMagicPet || null == mCurMagicPet.skill_list)
        {
            // The equip list is left unchanged when there is no pet or skill_list.
            return;
        }
        if (null == mSkillListView)
        {
            return;
        }
        mSkillListView.Clear();

        List<ZentaRix.PBMagicPetSkillItem> list = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetAllSkillList(mCurMagicPet);
        if (null != list)
        {
            mSkillListView.AddItem<UIMagicSkillItem>(list.Count);
        }
    }
    /// <summary>
    /// 提升技能等级
    /// </summary>
    private void OnClickSkillLevel(ExUIWidget sender)
    {
        // Only switches the visible subpanel; the level data was already filled by FlushMagicSkill
        // or a slot click.
        if (null != mSkillEquipObj)
        {
            mSkillEquipObj.SetActive(false);
        }
        if (null != mSkillLevelObj)
        {
            mSkillLevelObj.SetActive(true);
        }
    }
    void OnClickGridUp()
    {
        // Uses the item name cached by SetCurProData or RefreshExpItemAdd, then requests training
        // of the static mCurGridSlot.
        if (mSkillSlotNeed > mSkillSlotToal)
        {
            FenteDex.Singleton<SuperTradeManager>.GetInstance().QuickBuy(mSkillSlotSheetName);
        }
        if (null == magicPetSheet)
        {
            return;
        }
        T3MsgHandle.MsgPet.SendMagicPetSkillSlotTrainRequest(magicPetSheet.mMagicPetID, mCurGridSlot);
    }
    #endregion
    #region tab切换
    //宠物tab页面
    bool OnGetMagicUnlockTabOpenHandler()
    {
        // Returning false keeps the tab from opening and shows the "MagicPetUnlock" message.
        if (null == mCurMagicPet || !mCurMagicPet.is_unlock)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MagicPetUnlock");
            return false;
        }
        return true;
    }
    void OnClickMagicPetTab(ExUIWidget sender)
    {
        // Each tab handler sets mCurOp and mNextOp to the same page, hides the other page roots,
        // shows its own and refreshes it. mBaseObj (name, avatar and stars) is visible only on the
        // info and grow pages.
        mCurOp = MagicOpType.enMagicInfo;
        mNextOp = MagicOpType.enMagicInfo;
        if (null != mMagicGrowObj)
        {
            mMagicGrowObj.SetActive(false);
        }
        if (null != mMagicSkillObj)
        {
            mMagicSkillObj.SetActive(false);
        }
        if (null != mMagicGiftObj)
        {
            mMagicGiftObj.SetActive(false);
        }
        if (null != mMagicInfoObj)
        {
            mMagicInfoObj.SetActive(true);
        }
        if (null != mBaseObj)
        {
            mBaseObj.SetActive(true);
        }
        FlushMagicInfo();
    }
    /// <summary>
    /// Bar 0's grow tab, set in Awake and pressed by OnClickMagicGrowTab.
    /// </summary>
    ExUITab firstTab;
    //培养页面
    void OnClickMagicGrowTab(ExUIWidget sender)
    {
        mCurOp = MagicOpType.enMagicGrow;
        mNextOp = MagicOpType.enMagicGrow;
        if (null != mMagicInfoObj)
        {
            mMagicInfoObj.SetActive(false);
        }
        if (null != mMagicSkillObj)
        {
            mMagicSkillObj.SetActive(false);
        }
        if (null != mMagicGiftObj)
        {
            mMagicGiftObj.SetActive(false);
        }
        if (null != mMagicGrowObj)
        {
            mMagicGrowObj.SetActive(true);
        }
        if (null != mBaseObj)
        {
            mBaseObj.SetActive(true);
        }
        // Entering the grow page presses the first property bar's tab.
        if (null != firstTab)
        {
            firstTab.pressed = true;
        }
        FlushMagicGrow();
    }
    //技能页面
    void OnClickMagicSkillTab(ExUIWidget sender)
    {
        mCurOp = MagicOpType.enMagicSkill;
        mNextOp = MagicOpType.enMagicSkill;
        if (null != mMagicInfoObj)
        {
            mMagicInfoObj.SetActive(false);
        }
        if (null != mMagicGrowObj)
        {
            mMagicGrowObj.SetActive(false);
        }
        
        if (null != mBaseObj)
        {
            mBaseObj.SetActive(false);
        }

        if (null != mMagicGiftObj)
        {
            mMagicGiftObj.SetActive(false);
        }
        if (null != mMagicSkillObj)
        {
            mMagicSkillObj.SetActive(true);
        }
        // The page is refreshed first, then the level-up subpanel tab is pressed.
        FlushMagicSkill();

        if (null != skillLevelTab)
        {
            skillLevelTab.pressed = true;
        }
    }

	/// <summary>
	/// Hides the base, info, grow and skill roots and shows only the gift root before its component
	/// is initialised.
	/// </summary>
	void OnClickMagicGiftTab(ExUIWidget sender) {
        mCurOp = MagicOpType.enMagicGift;
        mNextOp = MagicOpType.enMagicGift;
        if (null != mMagicInfoObj)
        {
            mMagicInfoObj.SetActive(false);
        }
        if (null != mMagicGrowObj)
        {
            mMagicGrowObj.SetActive(false);
        }
        if (null != mBaseObj)
        {
            mBaseObj.SetActive(false);
        }
		if (null != mMagicGiftObj)
        {
            mMagicGiftObj.SetActive(true);
        }

        if (null != mMagicSkillObj)
        {
            mMagicSkillObj.SetActive(false);
        }

		FlushMagicGift();
	}

    #endregion
    /// <summary>
    /// 选择培养项
    /// </summary>
    private int mCurProSlot = 0;
    /// <summary>
    /// The sender's data is the bar index stored in Awake (0 to 4); a null sender keeps the current
    /// slot.
    /// </summary>
    private void OnClickSelectProTab(ExUIWidget sender)
    {
        if (null == sender)
        {
            return;
        }
        mCurProSlot = sender.data;
    }
    #endregion
    /// <summary>
    /// Init runs on every gift-page refresh and does nothing when the component was never added.
    /// </summary>
    private void FlushMagicGift()
    {
        if (mMagicGift != null)
        {
            mMagicGift.Init();
        }
    }
    #region 功能
    /// <summary>
    /// Score of the last shown pet; 0 after OnClose suppresses the change prompt.
    /// </summary>
    private int mPreBattleScole = 0;//改变之前的战斗力，用于战斗力提示
    /// <summary>
    /// Cost amounts cached during refreshes; each button compares need with held to decide on a
    /// QuickBuy.
    /// </summary>
    private int mLevelUpNeed = 0;//养成材料需求
    private int mLevelUpToal = 0;//养成材料总量
    private int mGrowUpNeed = 0;//培养材料需求
    private int mGrowUpToal = 0;//培养材料总量
    private int mSkillSlotNeed = 0;//技能升级需要材料
    private int mSkillSlotToal = 0;//技能升级拥有材料
    #region 数据获取
    /// <summary>
    /// 获取培养项
    /// </summary>
    private ZentaRix.PBMagicPetProItem GetMagicPetProByIndex(int index)
    {
        // Returns null for a missing pet or list, or an out-of-range index: index 4 with three
        // entries gives null, and callers skip that bar.
        if (null == mCurMagicPet || null == mCurMagicPet.pro_list)
        {
            return null;
        }
        if (index >= 0 && index < mCurMagicPet.pro_list.Count)
        {
            return mCurMagicPet.pro_list[index];
        }
        return null;
    }
    /// <summary>
    /// 根据索引获取技能槽
    /// </summary>
    private ZentaRix.PBMagicPetSkillSlot GetMagicPetSkillSlotByIndex(int index)
    {
        // Same bounds rule for skill slots; a static mCurGridSlot beyond the new pet's list
        // returns null here.
        if (null == mCurMagicPet || null == mCurMagicPet.skill_slot_list)
        {
            return null;
        }
        if (index >= 0 && index < mCurMagicPet.skill_slot_list.Count)
        {
            return mCurMagicPet.skill_slot_list[index];
        }
        return null;
    }
    #endregion
    #endregion
    #endregion
}
