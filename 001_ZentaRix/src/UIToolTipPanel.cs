/*
 * Shows a tooltip panel for items, equipment with a side-by-side comparison, ways to obtain an
 * item, skills and a role avatar. OnReflectionInit runs once to attach UIGameItemEx2 components
 * and hook the click, close and drag handlers. On each OnShow, a TipShowParam is taken from
 * CommonTipsManager and copied into the panel's fields by InitShowParam. The code then switches on
 * mShowTipsType to choose whether to refresh the tip buttons and which positioning routine to run.
 * OnClose resets the object list's scroll and clipping and releases any preview character.
 * OnRemove clears item widgets and drops the references.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

public partial class UIToolTipPanel : GameUIPanelBase
{
    private const int MAXATT = 3;
    private const int C_EQUIP_BASE_PRO_Y = 130;
    private const int C_ADD_PRO_TITLE_Y = -135;
    private const int C_ADD_PRO_START_Y = 140;
    private const int C_PRO3_START_Y = 170;

    public UIButton m_CloseBtn;

    public GameObject m_TipButtonWindow;
    public GameObject m_TipButtonList;
    public UISprite m_TipButtonBg;
    public GameObject m_TipButtonTemp;

    public GameObject m_ObjectWindow;
    public UIScrollView m_ObjectList;
    public GameObject m_ObjectItem;
    /// <summary>
    /// Created or fetched in OnReflectionInit on m_ObjectItem, with clicks routed to
    /// OnClickDefaultItemBtn; stays null when m_ObjectItem is unassigned, and OnRemove clears it
    /// before dropping it.
    /// </summary>
    private UIGameItemEx2 m_ObjectUIItem;
    public UISprite m_Objectline;
    public UILabel m_ObjectName;
    public UILabel m_ObjectType;
    public UILabel m_ObjectLevel;
    public UILabel m_ObjectSite;
    public UILabel m_ObjectSiteTitle;
    public UILabel m_ObjectSuit;
    public ExUIRichLabel m_ObjectExpirtedTime;
    public ExUIRichLabel m_ObjectDesc;
    public UILabel m_EquipRandProperty; // 附魔属性

    //装备显示
    public GameObject m_EquipWindow;
    public UILabel m_EquipVitalizeLabel;
    public UIScrollView m_EquipList;
    public GameObject m_EquipItem;
    private UIGameItemEx2 m_EquipUIItem;
    public UILabel m_EquipName;
    public UILabel m_EquipBind;
    public UILabel m_EquipScore;
    public UILabel m_EquipSite;
    public UILabel m_EquipSuit;
    public UILabel m_EquipLevel;
    public UILabel m_EquipNaiJiu;
    public UILabel m_EquipScoreCompare;
    public UISprite[] m_EquipColor;
    public ExUIRichLabel m_EquipExpirtedTime;
    public GameObject m_EquipP1;
    public UILabel m_EquipBaseProperty;
    public UISprite[] m_EquipStars;
    public GameObject m_EquipBaseProObj;
    public GameObject m_EquipP2;
    public UILabel m_EquipMainProNum;
    public GameObject m_EquipMainProObj;
    public GameObject m_EquipP3;
    public GameObject m_EquipP4;
    public ExUIRichLabel m_EquipDesc;
    public GameObject[] m_EquipRuneItem;
    /// <summary>
    /// Built in OnReflectionInit with the same length as m_EquipRuneItem, so index i maps to
    /// m_EquipRuneItem[i]. A slot stays null when its object is null. Unlike the single item
    /// widgets, no click handler is set on these.
    /// </summary>
    private UIGameItemEx2[] m_EquipRuneUIItem;

    //比较界面
    public GameObject m_CompareWindow;
    public UIScrollView m_CompareList;
    public UILabel m_CompareVitalizeLabel;
    public GameObject m_CompareItem;
    private UIGameItemEx2 m_CompareUIItem;
    public UILabel m_CompareName;
    public UILabel m_CompareBind;
    public UILabel m_CompareScore;
    public UILabel m_CompareSite;
    public UILabel m_CompareSuit;
    public UILabel m_CompareLevel;
    public UILabel m_CompareNaiJiu;
    public UISprite[] m_CompareColor;
    public ExUIRichLabel m_CompareExpirtedTime;
    public GameObject m_CompareP1;
    public UILabel m_CompareBaseProperty;
    public UISprite[] m_CompareStars;
    public GameObject m_CompareBaseProObj;
    public GameObject m_CompareP2;
    public UILabel m_CompareMainProNum;
    public GameObject m_CompareMainProObj;
    public GameObject m_CompareP3;
    public GameObject m_CompareP4;
    public ExUIRichLabel m_CompareDesc;
    public GameObject[] m_CompareRuneItem;
    /// <summary>
    /// Parallel to m_CompareRuneItem by index, in the same way as m_EquipRuneUIItem is to
    /// m_EquipRuneItem.
    /// </summary>
    private UIGameItemEx2[] m_CompareRuneUIItem;

    //获得途径
    public GameObject m_ObtainWindow;
    public UIListView m_ObtainList;

    //交易所
    public UIButton m_JiaoyiBtn;
    private T3Sheets.ItemSheet m_JiaoyiSheet;

    //技能窗口
    public GameObject m_SkillWindow;
    public UIScrollView m_SkillList;
    public UILabel m_SkillName;
    public UILabel m_SkillLevelTitle;
    public UILabel m_SkillLevel;
    public UILabel m_SkillType;
    public UILabel m_SkillMPTitle;
    public UILabel m_SkillMP;
    public UILabel m_SkillTime;
    public GameObject m_SkillItem;
    private UIGameItemEx2 m_SkillUIItem;
    public ExUIRichLabel m_SkillDesc;

    //形象窗口
    public GameObject m_AvatarWindow;
    public UISlicedSprite m_AvatarSprite;
    public UIButton[] m_RoleBtn;
    public UILabel[] m_RoleName;
    
    /// <summary>
    /// Normal and pressed sprite names copied from m_RoleBtn[0] during init; both stay empty if
    /// there is no first role button.
    /// </summary>
    string m_RoleBtnNormalSprite = string.Empty;
    string m_RoleBtnPressedSprite = string.Empty;

    List<Common.ERole> reqList;

    /// <summary>
    /// Button names taken from param.mTipButtons.mBtnList; null when the show parameter carries no
    /// button set. Several show types refresh the tip UI only when this holds at least one entry.
    /// </summary>
    string[] mTipButtons = null;
    List<INVENTORY.TInvLocation> mItemList = null;
    object mHandleParam = null;
    object mNextParam = null;
    /// <summary>
    /// Decides which branch OnShow takes; STT_None makes the panel close itself.
    /// </summary>
    ShowTipsType mShowTipsType = ShowTipsType.STT_None;
    List<TipButton> mBtnList = new List<TipButton>();
    float mBordWidth = 0;
    float mBordY = 0;
    /// <summary>
    /// Set to Time.realtimeSinceStartup at the end of each OnShow, so it measures real time
    /// regardless of Time.timeScale.
    /// </summary>
    float mShowTime = 0;

    /// <summary>
    /// Reset to NB_ROLES by every InitShowParam call, so no role choice carries over from an
    /// earlier show. m_PlayerRole and m_PlayerSex come from the parameter instead.
    /// </summary>
    Common.ERole m_CurrentRole = Common.ERole.NB_ROLES;
    Common.ERole m_PlayerRole = Common.ERole.NB_ROLES;
    Common.ESex m_PlayerSex = Common.ESex.NoSex;

    public FenteDex.VisualPropertyInfo.UnionVPA VisualPropA;
    public FenteDex.VisualPropertyInfo.UnionVPB VisualPropB;
    public FenteDex.VisualPropertyInfo.UnionVPC VisualPropC;

    List<PropertyItem> m_EquipProList = new List<PropertyItem>();
    List<PropertyItem> m_EquipAddList = new List<PropertyItem>();
    List<PropertyItem> m_EquipAttachList = new List<PropertyItem>();
    //翅膀装备相关Sheet数据属性
    List<PropertyItem> m_WingProList = new List<PropertyItem>();
    //翅膀装备需要比较的属性数据
    List<PropertyItem> m_WingCompareList = new List<PropertyItem>();
    List<PropertyItem> m_CompareProList = new List<PropertyItem>();
    List<PropertyItem> m_CompareAddList = new List<PropertyItem>();
    List<PropertyItem> m_CompareAttachList = new List<PropertyItem>();
    bool m_IsDrag = false;
    bool isHaveObtainWay;

    T3Sheets.ItemSheet m_CurrObtainSheet;
    List<INVENTORY.TInvLocation> mTempItemList;

    public UILabel m_Fumo2;
    public UILabel m_Fumo3;

    /// <summary>
    /// One-time wiring of components and callbacks. Every inspector reference is null-checked, so a
    /// prefab missing any part still initialises the rest.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_ObjectItem != null)
        {
            // Adds the component first if it is missing, so the GetComponent that follows cannot
            // return null and SetOnClicked is safe to call.
            if (m_ObjectItem.GetComponent<UIGameItemEx2>() == null)
                m_ObjectItem.AddComponent<UIGameItemEx2>();
            m_ObjectUIItem = m_ObjectItem.GetComponent<UIGameItemEx2>();
            m_ObjectUIItem.SetOnClicked(OnClickDefaultItemBtn);
        }

        if (m_EquipItem != null)
        {
            if (m_EquipItem.GetComponent<UIGameItemEx2>() == null)
                m_EquipItem.AddComponent<UIGameItemEx2>();
            m_EquipUIItem = m_EquipItem.GetComponent<UIGameItemEx2>();
            m_EquipUIItem.SetOnClicked(OnClickDefaultItemBtn);
        }

        if (m_EquipRuneItem != null)
        {
            m_EquipRuneUIItem = new UIGameItemEx2[m_EquipRuneItem.Length];
            // Null slots are skipped and leave a null entry at the same index; OnRemove's clearing
            // loop skips those entries in the same way.
            for (int i = 0;i< m_EquipRuneItem.Length;i++)
            {
                if (m_EquipRuneItem[i] == null)
                    continue;
                m_EquipRuneUIItem[i] = m_EquipRuneItem[i].GetComponent<UIGameItemEx2>();
                if (m_EquipRuneUIItem[i] == null)
                    m_EquipRuneUIItem[i] = m_EquipRuneItem[i].AddComponent<UIGameItemEx2>();
            }
        }

        if (m_CompareRuneItem != null)
        {
            m_CompareRuneUIItem = new UIGameItemEx2[m_CompareRuneItem.Length];
            for (int i = 0; i < m_CompareRuneItem.Length; i++)
            {
                if (m_CompareRuneItem[i] == null)
                    continue;
                m_CompareRuneUIItem[i] = m_CompareRuneItem[i].GetComponent<UIGameItemEx2>();
                if (m_CompareRuneUIItem[i] == null)
                    m_CompareRuneUIItem[i] = m_CompareRuneItem[i].AddComponent<UIGameItemEx2>();
            }
        }

        if (m_CompareItem != null)
        {
            if (m_CompareItem.GetComponent<UIGameItemEx2>() == null)
                m_CompareItem.AddComponent<UIGameItemEx2>();
            m_CompareUIItem = m_CompareItem.GetComponent<UIGameItemEx2>();
            m_CompareUIItem.SetOnClicked(OnClickDefaultItemBtn);
        }

        // Drag-start callbacks per scroll view. The skill list below reuses OnDragCompareStarted,
        // and the obtain list's scroll view reuses OnDragObjectStarted, so these handlers serve
        // more than one view.
        if (m_ObjectList != null)
            m_ObjectList.onDragStarted = OnDragObjectStarted;
        if (m_EquipList != null)
            m_EquipList.onDragStarted = OnDragEquipStarted;
        if (m_CompareList != null)
            m_CompareList.onDragStarted = OnDragCompareStarted;
        // Property template objects start hidden.
        if (m_EquipBaseProObj != null)
            m_EquipBaseProObj.SetActive(false);
        if (m_EquipMainProObj != null)
            m_EquipMainProObj.SetActive(false);
        if (m_CompareBaseProObj != null)
            m_CompareBaseProObj.SetActive(false);
        if (m_CompareMainProObj != null)
            m_CompareMainProObj.SetActive(false);
        if (m_TipButtonTemp != null)
            m_TipButtonTemp.SetActive(false);

        // Falls back to a lookup by hierarchy path when the inspector field was left empty; it
        // stays null if that path does not exist.
        if (m_ObjectDesc == null)
            m_ObjectDesc = ObjectCommon.GetChildExUIRichLabel(gameObject, "Anchor/Window1/list/p1/rl0");

        if (m_ObtainList != null)
        {
            // The obtain list is a UIListView, so its scroll behaviour comes from a UIScrollView
            // on the same object, and only gets a drag hook if one is present.
            UIScrollView tipScroll = m_ObtainList.GetComponent<UIScrollView>();
            if (tipScroll != null)
            {
                tipScroll.onDragStarted = OnDragObjectStarted;
            }
        }

        if (m_JiaoyiBtn != null)
            EventDelegate.Set(m_JiaoyiBtn.onClick, OnClickJiaoyiBtn);

        if (m_SkillList != null)
            m_SkillList.onDragStarted = OnDragCompareStarted;

        if (m_SkillItem != null)
        {
            if (m_SkillItem.GetComponent<UIGameItemEx2>() == null)
                m_SkillItem.AddComponent<UIGameItemEx2>();
            m_SkillUIItem = m_SkillItem.GetComponent<UIGameItemEx2>();
            m_SkillUIItem.SetOnClicked(OnClickDefaultItemBtn);
        }

        if (m_CloseBtn != null)
            EventDelegate.Set(m_CloseBtn.onClick, OnClickCloseBtn);

        if (m_AvatarSprite == null)
            m_AvatarSprite = ObjectCommon.GetChildUISlicedSprite(gameObject, "Anchor/Window6/Renwuguadian");
        // Registers the sprite with AvatarManager under the "playerAvatar" key; the final true
        // argument is passed through as given.
        if (m_AvatarSprite != null)
            Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);

        // Reads sprite names only when the array exists, has at least one element and element 0 is
        // assigned.
        if (m_RoleBtn!=null&&m_RoleBtn.Length>0&&m_RoleBtn[0]!=null)
        {
            m_RoleBtnNormalSprite = m_RoleBtn[0].normalSprite;
            m_RoleBtnPressedSprite = m_RoleBtn[0].pressedSprite;
        }

        if (m_EquipRandProperty != null)
            NGUITools.SetActiveSelf(m_EquipRandProperty.gameObject, false);
    }

    /// <summary>
    /// The showParam argument is not read. The data always comes from
    /// CommonTipsManager.FetchTipShowParam, and a null result closes the panel through the rollback
    /// path before any field changes.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        TipShowParam param = Singleton<CommonTipsManager>.GetInstance().FetchTipShowParam();
        if (param == null)
        {
            GameUIManager.instance.CloseWindowToRollback("tips_panel");
            return;
        }

        // Must run before the switch, because the switch reads mShowTipsType and mTipButtons,
        // which only InitShowParam sets from the new parameter.
        InitShowParam(param);

        switch (mShowTipsType)
        {
            case ShowTipsType.STT_None:
                GameUIManager.instance.CloseWindowToRollback("tips_panel");
                return;
            case ShowTipsType.STT_Compare:
                FlushTipUI();
                InitPosition();
                break;
            case ShowTipsType.STT_Package:
                FlushTipUI();
                InitPosition();
                break;
            case ShowTipsType.STT_ItemSheet:
                // Here FlushTipUI runs only when there are buttons. For example, with mTipButtons
                // null or of length 0, only InitPositionBySheet runs. Compare and Package flush
                // unconditionally.
                if (mTipButtons != null && mTipButtons.Length > 0)
                    FlushTipUI();
                InitPositionBySheet();
                break;
            case ShowTipsType.STT_CheckPlayer:
                if (mTipButtons != null && mTipButtons.Length > 0)
                    FlushTipUI();
                InitPositionByCheckPlayer();
                break;
            case ShowTipsType.STT_Obtain:
                if (mTipButtons != null && mTipButtons.Length > 0)
                    FlushTipUI();
                InitPositionByObtain();
                break;
            case ShowTipsType.STT_GemGrid:
                FlushTipUI();
                InitPositionByGemGrid();
                break;
            // TInvLocation, Skill, PetSkill, PetSkill2, Skill2Next and MagicSkill call no
            // FlushTipUI at all and go straight to their positioning routine.
            case ShowTipsType.STT_TInvLocation:
                InitPositionByInvLoc();
                break;
            case ShowTipsType.STT_Skill:
                InitPositionBySkill();
                break;
            case ShowTipsType.STT_PetSkill:
                InitPositionByPetSkill();
                break;
            case ShowTipsType.STT_PetSkill2:
                InitPositionByPetSkill2();
                break;
            case ShowTipsType.STT_UnFixSkill:
                FlushTipUI();
                InitPositionByUnFixSkill();
                break;
            case ShowTipsType.STT_LocationObtain:
                if (mTipButtons != null && mTipButtons.Length > 0)
                    FlushTipUI();
                InitPositionByLocationObtain();
                break;
            case ShowTipsType.STT_Skill2Next:
                InitPositionBySkill2Next();
                break;
            // MyMallItem and GuildStore share one positioning routine and differ only in where the
            // item sheet comes from: GetSheetByMyMall or GetSheetByInv.
            case ShowTipsType.STT_MyMallItem:
                FlushTipUI();
                InitPositionByMyMallItem(GetSheetByMyMall());
                break;
            case ShowTipsType.STT_GuildStore:
                FlushTipUI();
                InitPositionByMyMallItem(GetSheetByInv());
                break;
            case ShowTipsType.STT_EquipRune:
                FlushTipUI();
                InitPositionByEquipRune();
                break;
            // The three cases fall through to the same handling as Compare and Package.
            case ShowTipsType.STT_GoToBag:
            case ShowTipsType.STT_GoToWare:
            case ShowTipsType.STT_UnloadFromRep:
                FlushTipUI();
                InitPosition();
                break;
            case ShowTipsType.STT_Wardrobe:
                if (mTipButtons != null && mTipButtons.Length > 0)
                    FlushTipUI();
                InitPositionByCheckPlayerEx();
                break;
            case ShowTipsType.STT_MagicSkill:
                InitPositionByMagicSkill();
                break;
            // An unlisted type does nothing here, but still records the show time and turns
            // listening on below. Only STT_None returns early.
            default:
                break;
        }
        mShowTime = Time.realtimeSinceStartup;
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // When a preview character exists, it is cleared and GEOpenAvatar is raised through
        // ClientEventManager; without one, neither happens.
        if (Singleton<CommonTipsManager>.GetInstance().GetPlayerEntity() != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ClearCharacter();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEOpenAvatar);
        }

        UIPanel panel = null;
        if (m_ObjectList != null)
        {
            // Resets the scroll position and zeroes the panel's clipOffset, so the next tooltip
            // starts at the top of the object list and not where the last one was scrolled.
            m_ObjectList.ResetPosition();

            panel = m_ObjectList.gameObject.GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.clipOffset = Vector2.zero;
            }
        }

        SetEventListen(false);
    }

    /// <summary>
    /// Drops inspector and cached references. Each UIGameItemEx2 is cleared before its reference
    /// goes, and serialized arrays are emptied in place with Array.Clear.
    /// </summary>
    public override void OnRemove()
    {
        m_TipButtonWindow = null;
        m_TipButtonList = null;
        m_TipButtonBg = null;
        m_TipButtonTemp = null;
        m_ObjectWindow = null;
        m_ObjectList = null;
        m_ObjectItem = null;
        if (m_ObjectUIItem != null)
            m_ObjectUIItem.Clear();
        m_ObjectUIItem = null;
        m_ObjectName = null;
        m_ObjectType = null;
        m_ObjectLevel = null;
        m_ObjectExpirtedTime = null;
        m_ObjectDesc = null;
        m_ObjectSite = null;
        m_ObjectSiteTitle = null;
        m_ObjectSuit = null;

        m_EquipWindow = null;
        m_EquipList = null;
        m_EquipItem = null;
        if (m_EquipUIItem != null)
            m_EquipUIItem.Clear();
        if (m_EquipUIItem != null)
        {
            m_EquipUIItem.Clear();
            m_EquipUIItem = null;
        }

        // The rune object array is zeroed in place and kept, while the parallel widget array is
        // cleared entry by entry and then set to null.
        if (m_EquipRuneItem != null)
            System.Array.Clear(m_EquipRuneItem, 0, m_EquipRuneItem.Length);
        if (m_EquipRuneUIItem != null)
        {
            for (int i = 0; i < m_EquipRuneUIItem.Length; i++)
            {
                if (m_EquipRuneUIItem[i] == null)
                    continue;
                m_EquipRuneUIItem[i].Clear();
            }
            m_EquipRuneUIItem = null;
        }

        m_EquipRandProperty = null;
        m_EquipName = null;
        m_EquipBind = null;
        m_EquipScore = null;
        m_EquipScoreCompare = null;
        m_EquipExpirtedTime = null;
        if (m_EquipColor != null)
            System.Array.Clear(m_EquipColor, 0, m_EquipColor.Length);
        m_EquipSite = null;
        m_EquipSuit = null;
        m_EquipLevel = null;
        m_EquipP1 = null;
        m_EquipBaseProperty = null;
        if (m_EquipStars != null)
            System.Array.Clear(m_EquipStars, 0, m_EquipStars.Length);
        m_EquipBaseProObj = null;
        m_EquipP2 = null;
        m_EquipMainProNum = null;
        m_EquipMainProObj = null;
        m_EquipP3 = null;
        m_EquipP4 = null;
        m_EquipDesc = null;

        m_CompareWindow = null;
        m_CompareList = null;
        m_CompareItem = null;
        if (m_CompareUIItem != null)
        {
            m_CompareUIItem.Clear();
            m_CompareUIItem = null;
        }
        if (m_CompareRuneItem != null)
            System.Array.Clear(m_CompareRuneItem, 0, m_CompareRuneItem.Length);
        if (m_CompareRuneUIItem != null)
        {
            for (int i = 0; i < m_CompareRuneUIItem.Length; i++)
            {
                if (m_CompareRuneUIItem[i] == null)
                    continue;
                m_CompareRuneUIItem[i].Clear();
            }
            m_CompareRuneUIItem = null;
        }
        m_CompareName = null;
        m_CompareBind = null;
        m_CompareScore = null;
        m_CompareSite = null;
        m_CompareSuit = null;
        m_CompareLevel = null;
        m_CompareExpirtedTime = null;
        if (m_CompareColor != null)
            System.Array.Clear(m_CompareColor, 0, m_CompareColor.Length);
        m_CompareP1 = null;
        m_CompareBaseProperty = null;
        if (m_CompareStars != null)
            System.Array.Clear(m_CompareStars, 0, m_CompareStars.Length);
        m_CompareBaseProObj = null;
        m_CompareP2 = null;
        m_CompareMainProNum = null;
        m_CompareMainProObj = null;
        m_CompareP3 = null;
        m_CompareP4 = null;
        m_CompareDesc = null;

        m_ObtainWindow = null;
        m_ObtainList = null;

        m_JiaoyiBtn = null;
        m_JiaoyiSheet = null;

        m_SkillWindow = null;
        m_SkillList = null;
        m_SkillName = null;
        m_SkillLevel = null;
        m_SkillLevelTitle = null;
        m_SkillType = null;
        m_SkillMPTitle = null;
        m_SkillMP = null;
        m_SkillTime = null;
        m_SkillItem = null;
        if (m_SkillUIItem != null)
            m_SkillUIItem.Clear();
        m_SkillUIItem = null;
        m_SkillDesc = null;

        m_AvatarWindow = null;
        m_AvatarSprite = null;
        // Unlike the other arrays, role buttons and names are both emptied and set to null.
        if (null != m_RoleBtn)
        {
            System.Array.Clear(m_RoleBtn, 0, m_RoleBtn.Length);
            m_RoleBtn = null;
        }
        if (null != m_RoleName)
        {
            System.Array.Clear(m_RoleName, 0, m_RoleName.Length);
            m_RoleName = null;
        }
       
        m_Fumo2 = null;
        m_Fumo3 =  null;
    }

    /// <summary>
    /// Stores nothing, so a rollback to this panel gets no saved data back from it.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
    }

    bool mEveListen = false;
    /// <summary>
    /// Only tracks a flag: calls that repeat the current state return at once, and the other calls
    /// flip mEveListen. OnShow sets it true and OnClose sets it false.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            mEveListen = true;
        }
        else
        {
            mEveListen = false;
        }
    }

    /// <summary>
    /// A null parameter returns without changing anything, so the previous show's state stays in
    /// place.
    /// </summary>
    void InitShowParam(TipShowParam param)
    {
        if (param == null)
            return;
        mShowTipsType = param.m_ShowTipsType;
        mHandleParam = param.mHandleParam;
        mNextParam = param.mNextParam;
        // Only the button list is kept from the button set; a null set gives null.
        mTipButtons = param.mTipButtons == null ? null : param.mTipButtons.mBtnList;
        mItemList = param.mItemList;
        m_CurrentRole = Common.ERole.NB_ROLES;
        m_PlayerRole = param.m_PlayerRole;
        m_PlayerSex = param.m_PlayerSex;
        // Runs last, after every field from the parameter has been copied.
        AnalyzeTipButton();
    }

}
