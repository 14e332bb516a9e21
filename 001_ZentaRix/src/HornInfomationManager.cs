/*
 * Filters incoming horn chat messages and queues them as formatted display strings for the horn
 * panel. PushNotice drops blacklisted senders and empty text, masks invalid words, and wraps the
 * text in rich-label markup. Voice messages instead get the sender markup appended after a "$$$"
 * separator so the panel can split them. Each result is added to the end of m_HornContentList, and
 * the panel is then opened or notified through GEHornInfoChange, after which it takes entries from
 * the front. m_CacheEmptyIndexList is a first-in, first-out list of free display slot indexes
 * shared with the panel, and m_HornSpeed is written by the panel and read by each item's timer.
 */
using System;
using System.Collections.Generic;

using Module.Log;
using Common;

using UnityEngine;

using ZentaRix;
using Module.Log.ClientDalrotecEvent;
using MessageID;

using FenteDex;
using T3StringManager;

/// <summary>
/// Horn功能管理
/// </summary>
class HornInfomationManager: Singleton<HornInfomationManager>
{
    /// <summary>
    /// 喇叭消息内容
    /// </summary>
    public class HornContent
    {
        /// <summary>
        /// Fully formatted string for the rich label; for voice messages it holds the voice text
        /// and the sender markup joined by "$$$".
        /// </summary>
        public string m_Content;
        public bool m_IsSpanHorn;
        public bool m_IsMine;
    }


    /// <summary>
    /// PB消息
    /// </summary>
    public PBChatContent mChatContent
    {
        get;
        private set;
    }
    private bool mIsSpanHorn = false;   //是否跨服喇叭
    private string mContent = string.Empty;
    private string mVoicePlayerInfo = string.Empty;

    /// <summary>
    /// 存储内容
    /// </summary>
    public List<HornContent> m_HornContentList = new List<HornContent>();

    /// <summary>
    /// Horn速度
    /// </summary>
    public float m_HornSpeed = 0;

    /// <summary>
    /// 判断那个位置为空位置
    /// </summary>
    public List<int> m_CacheEmptyIndexList = new List<int>();


    /// <summary>
    /// Returns a slot index to the free list. The panel calls this for every slot in Awake and
    /// again whenever an item wraps back to the bottom; duplicates are not checked.
    /// </summary>
    public void AddCacheIndexList(int index)
    {
        if (m_CacheEmptyIndexList == null)
            m_CacheEmptyIndexList = new List<int>();
        m_CacheEmptyIndexList.Add(index);
    }

    /// <summary>
    /// Hands out the oldest free slot index, or -1 when none is free, which GetEmptyHornItem treats
    /// as no slot available.
    /// </summary>
    public int RemoveCacheIndexListFirst()
    {
        if (m_CacheEmptyIndexList == null || m_CacheEmptyIndexList.Count == 0)
            return -1;
        int index = m_CacheEmptyIndexList[0];
        m_CacheEmptyIndexList.RemoveAt(0);
        return index;
    }

    public void ClearHornContentList()
    {
        if (m_HornContentList == null)
            return;
        m_HornContentList.Clear();
    }

    /// <summary>
    /// 放入horn通知
    /// </summary>
    public void PushNotice(PBChatContent chatContent, bool isSpanHorn = false)
    {
        if (chatContent == null)
            return;

        //如果是黑名单
        if (Singleton<FriendManager>.GetInstance().IsInBlackList(chatContent.sender_id))
            return;

        // Assigned before the content checks below, so IsMine and the panel's head click see this
        // message even if its text turns out empty and nothing is queued.
        mChatContent = chatContent;
        mIsSpanHorn = isSpanHorn;
         
        mContent = Singleton<StrMgrEx>.GetInstance().GetStr(chatContent.chat_content);
        if (string.IsNullOrEmpty(mContent))
            return;

        string[] invalidWords = Singleton<ChatManager>.GetInstance().GetInvalidWords();
        if (invalidWords != null)
        {
            // Each invalid word is replaced wherever it occurs, in array order, so later words are
            // matched against text already changed by earlier replacements.
            for (uint i = 0; i < invalidWords.Length; ++i)
            {
                if (mContent.Contains(invalidWords[i]))
                {
                    mContent = mContent.Replace(invalidWords[i], Singleton<ChatManager>.GetInstance().replaceStr);
                }
            }
        }

        //Voice转化
        if (mContent.Contains("Voice$$"))
        {
            // Voice text skips expression parsing. The sender markup built here is appended after
            // "$$$" so HornItem.SetContent can split the two parts and show them in separate
            // labels.
            mVoicePlayerInfo = string.Format("[S=ChnCommon][E=29,{0},{1},{2},{3}][S=HornColor]{4}[/S][S=ChtPlayer]◆{5}[/S][/E][/S]",
                   chatContent.sender_id, chatContent.sender_name, chatContent.team_id, chatContent.gateway_id, StringManagerParser.instance().GetStaticStringVal("horn_logo_duel"), chatContent.sender_name);
            Debug.Log("voice Content:" + mContent);
            Debug.Log("voice mVoicePlayerInfo:" + mVoicePlayerInfo);
            mContent = string.Format("{0}$$${1}", mContent, mVoicePlayerInfo);
        }
        else
        {
            Singleton<ExpressionManager>.GetInstance().HornPhraseExpressions(ref mContent);
            // Cross-server horns use the HornColor style and a fixed logo string. Normal horns
            // take their style and label from the sender's camp_type: camp_type 2, for example,
            // gives style Camp2 and label key SSCamp2.
            if (mIsSpanHorn)
            {
                mContent = string.Format("[S=ChnCommon][E=29,{0},{1},{6},{7}][S=HornColor]{3}[/S][S=ChtPlayer]◆{2}{4} [/S][/E][S=ChnVIP]{5}[/S][/S]\n",
                    chatContent.sender_id, chatContent.sender_name, chatContent.sender_name, StringManagerParser.instance().GetStaticStringVal("horn_logo_duel"), StringManagerParser.instance().GetStaticStringVal("Colon"), mContent, chatContent.team_id, chatContent.gateway_id);
            }
            else
            {
                mContent = string.Format("[S=ChnCommon][E=29,{0},{1},{6},{7}][S=Camp{8}]{3}[/S][S=ChtPlayer]◆{2}{4} [/S][/E][S=ChnVIP]{5}[/S][/S]\n",
                  chatContent.sender_id, chatContent.sender_name, chatContent.sender_name, StringManagerParser.instance().GetStaticStringVal("SSCamp" + chatContent.camp_type), StringManagerParser.instance().GetStaticStringVal("Colon"), mContent, chatContent.team_id, chatContent.gateway_id, chatContent.camp_type);
            }
        }
        bool ismine = IsMine();

        AddHornContentList(mContent, mIsSpanHorn, ismine);
        // If the panel is hidden, showing it runs its OnShow, which pulls the first entry; if it
        // is already open, the event makes it try to fill a free slot.
        if (!GameUIManager.instance.IsPanelVisible("horn_information_panel"))
            GameUIManager.instance.ShowWindow("horn_information_panel");
        else
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEHornInfoChange);
        }
    } 


    /// <summary>
    /// 添加horn信息
    /// </summary>
    public void AddHornContentList(string conent, bool isSpanHorn, bool isMine)
    {
        if (m_HornContentList == null)
            m_HornContentList = new List<HornContent>();

        HornContent content = new HornContent();
        content.m_Content = conent;
        content.m_IsSpanHorn = isSpanHorn;
        content.m_IsMine = isMine;

        m_HornContentList.Add(content);
    }

    /// <summary>
    /// 获得下一个内容
    /// </summary>
    public bool GetNextHornContent(ref string content, ref bool isSpanHorn, ref bool isMine)
    {
        // Entries are consumed from the front, so messages display in arrival order; the ref
        // parameters keep their incoming values when false is returned.
        if (!IsExitHornContent())
            return false;

        content = m_HornContentList[0].m_Content;
        isSpanHorn = m_HornContentList[0].m_IsSpanHorn;
        isMine = m_HornContentList[0].m_IsMine;
        m_HornContentList.RemoveAt(0);
        return true;
    }

    /// <summary>
    /// 判断是否有horn消息
    /// </summary>
    public bool IsExitHornContent()
    {
        // A null entry at the head makes the queue read as empty, so anything queued behind it is
        // not returned.
        if (m_HornContentList == null || m_HornContentList.Count == 0 || m_HornContentList[0] == null)
            return false;

        return true;
    }

    /// <summary>
    /// 判断是不是自己
    /// </summary>
    public bool IsMine()
    {
        if (mChatContent == null)
            return false;

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
            return false;

        // sender_id is widened to long before comparing with the local entity ID; with no message
        // or no user entity the result is false.
        return (long)mChatContent.sender_id == userEntity.mEntityID;
    }

}
