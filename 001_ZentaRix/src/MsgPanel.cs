/*
 * Shows timed tip messages in three queues: system tips, player tips and pickup-item tips, plus a
 * separate custom-message list. It closes itself once all of them are empty. Each game event pulls
 * pending messages from MsgPanelManager into that queue's MsgInfoList, then redraws the queue's
 * list view. Update runs each frame, drops entries whose end time has passed and redraws whatever
 * changed. Every MsgInfo carries a sequence number taken from MsgPanelManager.MsgIndex, and the
 * row items store it so a redraw can skip rows that already show the right message. Awake must run
 * before any event arrives, and OnRemove unregisters the same four handlers.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.ResData;
using FenteDex;
using T3StringManager;
using UnityEngine;

/// <summary>
/// The three MsgInfoList queues hold the data, and the three list views only mirror them. A queue
/// may be null after OnRemove, so every path checks for null before use.
/// </summary>
public class MsgPanel : GameUIPanelBase
{
    private MsgInfoList mInfoList;//系统提示的显示列表
    private MsgInfoList mPLYInfoList;//玩家tips提示的显示列表
    private MsgInfoList mPickupItemInfoList;// 拾取物品提示的显示列表
    private UISlicedSprite mUISprite;
    private ExUIListViewTest mUIMsgList;//系统提示
    private ExUIListViewTest mPLYMsgList;//玩家提示
    private ExUIListViewTest mPickupItemMsgList;//拾取物品提示
    private CustomMsgList mCustomMsgList;//自定义Tips
    /// <summary>
    /// Sequence numbers of pickup entries already passed to CustomMsgManager. It is used only when
    /// the new pickup prompt setting is on.
    /// </summary>
    private HashSet<int> mPromptedPickupMsgIndexes = new HashSet<int>();

    public MsgPanel()
        : base()
    {
        
    }
    
    /// <summary>
    /// Builds the three empty queues, then finds the UI nodes by path. The player list view is
    /// looked up only if "Anchor/Window" exists, so it stays null otherwise and FlushPLYMsgText
    /// returns early.
    /// </summary>
    private void Awake()
    {
        mInfoList = new MsgInfoList();
        mPLYInfoList = new MsgInfoList();
        mPickupItemInfoList = new MsgInfoList();
        GameObject chatAnchorObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null != chatAnchorObj)
        {
            mUISprite = ObjectCommon.GetChildUISlicedSprite(chatAnchorObj, "ss1");
            if (null != mUISprite)
            {
                // The window's own "ss1" sprite is hidden at start. Only the sprites inside row
                // items are shown later.
                mUISprite.gameObject.SetActive(false);
            }

            mPLYMsgList = ObjectCommon.GetChildExUIListViewTest(chatAnchorObj, "sv/ExUIGrid/ExUIDragPanelContents/award");
        }
        
        mUIMsgList = ObjectCommon.GetChildExUIListViewTest(gameObject, "cAnchor/Window/sv/ExUIGrid/ExUIDragPanelContents/award");
        mPickupItemMsgList = ObjectCommon.GetChildExUIListViewTest(gameObject, "trAnchor/Window/sv/ExUIGrid/ExUIDragPanelContents/award");
        mCustomMsgList = ObjectCommon.GetChildComponent<CustomMsgList>(gameObject, "custom_msg/sv");
        // Registers the handlers only after the queues and views are set, so an event raised at
        // once finds them ready. OnRemove removes these same four handlers.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIShowMsgText, SetMsgText);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIShowPLYMsgText, SetPLYMsgText);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIShowPickupItemMsgText, SetPickupItemText);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewCustomMsg, FlushNewCustomMsg);
    }
    
    public override void OnClose()
    {
        
    }
    
    /// <summary>
    /// Calls each handler with a null event so that messages queued in the managers while the panel
    /// was hidden are pulled in and drawn at once.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetMsgText(null);
        SetPLYMsgText(null);
        SetPickupItemText(null);
        FlushNewCustomMsg(null);
    }

    /// <summary>
    /// Clears the references and unregisters the events. If an event later reached a setter, the
    /// setter would build a fresh queue rather than fail on null.
    /// </summary>
    public override void OnRemove()
    {
        mInfoList = null;
        mPLYInfoList = null;
        mPickupItemInfoList = null;
        mUISprite = null;
        mUIMsgList = null;
        mPLYMsgList = null;
        mPickupItemMsgList = null;
        mCustomMsgList = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIShowMsgText, SetMsgText);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIShowPLYMsgText, SetPLYMsgText);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIShowPickupItemMsgText, SetPickupItemText);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewCustomMsg, FlushNewCustomMsg);
    }

    /// <summary>
    /// Checks for closing before any expiry. The panel therefore closes on the frame after the last
    /// entry times out: one frame removes the entry, and the next frame sees every queue empty.
    /// </summary>
    private void Update()
    {
        bool bClose = IfCloseSelf();
        if (bClose)
        {
            //关闭界面
            GameUIManager.instance.CloseWindowToRollback("bulletin_board_panel");
            return; //关闭就不进行后续的刷新
        }

        //系统提示
        if (mInfoList != null && mInfoList.IsEmpty() == false)
        {
            // MsgInfoList.Update returns true only when it removed at least one expired entry, so
            // a redraw happens only on change and not every frame.
            if (mInfoList.Update() == true)
            {
                FlushMsgText();
            }
        }

        //玩家提示
        if (mPLYInfoList != null && mPLYInfoList.IsEmpty() == false)
        {
            if (mPLYInfoList.Update() == true)
            {
                FlushPLYMsgText();
            }
        }

        //拾取物品提示
        if (mPickupItemInfoList != null && mPickupItemInfoList.IsEmpty() == false)
        {
            if (mPickupItemInfoList.Update() == true)
            {
                FlushPickupItemText();
            }
        }
    }

    /// <summary>
    /// Returns true only when all four lists are empty. A null queue counts as empty, and the
    /// custom list counts even though Update never expires it here.
    /// </summary>
    private bool IfCloseSelf()
    {
        if (mInfoList != null && mInfoList.IsEmpty() == false)
        {
            return false;
        }
        if (mPLYInfoList != null && mPLYInfoList.IsEmpty() == false)
        {
            return false;
        }
        if (mPickupItemInfoList != null && mPickupItemInfoList.IsEmpty() == false)
        {
            return false;
        }

        if (mCustomMsgList != null && !mCustomMsgList.IsEmpty())
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Maps the system queue onto a fixed number of rows, with the newest message at the bottom.
    /// Each UIMsgItemEx remembers the sequence number it shows, which lets unchanged rows be
    /// skipped and stale rows be found.
    /// </summary>
    private void FlushMsgText()
    {
        if (mUIMsgList == null || mInfoList == null)
        {
            return;
        }
        int removeIndex = 0;
        int count = mInfoList.Count();
        UIMsgItemEx slot = null;
        // The row count comes from the same setting that MsgInfoList uses for its cap, so a queue
        // normally holds no more entries than there are rows.
        int slotcount = xyjClient.Setting.PickupItemShowItemNum;

        // Fewer messages than rows: the top rows are blanked and the messages fill the bottom rows
        // in queue order. With 3 rows and 1 message, rows 0 and 1 are cleared and row 2 shows
        // message 0.
        if (slotcount > count)
        {
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mUIMsgList.GetElmBySlot(i) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mUIMsgList.AddElmToList<UIMsgItemEx>();
                }

                if (i < slotcount - count)
                {
                    slot.SetText(string.Empty, 0, MsgType.MT_SCRSYS);
                }
                else
                {
                    MsgInfo info = mInfoList.GetMsgInfo(removeIndex);
                    // If the row already shows this sequence number, its text is not set again.
                    // The message counter still moves on, so later rows keep their pairing.
                    if (null == info || info.MsgIndex == slot.mMsgIndex)
                    {
                        removeIndex++;
                        continue;
                    }
                    string richText = info.GetRichText();
                    slot.SetText(richText, info.MsgIndex, MsgType.MT_SCRSYS);
                    removeIndex++;
                }
            }
        }
        else
        {
            //移除
            removeIndex = 0;
            // Full queue: rows whose message is gone from the queue are removed and an empty row
            // is appended at the end. Rows still holding live messages slide up. The counter
            // advances only past live rows, because removing a row shifts the next one into the
            // same slot.
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mUIMsgList.GetElmBySlot(removeIndex) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mUIMsgList.AddElmToList<UIMsgItemEx>();
                }
                MsgInfo info = mInfoList.GetMsgInfoByMsgIndex(slot.mMsgIndex);
                if (info != null)
                {
                    removeIndex++;
                }
                else
                {
                    mUIMsgList.RemoveElmBySlot(removeIndex);
                    mUIMsgList.AddElmToList<UIMsgItemEx>();
                }
            }
            // After compaction, row i is paired with queue entry i and rewritten only when the
            // sequence numbers differ.
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mUIMsgList.GetElmBySlot(i) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mUIMsgList.AddElmToList<UIMsgItemEx>();
                }
                MsgInfo info = mInfoList.GetMsgInfo(i);
                if (null == info || info.MsgIndex == slot.mMsgIndex)
                {
                    continue;
                }
                string richText = info.GetRichText();
                slot.SetText(richText, info.MsgIndex, MsgType.MT_SCRSYS);
            }
        }
    }

    /*
     * T3D系统信息， 由系统自定义结构信息转换成消息， 系统自动走此接口调用
     * 优先级低，和剩余血量一样
    */
    public void SetMsgText(ClientEvent cEvent)
    {
        // The queue is rebuilt here if OnRemove set it to null, so a late event still has a list
        // to fill.
        if (mInfoList == null)
        {
            mInfoList = new MsgInfoList();
        }
        // The manager moves its pending system messages into this queue, which is passed by
        // reference so the manager can work on it directly. A false result means nothing was added
        // and no redraw is needed.
        if (Singleton<MsgPanelManager>.GetInstance().AddMsgToList(ref mInfoList) == false)
        {
            return;
        }
        FlushMsgText();
    }

    public void SetPLYMsgText(ClientEvent cEvent)
    {
        if (mPLYInfoList == null)
        {
            mPLYInfoList = new MsgInfoList();
        }
        if (Singleton<MsgPanelManager>.GetInstance().AddPLYMsgToList(ref mPLYInfoList) == false)
        {
            return;
        }
        FlushPLYMsgText();
    }

    /// <summary>
    /// Same row mapping as FlushMsgText, applied to the player queue and view with the MT_PLYMSG
    /// type.
    /// </summary>
    private void FlushPLYMsgText()
    {
        if (null == mPLYMsgList || null == mPLYInfoList)
        {
            return;
        }
        int removeIndex = 0;
        int count = mPLYInfoList.Count();
        UIMsgItemEx slot = null;
        int slotcount = xyjClient.Setting.PickupItemShowItemNum;
        if (slotcount > count)
        {
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPLYMsgList.GetElmBySlot(i) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mPLYMsgList.AddElmToList<UIMsgItemEx>();
                }

                if (i < slotcount - count)
                {
                    slot.SetText(string.Empty, 0, MsgType.MT_PLYMSG);
                }
                else
                {
                    MsgInfo info = mPLYInfoList.GetMsgInfo(removeIndex);
                    if (null == info || null == slot || info.MsgIndex == slot.mMsgIndex)
                    {
                        removeIndex++;
                        continue;
                    }
                    string richText = info.GetRichText();
                    slot.SetText(richText, info.MsgIndex, MsgType.MT_PLYMSG);
                    removeIndex++;
                }
            }
        }
        else
        {
            //移除
            removeIndex = 0;
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPLYMsgList.GetElmBySlot(removeIndex) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mPLYMsgList.AddElmToList<UIMsgItemEx>();
                }
                if (null == slot)
                {
                    break;
                }
                MsgInfo info = mPLYInfoList.GetMsgInfoByMsgIndex(slot.mMsgIndex);
                if (info != null)
                {
                    removeIndex++;
                }
                else
                {
                    mPLYMsgList.RemoveElmBySlot(removeIndex);
                    mPLYMsgList.AddElmToList<UIMsgItemEx>();
                }
            }
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPLYMsgList.GetElmBySlot(i) as UIMsgItemEx;
                if (slot == null)
                {
                    slot = mPLYMsgList.AddElmToList<UIMsgItemEx>();
                }
                MsgInfo info = mPLYInfoList.GetMsgInfo(i);
                if (null == info || null == slot || info.MsgIndex == slot.mMsgIndex)
                {
                    continue;
                }
                string richText = info.GetRichText();
                slot.SetText(richText, info.MsgIndex, MsgType.MT_PLYMSG);
            }
        }
    }

    public void SetPickupItemText(ClientEvent cEvent)
    {
        if (mPickupItemInfoList == null)
        {
            mPickupItemInfoList = new MsgInfoList();
        }
        if (Singleton<MsgPanelManager>.GetInstance().AddPickupItemToList(ref mPickupItemInfoList) == false)
        {
            return;
        }
        FlushPickupItemText();
    }

    /// <summary>
    /// With the new prompt setting on, pickup entries go to CustomMsgManager and the list view is
    /// not touched. That is why the setting is checked before the view's null check. Otherwise the
    /// rows are mapped as in FlushMsgText, but with UIMsgItem rows.
    /// </summary>
    private void FlushPickupItemText()
    {
        if (mPickupItemInfoList == null)
        {
            return;
        }
        if (xyjClient.Setting.UseNewPickUpItemPrompt)
        {
            UseNewPickUpItemPrompt();
            return;
        }
            
        if (null == mPickupItemMsgList)
        {
            return;
        }
        int removeIndex = 0;
        int count = mPickupItemInfoList.Count();
        UIMsgItem slot = null;
        int slotcount = xyjClient.Setting.PickupItemShowItemNum;
        if (slotcount > count)
        {
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPickupItemMsgList.GetElmBySlot(i) as UIMsgItem;
                if (slot == null)
                {
                    slot = mPickupItemMsgList.AddElmToList<UIMsgItem>();
                }

                if (i < slotcount - count)
                {
                    slot.SetText(string.Empty, 0, MsgType.MT_PickupItem);
                }
                else
                {
                    MsgInfo info = mPickupItemInfoList.GetMsgInfo(removeIndex);
                    if (null == info || null == slot || info.MsgIndex == slot.mMsgIndex)
                    {
                        removeIndex++;
                        continue;
                    }
                    string richText = info.GetRichText();
                    slot.SetText(richText, info.MsgIndex, MsgType.MT_PickupItem);
                    removeIndex++;
                }
            }
        }
        else
        {
            //移除
            removeIndex = 0;
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPickupItemMsgList.GetElmBySlot(removeIndex) as UIMsgItem;
                if (slot == null)
                {
                    slot = mPickupItemMsgList.AddElmToList<UIMsgItem>();
                }
                if (null == slot)
                {
                    break;
                }
                MsgInfo info = mPickupItemInfoList.GetMsgInfoByMsgIndex(slot.mMsgIndex);
                if (info != null)
                {
                    removeIndex++;
                }
                else
                {
                    mPickupItemMsgList.RemoveElmBySlot(removeIndex);
                    mPickupItemMsgList.AddElmToList<UIMsgItem>();
                }
            }
            for (int i = 0; i < slotcount; ++i)
            {
                slot = mPickupItemMsgList.GetElmBySlot(i) as UIMsgItem;
                if (slot == null)
                {
                    slot = mPickupItemMsgList.AddElmToList<UIMsgItem>();
                }
                MsgInfo info = mPickupItemInfoList.GetMsgInfo(i);
                if (null == info || null == slot || info.MsgIndex == slot.mMsgIndex)
                {
                    continue;
                }
                string richText = info.GetRichText();
                slot.SetText(richText, info.MsgIndex, MsgType.MT_PickupItem);
            }
        }
    }

    /// <summary>
    /// Each entry in the list is forwarded once. An entry that is still alive at the next flush is
    /// not sent again.
    /// </summary>
    private void UseNewPickUpItemPrompt()
    {
        if (mPickupItemInfoList == null)
        {
            return;
        }
        
        int count = mPickupItemInfoList.Count();
        // Sequence numbers present in this pass. Once they replace the prompted set, an entry that
        // expired is forgotten. A duplicate pickup re-added with a fresh sequence number is
        // forwarded again.
        HashSet<int> aliveIndexes = new HashSet<int>();
        for (int i = 0; i < count; ++i)
        {
            MsgInfo info = mPickupItemInfoList.GetMsgInfo(i);
            if (null == info)
            {
                continue;
            }
            aliveIndexes.Add(info.MsgIndex);
            // Skips entries forwarded in an earlier flush that are still alive, so each frame's
            // redraw does not repeat the prompt.
            if (mPromptedPickupMsgIndexes.Contains(info.MsgIndex))
            {
                continue;
            }

            Singleton<CustomMsgManager>.GetInstance().AddMessage(info.GetRichText(), string.Empty, true, true, null);
        }
        mPromptedPickupMsgIndexes = aliveIndexes;
    }

    /// <summary>
    /// Asks the custom list to refresh from its own data. The event argument is ignored, which lets
    /// OnShow pass null.
    /// </summary>
    private void FlushNewCustomMsg(ClientEvent eve)
    {
        if (null == mCustomMsgList)
        {
            return;
        }
        
        mCustomMsgList.FlushMsgInfo();
    }
    
    //设计这个结构的时候， 需要通过时间参数改变 提示信息的样式， 随着时间的流逝改变信息样式
    public class MsgInfo
    {
        /// <summary>
        /// The sequence number from MsgPanelManager.MsgIndex. It is both the row-matching key and
        /// the order in which messages were added or refreshed.
        /// </summary>
        public int MsgIndex { get { return mMsgIndex; } }

        /// <summary>
        /// Stores a message id that is resolved to text later. The type only decides which duration
        /// sets the end time. For any other type, the sequence number and end time stay 0, so
        /// IsTimeOut is true at once.
        /// </summary>
        public MsgInfo(uint uMsgId, MsgType type = MsgType.MT_SCRSYS)
        {
            mMsgId = uMsgId;
            mMsgType = Common.TMsgType.MsgID;

            if (MsgType.MT_SCRSYS == type)
            {
                FlushTime(MsgPanelManager.MsgIndex ++);
            }
            else if ( MsgType.MT_PLYMSG == type )
            {
                FlushPLYTime(MsgPanelManager.MsgIndex ++);
            }
            else if ( MsgType.MT_PickupItem == type )
            {
                FlushPickupItemTime(MsgPanelManager.MsgIndex ++);
            }
        }
        /// <summary>
        /// Same as the id constructor, but stores literal text, which GetRichText returns
        /// unchanged.
        /// </summary>
        public MsgInfo(string strMsg, MsgType type = MsgType.MT_SCRSYS)
        {
            mMessage = strMsg;
            mMsgType = Common.TMsgType.MsgString;
            if (MsgType.MT_SCRSYS == type)
            {
                FlushTime(MsgPanelManager.MsgIndex ++);
            }
            else if (MsgType.MT_PLYMSG == type)
            {
                FlushPLYTime(MsgPanelManager.MsgIndex ++);
            }
            else if ( MsgType.MT_PickupItem == type )
            {
                FlushPickupItemTime(MsgPanelManager.MsgIndex++);
            }
        }

        public float GetEndTime()
        {
            return mEndTime;
        }
        /// <summary>
        /// Works back from the end time to when the message was last shown or refreshed. With a
        /// duration of 3 and an end time of 10.0, this returns 7.0. The PLY and pickup versions
        /// subtract their own durations.
        /// </summary>
        public float GetStartTime()
        {
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            return mEndTime - xyjClient.Setting.mDurationTime;
        }
        public float GetPLYStartTime()
        {
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            return mEndTime - xyjClient.Setting.mPLYDurationTime;
        }
        public float GetPickupItemStartTime()
        {
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            return mEndTime - xyjClient.Setting.mPickupItemDurationTime;
        }
        public Common.TMsgType GetMsgType()
        {
            return mMsgType;
        }
        public uint GetMsgId()
        {
            return mMsgId;
        }
        public string GetMsg()
        {
            return mMessage;
        }
        /// <summary>
        /// Sets the sequence number even when Setting is null. In that case the end time is left as
        /// it was and 0 is returned.
        /// </summary>
        public float FlushTime(int msgIndex)
        {
            mMsgIndex = msgIndex;
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            mEndTime = Time.time + xyjClient.Setting.mDurationTime;
            return mEndTime;
        }
        public float FlushPLYTime(int msgIndex)
        {
            mMsgIndex = msgIndex;
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            mEndTime = Time.time + xyjClient.Setting.mPLYDurationTime;
            return mEndTime;
        }
        public float FlushPickupItemTime(int msgIndex)
        {
            mMsgIndex = msgIndex;
            if (xyjClient.Setting == null)
            {
                return 0;
            }
            mEndTime = Time.time + xyjClient.Setting.mPickupItemDurationTime;
            return mEndTime;
        }
        /// <summary>
        /// Inclusive check: a message whose end time equals Time.time counts as expired.
        /// </summary>
        public bool IsTimeOut()
        {
            if (Time.time >= mEndTime)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Id messages are looked up in StringManagerClient each call, so text can change if the
        /// string table does. A failed lookup yields an empty string, which makes the row clear
        /// itself.
        /// </summary>
        public string GetRichText()
        {
            if (mMsgType == Common.TMsgType.MsgString)
            {
                return mMessage;
            }
            else if (mMsgType == Common.TMsgType.MsgID)
            {
                String strMsg = string.Empty;
                bool bRet = StringManagerClient.instance().getDynString(mMsgId, ref strMsg);
                if (bRet == false)
                {
                    strMsg = string.Empty;
                }
                return strMsg;
            }
            return string.Empty;
        }

        private int mMsgIndex;
        private float mEndTime;
        private String mMessage;
        private uint mMsgId;
        private Common.TMsgType mMsgType;
    }
    //用于逻辑上控制提示信息的添加， 删除，和显示
    public class MsgInfoList
    {
        /// <summary>
        /// The cap is read from the same row-count setting that the flush methods use, replacing
        /// the default of 2.
        /// </summary>
        public MsgInfoList()
        {
            int slotcount = xyjClient.Setting.PickupItemShowItemNum;
            mMaxMsg = slotcount;
        }

        /// <summary>
        /// Joins the non-empty texts with newlines. Null entries and entries with empty text add
        /// nothing, so no blank lines appear.
        /// </summary>
        public string GetRichText()
        {
            if (mMsgList == null)
                return string.Empty;
            string result = string.Empty;
            for (int i = 0; i < mMsgList.Count; ++i)
            {
                MsgInfo info = mMsgList[i];
                if (info == null)
                    continue;
                string textStr = info.GetRichText();
                if (string.IsNullOrEmpty(textStr))
                    continue;
                if (result == string.Empty)
                {
                    result = textStr;
                }
                else
                {
                    result = string.Format("{0}\n{1}", result, textStr);
                }
            }
            return result;
        }
        public string GetRichText(int index)
        {
            if (mMsgList == null)
                return string.Empty;
            if (index < 0 || index >= mMsgList.Count)
                return string.Empty;
            MsgInfo info = mMsgList[index];
            if (info == null)
                return string.Empty;
            return info.GetRichText();
        }
        /// <summary>
        /// Returns null for an index outside the list, which the flush loops treat as "leave this
        /// row as is".
        /// </summary>
        public MsgInfo GetMsgInfo(int index)
        {
            if (mMsgList == null)
                return null;
            if (index < 0 || index >= mMsgList.Count)
                return null;
            MsgInfo info = mMsgList[index];
            return info;
        }
        /// <summary>
        /// Linear search by sequence number. The flush methods use it to tell whether a row's
        /// message is still queued.
        /// </summary>
        public MsgInfo GetMsgInfoByMsgIndex(int msgIndex)
        {
            if (mMsgList == null)
            {
                return null;
            }
            for (int i = 0; i < mMsgList.Count; ++i )
            {
                MsgInfo info = mMsgList[i];
                if (info == null)
                {
                    continue;
                }
                if (info.MsgIndex == msgIndex)
                {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Removes every expired entry in one pass. After RemoveAt, the index is not advanced
        /// because the next entry has moved into the same slot.
        /// </summary>
        public bool Update()
        {
            bool bRet = false;
            int index = 0;
            while (index < mMsgList.Count)
            {
                MsgInfo info = mMsgList[index];
                if (info == null)
                {
                    ++index;
                    continue;
                }
                bool bTimeOut = info.IsTimeOut();
                if (bTimeOut)
                {
                    mMsgList.RemoveAt(index);
                    bRet = true;
                    continue;
                }
                ++index;
            }
            return bRet;
        }
        /// <summary>
        /// Removes and returns the newest entry, or null when the list is empty or not yet created.
        /// </summary>
        public MsgInfo PopEnd()
        {
            int count = Count();
            if (count <= 0)
            {
                return null;
            }
            MsgInfo item = mMsgList[count - 1];
            mMsgList.RemoveAt(count - 1);
            return item;
        }
        public int Count()
        {
            if (mMsgList == null)
            {
                return 0;
            }
            return mMsgList.Count;
        }
        public bool IsEmpty()
        {
            if (mMsgList == null || mMsgList.Count == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// If the same id was added or refreshed less than 0.5 seconds ago, it is dropped.
        /// Otherwise the older copy is refreshed. Example: duration 3, end time 10.0, so start 7.0.
        /// Another add at 7.3 is ignored (0.3 &lt; 0.5). One at 7.6 gets a new sequence number and
        /// end time 10.6.
        /// </summary>
        public void AddMsgInfo(uint uMsgId)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }

            //如果可以合并 且 队列中已经有相同的消息
            MsgInfo dup = null;
            int index = -1;
            // IndexOf searches from the end, so the check uses the most recently added copy of the
            // id.
            if ( IndexOf(uMsgId, out index, out dup) && dup != null )
            {
                //如果间隔时间还在范围内， 那么不显示这条消息
                if (Time.time - dup.GetStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                /*原来有相同信息， 重新校准此信息的 时间
                 * 重排以下， 由于原来时间计算的方法是STime + 一个定制时间， 但是系统时间是一直向前的， 这样
                 * 不会有相同的时间出现 新的信息就会 排在前面， 不重排的话， 相同的信息会显示在队头
                */
                dup.FlushTime(MsgPanelManager.MsgIndex++);
                // Moves the refreshed entry to the end, so it sits at the newest position and
                // FixLength trims it last. It also keeps the list ordered by end time for the
                // rows.
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            // Only a message that is really new can grow the list, so FixLength is needed only on
            // this path.
            MsgInfo info = new MsgInfo(uMsgId, MsgType.MT_SCRSYS);
            mMsgList.Add(info);
            //经过上面的处理 一定会有元素加到队尾
            //通通调整mMsgList的长度
            FixLength();
        }
        /// <summary>
        /// String form of AddMsgInfo, matching on the literal text instead of the id.
        /// </summary>
        public void AddMsgInfo(string strMsg)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }
            MsgInfo dup = null;
            int index = -1;
            if (IndexOf(strMsg, out index, out dup) && dup != null)
            {
                //如果间隔时间还在范围内， 那么不显示这条消息
                if (Time.time - dup.GetStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                dup.FlushTime(MsgPanelManager.MsgIndex++);
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            MsgInfo info = new MsgInfo(strMsg, MsgType.MT_SCRSYS);
            mMsgList.Add(info);
            FixLength();
        }

        /// <summary>
        /// Player-tip version: the 0.5-second check and the refresh both use the player duration,
        /// so the start time is computed with the same duration that set the end time.
        /// </summary>
        public void AddPLYMsgInfo(uint uMsgId)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }
            MsgInfo dup = null;
            int index = -1;
            if (IndexOf(uMsgId, out index, out dup) && dup != null)
            {
                if (Time.time - dup.GetPLYStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                dup.FlushPLYTime(MsgPanelManager.MsgIndex++);
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            MsgInfo info = new MsgInfo(uMsgId, MsgType.MT_PLYMSG);

            mMsgList.Add(info);
            FixLength();
        }
        public void AddPLYMsgInfo(string strMsg)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }
            MsgInfo dup = null;
            int index = -1;
            if (IndexOf(strMsg, out index, out dup) && dup != null)
            {
                if (Time.time - dup.GetPLYStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                dup.FlushPLYTime(MsgPanelManager.MsgIndex++);
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            MsgInfo info = new MsgInfo(strMsg, MsgType.MT_PLYMSG);
            mMsgList.Add(info);
            FixLength();
        }

        //添加拾取物品ID的信息
        public void AddPickupItemMsgInfo(uint uMsgId)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }
            MsgInfo dup = null;
            int index = -1;
            if (IndexOf(uMsgId, out index, out dup) && dup != null)
            {
                // Pickup version: uses the pickup duration for both the start-time check and the
                // refresh.
                if (Time.time - dup.GetPickupItemStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                dup.FlushPickupItemTime(MsgPanelManager.MsgIndex++);
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            MsgInfo info = new MsgInfo(uMsgId, MsgType.MT_PickupItem);

            mMsgList.Add(info);
            FixLength();
        }
        //添加拾取物品字符串的信息
        public void AddPickupItemMsgInfo(string strMsg)
        {
            if (mMsgList == null)
            {
                mMsgList = new List<MsgInfo>();
            }
            MsgInfo dup = null;
            int index = -1;
            if (IndexOf(strMsg, out index, out dup) && dup != null)
            {
                if (Time.time - dup.GetPickupItemStartTime() < mSameMsgInternal)
                {
                    return;
                }
            }
            if (dup != null)
            {
                dup.FlushPickupItemTime(MsgPanelManager.MsgIndex++);
                mMsgList.Remove(dup);
                mMsgList.Add(dup);
                return;
            }
            MsgInfo info = new MsgInfo(strMsg, MsgType.MT_PickupItem);
            mMsgList.Add(info);
            FixLength();
        }

        /// <summary>
        /// Compares against the stored text. Entries built from an id have no stored text, so they
        /// match only a null string.
        /// </summary>
        private bool IndexOf(string strMsg, out int rOutIndex, out MsgInfo rOutInfo)
        {
            rOutIndex = -1;
            rOutInfo = null;
            if (mMsgList == null)
            {
                return false;
            }
            // Scans from the newest entry backward, so the most recent copy wins when there are
            // duplicates.
            for (int i = mMsgList.Count - 1; i >= 0; --i)
            {
                MsgInfo info = mMsgList[i];
                if (info == null)
                {
                    continue;
                }
                if (info.GetMsg() == strMsg)
                {
                    rOutIndex = i;
                    rOutInfo = info;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Id search, also newest first. Callers decide what to do based on whether rOutInfo came
        /// back non-null.
        /// </summary>
        private bool IndexOf(uint uMsgId, out int rOutIndex, out MsgInfo rOutInfo)
        {
            rOutIndex = -1;
            rOutInfo = null;
            if (mMsgList == null)
            {
                return false;
            }
            for (int i = mMsgList.Count - 1; i >= 0; --i)
            {
                MsgInfo info = mMsgList[i];
                if (info == null)
                {
                    continue;
                }
                if (info.GetMsgId() == uMsgId)
                {
                    rOutIndex = i;
                    rOutInfo = info;
                    return true;
                }
            }
            return true;
        }

        //保证队列的长度不超过最大长度， 超过的话移掉多的队头
        private void FixLength()
        {
            // Trims the oldest entries from the front. With a cap of 3 and 4 entries, one entry at
            // index 0 is removed.
            int count = mMsgList.Count;
            if (count > mMaxMsg)
            {
                int rmCount = count - mMaxMsg;
                mMsgList.RemoveRange(0, rmCount);
            }
            return;
        }

        private const bool mMergeSame = true;
        /// <summary>
        /// Minimum gap in seconds between two adds of the same message. Within it, the second add
        /// is ignored.
        /// </summary>
        private const float mSameMsgInternal = 0.5f;
        private List<MsgInfo> mMsgList;
        /// <summary>
        /// Default cap, replaced in the constructor by the row-count setting.
        /// </summary>
        private int mMaxMsg = 2;
    }
}

/// <summary>
/// Row item for the older pickup list view. It shows the text in an ExUIRichLabel over a sprite
/// background.
/// </summary>
internal class UIMsgItem: EXUIListItemTest
{
    public UIMsgItem()
    {
        
    }
    
    /// <summary>
    /// Finds the label and background before base.Init, and clears the label so a reused row does
    /// not show old text.
    /// </summary>
    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        mLabelMsgText = ObjectCommon.GetChildRichLabel(obj, "rl1");
        if (null != mLabelMsgText)
        {
            mLabelMsgText.text = string.Empty;
        }
        mUISprite = ObjectCommon.GetChildComponent<UISprite>(obj, "ss1");
        
        base.Init(obj);
    }
    public override void Release()
    {
        base.Release();
    }
    
    /// <summary>
    /// Resets the stored sequence number to 0 and hides the background, marking the row as empty
    /// for the flush logic.
    /// </summary>
    private void Clear()
    {
        mMsgIndex = 0;
        if (null != mLabelMsgText)
        {
            mLabelMsgText.text = string.Empty;
        }
        if (null != mUISprite)
        {
            mUISprite.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Empty text clears the row. Otherwise the row stores the sequence number, shows the text and
    /// background, and for every type except pickup widens the background to the text width plus
    /// the MsgPanelWight margin.
    /// </summary>
    public void SetText(string msgText, int index, MsgType type)
    {
        if (string.IsNullOrEmpty(msgText))
        {
            Clear();
            return;
        }
        // If the label, background or Setting is missing, the row keeps its previous text and
        // sequence number.
        if (mLabelMsgText == null || mUISprite == null || xyjClient.Setting == null)
        {
            return;
        }
        mMsgIndex = index;

        mLabelMsgText.text = msgText;

        mUISprite.gameObject.SetActive(true);

        if (type != MsgType.MT_PickupItem)
        {
            mUISprite.width = mLabelMsgText.GetShowWidth() + xyjClient.Setting.MsgPanelWight;
        }
    }


    /// <summary>
    /// Public so the panel can compare it with queue entries. It is 0 while the row is empty.
    /// </summary>
    public int mMsgIndex;
    private ExUIRichLabel mLabelMsgText;
    private UISprite mUISprite;
}

/// <summary>
/// Row item for the system and player list views. It behaves like UIMsgItem but uses a
/// NewUIRichLabel.
/// </summary>
internal class UIMsgItemEx: EXUIListItemTest
{
    public UIMsgItemEx()
    {
        
    }

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        mLabelMsgText = ObjectCommon.GetChildNewUIRichLabel(obj, "rl1");
        if (null != mLabelMsgText)
        {
            mLabelMsgText.text = string.Empty;
        }
        mUISprite = ObjectCommon.GetChildComponent<UISprite>(obj, "ss1");

        base.Init(obj);
    }

    public override void Release()
    {
        base.Release();
    }

    private void Clear()
    {
        mMsgIndex = 0;
        if (null != mLabelMsgText)
        {
            mLabelMsgText.text = string.Empty;
        }
        if (null != mUISprite)
        {
            mUISprite.gameObject.SetActive(false);
        }
    }

    public void SetText(string msgText, int index, MsgType type)
    {
        if (string.IsNullOrEmpty(msgText))
        {
            Clear();
            return;
        }
        if (mLabelMsgText == null || mUISprite == null || xyjClient.Setting == null)
        {
            return;
        }
        mMsgIndex = index;

        mLabelMsgText.text = msgText;

        mUISprite.gameObject.SetActive(true);

        if (type != MsgType.MT_PickupItem)
        {
            // showWidth is cast to int before the margin is added, so any fraction of the text
            // width is dropped.
            mUISprite.width = (int)mLabelMsgText.showWidth + xyjClient.Setting.MsgPanelWight;
        }
    }


    public int mMsgIndex;
    private NewUIRichLabel mLabelMsgText;
    private UISprite mUISprite;
}
