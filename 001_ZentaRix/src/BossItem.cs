/*
 * A list row for one boss in the west-region group. OnInitItem reads the boss at this row's index
 * from the shared WelfareManager m_BossGroupList, shows its icon and keeps its boss_sheetid. A
 * click asks the owning list view to select this index. SetSelect swaps the background sprite and,
 * on selection, raises GEWestRegionBossSelect with the stored sheet id. Row 0 selects itself when
 * it is initialised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BossItem : UIListItem
{
    private GameObject m_Go;

    private UISprite m_BossIconSp;

    private UISprite m_BossBgIconSp;

    private string m_BossName;

    public BossItem()
    {
    }

    private void Awake()
    {
        this.m_Go = base.gameObject;
        // Both sprites are looked up under the button, so if "btn0" is absent they stay null and
        // the sprite updates are skipped.
        UIButton childUIButton = ObjectCommon.GetChildUIButton(this.m_Go, "btn0");
        if (childUIButton != null)
        {
            EventDelegate.Set(childUIButton.onClick, new EventDelegate.Callback(this.OnClickHeadBtn));
            this.m_BossIconSp = ObjectCommon.GetChildUISprite(childUIButton.gameObject, "ss");
            this.m_BossBgIconSp = ObjectCommon.GetChildUISprite(childUIButton.gameObject, "bg3");
        }
    }

    private void Destory()
    {
        this.m_Go = null;
        this.m_BossBgIconSp = null;
        this.m_BossIconSp = null;
    }

    public override void OnInitItem()
    {
        List<ZentaRix.PBWestRegionBoss> bossGroupList = FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().m_BossGroupList;
        // mIndex must fall inside the shared list, which the panel assigns before adding rows;
        // otherwise the row stays blank.
        if (bossGroupList == null || this.mIndex < 0 || this.mIndex >= bossGroupList.Count)
        {
            return;
        }
        ZentaRix.PBWestRegionBoss item = bossGroupList[this.mIndex];
        if (item == null)
        {
            return;
        }
        if (this.m_BossIconSp != null)
        {
            this.m_BossIconSp.spriteName = item.icon_name;
        }
        this.m_BossName = item.boss_sheetid;
        if (this.mIndex == 0)
        {
            this.SetSelect(true);
        }
    }

    private void OnClickHeadBtn()
    {
        base.listView.SetSelectByIndex(this.mIndex);
    }

    public override void SetSelect(bool state)
    {
        if (this.m_BossBgIconSp != null)
        {
            this.m_BossBgIconSp.spriteName = (state ? "headselect" : "head");
        }
        if (state)
        {
            ClientEvent clientEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEWestRegionBossSelect);
            if (clientEvent != null)
            {
                // The sheet id is the event's only parameter; if OnInitItem returned early it is
                // still null here.
                clientEvent.AddParameter(this.m_BossName);
            }
        }
        base.SetSelect(state);
    }

    public override void Clear()
    {
        base.Clear();
    }
}
