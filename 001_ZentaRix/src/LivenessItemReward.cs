/*
 * Drives one reward chest on the daily-activity liveness bar. Unlike the guild button, it works
 * out its state itself from ActivityManager and shows an item icon. Init binds the widgets and the
 * click; Flush redraws them from GetState. A click fills CommonSelectManager with the reward items
 * and opens the select popup, whose confirm calls OnGetReward. The claim request carries the
 * chest's position, not its config id.
 */
using UnityEngine;
using FenteDex;
using Common;
using T3Sheets;

/// <summary>
/// One reward chest on the daily-activity liveness bar (CDailyActivityPanel). mIndex is the
/// chest's position, sent when claiming; the state comes from ActivityManager: taken (bit mId of
/// the server's reward status), not enough liveness yet, or claimable.
/// </summary>
public class LivenessItemReward
{
    private ActivitiesReward mRewardCfg;
    private int mIndex;
    private UILabel mLabelLiveness;
    private UISprite mBgSp;
    private UIButton mAwardBtn;
    private UIDynamicEffect m_DymicEffect;
    private UIGameItemEx2 m_ItemEx;
    private GameObject m_FinishGo;
    public GameObject mObj;

    public void Init(GameObject obj, int index, ActivitiesReward rewardConf)
    {
        // A null object or config leaves the fields unset, and the null config turns the other
        // methods into no-ops.
        if (obj == null || rewardConf == null)
        {
            return;
        }
        mObj = obj;
        mRewardCfg = rewardConf;
        mIndex = index;

        mLabelLiveness = ObjectCommon.GetChildUILabel(obj, "l_10");
        if (mLabelLiveness != null)
        {
            mLabelLiveness.text = string.Empty;
        }
        mAwardBtn = obj.GetComponent<UIButton>();
        if (mAwardBtn != null)
        {
            mBgSp = ObjectCommon.GetChildUISprite(mAwardBtn.gameObject, "bg");
            EventDelegate.Set(mAwardBtn.onClick, OnClick);
        }
        // The item icon component is added to the "it" child here rather than looked up; Flush
        // sets its sheet.
        m_ItemEx = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "it");
        m_DymicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(obj, "effect");
        m_FinishGo = ObjectCommon.GetChild(obj, "Finish", false);
        if (m_FinishGo != null)
        {
            m_FinishGo.SetActive(false);
        }
    }

    /// <summary>Received when the server marks it taken, NotEnough below its liveness, else Normal.</summary>
    public ELivenessAwardState GetState()
    {
        if (mRewardCfg == null)
        {
            return ELivenessAwardState.e_Reward_Unknown;
        }
        ActivityManager mgr = Singleton<ActivityManager>.GetInstance();
        // The taken check comes first, so a claimed chest stays Received whatever the current
        // liveness.
        if (mgr.IsLivenessRewardTaken(mRewardCfg.mId))
        {
            return ELivenessAwardState.e_Reward_Received;
        }
        // Exactly reaching the threshold counts as enough, e.g. liveness 60 with threshold 60 is
        // Normal.
        if (mgr.CurAllLiveness < mRewardCfg.mLiveness)
        {
            return ELivenessAwardState.e_Reward_NotEnough;
        }
        return ELivenessAwardState.e_Reward_Normal;
    }

    private void OnClick()
    {
        if (mRewardCfg == null || mRewardCfg.mRewardList == null)
        {
            return;
        }
        // The shared item list is emptied first so items from an earlier popup do not carry over.
        Singleton<CommonSelectManager>.GetInstance().ClearItemSheetsInfo();
        for (int i = 0; i < mRewardCfg.mRewardList.Count; ++i)
        {
            if (mRewardCfg.mRewardList[i] == null)
            {
                continue;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByName(mRewardCfg.mRewardList[i].mSheetName) as ItemSheet;
            if (sheet == null)
            {
                continue;
            }
            Singleton<CommonSelectManager>.GetInstance().AddItemSheetInfo(sheet, mRewardCfg.mRewardList[i].mCount);
        }
        // Opens the popup only when some item resolved; canGet controls whether it lets the player
        // claim.
        if (Singleton<CommonSelectManager>.GetInstance().GetItemSheets() != null && Singleton<CommonSelectManager>.GetInstance().GetItemSheets().Count > 0)
        {
            bool canGet = GetState() == ELivenessAwardState.e_Reward_Normal;
            Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_LivenessGift, OnGetReward, "liveness_title", canGet);
            GameUIManager.instance.ShowWindow("skill_select_panel");
        }
    }

    /// <summary>Runs from the popup; the state is read again, it may have changed meanwhile.</summary>
    void OnGetReward(object param = null)
    {
        if (mRewardCfg == null)
        {
            return;
        }
        switch (GetState())
        {
            case ELivenessAwardState.e_Reward_Normal:
                // Sends the chest's position on the bar, which ActivityManager's taken bits do not
                // use.
                T3MsgHandle.MsgActivity.SendLivenessGetAward(mIndex);
                break;
            case ELivenessAwardState.e_Reward_NotEnough:
                int curLiveness = Singleton<ActivityManager>.GetInstance().CurAllLiveness;
                // Shows the missing liveness and the 1-based chest number, e.g. threshold 80,
                // current 50, index 1 gives 30 and 2.
                string text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CheckLiveness"), mRewardCfg.mLiveness - curLiveness, mIndex + 1);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(text);
                break;
            case ELivenessAwardState.e_Reward_Received:
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GetLivenessGift"));
                break;
            default:
                break;
        }
    }

    /// <summary>Redraws the chest from the current award state.</summary>
    public void Flush()
    {
        if (mRewardCfg == null)
        {
            return;
        }
        ELivenessAwardState state = GetState();
        if (m_FinishGo != null)
        {
            m_FinishGo.SetActive(state == ELivenessAwardState.e_Reward_Received);
        }
        if (mBgSp != null)
        {
            // Set from the config every time, even when it names no sprite, unlike the guild
            // button.
            mBgSp.spriteName = mRewardCfg.mBgSpriteName;
        }
        if (m_DymicEffect != null)
        {
            // The glow is visible only while claimable; OnPlay runs regardless.
            m_DymicEffect.gameObject.SetActive(state == ELivenessAwardState.e_Reward_Normal);
            m_DymicEffect.OnPlay();
        }
        if (m_ItemEx != null)
        {
            // The icon uses the config's item sheet and is refreshed on every Flush.
            m_ItemEx.SetSheet(Singleton<SheetManager>.GetInstance().GetItemSheet(mRewardCfg.mItemSheet), false);
        }
        if (mLabelLiveness != null)
        {
            mLabelLiveness.text = mRewardCfg.mLiveness.ToString();
        }
    }
}
