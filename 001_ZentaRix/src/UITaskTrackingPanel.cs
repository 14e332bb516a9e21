using UnityEngine;
using FenteDex;
using Common;
using ZentaRix;

/// <summary>
/// The quest tracker of the main interface ("quest_tracking_panel", a part of main_interface_panel
/// whose script its view names): one row with the quest QuestMgrEx tracks (GetTrackQuest), its
/// title ("Anchor/Window/item/name") and goal ("Anchor/Window/item/process"; a sect quest's count
/// from GetQuestProcess). It follows the quest events QuestMgrEx raises for the tracker. Clicking
/// the row walks to the quest as the quest log's track button does: to the NPC to hand it in, or
/// along the route tag of the quest's description or goal.
/// </summary>
public class UITaskTrackingPanel : GameUIPanelBase
{
    ///////////////ui control begin/////////////
    GameObject mItem;
    UILabel mLabelName;
    UILabel mLabelProcess;
    StringBuilderEx mStrBuilder = new StringBuilderEx();
    ///////////////ui control end/////////////////

    private bool mEveListen = false;

    #region UI事件
    private void Awake()
    {
        UIButton btn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Window/item");
        if (null != btn)
        {
            mItem = btn.gameObject;
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnItemClicked));
            mLabelName = ObjectCommon.GetChildUILabel(mItem, "name");
            mLabelProcess = ObjectCommon.GetChildUILabel(mItem, "process");
        }
    }
    public override void OnRemove()
    {
        SetEventListen(false);
        mItem = null;
        mLabelName = null;
        mLabelProcess = null;
    }
    public override void OnShow(object showParam = null)
    {
        FlushTrack(null);
        //是否侦听
        SetEventListen(true);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEChangeTrack, FlushTrack);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GETrackCommit, FlushTrack);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GERefreshTraceProcess, FlushTrack);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFlushQuestState, FlushTrack);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEChangeTrack, FlushTrack);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GETrackCommit, FlushTrack);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GERefreshTraceProcess, FlushTrack);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFlushQuestState, FlushTrack);
        }
        mEveListen = bListen;
    }

    /// <summary>
    /// Shows the quest QuestMgrEx tracks now; with none the row is hidden.
    /// </summary>
    void FlushTrack(ClientEvent eve)
    {
        if (null == mItem)
        {
            return;
        }
        PBQuest quest = QuestMgrEx.Singleton.GetTrackQuest();
        mItem.SetActive(quest != null);
        if (quest == null)
        {
            return;
        }
        if (null != mLabelName)
        {
            mLabelName.text = StrMgrEx.Singleton.GetStr(quest.quest_title);
        }
        if (null != mLabelProcess)
        {
            if (quest.quest_type == (uint)enQuestType.MISSION_TYPE_SHIMEN)
            {
                mLabelProcess.text = QuestMgrEx.Singleton.GetQuestProcess(quest.group_process);
            }
            else
            {
                mLabelProcess.text = StrMgrEx.Singleton.GetStr(quest.goal.dyn_str);
            }
        }
    }

    /// <summary>
    /// The quest log's track button for the tracked quest: a quest to hand in walks to its NPC, any
    /// other runs the route tag of its description, else of its goal.
    /// </summary>
    void OnItemClicked()
    {
        PBQuest quest = QuestMgrEx.Singleton.GetTrackQuest();
        if (quest == null)
        {
            return;
        }

        mStrBuilder.Length = 0;
        if (quest.quest_state == (int)PBQuestState.eQuestState_comitting)
        {
            PBNPCInfo npcInfo = NPCManager.GetInstance().GetNPCInfoByAlias(quest.npc_commit);
            if (npcInfo != null)
            {
                mStrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6},{8},{9},{10}]{7}[/E]", "useless", npcInfo.map_id, npcInfo.pos_x,
                    npcInfo.pos_y, quest.quest_id, (int)(ETagType.ETagType_Npc), quest.npc_commit, StrMgrEx.Singleton.GetStr(npcInfo.npc_name), npcInfo.npc_name, quest.camp.ToString(), quest.npc_commit_camp.ToString()); ///回到{npc_name}处完成任务
            }
            else
            {
                mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
            }
        }
        else
        {
            if (ClientCommon.parseETag(StrMgrEx.Singleton.GetStr(quest.quest_desc)))
            {
                return;
            }
            mStrBuilder.Append(StrMgrEx.Singleton.GetStr(quest.goal.dyn_str));
        }
        ClientCommon.parseETag(mStrBuilder.ToString());
    }
    #endregion
}
