/*
 * Draws one row of a pet list: either an owned pet, an empty slot that can take a pet, or a locked
 * slot. Awake finds the child widgets by path, resets them, adds a UIGameItemEx2 to the it0 child
 * for the pet head, and routes both the add button and the row's own button to one click handler.
 * OnInitItem reads PetManager's pet list, which is fetched once and then kept, at mIndex. A pet
 * row shows name, class colour, level, a fight or guard tip and the selected look. Rows past the
 * list show a plus or a lock, depending on m_SumSlot. Clicking a pet stores it as
 * PetManager.m_CurPetInfo and raises refresh events, while clicking a locked slot may offer to buy
 * one.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using ZentaRix;
using Common;
using T3Sheets;
using T3StringManager;

class UIPetInfoItem : UIListItem
{
    /// <summary>
    /// Background sprite names for the unselected and selected looks; SetSelect and OnInitItem swap
    /// between them.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";

    /// <summary>
    /// Declared callback type for a pressed pet, held in m_PetPressed.
    /// </summary>
    public delegate void OnPetPressed(PBPetInfo pet);
    private OnPetPressed m_PetPressed = null;

    private GameObject m_TipImg = null;
    private UILabel m_TipLabel = null;
    private UILabel m_PetName = null;
    private UIButton m_AddBtn = null;
    private UILabel m_level = null;
    private UILabel m_Tiplabel = null;
    private UISprite m_SelectBg = null;

    private List<PBPetInfo> m_PetList = null;

    private PetSheet SheetNode = null;

    private UISprite mBtnImg;
    private UIButton mSelectBtn;
    private UIGameItemEx2 mHeadInfo = null;

    private GameObject mSelectBg = null;

    void Awake()
    {
        // The tip under select shows text for the fighting or guard pet, and it starts hidden
        // until OnInitItem decides.
        m_TipImg = ObjectCommon.GetChild(gameObject, "select", false);
        m_TipLabel = ObjectCommon.GetChildUILabel(gameObject, "select/lable");
        if (null != m_TipImg)
        {
            m_TipImg.SetActive(false);
        }
        m_PetName = ObjectCommon.GetChildUILabel(gameObject, "name");
        if (null != m_PetName)
        {
            m_PetName.text = string.Empty;
        }
        m_AddBtn = ObjectCommon.GetChildUIButton(gameObject, "it0/b1");
        if (null != m_AddBtn)
        {
            EventDelegate.Set(m_AddBtn.onClick, OnClickAddBtn);
            mBtnImg = ObjectCommon.GetChildUISprite(m_AddBtn.gameObject, "bg");
        }
        m_level = ObjectCommon.GetChildUILabel(gameObject, "lv");
        if (null != m_level)
        {
            m_level.text = string.Empty;
        }
        m_Tiplabel = ObjectCommon.GetChildUILabel(gameObject, "tip");
        if (null != m_Tiplabel)
        {
            m_Tiplabel.gameObject.SetActive(false);
        }
        m_SelectBg = ObjectCommon.GetChildUISprite(gameObject,"bg");
        if (null != m_SelectBg)
        {
            m_SelectBg.spriteName = UIPetInfoItem.WEIXUAN;
        }

        GameObject obj = ObjectCommon.GetChild(gameObject, "it0", false);
        if (null != obj)
        {
            // The head widget is added at runtime to it0, and OnDestroy clears it before dropping
            // the reference.
            mHeadInfo = obj.AddComponent<UIGameItemEx2>();
        }
        // The row's own UIButton is wired to the same handler, so a click anywhere on the row acts
        // like a click on the add button.
        mSelectBtn = gameObject.GetComponent<UIButton>();
        if (null != mSelectBtn)
        {
            EventDelegate.Set(mSelectBtn.onClick, OnClickAddBtn);
        }

        mSelectBg = ObjectCommon.GetChild(gameObject, "selectbg", false);
        if (mSelectBg != null)
        {
            mSelectBg.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the cached widget references. mHeadInfo gets Clear() first so the head item can reset
    /// itself.
    /// </summary>
    void OnDestroy()
    {
        m_TipImg = null;
        m_TipLabel = null;
        m_PetName = null;
        m_AddBtn = null;
        m_level = null;
        m_Tiplabel = null;
        m_SelectBg = null;
        SheetNode = null;
        mBtnImg = null;
        mSelectBtn = null;
        if (mHeadInfo != null)
        {
            mHeadInfo.Clear();
        }
        mHeadInfo = null;
    }

    void OnClickAddBtn()
    {
        // The row is selected in the list view before any checks, so clicking an empty or locked
        // slot still highlights it.
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }
        // With no pet list, or an empty one, nothing happens after the selection, not even the
        // slot purchase prompt.
        if (m_PetList == null || m_PetList.Count == 0)
        {
            return;
        }

        // An index inside the list means a pet row. It becomes PetManager.m_CurPetInfo, and the
        // battle-pet and guard-pet views are told to refresh.
        if (index < m_PetList.Count)
        {
            if (null == m_PetList[index])
            {
                return;
            }

            PetManager.GetInstance().m_CurPetInfo = m_PetList[index];

            ClientEventManager.GetInstance().AddEvent(GameEventID.GEBattlePetRefresh);
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEGuardPetRefresh);
        }
        else
        {
            // A purchase is offered only for a row at or past m_SumSlot and only while m_buySlot
            // is still a valid position in the m_buy_slot price list. For example, with 5 slots
            // owned, row 6 prompts while a price remains.
            if (mIndex >= PetManager.GetInstance().m_SumSlot &&
                (long)PetManager.GetInstance().m_buySlot < PetManager.GetInstance().m_buy_slot.Count)
            {
                // The price is the m_buy_slot entry at position m_buySlot, followed by inline icon
                // markup. The whole text is put into the localized PetSlot message, and confirming
                // calls OnSureBuy.
                string costVal = PetManager.GetInstance().m_buy_slot[(int)(ulong)PetManager.GetInstance().m_buySlot]
                    + "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                AffrimManager.GetInstance().ShowAffrimWindow(string.Format(StringManagerParser.instance().GetStaticStringVal("PetSlot"), costVal),
                    OnSureBuy);
            }
        }
    }

    /// <summary>
    /// Sends the slot purchase through PetManager once the confirm window is accepted.
    /// </summary>
    void OnSureBuy()
    {
        PetManager.GetInstance().SendBuySlot();
    }

    public override void SetSelect(bool state)
    {
        // When the bg sprite is missing, the selectbg object is not toggled either.
        if (m_SelectBg != null)
        {
            if (state)
            {
                if (mSelectBg != null)
                {
                    mSelectBg.SetActive(true);
                }
                m_SelectBg.spriteName = UIPetInfoItem.XUAN;
            }
            else
            {
                if (mSelectBg != null)
                {
                    mSelectBg.SetActive(false);
                }
                m_SelectBg.spriteName = UIPetInfoItem.WEIXUAN;
            }
        }

    }

    public override void OnInitItem()
    {
        List<PBPetInfo> list = GetPetList();
        PBPetInfo tmpPet = PetManager.GetInstance().GetActivePet();
        // Only rows with mIndex from 0 to 13 are drawn, and other rows keep whatever their widgets
        // show.
        if (mIndex > -1 && mIndex < 14)
        {
            if (null != list && mIndex < list.Count)
            {
                PBPetInfo pet = list[mIndex];
                if (null == pet)
                {
                    return;
                }

                
                // The tip image marks the active pet with the PetFight text. Every other pet's tip
                // is hidden, including when no pet is active.
                if (null != tmpPet)
                {
                    if (pet.entity_id == tmpPet.entity_id)
                    {
                        if (null != m_TipImg)
                        {
                            m_TipImg.SetActive(true);
                            if (null != m_TipLabel)
                            {
                                m_TipLabel.text = StringManagerParser.instance().GetStaticStringVal("PetFight");
                            }
                        }
                        if (null != m_TipLabel)
                        {
                            m_TipLabel.text = StringManagerParser.instance().GetStaticStringVal("PetFight");
                        }
                    }
                    else
                    {
                        if (null != m_TipImg)
                        {
                            m_TipImg.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (null != m_TipImg)
                    {
                        m_TipImg.SetActive(false);
                    }
                }

                // The guard check runs after the active check, so a pet that is both ends with the
                // PetGuardIcon text.
                if (PetManager.GetInstance().IsGuardPet(pet.entity_id))
                {
                    if (null != m_TipImg)
                    {
                        m_TipImg.SetActive(true);
                    }

                    if (null != m_TipLabel)
                    {
                        m_TipLabel.text = StringManagerParser.instance().GetStaticStringVal("PetGuardIcon");
                    }
                }

                // Without a PetSheet for the pet the method returns early, and name, level, head
                // and buttons keep their previous content.
                SheetNode = SheetManager.GetInstance().GetPetSheet(pet.sheet_id);
                if (null == SheetNode)
                {
                    return;
                }
                
                if (null != m_PetName)
                {
                    m_PetName.text = pet.name;
                    m_PetName.color = ClientCommon.GetFontColor((TItemClass)SheetNode.PetClass);
                }

                if (null != SheetNode)
                {
                    if (null != mHeadInfo)
                    {
                        // A bind value of 1 is passed to the head widget as true, and any other
                        // value as false.
                        if (pet.bind == 1)
                        {
                            mHeadInfo.SetPet(SheetNode, true);
                        }
                        else
                        {
                            mHeadInfo.SetPet(SheetNode, false);
                        }
                        mHeadInfo.SetLock(false);
                    }
                    if (null != m_level)
                    {
                        m_level.text = "Lv." + pet.level.ToString();
                    }
                    if (null != m_Tiplabel)
                    {
                        m_Tiplabel.gameObject.SetActive(false);
                    }
                }

                if (null != m_AddBtn)
                {
                    m_AddBtn.gameObject.SetActive(false);
                }

                // The highlight follows PetManager.m_CurPetInfo by entity_id and is set either
                // way, so a reused row drops a stale highlight.
                if (PetManager.GetInstance().m_CurPetInfo == null)
                {
                    if (m_SelectBg != null)
                    {
                        m_SelectBg.spriteName = UIPetInfoItem.WEIXUAN;
                    }
                    if (mSelectBg != null)
                    {
                        mSelectBg.SetActive(false);
                    }
                }
                else
                {
                    if (PetManager.GetInstance().m_CurPetInfo.entity_id == pet.entity_id)
                    {
                        if (m_SelectBg != null)
                        {
                            m_SelectBg.spriteName = UIPetInfoItem.XUAN;
                        }
                        if (mSelectBg != null)
                        {
                            mSelectBg.SetActive(true);
                        }
                    }
                    else
                    {
                        if (m_SelectBg != null)
                        {
                            m_SelectBg.spriteName = UIPetInfoItem.WEIXUAN;
                        }
                        if (mSelectBg != null)
                        {
                            mSelectBg.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                // Empty rows below m_SumSlot get a plus sprite and the AddOtherPet tip, and later
                // ones get the suo sprite, a locked head and the AddUpperlimit tip. For example,
                // with 3 pets and m_SumSlot of 5, rows 3 and 4 show plus and rows 5 to 13 are
                // locked.
                if (mIndex < PetManager.GetInstance().m_SumSlot)
                {
                    if (mHeadInfo != null)
                    {
                        mHeadInfo.SetLock(false);
                    }
                    if (mBtnImg != null)
                    {
                        mBtnImg.spriteName = "+";
                    }
                    if (null != m_AddBtn)
                    {
                        m_AddBtn.normalSprite = "+";
                        m_AddBtn.hoverSprite = "+";
                        m_AddBtn.pressedSprite = "+";
                        m_AddBtn.disabledSprite = "+";
                    }
                    if (null != m_Tiplabel)
                    {
                        m_Tiplabel.text = StringManagerParser.instance().GetStaticStringVal("AddOtherPet");
                    }
                }
                else
                {
                    if (mHeadInfo != null)
                    {
                        mHeadInfo.SetLock(true);
                    }
                    if (mBtnImg != null)
                    {
                        mBtnImg.spriteName = "suo";
                    }
                    if (null != m_AddBtn)
                    {

                        m_AddBtn.normalSprite = "suo";
                        m_AddBtn.hoverSprite = "suo";
                        m_AddBtn.pressedSprite = "suo";
                        m_AddBtn.disabledSprite = "suo";
                    }
                    if (null != m_Tiplabel)
                    {
                        m_Tiplabel.text = StringManagerParser.instance().GetStaticStringVal("AddUpperlimit");
                    }
                }

                // Both kinds of empty row share this reset: no tip, name, head or level, the tip
                // label and add button shown, and the unselected look.
                if (null != m_TipImg)
                {
                    m_TipImg.SetActive(false);
                }
                if (null != m_PetName)
                {
                    m_PetName.text = string.Empty;
                }
                if (null != mHeadInfo)
                {
                    mHeadInfo.Clear();
                }
                if (null != m_level)
                {
                    m_level.text = string.Empty;
                }
                if (null != m_Tiplabel)
                {
                    m_Tiplabel.gameObject.SetActive(true);
                }
                if (null != m_AddBtn)
                {
                    m_AddBtn.gameObject.SetActive(true);
                }
                if (null != m_SelectBg)
                {
                    m_SelectBg.spriteName = UIPetInfoItem.WEIXUAN;
                }
                if (mSelectBg != null)
                {
                    mSelectBg.SetActive(false);
                }
            }
        }
    }

    List<PBPetInfo> GetPetList()
    {
        // The list is fetched from PetManager once per row and kept. Later calls return that same
        // reference, even if PetManager's list changes.
        if (null == m_PetList)
        {
            m_PetList = PetManager.GetInstance().GetPetList();
        }
        return m_PetList;

    }
}
