using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using ZentaRix;

/// <summary>
/// A row of the quest window's list (UIQuestPanel): quest mIndex of QuestMgrEx.mCurTabList, shown
/// by its title. questid is the quest the row shows now. Selecting the row makes it the current
/// quest and sends it with GERefreshTaskUI, which fills the window's detail side.
/// </summary>
public class UIShortQuest : UIListItem
{
    public uint questid = 0;

    private UILabel mTitle = null;
    private GameObject mSelect = null;
    private PBQuest mQuest = null;

    private void Awake()
    {
        mTitle = ObjectCommon.GetChildUILabel(gameObject, "name");
        mSelect = ObjectCommon.GetChild(gameObject, "ss1", false);
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickQuest);
        }
    }

    public override void OnInitItem()
    {
        List<PBQuest> list = QuestMgrEx.Singleton.mCurTabList;
        mQuest = (list != null && mIndex >= 0 && mIndex < list.Count) ? list[mIndex] : null;
        questid = mQuest != null ? mQuest.quest_id : 0;
        if (mTitle != null)
        {
            mTitle.text = mQuest != null ? StrMgrEx.Singleton.GetStr(mQuest.quest_title) : string.Empty;
        }
        if (mSelect != null)
        {
            mSelect.SetActive(mIndex == mSelectIndex);
        }
    }

    /// <summary>Shows the highlight; a row that becomes the selected one shows its quest.</summary>
    public override void SetSelect(bool state)
    {
        // The list selects a new row before its first frame, when it has not filled itself yet.
        if (state && mQuest == null)
        {
            OnInitItem();
        }
        if (mSelect != null)
        {
            mSelect.SetActive(state);
        }
        if (state && mQuest != null)
        {
            QuestMgrEx.Singleton.SetCurQuestID(mQuest.quest_id);
            ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshTaskUI, mQuest);
        }
    }

    private void OnClickQuest()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }

    public override void Clear()
    {
        questid = 0;
        mQuest = null;
    }
}
