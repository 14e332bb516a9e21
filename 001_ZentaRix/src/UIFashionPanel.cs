/*
 * Fashion screen with a row of tabs, each switching to one sub-panel: exchange, advance,
 * transition, color, potential, wardrobe or wing. Awake creates each sub-panel by adding a
 * component to a hidden child object. Tab click handlers record the active tab in mTabType, then
 * show one sub-panel and hide the other six. GetRollbackdata saves the tab name so OnShow can
 * press that tab again when the window is rolled back to. Some tabs have gate handlers that refuse
 * with a message, and while shown the panel listens for two client events that toggle red dots on
 * the potential and wing tabs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FenteDex;
using Common;


class UIFashionPanel : GameUIPanelBase
{
    /// <summary>
    /// Values double as indexes into mTabs and, through ToString, as the rollback payload that
    /// OnShow parses back with Enum.Parse. FTabCount only sizes the array and is not a tab.
    /// </summary>
    public enum FTabType
    {
        FExchange = 0,      //兑换
        FAdvance,           //进阶
        FTransition,        //行头转职
        FColor,             //染色
        FPotential,         //潜能
        FGarderobe,         //衣橱
        FWingTrainning,     //翅膀
        FTabCount,
    }

    /// <summary>
    /// Indexed by FTabType. A slot stays null when its child tab is missing, so accesses check for
    /// null.
    /// </summary>
    ExUITab[] mTabs = new ExUITab[(int)FTabType.FTabCount];
    GameObject mExchangeObj = null;
    GameObject mTransObj = null;
    GameObject mAdvanceObj = null;
    GameObject mColorObj = null;
    GameObject mPotentialObj = null;
    GameObject mGarderobe = null;
    GameObject mWingTrainning = null;
    /// <summary>
    /// Tab chosen at the last show or click. It is kept unchanged when OnShow receives a name it
    /// cannot parse.
    /// </summary>
    FTabType mTabType = FTabType.FExchange;

    /// <summary>
    /// Tracks whether the two event handlers are registered, so SetEventListen adds or removes them
    /// once per state change.
    /// </summary>
    bool mEveListen = false;
    GameObject mPotentialRedDot = null;
    GameObject mWingRedPoint = null;

    void Awake()
    {
        GameObject baseAnchor = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (baseAnchor == null)
            return;

        //玩家余额  
        GameObject baBalance = ObjectCommon.GetChild(this.gameObject, "trAnchor");
        if (baBalance != null)
        {
            // Adds the balance component only when the object does not already carry one.
            CUserBalancePanel usrINfo = baBalance.GetComponent<CUserBalancePanel>();
            if (usrINfo == null)
                usrINfo = baBalance.AddComponent<CUserBalancePanel>();

            UIButton btnQuit = ObjectCommon.GetChildUIButton(baBalance, "Btn0");
            if (btnQuit != null)
                EventDelegate.Set(btnQuit.onClick, OnQuitClicked);
        }

        // A missing rAnchor returns before any tab or sub-panel is set up. All of them then stay
        // null, and the null checks turn tab switches into no-ops.
        GameObject tabRootObj = ObjectCommon.GetChild(this.gameObject, "rAnchor");
        if (tabRootObj == null)
            return;

        // 兑换标签
        mTabs[(int)FTabType.FExchange] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab0");
        // Child tab names do not follow enum order. Tab1 is FAdvance (1) and Tab2 is FTransition
        // (2), but Tab3 is FPotential (4) and Tab4 is FColor (3).
        if (mTabs[(int)FTabType.FExchange] != null)
        {
            mTabs[(int)FTabType.FExchange].relateObject = null;
            mTabs[(int)FTabType.FExchange].OnClickHandler = OnTabExchangeClicked;
        }

        // 转职标签
        mTabs[(int)FTabType.FTransition] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab2");
        if (mTabs[(int)FTabType.FTransition] != null)
        {
            mTabs[(int)FTabType.FTransition].relateObject = null;
            mTabs[(int)FTabType.FTransition].OnClickHandler = OnTabTransitionClicked;
        }

        // 进阶标签
        mTabs[(int)FTabType.FAdvance] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab1");
        if (mTabs[(int)FTabType.FAdvance] != null)
        {
            mTabs[(int)FTabType.FAdvance].relateObject = null;
            mTabs[(int)FTabType.FAdvance].OnClickHandler = OnTabAdvanceClicked;
            // The gate handlers return false, after showing a message, when the feature is not
            // available to the player.
            mTabs[(int)FTabType.FAdvance].OnGetFuncOpenHandler = OnTabFAdvanceGetFuncOpenHandler;
        }
        // 潜能标签
        mTabs[(int)FTabType.FPotential] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab3");
        if (mTabs[(int)FTabType.FPotential] != null)
        {
            mTabs[(int)FTabType.FPotential].relateObject = null;
            mTabs[(int)FTabType.FPotential].OnClickHandler = OnTabFPotentialClicked;
            mTabs[(int)FTabType.FPotential].OnGetFuncOpenHandler = OnTabFPotentialFuncOpenHandler;

            // The dot starts hidden. PotentialRed then sets it from current data on show and on
            // each GEPotentialRed event.
            mPotentialRedDot = ObjectCommon.GetChild(mTabs[(int)FTabType.FPotential].gameObject, "dot");
            if (null != mPotentialRedDot)
                mPotentialRedDot.SetActive(false);
        }

        // 染色标签
        mTabs[(int)FTabType.FColor] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab4");
        if (mTabs[(int)FTabType.FColor] != null)
        {
            mTabs[(int)FTabType.FColor].relateObject = null;
            mTabs[(int)FTabType.FColor].OnClickHandler = OnTabFColorClicked;
            mTabs[(int)FTabType.FColor].OnGetFuncOpenHandler = OnTabFColorGetFuncOpenHandler;
        }

        // 衣橱标签
        mTabs[(int)FTabType.FGarderobe] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab5");
        if (mTabs[(int)FTabType.FGarderobe] != null)
        {
            mTabs[(int)FTabType.FGarderobe].relateObject = null;
            mTabs[(int)FTabType.FGarderobe].OnClickHandler = OnTabFGarderobeClicked;
            mTabs[(int)FTabType.FGarderobe].OnGetFuncOpenHandler = OnTabFGarderobeGetFuncOpenHandler;
        }
        //翅膀标签
        mTabs[(int)FTabType.FWingTrainning] = ObjectCommon.GetChildExUITab(tabRootObj, "Tab6");
        if (mTabs[(int)FTabType.FWingTrainning] != null)
        {
            mTabs[(int)FTabType.FWingTrainning].relateObject = null;
            mTabs[(int)FTabType.FWingTrainning].OnClickHandler = OnTabFWingTrainningClicked;
            mTabs[(int)FTabType.FWingTrainning].OnGetFuncOpenHandler = OnTabFWingFuncOpenHandler;

            mWingRedPoint = ObjectCommon.GetChild(mTabs[(int)FTabType.FWingTrainning].gameObject, "dot");
            // Hidden until FlushWingRedPoint runs from OnShow or from a GEWingTrainRedPoint event.
            NGUITools.SetActiveSelf(mWingRedPoint, false);
        }
        //兑换界面初始化
        GameObject objChild = ObjectCommon.GetChild(baseAnchor, "exchane");
        if (objChild != null)
        {
            mExchangeObj = objChild;
            // Each sub-panel is deactivated before its controller component is added. The tab
            // click handlers later turn one of them on.
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionExchangePanel));
        }

        //转职界面初始化
        objChild = ObjectCommon.GetChild(baseAnchor, "transition");
        if (objChild != null)
        {
            mTransObj = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionTransPanel));
        }

        //时装升级界面
        objChild = ObjectCommon.GetChild(baseAnchor, "jinjie");
        if (objChild != null)
        {
            mAdvanceObj = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionAdvancePanel));
        }

        //染色界面
        objChild = ObjectCommon.GetChild(baseAnchor, "color");
        if (objChild != null)
        {
            mColorObj = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionColorPanel));
        }

        //潜能界面
        objChild = ObjectCommon.GetChild(baseAnchor, "potential");
        if (objChild != null)
        {
            mPotentialObj = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionPotentialPanel));
        }

        //衣橱界面
        objChild = ObjectCommon.GetChild(baseAnchor, "garderobe");
        if (objChild != null)
        {
            mGarderobe = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(FashionGarderobePanel));
        }

        //翅膀界面
        objChild = ObjectCommon.GetChild(baseAnchor, "wing");
        if (objChild != null)
        {
            mWingTrainning = objChild;
            objChild.SetActive(false);
            objChild.AddComponent(typeof(CFashionWingTrainingPanel));
        }
    }

    /// <summary>
    /// Example: rollback data ["FColor"] sets mTabType to FColor (3) and presses mTabs[3]. A null
    /// or empty parameter resets to FExchange. A parse failure is logged and leaves mTabType at its
    /// previous value.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        //设置上次打过的
        List<string> fashInfoList = showParam as List<string>;
        if (fashInfoList != null && fashInfoList.Count > 0)
        {
            try
            {
                // Enum.Parse matches by name, so the string must be a name such as the one
                // GetRollbackdata writes, e.g. "FGarderobe".
                mTabType = (FTabType)Enum.Parse(typeof(FTabType), fashInfoList[0]);
            }
            catch (Exception err)
            {
                DebugLog.LogException(err.Message);
            }
        }
        else
            mTabType = FTabType.FExchange;

        ExUITab tab = mTabs[(int)mTabType];
        if (tab != null)
            tab.pressed = true;

        fashInfoList = null;

        // Called with null to set both dots from current data, because events fired while the
        // panel was closed were not received.
        PotentialRed(null);
        FlushWingRedPoint(null);
        //打开衣橱获取界面信息（如果已经打开）
        SetEventListen(true);

        // Requests wardrobe data only when the wardrobe feature window is reported open, the same
        // check the wardrobe tab gate uses.
        bool bGarderobeVal = UIController.GetInstance().IsWindowOpened(Common.Window.Wardrobe);
        if (bGarderobeVal)
            FashionAdvanceManager.GetInstance().SendWardrobeInfo();
    }

    //界面返回时带上数据
    public override void GetRollbackdata(ref object data)
    {
        // Saves the current tab as a one-element list holding its enum name, the format OnShow
        // parses on rollback.
        List<string> fashInfoList = new List<string>();
        fashInfoList.Add(mTabType.ToString());
        data = fashInfoList;

    }

    /// <summary>
    /// Every tab click handler records its tab, hides the other six sub-panels and shows its own.
    /// All except color, wardrobe and wing first clear the preview avatar through
    /// ClearColorPanelAvatar.
    /// </summary>
    void OnTabTransitionClicked(ExUIWidget sender)
    {
        ClearColorPanelAvatar();
        mTabType = FTabType.FTransition;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(true);
    }

    void OnTabExchangeClicked(ExUIWidget sender)
    {
        ClearColorPanelAvatar();
        mTabType = FTabType.FExchange;

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mExchangeObj != null)
            mExchangeObj.SetActive(true);
    }

    /// <summary>
    /// Level gate. With FashionAdvanceOpenLvl at 30, for example, a level-29 player gets the
    /// FASHION_ADVANCE_NOT_OPEN message and false. A missing user entity also returns false, but
    /// shows no message.
    /// </summary>
    bool OnTabFAdvanceGetFuncOpenHandler()
    {
        UserEntity entity = FenteDex.EntityManager.GetInstance().GetUserEntity();
        if (entity == null)
            return false;

        if (entity.GetLevelValue() < xyjClient.Setting.FashionAdvanceOpenLvl)
        {
            MessageCodeMgr.GetInstance().ShowMessage("FASHION_ADVANCE_NOT_OPEN");
            return false;
        }

        return true;
    }

    void OnTabAdvanceClicked(ExUIWidget sender)
    {
        ClearColorPanelAvatar();
        mTabType = FTabType.FAdvance;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(true);
    }


    /// <summary>
    /// The wing, wardrobe and potential gates pass only when UIController reports the matching
    /// feature window as opened. Otherwise each shows its own numbered message and returns false.
    /// </summary>
    bool OnTabFWingFuncOpenHandler()
    {
        bool bWingVal = UIController.GetInstance().IsWindowOpened(Common.Window.WingTrain);
        if (!bWingVal)
        {
            UIController.GetInstance().ShowMesage(139);
        }
        return bWingVal;
    }

    /// <summary>
    /// The color tab has no gate and opens for any player.
    /// </summary>
    bool OnTabFColorGetFuncOpenHandler()
    {
        return true;
    }

    bool OnTabFGarderobeGetFuncOpenHandler()
    {
        bool bGarderobeVal = UIController.GetInstance().IsWindowOpened(Common.Window.Wardrobe);
        if (!bGarderobeVal)
        {
            UIController.GetInstance().ShowMesage(135);
        }
        return bGarderobeVal;
    }

    bool OnTabFPotentialFuncOpenHandler()
    {
        bool bPotentialVal = UIController.GetInstance().IsWindowOpened(Common.Window.Potential);
        if (!bPotentialVal)
            UIController.GetInstance().ShowMesage(130);
        return bPotentialVal;
    }

    void OnTabFColorClicked(ExUIWidget sender)
    {
        mTabType = FTabType.FColor;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(true);
    }

    void OnTabFPotentialClicked(ExUIWidget sender)
    {
        ClearColorPanelAvatar();
        mTabType = FTabType.FPotential;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(true);
    }

    void OnTabFGarderobeClicked(ExUIWidget sender)
    {
        mTabType = FTabType.FGarderobe;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(true);
    }

    void OnTabFWingTrainningClicked(ExUIWidget sender)
    {
        mTabType = FTabType.FWingTrainning;

        if (mExchangeObj != null)
            mExchangeObj.SetActive(false);

        if (mTransObj != null)
            mTransObj.SetActive(false);

        if (mAdvanceObj != null)
            mAdvanceObj.SetActive(false);

        if (mColorObj != null)
            mColorObj.SetActive(false);

        if (mPotentialObj != null)
            mPotentialObj.SetActive(false);

        if (mGarderobe != null)
            mGarderobe.SetActive(false);

        if (mWingTrainning != null)
            mWingTrainning.SetActive(true);
    }

    /// <summary>
    /// Clears the avatar before leaving through the rollback close of this window.
    /// </summary>
    void OnQuitClicked()
    {
        ClearColorPanelAvatar();
        GameUIManager.instance.CloseWindowToRollback("fashion_panel");
    }

    /// <summary>
    /// Clears the CommonTipsManager character only when that manager currently holds a player
    /// entity.
    /// </summary>
    void ClearColorPanelAvatar()
    {
        if (CommonTipsManager.GetInstance().GetPlayerEntity() != null)
        {
            CommonTipsManager.GetInstance().ClearCharacter();
        }
    }

    /// <summary>
    /// Unregisters the red-dot events while the window is closed. OnShow registers them again
    /// through SetEventListen(true).
    /// </summary>
    public override void OnClose()
    {
        ClearColorPanelAvatar();
        SetEventListen(false);
    }

    /// <summary>
    /// Drops references to tabs, sub-panel objects and red dots. Event listeners are removed in
    /// OnClose, not here.
    /// </summary>
    public override void OnRemove()
    {

        if (mTabs != null)
        {
            for (int i = 0, icount = mTabs.Length; i < icount; i++)
                mTabs[i] = null;
        }


        mExchangeObj = null;
        mTransObj = null;
        mAdvanceObj = null;
        mColorObj = null;
        mPotentialObj = null;
        mPotentialRedDot = null;
        mGarderobe = null;
        mWingTrainning = null;
        mWingRedPoint = null;
    }

    /// <summary>
    /// Calling with the current state returns early. A second OnShow without a close in between
    /// therefore does not register PotentialRed and FlushWingRedPoint twice.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEPotentialRed, PotentialRed);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWingTrainRedPoint, FlushWingRedPoint);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEPotentialRed, PotentialRed);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWingTrainRedPoint, FlushWingRedPoint);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Ignores the event argument and mirrors FashionAdvanceManager.IsUpClass, which is why OnShow
    /// can call it with null.
    /// </summary>
    private void PotentialRed(ClientEvent eve)
    {
        if (null != mPotentialRedDot)
        {
            mPotentialRedDot.SetActive(FashionAdvanceManager.GetInstance().IsUpClass());
        }
    }

    /// <summary>
    /// Same pattern as PotentialRed, driven by CFashionWingManager.CanShowRedPoint.
    /// </summary>
    private void FlushWingRedPoint(ClientEvent eve)
    {
        bool bShow = CFashionWingManager.GetInstance().CanShowRedPoint();
        NGUITools.SetActiveSelf(mWingRedPoint, bShow);
    }
}
