/*
 * A window for challenging the west-region bosses of a selected NPC. OnShow subscribes to events
 * and sends an info request for the selected NPC. The GEWestRegionNpcInfoResponse handler stores
 * the entity and group ids, resolves the group for the current world level, fills the award slots,
 * publishes the group's bosses into WelfareManager.m_BossGroupList and creates one BossItem per
 * boss. Each BossItem selection raises GEWestRegionBossSelect, which fills the score, name and
 * description labels here. The challenge button sends an enter request for the stored entity id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CWestRegionBossPanel : GameUIPanelBase
{
    private UIButton m_ChallengeBtn;

    /// <summary>
    /// There are three fixed award slots; FlushAwardItems fills those it can from the group's show
    /// items and hides the rest.
    /// </summary>
    private UIGameItemEx2[] m_AwardItems = new UIGameItemEx2[3];

    private NewUIRichLabel m_RecomandBattleScoreLabel;

    private UILabel m_BossNameLabel;

    private UILabel m_DesLabel;

    private UIListView m_BossListView;

    private ZentaRix.PBWestRegionNPCGroup m_NpcGroup;

    private int m_WestRegionGroupId;

    private ulong m_SelectEntityId;

    private int m_WorldLevelId;

    private bool m_Listener;

    public CWestRegionBossPanel()
    {
    }

    private void Awake()
    {
        GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        this.m_ChallengeBtn = ObjectCommon.GetChildUIButton(child, "b_qianghua");
        if (this.m_ChallengeBtn != null)
        {
            EventDelegate.Set(this.m_ChallengeBtn.onClick, new EventDelegate.Callback(this.OnClickChallengeBtn));
        }
        for (int i = 0; i < this.m_AwardItems.Length; i++)
        {
            // Slots sit under "jiangli/t0" to "jiangli/t2"; a slot found without the component
            // gets one added.
            UIGameItemEx2 childComponent = ObjectCommon.GetChildComponent<UIGameItemEx2>(child, "jiangli/t" + i.ToString());
            if (childComponent == null)
            {
                childComponent = ObjectCommon.AddChildComponent<UIGameItemEx2>(child, "jiangli/t" + i.ToString());
            }
            this.m_AwardItems[i] = childComponent;
        }
        this.m_RecomandBattleScoreLabel = ObjectCommon.GetChildNewUIRichLabel(child, "recomand_battle");
        if (this.m_RecomandBattleScoreLabel != null)
        {
            this.m_RecomandBattleScoreLabel.text = string.Empty;
        }
        this.m_BossNameLabel = ObjectCommon.GetChildUILabel(child, "name");
        if (this.m_BossNameLabel != null)
        {
            this.m_BossNameLabel.text = string.Empty;
        }
        this.m_DesLabel = ObjectCommon.GetChildUILabel(child, "des");
        if (this.m_DesLabel != null)
        {
            this.m_DesLabel.text = string.Empty;
        }
        this.m_BossListView = ObjectCommon.GetChildUIListView(child, "boss/list1/ListView");
        UIButton uIButton = ObjectCommon.GetChildUIButton(base.gameObject, "Anchor/b_help");
        if (uIButton != null)
        {
            EventDelegate.Set(uIButton.onClick, new EventDelegate.Callback(this.OnClickHelpBtn));
        }
        UIButton childUIButton = ObjectCommon.GetChildUIButton(base.gameObject, "Anchor/b_close");
        if (childUIButton != null)
        {
            EventDelegate.Set(childUIButton.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
        }
    }

    public override void OnShow(object showParam = null)
    {
        this.SetListener(true);
        // With no selected NPC no request is sent, so the list only fills if a response event
        // arrives anyway.
        FenteDex.NPCEntity selectNPC = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetSelectNPC();
        if (selectNPC != null)
        {
            this.m_SelectEntityId = (ulong)selectNPC.mEntityID;
            FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().SendNpcInfoRequest(this.m_SelectEntityId);
        }
    }

    public override void OnRemove()
    {
        this.m_ChallengeBtn = null;
        if (this.m_AwardItems != null)
        {
            for (int i = 0; i < this.m_AwardItems.Length; i++)
            {
                if (!(this.m_AwardItems[i] == null))
                {
                    this.m_AwardItems[i].Clear();
                    this.m_AwardItems[i] = null;
                }
            }
            this.m_AwardItems = null;
        }
        this.m_RecomandBattleScoreLabel = null;
        this.m_BossNameLabel = null;
        this.m_DesLabel = null;
        this.m_BossListView = null;
    }

    public override void OnClose()
    {
        // Unsubscribing first stops late responses or selections from writing into a closed
        // window.
        this.SetListener(false);
        this.m_NpcGroup = null;
        this.m_WestRegionGroupId = 0;
        this.m_SelectEntityId = 0UL;
        this.m_WorldLevelId = 0;
        if (this.m_BossListView != null)
        {
            this.m_BossListView.Clear();
        }
    }

    private void FlushBossList()
    {
        // The group is looked up for the current world level first, then by group id alone as a
        // fallback.
        this.m_WorldLevelId = FenteDex.Singleton<WorldLevelManager>.GetInstance().CurWoldLevelId;
        this.m_NpcGroup = FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().GetWestRegionNPCGroup((uint)this.m_WorldLevelId, this.m_WestRegionGroupId);
        if (this.m_NpcGroup == null)
        {
            this.m_NpcGroup = FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().GetWestRegionNPCGroup(this.m_WestRegionGroupId);
        }
        // Awards are refreshed before the null check, so a missing group hides every award slot
        // instead of leaving the previous group's items.
        this.FlushAwardItems();
        if (this.m_NpcGroup == null)
        {
            return;
        }
        // BossItem rows read this shared list by index, so it must be assigned before AddItem
        // creates them.
        FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().m_BossGroupList = this.m_NpcGroup.boss_info;
        if (FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().m_BossGroupList == null)
        {
            return;
        }
        if (this.m_BossListView == null)
        {
            return;
        }
        this.m_BossListView.Clear();
        // While its row is initialised, row 0 selects itself, which raises GEWestRegionBossSelect
        // and fills the detail labels for the first boss.
        this.m_BossListView.AddItem<BossItem>(FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().m_BossGroupList.Count, false);
    }

    private void FlushBossInfo(string bossSheetName)
    {
        if (this.m_NpcGroup == null)
        {
            return;
        }
        // If no boss matches, the name and description go blank while the recommended score, which
        // comes from the group, still shows.
        ZentaRix.PBWestRegionBoss westRegionBoss = FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().GetWestRegionBoss(this.m_NpcGroup.boss_info, bossSheetName);
        if (this.m_RecomandBattleScoreLabel != null)
        {
            this.m_RecomandBattleScoreLabel.text = this.GetRedBattleScoreStr();
        }
        if (this.m_BossNameLabel != null)
        {
            this.m_BossNameLabel.text = this.GetBossName(westRegionBoss);
        }
        if (this.m_DesLabel != null)
        {
            this.m_DesLabel.text = (westRegionBoss == null ? string.Empty : westRegionBoss.desc);
        }
    }

    private string GetRedBattleScoreStr()
    {
        if (this.m_NpcGroup == null)
        {
            return string.Empty;
        }
        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return string.Empty;
        }
        int battleScore = userEntity.GetBattleScore();
        int suggestPower = this.m_NpcGroup.suggest_power;
        // The threshold is suggest_power times the warning percent. For example, 10000 at 0.8
        // gives 8000: a battle score of 7500 shows 10000 in the WestBattleNotEnough style, and
        // 8000 or more shows it in NormalText.
        float single = (float)suggestPower * FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().GetWarningPercent();
        if ((float)battleScore < single)
        {
            return string.Format("[S=WestBattleNotEnough]{0}[/S]", suggestPower);
        }
        return string.Format("[S=NormalText]{0}[/S]", suggestPower);
    }

    private void FlushAwardItems()
    {
        if (this.m_AwardItems == null)
        {
            return;
        }
        int num = 0;
        if (this.m_NpcGroup != null && this.m_NpcGroup.award_item != null && this.m_NpcGroup.award_item.show_item != null)
        {
            List<ZentaRix.PBWestRegionShowItem> pBWestRegionShowItems = this.m_NpcGroup.award_item.show_item;
            // num walks the show items and the slots together; items past the third slot, or
            // landing on a null slot, are skipped.
            while (num < pBWestRegionShowItems.Count)
            {
                if (num >= this.m_AwardItems.Length || this.m_AwardItems[num] == null)
                {
                    num++;
                }
                else
                {
                    // A null entry or an empty sheetid hides that slot rather than leaving stale
                    // data.
                    if (pBWestRegionShowItems[num] == null || string.IsNullOrEmpty(pBWestRegionShowItems[num].sheetid))
                    {
                        NGUITools.SetActiveSelf(this.m_AwardItems[num].gameObject, false);
                    }
                    else
                    {
                        T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(pBWestRegionShowItems[num].sheetid);
                        this.m_AwardItems[num].SetSheet(itemSheet, false);
                        NGUITools.SetActiveSelf(this.m_AwardItems[num].gameObject, true);
                    }
                    num++;
                }
            }
        }
        // This continues from where the first loop stopped and hides the slots that got no item;
        // with no group it hides all three.
        while (num < this.m_AwardItems.Length)
        {
            if (this.m_AwardItems[num] == null)
            {
                num++;
            }
            else
            {
                NGUITools.SetActiveSelf(this.m_AwardItems[num].gameObject, false);
                num++;
            }
        }
    }

    private string GetBossName(ZentaRix.PBWestRegionBoss regionBoss)
    {
        if (regionBoss == null)
        {
            return string.Empty;
        }
        T3Sheets.NpcSheet npcSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetNpcSheet(regionBoss.boss_sheetid);
        if (npcSheet == null)
        {
            return string.Empty;
        }
        return npcSheet.mShortName();
    }

    private void SetListener(bool listener)
    {
        // The stored flag keeps handlers from being added twice or removed when they were never
        // added.
        if (this.m_Listener == listener)
        {
            return;
        }
        if (listener)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEWestRegionBossSelect, new FenteDex.ClientEventManager.VoidDelegate(this.WestRegionBossSelect));
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEWestRegionNpcInfoResponse, new FenteDex.ClientEventManager.VoidDelegate(this.FlushRegionBossList));
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEWestRegionBossSelect, new FenteDex.ClientEventManager.VoidDelegate(this.WestRegionBossSelect));
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEWestRegionNpcInfoResponse, new FenteDex.ClientEventManager.VoidDelegate(this.FlushRegionBossList));
        }
        this.m_Listener = listener;
    }

    private void WestRegionBossSelect(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }
        string str = string.Empty;
        // Parameter 0 is the boss sheet id that BossItem.SetSelect put on the event.
        eve.GetParameterString(ref str, 0);
        this.FlushBossInfo(str);
    }

    private void FlushRegionBossList(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 2)
        {
            return;
        }
        // The entity id (parameter 0) and group id (parameter 1) go straight into the fields, so
        // the challenge targets the NPC named in the response.
        eve.GetParameterUInt64(ref this.m_SelectEntityId, 0);
        eve.GetParameterInt32(ref this.m_WestRegionGroupId, 1);
        this.FlushBossList();
    }

    private void OnClickChallengeBtn()
    {
        // The entity id comes from OnShow or the latest response, and it is 0 after OnClose.
        FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().SendEnterRequest(this.m_SelectEntityId);
    }

    private void OnClickHelpBtn()
    {
        if (base.gameObject == null)
        {
            return;
        }
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(base.gameObject.name, 0);
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("bossxy_panel");
    }
}
