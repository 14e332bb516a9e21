/*
 * Shows chat bubbles over game entities, drawn from a pool of UIBubbleChat clones under the
 * window. Awake turns four hidden child objects into templates, reads the bubble cap from the
 * quality settings and subscribes to GERemoveBubbleSpeak. AddBubbleChat first clears any bubble
 * tied to the entity's slot. It then picks a side and template from the entity's screen position
 * and kind, and either reuses a hidden clone of that type or clones a new one, one layer above the
 * highest active bubble. Update ages live bubbles each frame, and OnRemove unsubscribes and
 * destroys the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using Engine;
using Common;

public class BubbleSpeakPanel : GameUIPanelBase
{
    /// <summary>
    /// Holds every cloned bubble, active or hidden; hidden entries stay listed so GetBubble can
    /// reuse them. OnRemove sets the list to null, and most methods then return early.
    /// </summary>
    List<UIBubbleChat> m_UIBubbleChatList = new List<UIBubbleChat>();

    Transform windowTran;
    UIBubbleChat rightMonster = null;
    UIBubbleChat leftMonster = null;
    UIBubbleChat rightPlayer = null;
    UIBubbleChat leftPlayer = null;

    /// <summary>
    /// Caps the pool size, hidden clones included; it is 12 unless the current quality info
    /// supplies mBubbleChatCount.
    /// </summary>
    int m_MaxBubbleNum = 12;
    BubbleType mType = BubbleType.None;

    static BubbleSpeakPanel mInstance = null;
    public static BubbleSpeakPanel Instance { get { return mInstance; } }

    #region Panel UI life cycle

    void Awake()
    {
        mInstance = this;

        QualityInfo tInfo = HardWareQuality.GetCurSysQualityInfo();
        if (tInfo != null)
        {
            m_MaxBubbleNum = tInfo.mBubbleChatCount;
        }
       
        // Templates live under Anchor/Window. Without it the template fields stay null, so no
        // bubble can be created, and the remove event is never subscribed.
        GameObject fram = ObjectCommon.GetChild(gameObject, "Anchor/Window");

        if (null == fram)
        {
            return ;
        }
 

        windowTran = fram.gameObject.transform;

        GameObject tempObj = null;
        // The templates stay hidden and are only copied. "monster1" and "npc1" serve the
        // right-hand types, "monster2" and "npc2" the left-hand ones.
        tempObj = ObjectCommon.GetChild(fram, "monster1");
        if (tempObj != null)
        {            
            rightMonster = tempObj.AddComponent<UIBubbleChat>();
            if (null != rightMonster)
            {
                rightMonster.SetActiveAtOnce(false);
            }

        }

        tempObj = ObjectCommon.GetChild(fram, "monster2");
        if (tempObj != null)
        {
            leftMonster = tempObj.AddComponent<UIBubbleChat>();
            if (null != leftMonster)
            {
                leftMonster.SetActiveAtOnce(false);
            }
        }

        tempObj = ObjectCommon.GetChild(fram, "npc1");
        if (tempObj != null)
        {
            rightPlayer = tempObj.AddComponent<UIBubbleChat>();
            if (null != rightPlayer)
            {
                rightPlayer.SetActiveAtOnce(false);
            }
        }

        tempObj = ObjectCommon.GetChild(fram, "npc2");
        if(tempObj!=null)
        {
            leftPlayer = tempObj.AddComponent<UIBubbleChat>();
            if (null != leftPlayer)
            {
                leftPlayer.SetActiveAtOnce(false);
            }
        }

        FenteDex.Singleton<ClientEventManager>.Instance.AddProcessFunction(GameEventID.GERemoveBubbleSpeak, OnRemoveEntityBubble);
    }

    void Update()
    {
        UpdateBubbleChat();
    }
    
    void UpdateBubbleChat()
    {
        if (m_UIBubbleChatList == null)
            return ;
        
        UIBubbleChat tBubbleChat = null;
        // Walks the pool and skips hidden entries. A bubble with GetLiftTime above zero is moved
        // and updated; one at zero or below is removed.
        for (int iNdx = m_UIBubbleChatList.Count - 1; iNdx >= 0; iNdx--)
        {
            tBubbleChat = m_UIBubbleChatList[iNdx];
            if (tBubbleChat == null || tBubbleChat.gameObject.activeSelf == false)
                continue;

            if (tBubbleChat.GetLiftTime() > 0.0f)
            {
                tBubbleChat.UpdatePos(Time.deltaTime);
                tBubbleChat.UpdateButtleActive();
            }
            else
            {
                tBubbleChat.Remove();
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Expects at least two items: the EntityCL and the text, with an optional weight string
        // third. {entity, "Hi", "3"} gives weight 3, while a missing or unparsable third item
        // leaves 0, because int.TryParse writes 0 on failure.
        List<object> param = showParam as List<object>;
        if (param == null || param.Count < 2)
            return;

        EntityCL attackedEntity = param[0] as EntityCL;
        string statedString = param[1] as string;
        int iweigh = 0;
        if (param.Count >= 3)
        {
            string weigh = param[2] as string;
            int.TryParse(weigh, out iweigh);
        }
        AddBubbleChat(attackedEntity, statedString, iweigh);
        param = null;

    }

    public override void OnRemove()
    {
        FenteDex.Singleton<ClientEventManager>.Instance.RemoveProcessFunction(GameEventID.GERemoveBubbleSpeak, OnRemoveEntityBubble);
        RemoveAllBubble();
        m_UIBubbleChatList = null;

       
    }

    public override void OnClose()
    {
        RemoveAllBubble();
    }
    #endregion 
    
    

    public void AddBubbleChat(EntityCL entity, string content, int weight)
    {
        if (entity == null || content == null)
            return;

        RemoveEntityBubbleObj(entity.GetSlot());

        UIBubbleChat tBubbleChat = null;
        int uiLayer = 0;
        mType = GetBubblePosition(entity);
        if (mType != BubbleType.None)
        {
            // The layer is taken before the template lookup, while a reusable clone is still
            // hidden, so its stale UILayer is not counted. With active layers 3 and 5 the new
            // bubble gets 6; with none active it gets 1.
            uiLayer = GetMaxBubbleLayer() + 1;
            tBubbleChat = GetBubbleSpeakTemplate(mType);
        }
        // A null template, from BubbleType.None or a full pool, drops the bubble silently.
        if (tBubbleChat == null)
        {
            return;
        }

        tBubbleChat.SetBubbleChat(entity, content, uiLayer, mType, weight);
        tBubbleChat.SetActive(true);
        
    }

    


    /// <summary>
    /// A hidden clone of the same type is reactivated and returned first. Only when none exists is
    /// the template cloned, and only while the pool holds fewer than m_MaxBubbleNum entries. With a
    /// cap of 12 and twelve clones, none hidden of this type, it returns null. New clones go under
    /// the window at unit scale.
    /// </summary>
    public UIBubbleChat GetBubbleSpeakTemplate(BubbleType bubbleType)
    {
        UIBubbleChat tBubble = GetBubble(bubbleType);
        if (tBubble != null)
        {
            return tBubble;
        }
       

        UIBubbleChat tBubbleChat = null;
        switch (bubbleType)
        {
            case BubbleType.MLBubble:
                tBubbleChat = leftMonster;
                break;
            case BubbleType.MRBubble:
                tBubbleChat = rightMonster;
                break;
            case BubbleType.PLBubble:
                tBubbleChat = leftPlayer;
                break;
            case BubbleType.PRBubble:
                tBubbleChat = rightPlayer;
                break;
            default:
                tBubbleChat = null;
                break;
        }

        if (tBubbleChat == null)
        {
            return null;
        }

        if (m_UIBubbleChatList.Count >= m_MaxBubbleNum)
        {
            return null;
        }

        tBubble = Object.Instantiate(tBubbleChat) as UIBubbleChat;

        if (tBubble != null)
        {
            tBubble.gameObject.transform.parent = windowTran;
            tBubble.gameObject.transform.localScale = Vector3.one;
            m_UIBubbleChatList.Add(tBubble);
        }

        return tBubble;
    }

    /// <summary>
    /// Compares the head-bar x under Camera.main with half the screen width (integer division, so
    /// 1280 gives 640); above it the right templates are used, otherwise the left. NPCs, monsters,
    /// pets and users get the M types, all other entities the P types.
    /// </summary>
    public BubbleType GetBubblePosition(EntityCL entity)
    {
        if (entity == null)
        {
            return BubbleType.None;
        }
        BubbleType bubbleShow;
        if (entity.GetHeadBarPosNow(Camera.main).x > (Screen.width / 2))
        {
            if (entity.IsNPC() || entity.IsMonster() || entity.IsPet() || entity.IsUser())
            {
                bubbleShow = BubbleType.MRBubble;
            }
            else
            {
                bubbleShow = BubbleType.PRBubble;
            }

        }
        else
        {
            if (entity.IsNPC() || entity.IsMonster() || entity.IsPet() || entity.IsUser())
            {
                bubbleShow = BubbleType.MLBubble;
            }
            else
            {
                bubbleShow = BubbleType.PLBubble;
            }
        }
        return bubbleShow;
    }

    

    /// <summary>
    /// Returns the first hidden clone of the requested type, activating it on the way out.
    /// </summary>
    UIBubbleChat GetBubble(BubbleType bubbleType)
    {
        if (m_UIBubbleChatList == null)
            return null;

        for (int iNdx = 0; iNdx < m_UIBubbleChatList.Count; iNdx++)
        {
            if (m_UIBubbleChatList[iNdx] != null &&
                m_UIBubbleChatList[iNdx].BubbleType == bubbleType && 
                        m_UIBubbleChatList[iNdx].gameObject.activeSelf == false)
            {
                m_UIBubbleChatList[iNdx].SetActive(true);
                return m_UIBubbleChatList[iNdx];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the highest UILayer among active bubbles only, or 0 when none are active.
    /// </summary>
    int GetMaxBubbleLayer()
    {
        if (m_UIBubbleChatList == null)
            return 0;

        int maxLayer = 0;
        for (int iNdx = 0; iNdx < m_UIBubbleChatList.Count; iNdx++)
        {
            if (m_UIBubbleChatList[iNdx] == null || m_UIBubbleChatList[iNdx].gameObject.activeSelf == false)
                continue;

            if (maxLayer < m_UIBubbleChatList[iNdx].UILayer)
            {
                maxLayer = m_UIBubbleChatList[iNdx].UILayer;
            }
        }
        return maxLayer;
    }

	/// <summary>
	/// Destroys every clone and empties the list, so the next add clones fresh from the templates.
	/// </summary>
	public void RemoveAllBubble()
	{
        if (m_UIBubbleChatList != null)
        {
            for (int iNdx = 0; iNdx < m_UIBubbleChatList.Count; iNdx++)
            {
                UIBubbleChat tBubbleChat = m_UIBubbleChatList[iNdx];
                if (tBubbleChat != null)
                {
                    tBubbleChat.Destroy();
                }
                m_UIBubbleChatList[iNdx] = null;
            }

            m_UIBubbleChatList.Clear();
        }
    }
	public void OnRemoveEntityBubble(ClientEvent eve)
	{
	    if (eve == null)
        {
            return;
        }
        byte nSlot = 255;
        eve.GetParameterByte(ref nSlot, 0);
	    RemoveEntityBubbleObj(nSlot);
	}

    /// <summary>
    /// Calls Remove on every pooled bubble whose entity slot matches, active or not; the list
    /// itself is not changed here.
    /// </summary>
    void RemoveEntityBubbleObj(int nSlot)
    {
        if (m_UIBubbleChatList == null)
            return;

        for (int i = m_UIBubbleChatList.Count - 1; i >= 0; i--)
        {
            if (m_UIBubbleChatList[i] == null)
                continue;

            if (m_UIBubbleChatList[i].GetEntitySlot() == nSlot)
            {
                m_UIBubbleChatList[i].Remove();
                continue;
            }
        }
    }
    
    /// <summary>
    /// Gathers the active bubbles tied to a slot into a new list, which is empty when none match.
    /// </summary>
    public List<UIBubbleChat> GetCurPetBubbleList(int nSlot)
    {
        List<UIBubbleChat> resultList = new List<UIBubbleChat>();
        for (int i = 0; i < m_UIBubbleChatList.Count; i++)
        {
            if (m_UIBubbleChatList[i] == null || !m_UIBubbleChatList[i].gameObject.activeSelf)
                continue;
            if (m_UIBubbleChatList[i].GetEntitySlot() == nSlot)
            {
                resultList.Add(m_UIBubbleChatList[i]);
            }
        }
        return resultList;
    }
}
