/*
 * A Unity panel that shows VIP progress and pages through one VIP level's rewards at a time. Awake
 * finds the child widgets, wires the buttons and checkbox, and builds the single VipRewardItem
 * that every page reuses. ShowInfo and the page buttons move the shared PageInfo and then call
 * RefurbishInfo, which passes that level's quest, reward icon and description to the item. VIP
 * experience changes redraw only the progress bar and labels. Quest changes rerun ShowInfo, but
 * only between OnShow and OnClose. The checkbox toggles whether the player's VIP name is hidden;
 * the choice is sent to the server and stored in player prefs.
 */
using UnityEngine;
using System;
using FenteDex;
using ZentaRix;
using Common;
using T3Sheets;
using T3StringManager;

internal class VipRewardPanel : TempPanelBase
{
    /// <summary>
    /// Passed to PageInfo as the items-per-page count, so each page holds one VIP level and the
    /// page index doubles as the zero-based level index used for quests, icons and descriptions.
    /// </summary>
    private const int SHOW_ITEM_NUMBER = 1;
    #region vip界面控件
    private GameObject mPrefabObj;
    private UIButton mChargeBtn;
    private UIButton mLeftButton;
    private UIButton mRightButton;
    /// <summary>
    /// Built by the field initializer so Awake can bind it to the prefab. OnRemove clears it and
    /// sets it to null.
    /// </summary>
    private VipRewardItem mVipItem = new VipRewardItem();

    private NewUIRichLabel mVipLabel;
    private UISlider mVipExpBar;
    private ExUIRichLabel mVipExpValueLabel;
    private ExUICheckbox mUICheckBox;

    private ExUIRichLabel mAccumulativeChargeLabel;

    private UILabel mItemUILabel;

    private GameObject window;
    #endregion

    private bool isInit = false;

    /// <summary>
    /// Shared paging state read by ShowInfo, RefurbishInfo, ShowAccumulativeChargeStr and both page
    /// buttons. OnRemove sets it to null, and ShowInfo rebuilds it if it is missing.
    /// </summary>
    private PageInfo mPageInfo = new PageInfo();

    /// <summary>
    /// Each widget is looked up by its path under this panel's own object. Every lookup is
    /// null-checked, so a widget missing from the prefab just leaves that part of the panel inert.
    /// </summary>
    private void Awake()
    {
        window = gameObject;
        if (window == null)
            return;
        mChargeBtn = ObjectCommon.GetChildUIButton(window, "lv1/b1");
        if (null != mChargeBtn)
            EventDelegate.Add(mChargeBtn.onClick, OnClickCharge);
        mLeftButton = ObjectCommon.GetChildUIButton(window, "lv1/b_left");
        if (mLeftButton != null)
            EventDelegate.Add(mLeftButton.onClick, OnButtonPrePageClicked);
        mRightButton = ObjectCommon.GetChildUIButton(window, "lv1/b_right");
        if (mRightButton != null)
            EventDelegate.Add(mRightButton.onClick, OnButtonNextPageClicked);
        mItemUILabel = ObjectCommon.GetChildUILabel(window, "lv1/l2");
        mVipExpBar = ObjectCommon.GetChildComponent<UISlider>(window, "lv1/pb");
        mVipLabel = ObjectCommon.GetChildNewUIRichLabel(window, "lv1/pb/vip_level");
        if (mVipLabel != null)
            mVipLabel.text = string.Empty;
        mVipExpValueLabel = ObjectCommon.GetChildRichLabel(window, "lv1/pb/rl1");
        if (mVipExpValueLabel != null)
            mVipExpValueLabel.text = string.Empty;
        mUICheckBox = ObjectCommon.GetChildComponent<ExUICheckbox>(window, "lv1/ro1");
        // This is an assignment, not an EventDelegate.Add, so it replaces any handler the checkbox
        // already had.
        if (mUICheckBox != null)
            mUICheckBox.onClickEvent = OnCheckBoxClick;
        mAccumulativeChargeLabel = ObjectCommon.GetChildRichLabel(window, "lv0/rl1");
        mPrefabObj = ObjectCommon.GetChild(window, "it1");
        if (mPrefabObj != null)
        {
            // The item prefab is switched on before InitItem looks up its children.
            mPrefabObj.SetActive(true);
            if (mVipItem != null)
                mVipItem.InitItem(mPrefabObj);
        }
        // Subscribed here and removed only in OnRemove, so experience updates keep redrawing the
        // bar even while the panel is closed.
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEVipExpChanged, OnVipExpChanged);
    }

    public override void OnShow(object showParam = null)
    {
        // Paired with the removal in OnClose. This method does not draw anything itself; the panel
        // redraws when ShowInfo is called or a quest-change event arrives.
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEVIPQuestChange, OnVIPQuestChanged);
    }

    private void OnVIPQuestChanged(ClientEvent eve)
    {
        ShowInfo();
    }

    /// <summary>
    /// Rebuilds the pager, chooses a page, redraws the experience bar and checkbox, then lets
    /// RefurbishInfo fill the reward item. It does nothing past the pager reset if there is no user
    /// entity.
    /// </summary>
    public void ShowInfo(bool isEvent = false, int pageParam = -1)
    {
        if(mPageInfo == null)
            mPageInfo = new PageInfo();
        isInit = true;

        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (user == null)
            return;

        // The pager is re-sized from the current maximum VIP level on every call, so a raised
        // maximum adds pages the next time the panel refreshes.
        mPageInfo.Init((int)VipManager.Instance.GetVipMaxLevel(), SHOW_ITEM_NUMBER);

        int index = 0;
        // A non-negative pageParam jumps straight to that zero-based page; for example, 2 shows
        // VIP level 3.
        if (pageParam >= 0)
            index = pageParam;
        else if (isEvent && !isInit)  //VIP发生变化&&不是第一次显示
            index = user.GetVipLevelValue() - 1;
        else
            index = mPageInfo.GetPageIndex();
        mPageInfo.PageTo(index);

        if (mItemUILabel != null)
            mItemUILabel.text = mPageInfo.GetPageText(string.Empty);

        SetVipExpValue();

        if (mUICheckBox != null)
        {
            // A checked box means the VIP name is hidden.
            bool isHide = false;
            // With no stored key, false is written as the default and the box starts unchecked.
            if (HardWareQuality.HasKey("SS.VIP"))
                isHide = SysSetPlayerPrefsManager.Instance.GetSysConfigBool("SS.VIP");
            else
                SysSetPlayerPrefsManager.Instance.SetSysConfigBool("SS.VIP", false);
            mUICheckBox.isChecked = isHide;
        }

        RefurbishInfo();
    }

    public override void OnClose()
    {
        // Only the quest listener is removed here; the experience listener from Awake stays until
        // OnRemove.
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEVIPQuestChange, OnVIPQuestChanged);
    }


    public override void OnRemove()
    {
        // Drops the pager and widget references and clears the reward item. The panel should not
        // be refreshed again afterwards without ShowInfo rebuilding the pager.
        mPageInfo = null;
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEVipExpChanged, OnVipExpChanged);
        mPrefabObj = null;
        mChargeBtn = null;
        mLeftButton = null;
        mRightButton = null;
        if (mVipItem != null)
        {
            mVipItem.Clear();
            mVipItem = null;
        }
        mVipExpBar = null;
        mUICheckBox = null;
        mVipExpValueLabel = null;
        mAccumulativeChargeLabel = null;
        window = null;
    }

    /// <summary>
    /// Draws the level label, the "current/next" experience text and the bar fill from the user's
    /// current VIP level and experience.
    /// </summary>
    private void SetVipExpValue()
    {
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (user == null)
            return;

        //VIP等级
        byte vipLevel = user.GetVipLevelValue();
        //VIP最大等级
        int vipMaxLevel = (int)VipManager.Instance.GetVipMaxLevel();
        //VIP经验值
        long vipExpValue = user.GetVipExpValue();
        int nextVipExp = 0;
        // The target is the experience needed for the next level. At the maximum level it falls
        // back to the current level's value; for example, level 3 of 10 targets level 4, while
        // level 10 of 10 targets level 10.
        if (vipLevel < vipMaxLevel)
            nextVipExp = VipManager.Instance.GetVipExpByLvl(vipLevel + 1);
        else
            nextVipExp = VipManager.Instance.GetVipExpByLvl(vipLevel);
        //VIP经验值显示
        if (mVipLabel != null)
        {
            // Level 0 shows no level label at all rather than a formatted "level 0".
            if (vipLevel == 0)
                mVipLabel.text = string.Empty;
            else
                mVipLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Vip_level"), vipLevel);
            
        }

        if (mVipExpValueLabel != null)
        {
            // The icon markup comes first, then the numbers. An experience of 150 toward a 600
            // target reads as the icon followed by "150/600".
            mVipExpValueLabel.text = string.Format("{0}{1}/{2}", "[I=1,34,34]#ui_icon_1:xianyu[/I]", vipExpValue, nextVipExp);
        }
        //VIP进度条显示
        if (mVipExpBar != null)
        {
            // The fill is a plain ratio, so 150/600 gives 0.25. A zero target gives 0 instead of
            // dividing by zero, and no clamp is applied if the experience exceeds the target.
            if (nextVipExp > 0)
                mVipExpBar.value = (float)vipExpValue / (float)nextVipExp;
            else
                mVipExpBar.value = 0f;
        }


    }

    /// <summary>
    /// 累计充值钻石数显示
    /// </summary>
    private void ShowAccumulativeChargeStr()
    {
        // Page index 0 is VIP level 1, so one is added before looking up the charge threshold.
        int lvNumber = mPageInfo.GetPageIndex() + 1;
        if (mAccumulativeChargeLabel != null)
            mAccumulativeChargeLabel.text = GetAccumulativeChargeStr(lvNumber);
    }

    /// <summary>
    /// Fills the localized "accumulative_charge" template with the level and the currency icon
    /// markup, then appends the real experience threshold.
    /// </summary>
    public string GetAccumulativeChargeStr(int vipLvl)
    {
        StringBuilderEx strBuild = new StringBuilderEx();
        float vipReal = VipManager.Instance.GetVipRealExpByLvl(vipLvl);
        strBuild.Length = 0;

        strBuild.AppendFormat(StringManagerParser.instance().GetStaticStringVal("accumulative_charge"), vipLvl, "[I=1,34,34]#ui_icon_1:xianyu[/I]");
        // The threshold is truncated toward zero, so 99.9 prints as 99.
        strBuild.Append((int)vipReal);
        return strBuild.ToString();
    }

    /// <summary>
    /// VIP经验发生变化
    /// </summary>
    /// <param name="eve"></param>
    private void OnVipExpChanged(ClientEvent eve)
    {
        SetVipExpValue();
    }

    /// <summary>
    /// 充值按钮
    /// </summary>
    private void OnClickCharge()
    {
        // Opens the charge flow and then closes the "top_up_panel" window with rollback, in that
        // order.
        ChargeManager.Instance.Go2Charge();
        GameUIManager.instance.CloseWindowToRollback("top_up_panel");
    }

    /// <summary>
    /// checkBox更改，用来控制显示/隐藏
    /// </summary>
    private void OnCheckBoxClick()
    {
        if (mUICheckBox == null)
            return;
       UserEntity user = EntityManager.Instance.GetUserEntity();
       if (user != null)
       {
           byte vipLevel = user.GetVipLevelValue();
           // A level 0 player gets an explanatory clause text instead. Nothing is sent to the
           // server or saved to prefs.
           if (vipLevel == 0)
           {
               MessageCodeMgr.Instance.ShowClauseText(StringManagerParser.instance().GetStaticStringVal("become_vip_get_title"), string.Empty);
               return;
           }
       }
       // Checked sends flag 0 (hide), and unchecked sends flag 1 (show). Each sends its own
       // success message.
       if (mUICheckBox.isChecked)
       {
           T3MsgHandle.MsgBotChat.sendChangeVipNameFlag(0);
           MessageCodeMgr.Instance.ShowMessage("HIDE_VIP_SUCCESS");
       }
       else
       {
           T3MsgHandle.MsgBotChat.sendChangeVipNameFlag(1);
           MessageCodeMgr.Instance.ShowMessage("SHOW_VIP_SUCCESS");
       }

       // The state is saved as the bool's string form, "True" or "False", and flushed to disk at
       // once.
       PlayerPrefs.SetString("SS.VIP", mUICheckBox.isChecked.ToString());
       PlayerPrefs.Save();
    }

    /// <summary>
    /// 向前翻页
    /// </summary>
    private void OnButtonPrePageClicked()
    {
        // PageUpCheck returning true means the pager is already on the first page, so a message is
        // shown and the page does not move.
        if (mPageInfo.PageUpCheck())
        {
            MessageCodeMgr.Instance.ShowMessage("CONSIGN_PAGE_HEAD");
            return;
        }
        mPageInfo.PageUp();
        RefurbishInfo();
    }

    /// <summary>
    /// 向后翻页
    /// </summary>
    private void OnButtonNextPageClicked()
    {
        // Mirrors the previous-page handler: a true PageDownCheck means the last page, so only the
        // tail message is shown.
        if (mPageInfo.PageDownCheck())
        {
            MessageCodeMgr.Instance.ShowMessage("CONSIGN_PAGE_TAIL");
            return;
        }
        mPageInfo.PageDown();
        RefurbishInfo();
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    private void RefurbishInfo()
    {
        // Pushes the current page to the reward item: its quest, reward icon and description. It
        // then refreshes the accumulated-charge label for the same level.
        if (mVipItem != null)
        {
            int lvNumber = mPageInfo.GetPageIndex();
            if (mItemUILabel != null)
                mItemUILabel.text = mPageInfo.GetPageText(string.Empty);
            // An index of -1 means the pager has no valid page. The item is then flushed with
            // reward display off, which hides its button, effect, item row and icon.
            if (lvNumber != -1)
            {
                // The reward state must be set before SetQuest, because SetQuest's own Flush reads
                // it.
                mVipItem.SetRewardState(true);
                mVipItem.SetQuest(QuestMgrEx.Instance.GetVIPQuestByIndex(lvNumber), lvNumber);
                // This extra Flush matters when the quest is null: SetQuest returns early without
                // flushing, and this call clears the old reward slots.
                mVipItem.Flush();
            }
            else
            {
                mVipItem.SetRewardState(false);
                mVipItem.Flush();
            }
            string[] arrayText = VipManager.Instance.GetDescriptionArray();
            // Descriptions are indexed by the same zero-based page index. An out-of-range index
            // leaves the previous description in place.
            if(arrayText!=null && lvNumber >= 0 && lvNumber < arrayText.Length)
               mVipItem.SetDescLabelText(arrayText[lvNumber]);
        }

        //获得显示VIP需要的钻石数量
        ShowAccumulativeChargeStr();
    }
    /// <summary>
    /// 一个VIP项
    /// </summary>
    private class VipRewardItem
    {
        /// <summary>
        /// Number of reward slots; InitItem binds them to the children "item/it0" to "item/it3".
        /// </summary>
        private const int mRewardCount = 4;

        /// <summary>
        /// 领取按钮
        /// </summary>
        private UIButton mStateButton;
        /// <summary>
        /// VIP施舍对应的预制物体
        /// </summary>
        private GameObject mParentObj;
        /// <summary>
        /// 描述文字
        /// </summary>
        private ExUIRichLabel mDescriptionLabel;
        /// <summary>
        /// 当天已领取文字
        /// </summary>
        private GameObject mDoneObj;
        /// <summary>
        /// 领取按钮显示特效
        /// </summary>
        private GameObject mEffect;
        /// <summary>
        /// 奖励状态
        /// </summary>
        private bool mRewardState;
        /// <summary>
        /// 物品父物体
        /// </summary>
        private GameObject mItemObj;
        private GameObject mPrompt;
        private SimpleIcon mRewardIcon;
        private PBQuest mQuest;
        /// <summary>
        /// Slots stay null when their child object is missing, and every loop skips null slots.
        /// </summary>
        private UIGameItemEx2[] mSimpleRewards = new UIGameItemEx2[mRewardCount];

        private StringBuilderEx mStrBuilder = new StringBuilderEx();
        private UISlicedSprite mAvatarSprite;

        /// <summary>
        /// The icon is refreshed from the index even when the quest is null. Only a non-null quest
        /// is stored and flushed here.
        /// </summary>
        public void SetQuest(PBQuest pbQuest, int index)
        {
            FlushIcon(index);
            if (pbQuest == null)
            {
                mQuest = null;
                return;
            }
            mQuest = pbQuest;
            Flush();
        }

        private void FlushIcon(int index)
        {
            if (mRewardIcon == null ||mAvatarSprite == null)
                return;

            // Reward icon keys are one-based strings, so page 0 looks up "1".
            string key = (index + 1).ToString();
			RewardIconInfo obj = VipRewardManager.Instance.GetRewardIconInfo(key);
            UserEntity user = EntityManager.Instance.GetUserEntity();
            if (user == null)
                return;
            string iconName = VipRewardManager.GetInstance().GetRewardIconName(user.mPlayerRole, obj);
            // An icon name containing ".mount" is drawn on the avatar sprite. Any other name goes
            // through the simple icon, and only one of the two is active at a time.
            if (iconName != null && iconName.Contains(".mount"))
            {
                mAvatarSprite.gameObject.SetActive(true);
                mRewardIcon.gameObject.SetActive(false);
                VipRewardManager.GetInstance().SetMountAvater(iconName, mAvatarSprite);
            }
            else
            {
                mAvatarSprite.gameObject.SetActive(false);
                mRewardIcon.gameObject.SetActive(true);
                string atlasName = string.Empty;
                string spriteName = string.Empty;
                int mAtlasWidth = 0;
                int mAtlasHeight = 0;
                // Without icon config, the sprite comes from the NameSpriteBox setting.
                if (obj == null)
                {
                    VipRewardManager.Instance.GetSpriteInfo(ref atlasName, ref spriteName, ref mAtlasWidth, ref mAtlasHeight, xyjClient.Setting.NameSpriteBox);
                    mRewardIcon.SetIcon(atlasName, spriteName, false);
                    mRewardIcon.SetAtlasSize((int)mAtlasWidth, (int)mAtlasHeight);
                }
                else
                {
                    //若该项策划配有默认头像则取策划头像
                    if (!string.IsNullOrEmpty(obj.DefaultIconStr))
                    {
                        // A configured default icon takes priority over the role-based icon name.
                        VipRewardManager.Instance.GetSpriteInfo(ref atlasName, ref spriteName, ref mAtlasWidth, ref mAtlasHeight, obj.DefaultIconStr);
                        mRewardIcon.SetIcon(atlasName, spriteName, false);
                        mRewardIcon.SetAtlasSize((int)mAtlasWidth, (int)mAtlasHeight);
                    }
                    else
                    {
                        VipRewardManager.Instance.GetSpriteInfo(ref atlasName, ref spriteName, ref mAtlasWidth, ref mAtlasHeight, iconName);
                        mRewardIcon.SetIcon(atlasName, spriteName, false);
                        mRewardIcon.SetAtlasSize((int)mAtlasWidth, (int)mAtlasHeight);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the item from mQuest and mRewardState. The done marker, reward slots, claim
        /// button and effect all follow the quest's award_state.
        /// </summary>
        public void Flush()
        {
            if (mQuest != null)
            {
                if (mDoneObj != null)
                    mDoneObj.SetActive(mQuest.award_state == (int)enAwardState.enAwarded);
            }
            else
            {
                // Without a quest, every slot is cleared. With reward display on, the method then
                // returns before any other widget changes.
                for (int i = 0; i < mSimpleRewards.Length; ++i)
                {
                    if (mSimpleRewards[i] == null)
                        continue;
                    mSimpleRewards[i].Clear();
                }
            }

            if (mRewardState)
            {
                if (mQuest == null)
                    return;

                uint mState = mQuest.award_state;

                if (mItemObj != null)
                    mItemObj.SetActive(true);

                if(mSimpleRewards != null)
                    for (int i = 0; i < mRewardCount; ++i)
                    {
                        UIGameItemEx2 mGameItem = mSimpleRewards[i];
                        if (null == mGameItem)
                            continue;
                        // Slots beyond the quest's reward list are set to no sheet. For example,
                        // with two rewards, slots 2 and 3 end up empty.
                        if (mQuest.rewards == null || i >= mQuest.rewards.Count)
                        {
                            mGameItem.SetSheet(null);
                            continue;
                        }
                        // A null entry in the reward list leaves that slot showing whatever it
                        // held before.
                        if (mQuest.rewards[i] != null)
                        {
                            uint mID = mQuest.rewards[i].sheet_id;
                            ItemSheet mItemSheet = SheetManager.Instance.GetItemSheet(mID);
                            mGameItem.SetSheet(mItemSheet, mQuest.rewards[i].quantity);
                        }
                    }

                if (mStateButton != null)
                {
                    // The button is hidden once the reward has been claimed. Otherwise it stays
                    // visible but is clickable only in the can-award state.
                    mStateButton.gameObject.SetActive((mState != (int)enAwardState.enAwarded));
                    mStateButton.isEnabled = (mState == (int)enAwardState.enCanAward);
                }

                if (mEffect != null)
                    mEffect.gameObject.SetActive(mState == (int)enAwardState.enCanAward);
            }
            else
            {
                //隐藏控件
                if (mStateButton != null)
                    mStateButton.gameObject.SetActive(false);
                if (mEffect != null)
                    mEffect.gameObject.SetActive(false);

                // With reward display off, the item row is hidden and the icon cleared; the
                // description and done marker are left as they are.
                if (mItemObj != null)
                    mItemObj.SetActive(false);

                if (mRewardIcon != null)
                    mRewardIcon.ClearIcon();
            }

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="parentObj"></param>
        public void InitItem(GameObject parentObj)
        {
            // Must run before anything else on the item. With a null parent, every widget stays
            // null and the item draws nothing.
            if (parentObj == null)
                return;

            mParentObj = parentObj;

            mDescriptionLabel = ObjectCommon.GetChildRichLabel(parentObj, "rl1");
            if (mDescriptionLabel != null)
                mDescriptionLabel.gameObject.SetActive(true);

            for (byte i = 0; i < mRewardCount; ++i)
            {
                // Slot objects are named "item/it0" to "item/it3". Each found object gets a new
                // UIGameItemEx2 component with the tooltip click handler.
                GameObject mObj = ObjectCommon.GetChild(parentObj, string.Format("item/it{0}", i));
                if (mObj == null)
                    continue;
                mSimpleRewards[i] = mObj.AddComponent<UIGameItemEx2>();
                if (mSimpleRewards[i] == null)
                    continue;
                mSimpleRewards[i].SetOnClicked(OnItemClick);
            }

            mStateButton = ObjectCommon.GetChildUIButton(parentObj, "item/b_ok");
            if (mStateButton != null)
                EventDelegate.Add(mStateButton.onClick, OnButtonClicked);

            mDoneObj = ObjectCommon.GetChild(parentObj, "s1");
            mEffect = ObjectCommon.GetChild(mParentObj, "item/effect");
            mItemObj = ObjectCommon.GetChild(mParentObj, "item");
            mPrompt = ObjectCommon.GetChild(mParentObj, "rl2");
            if (mPrompt != null)
                mPrompt.SetActive(true);
            // The icon is added as a new child named "ss", not looked up. FlushIcon needs both it
            // and the avatar sprite.
            mRewardIcon = ObjectCommon.AddChildSimpleIcon(mParentObj, "ss");

            mAvatarSprite = ObjectCommon.GetChildUISlicedSprite(mParentObj, "weapon_avater");
            // The avatar sprite is registered with AvatarManager. Clear later calls
            // AvatarManager.ClearItem.
            if (mAvatarSprite != null)
                AvatarManager.Instance.AddUserAvatarSprite(mAvatarSprite,"playerAvatar",true);
        }

        /// <summary>
        /// 设置奖励描述
        /// </summary>
        /// <param name="str"></param>
        public void SetDescLabelText(string str)
        {
            // Null or empty text is ignored and the label keeps its previous description.
            if (string.IsNullOrEmpty(str))
                return;

            // Square brackets become angle brackets, so "[b]x[/b]" is shown as "<b>x</b>".
            str = str.Replace("[", "<");
            str = str.Replace("]", ">");
            if (mDescriptionLabel != null)
                mDescriptionLabel.text = str;
        }

        /// <summary>
        /// 设置奖励状态
        /// </summary>
        /// <param name="state"></param>
        public void SetRewardState(bool state)
        {
            mRewardState = state;
        }

        /// <summary>
        /// 单个物品点击
        /// </summary>
        /// <param name="obj"></param>
        private void OnItemClick(UIGameItemEx2 obj)
        {
            // Only a slot with an item sheet opens a tooltip, so empty slots do nothing.
            if (obj == null)
                return;
            ItemSheet mSheet = obj.GetSheet();
            if (mSheet != null)
                CommonTipsManager.Instance.ShowItemToolTip(mSheet, ShowTipsType.STT_ItemSheet);
        }

        /// <summary>
        /// 领取按钮
        /// </summary>
        private void OnButtonClicked()
        {
            // Sends the claim for the current page's quest id. The redraw comes later through the
            // quest-change event, while the panel is shown.
            if (mQuest != null)
                QuestMgrEx.Instance.AwardVIP(mQuest.quest_id);
        }

        /// <summary>
        /// 清除，删除面板的时候使用
        /// </summary>
        public void Clear()
        {
            // Clears every bound slot and drops the widget references. The slot array and the
            // reward icon reference are kept.
            mStrBuilder.Length = 0;
            if (mSimpleRewards != null)
                for (int i = 0; i < mRewardCount; ++i)
                {
                    if (mSimpleRewards[i] == null)
                        continue;
                    mSimpleRewards[i].Clear();
                }
            mStateButton = null;
            mParentObj = null;
            mDescriptionLabel = null;
            mDoneObj = null;
            mEffect = null;
            mRewardState = false;
            mItemObj = null;
            mPrompt = null;
            mAvatarSprite = null;
            // Releases the AvatarManager entry that InitItem registered for the avatar sprite.
            AvatarManager.Instance.ClearItem();
        }
    }
}
