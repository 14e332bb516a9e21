/*
 * Drives a wardrobe panel for fashion clothes, headgear and wings. A tab picks the part, and the
 * wardrobe data for one fashion arrives through the GEFashionWardrobeSelect event into info, which
 * fills five slot widgets with item, lock, expiry and colour state. Clicking an occupied slot
 * previews its colour style on the tooltip player entity, and clicking it again opens the item
 * tooltip. Clicking an empty slot either asks to unlock it or opens a picker to hang an item in.
 * Requests go out through FashionAdvanceManager, and the replies come back as client events that
 * are handled only between OnShow and OnClose.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FenteDex;
using Common;
using ZentaRix;

//时装橱窗 窗口

public class FashionGarderobePanel : TempPanelBase
{
    /// <summary>
    /// One wardrobe slot: the item widget added in Awake, plus one sprite per colour channel (red,
    /// green, blue in index order) that SetEquipColorStyle tints.
    /// </summary>
    class GarderobeSuit
    {
        public UIGameItemEx2 mItem;
        public UISprite[] mSprite = new UISprite[MAXCOLOR];
    }

    /// <summary>
    /// Number of colour channel sprites per slot. Awake, SetEquipColorStyle and the Array.Clear in
    /// OnRemove all treat indexes 0 to 2 as the red, green and blue channels.
    /// </summary>
    private const int MAXCOLOR = 3;
    /// <summary>
    /// Number of wardrobe slots. Awake looks for the children yichu/it0 through yichu/it4, and each
    /// slot's index is also the slot number sent to and matched from the server.
    /// </summary>
    private const int MAXITEM = 5;

    /// <summary>
    /// Text shown in place of the slot grid when the player neither owns the selected fashion nor
    /// has anything stored for it.
    /// </summary>
    private NewUIRichLabel mNoneObj;
    private UIListView mlistView;
    private UISlicedSprite mAvatarSprite;    
    private ExUITab mTabCloth;
    private ExUITab mTabHead;
    private ExUITab mTabWing;
    /// <summary>
    /// Backed by FashionColorManager's singleton, not by a field. Any value read, replaced or
    /// nulled here is the one that manager holds for all its users.
    /// </summary>
    private ColorConfInfo mColorInfo
    {
        get
        {
            return FashionColorManager.GetInstance().GetColorInfo();
        }
        set
        {
            FashionColorManager.GetInstance().SetColorInfo(value);
        }
    }
    private GameObject mSuitItemObj;
    /// <summary>
    /// Lets SetEventListen skip the call when the handlers are already in the wanted state, so they
    /// are never added twice or removed without having been added.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Wardrobe data for the fashion currently selected in the list, taken from the
    /// GEFashionWardrobeSelect event. Most handlers return early while it is null, and
    /// OpenLockEvent updates its open-slot count in place.
    /// </summary>
    PBMsgWardrobeFashion info;

    private GameItemSlot mCurItemSlot;

    private GarderobeSuit[] mGarderobeArray = new GarderobeSuit[MAXITEM];
    /// <summary>
    /// Slot index of the selected occupied slot, or 255 for none. OnClickGetOut and OnClickUse
    /// refuse to send while it is 255. OnFashionWardrobeSelect, WardrobeUp, SetDefault and OnClose
    /// set it back to 255, so the next OnButtonIconClicked counts as a first click.
    /// </summary>
    private int mCurIndex = 255;
    /// <summary>
    /// Index of the last clicked slot, set even when the slot is empty, so SelectFashion knows
    /// which slot to hang the chosen item into.
    /// </summary>
    private uint mCurSelet = 0;
    /// <summary>
    /// Clicks counted on the selected occupied slot. The first click sets it to 1 and previews the
    /// colour. Any later click that brings it to 2 or more opens the tooltip.
    /// </summary>
    private int mTickCount = 0;
    /// <summary>
    /// Stored inventory record of the selected slot's item, found by OnButtonIconClicked. Its
    /// colour style drives the preview, and it is passed to the tooltip.
    /// </summary>
    private PBMsgInvSlot invSlot = null;
    /// <summary>
    /// Sheet of the clicked occupied slot's item. It is cleared when that item has expired and on
    /// close. While it is null, the restore button, RefreshColor and the avatar refresh handlers do
    /// nothing.
    /// </summary>
    private T3Sheets.ItemSheet mCurSelectSheet = null;
    /// <summary>
    /// These sheets and the three style ids below are what OnOpenAvatar draws onto the avatar
    /// sprite. SetAvatar seeds them from the user's current look, and RefreshColor or
    /// GetCurFashionSheet then replace them.
    /// </summary>
    private T3Sheets.ItemSheet mCurSelectFashionSheet = null;
    private T3Sheets.ItemSheet mCurSelectHeadSheet = null;
    private T3Sheets.ItemSheet mCurSelectWingSheet = null;
    private uint mCurClotheStyleId = 0;
    private uint mCurHairStyleId = 0;
    private byte mCurWingStyleId = 0;
    private UILabel mFashionName;

    #region  system func

    /// <summary>
    /// Finds child widgets by name and wires the three action buttons, the tabs and the help
    /// button. It turns each yichu/itN child into a clickable UIGameItemEx2 that reports its index
    /// N. The slot grid and the none text start hidden until wardrobe data arrives.
    /// </summary>
    void Awake()
    {
        mNoneObj = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l3");
        if(null != mNoneObj)
        {
            mNoneObj.gameObject.SetActive(false);
        }
        mFashionName = ObjectCommon.GetChildUILabel(gameObject, "l2");
        UIButton hangDownBtn = ObjectCommon.GetChildUIButton(gameObject, "b1");
        if (null != hangDownBtn)
        {
            EventDelegate.Set(hangDownBtn.onClick, OnClickGetOut);
        }

        UIButton useBtn = ObjectCommon.GetChildUIButton(gameObject,"b2");
        if(null != useBtn)
        {
            EventDelegate.Set(useBtn.onClick, OnClickUse);
        }

        UIButton defultBtn = ObjectCommon.GetChildUIButton(gameObject,"b3");
        if(null != defultBtn)
        {
            EventDelegate.Set(defultBtn.onClick, OnClickDefult);
        }

        mlistView = ObjectCommon.GetChildUIListView(gameObject, "listview/ListView");

        mTabHead = ObjectCommon.GetChildExUITab(gameObject, "t0");
        if (null != mTabHead)
        {
            mTabHead.OnClickHandler = OnTabHeadClicked;
        }

        mTabCloth = ObjectCommon.GetChildExUITab(gameObject, "t1");
        if (null != mTabCloth)
        {
            mTabCloth.OnClickHandler = OnTabClothClicked;
        }

        mTabWing = ObjectCommon.GetChildExUITab(gameObject, "t2");
        if (null != mTabWing)
        {
            mTabWing.OnClickHandler = OnTabWingClicked;
        }

        UIButton helpBtn = ObjectCommon.GetChildUIButton(gameObject, "b_help");
        if (helpBtn)
        {
            EventDelegate.Set(helpBtn.onClick, OnClickHelpBtn);
        }
        
        mSuitItemObj =  ObjectCommon.GetChild(gameObject,"yichu", false);
        if(null != mSuitItemObj)
        {
            mSuitItemObj.SetActive(false);
        }
            
        GameObject itemObj = null;
        for (int i = 0; i < MAXITEM; ++i )
        {
            if (null == mGarderobeArray[i])
            {
                mGarderobeArray[i] = new GarderobeSuit();
            }

            itemObj = ObjectCommon.GetChild(gameObject,"yichu/it" + i, false);
            if (null != itemObj)
            {
                // The item component is added at runtime, so it exists only for children that were
                // found. A slot whose child is missing keeps a null mItem, and later loops skip
                // its item handling.
                mGarderobeArray[i].mItem = itemObj.AddComponent<UIGameItemEx2>();

                if (null != mGarderobeArray[i].mItem)
                {
                    mGarderobeArray[i].mItem.SetOnClicked(OnButtonIconClicked);
                    mGarderobeArray[i].mItem.SetUIIndex(i);
                    mGarderobeArray[i].mItem.SetSkillSelect(false);
                }
            }

            if (null == mGarderobeArray[i].mSprite)
            {
                continue;
            }
            // mSprite is always created with MAXCOLOR entries, so all three lookups run; these
            // length checks only change anything if MAXCOLOR is lowered.
            if (mGarderobeArray[i].mSprite.Length >= 1)
            {
                mGarderobeArray[i].mSprite[0] = ObjectCommon.GetChildUISprite(itemObj, "c_r");
            }
            if (mGarderobeArray[i].mSprite.Length >= 2)
            {
                mGarderobeArray[i].mSprite[1] = ObjectCommon.GetChildUISprite(itemObj, "c_g");
            }
            if (mGarderobeArray[i].mSprite.Length >= 3)
            {
                mGarderobeArray[i].mSprite[2] = ObjectCommon.GetChildUISprite(itemObj, "c_b");
            }
        }

        mAvatarSprite = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "Renwuguadian");
        if (mAvatarSprite!=null)
        {
            // Registers the avatar sprite with AvatarManager under the playerAvatar key. The same
            // sprite is passed to SetAvatarEx in SetAvatar and OnOpenAvatar.
            AvatarManager.GetInstance().AddUserAvatarSprite(mAvatarSprite, "playerAvatar", true);
        }

    }

    /// <summary>
    /// Asks for wardrobe data, starts listening for the reply events and shows the user's current
    /// look. It then selects the clothes tab by default, or the part given as the first string of
    /// showParam. If the wanted tab is already pressed, its handler is called directly so the list
    /// is rebuilt anyway.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        FashionAdvanceManager.GetInstance().SendWardrobeInfo();
        // 用来监听
        SetEventListen(true);
        SetAvatar();

        // Without a parameter, mEType is not read here; OnTabClothClicked sets it to clothes once
        // the clothes list exists.
        if(null == showParam)
        {
            if (null != mTabCloth)
            {
                if (mTabCloth.pressed)
                {
                    OnTabClothClicked(mTabCloth);
                }
                else
                {
                    mTabCloth.pressed = true;
                }
            }
        }
        else
        {
            List<string> strList = showParam as List<string>;
            if (null != strList)
            {
                if (strList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(strList[0]))
                    {
                        // The string must hold the integer value of a PBFashionPart;
                        // Convert.ToInt32 throws FormatException for other text. An empty or
                        // missing first string leaves the previous mEType, and the switch below
                        // then uses that value.
                        FashionAdvanceManager.GetInstance().mEType = (ZentaRix.PBFashionPart)Convert.ToInt32(strList[0]);
                    }
                }
            }

            switch (FashionAdvanceManager.GetInstance().mEType)
            {
                case PBFashionPart.enFashion_Head:
                    if (null != mTabHead)
                    {
                        if (mTabHead.pressed)
                        {
                            OnTabHeadClicked(mTabHead);
                        }
                        else
                        {
                            mTabHead.pressed = true;
                        }
                    }
                    break;
                case PBFashionPart.enFashion_Clothes:
                    if (mTabCloth.pressed)
                    {
                        OnTabClothClicked(mTabCloth);
                    }
                    else
                    {
                        mTabCloth.pressed = true;
                    }
                    break;
                case PBFashionPart.enFashion_Wing:
                    if (mTabWing.pressed)
                    {
                        OnTabWingClicked(mTabWing);
                    }
                    else
                    {
                        mTabWing.pressed = true;
                    }
                    break;
                // Any part value other than head, clothes or wing falls back to the clothes tab.
                default:
                    if (mTabCloth.pressed)
                    {
                        OnTabClothClicked(mTabCloth);
                    }
                    else
                    {
                        mTabCloth.pressed = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Drops widget and data references and resets the manager's part type to head. It clears each
    /// slot's item widget and sprite references but keeps the GarderobeSuit objects, so Awake's
    /// array need not be rebuilt. Setting mColorInfo to null clears the shared value in
    /// FashionColorManager.
    /// </summary>
    public override void OnRemove()
    {
        mNoneObj = null;
        mlistView = null;
        mAvatarSprite = null;
        mTabCloth= null;
        mTabHead = null;
        mTabWing = null;
        mColorInfo = null;
        mSuitItemObj = null;
        mCurSelectSheet = null;
        info = null;
        mFashionName = null;
        mCurItemSlot = null;
        FashionAdvanceManager.GetInstance().mEType = PBFashionPart.enFashion_Head;
        if (null != mGarderobeArray)
        {
            for (int i = 0; i < mGarderobeArray.Length; ++i )
            {
                if (null == mGarderobeArray[i])
                {
                    continue;
                }
                if (null != mGarderobeArray[i].mItem)
                {
                    mGarderobeArray[i].mItem.Clear();
                    mGarderobeArray[i].mItem = null;
                }
                if (null != mGarderobeArray[i].mSprite)
                {
                    Array.Clear(mGarderobeArray[i].mSprite,0,MAXCOLOR);
                }
            }
        }
    }

    /// <summary>
    /// Puts every slot back to an empty, locked, unhighlighted state with hidden white colour
    /// sprites. OnFashionWardrobeSelect calls it before reading new data, so a previous fashion's
    /// items never stay visible.
    /// </summary>
    private void ClearItemInfo()
    {
        if(null == mGarderobeArray)
        {
            return;
        }
        for (int i = 0; i < mGarderobeArray.Length; ++i )
        {
            if (null == mGarderobeArray[i])
            {
                continue;
            }
            if (null != mGarderobeArray[i].mItem)
            {
                mGarderobeArray[i].mItem.SetSkillSelect(false);
                mGarderobeArray[i].mItem.Clear();
                mGarderobeArray[i].mItem.SetLock(true);
                // This hides the colour sprites; the loop below only resets their tint to white.
                SetEquipColorStatus(mGarderobeArray[i].mSprite, false);
                mGarderobeArray[i].mItem.SetWarderobeE(false);
            }
            if (null != mGarderobeArray[i].mSprite)
            {
                for (int j = 0; j < mGarderobeArray[i].mSprite.Length; ++j )
                {
                    if (null != mGarderobeArray[i].mSprite[j])
                    {
                        mGarderobeArray[i].mSprite[j].color = Color.white;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets all selection and preview state and clears the manager's tooltip slot, reset flag and
    /// operation type. It also unregisters the event handlers, so replies arriving after close are
    /// ignored.
    /// </summary>
    public override void OnClose()
    {
        mCurIndex = 255;
        mTickCount = 0;
        mCurSelet = 0;
        mCurSelectSheet = null;
        mCurSelectFashionSheet = null;
        mCurSelectHeadSheet = null;
        mCurSelectWingSheet = null;
        mCurClotheStyleId = 0;
        mCurHairStyleId = 0;
        mCurWingStyleId = 0;
        invSlot = null;
        FashionAdvanceManager.GetInstance().mCurTipsSlot = null;
        ClearSelectStatus();
        SetEventListen(false);
        FashionAdvanceManager.GetInstance().IsResetStatus = false;
        FashionAdvanceManager.GetInstance().mOpType = EWardrobeOpType.EUnKonw;
        CommonTipsManager.GetInstance().ClearCharacter();
    }

    /// <summary>
    /// Returns the user's wing sheet, or null when there is no user entity or it has no wing.
    /// </summary>
    private T3Sheets.ItemSheet GetWingSheet()
    {
        var user = EntityManager.Instance.GetUserEntity();
        if (user == null)
        {
            return null;
        }
        var wing = user.GetWing();
        if (wing == null)
        {
            return null;
        }
        return wing.WingSheet;
    }

    /// <summary>
    /// Reads the user's live visual properties, resolves the clothes, hair and wing sheets they
    /// point to, stores them as the current preview state and draws the user's avatar with them.
    /// </summary>
    private void SetAvatar()
    {
        var user = EntityManager.Instance.GetUserEntity();
        if (user == null)
        {
            return;
        }
        var vpInfo = user.GetVpInfo();
        if (vpInfo == null)
        {
            return;
        }
        // Clothe packs a slot index in its upper bits and a flag in its lowest bit. For Clothe =
        // 7, index = 3 and flag = 7 - 6 = 1, so slot 3 of the fashion raiment slots is used.
        // Clothe = 6 gives flag 0 and slot 3 of the chest slots.
        int index = (vpInfo.CurVPA.Clothe >> 1);
        int flag = vpInfo.CurVPA.Clothe - (index << 1);
        uint clothId = 0;
        if (flag == 1)
        {
            clothId = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_RAIMENT_SLOT, index);
        }
        else
        {
            clothId = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.CHEST_SLOT, index);
        }
        T3Sheets.ItemSheet mCurClothSheet = SheetManager.GetInstance().GetItemSheet(clothId);

        // Hair uses the same packing, choosing between the fashion headgear slots and the plain
        // head slots.
        index = (vpInfo.CurVPC.Hair >> 1);
        flag = vpInfo.CurVPC.Hair - (index << 1);
        uint hairId = 0;
        if (flag == 1)
        {
            hairId = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_HEADGEAR_SLOT, index);   
        }
        else
        {
            hairId = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.HEAD_SLOT, index);
        }
        T3Sheets.ItemSheet mCurHairSheet = SheetManager.GetInstance().GetItemSheet(hairId);
        
        // Wing holds the slot index directly, with no flag bit, and is always looked up in the
        // fashion wing slots.
        uint wingId = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_WING_SLOT, vpInfo.CurVPB.Wing);
        T3Sheets.ItemSheet mCurWingSheet = SheetManager.GetInstance().GetItemSheet(wingId);

        mCurSelectFashionSheet = mCurClothSheet;
        mCurSelectHeadSheet = mCurHairSheet;
        mCurSelectWingSheet = mCurWingSheet;
        mCurClotheStyleId = vpInfo.ClothStyleID;
        mCurHairStyleId = vpInfo.HairStyleID;
        mCurWingStyleId = vpInfo.WingStyleID;
        CommonTipsManager.GetInstance().SetAvatarEx(user.mPlayerRole, user.mPlayerSex, mCurClothSheet, vpInfo.ClothStyleID, mCurHairSheet, vpInfo.HairStyleID, mAvatarSprite, mCurWingSheet ,vpInfo.WingStyleID);
    }

    /// <summary>
    /// Removes the selection highlight from every slot. With isE true it also clears each slot's
    /// in-use mark; UIRefresh passes false to keep those marks.
    /// </summary>
    private void ClearSelectStatus(bool isE = true)
    {
        for (int i = 0; i < mGarderobeArray.Length; ++i )
        {
            if (null == mGarderobeArray[i] || null == mGarderobeArray[i].mItem)
            {
                continue;
            }
            mGarderobeArray[i].mItem.SetSkillSelect(false);
            if(isE)
            {
                mGarderobeArray[i].mItem.SetWarderobeE(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the preview state from what the user has equipped. It scans the equipped items that
    /// pass the fashion filter and takes the sheet and colour style of a raiment, a BeginFashion
    /// item and a wing. If several items of one type are equipped, the last one in the sorted list
    /// wins. A type with no item found is reset to null and 0.
    /// </summary>
    private void GetCurFashionSheet()
    {
        mCurSelectFashionSheet = null;
        mCurSelectHeadSheet = null;
        mCurClotheStyleId = 0;
        mCurHairStyleId = 0;
        // Clothes and head are cleared up front, but wing state is only cleared after the scan, so
        // a null list leaves the previous wing values in place.
        PlayerInvManager.CItemFilterParam param = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.Fashion);
        List<INVENTORY.TInvLocation> Sloc = PlayerInvManager.GetInstance().GetSortedList(param, TItemAssemble.enEquip, null);
        if (null == Sloc)
        {
            return;
        }
        bool bUseShape = false;
        bool bHairShape = false;
        bool bWingShape = false;
        for (int i = 0; i < Sloc.Count; ++i )
        {
            if (null == Sloc[i])
            {
                continue;
            }
            GameItemSlot item = PlayerInvManager.GetInstance().GetItem(Sloc[i]);
            if (null == item || null == item.GetSheet())
            {
                continue;
            }
            if (item.GetSheet().m_ItemType == Common.TItemType.Fashion_Raiment)
            {
                bUseShape = true;
                mCurSelectFashionSheet = item.GetSheet();
                mCurClotheStyleId = item.GetColorStyleId();
            }
            if (item.GetSheet().m_ItemType == Common.TItemType.BeginFashion)
            {
                bHairShape = true;
                mCurSelectHeadSheet = item.GetSheet();
                mCurHairStyleId = item.GetColorStyleId();
            }
            if (item.GetSheet().m_ItemType == Common.TItemType.Fashion_Wing)
            {
                bWingShape = true;
                mCurSelectWingSheet = item.GetSheet();
                // Narrowed to a byte to match mCurWingStyleId and the WingStyleID field of the
                // wing union.
                mCurWingStyleId = (byte)item.GetColorStyleId();
            }
        }
        if (!bUseShape)
        {
            mCurSelectFashionSheet = null;
            mCurClotheStyleId = 0;
        }
        if (!bHairShape)
        {
            mCurSelectHeadSheet = null;
            mCurHairStyleId = 0;
        }
        if (!bWingShape)
        {
            mCurSelectWingSheet = null;
            mCurWingStyleId = 0;
        }
    }

    /// <summary>
    /// Adds or removes all eight client event handlers as one set. A call asking for the state
    /// already in effect does nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if(bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeSelect, OnFashionWardrobeSelect);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeUp, WardrobeUp);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeUI, UIRefresh);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeUnLock, OpenLockEvent);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeDefault, SetDefault);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeUIDefalut, UIRefreshAvatar);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionWardrobeGetOut, RefreshClothOutOrPush);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeSelect, OnFashionWardrobeSelect);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeUp, WardrobeUp);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeUI, UIRefresh);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeUnLock, OpenLockEvent);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeDefault, SetDefault);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeUIDefalut, UIRefreshAvatar);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionWardrobeGetOut, RefreshClothOutOrPush);
            mEveListen = false;
        }
    }
    #endregion

    #region  通用
    /// <summary>
    /// Asks the server to take the item out of the selected slot. It needs wardrobe data and a
    /// selected occupied slot; otherwise it shows the no-default message.
    /// </summary>
    private void OnClickGetOut()
    {
        if (null == info || mCurIndex == 255)
        {
            MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_No_Default");
            return;
        }
        
        PBMsgWardrobeSlot msg = new PBMsgWardrobeSlot();
        msg.part = info.part;
        msg.type = info.type;
        msg.slot = (uint)mCurIndex;
        FashionAdvanceManager.GetInstance().SendWardrobeHangDown(msg);
    }

    /// <summary>
    /// Asks the server to apply the selected slot's look, with the same preconditions and message
    /// fields as OnClickGetOut.
    /// </summary>
    private void OnClickUse()
    {
        if(null == info || mCurIndex == 255)
        {
            MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_No_Default");
            return;
        }
        PBMsgWardrobeSlot msg = new PBMsgWardrobeSlot();
        msg.part = info.part;
        msg.type = info.type;
        msg.slot = (uint)mCurIndex;
        FashionAdvanceManager.GetInstance().SendShapeApply(msg);

    }

    /// <summary>
    /// Asks the server to restore the default look for the current part type. It is refused while
    /// no slot item is selected, including after the selected item was found expired.
    /// </summary>
    private void OnClickDefult()
    {
        if(null == mCurSelectSheet)
        {
            MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_No_Default");
            return;
        }
        FashionAdvanceManager.GetInstance().SendRestoreShape(FashionAdvanceManager.GetInstance().mEType);
    }

    /// <summary>
    /// Loads the sorted head fashions. When the manager returns no list, the view is cleared and
    /// mEType stays unchanged. Otherwise mEType becomes head and the list is rebuilt with one entry
    /// per fashion, even when there are none.
    /// </summary>
    private void OnTabHeadClicked(ExUIWidget sender)
    {
        List<PBFashionWardrobe> fashionList = FashionAdvanceManager.GetInstance().GetSortedFashionByType(PBFashionPart.enFashion_Head);
        if(null == fashionList)
        {
            if (null != mlistView)
            {
                mlistView.Clear();
            }
            return;
        }
        FashionAdvanceManager.GetInstance().mEType = PBFashionPart.enFashion_Head;
        PushClothList(fashionList.Count);
    }

    /// <summary>
    /// Same flow as OnTabHeadClicked, for clothes.
    /// </summary>
    private void OnTabClothClicked(ExUIWidget sender)
    {
        List<PBFashionWardrobe> fashionList = FashionAdvanceManager.GetInstance().GetSortedFashionByType(PBFashionPart.enFashion_Clothes);
        if (null == fashionList)
        {
            if (null != mlistView)
            {
                mlistView.Clear();
            }
            return;
        }
        FashionAdvanceManager.GetInstance().mEType = PBFashionPart.enFashion_Clothes;
        PushClothList(fashionList.Count);
    }

    /// <summary>
    /// 翅膀
    /// </summary>
    /// <param name="sender"></param>
    private void OnTabWingClicked(ExUIWidget sender)
    {
        // Same flow as OnTabHeadClicked, for wings: a missing list clears the view, otherwise
        // mEType becomes wing before the rebuild.
        List<PBFashionWardrobe> fashionList = FashionAdvanceManager.GetInstance().GetSortedFashionByType(PBFashionPart.enFashion_Wing);
        if (null == fashionList)
        {
            if (null != mlistView)
            {
                mlistView.Clear();
            }
            return;
        }
        FashionAdvanceManager.GetInstance().mEType = PBFashionPart.enFashion_Wing;
        PushClothList(fashionList.Count);
    }

    /// <summary>
    /// Replaces the list view's content with itemCount FashionTypeItem entries and selects the
    /// first. Does nothing if the list view was not found in Awake.
    /// </summary>
    public void PushClothList(int itemCount)
    {
        if (null == mlistView)
        {
            return;
        }
        mlistView.Clear();
        mlistView.AddItem<FashionTypeItem>(itemCount, false);
        mlistView.SetSelectByIndex(0);
    }

    #region 帮助按钮
    private void OnClickHelpBtn()
    {
        HelpPanelManager.GetInstance().ShowHelpWindow("fashion_panel", 5);
    }
    #endregion
    #endregion

    #region  界面部分
    /// <summary>
    /// Handles the wardrobe data for a newly selected fashion. It clears every slot and the
    /// selection and stores the event's message in info. It then either shows the none text, when
    /// the fashion is not owned and nothing is stored, or fills the slots through WardrobeData.
    /// Unless the manager is in reset status, it then selects the first slot holding an item, which
    /// previews that item's colour.
    /// </summary>
    private void OnFashionWardrobeSelect(ClientEvent eve)
    {
        ClearItemInfo();
        mCurIndex = 255;
        mTickCount = 0;
        invSlot = null;
        // The slots were already cleared above, so a malformed event leaves an empty, locked grid.
        if (null == eve || eve.GetParametersCout() != 1)
        {
            return;
        }
        if(null == mGarderobeArray)
        {
            return;
        }
        info = null;
        eve.GetParameter<PBMsgWardrobeFashion>(ref info, 0);
        if(null == info || null == info.wardrobe || null == info.wardrobe.items)
        {
            return;
        }
        if (null != mFashionName)
        {
            mFashionName.text = FashionAdvanceManager.GetInstance().GetFashionName(info.part, info.type);
        }
        // Not owning the fashion only brings up the none text when the wardrobe is also empty;
        // stored items are still shown for an unowned fashion.
        if (!info.is_have && 0 == info.wardrobe.items.Count)
        {
            SetWarderobeStatus(true);
            if (mNoneObj != null)
            {
                mNoneObj.text = FashionAdvanceManager.GetInstance().GetDesByType(info.part, info.type);
            }
            return;
        }
        else
        {
            SetWarderobeStatus(false);
        }
        // WardrobeData reads bag_grid.open, so it is not called without a grid.
        if (null == info.wardrobe.bag_grid)
        {
            return;
        }

        WardrobeData();
        if (null != mGarderobeArray && !FashionAdvanceManager.GetInstance().IsResetStatus)
        {
            for (int i = 0; i < mGarderobeArray.Length; ++i )
            {
                if (null == mGarderobeArray[i])
                {
                    continue;
                }
                if (null != mGarderobeArray[i].mItem && mGarderobeArray[i].mItem.GetSheet()!=null)
                {
                    // mCurIndex is 255 at this point, so this takes the first-click path and
                    // previews the slot's colour without opening the tooltip.
                    OnButtonIconClicked(mGarderobeArray[i].mItem);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// true shows the none text and hides the slot grid; false does the opposite.
    /// </summary>
    private void SetWarderobeStatus(bool state)
    {
        if(null != mNoneObj)
        {
            mNoneObj.gameObject.SetActive(state);
        }
        if(null != mSuitItemObj)
        {
            mSuitItemObj.SetActive(!state);
        }
    }

    /// <summary>
    /// First resets the three sprites to white. For a non-zero style id and a sheet of one of the
    /// six listed armour or fashion item types, it then tints them with the red, green and blue
    /// channel colours of that id's colour config. Other item types, id 0 and a missing config all
    /// leave plain white.
    /// </summary>
    private void SetEquipColorStyle(T3Sheets.ItemSheet sheet, uint id ,UISprite[] color)
    {
        if (null == color || null == sheet)
        {
            return;
        }
        for (int i = 0; i < color.Length; ++i )
        {
            if (null == color[i])
            {
                continue;
            }
            color[i].color = Color.white;
        }
        if (0 == id)
        {
            return;
        }
        if (sheet.m_ItemType == Common.TItemType.LtArm ||
            sheet.m_ItemType == Common.TItemType.MiArm ||
            sheet.m_ItemType == Common.TItemType.HeArm ||
            sheet.m_ItemType == Common.TItemType.Fashion_Raiment ||
            sheet.m_ItemType == Common.TItemType.BeginFashion ||
            sheet.m_ItemType == Common.TItemType.Fashion_Wing)
        {
            ColorConfInfo sheetColorInfo = CreatePlayerManager.GetInstance().GetColorInfo(id);
            if(null == sheetColorInfo)
            {
                return;
            }
                        
            if (color.Length >= 1 && null != color[0])
            {
                color[0].color = sheetColorInfo.m_RChannelColor;
            }

            if (color.Length >= 2 && null != color[1])
            {
                color[1].color = sheetColorInfo.m_GChannelColor;
            }

            if (color.Length >= 3 && null != color[2])
            {
                color[2].color = sheetColorInfo.m_BChannelColor;
            }

        }

    }

    /// <summary>
    /// Shows or hides each colour sprite without changing its tint.
    /// </summary>
    private void SetEquipColorStatus(UISprite[] color ,bool status)
    {
        if(null == color)
        {
            return;
        }
        for (int i = 0; i < color.Length;++i )
        {
            if (null == color[i])
            {
                continue;
            }
            color[i].gameObject.SetActive(status);
        }
    }

    /// <summary>
    /// Like SetEquipColorStatus, but it also resets each sprite to white.
    /// </summary>
    private void SetEquipColorStatusEx(UISprite[] color ,bool status)
    {
        if(null == color)
        {
            return;
        }
        for (int i = 0; i < color.Length;++i )
        {
            if (null == color[i])
            {
                continue;
            }
            color[i].color = Color.white;
            color[i].gameObject.SetActive(status);
        }
    }

    /// <summary>
    /// Highlights the clicked slot, records its index and then branches. An empty slot at or past
    /// the open count asks to unlock the next slot for the cost item. An empty open slot opens the
    /// picker for hanging an item. An occupied slot is matched to its stored record: the first
    /// click previews its colour, and clicking it again opens the item tooltip.
    /// </summary>
    private void OnButtonIconClicked(UIGameItemEx2 currentItem)
    {
        if (null == currentItem || null == info)
        {
            return;
        }

        for(int i = 0; i < mGarderobeArray.Length; ++i)
        {
            if(null == mGarderobeArray[i] || null == mGarderobeArray[i].mItem)
            {
                continue;
            }
            if (currentItem.GetUIIndex == i)
            {
                mGarderobeArray[i].mItem.SetSkillSelect(true);
            }
            else
            {
                mGarderobeArray[i].mItem.SetSkillSelect(false);
            }
        }
        mCurSelet = (uint)currentItem.GetUIIndex;
        if (null == currentItem.GetSheet())
        {
            if (null != info.wardrobe && null != info.wardrobe.bag_grid)
            {
                // open counts the unlocked slots from index 0. With open = 2, slots 0 and 1 are
                // usable, and clicking slot 3 shows the unlock prompt. Confirming calls OpenLock,
                // which asks for slot 2, not the clicked slot.
                if (currentItem.GetUIIndex > (info.wardrobe.bag_grid.open - 1))
                {
                    T3Sheets.ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(FashionAdvanceManager.GetInstance().GetOpenCost());
                    if (null != sheet)
                    {
                        string strInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WardrobeOpenLock"), sheet.m_Name);
                        AffrimManager.GetInstance().ShowAffrimWindow(strInfo, OpenLock, null, TConsumeFunction.None);
                    }
                }
                else
                {
                    // SelectFashion receives the picked item and hangs it into mCurSelet.
                    CommonSelectManager.GetInstance().ShowItemSelect(CommonSelectType.CST_Wardrobe,
                                                                    SelectFashion,
                                                                    FashionAdvanceManager.GetInstance().GetFashionList(info.part, info.type),
                                                                    string.Empty);
                }
            }

            return;
        }

        UserEntity User = EntityManager.Instance.GetUserEntity();
        if (null == User)
        {
            return;
        }

        mCurSelectSheet = currentItem.GetSheet();
        if (null == mCurSelectSheet || null == mCurSelectSheet.sheetID)
        {
            return;
        }

        // The record is matched by the sheet id resolved from the sheet's name together with the
        // slot number. If no record matches, invSlot stays null and the click ends after the
        // highlight.
        uint sheetID = SheetManager.GetInstance().GetSheetIDByName(mCurSelectSheet.sheetID.Name);
        
        invSlot = null;
        if (null != info.wardrobe && null != info.wardrobe.items)
        {
            for (int i = 0; i < info.wardrobe.items.Count; ++i )
            {
                if (null == info.wardrobe.items[i] || null == info.wardrobe.items[i].item)
                {
                    continue;
                }
                if (info.wardrobe.items[i].item.sheet_id == sheetID && info.wardrobe.items[i].slot == currentItem.GetUIIndex)
                {
                    invSlot = info.wardrobe.items[i].item;
                    break;
                }
            }
        }

        if (null == invSlot)
        {
            return;
        }

        // A repeat click on the selected slot only counts. From the second click on, it records
        // the slot as the manager's tooltip slot and shows the item tooltip with a "Color" consume
        // button; the preview is not applied again.
        if (mCurIndex == currentItem.GetUIIndex)
        {
            ++mTickCount;
            if (mTickCount >= 2)
            {
                PBMsgWardrobeSlot msg = new PBMsgWardrobeSlot();
                msg.part = FashionAdvanceManager.GetInstance().mEType;
                msg.slot = (uint)mCurIndex;
                msg.type = info.type;
                FashionAdvanceManager.GetInstance().mCurTipsSlot = msg;

                PBMsgItem itemInfo = new PBMsgItem();
                itemInfo.char_id = (ulong)User.mEntityID;
                itemInfo.slot_info = invSlot;
                itemInfo.inv_id = 22;

                string[] consumeList = new string[] { "Color" };
                UIToolTipManagerEx.CTipBtnCSS tipBtnInfo = UIToolTipManagerEx.GetInstance().GetConsumeBtnCSS(consumeList);
                CommonTipsManager.GetInstance().ShowItemToolTipEx(itemInfo, tipBtnInfo, ERole.NB_ROLES, ESex.NoSex);
            }
            return;
        }

        // First click on this slot: it previews the stored colour style, makes this the selected
        // slot and starts the count at 1, so the next click on it opens the tooltip.
        RefreshColor(invSlot.color_style_id);
        mCurIndex = currentItem.GetUIIndex;
        mTickCount = 0;
        ++mTickCount;
        // An expired item stays selected and previewed, but mCurSelectSheet is cleared, which
        // makes the restore button and the avatar refresh handlers refuse to act.
        bool bExpired = currentItem.IsExpired();
        if (bExpired)
        {
            mCurSelectSheet = null;
        }
    }

    /// <summary>
    /// Picker callback that hangs the chosen inventory item into slot mCurSelet of the current
    /// fashion. It ignores a parameter that is not an inventory location and any call made without
    /// full wardrobe data.
    /// </summary>
    private void SelectFashion(System.Object param1)
    {
        if (null == info || null == info.wardrobe || null == info.wardrobe.bag_grid ||null == info.wardrobe.items)
        {
            return;
        }
        INVENTORY.TInvLocation selectLocation = param1 as INVENTORY.TInvLocation;
        if (null == selectLocation)
        {
            return;
        }
        ZentaRix.PBMsgSlot slot = new ZentaRix.PBMsgSlot();
        slot.inv_type = (int)selectLocation.InvType;
        slot.slot = selectLocation.Slot;

        PBMsgWardrobeSlot msg = new PBMsgWardrobeSlot();
        msg.part = info.part;
        msg.type = info.type;
        msg.slot = mCurSelet;

        FashionAdvanceManager.GetInstance().SendWardrobeHangUp(slot, msg);
    }

    /// <summary>
    /// Refreshes every list entry and removes slot highlights, keeping the in-use marks.
    /// </summary>
    private void UIRefresh(ClientEvent eve)
    {
        if (null == mlistView)
        {
            return;
        }
        mlistView.ChangeAllItem();
        ClearSelectStatus(false);
    }

    /// <summary>
    /// Runs on the take-out reply when the manager's operation type is known. It shows the slot
    /// grid and refills the slots from info. Outside an apply, the click count drops to 0, so on
    /// the still-selected slot it takes two more clicks instead of one to reach the tooltip.
    /// </summary>
    private void RefreshClothOutOrPush(ClientEvent eve)
    {
        if(FashionAdvanceManager.GetInstance().mOpType == EWardrobeOpType.EUnKonw)
        {
            return;
        }
        

        if(null == info || null == info.wardrobe || null == info.wardrobe.items)
        {
            return;
        }
        if(null == mGarderobeArray)
        {
            return;
        }
        if (null != mFashionName)
        {
            mFashionName.text = FashionAdvanceManager.GetInstance().GetFashionName(info.part, info.type);
        }
        SetWarderobeStatus(false);

        if(null == info.wardrobe.bag_grid)
        {
            return;
        }
        if(FashionAdvanceManager.GetInstance().mOpType != EWardrobeOpType.EApply)
        {
            mTickCount = 0;
        }
        WardrobeData();
    }

    /// <summary>
    /// Fills the five slot widgets from info. With no stored items, each slot is cleared and shown
    /// as locked or open by comparing its index with bag_grid.open; unless the manager is in reset
    /// status, slot 0 gets the highlight. Otherwise each slot takes the stored item whose slot
    /// number equals its index and shows its sheet, expiry, in-use mark and colour tint. Slots
    /// without an item are set locked or open the same way.
    /// </summary>
    private void WardrobeData()
    {
        if (null == info || null == info.wardrobe || null == info.wardrobe.items)
        {
            return;
        }
        if (null == mGarderobeArray)
        {
            return;
        }
        if (0 == info.wardrobe.items.Count)
        {
            for (int i = 0; i < mGarderobeArray.Length; ++i)
            {
                if(null == mGarderobeArray[i] || null == mGarderobeArray[i].mItem)
                {
                    continue;
                }
                // i > open - 1 is the same as i >= open. With open = 3, slots 0 to 2 are open and
                // slots 3 and 4 are locked; open = 0 locks all five.
                if (i > (info.wardrobe.bag_grid.open - 1))
                {
                    mGarderobeArray[i].mItem.SetLock(true);
                    SetEquipColorStatusEx(mGarderobeArray[i].mSprite, false);
                    mGarderobeArray[i].mItem.FlushLabTips(false);
                }
                else
                {
                    mGarderobeArray[i].mItem.SetLock(false);
                    SetEquipColorStatusEx(mGarderobeArray[i].mSprite, true);
                    mGarderobeArray[i].mItem.FlushLabTips(true);
                    mGarderobeArray[i].mItem.SetWarderobeE(false);

                }
                mGarderobeArray[i].mItem.Clear();
                if (!FashionAdvanceManager.GetInstance().IsResetStatus)
                {
                    if (i == 0)
                    {
                        mGarderobeArray[i].mItem.SetSkillSelect(true);
                    }
                    else
                    {
                        mGarderobeArray[i].mItem.SetSkillSelect(false);
                    }
                }
            }
            return;
        }
        for (int i = 0; i < mGarderobeArray.Length; ++i )
        {
            if(null == mGarderobeArray[i] || null == mGarderobeArray[i].mItem)
            {
                continue;
            }
            // A local that hides the invSlot field; the field set by OnButtonIconClicked is not
            // touched here.
            PBMsgInvSlot invSlot = null;
            // If two records claim the same slot number, the first one in the list is used.
            for(int j = 0; j < info.wardrobe.items.Count; ++j)
            {
                if (null == info.wardrobe.items[j])
                {
                    continue;
                }
                if (info.wardrobe.items[j].slot == i)
                {
                    invSlot = info.wardrobe.items[j].item;
                    break;
                }
            }
            if (null != invSlot)
            {
                T3Sheets.ItemSheet sheet = SheetManager.GetInstance().GetSheetByID(invSlot.sheet_id) as T3Sheets.ItemSheet;
                if (null == sheet)
                {
                    return;
                }
                mGarderobeArray[i].mItem.SetSheet(sheet);
                mGarderobeArray[i].mItem.SetLock(false);
                mGarderobeArray[i].mItem.FlushLabTips(false);

                uint curTime = CountDownManager.GetInstance().GetTimeNow();
                // An expired_time of 0 means the item never expires. Otherwise the item counts as
                // expired once the countdown clock reaches that time.
                bool bExpired = invSlot.expired_time == 0 ? false : curTime >= invSlot.expired_time;
                mGarderobeArray[i].mItem.FlushExpireTimeActive(bExpired);

                SetEquipColorStatus(mGarderobeArray[i].mSprite, true);
                mGarderobeArray[i].mItem.SetWarderobeE(invSlot.is_style_use);
                SetEquipColorStyle(sheet, invSlot.color_style_id, mGarderobeArray[i].mSprite);
            }
            else
            {
                if (i > (info.wardrobe.bag_grid.open - 1))
                {
                    mGarderobeArray[i].mItem.SetLock(true);
                    SetEquipColorStatus(mGarderobeArray[i].mSprite, false);
                    mGarderobeArray[i].mItem.FlushLabTips(false);
                }
                else
                {
                    mGarderobeArray[i].mItem.SetLock(false);
                    SetEquipColorStatus(mGarderobeArray[i].mSprite, true);
                    mGarderobeArray[i].mItem.FlushLabTips(true);
                }
                mGarderobeArray[i].mItem.SetWarderobeE(false);
                mGarderobeArray[i].mItem.Clear();
                if (null != mGarderobeArray[i].mSprite)
                {
                    for (int k = 0; k < mGarderobeArray[i].mSprite.Length; ++k)
                    {
                        if (null != mGarderobeArray[i].mSprite[k])
                        {
                            mGarderobeArray[i].mSprite[k].color = Color.white;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles the default-look event by resetting the selected part of the preview entity to what
    /// the user actually wears. Clothes and wings copy the user's packed VPA or VPB. Any other
    /// attachment rebuilds the hair union, from the equipped fashion head or, when none is
    /// equipped, from the role's first default hair. It needs a selected slot item.
    /// </summary>
    private void UIRefreshAvatar(ClientEvent eve)
    {
        PlayerEntity playerEntity = CommonTipsManager.GetInstance().GetPlayerEntity();
        if (playerEntity == null)
        {
            return;
        }
        var vpInfo = playerEntity.GetVpInfo();
        if (vpInfo == null)
        {
            return;
        }
        if (null == mCurSelectSheet)
        {
            return;
        }
        UserEntity User = EntityManager.Instance.GetUserEntity();
        if (null == User)
        {
            return;
        }
        VisualPropertyInfo UserVP = User.GetVpInfo();
        if (UserVP == null)
        {
            return;
        }
        // Refreshes the equipped sheets and style ids first, because the head branch below reads
        // mCurSelectHeadSheet and mCurHairStyleId.
        GetCurFashionSheet();
        SLOTTYPE.EVisualSlot EveSlot = mCurSelectSheet.mAttachment;
        if (EveSlot == SLOTTYPE.EVisualSlot.CHEST_SLOT)
        {
            vpInfo.UpdateVPA(playerEntity, UserVP.CurVPA.VProperty64, vpInfo.CurVPA.VProperty64);
        }
        else if(EveSlot == SLOTTYPE.EVisualSlot.FASHION_WING_SLOT)
        {
            vpInfo.UpdateVPB(playerEntity, UserVP.CurVPB.VProperty64, vpInfo.CurVPB.VProperty64);
        }
        else
        {
            if(null == mCurSelectHeadSheet)
            {
                RoleHeadIconInfo roleHeadCfg = CreatePlayerManager.Instance.GetRoleHeadCfg((int)User.mPlayerSex, (int)User.mPlayerRole);
                if (null == roleHeadCfg)
                {
                    return;
                }
                List<AssetConf> list = roleHeadCfg.m_HairCfgList;
                if (list == null || list.Count == 0)
                {
                    return;
                }
                mCurSelectHeadSheet = SheetManager.GetInstance().GetItemSheet(list[0].m_SheetName);
                // A default hair that is not a fashion item is encoded as its slot id shifted left
                // one bit, with the unfashion flag in the lowest bit (the packing SetAvatar
                // decodes), and the method ends with the default message. A default hair that is a
                // fashion item falls through to the general path below.
                if (null != mCurSelectHeadSheet && !ItemTypeSupport.isFashion(mCurSelectHeadSheet.m_ItemType))
                {
                    VisualPropertyInfo.UnionVPC vpc;
                    vpc = new VisualPropertyInfo.UnionVPC();
                    int slotId = (int)VisualSlotManager.Instance.GetSlotIdBySheet(mCurSelectHeadSheet);
                    slotId = (slotId << 1) | ((int)SLOTTYPE.EClotheStatus.EClotheUnFashion);
                    vpc.Hair = (ushort)slotId;
                    vpc.Sex = (byte)User.mPlayerSex;
                    playerEntity.UpdateVisualPropertyVpc(0, (long)vpc.VProperty64, 0);
                    MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_Default");
                    return;
                }
            }
            VisualPropertyInfo.UnionVPC vpcEx;
            vpcEx = new VisualPropertyInfo.UnionVPC();
            // The sex comes from the preview entity's role, not from the user entity.
            vpcEx.Sex = (byte)CreatePlayerManager.GetInstance().GetRoleSexByType((int)playerEntity.mPlayerRole);
            vpcEx.HairStyleID = (ushort)mCurHairStyleId;
            vpcEx.SetHair(mCurSelectHeadSheet);
            vpInfo.UpdateVPC(playerEntity, vpcEx.VProperty64, 0);
        }
    }

    /// <summary>
    /// Handles a hang-in reply. It finds the stored record for the reply's slot and, if that slot's
    /// widget is still empty, shows the item and its colours. It then selects the slot with
    /// mCurIndex reset to 255, so the new item is previewed.
    /// </summary>
    private void WardrobeUp(ClientEvent eve)
    {
        if (null == eve || eve.GetParametersCout() != 1)
        {
            return;
        }
        PBMsgWardrobeSlot msg = null;
        eve.GetParameter<PBMsgWardrobeSlot>(ref msg, 0);
        if (null == msg)
        {
            return;
        }
        if (null == info || null == info.wardrobe || null == info.wardrobe.items)
        {
            return;
        }
        PBMsgInvSlot slot = null;
        for (int i = 0; i < info.wardrobe.items.Count; ++i )
        {
            if (null == info.wardrobe.items[i])
            {
                continue;
            }
            if (info.wardrobe.items[i].slot == msg.slot)
            {
                slot = info.wardrobe.items[i].item;
                break;
            }
        }
        if (null == slot)
        {
            return;
        }
        // The slot number is bounds-checked against the five widgets before indexing. A widget
        // that already holds item info is left as it is.
        if(null != mGarderobeArray && msg.slot < mGarderobeArray.Length && 
            null != mGarderobeArray[msg.slot] && null != mGarderobeArray[msg.slot].mItem && mGarderobeArray[msg.slot].mItem.GetInfo() == null)
        {
            T3Sheets.ItemSheet sheet = SheetManager.GetInstance().GetSheetByID(slot.sheet_id) as T3Sheets.ItemSheet;
            if(null == sheet)
            {
                return;
            }
            mGarderobeArray[msg.slot].mItem.SetSheet(sheet);
            mGarderobeArray[msg.slot].mItem.FlushLabTips(false);
            SetEquipColorStyle(sheet, slot.color_style_id, mGarderobeArray[msg.slot].mSprite);
            mCurIndex = 255;
            OnButtonIconClicked(mGarderobeArray[msg.slot].mItem);
        }
    }

    /// <summary>
    /// Handles an unlock reply. Slots up to and including the reply's slot become open and later
    /// ones locked, and info's open count becomes that slot plus one. For slot 2, slots 0 to 2
    /// open, slots 3 and 4 lock, and open becomes 3.
    /// </summary>
    private void OpenLockEvent(ClientEvent eve)
    {
        if (null == eve || eve.GetParametersCout() != 1)
        {
            return;
        }
        PBMsgWardrobeSlot msg = null;
        eve.GetParameter<PBMsgWardrobeSlot>(ref msg, 0);
        if (null == msg)
        {
            return;
        }
        if(null != mGarderobeArray)
        {
            for (int i = 0; i < mGarderobeArray.Length; ++i)
            {
                if(null == mGarderobeArray[i] || null == mGarderobeArray[i].mItem)
                {
                    continue;
                }
                if (i > msg.slot)
                {
                    mGarderobeArray[i].mItem.SetLock(true);
                    SetEquipColorStatus(mGarderobeArray[i].mSprite, false);
                    mGarderobeArray[i].mItem.FlushLabTips(false);
                }
                else
                {
                    mGarderobeArray[i].mItem.SetLock(false);
                    SetEquipColorStatus(mGarderobeArray[i].mSprite, true);
                    mGarderobeArray[i].mItem.FlushLabTips(true);
                }
            }
        }
        if(info != null && info.wardrobe != null && info.wardrobe.bag_grid != null)
        {
            info.wardrobe.bag_grid.open = (int)msg.slot + 1;
        }
        
    }

    /// <summary>
    /// Handles the restore reply by returning the whole preview entity to the user's look. Clothes
    /// and hair copy the user's packed unions. The wing union is rebuilt from the original wing
    /// sheet, the user's role and the currently equipped wing style. The slot selection is cleared
    /// first; without a selected item, only the no-default message is shown.
    /// </summary>
    private void SetDefault(ClientEvent eve)
    {
        // Reset before any check, so even an ignored event makes the next slot click a first
        // click.
        mCurIndex = 255;
        if (null == eve || eve.GetParametersCout() != 1)
        {
            return;
        }
        if(null == mCurSelectSheet)
        {
            MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_No_Default");
            return;
        }
        ClearSelectStatus();
        PlayerEntity playerEntity = CommonTipsManager.GetInstance().GetPlayerEntity();
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if(null == playerEntity || null == user)
        {
            return;
        }
        VisualPropertyInfo vpInfoPE = playerEntity.GetVpInfo();
        VisualPropertyInfo vpUser = user.GetVpInfo();
        if(null ==  vpInfoPE || null == vpUser)
        {
            return;
        }
        vpInfoPE.UpdateVPA(playerEntity, vpUser.CurVPA.VProperty64, vpInfoPE.CurVPA.VProperty64);
        T3Sheets.ItemSheet wingSheet = CFashionWingManager.GetInstance().GetOriginWingSheet();
        VisualPropertyInfo.UnionVPB vpb;
        vpb = new VisualPropertyInfo.UnionVPB();
        vpb.Role = vpUser.CurVPB.Role;
        vpb.Wing = (ushort)VisualSlotManager.GetInstance().GetSlotIdBySheet(wingSheet);
        vpb.WingStyleID = CFashionWingManager.GetInstance().GetCurEquipWingStyleId();
        vpInfoPE.UpdateVPB(playerEntity, vpb.VProperty64, vpInfoPE.CurVPB.VProperty64);
        vpInfoPE.UpdateVPC(playerEntity, vpUser.CurVPC.VProperty64, vpInfoPE.CurVPC.VProperty64);
        MessageCodeMgr.GetInstance().ShowMessage("Wardrobe_Default");
    }

    /// <summary>
    /// Redraws the avatar sprite from the stored preview sheets and style ids.
    /// </summary>
    private void OnOpenAvatar(ClientEvent eve)
    {
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (user == null)
        {
            return;
        }

        CommonTipsManager.GetInstance().SetAvatarEx(user.mPlayerRole, user.mPlayerSex, mCurSelectFashionSheet, mCurClotheStyleId, mCurSelectHeadSheet, mCurHairStyleId, mAvatarSprite ,mCurSelectWingSheet,mCurWingStyleId);
    }
    #endregion

    #region  请求消息
    /// <summary>
    /// Fills the shared colour info from a style id, creating it on first use, and returns that
    /// same shared object, so every caller sees the latest style.
    /// </summary>
    public ColorConfInfo GetColorInfo(uint styleId)
    {
        if (mColorInfo == null)
        {
            mColorInfo = new ColorConfInfo();
        }
        mColorInfo.FromStyleId(styleId);
        return mColorInfo;
    }

    /// <summary>
    /// Requests unlocking the slot at index open, which is the first locked slot; without grid data
    /// it sends 255.
    /// </summary>
    private void OpenLock()
    {
        if (null == info)
        {
            return;
        }
        uint mOpen = 255;
        if (null != info.wardrobe && null != info.wardrobe.bag_grid)
        {
            mOpen = (uint)info.wardrobe.bag_grid.open;
        }
        PBMsgWardrobeSlot msg = new PBMsgWardrobeSlot();
        msg.part = info.part;
        msg.type = info.type;
        msg.slot = mOpen;
        FashionAdvanceManager.GetInstance().SendWardrobeUnLock(msg);
    }

    /// <summary>
    /// Previews a colour style for the selected item on the tooltip player entity. It loads the
    /// colour info, then builds a clothes, wing or hair union depending on the sheet's attachment
    /// and applies it. The clothes and hair branches also store the result as preview state for
    /// OnOpenAvatar.
    /// </summary>
    private void RefreshColor(uint deyId)
    {
        mColorInfo = GetColorInfo(deyId);

        if (mColorInfo == null)
        {
            return;
        }

        PlayerEntity playerEntity = CommonTipsManager.GetInstance().GetPlayerEntity();

        if (playerEntity == null)
        {
            return;
        }

        VisualPropertyInfo vpInfo = playerEntity.GetVpInfo();
        if (vpInfo == null)
        {
            return;
        }

        if (null == mCurSelectSheet)
        {
            return;
        }
        PlayerSpawn spawn = playerEntity.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        
        // The callback removes itself once the spawn finishes loading, so each call registers a
        // one-shot listener.
        spawn.RegisterLoadCompleteEvent(OnPlayerSpawnComplete);

        SLOTTYPE.EVisualSlot EveSlot = mCurSelectSheet.mAttachment;
        if (EveSlot == SLOTTYPE.EVisualSlot.CHEST_SLOT ) 
        {
            VisualPropertyInfo.UnionVPA vpa;
            vpa = new VisualPropertyInfo.UnionVPA();
            vpa.ClotheStyleId = mColorInfo.mStyleId;
            vpa.SetCloth(mCurSelectSheet);
            
            vpInfo.UpdateVPA(playerEntity, vpa.VProperty64, 0);

            mCurSelectFashionSheet = mCurSelectSheet;
            mCurClotheStyleId = vpa.ClotheStyleId;
        }
        else if(EveSlot == SLOTTYPE.EVisualSlot.FASHION_WING_SLOT)
        {
            // The wing shown is the sheet the wing manager maps the selected sheet to, not the
            // selected sheet itself.
            T3Sheets.ItemSheet wingSheet = CFashionWingManager.GetInstance().GetCurStageWingSheet(mCurSelectSheet);
            ushort wingSheetId = (ushort)VisualSlotManager.Instance.GetSlotIdBySheet(wingSheet);
            VisualPropertyInfo.UnionVPB vpb;
            vpb = new VisualPropertyInfo.UnionVPB();
            vpb.Role = (byte)playerEntity.mPlayerRole;
            vpb.Wing = wingSheetId;
            vpb.WingStyleID = (byte)mColorInfo.mStyleId;
            vpInfo.UpdateVPB(playerEntity, vpb.VProperty64, 0);
        }
        else
        {
            VisualPropertyInfo.UnionVPC vpc;
            vpc = new VisualPropertyInfo.UnionVPC();
            vpc.Sex = (byte)CreatePlayerManager.GetInstance().GetRoleSexByType((int)playerEntity.mPlayerRole);
            vpc.HairStyleID = (ushort)mColorInfo.mStyleId;
            vpc.SetHair(mCurSelectSheet);
            vpInfo.UpdateVPC(playerEntity, vpc.VProperty64, 0);

            mCurSelectHeadSheet = mCurSelectSheet;
            mCurHairStyleId = vpc.HairStyleID;
        }
    }

    /// <summary>
    /// Unregisters itself from the preview entity's spawn after the load completes; the result code
    /// is not used.
    /// </summary>
    private void OnPlayerSpawnComplete(int result)
    {
        PlayerEntity playerEntity = CommonTipsManager.GetInstance().GetPlayerEntity();

        if (playerEntity == null)
        {
            return;
        }

        PlayerSpawn spawn = playerEntity.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        spawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnComplete);
    }
    #endregion
}
