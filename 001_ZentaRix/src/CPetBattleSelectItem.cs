/*
 * Shows one row of the pet battle selection list and handles clicks on it. Each row reads its data
 * from CPetBattleManager by its list index when it is initialized, so the manager's list has to be
 * filled before the list view creates rows. Selecting a row writes that index back to the manager
 * as the current pet, and the panel reads that pet when the player confirms. Clicking the row's
 * item icon opens a pet tooltip instead of selecting the row.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;
using Common;
using Protocol;
using ProtoTable;
using PROTOCOL.GAME.CSAndSC.Skill;

class CPetBattleSelectItem : UIListItem
{
    NewUIRichLabel mName = null;
    UILabel mLevel = null;
    UILabel mBattleScore = null;
    UILabel mFriendName = null;
    UISprite mSelectSprite = null;
    UILabel mStateLab = null;
    GameObject mHaveSelectGo = null;
    PBPetBattleInfo mPetBattleInfo = null;
    UIGameItemEx2 mGameItem = null;

    /// <summary>
    /// Child widgets are found by name under this row, and any that are missing stay null so the
    /// later checks skip them. The item icon gets its own click handler, which is separate from a
    /// click on the row body.
    /// </summary>
    void Awake()
    {
        mName = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l_name");
        mLevel = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        mBattleScore = ObjectCommon.GetChildUILabel(gameObject, "l_zhanli");
        mFriendName = ObjectCommon.GetChildUILabel(gameObject, "l_friend");
        mStateLab = ObjectCommon.GetChildUILabel(gameObject, "l_select");
        mSelectSprite = ObjectCommon.GetChildUISprite(gameObject, "ss1");
        mHaveSelectGo = ObjectCommon.GetChild(gameObject, "ss1_select");
        mGameItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it");
        if (mGameItem != null)
        {
            mGameItem.SetOnClicked(OnItemClick);
        }
    }

    void OnDestroy()
    {
        mName = null;
        mLevel = null;
        mBattleScore = null;
        mFriendName = null;
        mSelectSprite = null;
        mStateLab = null;
        mPetBattleInfo = null;
        mGameItem = null;
        mHaveSelectGo = null;
    }

    public override void OnInitItem()
    {
        // Data is fetched from the manager each time the row is initialized and is not kept
        // between rows. A null entry or a missing pet_info returns early and leaves the row's
        // widgets unchanged.
        mPetBattleInfo = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetBattleInfoByIndex(mIndex);
        if (mPetBattleInfo == null || mPetBattleInfo.pet_info == null)
            return;
        PetSheet pSheet = SheetManager.Instance.GetSheetByID(mPetBattleInfo.pet_info.sheet_id) as PetSheet;
        if(pSheet != null)
        {
            if (mName != null)
            {
                mName.text = pSheet.GetNameWithColor();
            }
            if(mGameItem != null)
            {
                mGameItem.SetPet(pSheet, false);
            }
        }
        if(mLevel != null)
        {
            mLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("petbattle_level"), mPetBattleInfo.pet_info.level.ToString());
        }
        if (mBattleScore != null)
        {
            mBattleScore.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), mPetBattleInfo.pet_info.battle_score.ToString());
        }
        // The friend name text is written only for friend pets. For other pets the label is hidden
        // just below, so any text it still holds is not shown.
        if (mPetBattleInfo.is_friend_pet && mFriendName != null)
        {
            mFriendName.text = mPetBattleInfo.char_name;
        }
        if(mFriendName != null)
        {
            NGUITools.SetActiveSelf(mFriendName.gameObject, mPetBattleInfo.is_friend_pet);
        }
        NGUITools.SetActiveSelf(mHaveSelectGo, mPetBattleInfo.is_selected);
        // The state label gets the borrowed text only when is_have_borrow is set and is emptied
        // otherwise, so a reused row shows no leftover state.
        if (mPetBattleInfo.is_have_borrow)
        {
            if(mStateLab != null)
            {
                mStateLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("petbattle_hava_borrow");
            }
        }
        else
        {
            if(mStateLab != null)
            {
                mStateLab.text = string.Empty;
            }
        }
    }

    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
        // Only selecting records the index in the manager. Deselecting leaves the manager's
        // current pet unchanged, so the last selected row stays current.
        if (state)
        {
            FenteDex.Singleton<CPetBattleManager>.GetInstance().SetCurSelectPet(mIndex);
        }
        if (mSelectSprite == null)
            return;
        NGUITools.SetActiveSelf(mSelectSprite.gameObject, state);
    }

    /// <summary>
    /// A click on the row body goes through the list view, so selection and highlighting follow the
    /// list view's own handling.
    /// </summary>
    void OnClick()
    {
        if (mListView != null)
        {
            mListView.SetSelectByIndex(mIndex);
        }
    }

    void OnItemClick(UIGameItemEx2 item)
    {
        if (mPetBattleInfo == null || mPetBattleInfo.pet_info == null)
            return;
        CommonTipsManager.Instance.ShowPetToolTip(mPetBattleInfo.pet_info);
    }
}
