/*
 * A sweep window for the dungeon whose sheet id is stored in
 * CRegionMapManager.m_CurWipeRegionSheetID. OnShow loads that sheet, refreshes the counters and
 * lists the entries of m_RushList as UIRushInfo rows. Energy and battle-score events rerun the
 * counter refresh while the panel exists. Ordinary dungeons offer a single sweep and a multi-sweep
 * whose count is capped by energy, GetWipNum(), MAXWIPE and, for elite groups, TimeManager's left
 * count. Pet-battle dungeons hide the multi-sweep controls and check GetWipNum() against the
 * star-based rush cost. Each button validates locally before sending SendDungeonRush.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CWipe : GameUIPanelBase
{
    /// <summary>
    /// This is the upper bound on the sweep count sent by one multi-sweep press.
    /// </summary>
    private const int MAXWIPE = 10;

    private UIListView m_Listview;

    /// <summary>
    /// Set by RushCommonDungeon and sent by OnClickWipeTenBtn; it is only recomputed when the
    /// dungeon's energy cost is non-zero.
    /// </summary>
    private int m_WipeTimes;

    private UILabel mWipti;

    private UILabel mWipTenti;

    private UILabel mWipTenLable;

    private UIButton m_WipeTenBtn;

    private GameObject mWipeTenIcon;

    private Common.TDungeonType mDungeonType;

    private T3Sheets.DungeonSheet mDungeonSheet;

    public CWipe()
    {
    }

    private void Awake()
    {
        GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        if (null == child)
        {
            Debug.LogError("can't find win obj in Window");
            return;
        }
        UIButton childUIButton = ObjectCommon.GetChildUIButton(child, "Btn0");
        if (null != childUIButton)
        {
            EventDelegate.Set(childUIButton.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
        }
        this.m_Listview = ObjectCommon.GetChildComponent<UIListView>(child, "lv1/List/sv/ListView");
        UIButton uIButton = ObjectCommon.GetChildUIButton(child, "Btn3");
        if (null != uIButton)
        {
            EventDelegate.Set(uIButton.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
        }
        UIButton childUIButton1 = ObjectCommon.GetChildUIButton(child, "Btn1");
        if (null != childUIButton1)
        {
            EventDelegate.Set(childUIButton1.onClick, new EventDelegate.Callback(this.OnClickWipeBtn));
        }
        this.m_WipeTenBtn = ObjectCommon.GetChildUIButton(child, "Btn2");
        if (null != this.m_WipeTenBtn)
        {
            EventDelegate.Set(this.m_WipeTenBtn.onClick, new EventDelegate.Callback(this.OnClickWipeTenBtn));
            this.mWipTenLable = ObjectCommon.GetChildUILabel(this.m_WipeTenBtn.gameObject, "img");
        }
        this.mWipti = ObjectCommon.GetChildUILabel(child, "l5");
        this.mWipTenti = ObjectCommon.GetChildUILabel(child, "l5_1");
        this.mWipeTenIcon = ObjectCommon.GetChild(child, "bg7", false);
        // The handlers are added in Awake and removed only in OnRemove, so they also fire while
        // the panel is closed but not yet removed.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEEnergyChanged, new FenteDex.ClientEventManager.VoidDelegate(this.OnPlayerGetBaseZhanDouLi));
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattleScoreChanged, new FenteDex.ClientEventManager.VoidDelegate(this.OnPlayerGetBaseZhanDouLi));
    }

    public override void OnRemove()
    {
        this.m_Listview = null;
        if (null != this.m_Listview)
        {
            this.m_Listview.Clear();
        }
        this.mWipti = null;
        this.mWipTenti = null;
        this.mWipTenLable = null;
        this.m_WipeTenBtn = null;
        this.mWipeTenIcon = null;
        // Clearing the shared id means a later OnShow finds no dungeon until another id is stored.
        FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().m_CurWipeRegionSheetID = 0u;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEEnergyChanged, new FenteDex.ClientEventManager.VoidDelegate(this.OnPlayerGetBaseZhanDouLi));
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattleScoreChanged, new FenteDex.ClientEventManager.VoidDelegate(this.OnPlayerGetBaseZhanDouLi));
        this.mDungeonType = Common.TDungeonType.SinglePvE;
        this.mDungeonSheet = null;
    }

    public override void OnShow(object showParam = null)
    {
        uint curWipeRegionSheetID = FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().m_CurWipeRegionSheetID;
        // If no sheet matches, mDungeonType keeps its previous value, and the refresh and click
        // methods return early on the null sheet.
        this.mDungeonSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDungeonSheet(curWipeRegionSheetID);
        if (this.mDungeonSheet != null)
        {
            this.mDungeonType = this.mDungeonSheet.GetDungeonType();
        }
        // Null is passed because the handler never reads its event.
        this.OnPlayerGetBaseZhanDouLi(null);
        this.PlushUIListView();
    }

    private void OnPlayerGetBaseZhanDouLi(ClientEvent eve)
    {
        if (this.mDungeonType == Common.TDungeonType.PetBattlePvE)
        {
            this.RushPetBattleDungeon();
        }
        else
        {
            this.RushCommonDungeon();
        }
    }

    private void RushCommonDungeon()
    {
        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        if (this.mDungeonSheet == null || this.mDungeonSheet.sheetID == null)
        {
            return;
        }
        int energy = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetEnergy(this.mDungeonSheet);
        if (energy != 0)
        {
            // The sweep count is min(energy / cost, GetWipNum()), then capped at MAXWIPE. For
            // example, 57 energy at cost 6 with 20 tickets gives min(9, 20) = 9; 200 energy with
            // 30 tickets gives min(33, 30) = 30, which is cut to 10.
            this.m_WipeTimes = (userEntity.GetEnergy() / energy <= FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() ? userEntity.GetEnergy() / energy : FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum());
            if (this.m_WipeTimes > MAXWIPE)
            {
                this.m_WipeTimes = MAXWIPE;
            }
            // For elite groups the count is also limited by TimeManager.GetLeftNum for this
            // dungeon, so 10 sweeps with 2 left becomes 2.
            if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonGroupType() == Common.TDungeonGroupType.Elite && FenteDex.Singleton<FenteDex.TimeManager>.GetInstance().GetLeftNum(this.mDungeonSheet.sheetID.ID, 3) < this.m_WipeTimes)
            {
                this.m_WipeTimes = FenteDex.Singleton<FenteDex.TimeManager>.GetInstance().GetLeftNum(this.mDungeonSheet.sheetID.ID, 3);
            }
            if (this.mWipTenLable != null)
            {
                // Non-elite groups show the computed count on the button. Elite groups set the
                // label, using GetWipeNum(3), only when no sweeps remain.
                if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonGroupType() != Common.TDungeonGroupType.Elite)
                {
                    this.mWipTenLable.text = FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().GetWipeNum(this.m_WipeTimes);
                }
                else if (this.m_WipeTimes == 0)
                {
                    this.mWipTenLable.text = FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().GetWipeNum(3);
                }
            }
        }
        // The rush cost is indexed by star count minus one, so 3 stars reads index 2; this runs
        // even when the energy cost is 0.
        int starNumBySheedID = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStarNumBySheedID(this.mDungeonSheet.sheetID.ID);
        int accessRushCost = this.mDungeonSheet.GetAccessRushCost(starNumBySheedID - 1);
        if (null != this.mWipti)
        {
            // The single-sweep counter shows GetWipNum()/rush cost and turns red only when
            // GetWipNum() is below 1.
            if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() >= 1)
            {
                this.mWipti.color = new Color(0.15f, 0.13f, 0.04f);
            }
            else
            {
                this.mWipti.color = Color.red;
            }
            this.mWipti.text = string.Format("{0}/{1}", FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum().ToString(), accessRushCost.ToString());
        }
        if (null != this.mWipTenti)
        {
            // The multi-sweep counter turns red when GetWipNum() is below the computed count or is
            // 0.
            if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() < this.m_WipeTimes)
            {
                this.mWipTenti.color = Color.red;
            }
            else if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() == 0)
            {
                this.mWipTenti.color = Color.red;
            }
            else
            {
                this.mWipTenti.color = new Color(0.15f, 0.13f, 0.04f);
            }
            if (this.m_WipeTimes != 0)
            {
                this.mWipTenti.text = string.Format("{0}/{1}", FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum().ToString(), this.m_WipeTimes.ToString());
            }
            else
            {
                this.mWipTenti.text = string.Format("{0}/{1}", FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum().ToString(), "0");
            }
        }
    }

    private void RushPetBattleDungeon()
    {
        // Pet-battle dungeons have no multi-sweep, so its label, button, counter and icon are
        // hidden.
        if (this.mWipTenLable != null)
        {
            NGUITools.SetActiveSelf(this.mWipTenLable.gameObject, false);
        }
        if (this.m_WipeTenBtn != null)
        {
            NGUITools.SetActiveSelf(this.m_WipeTenBtn.gameObject, false);
        }
        if (this.mWipTenti != null)
        {
            NGUITools.SetActiveSelf(this.mWipTenti.gameObject, false);
        }
        if (this.mWipeTenIcon != null)
        {
            NGUITools.SetActiveSelf(this.mWipeTenIcon.gameObject, false);
        }
        if (this.mDungeonSheet == null || this.mDungeonSheet.sheetID == null)
        {
            return;
        }
        FenteDex.DungeonDetail dungeonInfoBySheetID = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonInfoBySheetID(this.mDungeonSheet.sheetID.ID);
        if (dungeonInfoBySheetID != null)
        {
            int accessRushCost = this.mDungeonSheet.GetAccessRushCost(dungeonInfoBySheetID.BestStar - 1);
            if (this.mWipti != null)
            {
                int wipNum = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum();
                // The counter turns red when GetWipNum() is below the best-star rush cost, the
                // same test OnPetBattleClick uses before sending.
                if (wipNum >= accessRushCost)
                {
                    this.mWipti.color = new Color(0.15f, 0.13f, 0.04f);
                }
                else
                {
                    this.mWipti.color = Color.red;
                }
                this.mWipti.text = string.Format("{0}/{1}", wipNum, accessRushCost);
            }
        }
    }

    public override void OnClose()
    {
        if (null != this.m_Listview)
        {
            this.m_Listview.Clear();
        }
    }

    private void OnClickWipeBtn()
    {
        if (this.mDungeonType == Common.TDungeonType.PetBattlePvE)
        {
            this.OnPetBattleClick();
        }
        else
        {
            this.OnCommonClick();
        }
    }

    private void OnClickWipeTenBtn()
    {
        if (this.mDungeonSheet == null || this.mDungeonSheet.sheetID == null)
        {
            return;
        }
        // A multi-sweep only proceeds when UIController reports the RushMultOpen window as opened.
        if (!FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.RushMultOpen))
        {
            return;
        }
        if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() <= 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }
        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        // Only one run's energy is checked here; RushCommonDungeon has already capped the count by
        // energy.
        if (userEntity.GetEnergy() < FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetEnergy(this.mDungeonSheet))
        {
            FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().OnEnergyItemCheck();
            return;
        }
        if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonGroupType() == Common.TDungeonGroupType.Elite && FenteDex.Singleton<FenteDex.TimeManager>.GetInstance().GetLeftNum(this.mDungeonSheet.sheetID.ID, 3) <= 0)
        {
            // An elite dungeon with nothing left opens the purchase window in ResetDungeonNum mode
            // instead of sweeping.
            GameUIManager.instance.ShowWindow("tili_buy_panel", true, Common.TConsumeType.ResetDungeonNum, null);
            return;
        }
        if (null == this.m_Listview)
        {
            return;
        }
        this.m_Listview.Clear();
        // A zero count sends nothing, though the result list has already been cleared.
        if (this.m_WipeTimes != 0)
        {
            // This sends mode 2 with the computed count, where single sweeps send mode 1 with a
            // count of 1.
            T3MsgHandle.MsgDungeon.SendDungeonRush(this.mDungeonSheet.sheetID.ID, 2, this.m_WipeTimes);
        }
    }

    private void OnCommonClick()
    {
        if (this.mDungeonSheet == null || this.mDungeonSheet.sheetID == null)
        {
            return;
        }
        if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum() <= 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }
        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        if (userEntity.GetEnergy() < FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetEnergy(this.mDungeonSheet))
        {
            FenteDex.Singleton<FenteDex.WelfareManager>.GetInstance().OnEnergyItemCheck();
            return;
        }
        if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonGroupType() == Common.TDungeonGroupType.Elite && FenteDex.Singleton<FenteDex.TimeManager>.GetInstance().GetLeftNum(this.mDungeonSheet.sheetID.ID, 3) <= 0)
        {
            GameUIManager.instance.ShowWindow("tili_buy_panel", true, Common.TConsumeType.ResetDungeonNum, null);
            return;
        }
        if (null == this.m_Listview)
        {
            return;
        }
        this.m_Listview.Clear();
        // This sends the shared region sheet id, the same id OnShow used to look up mDungeonSheet.
        T3MsgHandle.MsgDungeon.SendDungeonRush(FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().m_CurWipeRegionSheetID, 1, 1);
    }

    private void OnPetBattleClick()
    {
        if (this.mDungeonSheet == null || this.mDungeonSheet.sheetID == null)
        {
            return;
        }
        FenteDex.DungeonDetail dungeonInfoBySheetID = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetDungeonInfoBySheetID(this.mDungeonSheet.sheetID.ID);
        if (dungeonInfoBySheetID == null)
        {
            return;
        }
        // Pet-battle sweeps need GetWipNum() to reach the best-star rush cost; energy and elite
        // limits are not checked on this path.
        int accessRushCost = this.mDungeonSheet.GetAccessRushCost(dungeonInfoBySheetID.BestStar - 1);
        int wipNum = FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetWipNum();
        if (wipNum < accessRushCost)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }
        T3MsgHandle.MsgDungeon.SendDungeonRush(this.mDungeonSheet.sheetID.ID, 1, 1);
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("wipe_panel1");
    }

    private void PlushUIListView()
    {
        List<FenteDex.CRegionRush> mRushList;
        if (this.m_Listview == null)
        {
            return;
        }
        this.m_Listview.Clear();
        mRushList = FenteDex.Singleton<FenteDex.CRegionMapManager>.GetInstance().m_RushList;
        if (mRushList != null)
        {
            if (mRushList.Count != 0)
            {
                // One UIRushInfo row is added per entry; with more than three rows the view moves
                // to the end.
                this.m_Listview.AddItem<UIRushInfo>(mRushList.Count, false);
                if (mRushList.Count > 3)
                {
                    this.m_Listview.MoveToEnd(true);
                }
                return;
            }
        }
        // A null or empty list leaves the view empty.
        this.m_Listview.Clear();
    }
}
