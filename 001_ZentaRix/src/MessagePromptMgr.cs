/*
 * Shows floating text prompts. Each Add method rents a CMessagePrompt from a pool, builds or
 * reuses its label object from the "templete" child of the parent given to SetParent, styles it by
 * font style name and queues it in m_MessageList. Update, when called each frame, starts queued
 * prompts at most one per 0.1 seconds, runs each prompt's state machine (Ready, StartShow, Stay,
 * DisAppear, NotValid), gives invalid prompts back to the pool and restacks the shown ones.
 * SetParent has to run first, because without the pool, parent and template CreateMessagePrompt
 * rejects every prompt. Prompts with a positive stay time leave on their own; those with zero stay
 * until RemoveMessageByKeyName or a clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MessagePromptMgr : FenteDex.Singleton<MessagePromptMgr>
{
    /// <summary>
    /// One pooled prompt. Its GameObject survives Reset, which only hides it, so
    /// CreateMessagePrompt builds the hierarchy only the first time a pooled instance is used.
    /// </summary>
    private class CMessagePrompt : IDisposable, IPooledObjSupporter
    {
        /// <summary>
        /// Position in m_szOrderStrList of the text being shown; -1 makes the first step land on 0.
        /// </summary>
        private int m_Index = -1;
        public float m_fInterval = 0.0f;
        private float m_fCurTime = 0.0f;
        /// <summary>
        /// Time left before the next ordered string is shown; a value of zero or less triggers a
        /// step.
        /// </summary>
        private float m_fDuration = 0.0f;
        /// <summary>
        /// Seconds spent in Stay before the prompt starts to disappear. Zero or less means it stays
        /// until ChangeDisAppear is called from outside, and AddMessageToMgr keeps such a prompt at
        /// the list tail.
        /// </summary>
        public float m_fStayTime = 0.0f;
        public string m_szKeyName = null;
        public string m_AdiuoName = null;
        /// <summary>
        /// Vertical space the prompt takes in AdjustPosition, copied from the animation controller;
        /// 50 is used when it is not positive.
        /// </summary>
        public int m_nHeight = 0;      
        public List<string> m_szOrderStrList = null;

        public GameObject m_ParentObj = null;
        public UILabel m_Label = null;
        public FloatTextAnimController m_AnimController = null;
        private float m_fAnimPlayTime = 0.0f;
        /// <summary>
        /// Set by ChangeDisAppear so the disappear phase plays the same clip backwards.
        /// </summary>
        private bool m_bReversePlay = false;
        private EmMessageStatus m_MessageStatus = EmMessageStatus.EmReady;

        /// <summary>
        /// Moves the prompt from Ready to StartShow: the clip plays, the holder object is shown,
        /// and the sound plays when a name is set.
        /// </summary>
        public void Start()
        {
            // 循环开始
            if (m_AnimController != null)
            {
                m_AnimController.Play();
            }

            if (m_ParentObj != null)
            {
                m_ParentObj.SetActive(true);
            }

            m_MessageStatus = EmMessageStatus.EmStartShow;

            if (!string.IsNullOrEmpty(m_AdiuoName))
            {
                FenteDex.Singleton<AudioManager>.GetInstance().PlayAudioSimple(m_AdiuoName, -1.0f);
            }
        }

        /// <summary>
        /// Ready prompts wait for the manager to call Start. StartShow moves to Stay once the clip
        /// ends or when there is no controller, Stay moves to DisAppear after m_fStayTime, and
        /// DisAppear moves to NotValid once the clip ends, after which the manager removes the
        /// prompt.
        /// </summary>
        public void Update()
        {
            // 刚创建
            if (m_MessageStatus == EmMessageStatus.EmReady)
            {
                return;
            }

            switch (m_MessageStatus)
            {
                case EmMessageStatus.EmStartShow:
                    {
                        if (m_AnimController == null || m_AnimController.IsAnimEnd())
                        {
                            // 开始播放动画结束
                            m_MessageStatus = EmMessageStatus.EmStay;
                        }
                    }
                    break;
                case EmMessageStatus.EmStay:
                    {
                        // 计算关键的停留时间
                        m_fCurTime += RealTime.deltaTime;
                        if (m_fStayTime > 0.0f && m_fCurTime >= m_fStayTime)
                        {
                            // 设置为停留时间之后的消失
                            m_fCurTime = 0.0f;
                            ChangeDisAppear();
                        }
                    }
                    break;
                case EmMessageStatus.EmDisAppear:
                    {
                        if (m_AnimController == null || m_AnimController.IsAnimEnd())
                        {
                            // 设置为无效
                            m_MessageStatus = EmMessageStatus.EmNotValid;
                        }
                    }
                    break;
            }

            // 数字时间累加
            AnimationTimePlay();

            //飘字信息
            OrderStrCompute();
        }

        /// <summary>
        /// Drives the clip by hand: it adds smoothDeltaTime to m_fAnimPlayTime, sets normalizedTime
        /// and samples. Example: clip length 0.5 and 0.2 s played give 0.4 forward or 0.6 in
        /// reverse. Past the clip length the controller is stopped instead.
        /// </summary>
        private void AnimationTimePlay()
        {
            // 没有动画
            if (m_AnimController == null || m_AnimController.IsAnimEnd())
            {
                return;
            }

            m_fAnimPlayTime += Time.smoothDeltaTime;
            AnimationState animState = m_AnimController.GetAnimationState();
            if (animState != null)
            {
                // 数字时间累加
                if (m_fAnimPlayTime > animState.length)
                {
                    m_AnimController.Stop();
                    return;
                }

                animState.normalizedTime = m_bReversePlay ? 1.0f - m_fAnimPlayTime / animState.length : m_fAnimPlayTime / animState.length;
                m_AnimController.Sample();
            }
        }

        /// <summary>
        /// 顺序字符串飘字计算
        /// </summary>
        private void OrderStrCompute()
        {
            if(m_Label == null || m_szOrderStrList == null || m_szOrderStrList.Count == 0)
            {
                return;
            }

            if (m_MessageStatus != EmMessageStatus.EmStay)
            {
                return;
            }

            if (m_fDuration <= 0.0f)
            {
                m_Index = (m_Index + 1) % m_szOrderStrList.Count;
                m_Label.text = m_szOrderStrList[m_Index];
                m_fDuration += m_fInterval;
            }

            m_fDuration -= RealTime.deltaTime;
        }

        public bool IsReady()
        {
            return m_MessageStatus == EmMessageStatus.EmReady;
        }

        public bool IsValid()
        {
            // 没有到无效状态
            return (m_MessageStatus != EmMessageStatus.EmNotValid);
        }

        /// <summary>
        /// Restarts the clip from time 0 in reverse. It can be called in any state, so a prompt
        /// still Ready goes to DisAppear without Start ever being called.
        /// </summary>
        public void ChangeDisAppear()
        {
            // 状态设置为消失状态
            m_MessageStatus = EmMessageStatus.EmDisAppear;
            if (m_AnimController != null)
            {
                m_AnimController.Play();
            }
            m_fAnimPlayTime = 0;
            m_bReversePlay = true;
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public virtual void Dispose()
        {
            m_Label = null;

            if (m_ParentObj != null)
            {
                UnityEngine.Object.Destroy(m_ParentObj);
                m_ParentObj = null;
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public virtual void Reset()
        {
            if (m_ParentObj != null)
            {
                m_ParentObj.SetActive(false);
            }

            m_Index = -1;
            m_fInterval = 0;
            m_fCurTime = 0.0f;
            m_fDuration = 0.0f;
            m_AdiuoName = null;
            m_szOrderStrList = null;
            m_fAnimPlayTime = 0;
            m_bReversePlay = false;
            m_MessageStatus = EmMessageStatus.EmReady;
        }
    }

    // 消息状态
    private enum EmMessageStatus
    {
        EmReady = 0,
        EmStartShow = 1,
        EmStay = 2,
        EmDisAppear = 3,
        EmNotValid = 4
    }

    /// <summary>
    /// Kept in add order, except that a prompt with zero stay time stays last. AdjustPosition puts
    /// the last entry at offset 0 and stacks the earlier ones above it.
    /// </summary>
    private List<CMessagePrompt> m_MessageList = new List<CMessagePrompt>();
    private GameObject m_ParentGameObj = null;
    private GameObject m_TempleteGameObj = null;
    private FenteDex.ObjectPool m_MessagePool = null;
    /// <summary>
    /// Countdown until the next Ready prompt may start; each start resets it to
    /// C_MESSAGE_TIME_INTERVAL.
    /// </summary>
    private float m_fTimeInterval = 0.0f;
    /// <summary>
    /// Clip name set on every prompt's animation controller.
    /// </summary>
    private const string csAnimName = "message";
    // 每次显示的时间间隔
    private const float C_MESSAGE_TIME_INTERVAL = 0.1f;


    /// <summary>
    /// The template is hidden because it exists active under the parent and only serves as a source
    /// for clones. The pool is created only on the first call, so later calls change the parent and
    /// template but keep pooled prompts.
    /// </summary>
    public void SetParent(GameObject parent)
    {
        m_ParentGameObj = parent;
        if (m_ParentGameObj == null)
        {
            return;
        }

        // 默认是活动创建状态,需要变成Disable
        m_TempleteGameObj = ObjectCommon.GetChild(m_ParentGameObj, "templete");
        if (m_TempleteGameObj != null)
        {
            m_TempleteGameObj.SetActive(false);
        }

        // 初始化池
        if (m_MessagePool == null)
        {
            m_MessagePool = new FenteDex.ObjectPool();
            m_MessagePool.Initialize(typeof(CMessagePrompt), null, 8, 30);
        }
    }


    /// <summary>
    /// Returns null before SetParent has created the pool; CreateMessagePrompt then rejects the
    /// null prompt.
    /// </summary>
    private CMessagePrompt CreateMessage()
    {
        if (m_MessagePool == null)
        {
            return null;
        }

        return m_MessagePool.RentObject() as CMessagePrompt;
    }

    private void DestroyMessage(CMessagePrompt messagePt)
    {
        if (m_MessagePool == null)
        {
            return;
        }

        // The pool is given the prompt's hash code to identify which rented object comes back.
        m_MessagePool.GiveBackObject(messagePt.GetHashCode());
    }

    /// <summary>
    /// 静态字符串模式——保留最近的重复多次显示的一个(通过StringManager的key获取value)
    /// </summary>
    public void AddMessagePromptByStaticString(string staticStr, string styleName, string keyName,string aduioName, EmMessagePopType popType = EmMessagePopType.EmDonotAffectOthers, float stayTime = 0.8f)
    {
        if (string.IsNullOrEmpty(staticStr))
        {
            return;
        }

        CMessagePrompt messagePt = CreateMessage();

        string text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(staticStr);
        bool bRet = CreateMessagePrompt(text, styleName, messagePt);
        if(!bRet)
        {
            return;
        }

        messagePt.m_szKeyName = keyName;
        messagePt.m_fStayTime = stayTime;
        messagePt.m_AdiuoName = aduioName;

        AddMessageToMgr(popType, messagePt);
    }

    /// <summary>
    /// 普通添加模式(消息字符串)
    /// </summary>
    public void AddMessagePrompt(string messageText, string styleName, string keyName, string aduioName, EmMessagePopType popType = EmMessagePopType.EmDonotAffectOthers, float stayTime = 0.8f)
    {   
        CMessagePrompt messagePt = CreateMessage();

        bool bRet = CreateMessagePrompt(messageText, styleName, messagePt);
        if(!bRet)
        {
            return;
        }

        messagePt.m_szKeyName = keyName;
        messagePt.m_fStayTime = stayTime;
        messagePt.m_AdiuoName = aduioName;

        AddMessageToMgr(popType, messagePt);
    }

    /// <summary>
    /// 依次在字符串数组中选择类型
    /// </summary>
    public void AddMessagePrompt(List<string> orderStrList, string styleName, string keyName, string aduioName, EmMessagePopType popType = EmMessagePopType.EmDonotAffectOthers, float stayTime = 0.8f, float interval = 0.3f)
    {
        if (orderStrList == null || orderStrList.Count == 0)
        {
            return;
        }

        CMessagePrompt messagePt = CreateMessage();

        bool bRet = CreateMessagePrompt(orderStrList[0] , styleName, messagePt);
        if(!bRet)
        {
            return;
        }

        messagePt.m_szKeyName = keyName;
        messagePt.m_fStayTime = stayTime;
        messagePt.m_szOrderStrList = orderStrList;
        messagePt.m_fInterval = interval;
        messagePt.m_AdiuoName = aduioName;

        AddMessageToMgr(popType, messagePt);
    }


    /// <summary>
    /// Example of the tail rule: with [A (stay 0.8), B (stay 0)], adding C gives [A, C, B], so B
    /// stays last at offset 0. If no prompt has started in the last 0.1 s, the new one starts at
    /// once; otherwise Update starts it later.
    /// </summary>
    private void AddMessageToMgr(EmMessagePopType popType, CMessagePrompt messagePt)
    {
        switch (popType)
        {
            case EmMessagePopType.EmRemoveAllAndShow:
                ClearAllMessages();
                break;
            case EmMessagePopType.EmInsteadRecentMessage:
                ClearRecentMessage();
                break;
        }

        // 整体消失的如果在这里显示会不好控制时间
        if (m_MessageList.Count > 0)
        {
            CMessagePrompt prePt = m_MessageList[m_MessageList.Count - 1];
            if (prePt != null && prePt.m_fStayTime == 0)
            {
                // 插入到尾部的前面
                m_MessageList.Insert(m_MessageList.Count - 1, messagePt);
            }
            else
            {
                m_MessageList.Add(messagePt);
            }
        }
        else
        {
            m_MessageList.Add(messagePt);
        }

        // 第一个飘字信息就启动
        if (m_fTimeInterval <= 0.0f)
        {
            // 刚加入的一定是最后一个
            messagePt.Start();
            // 时间差置为0.1s
            m_fTimeInterval = C_MESSAGE_TIME_INTERVAL;
        }
    }

    public void Update()
    {
        if(m_MessageList == null)
        {
            return;
        }


        CMessagePrompt msgPt = null;

        // Counts down in scaled time, while the prompts time their stay with RealTime.deltaTime.
        if (m_fTimeInterval > 0.0f)
        {
            m_fTimeInterval -= Time.deltaTime;
        }

        // Once a prompt starts, the interval is positive again, so each pass starts at most one
        // Ready prompt, the first one in list order. Three prompts added in one frame start at
        // about 0, 0.1 and 0.2 s.
        for (int i = 0; i < m_MessageList.Count; ++i)
        {
            msgPt = m_MessageList[i];

            if (m_fTimeInterval <= 0.0f && msgPt.IsReady())
            {
                m_fTimeInterval = C_MESSAGE_TIME_INTERVAL;
                msgPt.Start();
            }

            // 无效就删除
            if (!msgPt.IsValid())
            {
                DestroyMessage(msgPt);
                m_MessageList.RemoveAt(i);
                // 索引修改
                --i;
                continue;
            }
            msgPt.Update();
        }

        AdjustPosition();                                       // 根据信息的状态，调整位置
    }

    /// <summary>
    /// Gives every prompt back to the pool at once, with no disappear animation.
    /// </summary>
    public void ClearAllMessages()
    {
        for (int i = 0; i < m_MessageList.Count; ++i)
        {
            DestroyMessage(m_MessageList[i]);
        }
        
        m_MessageList.Clear();
    }

    /// <summary>
    /// Only starts the disappear phase; Update removes the prompt once it reaches NotValid. With
    /// bOnlyDeleteOne only the first match in list order is affected, and a null or empty key does
    /// nothing.
    /// </summary>
    public void RemoveMessageByKeyName(string keyName, bool bOnlyDeleteOne)
    {
        if (string.IsNullOrEmpty(keyName))
        {
            return;
        }

        CMessagePrompt msgPt = null;
        for (int i = 0; i < m_MessageList.Count; ++i)
        {
            msgPt = m_MessageList[i];
            if (msgPt.m_szKeyName == keyName)
            {
                // 启动消失操作
                msgPt.ChangeDisAppear();

                // 是否只是删除一个
                if (bOnlyDeleteOne)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Fails when the parent, template or prompt is missing, or the style name is empty or unknown,
    /// or has no font info. On the first use of a pooled prompt the template is cloned under a new
    /// "minParent" holder and stays hidden until Start. Stripping "(Clone)" leaves the clone named
    /// "templete", which is how it is found again when the prompt is reused.
    /// </summary>
    private bool CreateMessagePrompt(string text, string styleName, CMessagePrompt messagePt)
    {
        if(m_ParentGameObj == null || m_TempleteGameObj == null || messagePt == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(styleName))
        {
            return false;
        }

        ExUIRichFontStyle fontStyle = ExUIRichStyle.GetFontStyle(styleName);
        if (fontStyle == null)
        {
            return false;
        }

        ExUIFont fontInfo = fontStyle.GetFontInfo();
        if (fontInfo == null)
        {
            return false;
        }


        GameObject pObj = null;
        if (messagePt.m_ParentObj == null)
        {
            pObj = GameObject.Instantiate(m_TempleteGameObj) as GameObject; pObj.name = pObj.name.Replace("(Clone)", string.Empty);
            pObj.SetActive(true);

            // The holder is the object AdjustPosition moves and Dispose destroys, while the clone
            // inside keeps a zero local position.
            GameObject minParent = new GameObject("minParent");

            minParent.transform.parent = m_ParentGameObj.transform;
            minParent.transform.localPosition = Vector3.zero;
            minParent.transform.localScale = Vector3.one;

            minParent.layer = pObj.layer;

            pObj.transform.parent = minParent.transform;
            pObj.transform.localPosition = Vector3.zero;
            pObj.transform.localScale = Vector3.one;

            messagePt.m_ParentObj = minParent;
            messagePt.m_ParentObj.SetActive(false);
        }
        else
        {
            pObj = ObjectCommon.GetChild(messagePt.m_ParentObj, "templete");
        }

        // 动画控制
        FloatTextAnimController animCtroller = pObj.GetComponent<FloatTextAnimController>();
        messagePt.m_AnimController = animCtroller;
        if (animCtroller != null)
        {
            animCtroller.SetAnimClip(csAnimName);
            messagePt.m_nHeight = animCtroller.m_nHeight;
        }

        UILabel Label = pObj.GetComponent<UILabel>();
        if (Label == null)
        {
            Label = pObj.AddComponent<UILabel>();
        }

        messagePt.m_Label = Label;
        if (Label != null)
        {
            Color color = fontInfo.mFontColor;
            UIFont pFont = fontStyle.GetFont();
            // A bitmap font from the style takes priority; the true type font is used only when
            // there is none.
            if (pFont != null)
            {
                Label.bitmapFont = pFont;
            }
            else
            {
                Label.trueTypeFont = fontInfo.TrueColorFont;
            }
            Label.color = color;
            Label.overflowMethod = UILabel.Overflow.ResizeFreely;

            if (fontInfo != null)
            {
                if (fontInfo.mIsOpenGradient)
                {
                    Label.gradientTop = fontInfo.mGradientUpColor;
                    Label.gradientBottom = fontInfo.mGradientDownColor;
                    Label.applyGradient = true;
                }
                else
                {
                    Label.applyGradient = false ;
                }

                if (fontInfo.mIsOutLineFlag)
                {
                    // On hardware level 1 or higher, when the current map setting allows it, a
                    // shadow with spacing 2 replaces the outline; otherwise the outline uses the
                    // style's color and width on both axes.
                    if (HardWareQuality.HardWareLevel >= 1 && FenteDex.Singleton<FxOpConfigManager>.GetInstance().IsCurMapChangeHeadDynamicInfo())
                    {
                        // 高配平台用投影代替描边
                        Label.effectStyle = UILabel.Effect.Shadow;
                        Label.spacingX = 2;
                        Label.spacingY = 2;
                    }
                    else
                    {
                        Label.effectStyle = UILabel.Effect.Outline;
                        Label.effectColor = fontInfo.mOutLineColor;
                        Label.effectDistance = new Vector2(fontInfo.mOutLineWidth, fontInfo.mOutLineWidth);
                    }
                }
                else
                {
                    Label.effectStyle = UILabel.Effect.None;
                }
            }

            // A font size of zero or less falls back to the label's default size.
            Label.fontSize = fontInfo.mFontSize > 0 ? fontInfo.mFontSize : Label.defaultFontSize;
            Label.text = text;
        }

        return true;
    }

    /// <summary>
    /// Walks from the list end and skips prompts that are still Ready or have no object; each shown
    /// prompt is placed at the total height of the shown prompts after it. Example: heights A 40, B
    /// 0, C 60 put C at 0, B at 60 and A at 110, because B counts as 50.
    /// </summary>
    private void AdjustPosition()
    {
        Vector3 pos;

        CMessagePrompt msgPt = null;
        int offSetY = 0;
        int nBegin = m_MessageList.Count;
        while (nBegin > 0)
        {
            msgPt = m_MessageList[nBegin - 1];
            if (msgPt.m_ParentObj == null || msgPt.IsReady())
            {
                --nBegin;
                continue;
            }

            pos = new Vector3(0.0f, offSetY, 0.0f);
            msgPt.m_ParentObj.transform.localPosition = pos;
            offSetY += (msgPt.m_nHeight > 0 ? msgPt.m_nHeight : 50); // 防不测
            --nBegin;
        }
    }

    /// <summary>
    /// Removes the last entry at once, without animation, before the new prompt is added; with a
    /// zero-stay prompt at the tail, that prompt is the one removed.
    /// </summary>
    private void ClearRecentMessage()
    {
        if (m_MessageList.Count == 0)
        {
            return;
        }

        int nBegin = m_MessageList.Count;
        DestroyMessage(m_MessageList[nBegin - 1]);
        m_MessageList.RemoveAt(nBegin - 1);
    }
}
