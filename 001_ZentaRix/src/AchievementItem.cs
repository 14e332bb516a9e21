/*
 * Shows one achievement quest as a row in a list view. Awake finds the title, info text, button
 * and five reward slots. OnInitItem fills them from the quest at this row's mIndex in
 * AchievementManager's mListViewDataList, which GetQuestByIndex must have filled first. The
 * button's label and enabled state follow the quest state, and a click records the row index in
 * the manager and commits the quest through QuestMgrEx. Clicking the title's Nodes child passes
 * the title text to ClientCommon.parseETag.
 */
using ZentaRix;
using Newbie;
using System;
using System.Collections.Generic;
using FenteDex;
using T3StringManager;
using UnityEngine;

/// <summary>
/// 成就列表item；
/// </summary>
class AchievementItem : UIListItem
{
    /// <summary>
    /// Number of reward slots. OnDestroy uses it as the loop bound over mItemGrids, so it must
    /// match the array length of 5 and the it0 to it4 children.
    /// </summary>
    private readonly int mAwardItemNum = 5;
	private UILabel m_TaskTitleLabel = null;
	private ExUIRichLabel m_TaskInfoLabel = null;
	private UIButton m_ButtonOk = null;
	private UILabel m_BtnLabel = null;
	private UIDynamicEffect m_DynamicEffect = null;
    private ZentaRix.PBQuest m_Quest = null;
    public List<ZentaRix.PBQuest> m_DataList;
    /// <summary>
    /// A slot stays null when its child is missing, and every loop over this array skips nulls.
    /// </summary>
    private UIGameItemEx2[] mItemGrids = new UIGameItemEx2[5];

    void Awake()
	{
		m_ButtonOk = ObjectCommon.GetChildUIButton(gameObject, "Btn0");
		if(m_ButtonOk != null)
		{
			m_BtnLabel = ObjectCommon.GetChildUILabel(m_ButtonOk.gameObject, "label");
			EventDelegate.Add(m_ButtonOk.onClick, OnButtonOkClicked);
            m_DynamicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_ButtonOk.gameObject, "effect");
        }

        m_TaskTitleLabel = ObjectCommon.GetChildUILabel(gameObject, "name");
		m_TaskInfoLabel = ObjectCommon.GetChildExUIRichLabel(gameObject,"info");
		if (m_TaskTitleLabel != null)
		{
			m_TaskTitleLabel.text = string.Empty;
            GameObject go = ObjectCommon.GetChild(m_TaskTitleLabel.gameObject, "Nodes", false);
            if (null != go)
            {
                // Only the Nodes child under the title reacts to clicks, not the label itself.
                UIEventListener.Get(go).onClick = OnClickTag;
            }
		}

		if (m_TaskInfoLabel != null)
		{
			m_TaskInfoLabel.text = string.Empty;
		}

        // Every reward slot starts hidden, and OnInitItem shows only the slots it fills.
        UIGameItemEx2 it0 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it0");
        if (it0 != null)
        {
            mItemGrids[0] = it0;
            it0.gameObject.SetActive(false);
        }

        UIGameItemEx2 it1 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it1");
        if (it1 != null)
        {
            mItemGrids[1] = it1;
            it1.gameObject.SetActive(false);
        }

        UIGameItemEx2 it2 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it2");
        if (it2 != null)
        {
            mItemGrids[2] = it2;
            it2.gameObject.SetActive(false);
        }

        UIGameItemEx2 it3 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it3");
        if (it3 != null)
        {
            mItemGrids[3] = it3;
            it3.gameObject.SetActive(false);
        }

        UIGameItemEx2 it4 = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it4");
        if (it4 != null)
        {
            mItemGrids[4] = it4;
            it4.gameObject.SetActive(false);
        }
    }

    private void OnClickTag(GameObject go)
    {
        // Nothing is parsed while the title is still empty, as it is before OnInitItem runs.
        if (null != m_TaskTitleLabel && !string.IsNullOrEmpty(m_TaskTitleLabel.text))
        {
            ClientCommon.parseETag(m_TaskTitleLabel.text);
        }
    }

	public override void OnInitItem()
	{
        // The list is read again on each init, so the row follows the latest GetQuestByIndex
        // result. An index outside the list or a null quest returns before anything on the row
        // changes.
        m_DataList = AchievementManager.GetInstance().mListViewDataList;
        if (m_DataList == null)
            return;
        if (mIndex > -1 && mIndex < m_DataList.Count)
        {
            m_Quest = m_DataList[mIndex];
            if (m_Quest == null)
                return;
        }
        else
            return;
        if (mItemGrids == null)
            return;
        // Hides every slot first, so slots filled by an earlier call don't stay visible for a
        // quest with fewer rewards.
        for (int i = 0; i < mItemGrids.Length; i++)
        {
            if (mItemGrids[i] == null)
                continue;
            mItemGrids[i].gameObject.SetActive(false);
        }
        if (m_Quest.rewards != null && m_Quest.rewards.Count > 0)
        {
            // Rewards map to slots by position. The loop stops at the first index past the reward
            // count or at a missing slot, and a null reward or unknown sheet id leaves that slot
            // hidden. Example: three rewards with the second sheet missing show slots 0 and 2
            // only.
            for (int i = 0; i < mItemGrids.Length; i++)
            {
                if (i >= m_Quest.rewards.Count || mItemGrids[i] == null)
                    break;
                PBReward reward = m_Quest.rewards[i];
                if (reward == null)
                    continue;
                int quantity = reward.quantity;
                T3Sheets.ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(reward.sheet_id);
                if (itemSheet == null)
                    continue;

				mItemGrids[i].gameObject.SetActive(true);
                mItemGrids[i].SetSheet(itemSheet, quantity);
            }
        }
        if (m_TaskTitleLabel != null)
        {
            m_TaskTitleLabel.text = StrMgrEx.GetInstance().GetStr(m_Quest.quest_title);
        }

        if (m_TaskInfoLabel != null)
        {
            m_TaskInfoLabel.text = StrMgrEx.GetInstance().GetStr(m_Quest.goal.dyn_str);
        }

        // A claimable quest (QUEST_EVENT_GUILD_UPTODATE) gets the achieve label, an enabled
        // button, and an effect whose object is deactivated before OnPlay(-1) is called. An
        // accepted quest gets the processing label, a hidden effect and a disabled button. Any
        // other state leaves label, effect and button as last set.
        switch (m_Quest.quest_state)
		{
			case (int)ZentaRix.QuestEvent.QUEST_EVENT_GUILD_UPTODATE:
				if (m_ButtonOk != null)
				{
                    if (m_BtnLabel != null)
                    {
                        m_BtnLabel.text = StringManagerParser.instance().GetStaticStringVal("achieve_state_achieve");
                    }
                    if (m_DynamicEffect != null)
					{
						m_DynamicEffect.gameObject.SetActive(false);
						m_DynamicEffect.OnPlay(-1);
					}
					m_ButtonOk.isEnabled = true;
				}

				break;
			case (int)ZentaRix.QuestEvent.QUEST_EVENT_ACCEPT:
				if (m_ButtonOk != null)
				{
                    if (m_BtnLabel != null)
                    {
                        m_BtnLabel.text = StringManagerParser.instance().GetStaticStringVal("achieve_state_processing");
                    }
                    if (m_DynamicEffect != null)
					{
						m_DynamicEffect.gameObject.SetActive(false);
					}
					m_ButtonOk.isEnabled = false;
				}
				break;
		}
	}

	private void OnButtonOkClicked()
	{
        // Stores this row's index in the manager's shared mIndex, then asks QuestMgrEx to commit
        // the quest by id. Nothing is sent when no quest was bound.
        AchievementManager.GetInstance().mIndex = mIndex;
        if (m_Quest != null)
        {
            QuestMgrEx.GetInstance().CommitOther(m_Quest.quest_id);
        }
	}

	public override void Clear()
	{
        base.Clear();
	}

	void OnDestroy()
	{
		m_TaskTitleLabel = null;
		m_TaskInfoLabel = null;
		m_ButtonOk = null;
        m_BtnLabel = null;
        m_Quest = null;
        if (m_DataList != null)
        {
            m_DataList.Clear();
            m_DataList = null;
        }
        // Each filled slot is cleared before the array entries are set to null.
        if (mItemGrids != null)
        {
            for (int i = 0; i < mAwardItemNum; i++)
            {
                if (mItemGrids[i] == null)
                    continue;
                mItemGrids[i].Clear();
            }
            Array.Clear(mItemGrids, 0, mAwardItemNum);
        }
    }
}
