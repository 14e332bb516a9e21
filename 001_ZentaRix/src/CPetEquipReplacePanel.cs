/*
 * Replaces a pet's equipment in one slot with the equipment that another listed pet has in that
 * same slot. OnShow takes the target pet's entity id and slot index from a list of strings and
 * asks PetEquipManager to build the candidate list; if either step fails, the panel closes itself.
 * Each PetEquipItem row reads its entry from that shared list by index. Choosing a row raises
 * GEPetEquipReplaceSelect with the candidate pet's id, which the panel stores and uses to show the
 * cost. The sure button sends the replace request for the stored id and closes the panel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using INVENTORY;
using Common;
using FenteDex;

/// <summary>
/// 宠物装备替换界面
/// </summary>
class CPetEquipReplacePanel : GameUIPanelBase
{
    UIListView m_PetEquipListView;
    NewUIRichLabel m_CostMoneyLabel;
    GameObject m_NoneGo;
    /// <summary>
    /// The target pet and slot come from the show parameters. Each keeps its value from an earlier
    /// showing if the parameter list is too short to include it.
    /// </summary>
    int m_SlotIndex = 0;
    ulong m_PetEntityId = 0;
    bool m_Listener = false;
    /// <summary>
    /// Entity id of the pet chosen in the list. It is cleared on each showing, set by the select
    /// event and sent when the sure button is pressed.
    /// </summary>
    ulong m_SelEntieyId = 0;

    /// <summary>
    /// Widgets are found under Anchor/window. If that object is missing, Awake returns early and
    /// every widget field stays null, which FlushCostMoney and PushListView check for.
    /// </summary>
    void Awake()
    {
        GameObject windowGo = ObjectCommon.GetChild(gameObject, "Anchor/window");
        if (null == windowGo)
            return;

        UIButton closeBtn = ObjectCommon.GetChildUIButton(windowGo, "btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        UIButton sureBtn = ObjectCommon.GetChildUIButton(windowGo, "Btn1");
        if (null != sureBtn)
        {
            EventDelegate.Set(sureBtn.onClick, OnClickSureBtn);
        }

        m_PetEquipListView = ObjectCommon.GetChildUIListView(windowGo, "listview/ListView");
        m_CostMoneyLabel = ObjectCommon.GetChildNewUIRichLabel(windowGo, "money");
		if(null != m_CostMoneyLabel)
		{
			m_CostMoneyLabel.text = string.Empty;
		}
        m_NoneGo = ObjectCommon.GetChild(windowGo, "none");
        NGUITools.SetActiveSelf(m_NoneGo, false);
    }

    public override void OnShow(object showParam = null)
    {
        // The selection is cleared before parsing, so a pet picked in an earlier showing cannot be
        // sent when no row is chosen this time.
        m_SelEntieyId = 0;
        if (false == ParseParam(showParam) || 
            false == FenteDex.Singleton<PetEquipManager>.GetInstance().UpdateReplacePetEquipList(m_PetEntityId, m_SlotIndex))
        {
            CloseUI();
            return;
        }

        // The listener is registered before the list is filled, so the selection event raised
        // while rows initialize already has a handler.
        SetListener(true); 
        PushListView();
    }

    void SetListener(bool listener)
    {
        if (listener)
        {
            ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEPetEquipReplaceSelect, OnSelectPetEquipItem);
        }
        else
        {
            ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEPetEquipReplaceSelect, OnSelectPetEquipItem);
        }

        m_Listener = listener;

    }

    public override void OnClose()
    {
        SetListener(false);
    }

    public override void OnRemove()
    {
        m_PetEquipListView = null;
        m_CostMoneyLabel = null;
        m_NoneGo = null;
    }

    void OnSelectPetEquipItem(ClientEvent eve)
    {
        // Events without parameters are ignored and keep the current selection. Otherwise
        // parameter 0 is read as the candidate pet's entity id, and the cost label is updated for
        // that id.
        if (null == eve || 0 == eve.GetParametersCout())
        {
            return;
        }
        eve.GetParameterUInt64(ref m_SelEntieyId, 0);
        FlushCostMoney(m_SelEntieyId);
    }

    void FlushCostMoney(ulong petEntityId)
    {
        if (null == m_CostMoneyLabel)
        {
            return;
        }

        // A cost of 0 blanks the label. Any other value is shown after the money icon for the
        // sheet named by PetManager's m_PetEquipCostSheetName.
        int costVal = GetCostMoney(petEntityId);
        if (costVal == 0)
        {
            m_CostMoneyLabel.text = string.Empty;
        }
        else
        {
			m_CostMoneyLabel.text = FenteDex.MoneyManger.Instance.GetMoneyIconBySheet(PetManager.Instance.m_PetEquipCostSheetName) + costVal.ToString();
        }
        
    }

    /// <summary>
    /// The cost uses the higher of two equipment classes in this slot: the target pet's and the
    /// candidate pet's. For example, classes 3 and 5 give class 5, and the replace cost for class 5
    /// is returned.
    /// </summary>
    int GetCostMoney(ulong petEntityId)
    {
        int petLv = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetEquipClass(m_PetEntityId, m_SlotIndex);
        int equipLv = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetEquipClass(petEntityId, m_SlotIndex);
        int sheetClass = petLv > equipLv ? petLv : equipLv;
        return FenteDex.Singleton<PetEquipManager>.GetInstance().GetReplaceCost(sheetClass);
    }

    void PushListView()
    {
        if (null == m_PetEquipListView)
        {
            return;
        }

        // A null shared list counts as empty. With no entries the placeholder object is shown and
        // no rows are created.
        int num = 0;
        if(FenteDex.Singleton<PetEquipManager>.GetInstance().m_ReplacePetEquipList != null)
            num = FenteDex.Singleton<PetEquipManager>.GetInstance().m_ReplacePetEquipList.Count;
        m_PetEquipListView.Clear();
        if (0 == num)
        {
            NGUITools.SetActiveSelf(m_NoneGo, true);
            return;
        }

        NGUITools.SetActiveSelf(m_NoneGo, false);
        m_PetEquipListView.AddItem<PetEquipItem>(num, false);
        m_PetEquipListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Expects a List&lt;string&gt; holding the entity id and then the slot index, for example
    /// {"1001", "2"}. Any other parameter type returns false, and OnShow then closes the panel. A
    /// value that fails to parse becomes 0 through TryParse, but the method still returns true.
    /// </summary>
    bool ParseParam(object showParam)
    {
        List<string> paramStringList = showParam as List<string>;
        if (null == paramStringList)
        {
            return false;
        }

        if (paramStringList.Count > 0)
        {
            UInt64.TryParse(paramStringList[0], out m_PetEntityId);
        }

        if (paramStringList.Count > 1)
        {
            int.TryParse(paramStringList[1], out m_SlotIndex);
        }

        return true;
    }

    void CloseUI()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_equip_replace_panel");
    }

    void OnClickCloseBtn()
    {
        CloseUI();
    }

    void OnClickSureBtn()
    {
        // Before any selection event in this showing, m_SelEntieyId is 0 and nothing is sent.
        if (0 == m_SelEntieyId)
        {
            return;
        }
        // The slot index is cast to uint for the request. The panel closes right after sending and
        // does not wait for a reply.
        FenteDex.Singleton<PetEquipManager>.GetInstance().SendReplaceEquip(m_SelEntieyId, m_PetEntityId, (uint)m_SlotIndex);
        CloseUI();
    }

    /// <summary>
    /// One row of the candidate list, bound by index to PetEquipManager.m_ReplacePetEquipList. It
    /// shows the pet's name and level, the equipment with its stars and class, and a state tag for
    /// guard or active pets.
    /// </summary>
    private class PetEquipItem : UIListItem
    {
        UISprite[] m_StarArray;
        GameObject m_SelectGo;
        UIGameItemEx2 m_EquipItem;
        UILabel m_PetNameLabel;
        UILabel m_PetEquipNameLabel;
        GameObject m_PetStateGo;
        UILabel m_PetStateLabel;

        ulong m_PetEntityId = 0;
        PetEquipItemInfo m_ItemInfo;

        void Awake()
        {
            // There is one star sprite per possible star, found as stars/bg0, stars/bg1 and so on
            // up to the configured maximum. Any that are missing stay null and are skipped when
            // the stars are drawn.
            m_StarArray = new UISprite[xyjClient.Setting.PetEquipStarMaxNum];
            for (int i = 0; i < m_StarArray.Length; i++)
            {
                m_StarArray[i] = ObjectCommon.GetChildUISprite(gameObject, "stars/bg" + i);
            }

            // The row's own button selects the row, while the nested item icon opens the equipment
            // tooltip.
            UIButton selectBtn = gameObject.GetComponent<UIButton>();
            if (null != selectBtn)
            {
                EventDelegate.Set(selectBtn.onClick, OnClickSelectBtn);
            }

            m_SelectGo = ObjectCommon.GetChild(gameObject, "select");

            m_EquipItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it");
            if (null != m_EquipItem)
            {
                m_PetEquipNameLabel = ObjectCommon.GetChildUILabel(m_EquipItem.gameObject, "equip_name");
                m_EquipItem.SetOnClicked(OnClickRightEquipItem);
            }

            m_PetNameLabel = ObjectCommon.GetChildUILabel(gameObject, "l1");
            m_PetStateGo = ObjectCommon.GetChild(gameObject, "chuzhan");
            if (null != m_PetStateGo)
            {
                m_PetStateLabel = ObjectCommon.GetChildUILabel(m_PetStateGo, "label");
                if (null != m_PetStateLabel)
                {
                    m_PetStateLabel.text = string.Empty;
                }
                NGUITools.SetActiveSelf(m_PetStateGo, false);
            }
        }

        /// <summary>
        /// Only the highlight object is toggled here. Recording the selected row and raising the
        /// event happen in OnClickSelectBtn.
        /// </summary>
        public override void SetSelect(bool state)
        {
            if (null == m_SelectGo)
                return;

            NGUITools.SetActive(m_SelectGo,state);
        }

        public override void OnInitItem()
        {
            List<ReplacePetEquipItem> itemInfoList = FenteDex.Singleton<PetEquipManager>.GetInstance().m_ReplacePetEquipList;
            // An index outside the shared list, or a null entry, returns before anything is read,
            // and the row keeps whatever it showed before.
            if (null == itemInfoList || (mIndex < 0 || mIndex >= itemInfoList.Count) || null == itemInfoList[mIndex])
            {
                return;
            }

            ReplacePetEquipItem replaceItemInfo = itemInfoList[mIndex];
            m_PetEntityId = replaceItemInfo.m_PetEntityId;
            if (null != m_PetNameLabel)
            {
                m_PetNameLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("petequip_replace_name"), 
                    replaceItemInfo.m_PetName, replaceItemInfo.m_PetLevel);
            }


            m_ItemInfo = replaceItemInfo.m_PetEquipItem;
            if (null != m_ItemInfo)
            {
                SetStarSpritesActive(m_ItemInfo.m_EquipStar);
                if (null != m_EquipItem)
                {
                    m_EquipItem.SetSheet(m_ItemInfo.m_EquipSheet);
                }
            }
            SetEquipName();

            //第一次进来的时候选中第一个
            if (mIndex == mSelectIndex)
            {
                // The row that matches the list's selected index raises the selection event
                // itself. This is how the panel gets the first candidate and its cost without any
                // click.
                OnClickSelectBtn();
            }

            string stateStr = GetPetStateStr(replaceItemInfo);
            NGUITools.SetActiveSelf(m_PetStateGo, !string.IsNullOrEmpty(stateStr));
            if (null != m_PetStateLabel)
            {
                m_PetStateLabel.text = stateStr;
            }
        }

        /// <summary>
        /// Guard status is checked first, so a pet that is both guard and active shows only the
        /// guard text. An empty result hides the state object in OnInitItem.
        /// </summary>
        private string GetPetStateStr(ReplacePetEquipItem replaceItemInfo)
        {
            if (null == replaceItemInfo)
            {
                return string.Empty;
            }

            if (PetManager.Instance.IsGuardPet(replaceItemInfo.m_PetEntityId))
            {
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("petequip_petguard");
            }
            else if (PetManager.Instance.m_PetActiveId == replaceItemInfo.m_PetEntityId)
            {
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("petequip_petfight");
            }
            return string.Empty;
        }

        void SetEquipName()
        {
            if (null == m_PetEquipNameLabel)
            {
                return;
            }

            string lvStr = string.Empty;
            string nameStr = string.Empty;
            if (null != m_ItemInfo)
            {
                // The class text comes from the string key "class_" followed by the equipment
                // class number, for example class_4. The name and colour come from the equipment
                // sheet; when the sheet is null, the name stays empty and the colour is not
                // changed.
                lvStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("class_" + m_ItemInfo.m_EquipClassNum);

                if(m_ItemInfo.m_EquipSheet != null)
                {
                    m_PetEquipNameLabel.color = ClientCommon.GetFontColor(m_ItemInfo.m_EquipSheet.ItemClass);
                    nameStr = m_ItemInfo.m_EquipSheet.m_Name;
                }
                
            }

            m_PetEquipNameLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_equip_name"), 
                nameStr, lvStr);
        }
        
        public override void Clear()
        {
            base.Clear();
        }

        void OnDestory()
        {
            m_StarArray = null;
            m_SelectGo = null;
            m_PetNameLabel = null;
            m_PetEquipNameLabel = null;
            m_EquipItem = null;
            m_PetStateGo = null;
            m_PetStateLabel = null;
        }

        /// <summary>
        /// Selects this row in the list view and raises GEPetEquipReplaceSelect carrying this row's
        /// pet entity id, which the panel reads as parameter 0.
        /// </summary>
        void OnClickSelectBtn()
        {
            if (null != listView)
            {
                listView.SetSelectByIndex(mIndex);        
            }

            ClientEvent ve = ClientEventManager.Instance.AddEvent(GameEventID.GEPetEquipReplaceSelect);
            if (null != ve)
            {
                ve.AddParameter(m_PetEntityId);
            }
        }
        
        void SetStarSpritesActive(uint showNum)
        {
            if (null == m_StarArray)
            {
                return;
            }

            for (int i = 0; i < m_StarArray.Length; i++)
            {
                if (null == m_StarArray[i])
                {
                    continue;
                }
                // Stars below showNum get xing1 and the rest get xing2. With 5 sprites and showNum
                // 3, indices 0 to 2 use xing1 and indices 3 to 4 use xing2.
                m_StarArray[i].spriteName = i < showNum ? "xing1" : "xing2";
            }
        }

        void OnClickRightEquipItem(UIGameItemEx2 currentSelect)
        {
            // The tips panel takes a list, so the row's single equipment info is wrapped in a
            // one-element list.
            List<PetEquipItemInfo> petEquipList = new List<PetEquipItemInfo>();
            petEquipList.Add(m_ItemInfo);

            GameUIManager.instance.ShowWindow("tips_petequip_panel", true, petEquipList, null);
        }
    }
}
