/*
 * Shows a quick gem compose dialog with the gem being combined and its required count, the gem it
 * becomes, and the LingQi and coin cost. OnShow takes a string list holding the source gem's sheet
 * name, slot id and slot index. SetUIValues resolves the sheets and gem rule entries and sums the
 * costs into m_CostLQ and m_CostCoin. The compose button hands the coin cost to
 * VItemManager.WantConsume, whose callback sends the compose request for the stored slot. Clicking
 * either gem icon shows that gem's item tooltip.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;

public class ComposePanel : GameUIPanelBase
{
    private UIGameItemEx2 m_BeforGameItem = null;
    private UIGameItemEx2 m_AfterGameItem = null;
    private ExUIRichLabel m_SpeedLingQiLabel = null;
    private ExUIRichLabel m_SpeedCoinLabel = null;
    private UILabel m_BeforeGemNumLabel = null;
    private UILabel m_BeforeGemNameLabel = null;
    private UILabel m_AfterGemNumLabel = null;
    private UILabel m_AfterGemNameLabel = null;

    /// <summary>
    /// Summed costs from the compose, remove and enchase entries; set by SetUIValues and read when
    /// the compose button is pressed.
    /// </summary>
    private int m_CostLQ = 0;
    private int m_CostCoin = 0;

    private DfnGemCompose m_DfnGemCompose = null;
    private ItemSheet m_AfterItemsheet = null;
    private ItemSheet m_BeforeItemSheet = null;

    /// <summary>
    /// Target slot sent with the compose request; parsed from the OnShow parameters and kept from
    /// the previous showing when the list is too short to include it.
    /// </summary>
    private uint m_SlotId = 0;
    private uint m_SlotIndex = 0;

    void Awake()
    {
        GameObject anchorObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (anchorObj != null)
        {
            UIButton closeBtn = ObjectCommon.GetChildUIButton(anchorObj, "Btn0");
            if( closeBtn != null )
            { 
                EventDelegate.Set( closeBtn.onClick, new EventDelegate.Callback( OnClickCloseBtn ) );
            }
            UIButton composeBtn = ObjectCommon.GetChildUIButton(anchorObj, "Btn1");
            if (composeBtn != null)
            {
                EventDelegate.Set(composeBtn.onClick, new EventDelegate.Callback(OnClickComposeBtn));
            }

            //before
            GameObject beforeObj = ObjectCommon.GetChild(anchorObj, "J0", false);
            if (beforeObj != null)
            {
                // Both gem icons share OnClickItemBtn, which uses the sheet held by the clicked
                // icon.
                m_BeforGameItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(beforeObj, "it0");
                if (m_BeforGameItem != null)
                {
                    m_BeforGameItem.SetOnClicked(OnClickItemBtn);
                }
                m_BeforeGemNameLabel = ObjectCommon.GetChildUILabel(beforeObj, "Label0");
                if (m_BeforeGemNameLabel != null)
                {
                    m_BeforeGemNameLabel.text = string.Empty;
                }
                m_BeforeGemNumLabel = ObjectCommon.GetChildUILabel(beforeObj, "Label1");
                if (m_BeforeGemNumLabel != null)
                {
                    m_BeforeGemNumLabel.text = string.Empty;
                }
            }

            //after
            GameObject afterObj = ObjectCommon.GetChild(anchorObj, "J1", false);
            if (afterObj != null)
            {
                m_AfterGameItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(afterObj, "it0");
                if (m_AfterGameItem != null)
                {
                    m_AfterGameItem.SetOnClicked(OnClickItemBtn);
                }
                m_AfterGemNameLabel = ObjectCommon.GetChildUILabel(afterObj, "Label0");
                if (m_AfterGemNameLabel != null)
                {
                    m_AfterGemNameLabel.text = string.Empty;
                }
                m_AfterGemNumLabel = ObjectCommon.GetChildUILabel(afterObj, "Label1");
                if (m_AfterGemNumLabel != null)
                {
                    m_AfterGemNumLabel.text = string.Empty;
                }
            }

            m_SpeedLingQiLabel = ObjectCommon.GetChildRichLabel(anchorObj, "rl1");
            if (m_SpeedLingQiLabel != null)
            {
                m_SpeedLingQiLabel.text = string.Empty;
                // The LingQi cost label starts hidden; SetUIValues fills its text but does not
                // change its visibility.
                m_SpeedLingQiLabel.gameObject.SetActive(false);
            }

            m_SpeedCoinLabel = ObjectCommon.GetChildRichLabel(anchorObj, "rl0");
            if (m_SpeedCoinLabel != null)
            {
                m_SpeedCoinLabel.text = string.Empty;
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        string sheetName = string.Empty;
        List<string> paramList = showParam as List<string>;
        // Without a list nothing is refreshed, and the labels keep their previous text or the
        // empty text set in Awake.
        if (paramList == null)
        {
            return;
        }
        if (paramList.Count > 0)
        {
            sheetName = paramList[0];
        }
        if (paramList.Count > 1)
        {
            // uint.TryParse writes 0 when the text is not a number, so a bad slot value becomes 0
            // instead of keeping the old one.
            uint.TryParse(paramList[1], out m_SlotId);
        }
        if (paramList.Count > 2)
        {
            uint.TryParse(paramList[2], out m_SlotIndex);
        }
        SetUIValues(sheetName);
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        m_BeforGameItem = null;
        m_AfterGameItem = null;
        m_SpeedLingQiLabel = null;
        m_SpeedCoinLabel = null;
        m_BeforeGemNumLabel = null;
        m_BeforeGemNameLabel = null;
        m_AfterGemNumLabel = null;
        m_AfterGemNameLabel = null;
    }

    private void SetUIValues(string sheetName)
    {
        // The sheet name from OnShow must resolve to an ItemSheet; a missing sheet or a sheet of
        // another type stops the refresh.
        m_BeforeItemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(sheetName) as ItemSheet;
        if (m_BeforeItemSheet == null)
        {
            return;
        }
        GemRuleSheet gemRuleSh = FenteDex.Singleton<SheetManager>.GetInstance().GetGemRuleSheet();
        if (gemRuleSh == null)
        {
            return;
        }
        // Compose rules are keyed by the resulting level: a level 3 gem looks up entry 4, whose
        // materialCount is shown as the number of level 3 gems needed.
        m_DfnGemCompose = gemRuleSh.GetGemCompose(m_BeforeItemSheet.gemLevel + 1);
        if (m_DfnGemCompose == null)
        {
            return;
        }
        if (m_BeforeGemNumLabel != null)
        {
            m_BeforeGemNumLabel.text = string.Format("x {0}", m_DfnGemCompose.materialCount);
        }
        if (m_AfterGemNumLabel != null)
        {
            m_AfterGemNumLabel.text = "x 1";
        }
        
        //before gem
        if (m_BeforGameItem != null)
        {
            m_BeforGameItem.SetSheet(m_BeforeItemSheet);
        }
        if (m_BeforeGemNameLabel != null)
        {
            m_BeforeGemNameLabel.text = m_BeforeItemSheet.m_Name;
        }

        //after gem
        m_AfterItemsheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(m_BeforeItemSheet.gemTarget) as ItemSheet;
        if (m_AfterGameItem != null && m_AfterItemsheet != null)
        {
            m_AfterGameItem.SetSheet(m_AfterItemsheet);
        }
        if (m_AfterGemNameLabel != null && m_AfterItemsheet != null)
        {
            m_AfterGemNameLabel.text = m_AfterItemsheet.m_Name;
        }

        int hasLingQi = 0;
        // LingQi is read from MoneyManger only when entity 0 is a UserEntity; otherwise the held
        // amount counts as 0.
        UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetEntity(0)as UserEntity;
         if (userEntity != null)
        {
            hasLingQi = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.LingQi);
        }

        if (m_DfnGemCompose == null)
        {
            return;
        }
        // The total is the compose entry for the next level plus the remove and enchase entries
        // for the current level. Example: compose 100 LingQi and 500 coin, remove 20 and 100,
        // enchase 30 and 200 give 150 LingQi and 800 coin.
        m_CostLQ = m_DfnGemCompose.lingQi;
        m_CostCoin = m_DfnGemCompose.cost;
        DfnGemRemove dfnGemRemove = gemRuleSh.GetDfnGemRemove(m_BeforeItemSheet.gemLevel);
        if (dfnGemRemove != null)
        {
            m_CostLQ += dfnGemRemove.lingQi;
            m_CostCoin += dfnGemRemove.cost;
        }

        DfnGemEnchase dfnGemEnchase = gemRuleSh.GetDfnGemEnchase(m_BeforeItemSheet.gemLevel);
        if (dfnGemEnchase != null)
        {
            m_CostLQ += dfnGemEnchase.lingQi;
            m_CostCoin += dfnGemEnchase.cost;
        }
        if (m_SpeedLingQiLabel != null)
        {
            // Held LingQi is compared with the compose entry's own lingQi; when it is lower, the
            // total is wrapped in the TextDecrease style markup.
            if (hasLingQi >= m_DfnGemCompose.lingQi)
            {
                m_SpeedLingQiLabel.text = string.Format("{0}：{1}{2}",
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemSpeedLingqi"), m_CostLQ, "[I=1,34,34]#ui_icon_1:lingqi[/I]");
            }
            else
            {
                m_SpeedLingQiLabel.text = string.Format("{0}：[S=TextDecrease]{1}[/S]{2}",
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemSpeedLingqi"), m_CostLQ, "[I=1,34,34]#ui_icon_1:lingqi[/I]");
            }
        }
        if (m_SpeedCoinLabel != null)
        { 
            // The coin icon markup comes from GemSlotManager for the compose entry's money type.
            m_SpeedCoinLabel.text = string.Format("{0}：{1}{2}",
                T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemSpeedLingqi"), m_CostCoin, FenteDex.Singleton<GemSlotManager>.Instance.GetMoneyImage(m_DfnGemCompose.moneyType));
        }
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("compose_panel");
    }

    private void OnClickComposeBtn()
    {
        // Only the coin total is passed; OnComposeGem is the callback handed to WantConsume.
        Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.GemCompose, m_CostCoin, OnComposeGem);
    }

    private void OnComposeGem()
    {
        // Uses the slot id and index stored by OnShow.
        MsgGem.SendGemQuickCompose(m_SlotId, m_SlotIndex);
    }

    private void OnClickItemBtn(UIGameItemEx2 currentSel)
    {
        // Ignores clicks on an icon without a sheet, such as the result icon when gemTarget did
        // not resolve.
        if (currentSel == null || currentSel.GetSheet() == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSel.GetSheet());
    }
}
