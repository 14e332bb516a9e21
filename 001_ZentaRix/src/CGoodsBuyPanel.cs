/*
 * Shows a purchase confirmation dialog for one of two paid refills, energy or a dungeon reset
 * count, chosen by the TConsumeType passed to OnShow. FlushUI sends control to a per-type refresh
 * that reads the player's used count, the VIP-dependent limit and a tiered price table, writes the
 * cost text, and fills two VipGoodsBuyInfo side panels. The left panel shows the current VIP level
 * and usage, and the right panel shows a level with a higher limit. Each refresh sets mCanGet,
 * which ChangeOkBtnStatus uses to relabel the OK button and OnOkClick uses to choose between
 * sending the purchase request and just closing. Any other type closes the panel at once.
 */
using UnityEngine;
using FenteDex;
using Common;
using T3Sheets;
using T3StringManager;
using T3MsgHandle;
using electronGetter;

public class CGoodsBuyPanel : GameUIPanelBase
{
    ExUIRichLabel mContentRichLabel;
    UIButton mCloseBtn;
    UIButton mOkBtn;
    UILabel mOkBtnLabel;
    GameObject mCloseBg;
    /// <summary>
    /// Side panels created in Awake by attaching VipGoodsBuyInfo to the p0 and p1 children; they
    /// stay null when those children are absent, so every use is guarded.
    /// </summary>
    VipGoodsBuyInfo mLeftInfo;
    VipGoodsBuyInfo mRightInfo;
    #region 逻辑成员变量
    /// <summary>
    /// Boxed TConsumeType received in OnShow; it selects both the refresh path in FlushUI and the
    /// request that OnOkClick sends.
    /// </summary>
    TConsumeType mData;
    /// <summary>
    /// True only when the used count is below the current VIP limit; each refresh recomputes it
    /// before ChangeOkBtnStatus runs, and OnOkClick reads it.
    /// </summary>
    bool mCanGet = false;
    #endregion
    void Awake()
    {
        mContentRichLabel = ObjectCommon.GetChildExUIRichLabel(this.gameObject, "Anchor/Window/rl1");
        mCloseBtn = ObjectCommon.GetChildUIButton(this.gameObject,"Anchor/Window/b3");
        if (mCloseBtn != null)
        {
            EventDelegate.Add(mCloseBtn.onClick,OnCloseClick);
        }
        mOkBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Window/b1");
        if (mOkBtn != null)
        {
            mOkBtnLabel = ObjectCommon.GetChildUILabel(mOkBtn.gameObject,"l1");
            EventDelegate.Add(mOkBtn.onClick,OnOkClick);
        }
        mCloseBg = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/ss1", false);
        if (mCloseBg != null)
        {
            UIEventListener.Get(mCloseBg).onClick = (GameObject go) =>{
                OnCloseClick();
            };
        }
        GameObject leftGo = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/p0");
        if (leftGo != null)
        {
            // Added at runtime, not placed on the object beforehand; on an active object Unity
            // runs the new component's Awake inside AddComponent, so its labels are looked up
            // before SetData is called.
            mLeftInfo = leftGo.AddComponent<VipGoodsBuyInfo>();
        }
        GameObject RightGo = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/p1");
        if (RightGo != null)
        {
            mRightInfo = RightGo.AddComponent<VipGoodsBuyInfo>();
        }
    }
    public override void OnShow(object showParam = null)
    {
        // Unboxing cast, so showParam must be a boxed TConsumeType; a null or a value of another
        // type throws here before FlushUI runs.
        mData = (TConsumeType)showParam;
        FlushUI();
    }

    private void FlushUI()
    {
        switch(mData)
        {
            case TConsumeType.Energy:
                FlushEnergyData();
                break;
            case TConsumeType.ResetDungeonNum:
                FlushDungeonNumData();
                break;
          
            // Types other than Energy and ResetDungeonNum have no layout in this panel, so it
            // closes itself.
            default:
                OnCloseClick();
                break;
        }
    }
    
    private void FlushEnergyData()
    {
        string showText = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyEnergyTips");
        int curTimes = 0;
        uint curTimesLimit = 0;
        uint buyTimesLimit = 0;
        int costMoney = 0;
        int curVip = 0;
        int minCanUseVip = 0;
        // Count of energy purchases already made; it both picks the price tier below and is
        // compared with the VIP limit for mCanGet.
        curTimes = Singleton<TimeManager>.GetInstance().GetDoneTime((uint)1, 2);
        UserEntity leadRole = Singleton<EntityManager>.GetInstance().GetUserEntity();
        // Without a player entity the level falls back to VIP 0.
        curVip = leadRole != null ? leadRole.GetVipLevelValue() : 0;

        PriceGradeTableSheet priceSheet = Singleton<SheetManager>.GetInstance().GetPriceGradeTableSheet("price_grade.price_grade_table");
        if (priceSheet == null || priceSheet.GetDfnPriceGrade() == null || priceSheet.GetDfnPriceGrade().GetTimesRecoverEnergy() == null)
        { return; }
        int[] priceArray = priceSheet.GetDfnPriceGrade().GetTimesRecoverEnergy();
        if( priceArray == null || priceArray.Length <= 0 )
        { 
            return;
        }
        // Tiered price: the used count indexes the price list, and counts past the end reuse the
        // last tier. With prices {10, 20, 50}, 0 used costs 10, 2 used costs 50, and 5 used also
        // costs 50.
        if (curTimes <= 0)
        {
            costMoney = priceArray[0];
        }
        else if (curTimes >= 0 && curTimes < priceArray.Length)
        {
            costMoney = priceArray[curTimes];
        }
        else
        {
            costMoney = priceArray[priceArray.Length - 1];
        }
        VipLimitTableSheet vipSheet = Singleton<SheetManager>.GetInstance().GetSheetByName("vip_limit.vip_limit_table") as VipLimitTableSheet;
        if (vipSheet != null)
        {
            // Entry for the player's own level; its EnergyBuyTimes is the current limit shown on
            // the left.
            DfnVipLimit curMaxDfn = vipSheet.GetCurVipListDfn(curVip);
            if (curMaxDfn == null)
            {
                return;
            }
            minCanUseVip = curVip;
            DfnVipLimit minCanUseVipDfn = null;
            // Walks upward from the current level until an entry allows more purchases than the
            // current limit or the table runs out. The first step always passes because the
            // current entry equals itself, so minCanUseVip ends above curVip. Example: limits 4,
            // 4, 6 at VIP 3, 4, 5 with curVip 3 stop at VIP 5 with limit 6.
            while (true)
            {
                minCanUseVipDfn = vipSheet.GetCurVipListDfn(minCanUseVip);
                if (minCanUseVipDfn != null && minCanUseVipDfn.EnergyBuyTimes <= curMaxDfn.EnergyBuyTimes)
                {
                    minCanUseVip++;
                }
                else
                {
                    break;
                }
            }
            // The walk ran off the table without finding a higher limit: use the next level if it
            // has an entry, otherwise the current level again, so minCanUseVipDfn is not null when
            // read below.
            if (minCanUseVipDfn == null)
            {
                if (vipSheet.GetCurVipListDfn(curVip + 1) == null)
                {
                    minCanUseVip = curVip;
                    minCanUseVipDfn = curMaxDfn;
                }
                else
                {
                    minCanUseVip = curVip + 1;
                    minCanUseVipDfn = vipSheet.GetCurVipListDfn(curVip + 1);
                }

            }
            // If vipSheet is missing, both limits stay 0, so mCanGet ends false and the button
            // shows the close text.
            curTimesLimit = curMaxDfn.EnergyBuyTimes;
            buyTimesLimit = minCanUseVipDfn.EnergyBuyTimes;
        }
        string consumeIcon = string.Empty;
        
        VItemTableSheet VSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.VitemTableSheet) as VItemTableSheet;
        if (VSheet != null)
        {
            // The cost icon comes from the main consume type of VItem record 27, mapped to
            // rich-label markup; it stays empty when the record or its consume data is missing.
            DfnVItemRecord vItem = VSheet.GetVItemRecordBy(27);
            if (vItem != null && vItem.Vitem != null && vItem.Vitem.MainConsume != null)
            {
                consumeIcon = GetConsumeLabelImgByType(vItem.Vitem.MainConsume.ConsumeType);
            }
        }
        // The cost text is the icon markup followed by the price, filled into the single
        // placeholder of the BuyEnergyTips string.
        showText = string.Format(showText, (consumeIcon + costMoney.ToString()));
        if (mContentRichLabel != null)
        {
            mContentRichLabel.text = showText;
        }
        if (mLeftInfo != null)
        {
            // Left panel gets used count and current limit; the right panel gets the level found
            // by the walk and that level's limit.
            string vipInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyInfo1"),curTimes.ToString(),curTimesLimit.ToString());
            mLeftInfo.SetData(true, curVip, vipInfo);
        }
        if (mRightInfo != null)
        {
            string vipInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyInfo2"), buyTimesLimit.ToString());
            mRightInfo.SetData(false, minCanUseVip, vipInfo);
        }
        // Comparing int with uint promotes both to long, so the signed count is compared by value
        // without wrapping.
        mCanGet = curTimes < curTimesLimit;
        ChangeOkBtnStatus();
    }
    private void FlushDungeonNumData()
    {
        // Dungeon resets apply to the dungeon DungeonManager reports as current; with none,
        // nothing is refreshed.
        DungeonDetail _dungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
        if( _dungeonDetail == null )
        {
            return; 
        }
        UserEntity leadRole = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (leadRole == null)
        {
            return;
        }
        // The current limit comes from the player's VIP level, and vipMaxResetTimes from the
        // highest VIP level.
        uint curTimesLimit = Singleton<VipManager>.GetInstance().GetDungeonBuyTimes(leadRole.GetVipLevelValue());
        int curTimes = Singleton<TimeManager>.GetInstance().GetCurDungeonResetNum(_dungeonDetail.mSheetId);
        uint vipMaxResetTimes = Singleton<VipManager>.GetInstance().GetDungeonBuyTimes(Singleton<VipManager>.GetInstance().GetVipMaxLevel());
        // Checked in this order so the max-level message takes precedence over the current-level
        // one; in both cases the dialog is still filled in below.
        if (curTimes >= vipMaxResetTimes)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MaxVipDungeonReset");
        }
        else if (curTimes >= curTimesLimit)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("DungeonReset");
        }
        PriceGradeTableSheet priceSheet = Singleton<SheetManager>.GetInstance().GetPriceGradeTableSheet("price_grade.price_grade_table");
        if (priceSheet == null || priceSheet.GetDfnPriceGrade() == null || priceSheet.GetDfnPriceGrade().GetDungeonResetValue() == null)
        { return; }
        int costMoney = 0;
        int[] priceArray = priceSheet.GetDfnPriceGrade().GetDungeonResetValue();
        if (priceArray == null || priceArray.Length <= 0)
        {
            return;
        }
        // Same tier rule as energy: index by used count and clamp to the last price.
        if (curTimes <= 0)
        {
            costMoney = priceArray[0];
        }
        else if (curTimes >= 0 && curTimes < priceArray.Length)
        {
            costMoney = priceArray[curTimes];
        }
        else
        {
            costMoney = priceArray[priceArray.Length - 1];
        }


        // The DungeonReset string takes used count, limit and price, in that order.
        string showText = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("DungeonReset"), curTimes.ToString(), curTimesLimit.ToString(), costMoney.ToString());
        if (mContentRichLabel != null)
        {
            mContentRichLabel.text = showText;
        }
        if (mLeftInfo != null)
        {
            string vipInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyInfo1"), curTimes.ToString(), curTimesLimit.ToString());
            mLeftInfo.SetData(true, leadRole.GetVipLevelValue(), vipInfo);
        }
        mCanGet = curTimes < curTimesLimit;
        int nextVip = 0;
        // Returns a reset limit and writes the matching level into nextVip; a result of 0 hides
        // the right panel instead of filling it.
        uint nextBuyTimes = Singleton<VipManager>.GetInstance().GetNextDungeonBuyTimes(leadRole.GetVipLevelValue(),ref nextVip);
        if (nextBuyTimes > 0)
        {
            if (mRightInfo != null)
            {
                string vipInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyInfo2"), nextBuyTimes.ToString());
                mRightInfo.SetData(false, nextVip, vipInfo);
                mRightInfo.gameObject.SetActive(true);
            }
        }
        else
        {
            if (null != mRightInfo)
            {
                mRightInfo.gameObject.SetActive(false);
            }
        }
        ChangeOkBtnStatus();
    }
    public override void OnClose()
    {
        
    }
    public override void OnRemove()
    {
        
    }

    void OnCloseClick()
    {
        GameUIManager.instance.CloseWindowToRollback("tili_buy_panel");
    }

    /// <summary>
    /// One button serves both outcomes: buy text when mCanGet is true and close text otherwise,
    /// matching the branch OnOkClick takes.
    /// </summary>
    void ChangeOkBtnStatus()
    {
        if (mOkBtnLabel != null)
        {
            mOkBtnLabel.text = mCanGet ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("buybtn") : T3StringManager.StringManagerParser.instance().GetStaticStringVal("CloseBtn");
        }
    }

    /// <summary>
    /// Sends the purchase request for the shown type and closes right after. In the reset case with
    /// no current dungeon it returns and leaves the panel open. When buying is not allowed, the
    /// click only closes.
    /// </summary>
    void OnOkClick()
    {
        if (mCanGet)
        {
            switch (mData)
            {
                case TConsumeType.Energy:
                    MsgWelfare.SendVipEnergyBuy();
                    break;
                case TConsumeType.ResetDungeonNum:
                    DungeonDetail _dungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
                    if (_dungeonDetail == null)
                    {
                        return;
                    }
                    MsgDungeon.SendDungeonResetCount(_dungeonDetail.mSheetId);
                    break;
                default:
                    OnCloseClick();
                    break;
            }
            OnCloseClick();
            return;
        }
        else
        {
            OnCloseClick();
        }
    }

    /// <summary>
    /// Maps a consume type number to rich-label image markup for ExUIRichLabel; unlisted types give
    /// an empty string, so the price shows without an icon. Both money types share one icon.
    /// </summary>
    static public string GetConsumeLabelImgByType(uint consumeType)
    {
        string consumeIcon = string.Empty;
        switch (consumeType)
        {
            case (int)TConsumeType.UnBoundMoney:
            case (int)TConsumeType.BoundMoney:
                consumeIcon = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                break;
            case (int)TConsumeType.UnBoundYuanBao:
                consumeIcon = "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                break;
            case (int)TConsumeType.BoundYuanBao:
                consumeIcon = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
                break;
            case (int)TConsumeType.LingQi:
                consumeIcon = "[I=1,34,34]#ui_icon_1:lingqi[/I]";
                break;
            case (int)TConsumeType.ZhenQi:
                consumeIcon = "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
                break;
            case (int)TConsumeType.GuildContribution:
                consumeIcon = "[I=1,34,34]#ui_icon_1:banggong[/I]";
                break;
            case (int)TConsumeType.PVPHonor:
                consumeIcon = "[I=1,34,34]#ui_icon_1:rongyu[/I]";
                break;
            case (int)TConsumeType.Renown:
                consumeIcon = "[I=1,34,34]#ui_icon_1:shengwang[/I]";
                break;
            case (int)TConsumeType.Exploit:
                consumeIcon = "[I=1,34,34]#ui_icon_1:gongxun[/I]";
                break;
        }
        return consumeIcon;
    }
}
/// <summary>
/// View for one side of the dialog, bound to the children l0, l1 and l2 of the object it is
/// attached to.
/// </summary>
public class VipGoodsBuyInfo : MonoBehaviour
{
    GameObject mCurrentStatus;
    UILabel mVipLabel;
    UILabel mContentLabel;
    void Awake()
    {
        mContentLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l2");
        mVipLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l1");
        mCurrentStatus = ObjectCommon.GetChild(this.gameObject, "l0", false);
    }
    /// <summary>
    /// isLeft shows the l0 marker only on the current-level side; the level label is the text VIP
    /// followed by the number.
    /// </summary>
    public void SetData(bool isLeft,int vip,string content)
    {
        if (mCurrentStatus != null)
        {
            mCurrentStatus.SetActive(isLeft);
        }
        if (mVipLabel != null)
        {
            mVipLabel.text = "VIP" + vip.ToString(); ;
        }
        if (mContentLabel != null)
        {
            mContentLabel.text = content;
        }
    }
}
