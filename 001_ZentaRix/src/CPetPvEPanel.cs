/*
 * Drives a pet PvE screen that shows the player's own pet formation and score beside a scrollable
 * list of pet dungeons, with details for the selected dungeon. OnReflectionInit caches widget
 * components, adding them where missing, and wires buttons. OnShow registers event handlers, sends
 * the PvE request and redraws from current manager data. CPetPvEDungeonItem.SetSelect stores the
 * chosen index in CPetBattleManager, and FreshDungeonInfo reads that selection back to fill in
 * lock state, counts, wipe tickets, rewards, the enemy formation and the avatar preview. OnClose
 * unregisters the handlers, and OnRemove drops the cached references.
 */
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;

/// <summary>
/// Holds two widget groups: player formation widgets filled by FreshBaseInfo, and dungeon widgets
/// filled by FreshDungeonInfo and FreshDungeonList.
/// </summary>
public class CPetPvEPanel : GameUIPanelBase
{
    public UILabel mChallengeTimes;
    /// <summary>
    /// Slot objects whose list position becomes the formation position passed to
    /// GetPetFormationInfo in FreshBaseInfo.
    /// </summary>
    public GameObject[] mPetFormationGoList;
    public UILabel mBattleScore;

    //地下城
    public UILabel mDungeonBattleScore;
    /// <summary>
    /// Reward slot objects; OnReflectionInit hides them, and FreshDungeonInfo shows only as many as
    /// the selected dungeon lists.
    /// </summary>
    public GameObject[] mRewardItemGoList;
    public List<UIGameItemEx2> mRewardItemList;
    public UILabel mDungeonChallengeTimes;
    public GameObject[] mDungeonPetFormationGoList;
    /// <summary>
    /// Shows owned wipe tickets against the cost for the selected dungeon, turning red when owned
    /// is below cost.
    /// </summary>
    public UILabel mWipeTicket;
    public GameObject mWipeTicketGo;
    public UIListView mDungeonListView;
    public UILabel mLockTips;
    public UIButton mWipeBtn;
    public UIButton mChallengeBtn;
    public GameObject mAvatarGo;
    public GameObject mPlayerGo;

    private UISlicedSprite mAvatarSprite;
    /// <summary>
    /// True while the five client event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;
    private List<CPetFormationItem> mPetFormationList;
    private List<CPetFormationItem> mDungeonPetFormationList;
    private HeadIconBase mHeadIcon = new HeadIconBase();
    /// <summary>
    /// Starts as white and is replaced by the ticket label's own color at init, so the label can
    /// return to it after being tinted red.
    /// </summary>
    private Color mDefaultColor = Color.white;

    public override void OnReflectionInit()
    {
        base.OnStart();

        if (mPlayerGo != null)
        {
            UISlicedSprite sprite = ObjectCommon.GetChildUISlicedSprite(mPlayerGo, "head");
            UITexture texture = ObjectCommon.GetChildUITexture(mPlayerGo, "head_tex");

            if (mHeadIcon != null)
            {
                mHeadIcon.SetIcon(sprite, texture);
            }
        }

        if (mWipeTicketGo != null)
        {
            UIButton button = mWipeTicketGo.GetComponent<UIButton>();
            if (button != null)
            {
                // The consume type travels as an int and OnClickMoneyTipBtn casts it back to
                // TConsumeType.
                EventDelegate.Set(button.onClick, OnClickMoneyTipBtn, (int)TConsumeType.RushTicket);
            }

            // Stays hidden until FreshDungeonInfo finds a dungeon record with at least one best
            // star.
            NGUITools.SetActiveSelf(mWipeTicketGo, false);
        }

        // A component is added where a slot lacks one, but null slots are skipped, so a null in
        // the array shifts later positions down: [a, null, b] yields list [a, b], and b then
        // receives formation position 1.
        mPetFormationList = new List<CPetFormationItem>();
        if (mPetFormationGoList != null)
        {
            for (int i = 0; i < mPetFormationGoList.Length; ++i)
            {
                if (mPetFormationGoList[i] != null)
                {
                    CPetFormationItem item = mPetFormationGoList[i].GetComponent<CPetFormationItem>();

                    if (item == null)
                    {
                        item = mPetFormationGoList[i].AddComponent<CPetFormationItem>();
                    }

                    mPetFormationList.Add(item);
                }
            }
        }

        mRewardItemList = new List<UIGameItemEx2>();
        if (mRewardItemGoList != null)
        {
            for (int i = 0; i < mRewardItemGoList.Length; ++i)
            {
                if (mRewardItemGoList[i] != null)
                {
                    UIGameItemEx2 item = mRewardItemGoList[i].GetComponent<UIGameItemEx2>();

                    if (item == null)
                    {
                        item = mRewardItemGoList[i].AddComponent<UIGameItemEx2>();
                    }

                    mRewardItemList.Add(item);

                    // Each reward slot opens an item tooltip through OnRewardItemClick.
                    item.SetOnClicked(OnRewardItemClick);
                    NGUITools.SetActiveSelf(item.gameObject, false);
                }
            }
        }

        mDungeonPetFormationList = new List<CPetFormationItem>();
        if (mDungeonPetFormationGoList != null)
        {
            for (int i = 0; i < mDungeonPetFormationGoList.Length; ++i)
            {
                if (mDungeonPetFormationGoList[i] != null)
                {
                    CPetFormationItem item = mDungeonPetFormationGoList[i].GetComponent<CPetFormationItem>();

                    if (item == null)
                    {
                        item = mDungeonPetFormationGoList[i].AddComponent<CPetFormationItem>();
                    }

                    mDungeonPetFormationList.Add(item);
                }
            }
        }

        if (mWipeBtn != null)
        {
            EventDelegate.Set(mWipeBtn.onClick, OnWipeClick);
        }

        if (mChallengeBtn != null)
        {
            EventDelegate.Set(mChallengeBtn.onClick, OnChallengeClick);
        }

        if (mAvatarGo != null)
        {
            // This sprite is registered with AvatarManager under the panel name; FreshDungeonInfo
            // later renders the selected dungeon's first pet into it.
            mAvatarSprite = ObjectCommon.GetChildUISlicedSprite(mAvatarGo, "Renwuguadian");

            Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "pet_pve_panel", true);
        }

        if (mWipeTicket != null)
        {
            // Captured here, before FreshDungeonInfo can tint the label red, so the restore color
            // matches the label's designed color.
            mDefaultColor = mWipeTicket.color;
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Handlers are registered before the request goes out, so a response event can trigger a
        // redraw; FreshUI then draws immediately from whatever the managers already hold.
        SetEventListen(true);

        MsgActivity.SendPetBattlePvERequest();

        FreshUI(null);
    }

    /// <summary>
    /// Nulling mHeadIcon and the formation lists makes the later refresh methods skip those parts
    /// through their null checks.
    /// </summary>
    public override void OnRemove()
    {
        mChallengeTimes = null;
        mBattleScore = null;
        mPetFormationGoList = null;
        mDungeonListView = null;

        mDungeonBattleScore = null;
        mRewardItemGoList = null;
        mRewardItemList = null;
        mDungeonChallengeTimes = null;
        mDungeonPetFormationGoList = null;
        mWipeTicket = null;
        mWipeTicketGo = null;
        mLockTips = null;
        mWipeBtn = null;
        mChallengeBtn = null;
        mAvatarGo = null;
        mPlayerGo = null;

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }

        mAvatarSprite = null;

        if (mPetFormationList != null)
        {
            mPetFormationList.Clear();
            mPetFormationList = null;
        }

        if (mDungeonPetFormationList != null)
        {
            mDungeonPetFormationList.Clear();
            mDungeonPetFormationList = null;
        }

        mDefaultColor = Color.white;
    }

    public override void OnClose()
    {
        // Unregisters the handlers and clears NPC avatars, including the dungeon pet preview
        // created in FreshDungeonInfo.
        SetEventListen(false);

        Singleton<AvatarManager>.GetInstance().ClearNpc();
    }

    /// <summary>
    /// Returns early when the requested state already holds, so a repeated OnShow does not register
    /// duplicate handlers. Dungeon change, dungeon count refresh and energy change all route to
    /// FreshDungeonInfo.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetPvEDungeonChanged, FreshDungeonInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetPvEFresh, FreshUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetFormationFresh, FreshBaseInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshDungeonNum, FreshDungeonInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEnergyChanged, FreshDungeonInfo);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetPvEDungeonChanged, FreshDungeonInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetPvEFresh, FreshUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetFormationFresh, FreshBaseInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshDungeonNum, FreshDungeonInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEnergyChanged, FreshDungeonInfo);

            mEveListen = false;
        }
    }

    /// <summary>
    /// The event argument is unused, so null may be passed, as OnShow does. The dungeon details are
    /// not redrawn here directly.
    /// </summary>
    private void FreshUI(ClientEvent evt)
    {
        FreshBaseInfo(null);

        FreshDungeonList();
    }

    /// <summary>
    /// Refreshes the head icon, the UserPvE battle score and every formation slot from
    /// CPetBattleManager.
    /// </summary>
    private void FreshBaseInfo(ClientEvent evt)
    {
        UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (entity != null && mHeadIcon != null)
        {
            mHeadIcon.SetIconData(entity.mPlayerSex, entity.mPlayerRole, Singleton<NewCharInfoManager>.GetInstance().GetSelfFileID());
        }

        if (mBattleScore != null)
        {
            mBattleScore.text = string.Format(
                StringManagerParser.instance().GetStaticStringVal("petbattle_battlescore"),
                Singleton<CPetBattleManager>.GetInstance().GetPetBattleScore(ePetFormationType.UserPvE));
        }

        if (mPetFormationList == null)
        {
            return;
        }

        // The list index doubles as the formation position, so a null entry skips a position
        // rather than reassigning it.
        int i = 0;
        for (; i < mPetFormationList.Count; ++i)
        {
            if (mPetFormationList[i] == null)
            {
                continue;
            }

            PBPetBattleInfoOne info = Singleton<CPetBattleManager>.GetInstance().GetPetFormationInfo(i, ePetFormationType.UserPvE);

            mPetFormationList[i].Init(i, ePetFormationType.UserPvE, info, false);
        }
    }

    /// <summary>
    /// Returns at once when no dungeon is selected or its sheet has no id, leaving the previous
    /// dungeon display unchanged.
    /// </summary>
    private void FreshDungeonInfo(ClientEvent evt)
    {
        DungeonSheet sheet = Singleton<CPetBattleManager>.GetInstance().GetCurSelectDungeon();

        if (sheet == null || sheet.sheetID == null)
        {
            return;
        }

        if (mDungeonBattleScore != null)
        {
            mDungeonBattleScore.text = string.Format(
                StringManagerParser.instance().GetStaticStringVal("petbattle_dungeon_battlescore"),
                sheet.RecommendDescription);
        }

        DungeonDetail dungeonInfo = Singleton<DungeonManager>.GetInstance().GetDungeonInfoBySheetID(sheet.sheetID.ID);

        bool isLock = Singleton<CPetBattleManager>.GetInstance().IsLock(sheet.sheetID.ID);
        if (mLockTips != null)
        {
            NGUITools.SetActiveSelf(mLockTips.gameObject, isLock);
        }

        if (mWipeBtn != null)
        {
            // Wiping is offered only once a dungeon record exists with a best star above zero;
            // unlocked but unstarred dungeons show only the challenge button.
            NGUITools.SetActiveSelf(mWipeBtn.gameObject, (dungeonInfo != null && dungeonInfo.BestStar > 0));
        }

        if (mChallengeBtn != null)
        {
            NGUITools.SetActiveSelf(mChallengeBtn.gameObject, !isLock);
        }

        if (mDungeonChallengeTimes != null)
        {
            // Text is formatted only for unlocked dungeons; a locked one hides the label and keeps
            // its old text.
            if (!isLock)
            {
                mDungeonChallengeTimes.text = string.Format(
                    StringManagerParser.instance().GetStaticStringVal("petbattle_today_times"),
                    Singleton<TimeManager>.GetInstance().GetLeftTimeStr(sheet.sheetID.ID, (int)PB_TIME_TYPE.TIME_TYPE_DUNGEON));
            }
            NGUITools.SetActiveSelf(mDungeonChallengeTimes.gameObject, !isLock);
        }

        if (mChallengeTimes != null)
        {
            // These counts are queried with 0 rather than the sheet id. A total of zero or less
            // shows the unlimited-times string; otherwise done and total fill the format, so 2
            // done of 5 passes 2 and 5.
            int curTimes = Singleton<TimeManager>.GetInstance().GetDoneTime(0, (int)PB_TIME_TYPE.TIME_TYPE_DUNGEON);
            int maxTimes = Singleton<TimeManager>.GetInstance().GetTotalTime(0, (int)PB_TIME_TYPE.TIME_TYPE_DUNGEON);

            if (maxTimes <= 0)
            {
                mChallengeTimes.text = StringManagerParser.instance().GetStaticStringVal("UnTimesLimit");
            }
            else
            {
                mChallengeTimes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_challenge_times"),
                    curTimes, maxTimes);
            }
        }

        if (dungeonInfo != null)
        {
            // The cost index is one below the best star, so a best star of 3 looks up cost index
            // 2. With a best star of 0 the index is -1, and the ticket group below is hidden.
            int wipeCost = sheet.GetAccessRushCost(dungeonInfo.BestStar - 1);

            if (mWipeTicketGo != null)
            {
                NGUITools.SetActiveSelf(mWipeTicketGo, dungeonInfo.BestStar > 0);
            }

            if (mWipeTicket != null)
            {
                int iTicket = Singleton<DungeonManager>.GetInstance().GetWipNum();

                // The label turns red when owned tickets are below cost, so owning 1 with a cost
                // of 2 shows "1/2" in red.
                if (iTicket >= wipeCost)
                {
                    mWipeTicket.color = mDefaultColor;
                }
                else
                {
                    mWipeTicket.color = Color.red;
                }

                mWipeTicket.text = string.Format("{0}/{1}", iTicket, wipeCost);
            }
        }
        else
        {
            NGUITools.SetActiveSelf(mWipeTicketGo, false);
        }


        // When the sheet has no reward list, the loop does not run and the slots keep their
        // previous visibility. With 2 rewards and 4 slots, slots 0 and 1 are shown and slots 2 and
        // 3 are hidden. A slot whose item sheet lookup fails is shown but keeps its previous item.
        List<string> rewardItems = sheet.mRewardShowItemsSheetName;
        int rewardItemCount = rewardItems == null ? 0 : rewardItems.Count;
        if (rewardItems != null)
        {
            for (int i = 0; i < mRewardItemList.Count; ++i)
            {
                if (mRewardItemList[i] == null)
                {
                    continue;
                }

                NGUITools.SetActiveSelf(mRewardItemList[i].gameObject, i < rewardItemCount);

                if (i < rewardItemCount)
                {
                    ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(rewardItems[i]);

                    if (item != null)
                    {
                        mRewardItemList[i].SetSheet(item, false);
                    }
                }
            }
        }

        // Every enemy slot gets its own position together with the same dungeon sheet.
        if (mDungeonPetFormationList != null)
        {
            for (int i = 0; i < mDungeonPetFormationList.Count; ++i)
            {
                if (mDungeonPetFormationList[i] == null)
                {
                    continue;
                }

                mDungeonPetFormationList[i].InitDungeon(i, ePetFormationType.Dungeon, sheet);
            }
        }

        // Only the dungeon's first pet is previewed. The early returns here end the method, since
        // the preview is the last step.
        if (mAvatarSprite != null)
        {
            DfnDungeonPet[] sheetPets = sheet.GetDungeonPet();
            if (sheetPets == null || sheetPets.Length <= 0)
            {
                return;
            }

            if (sheetPets[0] == null)
            {
                return;
            }

            Singleton<AvatarManager>.GetInstance().CreateNpcAvatarbyName(mAvatarSprite, sheetPets[0].SheetName,
                CameraRender.ERenderTargetType.EFullRenderTarget, false, ESlotType.NpcAvatar);

            // The sprite's depth is set to 0 after the NPC avatar is created.
            if (mAvatarSprite != null)
            {
                mAvatarSprite.depth = 0;
            }
        }
    }

    /// <summary>
    /// Rebuilds the list with one item per pet dungeon, then scrolls to and selects the current
    /// challenge index. Selection reaches CPetBattleManager through CPetPvEDungeonItem.SetSelect.
    /// </summary>
    private void FreshDungeonList()
    {
        if (mDungeonListView != null)
        {
            mDungeonListView.Clear();
            mDungeonListView.AddItem<CPetPvEDungeonItem>(
                Singleton<DungeonManager>.GetInstance().GetPetDungeonCount(), false);

            int index = Singleton<DungeonManager>.GetInstance().GetCurChallengeDungeonIndex();
            mDungeonListView.MoveTo(index, true);
            mDungeonListView.SetSelectByIndex(index);
        }
    }

    private void OnCloseClick()
    {
        // Closes through the rollback path, and only when the panel is visible.
        if (GameUIManager.instance.IsPanelVisible("pet_pve_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("pet_pve_panel");
        }
    }

    private void OnClickMoneyTipBtn(int index)
    {
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    private void OnWipeClick()
    {
        // Only a ticket count of zero or less is rejected here with the RushTikNull message; the
        // count is not compared against the rush cost before the request is sent.
        int curWipeNum = Singleton<DungeonManager>.GetInstance().GetWipNum();
        if (curWipeNum <= 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }

        Singleton<CPetBattleManager>.GetInstance().SendDungeonRush();
    }

    private void OnChallengeClick()
    {
        // Zero pets shows the no-pets message code as a string. One or two pets asks for
        // confirmation, with EnterDungeon as the confirm callback. Three or more enters directly.
        int petCount = Singleton<CPetBattleManager>.GetInstance().GetFormationPetCount(ePetFormationType.UserPvE);

        if (petCount == 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(((int)MsgCodeDefine.EMSGCODE_PB_NO_PETS).ToString());
            return;
        }

        if (petCount < 3)
        {
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                StringManagerParser.instance().GetStaticStringVal("petbattle_tips"),
                EnterDungeon, null, TConsumeFunction.None);
        }
        else
        {
            EnterDungeon();
        }
    }

    private void OnHelpTipClick()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("pet_pve_panel", 0);
    }

    private void EnterDungeon()
    {
        Singleton<CPetBattleManager>.GetInstance().SendEnterDungeon();
    }


    /// <summary>
    /// Shows a tooltip for the slot's item sheet, doing nothing when the slot or its sheet is null.
    /// </summary>
    private void OnRewardItemClick(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }

        ItemSheet item = current.GetSheet();
        if (item == null)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
    }
}

/// <summary>
/// One entry in the dungeon list view; mIndex selects the pet dungeon from DungeonManager, and it
/// shows that dungeon's pet, selection frame, lock grey-out and best-star count.
/// </summary>
class CPetPvEDungeonItem : UIListItem
{
    /// <summary>
    /// Matches the child objects star1 to star3 looked up in Awake.
    /// </summary>
    private const int Max_Star_Num = 3;

    private GameObject mPetFormationGo;
    private UISprite[] mStarGos;
    private UISprite mSelectSprite;
    private UIButton mDungeonBtn;

    private CPetFormationItem mPetFormationItem;

    /// <summary>
    /// The stars and the selection sprite are looked up only under the button. When "Pet/button" is
    /// missing, mStarGos stays null and SetStarNum does nothing.
    /// </summary>
    private void Awake()
    {
        mPetFormationGo = ObjectCommon.GetChild(gameObject, "Pet", false);

        if (mPetFormationGo != null)
        {
            mPetFormationItem = mPetFormationGo.GetComponent<CPetFormationItem>();

            if (mPetFormationItem == null)
            {
                mPetFormationItem = mPetFormationGo.AddComponent<CPetFormationItem>();
            }
        }

        mDungeonBtn = ObjectCommon.GetChildUIButton(gameObject, "Pet/button");

        if (mDungeonBtn != null)
        {
            EventDelegate.Set(mDungeonBtn.onClick, OnDungeonClick);

            // star1 ~ star3
            mStarGos = new UISprite[Max_Star_Num];
            for (int i = 0; i < Max_Star_Num; ++i)
            {
                mStarGos[i] = ObjectCommon.GetChildUISprite(mDungeonBtn.gameObject, "Stars/star" + (i + 1) + "/bg0");
            }

            mSelectSprite = ObjectCommon.GetChildUISprite(mDungeonBtn.gameObject, "ss_select");
        }
    }

    private void OnDestroy()
    {
        mPetFormationGo = null;
        mStarGos = null;
        mPetFormationItem = null;
        mSelectSprite = null;
    }

    public override void OnInitItem()
    {
        // Runs for each item the list view initializes; an index with no sheet or sheet id leaves
        // the item unchanged.
        DungeonSheet sheet = Singleton<DungeonManager>.GetInstance().GetPetDungeonInfoByIndex(mIndex);

        if (sheet == null || sheet.sheetID == null)
        {
            return;
        }

        if (mPetFormationItem != null)
        {
            NGUITools.SetActiveSelf(mPetFormationItem.gameObject, true);
            mPetFormationItem.InitDungeon(0, ePetFormationType.Dungeon, sheet);
        }

        if (mSelectSprite != null)
        {
            // Selection is restored from mSelectIndex because items are rebuilt whenever the list
            // is refreshed.
            NGUITools.SetActiveSelf(mSelectSprite.gameObject, mIndex == mSelectIndex);
        }

        bool isLock = Singleton<CPetBattleManager>.GetInstance().IsLock(sheet.sheetID.ID);

        SetGrey(isLock);

        DungeonDetail info = Singleton<DungeonManager>.GetInstance().GetDungeonInfoBySheetID(sheet.sheetID.ID);
        // A dungeon with no record counts as 0 stars, so every star shows the empty sprite.
        SetStarNum(info == null ? 0 : info.BestStar, isLock);
    }

    /// <summary>
    /// Selecting an item stores its index as the current dungeon in CPetBattleManager; deselecting
    /// only hides the frame.
    /// </summary>
    public override void SetSelect(bool state)
    {
        base.SetSelect(state);

        if (state)
        {
            Singleton<CPetBattleManager>.GetInstance().SetCurSelectDungeon(mIndex);
        }

        if (mSelectSprite == null)
        {
            return;
        }

        NGUITools.SetActiveSelf(mSelectSprite.gameObject, state);
    }

    private void SetStarNum(int num, bool isLock)
    {
        if (mStarGos == null)
        {
            return;
        }

        for (int i = 0; i < mStarGos.Length; ++i)
        {
            if (mStarGos[i] == null)
            {
                continue;
            }

            // Stars below num use the filled sprite, so num 2 fills star1 and star2 and leaves
            // star3 empty. A locked dungeon hides all three stars.
            mStarGos[i].spriteName = i < num ? "xing1" : "xing2";

            NGUITools.SetActiveSelf(mStarGos[i].gameObject, !isLock);
        }
    }

    private void SetGrey(bool isGrey)
    {
        if (mSelectSprite != null)
        {
            // Locked dungeons use the grey variant of the selection frame, and their pet widget is
            // greyed as well.
            mSelectSprite.spriteName = isGrey ? "headselect_hui" : "headselect";
        }

        if (mPetFormationItem != null)
        {
            mPetFormationItem.SetGrey(isGrey);
        }
    }

    private void OnDungeonClick()
    {
        // The click goes through the list view, so the list's selection tracking and this item's
        // SetSelect stay in step.
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }
}
