/*
 * Drives one row of a daily top-up list. Init binds the row's child widgets once. SetInfo then
 * fills the title, progress text, reward slots and button state from one day's
 * CDailyChargeContent, plus day and progress data read from the DailyChargeManager singleton.
 * SetDrawState also writes the current day's sign state back into that shared manager. Clicking
 * the row's button raises a GEChargeSignUpChargeClick client event carrying the row's day and
 * content, which CDailyChargePanel's OnChargeClick turns into a payment call. Release drops the
 * widget references and the reward array, and after that SetInfo returns immediately.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using UnityEngine;

internal class CDailyChargeItemEx : EXUIListItemTest
{
    public GameObject m_Obj;

    private ExUIRichLabel m_Title;

    private UIButton m_ChargeButton;

    private UILabel m_ChargeDesLabel;

    private UISprite m_AlreadyDrawSp;

    private UILabel m_ChargeProgressLabel;

    private int m_Day = 1;

    private CDailyChargeContent m_ChargeContent;

    /// <summary>
    /// The slot count comes from the client setting DailyChargeEveryItemNum. SetItemsInfo fills
    /// only as many slots as both the reward list and this array allow.
    /// </summary>
    private UIGameItemEx2[] m_AwardItems = new UIGameItemEx2[xyjClient.Setting.DailyChargeEveryItemNum];

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        base.Init(obj);
        m_Obj = obj;
        m_Title = ObjectCommon.GetChildRichLabel(m_Obj, "rl1");

        if (m_Title != null)
        {
            m_Title.text = string.Empty;
        }
        m_AlreadyDrawSp = ObjectCommon.GetChildUISprite(m_Obj, "ss");
        if (m_AlreadyDrawSp != null)
        {
            // The flag sprite starts visible, and SetFlagSprite later hides it for rows whose
            // status is None.
            NGUITools.SetActiveSelf(m_AlreadyDrawSp.gameObject, true);
        }

        // Only children it0 to it3 are looked up, and indexes past the array length are skipped.
        // Slots beyond either limit stay null, and the later loops here skip null slots.
        for (int i = 0; i < 4; i++)
        {
            if (i >= m_AwardItems.Length || i >= m_AwardItems.Length)
            {
                continue;
            }
            var itemObj = ObjectCommon.GetChild(m_Obj, "it" + i, false);
            if (itemObj != null)
            {
                m_AwardItems[i] = itemObj.GetComponent<UIGameItemEx2>();
                if (m_AwardItems[i] == null)
                {
                    // A child without the item component gets one added, so each found child
                    // yields a usable slot.
                    m_AwardItems[i] = itemObj.AddComponent<UIGameItemEx2>();
                }
            }
           

        }
        m_ChargeButton = ObjectCommon.GetChildUIButton(m_Obj, "b_ok");
        if (m_ChargeButton != null)
        {
            // EventDelegate.Set replaces any existing onClick handlers, so calling Init again does
            // not stack click callbacks.
            EventDelegate.Set(m_ChargeButton.onClick, OnClickDrawBtn);
            m_ChargeDesLabel = ObjectCommon.GetChildUILabel(m_ChargeButton.gameObject, "Label");
        }
        m_ChargeProgressLabel = ObjectCommon.GetChildUILabel(m_Obj, "progress");
    }

    public void SetInfo(CDailyChargeContent cChargeActExContent, int mChargeSum, int day)
    {
        if (cChargeActExContent == null || m_AwardItems == null)
        {
            return;
        }
        m_Day = day;

        SetDrawState(cChargeActExContent);

        SetItemsInfo(cChargeActExContent.mRewardList);
        if (m_ChargeProgressLabel != null)
        {
            // The row's day is one-based while the manager's charge counters are read by a
            // zero-based index, so day 3 reads index 2.
            m_ChargeProgressLabel.text = string.Format("{0}/{1}",
            FenteDex.Singleton<DailyChargeManager>.GetInstance().GetChargeTime(m_Day - 1),
            FenteDex.Singleton<DailyChargeManager>.GetInstance().GetLimitChargeTime(m_Day - 1));
        }
        if (m_Title == null)
        {
            return;
        }

        // The content is stored only past the title check. While it is null, OnClickDrawBtn raises
        // no event.
        m_ChargeContent = cChargeActExContent;

        // The paid amount shows as zero until the status is nonzero, then as the full amount. With
        // mBlueDiamond 60, status 0 gives "0/60" and any other status gives "60/60", followed by
        // inline icon markup.
        uint cost = (uint)(cChargeActExContent.mChargeStatus == 0 ? 0 : cChargeActExContent.mBlueDiamond);
        string format = string.Format("{0}/{1}", cost, cChargeActExContent.mBlueDiamond) + "[I=1,34,34]#ui_icon_1:xianyu[/I]";
        // mChargeDes is a format string that receives the day as {0} and the progress text with
        // its icon markup as {1}.
        m_Title.text = string.Format(cChargeActExContent.mChargeDes, day, format);
    }

    public void SetChargeBtnEnable(bool enable)
    {
        if (m_ChargeButton == null)
        {
            return;
        }
        m_ChargeButton.isEnabled = enable;
    }

    /// <summary>
    /// Compares this row's day with the manager's m_CurChargeDay. When that is zero, it marks the
    /// shared state Over and hides the button. The same day enables the button and shows it only
    /// while the status is None. An earlier day hides the button, and a later day leaves the button
    /// in place but disabled.
    /// </summary>
    private void SetDrawState(CDailyChargeContent cChargeActExContent)
    {
        if (m_ChargeButton == null)
        {
            return;
        }
        if (cChargeActExContent == null)
        {
            m_ChargeButton.gameObject.SetActive(false);
        }
        if (m_ChargeDesLabel != null)
        {            
            m_ChargeDesLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChargeMoney");
        }
        // This branch returns before SetFlagSprite, so the flag keeps whatever state it already
        // had.
        if (FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay == 0)
        {
            FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurDayChargeState = (TActChargeSignType)(TActChargeSignType.enActChargeSign_Over);
            AlreadyCharge();
            return;
        }
        else
        {
            if (m_Day == FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay)
            {
                SetChargeBtnEnable(true);
                // Only the row matching the current day copies its status into the shared manager
                // field.
                FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurDayChargeState = (TActChargeSignType)(cChargeActExContent.mChargeStatus);
                NGUITools.SetActiveSelf(m_ChargeButton.gameObject, FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurDayChargeState == TActChargeSignType.enActChargeSign_None);
            }
            else
            {
                if (m_Day < FenteDex.Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay)
                {
                    AlreadyCharge();
                }
                else
                {
                    SetChargeBtnEnable(false);
                }
            }
        }

        SetFlagSprite((TActChargeSignType)cChargeActExContent.mChargeStatus);
    }

    private void SetFlagSprite(TActChargeSignType type)
    {
        if (m_AlreadyDrawSp == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_AlreadyDrawSp.gameObject, true);
        string spriteName = string.Empty;
        // Over and Express map to sprite names, and None hides the flag. Any other value leaves
        // the flag visible with an empty sprite name.
        switch (type)
        {
            case TActChargeSignType.enActChargeSign_Over:
                spriteName = "yilingqu1";
                break;
            case TActChargeSignType.enActChargeSign_Express:
                spriteName = "guoqi";
                break;
            case TActChargeSignType.enActChargeSign_None:               
                NGUITools.SetActiveSelf(m_AlreadyDrawSp.gameObject, false);
                break;
        }
        m_AlreadyDrawSp.spriteName = spriteName;
    }

    /// <summary>
    /// 充值完成
    /// </summary>
    private void AlreadyCharge()
    {
        if (m_ChargeButton != null)
        {
            NGUITools.SetActiveSelf(m_ChargeButton.gameObject, false);
        }
    }

    private void SetItemsInfo(List<SItemInfo> awardItemList)
    {
        if (awardItemList == null || awardItemList.Count == 0)
        {
            ClearUIItems();
            return;
        }
        // i is declared outside the loop so that the clearing loop below resumes from the first
        // unfilled slot. With 2 rewards and 4 slots, slots 0 and 1 are filled and slots 2 and 3
        // are cleared.
        int i = 0;
        for (; i < awardItemList.Count; i++)
        {
            if (i >= m_AwardItems.Length)
            {
                break;
            }
            if (m_AwardItems[i] == null)
            {
                continue;
            }
            var itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(awardItemList[i].itemSheetId);           
            m_AwardItems[i].SetSheet(itemSheet, awardItemList[i].count, true);
            m_AwardItems[i].gameObject.SetActive(true);
        }
        // Slots past the reward count are cleared and hidden. Filled slots are re-activated
        // above.
        for (; i < m_AwardItems.Length; i++)
        {
            if (m_AwardItems[i] == null)
            {
                continue;
            }
            m_AwardItems[i].Clear();
            m_AwardItems[i].gameObject.SetActive(false);
        }
    }

    public override void Release()
    {
        base.Release();
        m_Obj = null;
        m_Title = null;
        m_ChargeButton = null;
        m_ChargeDesLabel = null;
        m_AlreadyDrawSp = null;
        m_ChargeProgressLabel = null;
        if (m_AwardItems != null)
        {
            for (int i = 0; i < m_AwardItems.Length; i++)
            {
                if (m_AwardItems[i] == null)
                {
                    continue;
                }
                m_AwardItems[i].Clear();                
            }
            // Each item is cleared, then the array is emptied and dropped. SetInfo checks
            // m_AwardItems and returns early from then on.
            Array.Clear(m_AwardItems, 0, m_AwardItems.Length);
            m_AwardItems = null;
        }
    }

    private void ClearUIItems()
    {
        if (m_AwardItems == null)
        {
            return;
        }
        for (int i = 0; i < m_AwardItems.Length; i++)
        {
            if (m_AwardItems[i] == null)
            {
                continue;
            }
            m_AwardItems[i].Clear();
            m_AwardItems[i].gameObject.SetActive(false);
        }
    }

    private void OnClickDrawBtn()
    {        
        if (m_ChargeContent == null)
        {
            return;
        }
        // Parameters are appended in the order the panel's OnChargeClick reads them: index 0 is
        // the day and index 1 is the content.
        var eve = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEChargeSignUpChargeClick);
        if (eve != null)
        {           
            eve.AddParameter(m_Day);
            eve.AddParameter(m_ChargeContent);
        }
    }
}
