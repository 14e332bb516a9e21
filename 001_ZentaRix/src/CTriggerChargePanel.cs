/*
 * Drives a popup that shows charge progress, a list of reward items and a live countdown, with
 * buttons to go to charging or dismiss. OnReflectionInit wires the buttons and builds one item
 * component per award object. OnShow subscribes to the countdown event, then takes its data from a
 * positional parameter list or from the ActivityManager charge-regress info, and fills the label
 * and award slots. OnClose unsubscribes and OnRemove drops every reference, with mEveListen
 * keeping subscribe and unsubscribe paired.
 */
using Common;
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
using UnityEngine;

public class CTriggerChargePanel : GameUIPanelBase
{
    public ExUIRichLabel m_TopTipsLab;
    public UILabel m_BtmTipsLab;
    public UIButton m_CancelBtn;
    public UIButton m_GoToChargeBtn;
    public UIButton m_ExitBtn;

    public GameObject[] m_AwardObject;
    public UIGameItemEx2[] m_AwardArray;

    /// <summary>
    /// True while OnCounterDown is registered, so repeated shows or closes never add or remove the
    /// handler twice.
    /// </summary>
    private bool mEveListen = false;

    public override void OnReflectionInit()
    {
        if (m_CancelBtn != null)
        {
            // Cancel and exit share one handler, so both send the ignore request and close the
            // activity panel.
            EventDelegate.Set(m_CancelBtn.onClick, OnClickExitBtn);
        }
        if (m_GoToChargeBtn != null)
        {
            EventDelegate.Set(m_GoToChargeBtn.onClick, OnClickGoToChargeBtn);
        }
        if (m_ExitBtn != null)
        {
            EventDelegate.Set(m_ExitBtn.onClick, OnClickExitBtn);
        }
        if (m_AwardObject != null)
        {
            // Slots run parallel to m_AwardObject by index; if m_AwardObject is null the array
            // stays null and SetAward later returns without touching any slot.
            m_AwardArray = new UIGameItemEx2[m_AwardObject.Length];
            AttachUIItemComponent(m_AwardArray, m_AwardObject);
        }
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListener(true);
        if (m_BtmTipsLab != null)
        {
            // Blanked so no stale countdown text shows before the first counter event arrives.
            m_BtmTipsLab.text = string.Empty;
        }

        uint chargeSum = 0;
        uint curCharge = 0;
        string szTips = string.Empty;
        List<PBTemplateItemQuantity> awardList = null;
        List<object> paramList = showParam as List<object>;
        // With no parameters the panel falls back to the activity manager's data; if that is also
        // missing, the label is formatted from an empty string and the award slots are left as
        // they were.
        if (paramList == null || paramList.Count <= 0)
        {
            if (FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo != null && FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.award_list != null)
            {
                awardList = FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.award_list.item;
                chargeSum = FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.charge_sum;
                curCharge = FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.cur_charge_sum;
                szTips = FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.charge_desc;
            }
        }
        else
        {
            // Parameters are positional: [0] award list, [1] charge total, [2] current charge, [3]
            // format string; the uint casts unbox, so those entries must be boxed uint values, not
            // int.
            if (paramList.Count > 0)
            {
                awardList = paramList[0] as List<PBTemplateItemQuantity>;
            }
            if (paramList.Count > 1)
            {
                chargeSum = (uint)paramList[1];
            }
            if (paramList.Count > 2)
            {
                curCharge = (uint)paramList[2];
            }
            if (paramList.Count > 3)
            {
                szTips = (string)paramList[3];
            }
        }
        if (m_TopTipsLab != null)
        {
            try
            {
                // Placeholder {0} takes the current charge and {1} the total, e.g. "{0}/{1}" with
                // 30 and 100 gives "30/100"; a bad format string is only logged and the label
                // keeps its old text.
                m_TopTipsLab.text = string.Format(szTips, curCharge, chargeSum);
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.Message);
            }
        }

        SetAward(awardList);
    }

    public override void OnClose()
    {
        SetEventListener(false);
    }

    public override void OnRemove()
    {
        m_TopTipsLab = null;
        m_BtmTipsLab = null;
        m_CancelBtn = null;
        m_GoToChargeBtn = null;
        m_ExitBtn = null;
        if (m_AwardArray != null)
        {
            for (int index = 0; index < m_AwardArray.Length; ++index)
            {
                if (null != m_AwardArray[index])
                {
                    m_AwardArray[index].Clear();
                }
            }
            Array.Clear(m_AwardArray, 0, m_AwardArray.Length);
            m_AwardArray = null;
        }
        m_AwardObject = null;
    }

    private void OnClickGoToChargeBtn()
    {
        // Starts the charge flow first, then rolls the activity panel back unconditionally.
        FenteDex.Singleton<ChargeManager>.GetInstance().Go2Charge();
        GameUIManager.instance.CloseWindowToRollback("huodong_panel");
    }

    private void OnClickExitBtn()
    {
        // m_CanSend limits the ignore request to one send; it is cleared afterwards whether or not
        // charge-regress info existed.
        if (FenteDex.Singleton<ActivityManager>.GetInstance().m_CanSend)
        {
            if (FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo != null)
            {
                FenteDex.Singleton<ActivityManager>.GetInstance().IgnoreChargeRegress(FenteDex.Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.act_id);
            }
            FenteDex.Singleton<ActivityManager>.GetInstance().m_CanSend = false;
        }

        // Closes the activity panel only when it is visible, unlike the charge button, which
        // closes it without checking.
        if (GameUIManager.instance.IsPanelVisible("huodong_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("huodong_panel");
        }
    }

    void OnItemClicked(UIGameItemEx2 obj)
    {
        if (obj == null)
        {
            return;
        }
        ItemSheet sinfo = obj.GetSheet();
        if (sinfo != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sinfo, ShowTipsType.STT_ItemSheet);
        }
    }

    void OnCounterDown(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        // With no event parameters the remaining time stays 0.
        int paramCount = eve.GetParametersCout();
        uint second = 0;
        if (paramCount > 0)
        {
            eve.GetParameterUInt32(ref second, 0);
        }

        if (m_BtmTipsLab != null)
        {
            string stimeRemain = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(second);
            // The static string is expected to hold a {0} placeholder for the formatted remaining
            // time.
            string szTips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TriggerChargeCounter");
            m_BtmTipsLab.text = string.Format(szTips, stimeRemain);
        }
    }

    void SetEventListener(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChargeRegressCounterRefresh, OnCounterDown);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChargeRegressCounterRefresh, OnCounterDown);
            mEveListen = false;
        }
    }

    void SetAward(List<PBTemplateItemQuantity> awardlist)
    {
        if (awardlist == null || m_AwardArray == null || m_AwardArray.Length <= 0)
        {
            return;
        }
        int nCount = 0;
        UIGameItemEx2 item = null;
        // nCount is the next free slot and advances only when a slot is filled or cleared; awards
        // whose sheet name does not resolve are skipped without using a slot. Example: awards A,
        // B(unknown), C and four slots give slot0=A, slot1=C, nCount=2.
        for (int ix = 0; ix < awardlist.Count && nCount < m_AwardArray.Length; ++ix)
        {
            item = m_AwardArray[nCount];
            if (null == item)
            {
                continue;
            }
            
            PBTemplateItemQuantity pbItem = awardlist[ix];
            if (pbItem == null)
            {
                // A null award empties the slot and still consumes it, but does not activate its
                // object.
                item.SetSheet((ItemSheet)null, false);
            }
            else
            {
                ItemSheet sinfo = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(pbItem.sheet_name) as ItemSheet;
                if (sinfo == null)
                {
                    continue;
                }
                else
                {
                    item.SetSheet(sinfo, pbItem.count, false);
                    NGUITools.SetActiveSelf(item.gameObject, true);
                }
            }
            ++nCount;
        }
        // Hides every slot beyond the last one used, so leftovers from a previous show disappear.
        for (int ix = nCount; ix < m_AwardArray.Length; ++ix)
        {
            if (m_AwardArray[ix] == null)
            {
                continue;
            }
            else
            {
                NGUITools.SetActiveSelf(m_AwardArray[ix].gameObject, false);
            }
        }
    }

    /// <summary>
    /// Walks up to the shorter of the two arrays, adding the item component where it is missing,
    /// storing it at the same index and routing its clicks to the item tooltip.
    /// </summary>
    void AttachUIItemComponent(UIGameItemEx2[] items, GameObject[] gos)
    {
        if (items == null || gos == null)
        {
            return;
        }

        for (int ix = 0; ix < gos.Length; ++ix)
        {
            if (ix >= items.Length)
            {
                break;
            }

            if (gos[ix] == null)
            {
                continue;
            }

            if (gos[ix].GetComponent<UIGameItemEx2>() == null)
            {
                gos[ix].AddComponent<UIGameItemEx2>();
            }

            items[ix] = gos[ix].GetComponent<UIGameItemEx2>();
            if (items[ix] == null)
            {
                continue;
            }

            items[ix].SetOnClicked(OnItemClicked);
        }
    }
}
