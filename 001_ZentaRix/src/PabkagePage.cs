/*
 * Builds one page of bag slots and handles clicks on them. AddPageItem clones the hidden template
 * found by Init into a four-column grid, and sets each clone up as an item, a masked empty slot or
 * a masked and locked slot. Clicking an item shows its tooltip. Clicking an empty slot past the
 * bag's slot count asks for the expansion cost, and confirming sends the expand request. The
 * click, tip and send callbacks share m_curPage and m_WantBugSlotIndex, and a timestamp throttles
 * repeat requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


class PabkagePage : EXUIListItemTest
{
    // 注意1: 这个值一旦确定就不可再在运行期更改，否则引起Bug!!!
    const int m_BagUICountPerPage = 20;
    /// <summary>
    /// Minimum number of seconds between expand requests, measured with UnityEngine.Time.time.
    /// </summary>
    const float m_RequestInternelProtect = 1.0f;

    // Template objects.
    GameObject m_TemplateObj = null;
    // items placeholder.
    GameObject m_List = null;

    /// <summary>
    /// Clones created by AddPageItem, which DataClear destroys.
    /// </summary>
    List<GameObject> mUIItemObjList = new List<GameObject>();

    /// <summary>
    /// Set only when a request is actually sent, so a click the player cancels does not start the
    /// throttle.
    /// </summary>
    float m_LastRequireBagExpandTimeStamp = 0;


    /// <summary>
    /// Turns a slot's local index into an absolute bag slot index when it is clicked.
    /// </summary>
    int m_curPage = 0;

    /// <summary>
    /// Absolute slot chosen by the last click past capacity. The tip and send callbacks read it
    /// after the click returns.
    /// </summary>
    int m_WantBugSlotIndex;

    public PabkagePage()
    {
    }

    public override void Init(GameObject obj)
    {
        base.Init(obj);
        mObj = obj;
        m_List = ObjectCommon.GetChild(obj, "list");
        m_TemplateObj = ObjectCommon.GetChild(obj, "list/template");
        // The template stays hidden so only its clones are visible.
        if (m_TemplateObj != null)
        {
            m_TemplateObj.SetActive(false);
        }

    }

    public override void Reset(GameObject parent)
    {
        base.Reset(parent);
    }

    public override void Release()
    {
        base.Release();
    }

    public override void DataClear()
    {
        base.DataClear();
        for (int i = 0; i < mUIItemObjList.Count; i++)
        {
            if (mUIItemObjList[i] != null)
                NGUITools.DestroyImmediate(mUIItemObjList[i]);
        }
    }


    /// <summary>
    /// Here i is the slot's index within this page, list holds this page's items, and openCount is
    /// compared against absolute slot indices.
    /// </summary>
    public void AddPageItem(int i, int curPage, int openCount, TBagTabType mBagTabType, List<INVENTORY.TInvLocation> list)
    {
        // Stored before the null checks, so clicks use the newest page even when no clone is
        // built.
        m_curPage = curPage;
        if (m_TemplateObj == null || m_List == null || list == null)
            return;
        GameObject ui = UnityEngine.Object.Instantiate(m_TemplateObj) as GameObject;
        ui.SetActive(true);

        ui.name = string.Format("it{0}", i);
        ui.transform.parent = m_List.transform;
        ui.transform.localScale = Vector3.one;
        // Four columns 97 apart and rows 92 apart, so i = 5 sits at (97, -92).
        ui.transform.localPosition = new Vector3(i % 4 * 97, i / 4 * -92, -1);
        mUIItemObjList.Add(ui);

        UIGameItemEx2 itemGameItem = ui.AddComponent<UIGameItemEx2>();
        if (itemGameItem == null)
        {
            return;
        }

        // Indices past the end of the list are treated as empty slots.
        if (i < list.Count)
        {
            INVENTORY.TInvLocation data = list[i];
            if (data == null)
            {
                return;
            }

            itemGameItem.SetMask(false);
            itemGameItem.SetLock(false);
            itemGameItem.SetInfo(data, Common.ERole.NB_ROLES, Common.ESex.NoSex);
            itemGameItem.SetUIIndex(i);
            itemGameItem.SetOnClicked(OnBagItemClicked);
        }
        else
        {
            //空数据
            itemGameItem.SetUIIndex(i);
            itemGameItem.SetOnClicked(OnBagItemClicked);
            // Page 2, i = 5 gives 2 * 20 + 5 = 45.
            int slotIndex = curPage * m_BagUICountPerPage + i;
            if (slotIndex < openCount)
            {
                // Open empty slots are masked, except in the material tab.
                if (mBagTabType != TBagTabType.EBT_Material)
                {
                    itemGameItem.SetMask(true);
                }
            }
            else if (slotIndex >= openCount)
            {
                itemGameItem.SetMask(true);
                itemGameItem.SetLock(true);
            }
        }
    }

    /// <summary>
    /// 背包中道具项点击处理
    /// </summary>
    /// <param name="currentSelect"></param>
    private void OnBagItemClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }

        if (currentSelect.GetInfo() == null)
        {
            // 背包空位
            float curTime = UnityEngine.Time.time;
            float interval = curTime - m_LastRequireBagExpandTimeStamp;
            // A click within a second of the last sent request only shows a message.
            if (interval < m_RequestInternelProtect)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CLIENT_REQUIRE_TOO_FREQUENCLY");
                return;
            }
            int currentPage = m_curPage;
            int uiLocalIndex = currentSelect.GetUIIndex;
            int slotIndex = currentPage * m_BagUICountPerPage + uiLocalIndex;
            InvBase bag = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
            int bagSlotCount = bag.GetSlotCount();
            // An empty slot inside the current capacity does nothing when clicked.
            if (slotIndex >= bagSlotCount)
            {

                m_WantBugSlotIndex = slotIndex;
                //计算需要消耗
                int consumeCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().CalcBagExpandCost(bagSlotCount, slotIndex);
                // Nothing is offered when the cost is zero or less. SendBagExpandRequest and
                // HandleBagExpandConsumeTip are passed to WantConsume as callbacks.
                if (consumeCount > 0)
                {
                    FenteDex.Singleton<VItemManager>.GetInstance().WantConsume(Common.TConsumeFunction.BagExpand, consumeCount,
                        SendBagExpandRequest, null, null, false, HandleBagExpandConsumeTip, 0);
                }
            }

            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enBag, currentSelect.GetInfo());
    }

    /// <summary>
    /// 背包格子开启
    /// </summary>
    void SendBagExpandRequest()
    {
        m_LastRequireBagExpandTimeStamp = UnityEngine.Time.time;
        FenteDex.Singleton<PlayerInvManager>.GetInstance().BagExpand(m_WantBugSlotIndex, INVENTORY.TInventory.enBag);
    }

    /// <summary>
    /// 背包格子开启 最终确认
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    string HandleBagExpandConsumeTip(string content)
    {
        string ret = null;
        InvBase bag = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        int bagSlotCount = bag.GetSlotCount();
        // Counts the slots up to and including the chosen one. Slot 45 with 40 open slots gives 6.
        int openCount = m_WantBugSlotIndex - bagSlotCount + 1;

        // Go on normal.
        if (openCount > 0)
        {
            string srcTemplateStr = FenteDex.Singleton<VItemManager>.GetInstance().GetVitemConsumeTip(Common.TConsumeFunction.BagExpand);
            // Fills the looked-up template with the slot count as {0} and the given content as
            // {1}. If no slot needs opening, the method returns null.
            ret = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal(srcTemplateStr), openCount, content);
        }

        return ret;
    }
}
