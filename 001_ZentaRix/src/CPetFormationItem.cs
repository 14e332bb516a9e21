/*
 * Fills one pet slot of a formation panel or rank row and reacts to taps on it. Awake finds every
 * widget under the "button" child and wires its click. One of three entry points then stores the
 * slot index and formation type and fills the widgets from a player pet record, a dungeon sheet's
 * pet list or a robot pet record. Display data comes from sheets fetched through the SheetManager
 * singleton. The player and robot paths end by showing either the filled-slot widgets or the empty
 * label, while the dungeon path shows or hides the whole object. A tap sends a pet battle list
 * request with the stored index, but only for the user PvE and PvP types.
 */
using UnityEngine;
// using ZentaRix = leopard.msg.tmt;  (names no namespace and clashes with the ZentaRix namespace the file means)
using T3Sheets;
using FenteDex;
using Common;
using T3StringManager;

class CPetFormationItem : MonoBehaviour
{
    private UIButton mSelectBtn;
    private UISprite mClassSprite;
    private UISprite mBorrowSprite;
    private UISprite mHeadIcon;
    private UILabel mLevel;
    private UILabel mIsNullLab;        // 是否为空时显示的lab
    private UILabel mName;
    private UILabel mBattleScore;
    /// <summary>
    /// Created with the component and bound to the head sprite in Awake; the fill paths and SetGrey
    /// draw through it, and OnDestroy clears it before dropping it.
    /// </summary>
    private UIIconBaseEx mPetHeadIconBase = new UIIconBaseEx();

    /// <summary>
    /// Written only by Init; InitDungeon and InitRobot leave the earlier value in place and never
    /// read it.
    /// </summary>
    private ZentaRix.PBPetBattleInfoOne mPetInfo;
    private ePetFormationType mType = ePetFormationType.UnKnown;
    /// <summary>
    /// Together with the UnKnown type, -1 marks a slot that no Init has run on; UnKnown matches no
    /// case in OnSelectPetClick, so a tap then does nothing.
    /// </summary>
    private int mIndex = -1;

    private void Awake()
    {
        // Every widget is looked up under this child, so if it is missing, all widget fields stay
        // null, each later null check skips its update and the slot gets no click handler.
        this.mSelectBtn = ObjectCommon.GetChildUIButton(gameObject, "button");
        if (null != this.mSelectBtn)
        {
            EventDelegate.Set(this.mSelectBtn.onClick, OnSelectPetClick);

            this.mClassSprite = ObjectCommon.GetChildUISprite(this.mSelectBtn.gameObject, "ss1");
            this.mBorrowSprite = ObjectCommon.GetChildUISprite(this.mSelectBtn.gameObject, "borrow");
            this.mHeadIcon = ObjectCommon.GetChildUISprite(this.mSelectBtn.gameObject, "head");
            if (null != this.mHeadIcon && null != this.mPetHeadIconBase)
            {
                // The post-fill hook is set before SetSprite binds the sprite, so each refill of
                // the head sprite runs ChangeSimpleSpriteToCircle.
                this.mHeadIcon.onPostFill = ExUIRichCommon.ChangeSimpleSpriteToCircle;
                this.mPetHeadIconBase.SetSprite(this.mHeadIcon);
            }
            this.mLevel = ObjectCommon.GetChildUILabel(this.mSelectBtn.gameObject, "l2");
            this.mIsNullLab = ObjectCommon.GetChildUILabel(this.mSelectBtn.gameObject, "l1");
            this.mName = ObjectCommon.GetChildUILabel(this.mSelectBtn.gameObject, "l_name");
            if (null != this.mName)
            {
                // Name and battle score start empty, so a slot that is never filled shows no text
                // left over from the prefab.
                this.mName.text = string.Empty;
            }
            this.mBattleScore = ObjectCommon.GetChildUILabel(this.mSelectBtn.gameObject, "l_battlescore");
            if (null != this.mBattleScore)
            {
                this.mBattleScore.text = string.Empty;
            }
        }
    }

    private void OnDestroy()
    {
        // Drops every widget reference and resets index and type to their initial values; the icon
        // base is cleared before its reference is dropped.
        this.mSelectBtn = null;
        this.mClassSprite = null;
        this.mBorrowSprite = null;
        this.mHeadIcon = null;
        if (null != this.mPetHeadIconBase)
        {
            this.mPetHeadIconBase.Clear();
        }
        this.mPetHeadIconBase = null;
        this.mLevel = null;
        this.mIsNullLab = null;
        this.mName = null;
        this.mBattleScore = null;

        this.mPetInfo = null;
        this.mIndex = -1;
        this.mType = ePetFormationType.UnKnown;
    }

    // 填充数据
    public void Init(int index, ePetFormationType type, ZentaRix.PBPetBattleInfoOne petInfo, bool isShowBattleScore = false)
    {
        this.mIndex = index;
        this.mType = type;
        this.mPetInfo = petInfo;
        // The fields are stored before filling because InitPetFormationItem reads mPetInfo; with
        // isShowBattleScore false, the battle score label keeps whatever text it had.
        InitPetFormationItem(isShowBattleScore);
    }

    public void InitDungeon(int index, ePetFormationType type, DungeonSheet dungeonSheet)
    {
        this.mIndex = index;
        this.mType = type;
        // The index is stored first because InitPetDungeonItem uses mIndex to pick the pet from
        // the dungeon's list.
        InitPetDungeonItem(dungeonSheet);
    }

    public void InitRobot(int index, ePetFormationType type, ZentaRix.PBRobotPetInfo robotInfo)
    {
        this.mIndex = index;
        this.mType = type;
        InitRobotPetFormationItem(robotInfo);
    }

    // 设置显示置灰
    public void SetGrey(bool isGrey)
    {
        if (null != this.mPetHeadIconBase)
        {
            // Greying affects only the head icon; the labels and other sprites keep their look.
            this.mPetHeadIconBase.SetGrey(isGrey);
        }
    }

    #region function
    private void InitPetFormationItem(bool isShowBattleScore)
    {
        // A slot counts as filled only when the record, its pet_info and a nonzero entity_id are
        // all present; for example, a record whose entity_id is 0 is shown as empty.
        bool isShow = (null != this.mPetInfo) && (null != this.mPetInfo.pet_info) && (0 != this.mPetInfo.pet_info.entity_id);

        if (isShow)
        {
            // 是否为借用精灵
            if (null != this.mBorrowSprite)
            {
                // This runs only for a filled slot; the visibility pass below runs on every call
                // and shows the borrow mark only for a filled slot whose pet is borrowed.
                NGUITools.SetActiveSelf(this.mBorrowSprite.gameObject, this.mPetInfo.is_borrow);
            }
            // 等级
            if (null != this.mLevel)
            {
                this.mLevel.text = this.mPetInfo.pet_info.level.ToString();
            }

            // 精灵主要信息
            PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(this.mPetInfo.pet_info.sheet_id) as PetSheet;
            if (null != sheet)
            {
                // 精灵类型
                if (null != this.mClassSprite)
                {
                    // Passes false for the second argument, where the dungeon path passes the
                    // dungeon's lock state.
                    this.mClassSprite.spriteName = ClientCommon.GetItemClassSpriteName((TItemClass)sheet.PetClass, false);
                }

                // 头像
                if (null != this.mHeadIcon && null != this.mPetHeadIconBase)
                {
                    mPetHeadIconBase.SetIcon(sheet.mHalfAtals, sheet.mHalfIcon, global::DefaultIconType.DIT_Item);
                }
            }

            // 精灵名字
            if (null != this.mName)
            {
                // The stored name goes through PetManager.GetPetName instead of being shown as is.
                this.mName.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetName(this.mPetInfo.pet_info.name);
            }

            // 战力
            if (isShowBattleScore && null != this.mBattleScore)
            {
                // The pet_pvp_battle_score string gets the pet's battle score as its first
                // placeholder.
                this.mBattleScore.text = string.Format(StringManagerParser.instance().GetStaticStringVal("pet_pvp_battle_score"),
                                                        this.mPetInfo.pet_info.battle_score);
            }
        }

        // 精灵存在的显示的UI
        if (null != this.mClassSprite)
        {
            // This visibility pass runs for filled and empty slots alike; name and battle score
            // are not switched here, so an empty slot keeps whatever text an earlier call left on
            // them.
            NGUITools.SetActiveSelf(this.mClassSprite.gameObject, isShow);
        }
        if (null != this.mBorrowSprite)
        {
            // The && stops before is_borrow is read, so a null mPetInfo is never touched on an
            // empty slot.
            NGUITools.SetActiveSelf(this.mBorrowSprite.gameObject, isShow && this.mPetInfo.is_borrow);
        }
        if (null != this.mHeadIcon)
        {
            NGUITools.SetActiveSelf(this.mHeadIcon.gameObject, isShow);
        }
        if (null != this.mLevel)
        {
            NGUITools.SetActiveSelf(this.mLevel.gameObject, isShow);
        }

        // 精灵不存在显示的UI
        if (null != this.mIsNullLab)
        {
            NGUITools.SetActiveSelf(this.mIsNullLab.gameObject, !isShow);
        }
    }

    private void InitPetDungeonItem(DungeonSheet dungeonSheet)
    {
        // The whole slot is hidden when there is no sheet, and hidden again at the end whenever no
        // pet could be filled.
        NGUITools.SetActiveSelf(this.gameObject, null != dungeonSheet);
        // A sheet without a sheetID returns with the object still active and its widgets
        // untouched.
        if (null == dungeonSheet || null == dungeonSheet.sheetID)
        {
            return;
        }
        DfnDungeonPet[] dungeonPetArray = dungeonSheet.GetDungeonPet();
        if (null == dungeonPetArray)
        {
            return;
        }
        // An index outside the array, such as 3 with a three-entry list, falls through to the hide
        // below.
        if (mIndex >= 0 && mIndex < dungeonPetArray.Length)
        {
            DfnDungeonPet dungeonPet = dungeonPetArray[mIndex];
            if (null != dungeonPet)
            {
                // 等级
                if (null != this.mLevel)
                {
                    this.mLevel.text = dungeonPet.PetLevel.ToString();
                }
                
                // Dungeon pets name an NPC sheet, so the lookup goes by name rather than by ID.
                NpcSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dungeonPet.SheetName) as NpcSheet;
                if (null != sheet)
                {
                    // 精灵类型
                    if (null != this.mClassSprite)
                    {
                        // The lock state is keyed by the dungeon's sheet ID and picks the class
                        // sprite variant.
                        bool locked = FenteDex.Singleton<CPetBattleManager>.GetInstance().IsLock(dungeonSheet.sheetID.ID);
                        this.mClassSprite.spriteName = ClientCommon.GetItemClassSpriteName(sheet.mIconClass, locked);
                    }
                    
                    // 头像
                    if (null != this.mHeadIcon && null != this.mPetHeadIconBase)
                    {
                        mPetHeadIconBase.SetIcon(sheet.mHalfAtals, sheet.mHalfIcon, global::DefaultIconType.DIT_Item);
                    }

                    // 精灵名字
                    if (null != this.mName)
                    {
                        this.mName.text = sheet.mShowName;
                    }
                    // Only a full fill returns here; a null entry or missing NPC sheet reaches the
                    // hide below. This path never toggles the class, head, level or empty-label
                    // widgets.
                    return;
                }
            }
        }

        NGUITools.SetActiveSelf(this.gameObject, false);
    }

    private void InitRobotPetFormationItem(ZentaRix.PBRobotPetInfo robotInfo)
    {
        // With a null record nothing is written, and the visibility pass below shows the empty
        // label.
        if (null != robotInfo)
        {
            // 等级
            if (null != this.mLevel)
            {
                this.mLevel.text = robotInfo.pet_level.ToString();
            }
            // 精灵主要信息
            PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(robotInfo.pet_sheet) as PetSheet;
            if (null != sheet)
            {
                // 精灵类型
                if (null != this.mClassSprite)
                {
                    this.mClassSprite.spriteName = ClientCommon.GetItemClassSpriteName((TItemClass)sheet.PetClass, false);
                }
                // 头像
                if (null != this.mHeadIcon && null != this.mPetHeadIconBase)
                {
                    mPetHeadIconBase.SetIcon(sheet.mHalfAtals, sheet.mHalfIcon, DefaultIconType.DIT_Item);
                }
            }
        }
        
        // A robot slot counts as filled only at a positive level; a record at level 0 still writes
        // its level and icons above, but they are hidden and the empty label is shown.
        bool isShow = (null != robotInfo) && (0 < robotInfo.pet_level);
        // 精灵存在的显示的UI
        if (null != this.mClassSprite)
        {
            NGUITools.SetActiveSelf(this.mClassSprite.gameObject, isShow);
        }
        if (null != this.mBorrowSprite)
        {
            // Unlike the player path, the borrow mark here follows isShow alone.
            NGUITools.SetActiveSelf(this.mBorrowSprite.gameObject, isShow);
        }
        if (null != this.mHeadIcon)
        {
            NGUITools.SetActiveSelf(this.mHeadIcon.gameObject, isShow);
        }
        if (null != this.mLevel)
        {
            NGUITools.SetActiveSelf(this.mLevel.gameObject, isShow);
        }

        // 精灵不存在显示的UI
        if (null != this.mIsNullLab)
        {
            NGUITools.SetActiveSelf(this.mIsNullLab.gameObject, !isShow);
        }
    }
    #endregion

    private void OnSelectPetClick()
    {
        // Rank and other types match no case, so taps on those slots do nothing.
        switch (this.mType)
        {
            case ePetFormationType.UserPvE:     // 本方PvE队列
                FenteDex.Singleton<CPetBattleManager>.GetInstance().SendPetBattleListRequest(this.mIndex, ZentaRix.PBPetArrayType.ePetArray_PvE);
                break;
            case ePetFormationType.UserPvP:     // 本方PvP队列
                FenteDex.Singleton<CPetBattleManager>.GetInstance().SendPetBattleListRequest(this.mIndex, ZentaRix.PBPetArrayType.ePetArray_PvP);
                break;
        }
    }
}
