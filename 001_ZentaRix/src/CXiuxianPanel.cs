/*
 * Drives a two-page cultivation panel. One page shows all channels as eight nodes, plus total
 * properties and the breakthrough cost. The other shows a swipeable row of point balls for one
 * channel, with the next point's property, the per-point cost and a cooldown. All progress data
 * comes from the XiuxianManager singleton: OnShow subscribes to client events and sends an info
 * request, and the info-ready, point-up, cooldown-reset and item-add events trigger the Flush
 * methods that redraw both pages. Each channel's progress is one flat point count, split into a
 * tier and a point within the tier, with a rule for exact tier boundaries that is repeated in
 * several methods. Button handlers check cached affordability flags and channel completeness
 * before MsgXiuxian sends a request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;


/// <summary>
/// 修仙界面
/// </summary>
class CXiuxianPanel : GameUIPanelBase
{
    private UILabel m_PropertyUpLabel;//下一层属性   
    private UIRichLabel m_TotalPropertyLabel;//总属性   
    private UILabel m_PointUpCDLabel;//穴位升级冷却时间
     private UILabel m_ChannelTotalProValueLabel;//当前通道的属性值

    private UILabel m_CostZhenQiLabel;//升级货币消耗 灵气   
    private UILabel m_CostMoneyLabel;//升级货币消耗 铜钱  

    private UILabel m_PointUpProcessLabel;//小层数的修为进阶
    private GameObject m_ChannelsPicGo;   //经脉 界面 all 
    private GameObject m_ChannelsUpGo;   //穴位 界面 single
    private ExUIListViewTest m_XiuXianPageItem;

    /// <summary>
    /// Indicator items, one per entry of KindsOfXiuXian; a slot whose item has no sprite stays
    /// null, so every reader checks for null.
    /// </summary>
    private XiuXianPageItem[] mPoints;
    private GameObject m_PointsPrefabObj;
    private GameObject m_PointsPrefabParentObj;
    /// <summary>
    /// Fixed number of channel node slots on the overview page; m_ArriveMaxDujie is also set when
    /// m_DujieIndex equals this value.
    /// </summary>
    private const int MAX_CHANNEL_NUM = 8;
    private const int MAX_POINTS_NUM = 12;
    private UICenterOnChildEx mUICenterOnChild;
    private ExUIGrid m_ExUiGrid;
    private UISprite m_SingleChannelIconBase;
    private UISlider m_SingleChannelSlider;
    private UILabel m_SingleChannelNameLabel;
    private GameObject m_LevelUpCoinGo;
    private GameObject m_LevelUpZhenQiGo;
    private string m_ClassUpCostSheetName;
    private int m_ClassUpCostNum;
    /// <summary>
    /// Page index last handled by OnCenterFinished, so re-centring on the same page does not redraw
    /// anything.
    /// </summary>
    private int m_CurPageIndex;
    /// <summary>
    /// Whether the four event handlers are registered; SetEventListen uses it so handlers are never
    /// added or removed twice.
    /// </summary>
    private bool mEveListen;


    private UIGameItemEx2 m_CostItem;  //突破道具
    private GameObject m_CostLingQiGo;
    private GameObject m_CostCoinGo;

    private UILabel m_CoinCostLabel;  //突破道具：铜钱
    private UILabel m_LingqiLabel;    //突破道具：灵气
    private GameObject m_CDTimeGo;

    private int m_SelectChannel;//选中的通道index
    /// <summary>
    /// Remaining cooldown in whole seconds; Update counts it down once per second while it is
    /// positive.
    /// </summary>
    private int m_LeftCDTime;
    /// <summary>
    /// One node for each child Btn0 to Btn7 under Group, filled in Awake; the array index is the
    /// channel index.
    /// </summary>
    private ChannelNode[] m_ChannelNodes = new ChannelNode[MAX_CHANNEL_NUM];

    /// <summary>
    /// In seconds; SetLeftCDTime colours the countdown red when the remaining time is at or above
    /// this value.
    /// </summary>
    private int m_ShowRedTime = 7200;//冷却时间红色显示
    private Color m_TimeNormalColor = new Color(0.07058824f, 0.5568628f, 0.1254902f);
    /// <summary>
    /// Seconds accumulated since the last one-second tick of the cooldown.
    /// </summary>
    private float m_StartTime;
    /// <summary>
    /// Channel shown on the single-channel page. It changes only when centring settles on a new
    /// page, and it picks the channel used by the cost labels, the property text and the point-up
    /// request.
    /// </summary>
    private int m_CurSelectChannelIndex;//被选中的通道index
    /// <summary>
    /// One ball item per open channel, indexed by channel. OnShow binds entry 0 to the template
    /// object itself; FlushSignleChannel clones the template for later entries.
    /// </summary>
    private List<XiuxianDetailBallItem> mXiuxianDetailItemList = new List<XiuxianDetailBallItem>();
    private ExUITab m_SingleChannelTab;//当前通道标签
    private ExUITab m_AllChannelTab;//全部经脉标签
    /// <summary>
    /// Once true, every progress computation forces the filled point count up to the full point
    /// count.
    /// </summary>
    private bool m_ArriveMaxDujie = false;//到达最大的突破界。
    /// <summary>
    /// These four flags start true and are rewritten by SetAdvanceCostLabel and SetPointUpCostLabel
    /// whenever a cost in that currency is shown; CheckDujie and CheckPointUp read the flags
    /// instead of querying balances.
    /// </summary>
    bool m_DujieMoneyEnough = true;  //突破铜钱
    bool m_DujieLingqiEngough = true;  //突破灵气

    bool m_PointUpMoneyEnough = true; //单个穴位铜钱
    bool m_PointUpZhenQiEnough = true;  //单个穴位灵气

    private Color m_NormalColor = PkgSetting.MainText;

    private Color m_NotEnoughColor = Color.red;

    /// <summary>
    /// False between the centring component's start and finish callbacks; CheckPointUp refuses to
    /// send while it is false.
    /// </summary>
    bool m_IsCenterOnChildStop = true;

    /// <summary>
    /// Resolves every widget under Anchor/Window once and binds the click handlers. If the anchor
    /// is missing, every reference stays null and the null checks elsewhere skip the related
    /// drawing.
    /// </summary>
    private void Awake()
    {
        GameObject goAnchor = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (goAnchor == null)
        {
            return;
        }

        m_AllChannelTab = ObjectCommon.GetChildExUITab(goAnchor, "Tab0");
        m_SingleChannelTab = ObjectCommon.GetChildExUITab(goAnchor, "Tab1");

        m_ChannelsPicGo = ObjectCommon.GetChild(goAnchor, "P0");
        if (m_ChannelsPicGo != null)
        {
            // The overview page starts visible and the single-channel page starts hidden.
            NGUITools.SetActive(m_ChannelsPicGo, true);

            UIButton btn = ObjectCommon.GetChildUIButton(m_ChannelsPicGo, "Btn0");//突破按钮
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickClassUpBtn));
            }

            GameObject goGroup = ObjectCommon.GetChild(m_ChannelsPicGo, "Group");
            // Reused builder, cleared at the top of each pass. It holds the current node name
            // (Btn0, Btn1 and so on), and child paths such as /Bar, /l0, /l1 and /icon are
            // appended to it.
            StringBuilderEx strBuilder = new StringBuilderEx(32);
            if (goGroup != null)
            {
                for (int i = 0; i < m_ChannelNodes.Length; i++)
                {
                    if (m_ChannelNodes[i] == null)
                    {
                        m_ChannelNodes[i] = new ChannelNode();
                    }

                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.AppendFormat("Btn{0}", i.ToString());
                    m_ChannelNodes[i].m_ChannelButton = ObjectCommon.GetChildUIButton(goGroup, strBuilder.ToString());

                    if (m_ChannelNodes[i].m_ChannelButton != null)
                    {
                        // The loop index is bound as the callback parameter, so each node button
                        // calls OnClickChannelNode with its own channel index.
                        EventDelegate.Set(m_ChannelNodes[i].m_ChannelButton.onClick, new EventDelegate.CallbackByParameter(OnClickChannelNode), i);
                    }

                    m_ChannelNodes[i].m_ChannelSlider = ObjectCommon.GetChildUISlider(goGroup, strBuilder + "/Bar");
                    if (m_ChannelNodes[i].m_ChannelSlider != null)
                    {
                        // Bars start empty until FlushMeridianUI sets the real ratio.
                        m_ChannelNodes[i].m_ChannelSlider.value = 0;
                    }

                    m_ChannelNodes[i].m_ChannelNameLabel = ObjectCommon.GetChildUILabel(goGroup, strBuilder + "/l0");
                    m_ChannelNodes[i].m_OpenClassLabel = ObjectCommon.GetChildUILabel(goGroup, strBuilder + "/l1");

                    m_ChannelNodes[i].m_ChannelIcon = ObjectCommon.GetChild(goGroup, strBuilder + "/icon");
                }
            }

            m_TotalPropertyLabel = ObjectCommon.GetChildUIRichLabel(m_ChannelsPicGo, "propertyLabel");

            m_CostLingQiGo = ObjectCommon.GetChild(m_ChannelsPicGo, "p1");
            m_CostCoinGo = ObjectCommon.GetChild(m_ChannelsPicGo, "p2");

            m_CostItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(m_ChannelsPicGo, "it0");
            if (m_CostItem != null)
            {
                m_CostItem.SetOnClicked(ClickCostItem);
            }

            m_CoinCostLabel = ObjectCommon.GetChildUILabel(m_ChannelsPicGo, "p2/Label5");

            if (m_CoinCostLabel != null)
            {
                m_CoinCostLabel.text = string.Empty;
            }

            m_LingqiLabel = ObjectCommon.GetChildUILabel(m_ChannelsPicGo, "p1/Label4");

            if (m_LingqiLabel != null)
            {
                m_LingqiLabel.text = string.Empty;
            }

            btn = ObjectCommon.GetChildUIButton(m_ChannelsPicGo, "p2");
            if (btn != null)
            {
                // Each cost box opens the tip for its own currency; the enum is passed as an int
                // and cast back in OnClickMoneyTipBtn.
                EventDelegate.Set(btn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.UnBoundMoney);
            }

            btn = ObjectCommon.GetChildUIButton(m_ChannelsPicGo, "p1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.ZhenQi);
            }
        }

        m_ChannelsUpGo = ObjectCommon.GetChild(goAnchor, "P1");
        if (m_ChannelsUpGo != null)
        {
            NGUITools.SetActive(m_ChannelsUpGo, false);

            UIButton btn = ObjectCommon.GetChildUIButton(m_ChannelsUpGo, "Btn0");//冲脉按钮
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickForgeBtn));
            }

            m_CDTimeGo = ObjectCommon.GetChild(m_ChannelsUpGo, "top/cdtime");
            if (m_CDTimeGo != null)
            {
                m_PointUpCDLabel = ObjectCommon.GetChildUILabel(m_CDTimeGo, "Label0");

                btn = ObjectCommon.GetChildUIButton(m_CDTimeGo, "timebtn");  //重置冷却按钮
                if (btn != null)
                {
                    EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickResetTimeBtn));
                }
            }

            m_SingleChannelIconBase = ObjectCommon.GetChildUISprite(m_ChannelsUpGo, "pointPic/Background");
            m_SingleChannelSlider = ObjectCommon.GetChildUISlider(m_ChannelsUpGo, "pointPic/Bar");
            m_SingleChannelNameLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "top/channelName");
            m_ChannelTotalProValueLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "Label1");//当前通道的属性百分比
            m_LevelUpCoinGo = ObjectCommon.GetChild(m_ChannelsUpGo, "p4");
            m_LevelUpZhenQiGo = ObjectCommon.GetChild(m_ChannelsUpGo, "p3");

            m_CostMoneyLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "p4/Label5");

            if (m_CoinCostLabel != null)
            {
                m_CoinCostLabel.text = string.Empty;
            }

            if (m_CostMoneyLabel != null)
            {
                m_CostMoneyLabel.text = string.Empty;
            }

            m_CostZhenQiLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "p3/Label4");
            
            if (m_CostZhenQiLabel != null)
            {
                m_CostZhenQiLabel.text = string.Empty;
            }

            btn = ObjectCommon.GetChildUIButton(m_ChannelsUpGo, "p4");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.UnBoundMoney);
            }

            btn = ObjectCommon.GetChildUIButton(m_ChannelsUpGo, "p3");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.ZhenQi);
            }

            m_PropertyUpLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "Label2");//下一层属性   
            if (m_PropertyUpLabel != null)
            {
                m_PropertyUpLabel.text = string.Empty;
            }

            m_PointsPrefabParentObj = ObjectCommon.GetChild(m_ChannelsUpGo, "sv/ExUIGrid");
            if (m_PointsPrefabParentObj != null)
            {
                mUICenterOnChild = m_PointsPrefabParentObj.GetComponent<UICenterOnChildEx>();
                if (mUICenterOnChild != null)
                {
                    // The centring callbacks track whether a swipe is in motion, and they update
                    // the selected channel when it settles.
                    mUICenterOnChild.onFinished = OnCenterFinished;
                    mUICenterOnChild.onStart = OnCenterStart;
                }

                m_ExUiGrid = m_PointsPrefabParentObj.GetComponent<ExUIGrid>();
                // Template ball object; it becomes channel 0's ball and is cloned for any further
                // channels.
                m_PointsPrefabObj = ObjectCommon.GetChild(m_PointsPrefabParentObj, "it0");
            }
            //黄色进度条
            m_PointUpProcessLabel = ObjectCommon.GetChildUILabel(m_ChannelsUpGo, "top/Label3");

            m_XiuXianPageItem = ObjectCommon.GetChildExUIListViewTest(m_ChannelsUpGo, "sv1/ExUIGrid/ExUIDragPanelContents/list");

            if (m_XiuXianPageItem != null)
            {
                // The array length and the loop count both come from the client setting, not from
                // the number of open channels.
                mPoints = new XiuXianPageItem[xyjClient.Setting.KindsOfXiuXian];

                for (int i = 0; i < xyjClient.Setting.KindsOfXiuXian; i++)
                {
                    XiuXianPageItem item = m_XiuXianPageItem.AddElmToList<XiuXianPageItem>();
                    // Items without a sprite are not stored, so their slot stays null.
                    if (item.mSprite != null)
                    {
                        mPoints[i] = item;
                        mPoints[i].SetActive(false);
                    }
                }
            }

        }
    }


    public override void OnShow(System.Object showParam = null)
    {
        // Reset so a swipe left in motion at close cannot block point-up after reopening.
        m_IsCenterOnChildStop = true;

        // Subscribing before the request is sent ensures the reply event is not missed.
        SetEventListen(true);

        // Seeds channel 0's ball from the template once; the count check stops a reopen from
        // adding a second entry.
        if (mXiuxianDetailItemList != null && mXiuxianDetailItemList.Count == 0)
        {
            XiuxianDetailBallItem item = new XiuxianDetailBallItem();
            item.Init(m_PointsPrefabObj, 0);
            mXiuxianDetailItemList.Add(item);
        }

        // The reply raises GEXIUXIANINFOREADY, which OnXiuxianInfoReady handles by drawing both
        // pages.
        MsgXiuxian.SendXiuxianInfoRequest();
       
        if(m_SingleChannelTab != null)
        {
            // Each time the panel opens, the single-channel page is the one selected.
            m_SingleChannelTab.pressed = true;
        }
    }

    public override void OnClose()
    {
        OnClear();
    }

    public override void OnRemove()
    {
        // Unregisters the four event handlers first, then drops widget references and releases
        // each ball item.
        SetEventListen(false);

        m_AllChannelTab = null;
        m_PropertyUpLabel = null;
        m_TotalPropertyLabel = null;
        m_PointUpCDLabel = null;
        m_ChannelTotalProValueLabel = null;
        m_CostZhenQiLabel = null;
        m_PointUpProcessLabel = null;
        m_ChannelsPicGo = null;
        m_ChannelsUpGo = null;
        m_CostItem = null;
        m_LevelUpCoinGo = null;
        m_LevelUpZhenQiGo = null;
        m_CostLingQiGo = null;
        m_CostCoinGo = null;

        if (m_ChannelNodes != null)
        {
            for (int i = 0; i < m_ChannelNodes.Length; i++)
            {
                if (m_ChannelNodes[i] == null)
                {
                    continue;
                }

                m_ChannelNodes[i].m_ChannelNameLabel = null;
                m_ChannelNodes[i].m_ChannelSlider = null;
            }
        }

        if (mXiuxianDetailItemList != null)
        {
            for (int i = 0; i < mXiuxianDetailItemList.Count; i++)
            {
                if (mXiuxianDetailItemList[i] == null)
                {
                    continue;
                }
                mXiuxianDetailItemList[i].Release();
            }
        }

        if (m_CostItem != null)
        {
            m_CostItem.Clear();
        }

        m_CostItem = null;
    }

    private void SetEventListen(bool bListen)
    {
        // Calls that repeat the current state are ignored, so each handler is registered at most
        // once.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEXIUXIANINFOREADY, OnXiuxianInfoReady);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEXIUXIANPOINTUPOK, OnPointLevelUpOk);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEXiuxianResetCDTime, OnResetTimeCD);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, OnItemAdd);
           
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEXIUXIANINFOREADY, OnXiuxianInfoReady);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEXIUXIANPOINTUPOK, OnPointLevelUpOk);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEXiuxianResetCDTime, OnResetTimeCD);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, OnItemAdd);
        }

        mEveListen = bListen;
    }

    /// <summary>
    /// Ticks the cooldown. Frame time accumulates, and each time it reaches one second the counter
    /// drops by one and the label is redrawn; at 30 frames per second, about 30 frames pass per
    /// decrement.
    /// </summary>
    void Update()
    {
        if (m_LeftCDTime <= 0)
        {
            return;
        }

        m_StartTime += Time.deltaTime;

        if (m_StartTime >= 1.0f)
        {
            // Any time beyond one full second is dropped, not carried over to the next tick.
            m_StartTime = 0;
            m_LeftCDTime--;
            SetLeftCDTime();
        }
    }

    /// <summary>
	/// 突破按钮
	/// </summary>
    void OnClickClassUpBtn()
    {
        // CheckDujie shows its own message or confirmation when it fails.
        if (!CheckDujie())
        {
            return;
        }

        MsgXiuxian.SendXiuDujieRequest();
    }

    /// <summary>
	/// 冲脉按钮
	/// </summary>
    void OnClickForgeBtn()
    {
        // Checks the swipe state, cached affordability and channel completeness; the request goes
        // out only if all of these pass.
        if (!CheckPointUp())
        {
            return;
        }

        SendXueweiUpRequest();
    }

    void ClickCostItem(UIGameItemEx2 info)
    {
        if (info == null)
        {
            return;
        }
        ItemSheet sheet = info.GetSheet();
        if (sheet == null)
        {
            return;
        }

        // Opens the item tooltip in obtain mode for the breakthrough item.
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_Obtain);
    }

    void SendXueweiUpRequest()
    {
        // Uses the channel of the centred page; the request carries that channel sheet's numeric
        // ID.
        XiuxianChannelSheet sheet = Singleton<XiuxianManager>.GetInstance().GetCurChannel(m_CurSelectChannelIndex);
        if (sheet == null || sheet.sheetID == null)
        {
            return;
        }

        MsgXiuxian.SendXueweiUpRequest((int)sheet.sheetID.ID);
    }

    void OnCanNotAfford()
    {
        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("XIUXIAN_BLUE_NOTENOUGH");
    }

    void OnClickResetTimeBtn()//走重置冷却board
    {
        // There is nothing to reset when no cooldown remains.
        if (m_LeftCDTime <= 0)
        {
            return;
        }

        // VIP card users reset directly, without the confirmation window.
        if (Singleton<XiuxianManager>.GetInstance().IsVipCardUser())
        {
            ResetCDResquest();
            return;
        }

        // Confirmation path: OnAffirmed is set to ResetCDResquest, and the warning text embeds the
        // cost string, before the affirm window is shown.
        Singleton<AffrimManager>.GetInstance().OnAffirmed = ResetCDResquest;
        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(StringManagerParser.instance().GetStaticStringVal("SpendResetCD"), GetClearCDConsumeStr());
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    /// <summary>
	/// 清除修仙cd需要消耗货币字符串
	/// </summary>
	/// <returns></returns>
    string GetClearCDConsumeStr()
    {
        StringBuilder sb = new StringBuilder();

        // The cost is whole minutes plus one. For example, 125 seconds gives 125/60 + 1 = 3, and
        // exactly 120 seconds also gives 3.
        int cd_min = (m_LeftCDTime / 60 + 1);
        int count = cd_min;
        // The function's currency may be replaced by another one, and the balance is checked in
        // the replacement currency.
        TConsumeType consumeType = Singleton<VItemManager>.GetInstance().GetConsumeReplaceType(TConsumeFunction.ClearXiuxianCd);
        int moneyValue = Singleton<MoneyManger>.GetInstance().GetMoneyValue(consumeType);

        // A shortfall wraps the number in the SLackRed style tag for the rich label.
        if (moneyValue < count)
        {
            sb.AppendFormat("[S=SLackRed]{0}[/S]", count);
        }
        else
        {
            sb.Append(count);
        }

        // Only the two YuanBao types get an icon tag; any other currency shows the bare number.
        switch (consumeType)		//货币单位
        {
            case TConsumeType.UnBoundYuanBao:
                sb.Append("[I=1,34,34]#ui_icon_1:xianyu[/I]");
                break;
            case TConsumeType.BoundYuanBao:
                sb.Append("[I=1,34,34]#ui_icon_1:jinyuanbao[/I]");
                break;
        }
        return sb.ToString();
    }

    void ResetCDAffirm()
    {
        int min = m_LeftCDTime / 60;
        Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.ClearXiuxianCd, min, ResetCDResquest, null, OnCanNotAfford);
    }

    /// <summary>
	/// 发送申请重置cd请求
	/// </summary>
    void ResetCDResquest()
    {
        MsgXiuxian.SendXiuxianResetCDRequest();
    }


    /// <summary>
    /// 切换到指定通道
    /// </summary>
    /// <param name="index"></param>
    void OnClickChannelNode(int index)
    {
        if(mUICenterOnChild == null)
        {
            return;
        }

        // Channel indices at or beyond the open count are locked and only produce a message.
        if (index >= Singleton<XiuxianManager>.GetInstance().GetOpenChanneListCount())
        {
            Singleton<MessageCodeMgr>.Instance.ShowMessage("CHANNEL_NOT_OPEN");
            return;
        }

        if(m_SingleChannelTab != null)
        {
            m_SingleChannelTab.pressed = true;
        }

        // Turning the page starts centring; the selected channel and the right-hand UI change
        // later, in OnCenterFinished.
        mUICenterOnChild.TurnToPage(index);
    }

    void OnClickMoneyTipBtn(int index)
    {
        // The int comes from the button binding made in Awake.
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    void FlushPointUI()
    {
        // Balls are drawn first, then the right side, which reads the selected channel.
        FlushPoints();
        FlushRightUI();
    }

    void FlushPoints()
    {
        // Only open channels get a ball; this loop never creates one for a locked channel.
        int channelCount = Singleton<XiuxianManager>.GetInstance().GetOpenChanneListCount();

        for (int i = 0; i < channelCount; i++)
        {
            FlushSignleChannel(i);
        }

        if (mUICenterOnChild != null)
        {
            // After balls may have been added, the centring pages and the grid layout are
            // recomputed so new clones are placed.
            mUICenterOnChild.SetPage();
        }

        if (m_ExUiGrid != null)
        {
            m_ExUiGrid.Reposition();
        }
    }

    void FlushSignleChannel(int channelIndex)
    {
        // Draws one channel's ball; it returns without drawing when the sheet, its points or the
        // template objects are missing.
        XiuxianChannelSheet sheet = Singleton<XiuxianManager>.GetInstance().GetCurChannel(channelIndex);
        if (sheet == null || sheet.GetPoints() == null || m_PointsPrefabParentObj == null || m_PointsPrefabObj == null)
        {
            return;
        }

        int totalPointIndex = Singleton<XiuxianManager>.GetInstance().GetChannelOpenPointIndex(channelIndex);
        int pointCount = Singleton<XiuxianManager>.GetInstance().GetPointsCount(channelIndex);
        if (pointCount == 0)
        {
            return;
        }

        // Splits the flat progress into a tier and a point within it: with 12 points per tier,
        // progress 26 gives tier 2 and point 2.
        int curJie = totalPointIndex / pointCount;
        int pointIndex = totalPointIndex % pointCount;


        if (sheet == null)
        {
            return;
        }

        // On an exact tier boundary the remainder is 0. If this channel's tier plus its index
        // equals m_DujieIndex, the ball shows 0; otherwise it shows the tier as full. Example: 12
        // points, progress 24, channel 1 gives tier 2; with m_DujieIndex 3 the ball shows 0/12,
        // and with m_DujieIndex 4 it shows 12/12.
        if (curJie * pointCount == totalPointIndex)
        {
            if (curJie + channelIndex == Singleton<XiuxianManager>.GetInstance().m_DujieIndex)
            {
                pointIndex = 0;
            }
            else
            {
                pointIndex = pointCount;
            }
        }

        // After the maximum breakthrough, every channel is shown as full.
        if (m_ArriveMaxDujie)
        {
            pointIndex = pointCount;
        }

        XiuxianDetailBallItem item;

        // First visit to this channel: the template is cloned, named it plus the index, and placed
        // one cell width per index along x.
        if (channelIndex >= mXiuxianDetailItemList.Count)
        {
            GameObject go = NGUITools.AddChild(m_PointsPrefabParentObj, m_PointsPrefabObj);
            if (go != null)
            {
                go.SetActive(true);
            }

            go.name = "it" + channelIndex.ToString();

            item = new XiuxianDetailBallItem();

            float cellWidth = 0f;
            if (m_ExUiGrid != null)
            {
                cellWidth = m_ExUiGrid.cellWidth * channelIndex;
            }

            go.transform.localPosition = new Vector3(cellWidth, go.transform.localPosition.y, 0f);

            item.Init(go, channelIndex);
            mXiuxianDetailItemList.Add(item);
        }
        else
        {
            item = mXiuxianDetailItemList[channelIndex];
        }

        // The ball receives the tier, the points per tier and the filled point count.
        item.FlushSubShowinfo(curJie, pointCount, pointIndex);
    }

    /// <summary>
    /// Redraws the single-channel page for m_CurSelectChannelIndex: property total, icon, name,
    /// tier progress text, next point's property, per-point cost and bar. It uses the same tier
    /// split and boundary rule as FlushSignleChannel.
    /// </summary>
    void FlushRightUI()
    {
        XiuxianChannelSheet pointSheet = Singleton<XiuxianManager>.GetInstance().GetCurChannel(m_CurSelectChannelIndex);
        if (pointSheet == null)
        {
            return;
        }

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }

        if (m_ChannelTotalProValueLabel != null)
        {
            m_ChannelTotalProValueLabel.text = Singleton<XiuxianManager>.GetInstance().GetSelChannelProStr(m_CurSelectChannelIndex);  //ui数字显示
        }
        if (m_SingleChannelIconBase != null && m_SingleChannelNameLabel != null)
        {
            m_SingleChannelIconBase.spriteName = Singleton<XiuxianManager>.GetInstance().GetChannelShowSpName(m_CurSelectChannelIndex);//显示该通道的属性对应的小icon
            m_SingleChannelNameLabel.text = pointSheet.GetChannelName();
        }

        int totalPointIndex = Singleton<XiuxianManager>.GetInstance().GetChannelOpenPointIndex(m_CurSelectChannelIndex);
        int pointCount = Singleton<XiuxianManager>.GetInstance().GetPointsCount(m_CurSelectChannelIndex);

        if (pointCount == 0)
        {
            return;
        }

        int curJie = totalPointIndex / pointCount;
        int pointIndex = totalPointIndex % pointCount;


        if (curJie * pointCount == totalPointIndex)
        {
            if (curJie + m_CurSelectChannelIndex == Singleton<XiuxianManager>.GetInstance().m_DujieIndex)
            {
                pointIndex = 0;
            }
            else
            {
                pointIndex = pointCount;
            }
        }

        if (m_ArriveMaxDujie)
        {
            pointIndex = pointCount;
        }
        //黄色进度条的数量显示 10/12
        if (m_PointUpProcessLabel != null)
        {
            // Shows filled points over the total, for example 10/12.
            m_PointUpProcessLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("PointUpProcess"), pointIndex, pointCount);
        }


        // The next point sits one past the flat progress index in the channel's point array. At or
        // past the array's end there is no further point, so the level-up-enough text is shown and
        // the cost boxes are hidden.
        int curNum = totalPointIndex + 1;
        if (curNum >= pointSheet.GetPoints().Length)
        {
            if (m_PropertyUpLabel != null)
            {
                m_PropertyUpLabel.text = StringManagerParser.instance().GetStaticStringVal("XiuxianLevelUpEnough");
            }

            SetPointUpCostActive(false);

            return;
        }

        if (pointSheet.GetPoints()[curNum] == null || m_PropertyUpLabel == null)
        {
            return;
        }

        DfnProperty userItemEffect = pointSheet.GetPoints()[curNum].GetProperty;
        if (userItemEffect == null)
        {
            m_PropertyUpLabel.text = string.Empty;
        }
        else
        {
            m_PropertyUpLabel.text = Singleton<XiuxianManager>.GetInstance().GetProperStr((int)userItemEffect.PropertyType,
                                                                                          userItemEffect.ProFuc,
                                                                                          userItemEffect.Value);
        }//底下一行的属性显示

        // A full tier replaces the property text with the level-up-enough text.
        if (pointIndex == pointCount)
        {
            m_PropertyUpLabel.text = StringManagerParser.instance().GetStaticStringVal("XiuxianLevelUpEnough");
        }

        // The cost comes from the same next point; a missing array, entry or cost list hides the
        // cost boxes.
        DfnAcupoint[] pts = pointSheet.GetPoints();
        totalPointIndex++;
        if (pts == null || totalPointIndex >= pts.Length || pts[totalPointIndex] == null || pts[totalPointIndex].GetCostItem == null)
        {
            SetPointUpCostActive(false);
            return;
        }

        DfnCostOne[] cost = pts[totalPointIndex].GetCostItem;//加载当前升级需要选择的灵气还是铜钱，并显示出来
        if (cost == null)
        {
            SetPointUpCostActive(false);
            return;
        }

        SetPointUpCostActive(true);

        // Each cost entry's sheet name is mapped to a money type, and SetPointUpCostLabel fills
        // the matching label and affordability flag.
        for (int i = 0; i < cost.Length; i++)
        {
            if (cost[i] == null)
            {
                continue;
            }
            EMoneyType moneyType = Singleton<XiuxianManager>.GetInstance().GetMoneyType(cost[i].SheetName);
            SetPointUpCostLabel(moneyType, cost[i].Count);
        }

        if (m_SingleChannelSlider != null)
        {
            // The bar ratio is filled over total; for example, 6 of 12 gives 0.5.
            m_SingleChannelSlider.value = (float)pointIndex / (float)pointCount;
        }
    }

    void SetPointUpCostActive(bool active)
    {
        if (m_LevelUpCoinGo != null)
        {
            m_LevelUpCoinGo.SetActive(active);

        }

        if (m_LevelUpZhenQiGo != null)
        {
            m_LevelUpZhenQiGo.SetActive(active);

        }
    }

    void SetPointUpCostLabel(EMoneyType moneyType, int count)
    {
        if (m_CostMoneyLabel == null || m_CostZhenQiLabel == null)
        {
            return;
        }

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }

        switch (moneyType)
        {
            case EMoneyType.ZhenQi:
                if (m_CostZhenQiLabel != null)
                {
                    // Stores the result in the flag that CheckPointUp reads; the label turns red
                    // when the player is short.
                    m_PointUpZhenQiEnough = userEntity.GetZhenQiValue() >= count ? true : false;
                    m_CostZhenQiLabel.color = m_PointUpZhenQiEnough ? m_NormalColor : m_NotEnoughColor;
                    m_CostZhenQiLabel.text = count.ToString();
                }
                break;
            case EMoneyType.Coin:
                if (m_CostMoneyLabel != null)
                {
                    m_PointUpMoneyEnough = Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.UnBoundMoney) >= count ? true : false;
                    m_CostMoneyLabel.color = m_PointUpMoneyEnough ? m_NormalColor : m_NotEnoughColor;
                    m_CostMoneyLabel.text = count.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// Shows the cooldown row only while time remains, colours it by m_ShowRedTime, and formats the
    /// seconds through CountDownManager.
    /// </summary>
    void SetLeftCDTime()
    {
        if (m_CDTimeGo == null || m_PointUpCDLabel == null)
        {
            return;
        }

        if (m_LeftCDTime == 0)
        {
            m_CDTimeGo.SetActive(false);
        }
        else
        {
            m_CDTimeGo.SetActive(true);
        }

        if (m_LeftCDTime >= m_ShowRedTime)
        {
            m_PointUpCDLabel.color = Color.red;
        }
        else
        {
            m_PointUpCDLabel.color = m_TimeNormalColor;
        }

        m_PointUpCDLabel.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(m_LeftCDTime);
    }

    /// <summary>
    /// Redraws the overview page. Open channels get their bar from the same tier rule, and locked
    /// slots up to MAX_CHANNEL_NUM get an empty bar and an opening text; after that, totals and the
    /// breakthrough cost are refreshed and the page indicators updated.
    /// </summary>
    void FlushMeridianUI()
    {
        if (m_ChannelNodes == null)
        {
            return;
        }

        int totalDujieIndex = 0;
        int maxDujieIndex = 0;
        int channelCount = Singleton<XiuxianManager>.GetInstance().GetOpenChanneListCount();

        for (int i = 0; i < channelCount; i++)
        {
            XiuxianChannelSheet sheet = Singleton<XiuxianManager>.GetInstance().GetCurChannel(i);
            if (sheet == null || i >= m_ChannelNodes.Length || sheet.GetPoints() == null)
            {
                continue;
            }

            int totalPointIndex = Singleton<XiuxianManager>.GetInstance().GetChannelOpenPointIndex(i);
            int pointCount = Singleton<XiuxianManager>.GetInstance().GetPointsCount(i);

            if (pointCount == 0)
            {
                return;
            }

            int curJie = totalPointIndex / pointCount;
            int pointIndex = totalPointIndex % pointCount;

            if (curJie * pointCount == totalPointIndex)
            {
                if (curJie + i == Singleton<XiuxianManager>.GetInstance().m_DujieIndex)
                {
                    pointIndex = 0;
                }
                else
                {
                    pointIndex = pointCount;
                }
            }

            if (m_ArriveMaxDujie)
            {
                pointIndex = pointCount;
            }

            totalDujieIndex += pointIndex;
            maxDujieIndex += pointCount;

            SetMeridianValueByIndex(i, pointIndex, pointCount, sheet, null);
        }

        for (int i = channelCount; i < MAX_CHANNEL_NUM; i++)
        {
            int curMaxValue = Singleton<XiuxianManager>.GetInstance().GetPointsCount(i);
            // For locked slots the text's argument is m_DujieIndex + i - channelCount + 2. For
            // example, m_DujieIndex 2 with 3 open channels gives 4 for slot 3 and 5 for slot 4.
            SetMeridianValueByIndex(i,
                                    0,
                                    curMaxValue,
                                    null,
                                    string.Format(StringManagerParser.instance().GetStaticStringVal("openJieNum"),
                                    Singleton<XiuxianManager>.GetInstance().m_DujieIndex + i - channelCount + 2));
        }
        FlushMeridianPro();

        if (mPoints == null)
        {
            return;
        }

        for (int i = 0; i < mPoints.Length; i++)
        {
            if (mPoints[i] == null)
            {
                continue;
            }

            // With a single open channel all indicators are hidden. Otherwise indicators past the
            // open count are hidden, and only the selected channel's sprite is shown.
            if (channelCount == 1)
            {
                mPoints[i].SetActive(false);
            }
            else
            {
                mPoints[i].SetActive(i >= channelCount ? false : true);

                if (mPoints[i].mSprite == null)
                {
                    continue;
                }
                mPoints[i].mSprite.gameObject.SetActive(i == m_CurSelectChannelIndex ? true : false);
            }
        }
    }

    /// <summary>
    /// Shows total properties and the current breakthrough cost; with no user entity or no cost,
    /// all three cost widgets are hidden.
    /// </summary>
    void FlushMeridianPro()
    {
        if (m_TotalPropertyLabel == null || m_CostItem == null)
        {
            return;
        }

        m_TotalPropertyLabel.text = Singleton<XiuxianManager>.GetInstance().GetTotalPropertyStr();
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            SetCostActive(false);
            return;
        }

        DfnCostOne[] cost = Singleton<XiuxianManager>.GetInstance().GetCurDujieCost();
        if (cost == null)
        {
            SetCostActive(false);
            return;
        }

        SetCostActive(true);
        for (int i = 0; i < cost.Length; i++)
        {
            if (cost[i] == null)
            {
                continue;
            }
            EMoneyType moneyType = Singleton<XiuxianManager>.GetInstance().GetMoneyType(cost[i].SheetName);
            // Each entry is routed by money type; entries that are not ZhenQi or Coin become the
            // required item.
            SetAdvanceCostLabel(moneyType, cost[i].Count, cost[i].SheetName);

        }
    }

    void SetCostActive(bool active)
    {
        if (m_CostItem != null)
        {
            m_CostItem.gameObject.SetActive(active);
        }

        if (m_CostLingQiGo != null)
        {
            m_CostLingQiGo.SetActive(active);
        }

        if (m_CostCoinGo != null)
        {
            m_CostCoinGo.SetActive(active);
        }
    }

    /// <summary>
    /// Breakthrough counterpart of SetPointUpCostLabel; CheckDujie reads the flags set here.
    /// </summary>
    void SetAdvanceCostLabel(EMoneyType moneyType, int count, string sheetName)
    {
        if (m_LingqiLabel == null || m_CoinCostLabel == null)
        {
            return;
        }

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }

        switch (moneyType)
        {
            case EMoneyType.ZhenQi:
                if (m_CostZhenQiLabel != null)
                {
                    m_DujieLingqiEngough = userEntity.GetZhenQiValue() >= count ? true : false;
                    m_LingqiLabel.color = m_DujieLingqiEngough ? m_NormalColor : m_NotEnoughColor;
                    m_LingqiLabel.text = count.ToString();
                }
                break;
            case EMoneyType.Coin:
                if (m_CostMoneyLabel != null)
                {
                    m_DujieMoneyEnough = Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.UnBoundMoney) >= count ? true : false;
                    m_CoinCostLabel.color = m_DujieMoneyEnough ? m_NormalColor : m_NotEnoughColor;
                    m_CoinCostLabel.text = count.ToString();
                }
                break;
            // Any type other than ZhenQi or Coin is treated as an item. Its sheet name and count
            // are kept so FlushCostItem can redraw it when items are added later.
            default:
                m_ClassUpCostSheetName = sheetName;
                m_ClassUpCostNum = count;
                FlushCostItem();
                break;
        }
    }

    /// <summary>
    /// Looks up the stored item sheet, counts that item in the bag through enBagEquip, and passes
    /// the owned and required counts to the cost widget.
    /// </summary>
    void FlushCostItem()
    {
        if (m_CostItem == null)
        {
            return;
        }

        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(m_ClassUpCostSheetName);
        if (itemSheet != null && itemSheet.sheetID != null)
        {
            int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet.sheetID.Name, TItemAssemble.enBagEquip);

            m_CostItem.SetSheet(itemSheet, count, m_ClassUpCostNum, true);
        }
    }

    void OnXiuxianInfoReady(ClientEvent eve)
    {
        // Reaching MAX_CHANNEL_NUM sets the max flag; only this handler and OnPointLevelUpOk write
        // it, and neither clears it.
        if (Singleton<XiuxianManager>.GetInstance().m_DujieIndex == MAX_CHANNEL_NUM)
        {
            m_ArriveMaxDujie = true;
        }

        // Channel data is built from the breakthrough index before either page is drawn, since
        // every Flush method reads it.
        Singleton<XiuxianManager>.GetInstance().InitXiuxianChannel(Singleton<XiuxianManager>.GetInstance().m_DujieIndex);

        FlushPointUI();
        FlushMeridianUI();

        m_LeftCDTime = Singleton<XiuxianManager>.GetInstance().GetLeftCDTime();
        // Shows or hides the countdown; Update continues it while the value is positive.
        SetLeftCDTime();
    }

    void OnPointLevelUpOk(ClientEvent eve)
    {
        if (Singleton<XiuxianManager>.GetInstance().m_DujieIndex == MAX_CHANNEL_NUM)
        {
            m_ArriveMaxDujie = true;
        }

        // A point-up redraws only the ball of the selected channel.
        FlushSignleChannel(m_CurSelectChannelIndex);

        FlushRightUI();
        FlushMeridianUI();
        // The label is not redrawn here; when the value is positive, Update redraws it within a
        // second.
        m_LeftCDTime = Singleton<XiuxianManager>.GetInstance().GetLeftCDTime();
    }

    void OnResetTimeCD(ClientEvent eve)
    {
        m_LeftCDTime = Singleton<XiuxianManager>.GetInstance().GetLeftCDTime();

        // Reads the new cooldown from the manager and redraws the row, which hides it when the
        // value is zero.
        SetLeftCDTime();
    }

    void OnItemAdd(ClientEvent eve)
    {
        // A new item may change the owned count of the breakthrough item.
        FlushCostItem();
    }

    /// <summary>
    /// Called when the ball row settles on a page; the page index becomes the selected channel, and
    /// the right side and the indicators follow it.
    /// </summary>
    void OnCenterFinished()
    {
        m_IsCenterOnChildStop = true;

        // Settling on the page already handled does nothing further.
        if (mUICenterOnChild == null || m_CurPageIndex == mUICenterOnChild.pageIndex)
        {
            return;
        }

        m_CurSelectChannelIndex = mUICenterOnChild.pageIndex;
        FlushRightUI();
        if (mPoints == null || mUICenterOnChild.pageIndex < 0 || mUICenterOnChild.pageIndex > mPoints.Length)
        {
            return;
        }

        // Shows the sprite only on the indicator that matches the new page.
        if (mUICenterOnChild.pageIndex < mPoints.Length && mPoints[mUICenterOnChild.pageIndex] != null)
        {
            for (int i = 0; i < mPoints.Length; i++)
            {
                if (mPoints[i] == null || mPoints[i].mSprite == null)
                {
                    continue;
                }

                if (i == mUICenterOnChild.pageIndex)
                {
                    mPoints[i].mSprite.SetActive(true);
                }
                else
                {
                    mPoints[i].mSprite.SetActive(false);
                }
            }
        }
        m_CurPageIndex = mUICenterOnChild.pageIndex;
    }

    void OnCenterStart()
    {
        m_IsCenterOnChildStop = false;
    }

    /// <summary>
    /// A breakthrough needs every open channel to be full. The first channel that is not full
    /// triggers a confirmation whose OK jumps to that channel; after that, ZhenQi and then money
    /// are checked.
    /// </summary>
    bool CheckDujie()
    {
        int channel = CheckNotEnoughChannel();
        if (channel != -1)
        {
            XiuxianChannelSheet sheet = Singleton<XiuxianManager>.GetInstance().GetCurChannel(channel);
            if (sheet == null)
            {
                return false;
            }

            // The delegate captures the channel index found above.
            VoidDelegate okFunc = delegate
            {
                OnClickChannelNode(channel);
            };

            string str = string.Format(StringManagerParser.instance().GetStaticStringVal("XiuxianNotEnough"), sheet.GetChannelName());
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, okFunc);
            return false;
        }
        else if (!m_DujieLingqiEngough)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("XIUXIAN_STUDY_FAILED_BECAUSEOF_ZHENQI");
            return false;
        }
        else if (!m_DujieMoneyEnough)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("XIUXIAN_STUDY_FAILED_BECAUSEOF_MONEY");
            return false;
        }

        return true;
    }

    //第一个未修满的通道索引，全部修满返回-1
    int CheckNotEnoughChannel()
    {
        int channelCount = Singleton<XiuxianManager>.GetInstance().GetOpenChanneListCount();

        for (int i = 0; i < channelCount; i++)
        {
            if (!GetChangeEnough(i))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns true when the channel is full: progress sits exactly on a tier boundary, and tier
    /// plus channel index differs from m_DujieIndex. This is the same rule that makes a ball show
    /// full, and a channel with no points counts as full. Example: 12 points, channel 1,
    /// m_DujieIndex 4; progress 24 gives true, progress 26 gives false.
    /// </summary>
    bool GetChangeEnough(int channel)
    {
        int totalPointIndex = Singleton<XiuxianManager>.GetInstance().GetChannelOpenPointIndex(channel);//当前通道的进度数目
        int pointCount = Singleton<XiuxianManager>.GetInstance().GetPointsCount(channel);
        if (pointCount == 0)
        {
            return true;
        }

        int curJie = totalPointIndex / pointCount;

        if (curJie * pointCount != totalPointIndex || curJie + channel == Singleton<XiuxianManager>.GetInstance().m_DujieIndex)
        {
            return false;
        }

        return true;
    }

    bool CheckPointUp()
    {
        // Blocks while a swipe is in motion, since m_CurSelectChannelIndex still names the
        // previous page.
        if (!m_IsCenterOnChildStop)
        {
            return false;
        }

        // Uses the flags from the last FlushRightUI, so balances are not read again here.
        if (!m_PointUpZhenQiEnough)
        {

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("XIUXIAN_STUDY_FAILED_BECAUSEOF_ZHENQI");
            return false;
        }
        else if (!m_PointUpMoneyEnough)
        {

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("XIUXIAN_STUDY_FAILED_BECAUSEOF_MONEY");
            return false;
        }

        // A channel that still has points to fill passes straight away.
        if (!GetChangeEnough(m_CurSelectChannelIndex))
        {
            return true;
        }

        // The selected channel is full. If another channel is not full, the confirmation offers to
        // jump to it; if all are full (-1), OK presses the all-channels tab, where the
        // breakthrough button is.
        int channel = CheckNotEnoughChannel();
        if (channel != m_CurSelectChannelIndex)
        {
            string str = string.Empty;
            VoidDelegate okFunc = null;
            if (channel == -1)
            {
                okFunc = delegate
                {
                    if (m_AllChannelTab != null)
                    {
                        m_AllChannelTab.pressed = true;
                    }
                };
                str = StringManagerParser.instance().GetStaticStringVal("XiuxianAllPointEnough");
            }
            else
            {
                okFunc = delegate { OnClickChannelNode(channel); };
                str = StringManagerParser.instance().GetStaticStringVal("XiuxianCurPointEnough");
            }

            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, okFunc);
            return false;
        }

        return true;
    }

    int GetMeridianValueByIndex(int index)
    {
        return 0;
    }

    /// <summary>
    /// Fills one overview node and skips an out-of-range index or a zero maximum, which also avoids
    /// dividing by zero. With a sheet it shows the channel name and icon; with a null sheet the
    /// slot is locked, showing the given text and no icon.
    /// </summary>
    void SetMeridianValueByIndex(int index, int value, int maxValue, XiuxianChannelSheet sheet, string name)
    {
        if (m_ChannelNodes == null || index >= m_ChannelNodes.Length || m_ChannelNodes[index] == null || maxValue == 0)
        {
            return;
        }

        if (m_ChannelNodes[index].m_ChannelSlider != null)
        {
            m_ChannelNodes[index].m_ChannelSlider.value = (float)value / (float)maxValue;
        }

        if (m_ChannelNodes[index].m_ChannelNameLabel == null || m_ChannelNodes[index].m_OpenClassLabel == null)
        {
            return;
        }

        if (sheet == null)
        {
            m_ChannelNodes[index].m_ChannelNameLabel.text = string.Empty;
            m_ChannelNodes[index].m_OpenClassLabel.text = name;

            if (m_ChannelNodes[index].m_ChannelIcon != null)
            {
                m_ChannelNodes[index].m_ChannelIcon.gameObject.SetActive(false);
            }
        }
        else
        {
            m_ChannelNodes[index].m_ChannelNameLabel.text = sheet.GetChannelName();
            m_ChannelNodes[index].m_OpenClassLabel.text = string.Empty;

            if (m_ChannelNodes[index].m_ChannelIcon != null)
            {
                m_ChannelNodes[index].m_ChannelIcon.gameObject.SetActive(true);
            }
        }
    }
}
