/*
 * Shows a scrollable list of the player's current buffs, one row per buff, and keeps each row's
 * remaining-time text ticking once a second. While shown, the panel listens for the buff display
 * refresh event and rebuilds the rows from the buff icon manager's list, closing itself when that
 * list is empty. Rows are COneBuffTips components on clones of a hidden template, and they move
 * between curShowList and cacheList so a rebuild reuses objects instead of cloning again. After
 * each rebuild FlushHeight stacks the rows and either shrinks the clip region and background to
 * fit them or restores the full sizes and enables the touch collider.
 */
using System.Collections.Generic;
using System;
using FenteDex;
using UnityEngine;

public class CBuffTipsPanel : GameUIPanelBase
{
    #region Inner Classes
    /// <summary>
    /// One buff row: Awake looks up its child widgets, SetData stores the buff and fills icon,
    /// description, name and left time, and FlushCD rewrites only the left time.
    /// </summary>
    public class COneBuffTips : MonoBehaviour
    {
        /// <summary>
        /// Shared by every row and fetched lazily on first FlushShow; it wraps the name of buffs
        /// whose mValid is false.
        /// </summary>
        private static string s_BuffTipsFormatKey = null;

        private UISprite mBuffIconSprite = null;
        private UIIconBaseEx mBuffIcon = null;
        private UILabel mBuffNameLabel = null;
        private NewUIRichLabel mBuffDesRichLabel = null;
        private UILabel mBuffLeftTimeLabel = null;
        private CBuffIconManager.CBuffIconData mBuffIconData = null;

        public void Awake()
        {
            mBuffIconSprite = ObjectCommon.GetChildUISprite(gameObject, "buff_icon");
            // The icon helper drives the row's sprite and is cleared in OnDestroy.
            if (null == mBuffIcon)
            { mBuffIcon = new UIIconBaseEx(); mBuffIcon.SetSprite(mBuffIconSprite); }

            mBuffNameLabel = ObjectCommon.GetChildUILabel(gameObject, "buff_name");
            mBuffDesRichLabel = ObjectCommon.GetChildNewUIRichLabel(gameObject, "buff_des");
            mBuffLeftTimeLabel = ObjectCommon.GetChildUILabel(gameObject, "left_time");
        }

        /// <summary>
        /// Returns false when the buff or its UI info is missing, which tells FlushBuffTips to
        /// recycle the row.
        /// </summary>
        public bool SetData(CBuffIconManager.CBuffIconData buffIconData)
        {
            mBuffIconData = buffIconData;
            return FlushShow();
        }

        /// <summary>
        /// Called at the end of FlushShow and once per second by the panel's Update; does nothing
        /// until both the label and data exist.
        /// </summary>
        public void FlushCD()
        {
            if (null == mBuffLeftTimeLabel || null == mBuffIconData)
            { return; }

            mBuffLeftTimeLabel.text = mBuffIconData.GetLeftSecondsDes();
        }

        private bool FlushShow()
        {
            if (null == mBuffIconData) { return false; }

            BattleModule.SkillUIInfoData uiInfo = mBuffIconData.GetUIInfo();
            if (null == uiInfo) { return false; }

            if (null != mBuffIcon)
            { mBuffIcon.SetIcon(uiInfo.m_sAtlas, uiInfo.m_sIcon, DefaultIconType.DIT_Item); }

            if (null != mBuffDesRichLabel) { mBuffDesRichLabel.text = uiInfo.m_sDescription; }

            if (string.IsNullOrEmpty(s_BuffTipsFormatKey))
            { s_BuffTipsFormatKey = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuffTipsFormatKey"); }

            if (null != mBuffNameLabel)
            { mBuffNameLabel.text = mBuffIconData.mValid ? uiInfo.m_sSkillName : string.Format(s_BuffTipsFormatKey, uiInfo.m_sSkillName); }

            FlushCD();
            return true;
        }

        private void OnDestroy()
        {
            if (null != mBuffIcon)
            { mBuffIcon.Clear(); }
        }
    }

    #endregion

    #region Public Mothod

    #endregion

    #region Public Fiels

    #endregion

    #region Private Mothod

    /// <summary>
    /// Reads layout sizes from the prefab so FlushHeight can later shrink the window and restore
    /// it.
    /// </summary>
    private void Awake()
    {
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "Center/closebtn");
        if (null != closeBtn) { EventDelegate.Set(closeBtn.onClick, OnCloseBtn); }

        GameObject tipsWindowOb = ObjectCommon.GetChild(gameObject, "TopLeft/Window", false);
        if (null == tipsWindowOb) { return; }

        mBgSprite = ObjectCommon.GetChildUISprite(tipsWindowOb, "bg");

        mBoxCollider = ObjectCommon.GetChildComponent<BoxCollider>(tipsWindowOb, "Touch");
        mParent = ObjectCommon.GetChild(tipsWindowOb, "ListView", false);
        if (null != mParent)
        {
            mPanel = mParent.GetComponent<UIPanel>();
            mScrollView = mParent.GetComponent<UIScrollView>();
        }

        templateObj = ObjectCommon.GetChild(mParent, "template", false);
        if (null != templateObj)
        {
            UIWidget tempWidget = templateObj.GetComponent<UIWidget>();
            if (null != tempWidget)
            { MaxBuffTipsItemHeight = tempWidget.height; }

            // The template stays hidden and only serves as the source for clones; its local
            // position becomes the first row's position.
            templateObj.SetActive(false);
            startPos = templateObj.transform.localPosition;
        }

        if (null != mPanel) { MaxBuffTipsPanelHeight = (int)mPanel.baseClipRegion.w; }
        if (null != mBgSprite) { MaxBuffTipsBgHeight = mBgSprite.height; }
        // Half the gap between background and clip heights, kept as the margin above and below the
        // list; e.g. background 400 and clip 300 give 50.
        mOffsetY = (MaxBuffTipsBgHeight - MaxBuffTipsPanelHeight) >> 1;
    }

    /// <summary>
    /// Subscribes before the first rebuild so later buff changes refresh the open panel.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushBuffTips(null);
    }

    public override void OnRemove()
    {
        if (null != curShowList) { curShowList.Clear(); }
        if (null != cacheList) { cacheList.Clear(); }
    }

    /// <summary>
    /// Only unsubscribes; the rows stay in their lists until OnRemove.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
    }

    // 刷新倒计时显示
    private void Update()
    {
        // Throttled by mBuffTipsFlushTime so countdown labels refresh at most once per second.
        if (null == cacheList || 0 == curShowList.Count || Time.time < mBuffTipsFlushTime)
        { return; }

        mBuffTipsFlushTime = Time.time + 1f;
        COneBuffTips oneBuffTips = null;
        for (int i = 0; i < curShowList.Count; ++i)
        {
            oneBuffTips = curShowList[i];
            if (null == oneBuffTips) { continue; }
            oneBuffTips.FlushCD();
        }
    }
    private void SetEventListen(bool bListen)
    {
        // The mEveListen guard keeps repeated show or close calls from adding or removing the
        // handler twice.
        if (bListen == mEveListen)
        { return; }

        mEveListen = bListen;

        if (mEveListen)
        { FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMFlushBuffIconDisplay, new FenteDex.ClientEventManager.VoidDelegate(FlushBuffTips)); }
        else
        { FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMFlushBuffIconDisplay, new FenteDex.ClientEventManager.VoidDelegate(FlushBuffTips)); }
    }

    #region BUTTON

    private void OnCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("buff_tips_panel");
    }

    #endregion

    /// <summary>
    /// Takes the first cached row if any; otherwise clones the template, adds the row component and
    /// parents it under ListView, or the panel when ListView is absent, with scale and rotation
    /// reset. Returns null when there is no template or the clone fails.
    /// </summary>
    private COneBuffTips GetOneBuffTips()
    {
        COneBuffTips getOne = null;
        if (null != cacheList && 0 < cacheList.Count)
        {
            getOne = cacheList[0];
            cacheList.RemoveAt(0);
            return getOne;
        }

        if (null == templateObj) { return null; }

        GameObject newOb = MonoBehaviour.Instantiate(templateObj) as GameObject;

        if (null == newOb) { return null; }

        getOne = newOb.AddComponent<COneBuffTips>();

        newOb.transform.parent = null != mParent ? mParent.transform : this.transform;
        newOb.transform.localScale = Vector3.one;
        newOb.transform.localRotation = Quaternion.identity;

        return getOne;
    }

    private void CacheOneBuffTips(COneBuffTips oneBuffTips)
    {
        if (null == oneBuffTips || null == cacheList)
        { return; }

        oneBuffTips.gameObject.SetActive(false);
        cacheList.Add(oneBuffTips);
    }

    /// <summary>
    /// Moves every shown row to the cache and deactivates it, skipping null entries.
    /// </summary>
    private void HideAllList()
    {
        if (null == curShowList || null == cacheList)
        { return; }

        COneBuffTips oneBuffTips = null;
        while (0 < curShowList.Count)
        {
            oneBuffTips = curShowList[0];
            curShowList.RemoveAt(0);
            if (null == oneBuffTips) { continue; }
            oneBuffTips.gameObject.SetActive(false);
            cacheList.Add(oneBuffTips);
        }
    }

    #region Event

    /// <summary>
    /// Runs from OnShow and from the refresh event; rebuilds all rows from scratch each time.
    /// </summary>
    private void FlushBuffTips(ClientEvent eve)
    {
        //防止在关闭后 事件派发 还会执行刷新界面
        if (!GameUIManager.instance.IsPanelVisible("buff_tips_panel"))
        {
            return;
        }

        List<CBuffIconManager.CBuffIconData> buffList = FenteDex.Singleton<CBuffIconManager>.GetInstance().GetBuffList();
        if (null == buffList || 0 == buffList.Count)
        {
            OnCloseBtn();
            return;
        }

        //全部缓存
        HideAllList();

        for (int i = 0; i < buffList.Count; ++i)
        {
            COneBuffTips oneBuffTips = GetOneBuffTips();
            // Stops early without FlushHeight or resetting the countdown timer, leaving only the
            // rows added so far.
            if (null == oneBuffTips) { return; }

            // Activation comes before SetData because clones of the inactive template are
            // inactive, so the row's Awake, which finds its widgets, runs only now.
            oneBuffTips.gameObject.SetActive(true);
            bool bSuccess = oneBuffTips.SetData(buffList[i]);
            if (false == bSuccess)
            {
                CacheOneBuffTips(oneBuffTips);
                continue;
            }

            curShowList.Add(oneBuffTips);
        }

        FlushHeight();

        mBuffTipsFlushTime = Time.time + 1f;
    }

    #endregion

    #region 刷新界面高度

    /// <summary>
    /// Places rows downward from startPos by the fixed item height; e.g. item height 80 and 3 rows
    /// give y, y-80, y-160 and a total of 240.
    /// </summary>
    private void FlushHeight()
    {
        if (null == curShowList || 0 == curShowList.Count)
        { return; }

        Vector3 flushPos = startPos;
        COneBuffTips temp = null;
        int totalHeight = 0;
        for (int i = 0; i < curShowList.Count; ++i)
        {
            temp = curShowList[i];
            temp.transform.localPosition = flushPos;
            flushPos.y -= MaxBuffTipsItemHeight;
            totalHeight += MaxBuffTipsItemHeight;
        }

        // Rows are positioned even when these widgets are missing; only the resizing is skipped.
        if (null == mPanel || null == mBgSprite || null == mBoxCollider)
        { return; }

        if (totalHeight < MaxBuffTipsPanelHeight)
        {
            //totalHeight 为实际高度  mOffsetY 进行上下偏移
            int flushOffsetY = (MaxBuffTipsPanelHeight - totalHeight) >> 1;
            // With total 240 and clip 300, the clip becomes 240 high offset by 30, and the
            // background becomes 240 plus twice mOffsetY.
            mPanel.SetRect(0f, flushOffsetY, mPanel.baseClipRegion.z, totalHeight);

            mBgSprite.height = totalHeight + 2 * mOffsetY;

            // The Touch collider is off while every row fits and on when the list overflows the
            // clip height.
            mBoxCollider.enabled = false;
        }
        else
        {
            mPanel.SetRect(0f, 0f, mPanel.baseClipRegion.z, MaxBuffTipsPanelHeight);
            mBgSprite.height = MaxBuffTipsBgHeight;

            mBoxCollider.enabled = true;
        }

        // Returns the list to its start after the size change.
        if (null != mScrollView)
        { mScrollView.ResetPosition(); }
    }

    #endregion
    #endregion

    #region Private Fied

    /// <summary>
    /// These sizes come from the prefab in Awake and stay 0 if a widget is missing.
    /// </summary>
    private int MaxBuffTipsPanelHeight = 0;
    private int MaxBuffTipsItemHeight = 0;
    private int MaxBuffTipsBgHeight = 0;
    private int mOffsetY = 0;
    /// <summary>
    /// Time of the next countdown refresh in Update; pushed one second ahead after each rebuild.
    /// </summary>
    private float mBuffTipsFlushTime = 0f;

    private UISprite mBgSprite = null;
    private BoxCollider mBoxCollider = null;
    private GameObject mParent = null;
    private UIPanel mPanel = null;
    private UIScrollView mScrollView = null;
    private GameObject templateObj = null;
    private Vector3 startPos = Vector3.zero;

    private bool mEveListen = false;

    /// <summary>
    /// Rows currently shown, in display order.
    /// </summary>
    private List<COneBuffTips> curShowList = new List<COneBuffTips>();
    /// <summary>
    /// Hidden rows kept for reuse by GetOneBuffTips.
    /// </summary>
    private List<COneBuffTips> cacheList = new List<COneBuffTips>();

    #endregion
}
