/*
 * Drives a fashion dyeing window. Index 0 of mItmTargetInvLocs holds the garment, hair or wing
 * item being dyed, and indices 1 to 3 hold the dye materials for three parts, each part with a dye
 * button, a replace button and a colour sample. OnShow picks the item to dye, shows it, loads its
 * colour style into the ColorConfInfo held by FashionColorManager, raises an avatar creation event
 * and registers client event handlers; OnClose unregisters them. Buttons send dye, replace or
 * clear requests through MsgFashion, and the matching client events update the shared colour info,
 * the preview character, the dye slots and the colour samples.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;
using T3Sheets;

/// <summary>
/// 时装染色窗口
/// </summary>
class FashionColorPanel : TempPanelBase
{
    /// <summary>
    /// 染色界面的按钮类型
    /// </summary>
    public enum TItemTargetType
    {
        // 染色的装备
        TItemTargetType_0 = 0,
        // 第一部位的染料
        TItemTargetType_1 = 1,
        // 第二部位的染料
        TItemTargetType_2 = 2,
        // 第三部位的染料
        TItemTargetType_3 = 3,
        // 类型总数
        TItemTargetType_Count = 4,
    }

    /// <summary>
    /// Restore button; its click asks for confirmation and then sends a request to clear the dye on
    /// the main item.
    /// </summary>
    private UIButton m_RestoreBtn;
    private UIButton m_helpBtn;

    // 染色目标
    private UIGameItemEx2 mItmTarget;
    /// <summary>
    /// Selected inventory locations indexed by TItemTargetType. Slot 0 is the item being dyed and
    /// is read through GetMainInvLoc; slots 1 to 3 are the dye materials for the three parts. A
    /// null entry means nothing is chosen, and OnRemove nulls all four.
    /// </summary>
    private INVENTORY.TInvLocation[] mItmTargetInvLocs = new INVENTORY.TInvLocation[(int)TItemTargetType.TItemTargetType_Count];

    /// <summary>
    /// Widgets of the first part (child part0), tied to index TItemTargetType_1; its sample sprite
    /// shows the red channel colour.
    /// </summary>
    private UIGameItemEx2 mItmTarget1 = null;
    private UIButton m_ColorBtn1 = null;
    private UIButton m_ColorReplaceBtn1 = null;
    private UISlicedSprite m_ColorSampleSprite1 = null;
    private UILabel m_PartLabel1 = null;

    /// <summary>
    /// Widgets of the second part (child part1), tied to index TItemTargetType_2; its sample shows
    /// the green channel colour and its root group is m_PartTwo.
    /// </summary>
    private UIGameItemEx2 mItmTarget2 = null;
    private UIButton m_ColorBtn2 = null;
    private UIButton m_ColorReplaceBtn2 = null;
    private UISlicedSprite m_ColorSampleSprite2 = null;
    private UILabel m_PartLabel2 = null;

    /// <summary>
    /// Widgets of the third part (child part2), tied to index TItemTargetType_3; its sample shows
    /// the blue channel colour and its root group is m_PartThree.
    /// </summary>
    private UIGameItemEx2 mItmTarget3 = null;
    private UIButton m_ColorBtn3 = null;
    private UIButton m_ColorReplaceBtn3 = null;
    private UISlicedSprite m_ColorSampleSprite3 = null;
    private UILabel m_PartLabel3 = null;

    /// <summary>
    /// Root objects of the second and third part groups; SetLastTwoTargetItemActive shows or hides
    /// both together.
    /// </summary>
    private GameObject m_PartTwo = null;
    private GameObject m_PartThree = null;

    /// <summary>
    /// Roles allowed by the main item's sheet, filled by SetAvatarInfo. Entry i belongs to role
    /// button i, a pairing that OnClickRoleBtn and ChangeRoleBtnState both rely on.
    /// </summary>
    private List<ERole> reqList;
    /// <summary>
    /// Role currently shown on the preview avatar. OnShow and a new main-item selection reset it to
    /// ERole.unknown so SetAvaterEx does not skip the next role. RefreshColor uses it to get the
    /// sex for hair, and OnColorDyePlayerSpawnComplete uses it to choose part labels.
    /// </summary>
    ERole mLastShowERole;

    // 使用的颜色的信息
    private ColorConfInfo mColorInfo
    {
        // The colour info is kept in FashionColorManager rather than in this panel, so every read
        // and write here goes through that singleton and shares its state; OnRemove passes null to
        // it.
        get
        {
            return FashionColorManager.GetInstance().GetColorInfo();
        }
        set
        {
            FashionColorManager.GetInstance().SetColorInfo(value);
        }
    }

    /// <summary>
    /// Up to five role buttons named b_role1 to b_role5, each with a child Label; Awake hides them
    /// and SetAvatarInfo shows one per allowed role.
    /// </summary>
    private UIButton[] m_RoleBtn = new UIButton[5];
    private UILabel[] m_RoleName = new UILabel[5];
    /// <summary>
    /// Normal and pressed sprite names copied from the first role button in Awake.
    /// ChangeRoleBtnState marks the selected role by giving its button the pressed sprite as its
    /// normal sprite; if either name stays empty, no highlighting happens.
    /// </summary>
    private string m_RoleBtnNormalSprite = string.Empty;
    private string m_RoleBtnPressedSprite = string.Empty;
    private UISlicedSprite m_AvatarSprite;

    /// <summary>
    /// True while the client event handlers are registered, so repeated SetEventListen calls with
    /// the same value neither add duplicate handlers nor remove ones that are absent.
    /// </summary>
    private bool mEveListen = false;

    private void Awake()
    {
        // Awake only looks up widgets by child path and wires their clicks; a handler is attached
        // only when its widget was found.
        m_RestoreBtn = ObjectCommon.GetChildUIButton(gameObject, "b_restore");
        if (m_RestoreBtn != null)
        {
            EventDelegate.Set(m_RestoreBtn.onClick, OnRestoreBtnClick);
        }

        m_helpBtn = ObjectCommon.GetChildUIButton(gameObject, "b_help");
        if (m_helpBtn != null)
        {
            EventDelegate.Set(m_helpBtn.onClick, OnClickHelpBtn);
        }

        // AddChildComponent puts a UIGameItemEx2 on the it_target child; clicking it opens the
        // selection of the item to dye.
        mItmTarget = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it_target");
        if (mItmTarget != null)
        {
            mItmTarget.SetOnClicked(OnItmTargetClick);
        }

        mItmTarget1 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "part0/it");
        if (mItmTarget1 != null)
        {
            mItmTarget1.SetOnClicked(OnItmTarget1Click);
        }
        m_ColorBtn1 = ObjectCommon.GetChildUIButton(gameObject, "part0/b_color");
        if (m_ColorBtn1 != null)
        {
            // Each part's buttons capture their TItemTargetType value in the delegate, so the same
            // OnClickColorBtn and OnClickColorReplaceBtn serve all three parts.
            EventDelegate.Set(m_ColorBtn1.onClick, delegate() { this.OnClickColorBtn((int)TItemTargetType.TItemTargetType_1); });
        }
        m_ColorReplaceBtn1 = ObjectCommon.GetChildUIButton(gameObject, "part0/b_color_replace");
        if (m_ColorReplaceBtn1 != null)
        {
            EventDelegate.Set(m_ColorReplaceBtn1.onClick, delegate() { this.OnClickColorReplaceBtn((int)TItemTargetType.TItemTargetType_1); });
        }
        m_ColorSampleSprite1 = ObjectCommon.GetChildUISlicedSprite(gameObject, "part0/ss_color_sample");
        m_PartLabel1 = ObjectCommon.GetChildUILabel(gameObject, "part0/l_name_t");

        // The whole part1 and part2 groups are kept so both can later be hidden or shown in one
        // step.
        m_PartTwo = ObjectCommon.GetChild(gameObject, "part1", false);
        mItmTarget2 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "part1/it");
        if (mItmTarget2 != null)
        {
            mItmTarget2.SetOnClicked(OnItmTarget2Click);
        }
        m_ColorBtn2 = ObjectCommon.GetChildUIButton(gameObject, "part1/b_color");
        if (m_ColorBtn2 != null)
        {
            EventDelegate.Set(m_ColorBtn2.onClick, delegate() { this.OnClickColorBtn((int)TItemTargetType.TItemTargetType_2); });
        }
        m_ColorReplaceBtn2 = ObjectCommon.GetChildUIButton(gameObject, "part1/b_color_replace");
        if (m_ColorReplaceBtn2 != null)
        {
            EventDelegate.Set(m_ColorReplaceBtn2.onClick, delegate() { this.OnClickColorReplaceBtn((int)TItemTargetType.TItemTargetType_2); });
        }
        m_ColorSampleSprite2 = ObjectCommon.GetChildUISlicedSprite(gameObject, "part1/ss_color_sample");
        m_PartLabel2 = ObjectCommon.GetChildUILabel(gameObject, "part1/l_name_t");

        m_PartThree = ObjectCommon.GetChild(gameObject, "part2", false);
        mItmTarget3 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "part2/it");
        if (mItmTarget3 != null)
        {
            mItmTarget3.SetOnClicked(OnItmTarget3Click);
        }
        m_ColorBtn3 = ObjectCommon.GetChildUIButton(gameObject, "part2/b_color");
        if (m_ColorBtn3 != null)
        {
            EventDelegate.Set(m_ColorBtn3.onClick, delegate() { this.OnClickColorBtn((int)TItemTargetType.TItemTargetType_3); });
        }
        m_ColorReplaceBtn3 = ObjectCommon.GetChildUIButton(gameObject, "part2/b_color_replace");
        if (m_ColorReplaceBtn3 != null)
        {
            EventDelegate.Set(m_ColorReplaceBtn3.onClick, delegate() { this.OnClickColorReplaceBtn((int)TItemTargetType.TItemTargetType_3); });
        }
        m_ColorSampleSprite3 = ObjectCommon.GetChildUISlicedSprite(gameObject, "part2/ss_color_sample");
        m_PartLabel3 = ObjectCommon.GetChildUILabel(gameObject, "part2/l_name_t");

        string mStr = string.Empty;
        // Button index 0 maps to b_role1, index 4 to b_role5. Each button starts hidden until
        // SetAvatarInfo knows which roles the main item allows.
        for (int _i = 0, _count = m_RoleBtn.Length; _i < _count; ++_i) {
            mStr = string.Format("b_role{0}", _i + 1);
            m_RoleBtn[_i] = ObjectCommon.GetChildUIButton(gameObject, mStr);
            if (m_RoleBtn[_i] != null) {
                m_RoleName[_i] = ObjectCommon.GetChildUILabel(m_RoleBtn[_i].gameObject, "Label");
                m_RoleBtn[_i].gameObject.SetActive(false);
            }
        }
        m_AvatarSprite = ObjectCommon.GetChildUISlicedSprite(gameObject, "Renwuguadian");
        if (m_AvatarSprite != null) {
            // Registers the avatar sprite under the key playerAvatar; SetAvatar later hands this
            // same sprite to CommonTipsManager for the preview.
            AvatarManager.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);
        }
        // The first role button supplies both sprite names; if it is missing, both stay empty and
        // ChangeRoleBtnState does nothing.
        if (m_RoleBtn != null && m_RoleBtn.Length > 0 && m_RoleBtn[0] != null) {
            m_RoleBtnNormalSprite = m_RoleBtn[0].normalSprite;
            m_RoleBtnPressedSprite = m_RoleBtn[0].pressedSprite;
        }

        // b_help is looked up a second time and its click set again, here calling OnHelpBtnClick
        // with TItemTargetType_3, the same index OnClickHelpBtn passes.
        UIButton btn_help = ObjectCommon.GetChildUIButton(gameObject, "b_help");
        if (btn_help != null) {
            EventDelegate.Set(btn_help.onClick, delegate() { this.OnHelpBtnClick((int)TItemTargetType.TItemTargetType_3); });
        }
    }

    public override void OnShow(System.Object showParam = null)
    {
        // A location preset in FashionColorManager.m_OpenShowFashionColorInv takes priority.
        // Otherwise the main item is searched for among equipped items passing the DyeEquip
        // filter, and among bag equipment if no equipped item qualifies.
        if (FashionColorManager.GetInstance().m_OpenShowFashionColorInv == null)
        {
            PlayerInvManager.CItemFilterParam _param = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.DyeEquip);
            List<INVENTORY.TInvLocation> result = PlayerInvManager.GetInstance().GetSortedList(_param, TItemAssemble.enEquip);
            // With no candidates the method returns before flushing the slot, loading colour info
            // or registering handlers, so the panel stays without listeners until it is shown
            // again.
            if (result == null) {
                return;
            }
            if (result.Count == 0) {
                result = PlayerInvManager.GetInstance().GetSortedList(_param, TItemAssemble.enBagEquip);
            }
            if (result == null || result.Count == 0) {
                return;
            }
            // Prefers a Fashion_Raiment item. The loop does not stop at a match, so for sorted
            // candidates [hair, raiment A, raiment B] raiment B is chosen; with no raiment the
            // first candidate is used.
            bool _find = false;
            for (int i = 0; i < result.Count; ++i) {
                if (result[i] == null) {
                    continue;
                }
                GameItemSlot _item = PlayerInvManager.GetInstance().GetItem(result[i]);
                if (_item == null || _item.GetSheet() == null) {
                    continue;
                }
                if (_item.GetSheet().m_ItemType >= TItemType.Fashion_Raiment
                    || _item.GetSheet().m_ItemType <= TItemType.EndFashion)
                {
                    if (_item.GetSheet().m_ItemType == TItemType.Fashion_Raiment) {
                        _find = true;
                        mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_0] = result[i];
                    }
                }
            }
            if (!_find) {
                mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_0] = result[0];
            }
        }
        else
        {
            // The preset is consumed and cleared, so a later open without a preset falls back to
            // the search.
            mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_0] = FashionColorManager.GetInstance().m_OpenShowFashionColorInv;
            FashionColorManager.GetInstance().m_OpenShowFashionColorInv = null;
        }

        // From here on the main slot drives the view. It sets the item widget, sets whether parts
        // two and three are shown (only when the ShowFashionDyeingTarget setting is on), and sets
        // the colour info read from the item's style.
        FlushItem(mItmTarget, GetMainInvLoc(), true);
        if (xyjClient.Setting.ShowFashionDyeingTarget) {
            SetLastTwoTargetItemActive(GetMainInvLoc());
        }
        ResetColorInfoFromMainItem(GetMainInvLoc());
        // Resetting the shown role lets the avatar built after GEFashionColorCreateAvatar pick a
        // role even if it equals the one shown when the panel was last open.
        mLastShowERole = ERole.unknown;
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEFashionColorCreateAvatar);
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // Clears the preview character held by CommonTipsManager and removes the handlers that
        // OnShow registered.
        CommonTipsManager.GetInstance().ClearCharacter();
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        // Releases widget references, clears the main and part item widgets, and empties the
        // selected locations and role arrays so this panel keeps none of them referenced.
        m_RestoreBtn = null;
        if (mItmTarget != null)
        {
            mItmTarget.Clear();
        }
        mItmTarget = null;
        if (mItmTarget1 != null)
        {
            mItmTarget1.Clear();
        }
        mItmTarget1 = null;
        m_ColorBtn1 = null;
        m_ColorReplaceBtn1 = null;
        m_ColorSampleSprite1 = null;
        m_PartLabel1 = null;
        if (mItmTarget2 != null)
        {
            mItmTarget2.Clear();
        }
        mItmTarget2 = null;
        m_ColorBtn2 = null;
        m_ColorReplaceBtn2 = null;
        m_ColorSampleSprite2 = null;
        m_PartLabel2 = null;
        if (mItmTarget3 != null)
        {
            mItmTarget3.Clear();
        }
        mItmTarget3 = null;
        m_ColorBtn3 = null;
        m_ColorReplaceBtn3 = null;
        m_ColorSampleSprite3 = null;
        m_PartLabel3 = null;

        if (mItmTargetInvLocs != null)
        {
            for (int i = 0, endIndex = mItmTargetInvLocs.Length; i < endIndex; ++ i)
            {
                mItmTargetInvLocs[i] = null;
            }
        }

        // Sets FashionColorManager's shared colour info to null; GetColorInfo creates a new object
        // on its next use.
        mColorInfo = null;

        if (m_RoleBtn != null) {
            Array.Clear(m_RoleBtn, 0, m_RoleBtn.Length);
        }
        if (m_RoleName != null) {
            Array.Clear(m_RoleName, 0, m_RoleName.Length);
        }
        reqList = null;
        mColorInfo = null;
        m_AvatarSprite = null;
        m_RoleBtnNormalSprite = string.Empty;
        m_RoleBtnPressedSprite = string.Empty;
    }

    /// <summary>
    /// 设置客户端消息的注册与反注册
    /// </summary>
    /// <param name="bListen">是否注册</param>
    private void SetEventListen(bool bListen)
    {
        // OnShow calls this with true and OnClose with false; a call matching the current state
        // returns at once.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            // Seven handlers are registered: dye, replace and clear results, the preview player's
            // spawn, item additions, avatar creation and avatar reopening. The else branch removes
            // exactly these seven.
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionColorDye,
                OnFashionColorDyeChange);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionColorDyeReplace,
                OnFashionColorDyeReplaceChange);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionColorDyeClear,
                OnFashionColorDyeClearChange);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEColorDyePlayerSpawnComplete,
                OnColorDyePlayerSpawnComplete);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, 
                OnItemAdd);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFashionColorCreateAvatar,
                OnCreateAvatar);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar,
                OnOpenAvatar);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionColorDye, OnFashionColorDyeChange);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionColorDyeReplace, OnFashionColorDyeReplaceChange);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionColorDyeClear, OnFashionColorDyeClearChange);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEColorDyePlayerSpawnComplete,
                OnColorDyePlayerSpawnComplete);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd,
                OnItemAdd);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFashionColorCreateAvatar,
                OnCreateAvatar);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar,
                OnOpenAvatar);
            mEveListen = false;
        }
    }

    private void OnClickHelpBtn()
    {
        // Opens help page fashion_panel with entry index 3, the integer value of
        // TItemTargetType_3.
        HelpPanelManager.GetInstance().ShowHelpWindow("fashion_panel", (int)TItemTargetType.TItemTargetType_3);
    }

    private void OnRestoreBtnClick()
    {
        // Nothing happens without a main item; otherwise the clear request is sent only after the
        // player accepts the SureToResetColor confirmation.
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null) {
            return;
        }
        AffrimManager.GetInstance().ShowAffrimWindow(
            StringManagerParser.instance().GetStaticStringVal("SureToResetColor"),
            delegate()
            {
                PBMsgSlot _colorClearLoc = new PBMsgSlot();

                // The item is looked up again inside the confirmation callback, so it reflects the
                // inventory at the moment the player confirms.
                GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(_mainLoc);
                if (gis == null)
                {
                    return;
                }

                // Wardrobe items are addressed differently: GetWarderobeColorIndex yields a type,
                // a bag type and an index. inv_type packs the inventory type into bits 16 and up,
                // the type into bits 8 to 15 and the bag type into bits 0 to 7, e.g. 5, 2, 1 gives
                // 327680 + 512 + 1 = 328193. Type and bag type must each fit in 8 bits or they run
                // into the next field.
                if (_mainLoc.InvType == INVENTORY.TInventory.enInvWardRobeBag)
                {
                    int _type = 0;
                    int _bagType = 0;
                    int _index = 0;
                    FashionAdvanceManager.GetInstance().GetWarderobeColorIndex(gis, ref _type, ref _bagType, ref _index);

                    int _invtype = ((int)_mainLoc.InvType << 16) | _type << 8 | _bagType;
                    _colorClearLoc.inv_type = _invtype;
                    _colorClearLoc.slot = _index;
                }
                else
                {
                    // Any other inventory sends its plain inventory type and slot.
                    _colorClearLoc.inv_type = (int)_mainLoc.InvType;
                    _colorClearLoc.slot = _mainLoc.Slot;
                }
                MsgFashion.SendItemDyeClearRequest(_colorClearLoc);
            }
            );
    }

    /// <summary>
    /// 重设染色索引
    /// </summary>
    /// <param name="_invLoc">目标装备</param>
    private void ResetColorInfoFromMainItem(INVENTORY.TInvLocation _invLoc)
    {
        // A dye style id of 0 is treated as none, so the item's base colour style is used instead.
        // The result refills the shared colour info through GetColorInfo.
        GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(_invLoc);
        if (gis == null)
        {
            return;
        }

        uint _styleId = gis.GetDyeStyleId();
        if (_styleId == 0)
        {
            _styleId = gis.GetColorStyleId();
        }
        mColorInfo = GetColorInfo(_styleId);
    }

    /// <summary>
    /// 重设染色部位文本
    /// </summary>
    /// <param name="role"></param>
    private void ResetPartText(ERole role)
    {
        // Builds string keys such as TianMen_Part_1 to TianMen_Part_3 from the role. A role
        // outside the switch, including ERole.unknown, yields keys _Part_1 to _Part_3.
        string mPrefix = string.Empty;
        switch (role)
        {
            case ERole.TianMen:
                mPrefix = "TianMen";
                break;
            case ERole.LingYun:
                mPrefix = "LingYun";
                break;
            case ERole.MiaoYin:
                mPrefix = "MiaoYin";
                break;
            case ERole.BaiCao:
                mPrefix = "BaiCao";
                break;
            case ERole.DianCang:
                mPrefix = "DianCang";
                break;
            case ERole.QiXia:
                mPrefix = "QiXia";
                break;
        }
        mPrefix += "_Part_";
        if (m_PartLabel1 != null) {
            m_PartLabel1.text = StringManagerParser.instance().GetStaticStringVal(mPrefix + "1");
        }
        if (m_PartLabel2 != null) {
            m_PartLabel2.text = StringManagerParser.instance().GetStaticStringVal(mPrefix + "2");
        }
        if (m_PartLabel3 != null) {
            m_PartLabel3.text = StringManagerParser.instance().GetStaticStringVal(mPrefix + "3");
        }
    }

    /// <summary>
    /// 涂抹区域的样色颜色
    /// </summary>
    private void ResetSampleSpriteColor()
    {
        // Requires a main item. The three samples then take the red, green and blue channel
        // colours of the shared colour info, one per part.
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null) {
            return;
        }

        if (m_ColorSampleSprite1 != null) {
            m_ColorSampleSprite1.color = mColorInfo.m_RChannelColor;
        }

        if (m_ColorSampleSprite2 != null) {
            m_ColorSampleSprite2.color = mColorInfo.m_GChannelColor;
        }

        if (m_ColorSampleSprite3 != null) {
            m_ColorSampleSprite3.color = mColorInfo.m_BChannelColor;
        }
    }

    /// <summary>
    /// 检查已选的染料是否仍然有效
    /// </summary>
    private void CheckItmTargetInvLocs()
    {
        // Checks indices 1 to 3 only, leaving the main item alone. It nulls any dye slot whose
        // location no longer resolves to an item with a sheet, so ResetItemTargets can refill that
        // slot.
        for (int i = 1; i <= (int)TItemTargetType.TItemTargetType_3; ++i)
        {
            if (mItmTargetInvLocs[i] == null)
            {
                continue;
            }
            GameItemSlot item = PlayerInvManager.GetInstance().GetItem(mItmTargetInvLocs[i]);
            if (item == null || item.GetSheet() == null)
            {
                mItmTargetInvLocs[i] = null;
            }
        }
    }

    /// <summary>
    /// 重设目标装备
    /// </summary>
    private void ResetItemTargets()
    {
        // Candidates are bag or equipped items passing the FashDyeItem filter. Valid choices are
        // kept, and each emptied part slot takes the first candidate, so all three parts can point
        // at the same dye item. With no candidates, all three slots and their widgets are cleared.
        PlayerInvManager.CItemFilterParam _param = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.FashDyeItem);
        List<INVENTORY.TInvLocation> result = PlayerInvManager.GetInstance().GetSortedList(_param, TItemAssemble.enBagEquip);
        if (result != null && result.Count > 0)
        {
            CheckItmTargetInvLocs();

            if (mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_1] == null)
            {
                mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_1] = result[0];
            }
            if (mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_2] == null)
            {
                mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_2] = result[0];
            }
            if (mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_3] == null)
            {
                mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_3] = result[0];
            }

            FlushItem(mItmTarget1, mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_1], true);
            FlushItem(mItmTarget2, mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_2], true);
            FlushItem(mItmTarget3, mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_3], true);
        }
        else
        {
            mItmTarget1.Clear();
            mItmTarget2.Clear();
            mItmTarget3.Clear();
            mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_1] = null;
            mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_2] = null;
            mItmTargetInvLocs[(int)TItemTargetType.TItemTargetType_3] = null;
        }
    }

    /// <summary>
    /// 刷新颜色
    /// </summary>
    private void RefreshColor()
    {
        // Applies the current colour style to the preview character from CommonTipsManager. A
        // missing colour info, player, visual info, main item or sheet ends it without any change.
        if (mColorInfo == null)
        {
            return;
        }

        PlayerEntity _player = CommonTipsManager.GetInstance().GetPlayerEntity();
        if (_player == null)
        {
            return;
        }

        VisualPropertyInfo _vpi = _player.GetVpInfo();
        if (_vpi == null)
        {
            return;
        }

        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null)
        {
            return;
        }

        GameItemSlot _item = PlayerInvManager.GetInstance().GetItem(_mainLoc);
        if (_item == null)
        {
            return;
        }

        ItemSheet _sheet = _item.GetSheet();
        if (_sheet == null)
        {
            return;
        }

        // The sheet's attachment slot decides which packed visual value changes. Chest items set
        // the clothing style in VPA, wings set the wing slot and wing style in VPB, and every
        // other attachment is treated as hair in VPC. Each update passes the new 64-bit value
        // together with the current one.
        SLOTTYPE.EVisualSlot _attachment = _sheet.mAttachment;

        if (_attachment == SLOTTYPE.EVisualSlot.CHEST_SLOT)
        {
            VisualPropertyInfo.UnionVPA _vpa = new VisualPropertyInfo.UnionVPA();
            _vpa.ClotheStyleId = mColorInfo.mStyleId;
            _vpa.SetCloth(_sheet);
            _vpi.UpdateVPA(_player, _vpa.VProperty64, _vpi.CurVPA.VProperty64);
        }
        else if (_attachment == SLOTTYPE.EVisualSlot.FASHION_WING_SLOT)
        {
            VisualPropertyInfo.UnionVPB _tmpVpbRes = new VisualPropertyInfo.UnionVPB();
            ushort _slotId = (ushort)VisualSlotManager.Instance.GetSlotIdBySheet(_sheet);
            _tmpVpbRes.Wing = _slotId;
            // Only the low 8 bits of the style id are kept, so a style id of 300 becomes 44.
            _tmpVpbRes.WingStyleID = (byte)mColorInfo.mStyleId;
            _vpi.UpdateVPB(_player, _tmpVpbRes.VProperty64, _vpi.CurVPB.VProperty64);
        }
        else
        {
            VisualPropertyInfo.UnionVPC _vpc = new VisualPropertyInfo.UnionVPC();
            // The hair variant uses the sex of mLastShowERole, so it follows the role picked with
            // the role buttons rather than the player's own role.
            _vpc.Sex = (byte)CreatePlayerManager.GetInstance().GetRoleSexByType((int)mLastShowERole);
            _vpc.HairStyleID = (ushort)mColorInfo.mStyleId;
            _vpc.SetHair(_sheet);
            _vpi.UpdateVPC(_player, _vpc.VProperty64, _vpi.CurVPC.VProperty64);
        }
    }

    /// <summary>
    /// 发起染色的协议
    /// </summary>
    private void SendDyeRequest(TItemTargetType type)
    {
        // 限定染色种类
        if (type <= TItemTargetType.TItemTargetType_0
            || type >= TItemTargetType.TItemTargetType_Count)
        {
            // Only the part types 1 to 3 are accepted; the main slot value 0 and the count value 4
            // are rejected.
            return;
        }
        // 染色辅助判断
        if (mItmTargetInvLocs[(int)type] == null)
        {
            // Without a dye material in that part slot the player sees FASHION_COLOR_ITEM_EMPTY
            // and nothing is sent.
            MessageCodeMgr.GetInstance().ShowMessage("FASHION_COLOR_ITEM_EMPTY");
            return;
        }

        // 发送消息填充信息
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null)
        {
            return;
        }
        INVENTORY.TInvLocation _targetLoc = mItmTargetInvLocs[(int)type];
        if (_targetLoc == null)
        {
            return;
        }
        GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(_mainLoc);
        if (gis == null)
        {
            return;
        }

        PBMsgSlot _colorDyeLoc = new PBMsgSlot();

        // The dyed item's address uses the same wardrobe packing as the clear request: inventory
        // type from bit 16 up, type in bits 8 to 15, bag type in bits 0 to 7.
        if (_mainLoc.InvType == INVENTORY.TInventory.enInvWardRobeBag)
        {
            int _type = 0;
            int _bagType = 0;
            int _index = 0;
            FashionAdvanceManager.GetInstance().GetWarderobeColorIndex(gis, ref _type, ref _bagType, ref _index);

            int _invtype = ((int)_mainLoc.InvType << 16) | _type <<8 |_bagType;
            _colorDyeLoc.inv_type = _invtype;
            _colorDyeLoc.slot = _index;
        }
        else
        {
            _colorDyeLoc.inv_type = (int)_mainLoc.InvType;
            _colorDyeLoc.slot = _mainLoc.Slot;
        }


        // The material is addressed by its plain inventory type and slot, with no wardrobe
        // packing.
        PBMsgSlot _colorMaterialLoc = new PBMsgSlot();
        _colorMaterialLoc.inv_type = (int)_targetLoc.InvType;
        _colorMaterialLoc.slot = _targetLoc.Slot;

        // 发送协议
        MsgFashion.SendItemDyeRequest(_colorDyeLoc, _colorMaterialLoc, (int)type);
    }

    /// <summary>
    /// 发送染色替换的协议
    /// </summary>
    /// <param name="type"></param>
    private void SendDyeReplaceRequest(TItemTargetType type)
    {
        // 限定染色种类
        if (type <= TItemTargetType.TItemTargetType_0
            || type >= TItemTargetType.TItemTargetType_Count)
        {
            // Same range check as dyeing: only part types 1 to 3 pass.
            return;
        }

        // Replacing sends no material, only the main item's address and the part index, so an
        // empty part slot does not block it.
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null)
        {
            return;
        }
        GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(_mainLoc);
        if (gis == null)
        {
            return;
        }
        PBMsgSlot _dyeLoc = new PBMsgSlot();

        if (_mainLoc.InvType == INVENTORY.TInventory.enInvWardRobeBag)
        {
            int _type = 0;
            int _bagType = 0;
            int _index = 0;
            FashionAdvanceManager.GetInstance().GetWarderobeColorIndex(gis, ref _type, ref _bagType, ref _index);

            int _invtype = ((int)_mainLoc.InvType << 16) | _type <<8 |_bagType;
            _dyeLoc.inv_type = _invtype;
            _dyeLoc.slot = _index;
        }
        else
        {
            _dyeLoc.inv_type = (int)_mainLoc.InvType;
            _dyeLoc.slot = _mainLoc.Slot;
        }

        MsgFashion.SendItemDyeReplaceRequest(_dyeLoc, (int)type);
    }

    /// <summary>
    /// The int captured by the Awake delegates is cast back to the enum; SendDyeRequest rejects
    /// anything outside 1 to 3.
    /// </summary>
    private void OnClickColorBtn(int index)
    {
        this.SendDyeRequest((TItemTargetType)index);
    }

    private void OnClickColorReplaceBtn(int index)
    {
        this.SendDyeReplaceRequest((TItemTargetType)index);
    }

    private void OnHelpBtnClick(int index)
    {
        // Index selects the help entry inside the fashion_panel page.
        HelpPanelManager.GetInstance().ShowHelpWindow("fashion_panel", index);
    }

    #region Event Process

    /// <summary>
    /// 完成染色响应
    /// </summary>
    /// <param name="eve"></param>
    private void OnFashionColorDyeChange(ClientEvent eve)
    {
        // Expects exactly two int parameters, the second being the new style id; an event with any
        // other count is ignored.
        if (eve == null || eve.GetParametersCout() != 2)
        {
            return;
        }

        // Dye results are dropped while no colour info exists.
        if (mColorInfo == null)
        {
            return;
        }

        int _invType = 0;
        int _styleId = 0;
        eve.GetParameterInt32(ref _invType, 0);
        eve.GetParameterInt32(ref _styleId, 1);
        // The new style is written into the shared colour info. The preview, dye slots and samples
        // are then refreshed in that order, and the success message is shown last.
        mColorInfo = GetColorInfo((uint)_styleId);
        RefreshColor();
        ResetItemTargets();
        ResetSampleSpriteColor();
        MessageCodeMgr.GetInstance().ShowMessage("FASHION_COLOR_ITEM_DYE_SUCCESS");
    }

    /// <summary>
    /// 染色替换完成
    /// </summary>
    /// <param name="eve"></param>
    private void OnFashionColorDyeReplaceChange(ClientEvent eve)
    {
        // Only shows the success message; colour info and preview stay unchanged.
        MessageCodeMgr.GetInstance().ShowMessage("FASHION_COLOR_ITEM_REPLACE_SUCCESS");
    }

    /// <summary>
    /// 清色完成
    /// </summary>
    /// <param name="eve"></param>
    private void OnFashionColorDyeClearChange(ClientEvent eve)
    {
        // Expects exactly one uint parameter, the style id after clearing. Unlike a dye result,
        // the dye slots are not refreshed here.
        if (eve == null || eve.GetParametersCout() != 1)
        {
            return;
        }
        if (mColorInfo == null)
        {
            return;
        }
        uint _styleId = 0;
        eve.GetParameterUInt32(ref _styleId, 0);
        mColorInfo = GetColorInfo(_styleId);
        RefreshColor();
        ResetSampleSpriteColor();
        MessageCodeMgr.GetInstance().ShowMessage("FASHION_COLOR_ITEM_CLEAR_SUCCESS");
    }
    #endregion

    #region Event Function
    /// <summary>
    /// Called after a selection is stored, with the chosen location and the slot it went into.
    /// </summary>
    public delegate void AfterItemSelected(INVENTORY.TInvLocation invLoc, TItemTargetType targetType);

    private void FlushItem(UIGameItemEx2 itemEx, INVENTORY.TInvLocation loc, bool bFlush = true, bool isShowNeedCount = false)
    {
        // With bFlush false or a location that resolves to no item, the widget is emptied.
        // isShowNeedCount shows the sheet with its bag count; otherwise the widget is bound to the
        // location itself. Every call here uses the default false for isShowNeedCount.
        if (itemEx == null)
        {
            return;
        }

        if (!bFlush)
        {
            itemEx.Clear();
            return;
        }

        GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(loc);
        if (gis == null || gis.GetSheet() == null)
        {
            itemEx.Clear();
            return;
        }

        if (isShowNeedCount)
        {
            int itemCount = PlayerInvManager.GetInstance().GetItemCount(gis.GetSheet(), TItemAssemble.enBag);
            itemEx.SetSheet(gis.GetSheet(), itemCount);
        }
        else
        {
            itemEx.SetInfo(loc);
        }
    }

    private void ShowItmTargetSelectPanel(UIGameItemEx2 select, TItemTargetType itemTargetType, TItemSelectType selectType, AfterItemSelected afterItemSelected, bool IsSelect = false)
    {
        // Returns when the target index does not fit the location array.
        if (mItmTargetInvLocs == null || mItmTargetInvLocs.Length <= (int)itemTargetType)
        {
            return;
        }

        PlayerInvManager.CItemFilterParam _param = PlayerInvManager.GetInstance().GetFormulaFilterParam(selectType);

        // Candidates come from bag and equipped items passing selectType. Only the main slot
        // passes IsSelect true, and then, when the IsSelectWardrobe setting is on, wardrobe
        // entries are appended.
        List<INVENTORY.TInvLocation> _result = PlayerInvManager.GetInstance().GetSortedList(_param, TItemAssemble.enBagEquip);

        if (IsSelect && xyjClient.Setting != null && xyjClient.Setting.IsSelectWardrobe)
        {
            List<INVENTORY.TInvLocation> _wardrobe = FashionAdvanceManager.GetInstance().GetWarderobeColorInfo();
            if (_result != null && _wardrobe != null)
            {
                _result.AddRange(_wardrobe);
            }
        }

        // The callback runs when the player picks an entry. The location is stored in its slot,
        // shown in the widget, may toggle parts two and three, and is passed to afterItemSelected.
        // A parameter that is not a location is ignored.
        CommonSelectManager.GetInstance().ShowItemSelect(CommonSelectType.CST_FashionColorItem,
            delegate(System.Object param1)
            {
                INVENTORY.TInvLocation loc = param1 as INVENTORY.TInvLocation;
                if (loc == null)
                {
                    return;
                }
                mItmTargetInvLocs[(int)itemTargetType] = loc;
                FlushItem(select, loc);
                if (xyjClient.Setting.ShowFashionDyeingTarget) {
                    SetLastTwoTargetItemActive(loc);
                }
                if (afterItemSelected != null)
                {
                    afterItemSelected(loc, itemTargetType);
                }
            },
            _result,
            string.Empty
            );
        // Opens the shared selection window after it has been given the candidate list.
        GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
    }

    private void AfterItemTargetSelected(INVENTORY.TInvLocation invLoc, TItemTargetType targetType)
    {
        if (invLoc == null)
        {
            return;
        }
        // Only a new main item needs more work. The shown role is reset so the avatar rebuilds,
        // colour info is reloaded from the new item, and role buttons and preview are rebuilt.
        if (targetType == TItemTargetType.TItemTargetType_0)
        {
            mLastShowERole = ERole.unknown;
            ResetColorInfoFromMainItem(invLoc);
            SetAvatarInfo();
        }
    }

    private void OnItmTargetClick(UIGameItemEx2 currentSelect)
    {
        // The main slot uses the DyeEquip filter and may include wardrobe entries; the three part
        // slots use FashDyeItem without wardrobe entries.
        ShowItmTargetSelectPanel(mItmTarget, TItemTargetType.TItemTargetType_0, TItemSelectType.DyeEquip, AfterItemTargetSelected, true);
    }

    private void OnItmTarget1Click(UIGameItemEx2 currentSelect)
    {
        ShowItmTargetSelectPanel(mItmTarget1, TItemTargetType.TItemTargetType_1, TItemSelectType.FashDyeItem, AfterItemTargetSelected);
    }

    private void OnItmTarget2Click(UIGameItemEx2 currentSelect)
    {
        ShowItmTargetSelectPanel(mItmTarget2, TItemTargetType.TItemTargetType_2, TItemSelectType.FashDyeItem, AfterItemTargetSelected);
    }

    private void OnItmTarget3Click(UIGameItemEx2 currentSelect)
    {
        ShowItmTargetSelectPanel(mItmTarget3, TItemTargetType.TItemTargetType_3, TItemSelectType.FashDyeItem, AfterItemTargetSelected);
    }

    private void SetLastTwoTargetItemActive(INVENTORY.TInvLocation invLoc)
    {
        // Needs both part groups to exist before changing either.
        if (m_PartTwo == null || m_PartThree == null)
        {
            return;
        }

        ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(invLoc);
        // A dye material leaves the parts as they are, which matters because the selection
        // callback calls this for dye slots too.
        if (itemSheet == null || itemSheet.m_ItemType == TItemType.FashionColorDyeItem)
        {
            return;
        }

        bool _isActive = true;

        // Items of type BeginFashion or Fashion_Wing show only part one; any other item type shows
        // all three parts.
        if (itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing) 
        {
            _isActive = false;
        }
        m_PartTwo.SetActive(_isActive);
        m_PartThree.SetActive(_isActive);
    }

    #endregion

    #region Event Arguments

    // 染色信息
    public ColorConfInfo GetColorInfo(uint styleId)
    {
        // Reuses the single shared ColorConfInfo, creating it if needed, and refills it from the
        // style id. Callers then assign the same object back to mColorInfo.
        if (mColorInfo == null)
        {
            mColorInfo = new ColorConfInfo();
        }
        mColorInfo.FromStyleId(styleId);
        return mColorInfo;
    }

    #endregion

    #region Utility Function
    /// <summary>
    /// 获取主要的染色目标对象
    /// </summary>
    /// <returns></returns>
    private INVENTORY.TInvLocation GetMainInvLoc()
    {
        // Returns slot 0, or null when no main item is chosen.
        if (mItmTargetInvLocs == null)
        {
            return null;
        }
        INVENTORY.TInvLocation mainLoc = mItmTargetInvLocs[(int)FashionColorPanel.TItemTargetType.TItemTargetType_0];
        return mainLoc;
    }

    #endregion


    private void SetAvatarInfo() {
        // Rebuilds the role buttons from the main item's allowed roles and shows the avatar. It
        // returns early with no main item, no sheet or an empty role list, leaving the buttons as
        // they were.
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null) {
            return;
        }

        GameItemSlot _item = PlayerInvManager.GetInstance().GetItem(_mainLoc);
        if (_item == null) {
            return;
        }
        ItemSheet _sheet = _item.GetSheet();
        if (_sheet == null) {
            return;
        }
        reqList = _sheet.GetRolReqList();
        if (reqList == null || reqList.Count == 0) {
            return;
        }
        if (m_RoleBtn == null || m_RoleName == null) {
            return;
        }
        UserEntity _userEntity = EntityManager.GetInstance().GetUserEntity();
        ERole curRole = ERole.unknown;
        if (_userEntity != null) {
            curRole = _userEntity.mPlayerRole;
        }
        bool _hasCur = false;
        int _i = 0;
        // Buttons are filled in list order, up to five, and each click passes its index to
        // OnClickRoleBtn. A null button is skipped but still uses its index, keeping button i
        // paired with reqList[i].
        for (; _i < reqList.Count; ++_i) {
            if (_i >= m_RoleBtn.Length || _i >= m_RoleName.Length) {
                break;
            }
            if (m_RoleBtn[_i] == null || m_RoleName[_i] == null) {
                continue;
            }
            NGUITools.SetActiveSelf(m_RoleBtn[_i].gameObject, true);
            EventDelegate.Set(m_RoleBtn[_i].onClick, new EventDelegate.CallbackByParameter(OnClickRoleBtn), _i);
            m_RoleName[_i].text = StringManagerParser.instance().GetStaticStringVal(((ERole)reqList[_i]).ToString());
            // The player's own role is previewed when the item allows it; otherwise the first
            // allowed role is shown after the loop.
            if (curRole == ((ERole)reqList[_i])) {
                SetAvaterEx( reqList[_i]);
                _hasCur = true;
            }
            
        }
        // Buttons after the last filled index are hidden, e.g. with two allowed roles buttons 3 to
        // 5 disappear.
        for (; _i < m_RoleBtn.Length; ++_i) {
            if (m_RoleBtn[_i] != null) {
                NGUITools.SetActiveSelf(m_RoleBtn[_i].gameObject, false);
            }
        }
        if (!_hasCur && reqList.Count > 0) {
            SetAvaterEx(reqList[0]);
        }
    }

    private ItemSheet GetWingSheet() {
        // Returns the player's current wing sheet, or null when there is no player entity or wing.
        UserEntity _userEntity = EntityManager.GetInstance().GetUserEntity();
        if (_userEntity == null) {
            return null;
        }
        WingEntity _wing = _userEntity.GetWing();
        if (_wing == null) {
            return null;
        }
        return _wing.WingSheet;
    }

    private void SetAvaterEx(ERole role) {
        // Skips rebuilding when that role is already on show; SetAvatar itself rebuilds every
        // time.
        if (mLastShowERole == role) {
            return;
        }
        SetAvatar(role);
    }

    private void SetAvatar(ERole role) {
        // The role is recorded before the checks, so it counts as shown even when no main item
        // exists.
        mLastShowERole = role;
        INVENTORY.TInvLocation _mainLoc = GetMainInvLoc();
        if (_mainLoc == null) {
            return;
        }

        GameItemSlot _item = PlayerInvManager.GetInstance().GetItem(_mainLoc);
        if (_item == null) {
            return;
        }
        ItemSheet _sheet = _item.GetSheet();
        if (_sheet == null) {
            return;
        }
        ItemSheet _clothSheet = null;
        ItemSheet _colorsheet = null;
        ItemSheet _wingSheet = null;
        uint _clothColor = 0;
        uint _colorColor = 0;
        byte _wingColor = 0;
        // Sorts the main item by type. LtArm, MiArm, HeArm and Fashion_Raiment go in as clothing,
        // BeginFashion as the second sheet argument, and Fashion_Wing as the wing; each takes the
        // item's base colour style.
        if (_sheet.m_ItemType == TItemType.LtArm
            || _sheet.m_ItemType == TItemType.MiArm
            || _sheet.m_ItemType == TItemType.HeArm
            || _sheet.m_ItemType == TItemType.Fashion_Raiment) {
            _clothSheet = _sheet;
            _clothColor = _item.GetColorStyleId();
        }
        if (_sheet.m_ItemType == TItemType.BeginFashion) {
            _colorsheet = _sheet;
            _colorColor = _item.GetColorStyleId();
        }
        if (_sheet.m_ItemType == TItemType.Fashion_Wing) {
            _wingSheet = _sheet;
            // The wing style is narrowed to a byte, keeping only its low 8 bits.
            _wingColor = (byte)_item.GetColorStyleId();
        }
        
        ESex _sex = CreatePlayerManager.GetInstance().GetRoleSexByType((int)role);
        UserEntity _userEntity = EntityManager.GetInstance().GetUserEntity();
        // A role without a fixed sex falls back to the player's sex, or to male when there is no
        // player entity.
        if (_sex == ESex.NoSex) {
            if (_userEntity != null) {
                _sex = _userEntity.mPlayerSex;
            } else {
                _sex = ESex.Male;
            }
        }
        
        // A missing wing sheet is taken from the player's current wing. A wing colour of 0 is
        // treated as unset and taken from the player's visual info, so the preview shows the
        // player's own wing.
        if (_wingSheet == null) {
            _wingSheet = GetWingSheet();
        }
        if (_wingColor == 0 && _userEntity != null) {
            VisualPropertyInfo _vpi = _userEntity.GetVpInfo();
            if (_vpi != null) {
                _wingColor = _vpi.WingStyleID;
            }
        }
        CommonTipsManager.GetInstance().SetAvatar(role, _sex, _clothSheet, _clothColor, _colorsheet, 
            _colorColor, m_AvatarSprite, _wingSheet, _wingColor);
        // Highlights the chosen role's button once the preview is set up.
        ChangeRoleBtnState(role);
    }

    private void ChangeRoleBtnState(ERole role) {
        // Needs the role list, the buttons and both sprite names captured in Awake.
        if (reqList == null || m_RoleBtn == null || m_RoleBtnNormalSprite == string.Empty
            || m_RoleBtnPressedSprite == string.Empty) {
            return;
        }
        // Only buttons with a matching reqList entry change; the selected role gets the pressed
        // sprite and the others get the normal one.
        for (int _i = 0, _count = m_RoleBtn.Length; _i < _count; ++_i) {
            if (_i >= reqList.Count) {
                continue;
            }
            if (m_RoleBtn[_i] != null) {
                m_RoleBtn[_i].normalSprite = (role == reqList[_i]) ? m_RoleBtnPressedSprite : m_RoleBtnNormalSprite;
            }
        }
    }

    /// <summary>
    /// 染色玩家出生完成
    /// </summary>
    /// <param name="eve"></param>
    private void OnColorDyePlayerSpawnComplete(ClientEvent eve)
    {
        // Once the preview character exists, the colour can be applied to it. Dye slots and
        // samples are refreshed, and the part labels follow the role just shown.
        RefreshColor();
        ResetItemTargets();
        ResetSampleSpriteColor();
        ResetPartText(mLastShowERole);
    }

    private void OnItemAdd(ClientEvent eve)
    {
        // Any added item may be a dye, so invalid or empty part slots are checked and refilled.
        ResetItemTargets();
    }

    private void OnCreateAvatar(ClientEvent eve) {
        // Builds the role buttons and the preview for the current main item.
        SetAvatarInfo();
    }

    private void OnOpenAvatar(ClientEvent eve) {
        // Rebuilds the preview for the last shown role without the same-role check in SetAvaterEx.
        SetAvatar(mLastShowERole);
    }

    private void OnClickRoleBtn(int index)
    {
        // The index comes from a button set up by SetAvatarInfo; an index past the current list is
        // ignored.
        if (reqList == null)
        {
            return;
        }
        if (index >= reqList.Count)
        {
            return;
        }
        SetAvaterEx(reqList[index]);
    }
}
