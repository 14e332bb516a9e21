/*
 * Shows queued horn messages in a fixed set of item slots that rise through the window in steps.
 * Awake wraps each "itemN" child in a HornItem and registers every slot index as free with
 * HornInfomationManager. StartNewNotice runs on show and on GEHornInfoChange; it recalculates
 * m_HornSpeed, takes the oldest free slot and fills it with the next queued message. Each frame
 * StayDuraringTime advances item timers. When one expires, MoveHornItem shifts all items up until
 * one passes HornResetPostion. That item returns to the bottom and frees its slot, the others snap
 * to fixed rows, the next message starts, and the panel closes once every slot is empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using FenteDex;


public class HornInformationPanel : GameUIPanelBase
{
    /// <summary>
    /// 存储每条Item的位置
    /// </summary>
    private class HornItem
    {
        private GameObject m_Go;    
        private UIDynamicEffect m_Effect;                                           	//当前使用的Horn需要提前消耗一个特效    
        private UISprite m_HornSp;	                                                    //根据消耗使用的是不是喇叭状态变化

        private NewUIRichLabel m_HornContentLabel;                                      //Horn消息的字符内容    

        private GameObject m_VoiceGo;                                                   //设置一个Voice子对象
        private UISprite m_VoiceImgSp;                                                  //Voice背景
        private UILabel m_VoiceTimeLabel;                                               //Voice时间
        private NewUIRichLabel m_VoiceTextLabel;                                        //转化字符串
        private NewUIRichLabel m_VoicePlayerInfoLabel;                                  //播放者信息

        private Vector3 m_Position;														//当前位置
        /// <summary>
        /// Seconds an item stays before triggering a move, scaled by m_HornSpeed in
        /// UpdateArriveTime.
        /// </summary>
        private float m_MaxTime;														//最大停留时间
        private float m_PassTime;														//路过的时间
        private bool m_IsMine;															//是否是自己
        private int m_Index;															//索引
        /// <summary>
        /// Set when content is placed above the bottom row or when MoveUp reaches the top row;
        /// cleared when the timer fires.
        /// </summary>
        private bool m_IsStartTime;                                                     //是否开始记录时间

        /// <summary>
        /// Starts true, so an unfilled item counts as empty for IsCloseUI and GetEnoughHornItem.
        /// </summary>
        private bool m_ContentIsNull = true;                                            //喇叭内容是否为空
        public HornItem()
        {

        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        public void InitUI(GameObject go, int index)
        {
            if (go == null)
                return;
            m_Go   = go;
            m_Index = index;
            m_Effect = ObjectCommon.GetChildComponent<UIDynamicEffect>(go, "ss1/effect");
            m_HornSp   = ObjectCommon.GetChildComponent<UISprite>(go, "ss_head");
            m_HornContentLabel = ObjectCommon.GetChildNewUIRichLabel(go, "rl_info");
            if (m_HornContentLabel != null)
                 m_HornContentLabel.text = string.Empty;
          

            // The voice child starts hidden, and its parts are looked up only if it exists, so
            // later code null-checks each one.
            m_VoiceGo = ObjectCommon.GetChild(go, "voice", false);
            NGUITools.SetActiveSelf(m_VoiceGo, false);

            if (m_VoiceGo != null)
            {
                m_VoiceImgSp         = ObjectCommon.GetChildUISprite(m_VoiceGo, "bg");
                m_VoiceTimeLabel     = ObjectCommon.GetChildUILabel(m_VoiceGo, "time");
                m_VoiceTextLabel     = ObjectCommon.GetChildNewUIRichLabel(m_VoiceGo, "information");
                m_VoicePlayerInfoLabel = ObjectCommon.GetChildNewUIRichLabel(m_VoiceGo, "player_info");
            }

            // Read once when the item is built, so a later change to the setting affects only
            // items created afterwards.
            m_MaxTime = xyjClient.Setting.HornDuraringTime;                       //设置
		    
	    }

        /// <summary>
        /// 将UI组件设置为空，方便垃圾回收
        /// </summary>
        public void RemoveUI()
        {
            m_Go        = null;
            m_Effect     = null;
            m_HornSp     = null;
            m_HornContentLabel = null;

            m_VoiceGo = null;
            m_VoiceImgSp = null;
            m_VoiceTimeLabel = null;
            m_VoiceTextLabel = null;
            m_VoicePlayerInfoLabel = null;
        }

        /// <summary>
        /// 记录预留时间
        /// </summary>
        public bool UpdateArriveTime()
        {
            // Counts only while timing and returns true once, on the frame the limit is reached,
            // resetting so the next move needs a new start. With m_MaxTime 10 and m_HornSpeed 0.5,
            // it fires after 5 seconds; if m_HornSpeed is still 0, the limit is 0 and it fires on
            // its first timed frame.
            if (!m_IsStartTime)
                return false;
            m_PassTime += Time.deltaTime;

	        //大于存活的时间返回
	       if (m_PassTime >= m_MaxTime* FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornSpeed)
            {
                m_IsStartTime = false;
	        	m_PassTime = 0;
	        	return true;
	        }
	        return false;
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        public void SetContent(string text, bool isSpanHorn, bool isMine = false)
        {
            // m_IsMine is recorded even for empty text, so ClearUI resets it to false.
            m_IsMine = isMine;
            //判断是否立即隐藏喇叭
           bool isNull = string.IsNullOrEmpty(text);
           // Empty text hides the whole item and marks it empty for IsCloseUI, returning before
           // any label, icon or timer is touched.
           SetGameObjActive(!isNull);
            m_ContentIsNull = isNull;
            if (isNull)//当取不到值了就默认隐藏喇叭消息
               return;


            //设置内容
            if (!string.IsNullOrEmpty(text) && text.Contains("Voice$$"))
            {
                // Splits the string the manager built with "$$$"; with fewer than two parts, no
                // voice or text label is updated.
                string[] spTexts = text.Split(new string[] { "$$$" }, StringSplitOptions.RemoveEmptyEntries);
                if (spTexts != null && spTexts.Length > 1)
                {
                    Debug.Log("spTexts[1]:" + spTexts[1]);
                    Debug.Log("spTexts[0]:" + spTexts[0]);
                    SetVoice(spTexts[0],spTexts[1]);
                }
            }
            else if (m_HornContentLabel != null)  
            {
                // Plain text hides the voice child, so a slot reused after a voice message shows
                // only the rich label.
                NGUITools.SetActiveSelf(m_VoiceGo, false);
                NGUITools.SetActiveSelf(m_HornContentLabel.gameObject, true);
                m_HornContentLabel.text = text;   
            }


            //Horn的图标设置
            if (m_HornSp != null)
                m_HornSp.spriteName = isSpanHorn ? "horn_span" : "horn";

            //是否需要特效底图
            if (m_Effect != null)
            {
                // Cross-server horns play the effect with -1 passed to OnPlay; other horns close
                // it, so a reused slot does not keep it running.
                if(isSpanHorn)
                    m_Effect.OnPlay(-1); 
                else 
                    m_Effect.OnClose();
            }
            if (m_Go == null)
                return;
            // The cached position is refreshed from the object. A message placed above the bottom
            // row starts its timer at once, while one at the bottom waits until MoveUp lifts it to
            // the top row.
            m_Position = m_Go.transform.localPosition;
            if (m_Position.y > xyjClient.Setting.HornBoottomPosY)
                m_IsStartTime = true;
	    }

        /// <summary>
        /// 设置语音内容
        /// </summary>
        /// <param name="content"></param>
        /// <param name="playerInfo"></param>
        private void SetVoice(string content, string playerInfo)
        {
            if (m_HornContentLabel != null)
               NGUITools.SetActiveSelf(m_HornContentLabel.gameObject, false);
            NGUITools.SetActiveSelf(m_VoiceGo, true);
            if (m_VoiceTextLabel != null)
                m_VoiceTextLabel.gameObject.SetActive(xyjClient.mADIDConfg.VoiceChat);
            // content is read as ':'-separated fields with at least four parts: index 1 is the
            // duration in seconds, index 2 the text shown, and index 3 is stored as the background
            // object's name. With fewer parts, or a failed parse, the whole string is shown and
            // the duration is 0.
            int key = 0;
            var contents = content.Split(':');
            if (contents.Length >= 4)
            {
                int.TryParse(contents[1], out key);
                content = contents[2];
                if (m_VoiceImgSp != null)
                    m_VoiceImgSp.name = contents[3];
            }
            // Width grows by 3 per second: a 5-second clip gives 57 by 42, and 0 seconds gives 42
            // by 42.
            if (m_VoiceImgSp != null)
               m_VoiceImgSp.SetDimensions(42 + 3 * key, 42);                                 //长度改变
            if (m_VoiceTimeLabel != null)
               m_VoiceTimeLabel.text = key + "s";                                            //语音时长改变
            if (m_VoiceTextLabel != null)
               m_VoiceTextLabel.text = content;                                              //字符转化改变 
	
            // The click handler reads the file ID back from this object's name, which was set
            // above.
            if (m_VoiceImgSp != null)
                UIEventListener.Get(m_VoiceImgSp.gameObject).onClick = OnVoiceBgClick;       //播放的点击接口

            if (m_VoicePlayerInfoLabel != null)
                m_VoicePlayerInfoLabel.text = playerInfo;                                   //显示播放者信息
        }

        /// <summary>
        /// Voice背景点击接口
        /// </summary>
        /// <param name="go"></param>
        public void OnVoiceBgClick(GameObject go)     
        {
            // While any voice is playing, a click only stops playback, so a second click is needed
            // to play this one.
            if (VoiceManager.instance.mIsVoicePlaying)
                VoiceManager.instance.StopVoice();
            else
            {
                // go is the background object, whose name carries the file ID stored by SetVoice.
                string fileID = go.name;
                VoiceManager.instance.PlayVoice(fileID);
                FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().ClearAutoData();
            }
        }

        /// <summary>
        ///  判断这个单元列表是否安排有范围
        /// </summary>
        public bool IsContentNull()
        {
            return m_ContentIsNull;
        }
        /// <summary>
        /// 是否是自己
        /// </summary>
        public bool IsMine()
        {
            return m_IsMine;
        }

        /// <summary>
        /// 停留时间
        /// </summary>
        public float GetPassTime()
        {
            return m_PassTime;
        }

        /// <summary>
        /// 获得当前Horn条目的位置
        /// </summary>
        public float GetPositionY()
        {
            return m_Position.y;
        }

        /// <summary>
        /// 清空内容
        /// </summary>
        public void ClearUI()
        {
            // Empty content hides the item and resets its flags through SetContent's early return.
            SetContent(string.Empty, false);
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        public void SetGoPosition(float y)
        {
            if (m_Go == null)
                return;
            m_Position.y = y;
            m_Go.transform.localPosition = m_Position;
        }
        /// <summary>
        /// 设置下一个Horn的值
        /// </summary>
        public void SetNextUIValue()
        {
            // If the queue is empty, GetNextHornContent leaves str empty, so SetContent hides this
            // item.
            string str = string.Empty;
            bool ismine = false;
            bool issoal = false;
            FenteDex.Singleton<HornInfomationManager>.GetInstance().GetNextHornContent(ref str, ref issoal, ref ismine);

            SetContent(str, issoal, ismine);
        }

        /// <summary>
        /// 设置该条目是否在教工作中
        /// </summary>
        public void SetGameObjActive(bool active)
        {
            NGUITools.SetActiveSelf(m_Go, active);
        }

        /// <summary>
        /// Horn功能滚动
        /// </summary>
        public bool MoveUp(float moveDis)
        {
            if (m_Go == null)
                return false;
            bool isShowLastItem = false;
            // Reads the live position on each step; reaching the top row starts the timer, so this
            // item will later trigger the next move.
            m_Position = m_Go.transform.localPosition;

            //开始计时
            if(m_Position.y >= xyjClient.Setting.HornTopPosY)
                m_IsStartTime = true;

            //开始重置
            if (m_Position.y >= xyjClient.Setting.HornResetPostion)
            {
                // Past the reset height the item goes back to the bottom row, its slot is freed
                // for GetEmptyHornItem, and its content is cleared. The true return tells the
                // panel to rectify positions and start the next message.
                m_Position.y = xyjClient.Setting.HornBoottomPosY;
                FenteDex.Singleton<HornInfomationManager>.GetInstance().AddCacheIndexList(m_Index);
                isShowLastItem = true;
                ClearUI();
            }
            else
            {
                m_Position.y += moveDis;
            }
            m_Go.transform.localPosition = m_Position;
            return isShowLastItem;
        }
    }

    /// <summary>
    /// 列表存储
    /// </summary>
    private List<HornItem> m_HornItemArray      = new List<HornItem>();

    private string mText;
    private Vector3 tempVect;
    /// <summary>
    /// 播放衰减时间
    /// </summary>
    public int TextDisPlayTotalTimes            = 1;
    /// <summary>
    /// 喇叭播放消耗
    /// </summary>
    public float mDuration  = 15;
    /// <summary>
    /// 速度
    /// </summary>
    public float mSpeed = 50;
    /// <summary>
    /// Horn图标
    /// </summary>
    HeadIconBase mHeadIcon = new HeadIconBase();


    private void Awake()
    {
        // Slots are found as children item0, item1 and so on up to HornUINum under
        // Anchor/Window/horn; missing children are skipped.
        GameObject win = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/horn", false);
	    if (win == null)
            return;
	
	    int index = 0;

	    //获取内部总物体
	    GameObject item = null;
	    for(; index < xyjClient.Setting.HornUINum; ++index)
        {
	        item = ObjectCommon.GetChild(win, "item"+index, false);
            if (item == null)
                continue;
            HornItem comItem = new HornItem ();
            comItem.InitUI(item, index);
	        comItem.SetGameObjActive(false);

            m_HornItemArray.Add(comItem);
            // Every slot starts hidden and free, so the first notices fill slots in index order.
            FenteDex.Singleton<HornInfomationManager>.GetInstance().AddCacheIndexList(index);
	    }
        // Removed again in OnRemove.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEHornInfoChange, OnHornContentChanged);
    }

    void Update()
    {
        // Timers run before movement, so a timer that fires this frame starts the move in the same
        // Update.
        StayDuraringTime();
        MoveHornItem();
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    void CloseUI()
    {
        GameUIManager.instance.CloseWindowToRollback("horn_information_panel");
    }

    /// <summary>
    /// 判断是否
    /// </summary>
    private bool IsCloseUI()
    {
        // True when every non-null item is empty, or when the list has been dropped by OnRemove.
        if (m_HornItemArray == null)
            return true;

        for (int i = 0; i < m_HornItemArray.Count; ++i)
        {
            if (m_HornItemArray[i] == null)
                continue;
            if (!m_HornItemArray[i].IsContentNull())
                return false;
        }
	    return true;
    }
    
    /// <summary>
    /// 根据坐标排序
    /// </summary>
    private int SortItemByPosition(HornItem itemOne, HornItem itemTwo)
    {
        if (itemOne == null)
            return 1;
        if (itemTwo == null)
            return 1;
        int orderScoreOne = itemOne.IsContentNull() ? 0 : 100000;
        int orderScoreTwo = itemTwo.IsContentNull() ? 0 : 100000;
        orderScoreOne += (int)itemOne.GetPassTime();
        orderScoreTwo += (int)itemTwo.GetPassTime();
        orderScoreOne += (int)itemOne.GetPositionY();
        orderScoreTwo += (int)itemTwo.GetPositionY();
        return orderScoreOne > orderScoreTwo ? -1 : 1;
    }

    /// <summary>
    /// 计时，取得Horn物体已经停留的时间
    /// </summary>
    /// <returns></returns>
    private void StayDuraringTime()
    {
        if (m_HornItemArray == null)
	        return;
        // A single expiry is enough to start a move; the loop stops at the first item whose timer
        // fires, so later items are not ticked this frame.
        for (int i = 0; i < m_HornItemArray.Count; ++i)
        {
            if (m_HornItemArray[i] == null)
                continue;
            bool isMove = m_HornItemArray[i].UpdateArriveTime();
            if (isMove)
            {
                m_IsPerMove = true;
                break;
            }
        }
    }

    /// <summary>
    /// Distance moved this frame while a move is in progress.
    /// </summary>
    private float m_PerMoveDis;
    /// <summary>
    /// Set by an expiring timer and cleared when an item wraps, so movement runs from one expiry
    /// until some item returns to the bottom.
    /// </summary>
    private bool m_IsPerMove = false;
    /// <summary>
    /// 喇叭进行移动
    /// </summary>
    private void MoveHornItem()
    {
        if (!m_IsPerMove)
            return;

        //当喇叭的速度为空了
        if (FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornSpeed == 0)
            FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornSpeed = 1;

        // A higher m_HornSpeed slows movement, in line with the longer stay in UpdateArriveTime.
        // For example, HornPerSecondDis 100 and speed 2 at 0.02 seconds per frame moves 1 unit. A
        // speed of 0 is first replaced by 1 so the division is defined.
        m_PerMoveDis = Time.deltaTime * xyjClient.Setting.HornPerSecondDis / FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornSpeed;

        // The next message starts before the close check, so IsCloseUI sees the newly filled slot
        // and the panel stays open while messages remain.
        bool isShowNextNotice =  MoveItemsPosition(m_PerMoveDis);

        //开始显示新的内容
        if (isShowNextNotice)
            StartNewNotice();
        if (isShowNextNotice)
        {
		    m_PerMoveDis    = 0;
		    m_IsPerMove     = false;

            if (IsCloseUI())
                 CloseUI();
        }
    }

    private bool MoveItemsPosition(float moveDis)
    {
        if (m_HornItemArray == null)
            return false;
        for (int i = 0; i < m_HornItemArray.Count; ++i)
        {
            if (m_HornItemArray[i] == null)
                continue;
            // Stops at the first item that wraps, so items after it in the list are not moved this
            // frame; RectifyItemPos then snaps all items onto fixed rows.
            bool isReArray = m_HornItemArray[i].MoveUp(moveDis);
            if (isReArray)
            {
                RectifyItemPos();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 重设每个Horn内容的位置
    /// </summary>
    private void RectifyItemPos()
    {
        if (m_HornItemArray == null)
            return;

        //重设位置
        for (int i = 0; i < m_HornItemArray.Count; ++i)
        {
            if (m_HornItemArray[i] == null)
                continue;
            // Items between the bottom and top rows snap to the middle row. The second test reads
            // the updated position, so an item just moved to the middle is not moved again, while
            // items between the middle row and reset height snap to the top row.
            if (m_HornItemArray[i].GetPositionY() > xyjClient.Setting.HornBoottomPosY
                && m_HornItemArray[i].GetPositionY() < xyjClient.Setting.HornTopPosY)
            {
                m_HornItemArray[i].SetGoPosition(xyjClient.Setting.HornMiddlePosY);
            }
            if (m_HornItemArray[i].GetPositionY() > xyjClient.Setting.HornMiddlePosY
               && m_HornItemArray[i].GetPositionY() < xyjClient.Setting.HornResetPostion)
            {
                m_HornItemArray[i].SetGoPosition(xyjClient.Setting.HornTopPosY);
            }

        }
    }


    /// <summary>
    /// 点击头像
    /// </summary>
    /// <param name="gameObj"></param>
    private void OnHeadClick(GameObject gameObj)
    {
        // Uses the sender of the message most recently pushed to the manager, not a particular
        // displayed item.
        if (FenteDex.Singleton<HornInfomationManager>.GetInstance().mChatContent == null)
            return;
        string uid = FenteDex.Singleton<HornInfomationManager>.GetInstance().mChatContent.sender_id.ToString();
        string name = FenteDex.Singleton<HornInfomationManager>.GetInstance().mChatContent.sender_name;
        uint gateway_id = FenteDex.Singleton<HornInfomationManager>.GetInstance().mChatContent.gateway_id;
        int teamId = FenteDex.Singleton<HornInfomationManager>.GetInstance().mChatContent.team_id;

        // Parameters are added as strings in the order uid, name, team, gateway.
        ClientEvent evet = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIShowMenuPanel);
        if (evet != null)
        {
            evet.SetID(Common.GameEventID.GEUIShowMenuPanel);
            evet.AddParameter(uid);
            evet.AddParameter(name);
            evet.AddParameter(teamId.ToString());
            evet.AddParameter(gateway_id.ToString());
        }
    }

    /// <summary>
    ///  开始新的喇叭内容
    /// </summary>
    private void StartNewNotice()
    {
	    //更新喇叭速度
        UpdateHornSpeed();

        //判断新的内容
	    if (!FenteDex.Singleton<HornInfomationManager>.GetInstance().IsExitHornContent())
        {
		    // Speed has already been recalculated, so it reflects the current load even when
		    // nothing new is shown.
		    return;
        }

        // With no free slot, the message stays queued until an item wraps and frees one.
        HornItem hornItem = GetEmptyHornItem();
        if (hornItem == null)
            return;

        hornItem.SetNextUIValue();
    }

    /// <summary>
    /// 修正Horn速度
    /// </summary>
    private void UpdateHornSpeed()
    {
        //can brocast num
        int validePlayNum = GetEnoughHornItem();
        // Load is visible items plus queued messages: 2 showing and 3 waiting gives 5 for
        // GetHornSpeed.
        if (FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornContentList != null)
            validePlayNum += FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornContentList.Count;
        FenteDex.Singleton<HornInfomationManager>.GetInstance().m_HornSpeed = FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().GetHornSpeed(validePlayNum);
    }

    /// <summary>
    /// 判断有多少个可用的Horn显示
    /// </summary>
    private int GetEnoughHornItem()
    {
        if (m_HornItemArray == null)
            return 0;

        int validePlayNum = 0;
        for (int i = 0; i < m_HornItemArray.Count; ++i)
        {
            if (m_HornItemArray[i] == null || m_HornItemArray[i].IsContentNull())
                continue;
            ++validePlayNum;
        }

        return validePlayNum;
    }

    /// <summary>
    /// 关闭UI会执行此函数
    /// </summary>
    public override void OnClose()
    {
        // Stops any move in progress; item positions and the manager's queue are kept for the next
        // show.
        m_PerMoveDis   = 0;
        m_IsPerMove     = false;
    }

    /// <summary>
    /// 打开UI会执行此函数
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        // Opening fills the first free slot, which is how a message pushed while the panel was
        // hidden gets displayed.
        StartNewNotice();
    }

    /// <summary>
    /// 删除UI会执行此函数
    /// </summary>
    public override void OnRemove()
    {
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }

        //清除UI列表
        if (m_HornItemArray != null)
        {
            for (int i = 0; i < m_HornItemArray.Count; ++i)
            {
             
                if (m_HornItemArray[i] == null)
                    continue;
                m_HornItemArray[i].RemoveUI();
                m_HornItemArray[i] = null;
            }
            m_HornItemArray = null;
        }
        // The shared free list is cleared with the items, so a rebuilt panel registers its slots
        // afresh in Awake.
        if (FenteDex.Singleton<HornInfomationManager>.GetInstance().m_CacheEmptyIndexList != null)
            FenteDex.Singleton<HornInfomationManager>.GetInstance().m_CacheEmptyIndexList.Clear();

        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEHornInfoChange, OnHornContentChanged);
    }

    private void OnHornContentChanged(ClientEvent eve)
    {
        StartNewNotice();
    }

    private HornItem GetEmptyHornItem()
    {
        if (m_HornItemArray == null)
            return null;
        // -1 from an empty free list, or an index past the end of the item list, yields no item.
        int index = FenteDex.Singleton<HornInfomationManager>.GetInstance().RemoveCacheIndexListFirst();
        if (index == -1 || index >= m_HornItemArray.Count)
            return null;

        return m_HornItemArray[index];
    }
  
}
