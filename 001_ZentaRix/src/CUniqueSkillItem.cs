/*
 * Shows one unique-skill row: the usual name, level, description, requirement, cost text and icon,
 * plus up to two item-cost slots. Init binds the widgets and adds a UIGameItemEx2 to the children
 * "costItem0" and "costItem1". SetSkillInfo redraws the row, and then SetCostItemsInfo fills the
 * slots from the server's item_cost list or, when that list is empty, from the next-level config.
 * Clear and HideCostItems both hide the slots, so a slot shows only what the latest SetSkillInfo
 * placed there. m_IsCanUp, set in SetSkillInfo, gates the upgrade request.
 */
using System;
using BattleModule;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3MsgHandle;
using T3StringManager;

class CUniqueSkillItem
{
    /// <summary>
    /// Number of cost slots; it sets the array size and the child names "costItem0" up to
    /// "costItem1".
    /// </summary>
    private const int C_COST_ITEM_CNT = 2;
    //控件引用
    private UIButton m_UpLevel;
    private UILabel m_Name;
    private UILabel m_Level;
    private ExUIRichLabel m_Detial;
    private ExUIRichLabel m_UpLimit;
    private ExUIRichLabel m_UpMoney;
    private GameObject m_SkillIcon;
    private UIDynamicEffect m_Effect;
    /// <summary>
    /// Slot widgets; null until Init, and entries may be null if AddChildComponent returns null.
    /// </summary>
    UIGameItemEx2[] mCostItems;

    /// <summary>
    /// Stored for the click handlers, which read its id and pass it to the tooltip.
    /// </summary>
    public PBSkillInfo m_Skill = null;
    public GameObject m_Obj = null;
    UIIconBaseEx mSprIcon = new UIIconBaseEx();
    /// <summary>
    /// Reset to true at each SetSkillInfo and then replaced by the IfCanLearnNextSkill result.
    /// </summary>
    private bool m_IsCanUp = true;

    public void Init(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        m_Obj = obj;

        //按钮升级
        m_UpLevel = ObjectCommon.GetChildUIButton(obj, "Btn0");
        if (null != m_UpLevel)
        {
            // EventDelegate.Set replaces the handler list, so repeated Init calls do not add extra
            // handlers.
            EventDelegate.Set(m_UpLevel.onClick, OnClickedUpLevelBtn);
        }

        //技能名称
        m_Name = ObjectCommon.GetChildUILabel(obj, "rl0");
        //技能等级
        m_Level = ObjectCommon.GetChildUILabel(obj, "rl1");
        //描述信息
        m_Detial = ObjectCommon.GetChildRichLabel(obj, "rl2");
        //升级限制
        m_UpLimit = ObjectCommon.GetChildRichLabel(obj, "rl3");
        //升级费用
        m_UpMoney = ObjectCommon.GetChildRichLabel(obj, "rl4");
        //技能图片
        m_SkillIcon = ObjectCommon.GetChild(obj, "it0");
        if (null != m_SkillIcon)
        {
            //属性图片
            {
                UISlicedSprite icon = ObjectCommon.GetChildUISlicedSprite(m_SkillIcon, "ss3");
                if (null != icon)
                {
                    mSprIcon.SetSprite(icon);
                }
            }
            UIButton m_Skill_Btn = ObjectCommon.GetChildUIButton(m_SkillIcon, "b1");
            if (null != m_Skill_Btn)
            {
                EventDelegate.Set(m_Skill_Btn.onClick, OnClichSkillBtn);
            }
        }
        GameObject effect = ObjectCommon.GetChild(obj, "effect");
        if (null != effect)
        {
            m_Effect = effect.GetComponent<UIDynamicEffect>();
        }
        // Slot i is bound to the child named "costItem" + i, so index 0 maps to "costItem0".
        mCostItems = new UIGameItemEx2[C_COST_ITEM_CNT];
        for(int index = 0;index<mCostItems.Length;++index)
        {
            mCostItems[index] = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "costItem"+index);
        }
    }

    /// <summary>
    /// Besides the texts and icon it hides the cost slots, so a row whose config lookup fails shows
    /// no leftover items.
    /// </summary>
    public void Clear()
    {
        if (null != m_Name)
        {
            m_Name.text = string.Empty;
        }
        if (null != m_Level)
        {
            m_Level.text = string.Empty;
        }
        if (null != m_Detial)
        {
            m_Detial.text = string.Empty;
        }
        if (null != m_UpLimit)
        {
            m_UpLimit.text = string.Empty;
        }
        if (null != m_UpMoney)
        {
            m_UpMoney.text = string.Empty;
        }
        if (mSprIcon != null)
        {
            mSprIcon.Clear();
        }
        HideCostItems();
    }
    /// <summary>
    /// Skips null slots and does nothing before Init has built the array.
    /// </summary>
    void HideCostItems()
    {
        if (mCostItems == null)
        {
            return;
        }
        for (int index = 0; index < mCostItems.Length; ++index)
        {
            if(mCostItems[index] == null)
            {
                continue;
            }
            mCostItems[index].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Plays the bound effect and queues the "SkillLvUp" prompt with the learn-skill sound, without
    /// redrawing the row.
    /// </summary>
    public void PlayEffect()
    {
        if (null != m_Effect)
        {
            m_Effect.OnPlay();
        }
        Singleton<MessagePromptMgr>.GetInstance().AddMessagePromptByStaticString("SkillLvUp", "SkillLvUp", null,
            Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.ExAudioLearnSkilll));
    }

    public void SetSkillInfo(PBSkillInfo skill)
    {
        if (null == skill)
        {
            return;
        }
        //清除界面上现在显示的内容
        Clear();
        //重新加载控件
        m_IsCanUp = true;
        m_Skill = skill;
        // Rows are looked up by id and level; a level-2 skill reads rows 2 and 3.
        SkillCfgData nowData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level);
        SkillCfgData nextData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level + 1);
        // The current-level row supplies the display, and the next-level row stands in when it is
        // missing, e.g. for a level-0 skill with no level-0 row.
        SkillCfgData actualData = null;
        if (nowData != null)
        {
            actualData = nowData;
        }
        else if (nextData != null)
        {
            actualData = nextData;
        }
        // Returning here leaves the slots hidden, because Clear has already hidden them.
        if (actualData == null || actualData.m_UIInfoData == null)
        {
            return;
        }
        if (null != m_Name)
        {
            m_Name.text = actualData.m_UIInfoData.m_sSkillName;
        }
        if (null != m_Level)
        {
            m_Level.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), m_Skill.level);
        }
        if (null != m_Detial)
        {
            m_Detial.text = string.Format("{0}", actualData.m_UIInfoData.m_sSkillTypeDes);
        }
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();

        m_IsCanUp = Singleton<BattleDataManager>.GetInstance().IfCanLearnNextSkill(m_Skill,user.GetLevelValue());
        // No next-level row means the top level: the requirement and cost texts are blanked, and
        // SetCostItemsInfo hides the slots because nextData is null.
        if (nextData != null)
        {
            if (null != m_UpLimit)
            {
                m_UpLimit.text = string.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"), nextData.m_nNeedLevel);
                // Colour reflects only the level requirement: need 40 at user level 38 gives
                // LackRed.
                if (nextData.m_nNeedLevel <= user.GetLevelValue())
                {
                    m_UpLimit.color = PkgSetting.MainText;
                }
                else
                {
                    m_UpLimit.color = PkgSetting.LackRed;
                }
            }
            if (null != m_UpMoney)
            {
                m_UpMoney.text = SkillManager.GetMoneyCostDescription(skill, nextData);
            }
            if (m_UpLevel != null)
            {
                // The collider and sprite follow m_IsCanUp, so a blocked upgrade cannot be clicked
                // and looks disabled.
                m_UpLevel.collider.enabled = m_IsCanUp;
                if (m_IsCanUp)
                {
                    m_UpLevel.normalSprite = m_UpLevel.hoverSprite;
                }
                else
                {
                    m_UpLevel.normalSprite =m_UpLevel.disabledSprite;
                }
            }
        }
        else
        {
            if (null != m_UpLimit)
            {
                m_UpLimit.text = string.Empty;
            }
            if (null != m_UpMoney)
            {
                m_UpMoney.text = string.Empty;
            }
        }
        // Runs after the texts so the slots follow the same nextData choice; a null nextData hides
        // them.
        SetCostItemsInfo(skill,nextData);
        // Level 0 greys the icon; negative levels leave the grey state untouched.
        if (m_Skill.level == 0)
        {
            mSprIcon.SetGrey(true);
        }
        else if (m_Skill.level > 0)
        {
            mSprIcon.SetGrey(false);
        }
        mSprIcon.SetIcon(actualData.m_UIInfoData.m_sAtlas, actualData.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
    }
    /// <summary>
    /// Picks the source list. An empty server item_cost falls back to the config's
    /// m_LevelUpItemList, and a non-empty one is used as sent. Slots past the list end get null and
    /// are hidden: a one-entry list shows slot 0 and hides slot 1, and entries beyond two are not
    /// shown.
    /// </summary>
    void SetCostItemsInfo(PBSkillInfo skill,SkillCfgData nextData)
    {
        // A null item_cost or no next level hides every slot, even when the config has items.
        if (skill == null || skill.item_cost == null || nextData == null)
        {
            HideCostItems();
            return;
        }
        // Without Init there are no slots to fill.
        if (mCostItems == null)
        {
            return;
        }
        if(skill.item_cost.Count == 0)
        {
            if (nextData.m_LevelUpItemList == null)
            {
                HideCostItems();
                return;
            }
            for (int index = 0; index < mCostItems.Length; ++index)
            {
                if (index < nextData.m_LevelUpItemList.Count)
                {
                    SetCostItemInfo(mCostItems[index], nextData.m_LevelUpItemList[index]);
                }
                else
                {
                    SetCostItemInfo(mCostItems[index], null);
                }
            }
        }
        else
        {
            for (int index = 0; index < mCostItems.Length; ++index)
            {
                if (index < skill.item_cost.Count)
                {
                    SetCostItemInfoForPB(mCostItems[index], skill.item_cost[index]);
                }
                else
                {
                    SetCostItemInfoForPB(mCostItems[index], null);
                }
            }
        }
    }
    /// <summary>
    /// Fills one slot from a config cost entry. A zero count or an unknown sheet name hides the
    /// slot. Otherwise it shows the item with the bag count beside the required count.
    /// </summary>
    void SetCostItemInfo(UIGameItemEx2 gameItemEx2,ItemCostData itemCostData)
    {
        if (gameItemEx2 == null)
        {
            return;
        }
        if (itemCostData == null || itemCostData.m_nItemCnt == 0)
        {
            gameItemEx2.gameObject.SetActive(false);
            return;
        }
        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemCostData.m_sItemSheetName);
        if (itemSheet == null)
        {
            gameItemEx2.gameObject.SetActive(false);
            return;
        }
        int numInBag = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag,false);
        gameItemEx2.gameObject.SetActive(true);
        gameItemEx2.SetSheet(itemSheet,numInBag, itemCostData.m_nItemCnt,true);
    }
    /// <summary>
    /// Same rules as SetCostItemInfo, but reads the server's item_sheet_name and item_cnt fields.
    /// </summary>
    void SetCostItemInfoForPB(UIGameItemEx2 gameItemEx2, PBItemCost pbItemCost)
    {
        if (gameItemEx2 == null)
        {
            return;
        }
        if (pbItemCost == null || pbItemCost.item_cnt == 0)
        {
            gameItemEx2.gameObject.SetActive(false);
            return;
        }
        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(pbItemCost.item_sheet_name);
        if (itemSheet == null)
        {
            gameItemEx2.gameObject.SetActive(false);
            return;
        }
        int numInBag = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
        gameItemEx2.gameObject.SetActive(true);
        gameItemEx2.SetSheet(itemSheet, numInBag, pbItemCost.item_cnt, true);
    }
    void OnClichSkillBtn()
    {
        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(m_Skill);
    }
    /// <summary>
    /// Sends the level-up request by id only when the last SetSkillInfo allowed it.
    /// </summary>
    void OnClickedUpLevelBtn()
    {
        if (m_IsCanUp)
        {
            MsgSkill.SendSkillLvUpRequest(m_Skill.skill_secial_id);
        }
    }

    /// <summary>
    /// Releases the widgets, icon and skill, then clears each slot that exists before dropping the
    /// array.
    /// </summary>
    public void Remove()
    {
        m_UpLevel = null;
        m_Name = null;
        m_Level = null;
        m_Detial = null;
        m_UpLimit = null;
        m_UpMoney = null;
        m_SkillIcon = null;
        if(mSprIcon != null)
        {
            mSprIcon.Clear();
        }
        mSprIcon = null;
        m_Effect = null;
        m_Skill = null;
        m_Obj = null;
        if (mCostItems != null)
        {
            for (int index = 0; index < mCostItems.Length; ++index)
            {
                if (mCostItems[index] == null)
                {
                    continue;
                }
                mCostItems[index].Clear();
            }
        }
        mCostItems = null;
    }
}
