/*
 * Shows one layer of the couple PvP bracket as a row in the panel's list view. Awake finds the
 * row's child widgets by path and hides the team marker, the win marker, both effects and every
 * reward slot. OnInitItem takes the layer from the row's list index and fills everything from
 * CCouplePvPManager: the layer name, the reward slots, the group count, whether the layer is
 * locked, the effects and the two markers. A click on an unlocked row stores that layer in the
 * manager and opens the "fqjj2_panel" window.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
using ZentaRix;

public class CCouplePvPItem : UIListItem
{
    private UILabel mLayerLab; //对立的层级
    private UILabel mGroupNum;  // 这个层级下的几组
    private GameObject mTeamGo;  // 我的情人组队的标记
    private GameObject mWinGo;  //这个层级下是否有胜负标记
    private UIDynamicEffect mLeftEffect; // 左边的特效，蒙版2张图
    private UIDynamicEffect mRightEffect; // 右边的特效，蒙版2张图
    private List<UIGameItemEx2> mRewardItemList; //奖励物品列表

    /// <summary>
    /// Stays -1 until OnInitItem copies the list index into it, and is set back to -1 in OnDestroy.
    /// </summary>
    private int mLayer = -1;    // 层级
    /// <summary>
    /// Starts as true so that clicks before OnInitItem do nothing, and becomes false only when the
    /// layer has at least one team.
    /// </summary>
    private bool mIsLock = true;    // 该层级是否上锁

    void Awake()
    {
        mLayerLab = ObjectCommon.GetChildUILabel(gameObject, "name");
        mGroupNum = ObjectCommon.GetChildUILabel(gameObject, "name1");
        mTeamGo = ObjectCommon.GetChild(gameObject, "me");
        NGUITools.SetActiveSelf(mTeamGo, false);
        mWinGo = ObjectCommon.GetChild(gameObject, "jinji");
        NGUITools.SetActiveSelf(mWinGo, false);
        mLeftEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "bg/effect2");
        if (mLeftEffect != null)
        {
            NGUITools.SetActiveSelf(mLeftEffect.gameObject, false);
        }
        mRightEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "bg/effect1");
        if (mRightEffect != null)
        {
            NGUITools.SetActiveSelf(mRightEffect.gameObject, false);
        }

        GameObject tAwardGo = ObjectCommon.GetChild(gameObject, "award");
        if (tAwardGo != null)
        {
            mRewardItemList = new List<UIGameItemEx2>();
            // The child count only sets how many times the loop runs, because slots are found by
            // the names "it0", "it1" and so on; with children named it0, it1 and x, the name it2
            // is never found, so only 2 slots are kept.
            int tCount = tAwardGo.transform.childCount;
            for (int i = 0; i < tCount; ++i)
            {
                GameObject tItemGo = ObjectCommon.GetChild(tAwardGo, "it" + i);
                if (tItemGo == null)
                {
                    continue;
                }

                UIGameItemEx2 tItem = tItemGo.GetComponent<UIGameItemEx2>();
                if (tItem == null)
                {
                    tItem = tItemGo.AddComponent<UIGameItemEx2>();
                    if (tItem == null)
                    {
                        continue;
                    }
                }

                mRewardItemList.Add(tItem);
                tItem.SetOnClicked(OnRewardItemClick);
                // Every slot starts hidden until OnInitItem knows how many awards the layer has.
                NGUITools.SetActiveSelf(tItem.gameObject, false);
            }
        }
    }

    void OnDestroy()
    {
        mLayerLab = null;
        mGroupNum = null;
        mTeamGo = null;
        mWinGo = null;
        mLayer = -1;
        mIsLock = true;
        mLeftEffect = null;
        mRightEffect = null;
        if (mRewardItemList != null)
        {
            mRewardItemList.Clear();
            mRewardItemList = null;
        }
    }

    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
    }

    public override void OnInitItem()
    {
        // Row 0 becomes layer 0 and looks up the string key "couple_pvp_layer_0".
        mLayer = mIndex;
        if (mLayerLab != null)
        {
            mLayerLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_layer_" + mLayer);
        }

        // 冠军奖励
        List<PBCoupleAward> awardList = CCouplePvPManager.Instance.GetCoupleAwardByLayer(mLayer);
        // A null award list counts as zero awards, so every slot gets hidden.
        int tAwardCount = (awardList == null) ? 0 : awardList.Count;
        if (mRewardItemList != null)
        {
            for (int i = 0; i < mRewardItemList.Count; ++i)
            {
                if (mRewardItemList[i] == null)
                {
                    continue;
                }

                // With 4 slots and 2 awards, slots 0 and 1 are shown and slots 2 and 3 are hidden.
                NGUITools.SetActiveSelf(mRewardItemList[i].gameObject, i < tAwardCount);
                if (i < tAwardCount && awardList[i] != null)
                {
                    ItemSheet tSheet = SheetManager.Instance.GetItemSheet(awardList[i].award_sheet_id);
                    // If the item sheet id is unknown, the loop moves on and does not call
                    // SetSheet for that slot.
                    if (tSheet == null)
                    {
                        continue;
                    }

                    mRewardItemList[i].SetSheet(tSheet, awardList[i].award_num, true);
                }
            }
        }

        PBcoupleFloor tFloor = CCouplePvPManager.Instance.GetGroupleByLayer(mLayer);
        int tGroupCount = 0;
        // A missing floor, a floor with no team list or one with an empty team list locks the
        // layer, and the group count then stays 0.
        if (tFloor == null || tFloor.couple_team_list == null || tFloor.couple_team_list.Count == 0)
        {
            mIsLock = true;
        }
        else
        {
            mIsLock = false;
            tGroupCount = tFloor.couple_team_list.Count;
        }
        
        if (mGroupNum != null)
        {
            mGroupNum.text = string.Format(T3StringManager.StringManagerParser.instance()
                .GetStaticStringVal("couple_pvp_group"), tGroupCount);
        }

        // The effects are shown and played only on unlocked layers.
        IsActiveEffect(!mIsLock, mLeftEffect);
        IsActiveEffect(!mIsLock, mRightEffect);

        // 是否显示我
        NGUITools.SetActiveSelf(mTeamGo, CCouplePvPManager.Instance.IsShowTeam(mLayer));
        // 是否显示胜利
        NGUITools.SetActiveSelf(mWinGo, CCouplePvPManager.Instance.IsShowWinFlag(mLayer));
    }

    // 是否播放动画
    void IsActiveEffect(bool b, UIDynamicEffect effect)
    {
        // Either effect can be null if Awake did not find its child.
        if (effect == null)
        {
            return;
        }

        NGUITools.SetActiveSelf(effect.gameObject, b);
        if (b)
        {
            effect.OnPlay();
        }
    }

    void OnRewardItemClick(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }

        ItemSheet tSheet = current.GetSheet();
        if (tSheet == null)
        {
            return;
        }

        CommonTipsManager.Instance.ShowItemToolTip(tSheet, ShowTipsType.STT_ItemSheet);
    }

    void OnClick()
    {
        // 未开放，屏蔽
        if (mIsLock)
        {
            return;
        }

        // The layer is stored first, so the selection is already set when the next window is
        // shown.
        CCouplePvPManager.Instance.SetCurSelectLayer(mLayer);
        GameUIManager.instance.ShowWindow("fqjj2_panel");
    }
}
