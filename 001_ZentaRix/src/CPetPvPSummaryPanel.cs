/*
 * Shows the end-of-match result of a pet PvP battle, and closing it leaves the dungeon.
 * OnReflectionInit looks up sound and effect children by path, wires the close button, gets or
 * adds a CPetFormationItem on each assigned formation slot, and blanks the labels. OnShow resets
 * the countdown and calls FreshUI. FreshUI reads the stored result from CPetBattleManager and
 * fills the left side from the my_ fields and the right side from the fighter_ fields. Update
 * counts down and, once the timer runs out, calls the same close handler as the button; OnRemove
 * drops every reference.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;

public class CPetPvPSummaryPanel : GameUIPanelBase
{
    /// <summary>
    /// FreshUI activates each entry of mWinGos only on a win and each entry of mLoseGos only on a
    /// loss.
    /// </summary>
    public GameObject[] mWinGos;
    public GameObject[] mLoseGos;
    
    public UIPlaySound mWinSound;
    public UIPlaySound mLoseSound;

    public UIEffectControl mWinEffect;
    public UIEffectControl mLoseEffect;

    public ExUIRichLabel mLeftCamp;
    public UILabel mLeftName;
    public UILabel mLeftRank;
    public GameObject[] mLeftPetFormationGoList;
    
    public ExUIRichLabel mRightCamp;
    public UILabel mRightName;
    public UILabel mRightRank;
    public GameObject[] mRightPetFormationGoList;

    /// <summary>
    /// Built in slot order with null slots skipped, so list index i can differ from array index i
    /// when a slot is missing. FreshUI passes the list index as the formation position.
    /// </summary>
    private List<CPetFormationItem> mLeftPetFormationList;
    private List<CPetFormationItem> mRightPetFormationList;

    /// <summary>
    /// Seconds left before the panel closes on its own; OnShow resets it to 60 each time the panel
    /// appears.
    /// </summary>
    private float mLeftTime = 60f;

    #region ExtraUIBind
    public override void OnReflectionInit()
    {
        base.OnStart();

        mWinSound = ObjectCommon.GetChildComponent<UIPlaySound>(gameObject, "Anchor/music/win");
        mLoseSound = ObjectCommon.GetChildComponent<UIPlaySound>(gameObject, "Anchor/music/lose");

        mWinEffect = ObjectCommon.GetChildComponent<UIEffectControl>(gameObject, "Anchor/win");
        mLoseEffect = ObjectCommon.GetChildComponent<UIEffectControl>(gameObject, "Anchor/lose");

        // Clicking this texture closes the panel through the same handler the countdown uses.
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Texture");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        mLeftPetFormationList = new List<CPetFormationItem>();
        if (mLeftPetFormationGoList != null)
        {
            for (int i = 0; i < mLeftPetFormationGoList.Length; ++i)
            {
                if (mLeftPetFormationGoList[i] != null)
                {
                    // An existing component is reused or one is attached, so each non-null slot
                    // adds exactly one item.
                    CPetFormationItem petItem = mLeftPetFormationGoList[i].GetComponent<CPetFormationItem>();
                    if (petItem == null)
                    {
                        petItem = mLeftPetFormationGoList[i].AddComponent<CPetFormationItem>();
                    }
                    mLeftPetFormationList.Add(petItem);
                }
            }
        }

        mRightPetFormationList = new List<CPetFormationItem>();
        if (mRightPetFormationGoList != null)
        {
            for (int i = 0; i < mRightPetFormationGoList.Length; ++i)
            {
                if (mRightPetFormationGoList[i] != null)
                {
                    CPetFormationItem petItem = mRightPetFormationGoList[i].GetComponent<CPetFormationItem>();
                    if (petItem == null)
                    {
                        petItem = mRightPetFormationGoList[i].AddComponent<CPetFormationItem>();
                    }
                    mRightPetFormationList.Add(petItem);
                }
            }
        }

        // Labels are cleared so nothing shows in them before FreshUI fills them.
        if (mLeftCamp != null)
        {
            mLeftCamp.text = string.Empty;
        }
        if (mLeftName != null)
        {
            mLeftName.text = string.Empty;
        }
        if (mLeftRank != null)
        {
            mLeftRank.text = string.Empty;
        }
        if (mRightCamp != null)
        {
            mRightCamp.text = string.Empty;
        }
        if (mRightName != null)
        {
            mRightName.text = string.Empty;
        }
        if (mRightRank != null)
        {
            mRightRank.text = string.Empty;
        }
    }

    #endregion

    #region IUIUnityEvent
    public override void OnShow(object showParam = null)
    {
        mLeftTime = 60f;

        FreshUI();
    }

    public override void OnClose()
    {

    }

    /// <summary>
    /// FreshUI checks each of these fields for null before using it.
    /// </summary>
    public override void OnRemove()
    {
        mWinGos = null;
        mLoseGos = null;

        mWinSound = null;
        mLoseSound = null;
        
        mWinEffect = null;
        mLoseEffect = null;

        mLeftCamp = null;
        mLeftName = null;
        mLeftRank = null;
        mLeftPetFormationGoList = null;

        mRightCamp = null;
        mRightName = null;
        mRightRank = null;
        mRightPetFormationGoList = null;

        mLeftPetFormationList = null;
        mRightPetFormationList = null;
    }
    #endregion

    /// <summary>
    /// The cast truncates toward zero, so the close fires once less than one second remains. For
    /// example, 0.7 becomes 0, about 59 seconds after OnShow.
    /// </summary>
    private void Update()
    {
        mLeftTime -= Time.deltaTime;
        if ((int)mLeftTime <= 0)
        {
            OnClickCloseBtn();
        }
    }
    private void FreshUI()
    {
        // With no stored result, the panel keeps whatever state OnReflectionInit or an earlier
        // show left.
        PBMsgPetBattlePvPSettelUpNotice result = FenteDex.Singleton<CPetBattleManager>.GetInstance().mPetPvPResult;
        if (result == null)
        {
            return;
        }
        // Any result other than eFightResult_Success takes the loss branch for the objects, sound
        // and effect.
        bool isSuccess = result.result == PBPetBattleFightResult.eFightResult_Success;
        if (mWinGos != null)
        {
            for (int i = 0; i < mWinGos.Length; ++i)
            {
                NGUITools.SetActiveSelf(mWinGos[i], isSuccess);
            }
        }
        if (mLoseGos != null)
        {
            for (int i = 0; i < mLoseGos.Length; ++i)
            {
                NGUITools.SetActiveSelf(mLoseGos[i], !isSuccess);
            }
        }

        if (isSuccess)
        {
            if (mWinSound != null)
            {
                mWinSound.Play();
            }
            if (mWinEffect != null)
            {
                mWinEffect.OnShow();
            }
        }
        else
        {
            if (mLoseSound != null)
            {
                mLoseSound.Play();
            }
            if (mLoseEffect != null)
            {
                mLoseEffect.OnShow();
            }
        }

        if (mLeftCamp != null)
        {
            mLeftCamp.text = GetCampIcon((int)result.my_camp_id);
        }
        if (mLeftName != null)
        {
            mLeftName.text = result.my_name;
        }
        if (mLeftRank != null)
        {
            // This is the current rank minus the original rank. For example, original 15 and
            // current 12 give -3. On a win, zero or less uses the pet_pvp_rank_up text with the
            // absolute value (3), and a positive value uses pet_pvp_rank_down. On a loss, only the
            // current rank is shown.
            int rank = (int)(result.my_cur_rank - result.my_org_rank);
            if (isSuccess)
            {
                if (rank <= 0)
                {
                    mLeftRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank_up"), result.my_cur_rank, Mathf.Abs(rank));
                }
                else
                {
                    mLeftRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank_down"), result.my_cur_rank, rank);
                }
            }
            else
            {
                mLeftRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank"), result.my_cur_rank);
            }
        }
        if (mLeftPetFormationList != null)
        {
            for (int i = 0; i < mLeftPetFormationList.Count; ++i)
            {
                if (mLeftPetFormationList[i] == null)
                {
                    continue;
                }
                // The slot position i is passed together with the player's pet array; the manager
                // returns the entry for that position.
                PBPetBattleInfoOne petBattleInfo = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetFormationInfoByIndex(i, result.my_pet_array);
                mLeftPetFormationList[i].Init(i, ePetFormationType.UserPvP, petBattleInfo, true);
            }
        }

        if (mRightCamp != null)
        {
            mRightCamp.text = GetCampIcon((int)result.fighter_camp_id);
        }
        if (mRightName != null)
        {
            mRightName.text = result.fighter_name;
        }
        if (mRightRank != null)
        {
            // The formula is the same as on the left, but a difference of exactly zero takes the
            // pet_pvp_rank_down text here. The branch is still chosen by the player's isSuccess.
            int rank = (int)(result.fighter_cur_rank - result.fighter_org_rank);
            if (isSuccess)
            {
                if (rank < 0)
                {
                    mRightRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank_up"), result.fighter_cur_rank, Mathf.Abs(rank));
                }
                else
                {
                    mRightRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank_down"), result.fighter_cur_rank, rank);
                }
            }
            else
            {
                mRightRank.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_rank"), result.fighter_cur_rank);
            }
        }
        if (mRightPetFormationList != null)
        {
            for (int i = 0; i < mRightPetFormationList.Count; ++i)
            {
                if (mRightPetFormationList[i] == null)
                {
                    continue;
                }
                PBPetBattleInfoOne petBattleInfo = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetFormationInfoByIndex(i, result.fighter_pet_array);
                mRightPetFormationList[i].Init(i, ePetFormationType.UserPvP, petBattleInfo, true);
            }
        }
    }

    /// <summary>
    /// The dungeon is left first. The window is closed only while it is visible, so later calls
    /// skip that step.
    /// </summary>
    void OnClickCloseBtn()
    {
        FenteDex.Singleton<DungeonManager>.GetInstance().LeaveDungeon();
        if(GameUIManager.instance.IsPanelVisible("pet_jiesuan_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("pet_jiesuan_panel");
        }
    }

    private string GetCampIcon(int campID)
    {
        // Only camp IDs 1 to 4 produce an icon string; 0, negatives and 5 or more return empty,
        // which leaves the camp label blank.
        if (campID <= 0 || campID >= 5)
        {
            return string.Empty;
        }
        return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_camp_icon"), campID);
    }
}
