/*
 * Shows a magic-pet battle formation panel: three tabs each pick a team, and up to six grid slots
 * show each member's pet, lock state and property text. `FightGrid` wraps one slot widget.
 * `CMagicpetArrayPanel` creates six of them in `Awake`, fills them from
 * `MagicPetManager.GetBattleMagicList` when a tab is chosen, and rebuilds the current tab plus a
 * total-score and property summary whenever `GEMagicPetTeamList` fires. Clicking an unlocked slot
 * stores its slot id in `MagicPetManager.GridSlot` and opens the selection window. `OnClose`
 * resets `GridSlot` to 0.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// One formation slot: the item widget, the team entry currently shown in it, and a label for
/// unlock conditions or property text.
/// </summary>
internal class FightGrid
{
    public UIGameItemEx2 item;
    public ZentaRix.PBMagicPetTeam magicPetTeam;
    public UILabel condition;

    public FightGrid()
    {

    }

    /// <summary>
    /// Full teardown used when the panel is removed: clears the item widget and drops every
    /// reference, so `Init` must run again before reuse.
    /// </summary>
    public void Clear()
    {
        if(null != item)
        {
            item.Clear();
            item = null;
        }
        magicPetTeam = null;
        condition = null;
    }

    /// <summary>
    /// Blanks the slot between tab switches but keeps the widget references, so `SetData` can
    /// refill it.
    /// </summary>
    public void ClearData()
    {
        if (null != item)
        {
            item.Clear();
        }
        if(null != condition)
        {
            condition.text = string.Empty;
        }
        magicPetTeam = null;
    }

    public void Init(GameObject go)
    {
        // A missing child object leaves `item` and `condition` null; the other methods check for
        // null before touching them.
        if(null ==  go )
        {
            return;
        }
        condition = ObjectCommon.GetChildUILabel(go, "lable");
        item = go.AddComponent<UIGameItemEx2>();
        if (null != item)
        {
            item.SetOnClicked(OnItemClick);
        }
    }

    private void OnItemClick(UIGameItemEx2 obj)
    {
        // Locked or empty slots ignore clicks, so the selection window only opens for an unlocked
        // team entry.
        if(null == magicPetTeam || !magicPetTeam.is_unlock)
        {
            return;
        }

        if(null == obj)
        {
            return;
        }

        // The chosen slot id goes into the shared manager before the window opens, so the
        // selection panel can read which slot to fill.
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GridSlot = magicPetTeam.slot_id;
        GameUIManager.instance.ShowWindow("magicpet_select_panel", true);
    }

    /// <summary>
    /// Shows `currData` in this slot; `index` is the team tab and `subindex` the slot position, and
    /// together they look up the slot's unlock rules.
    /// </summary>
    public void SetData(ZentaRix.PBMagicPetTeam currData,int index,int subindex)
    {
        this.magicPetTeam = currData;
        if(null == magicPetTeam)
        {
            return;
        }

        ZentaRix.PBMagicPetFormationSlot data = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetGirdStatus(index, subindex);
        if(null == data)
        {
            return;
        }
        // A locked slot shows the lock icon and a single unlock condition.
        if(!magicPetTeam.is_unlock)
        {
            if (null != item)
            {
                item.SetLock(true);
            }
            if (null != condition)
            {
                // Text is set only when exactly one limit is non-zero. For example,
                // `player_level_limit` 30 with `score_limit` 0 formats "Playerlevellimit" with
                // "30". If both limits are zero or both are set, the label keeps the empty text
                // that `ClearData` left.
                if (data.player_level_limit != 0 && data.score_limit == 0)
                {
                    condition.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Playerlevellimit"), data.player_level_limit.ToString());
                }
                else if (data.player_level_limit == 0 && data.score_limit != 0)
                {
                    condition.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Scorelimit"), data.score_limit.ToString());
                }
            }
            return;
        }
        else
        {
            if (null != item)
            {
                item.SetLock(false);
            }
            ZentaRix.PBMagicPetItem petinfo = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicInfoById(magicPetTeam.magic_pet_id);
            if(null == petinfo)
            {
                return;
            }
            T3Sheets.MagicPetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(petinfo.sheet_name);
            if(null == sheet)
            {
                return;
            }

            if (null != item)
            {
                item.SetMagicPet(sheet);
            }
           
            // Each non-null property overwrites the label, so only the last one remains visible,
            // shown as "name:value".
            if (null != data.property)
            {
                for(int i=0;i<data.property.Count;i++)
                {
                    if(null == data.property[i])
                    {
                        continue;
                    }
                    if(null != condition)
                    {
                        condition.text = string.Format("{0}:{1}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)data.property[i].prop_id, 0), data.property[i].prop_value.ToString());
                    }
                }
            }

        }
    }
}

/// <summary>
/// Window that owns the six slots and the three team tabs; `mCurGroup` (0, 1 or 2) records which
/// tab is being shown.
/// </summary>
public class CMagicpetArrayPanel : GameUIPanelBase
{
    /// <summary>
    /// Number of slot widgets created, looked up as children "p1/mpet0" through "p1/mpet5".
    /// </summary>
    private const int MAXGRID = 6;
    private List<FightGrid> mFightLit = new List<FightGrid>();
    private UILabel mPower;
    private ZentaRix.PBMagicPetItem mCurMagicPet;
    private ExUITab groupBtn1;
    private ExUITab groupBtn2;
    private ExUITab groupBtn3;
    private ExUIRichLabel  mAtrlab;
    /// <summary>
    /// Tracks whether `FlushMagicList` is registered, so `SetEventListen` never adds or removes it
    /// twice.
    /// </summary>
    private bool mEveListen = false;
    private int mCurGroup = 0;

    public CMagicpetArrayPanel()
    {

    }
    void Awake()
    {
        GameObject anchor = ObjectCommon.GetChild(gameObject, "Anchor", false);
        if(null == anchor)
        {
            return;
        }
        UIButton closebtn = ObjectCommon.GetChildUIButton(anchor, "btn");
        if(null != closebtn)
        {
            EventDelegate.Set(closebtn.onClick, OnClickClose);
        }

        GameObject BPet = null;
        // A grid is added even when its child object is missing, so list position i always matches
        // slot widget i.
        for (int i = 0; i < MAXGRID; i++)
        {
            FightGrid prizeGrid = new FightGrid();
            BPet = ObjectCommon.GetChild(anchor, "p1/mpet" + i, false);
            prizeGrid.Init(BPet);
            if(null == mFightLit)
            {
                mFightLit = new List<FightGrid>();
            }
            mFightLit.Add(prizeGrid);
        }

        groupBtn1 = ObjectCommon.GetChildExUITab(anchor, "p1/Tab1");
        if(null != groupBtn1)
        {
            groupBtn1.OnClickHandler = OnClickGroup1;
        }
        groupBtn2 = ObjectCommon.GetChildExUITab(anchor, "p1/Tab2");
        if(null != groupBtn2)
        {
            groupBtn2.OnClickHandler = OnClickGroup2;
        }
        groupBtn3 = ObjectCommon.GetChildExUITab(anchor, "p1/Tab3");
        if(null != groupBtn3)
        {
            groupBtn3.OnClickHandler = OnClickGroup3;
        }

        mPower = ObjectCommon.GetChildUILabel(anchor, "p2/part1/lable1");
        mAtrlab = ObjectCommon.GetChildExUIRichLabel(anchor, "p2/rl1");
        if(null != mAtrlab)
        {
            mAtrlab.text = string.Empty;
        }
    }

    /// <summary>
    /// Installs the tab open checks, draws the current tab and summary at once, then subscribes to
    /// team-list updates.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        InitBtnStatus();
        FlushMagicList(null);
        SetEventListen(true);
    }

    public override void OnRemove()
    {
        mPower = null;
        groupBtn1 = null;
        groupBtn2 = null;
        groupBtn3 = null;
        mAtrlab = null;

        if (null != mFightLit)
        {
            for (int i = 0; i < mFightLit.Count; i++)
            {
                if(null == mFightLit[i])
                {
                    continue;
                }
                mFightLit[i].Clear();
            }
        }
        mEveListen = false;
    }

    public override void OnClose()
    {
        mCurMagicPet = null;
        SetEventListen(false);
        // Returning to tab 0 and clearing `GridSlot` means the next opening starts on the first
        // team with no slot chosen.
        mCurGroup = 0;
        FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GridSlot = 0;
    }

    void SetEventListen(bool bListen)
    {
        if (mEveListen == bListen)
            return;
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetTeamList , FlushMagicList);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetTeamList , FlushMagicList);
            mEveListen = false;
        }

    }

    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("magicpet_array_panel");
    }


    void FlushMagicList(ClientEvent eve)
    {
        // Redraws whichever tab was last chosen. Any value other than 0 or 1 falls through to the
        // third tab.
        if(mCurGroup == 0)
        {
            OnClickGroup1(null);
        }else if(mCurGroup == 1)
        {
            OnClickGroup2(null);
        }else
        {
            OnClickGroup3(null);
        }

        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        // The score line is appended with no trailing newline, and each property after it is
        // followed by "\n".
        sb.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetBattleScore"), FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mTotalScore.ToString()));
        List<ZentaRix.TProDataItem> TotalData = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetAllProDataList();
        if (null != TotalData)
        {
            for (int i = 0; i < TotalData.Count; i++)
            {
                if (null == TotalData[i])
                {
                    continue;
                }
                // `func_type` is cast to `CharPropertyType` to look up the display name, giving
                // lines such as "name:value".
                sb.Append(string.Format("{0}:{1}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)TotalData[i].func_type, 0), TotalData[i].value.ToString()));
                sb.Append("\n");
            }
        }
        if(null != mAtrlab)
        {
            mAtrlab.text = sb.ToString();
        }
        
    }

    private void ClearBattleInfo()
    {
        if (null != mFightLit)
        {
            for (int i = 0; i < mFightLit.Count; i++)
            {
                if (null == mFightLit[i])
                {
                    continue;
                }
                mFightLit[i].ClearData();
            }
        }
    }



    /// <summary>
    /// Tabs consult these handlers before opening; a false result keeps the tab closed.
    /// </summary>
    private void InitBtnStatus()
    {
        if (null != groupBtn1)
        {
            groupBtn1.OnGetFuncOpenHandler = GeSoulTabOpenHandler1;
        }
        if(null != groupBtn2)
        {
            groupBtn2.OnGetFuncOpenHandler = GeSoulTabOpenHandler2;
        }
        if(null != groupBtn3)
        {
            groupBtn3.OnGetFuncOpenHandler = GeSoulTabOpenHandler3;
        }
    }

    /// <summary>
    /// The first team only checks its open state. The second and third also show a message when
    /// still locked.
    /// </summary>
    private bool GeSoulTabOpenHandler1()
    {
        return FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsOpenGird(0);
    }
    private bool GeSoulTabOpenHandler2()
    {
        if(!FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsOpenGird(1))
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GuropTwoNot");
        }
        return FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsOpenGird(1);
    }
    private bool GeSoulTabOpenHandler3()
    {
        if(!FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsOpenGird(2))
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GuropThreeNot");
        }
        return FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().IsOpenGird(2);
    }

    private void OnClickGroup1(ExUIWidget sender)
    {
        // Clearing first means slots beyond the new team's length show empty rather than the
        // previous tab's pets.
        ClearBattleInfo();

        InitBattleInfo(0);
        // The group is recorded after drawing, so the next `FlushMagicList` redraws this same tab.
        mCurGroup = 0;
    }

    private void OnClickGroup2(ExUIWidget sender)
    {
        ClearBattleInfo();

        InitBattleInfo(1);
        mCurGroup = 1;
    }

    private void OnClickGroup3(ExUIWidget sender)
    {
        ClearBattleInfo();

        InitBattleInfo(2);
        mCurGroup = 2;
    }

    /// <summary>
    /// Maps list entry i to slot i and passes i as the sub-index for the slot rules; entries past
    /// the sixth slot are skipped.
    /// </summary>
    void InitBattleInfo(int index)
    {

        List<ZentaRix.PBMagicPetTeam> MagicPetList = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetBattleMagicList(index);
        if (null == MagicPetList)
        {
            return;
        }

        for (int i = 0; i < MagicPetList.Count; i++)
        {
            if (null == MagicPetList[i])
            {
                continue;
            }
            if (i >= mFightLit.Count || null == mFightLit[i] || null == mFightLit[i])
                continue;
            mFightLit[i].SetData(MagicPetList[i],index,i);
        }
    }
}
