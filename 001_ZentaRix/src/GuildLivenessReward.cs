/*
 * Drives one reward button on the guild liveness bar. Init finds the button's child widgets and
 * binds the click. Flush redraws the finished mark, background, glow and liveness label from the
 * state GuildManager reports for the reward's id. A click loads the reward items into
 * CommonSelectManager and opens the shared select popup. The popup's confirm calls OnGetReward,
 * which reads the state again and either sends the claim or shows why it cannot.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using T3Sheets;
using ZentaRix;

/// <summary>
/// One reward button on the guild liveness bar (CGuildDetailPanel). Its config is the guild
/// config's PBLivenessReward; the state comes from GuildManager.GetAwardState(id), and claiming
/// sends the reward id.
/// </summary>
class GuildLivenessReward
{
    private PBLivenessReward mRewardCfg;
    private int mIndex;
    private UILabel mLabelLiveness;
    private UISprite mBgSp;
    private UIButton mAwardBtn;
    private UIDynamicEffect m_DymicEffect;
    private GameObject m_FinishGo;
    public GameObject mObj;

    public void Init(GameObject obj, int index, PBLivenessReward rewardConf)
    {
        // Returns with nothing set, so every later method meets a null config and does nothing.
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
        m_DymicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(obj, "effect");
        m_FinishGo = ObjectCommon.GetChild(obj, "Finish", false);
        // Hidden until the first Flush decides whether the reward was received.
        if (m_FinishGo != null)
        {
            m_FinishGo.SetActive(false);
        }
    }

    private ELivenessAwardState GetState()
    {
        // Unknown when Init failed, which OnGetReward ignores and Flush never reaches.
        return mRewardCfg == null ? ELivenessAwardState.e_Reward_Unknown : Singleton<GuildManager>.GetInstance().GetAwardState((int)mRewardCfg.id);
    }

    private void OnClick()
    {
        if (mRewardCfg == null || mRewardCfg.reward_list == null || mRewardCfg.reward_list.item == null)
        {
            return;
        }
        // The popup reads its item list from the shared manager, so the list is emptied first to
        // drop items left by an earlier popup.
        Singleton<CommonSelectManager>.GetInstance().ClearItemSheetsInfo();
        List<PBTemplateItemQuantity> items = mRewardCfg.reward_list.item;
        for (int i = 0; i < items.Count; ++i)
        {
            if (items[i] == null)
            {
                continue;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByName(items[i].sheet_name) as ItemSheet;
            if (sheet == null)
            {
                // Items whose sheet name does not resolve are skipped instead of aborting the
                // whole list.
                continue;
            }
            Singleton<CommonSelectManager>.GetInstance().AddItemSheetInfo(sheet, items[i].count);
        }
        // The popup opens only if at least one item was resolved; canGet tells it whether claiming
        // is possible right now.
        if (Singleton<CommonSelectManager>.GetInstance().GetItemSheets() != null && Singleton<CommonSelectManager>.GetInstance().GetItemSheets().Count > 0)
        {
            bool canGet = GetState() == ELivenessAwardState.e_Reward_Normal;
            Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_LivenessGift, OnGetReward, "liveness_title", canGet);
            GameUIManager.instance.ShowWindow("skill_select_panel");
        }
    }

    void OnGetReward(object param = null)
    {
        if (mRewardCfg == null)
        {
            return;
        }
        switch (GetState())
        {
            case ELivenessAwardState.e_Reward_Normal:
                T3MsgHandle.MsgGuild.SendLivenessGetRewardRequest((int)mRewardCfg.id);
                break;
            case ELivenessAwardState.e_Reward_NotEnough:
                int curLiveness = Singleton<GuildManager>.GetInstance().CurAllLiveness;
                // Fills in the missing liveness and the 1-based position, e.g. needs 100 with 60
                // now at index 2 gives 40 and 3.
                string text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CheckLiveness"), mRewardCfg.liveness - curLiveness, mIndex + 1);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(text);
                break;
            case ELivenessAwardState.e_Reward_Received:
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GetLivenessGift"));
                break;
            default:
                break;
        }
    }

    /// <summary>Redraws the button from the current award state.</summary>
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
        // The background is only replaced when the config names a sprite, otherwise the prefab's
        // sprite stays.
        if (mBgSp != null && !string.IsNullOrEmpty(mRewardCfg.bg_srite_name))
        {
            mBgSp.spriteName = mRewardCfg.bg_srite_name;
        }
        if (m_DymicEffect != null)
        {
            // The glow shows only while claimable; OnPlay is called either way.
            m_DymicEffect.gameObject.SetActive(state == ELivenessAwardState.e_Reward_Normal);
            m_DymicEffect.OnPlay();
        }
        if (mLabelLiveness != null)
        {
            mLabelLiveness.text = mRewardCfg.liveness.ToString();
        }
    }
}
