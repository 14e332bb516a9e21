/*
 * Shows the gem sockets on another character's equipment, with data read from OtherCharManager.
 * OnShow registers OnStateChanged for GEOtherJewelStateChange and then builds the list. Each later
 * event rebuilds the list. Each UIPlayerJewelItem row uses its list index to pick an equipment
 * slot and a gem slot type. It then shows that slot's item and fills one PlayerGemItem per socket
 * from OtherCharManager.GetGem. mEveListen pairs the subscribe in OnShow with the unsubscribe in
 * OnClose, so repeated calls never register the handler twice.
 */
using UnityEngine;
using ZentaRix;
using Common;

internal class CPlayerJewelPanel : GameUIPanelBase
{
    public GameObject m_TemplateObj = null;
    public UIListView m_EquipListView = null;

    /// <summary>
    /// True only while OnStateChanged is registered with ClientEventManager; SetEventListen reads
    /// it to skip redundant Add or Remove calls.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Row count, read once when the panel object is constructed, so GemSlotManager must already
    /// exist by then. For example, a GemslotTypeMaxNum of 12 gives 12 - 2 = 10 rows, one per entry
    /// of the two slot arrays in UIPlayerJewelItem.
    /// </summary>
    int c_InlayEquipNumber = FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GemslotTypeMaxNum - 2;

    public override void OnReflectionInit()
    {
        base.OnStart();
    }

    public override void OnShow(object showParam = null)
    {
        // Registers before the first build so that every later jewel-state event triggers a
        // rebuild while the panel is visible.
        SetEventListen(true);

        PlushAllUI();
    }

    public override void OnClose()
    {
        // Only stops the refresh; the rows stay as they are until the next OnShow rebuilds them.
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_TemplateObj = null;

        // The list view is cleared before the reference is dropped so that its rows are released
        // along with the panel.
        if (m_EquipListView != null)
        {
            m_EquipListView.Clear();
        }
        m_EquipListView = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    void SetEventListen(bool bListen)
    {
        // A repeated call with the current state returns here. This keeps one registration per
        // show/close pair.
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOtherJewelStateChange, OnStateChanged);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOtherJewelStateChange, OnStateChanged);
            mEveListen = false;
        }
    }

    void PlushAllUI()
    {
        PlushInlayUI();
    }

    //替换宝石插槽的状态
    void PlushInlayUI()
    {
        // The equipment list is only checked for null; the rows read their data by slot in
        // OnInitItem rather than from this list.
        var equipList = FenteDex.Singleton<OtherCharManager>.GetInstance().GetEquipList();
        if (equipList != null && m_EquipListView != null)
        {
            // Clearing first makes each refresh replace the rows instead of appending
            // c_InlayEquipNumber more.
            m_EquipListView.Clear();
            m_EquipListView.AddItem<UIPlayerJewelItem>(c_InlayEquipNumber);
        }//end if
    }//end PlushInlayUI

    //同样：替换宝石插槽的状态
    void OnStateChanged(ClientEvent eve)
    {
        // The event's parameters are ignored; every state change redraws all rows and sockets.
        PlushInlayUI();
    }

    //与别的玩家宝石镶嵌界面中的列表项对应
    public class UIPlayerJewelItem : UIListItem
    {
        PBMsgItem m_PBMsgItem = null;
        GameObject m_CurrentEquipItem = null;
        UIGameItemEx2 m_CurrentEquipUIItem = null;
        UILabel m_EquipNameLabel = null;

        /// <summary>
        /// Both the socket count and the array length come from GemSlotIndexMaxNum, so the Awake
        /// loop creates an entry at every array position.
        /// </summary>
        readonly int c_InlayGemNumber = FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GemSlotIndexMaxNum;
        PlayerGemItem[] m_InlayGenItem = new PlayerGemItem[FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GemSlotIndexMaxNum];
        /// <summary>
        /// Reused in Awake to build the socket child names without allocating a new builder per
        /// socket.
        /// </summary>
        System.Text.StringBuilderEx m_InlayStrBuilder = new System.Text.StringBuilderEx(32);

        /// <summary>
        /// This array and mGemSlotType are parallel: the same row index picks the equipment slot
        /// and its gem slot type. For example, index 2 gives ITEM_SLOT_OFF_WEAPON with
        /// GemSlotShield. Both must keep the same order and length.
        /// </summary>
        int[] mEquipItemSolt = new int[] { (int)PBItemSlot.ITEM_SLOT_WEAPON_PRIMARY
                                            , (int)PBItemSlot.ITEM_SLOT_HELMET
                                            , (int)PBItemSlot.ITEM_SLOT_OFF_WEAPON
                                            , (int)PBItemSlot.ITEM_SLOT_NECKLACE
                                            , (int)PBItemSlot.ITEM_SLOT_CHEST
                                            , (int)PBItemSlot.ITEM_SLOT_HANDS
                                            , (int)PBItemSlot.ITEM_SLOT_WRIST_R
                                            , (int)PBItemSlot.ITEM_SLOT_FINGER_L
                                            , (int)PBItemSlot.ITEM_SLOT_LEGS
                                            , (int)PBItemSlot.ITEM_SLOT_FEET
        };

        TGemSlotType[] mGemSlotType = new TGemSlotType[] {
            TGemSlotType.GemSlotWeapon
            ,TGemSlotType.GemSlotHead
            ,TGemSlotType.GemSlotShield
            ,TGemSlotType.GemSlotNecklace
            ,TGemSlotType.GemSlotChest
            ,TGemSlotType.GemSlotArms
            ,TGemSlotType.GemSlotWristR
            ,TGemSlotType.GemSlotFingerL
            ,TGemSlotType.GemSlotLegs
            ,TGemSlotType.GemSlotFeet
        };

        #region Unity回调
        /// <summary>
        /// Binds the row widgets once. Child J0 holds the equipment icon, and children J1 to Jn
        /// hold the sockets. The "add" and "Btn0" children under each of them are hidden.
        /// </summary>
        void Awake()
        {
            if (gameObject == null)
            {
                return;
            }//end if

            GameObject child;
            child = ObjectCommon.GetChild(gameObject, "J0/add", false);
            if (child != null)
            {
                child.SetActive(false);
            }//end if
            child = ObjectCommon.GetChild(gameObject, "J0/Btn0", false);
            if (child != null)
            {
                child.SetActive(false);
            }//end if

            m_CurrentEquipItem = ObjectCommon.GetChild(gameObject, "J0/t0", false);
            // The component is added only when absent, so a reused row object never gets a second
            // UIGameItemEx2.
            if (m_CurrentEquipItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_CurrentEquipItem.AddComponent<UIGameItemEx2>();
            }//end if
            m_CurrentEquipUIItem = m_CurrentEquipItem.GetComponent<UIGameItemEx2>();
            // Socket i lives under child "J{i+1}", because J0 is the equipment. For example, i = 0
            // looks up "J1". Setting Length to 0 resets the shared builder before each name.
            for (int i = 0; i < c_InlayGemNumber; i++)
            {
                m_InlayStrBuilder.Length = 0;
                m_InlayStrBuilder.AppendFormat("J{0}", i + 1);
                m_InlayGenItem[i] = new PlayerGemItem();
                GameObject go = ObjectCommon.GetChild(gameObject, m_InlayStrBuilder.ToString(), false);
                // Init is called even when the child is missing. It returns early in that case, so
                // FillGem on that entry only stores values.
                m_InlayGenItem[i].Init(go);

                if (go != null)
                {
                    child = ObjectCommon.GetChild(go, "add", false);
                    if (child != null)
                    {
                        child.SetActive(false);
                    }//end if
                    child = ObjectCommon.GetChild(go, "Btn0", false);
                    if (child != null)
                    {
                        child.SetActive(false);
                    }//end if
                }//end if
            }//end for

            // The name label starts empty until OnInitItem finds an item in the slot.
            m_EquipNameLabel = ObjectCommon.GetChildUILabel(gameObject, "l");
            if (m_EquipNameLabel != null)
            {
                m_EquipNameLabel.text = string.Empty;
            }//end if
        }//end Awake

        /// <summary>
        /// Releases the equipment icon and every socket's widgets before dropping the references.
        /// </summary>
        void OnDestroy()
        {
            if (m_CurrentEquipUIItem != null)
            {
                m_CurrentEquipUIItem.Clear();
            }//end if
            m_CurrentEquipUIItem = null;
            m_PBMsgItem = null;
            if (m_InlayGenItem != null)
            {
                foreach (var var in m_InlayGenItem)
                {
                    if (var != null)
                    {
                        var.Clear();
                    }//end if
                }//end foreach
            }//end if
            m_InlayGenItem = null;
            m_CurrentEquipItem = null;
            m_CurrentEquipUIItem = null;
            m_EquipNameLabel = null;
        }//end OnDestroy
        #endregion

        /// <summary>
        /// Fills one row from its list index. Sockets are drawn first, so they update even when the
        /// slot is empty. An equipped item with slot_info gets its icon, plus a name and colour
        /// taken from its ItemSheet. An empty slot clears the icon and shows the default tag for
        /// the gem slot type.
        /// </summary>
        public override void OnInitItem()
        {
            if (m_CurrentEquipUIItem == null)
            {
                return;
            }//end if

            // Indexes outside the arrays leave the row as created. For example, a twelfth row has
            // no slot mapping.
            if (mIndex < mEquipItemSolt.Length && mIndex > -1)
            {
                if (mIndex < mGemSlotType.Length)
                {
                    int slot = mEquipItemSolt[mIndex];
                    TGemSlotType gemSlotType = mGemSlotType[mIndex];
                    ShowEquipGem(gemSlotType);

                    m_PBMsgItem = FenteDex.Singleton<OtherCharManager>.GetInstance().GetMsgItemBySlot(slot);
                    if (m_PBMsgItem != null && m_PBMsgItem.slot_info != null)
                    {
                        this.m_CurrentEquipUIItem.SetMsgItem(m_PBMsgItem, ERole.unknown, ESex.NoSex);
                        T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(m_PBMsgItem.slot_info.sheet_id) as T3Sheets.ItemSheet;
                        if (m_EquipNameLabel != null)
                        {
                            this.m_EquipNameLabel.text = itemSheet.m_Name;
                            FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().SetLabelColor(m_EquipNameLabel, itemSheet.ItemClass);
                        }//end if
                    }//end if
                    else
                    {
                        if (m_EquipNameLabel != null)
                        {
                            m_EquipNameLabel.text = string.Empty;
                        }//end if
                        this.m_CurrentEquipUIItem.Clear();
                        m_CurrentEquipUIItem.SetDefultWeaponTag(gemSlotType);
                    }//end else
                }//end if
            }//end if
        }

        /// <summary>
        /// For each socket index i, asks OtherCharManager for the gem at (slot type as uint, i). No
        /// state draws the socket as disabled with sheet 0, so its lock sprite shows. Otherwise the
        /// state's own gem_index, enable flags and sheet are passed on.
        /// </summary>
        void ShowEquipGem(TGemSlotType gemSlotType)
        {
            TGemSlotType tempGemSlotType = gemSlotType;
            for (byte i = 0; i < m_InlayGenItem.Length; i++)
            {
                if (m_InlayGenItem[i] != null)
                {
                    PBGemState pbGemState = FenteDex.Singleton<OtherCharManager>.Instance.GetGem((uint)tempGemSlotType, i);
                    if (pbGemState == null)
                    {
                        this.m_InlayGenItem[i].FillGem(tempGemSlotType, i, false, false, 0);
                    }
                    else
                    {
                        this.m_InlayGenItem[i].FillGem(tempGemSlotType, (byte)pbGemState.gem_index, pbGemState.gem_enable, pbGemState.gem_unlockable, pbGemState.gem_sheet);
                    }//end else
                }//end if
            }//end for
        }//end ShowEquipGem
    }//end class UIPlayerJewelItem

    /// <summary>
    /// One socket's widgets: Init binds them to a socket object, FillGem redraws them from gem
    /// state, and Clear releases them.
    /// </summary>
    public class PlayerGemItem
    {
        UISprite mLockSprite = null;
        UISprite mAddSprite = null;
        UIGameItemEx2 mGemItem = null;
        TGemSlotType mGemSlotType;
        UILabel mGemName = null;
        T3Sheets.ItemSheet mItemSheet = null;
        byte mIndex;
        bool mEnable = false;

        public void Clear()
        {
            mLockSprite = null;
            mAddSprite = null;
            if (mGemItem != null)
            {
                mGemItem.Clear();
            }//end if
            mGemItem = null;
            mGemName = null;
            mItemSheet = null;
        }//end Clear

        public void Init(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }//end if

            GameObject go = ObjectCommon.GetChild(obj, "it0", false);
            if (go != null)
            {
                mGemItem = go.AddComponent<UIGameItemEx2>();
                mLockSprite = ObjectCommon.GetChildComponent<UISprite>(go, "ss_lock");
                if (mLockSprite != null)
                {
                    // The lock starts visible; FillGem hides it once the socket is enabled.
                    mLockSprite.gameObject.SetActive(true);
                }//end if
            }//end if

            mAddSprite = ObjectCommon.GetChildComponent<UISprite>(obj, "add");
            if (mAddSprite != null)
            {
                mAddSprite.gameObject.SetActive(false);
            }//end if
        }//end Init

        /// <summary>
        /// Slot type, index and enable flag are stored before any widget check, so the getters
        /// report the last fill even without widgets. The icon is always cleared first. A disabled
        /// socket stops after showing the lock. An enabled socket with no matching sheet stays
        /// blank.
        /// </summary>
        public void FillGem(TGemSlotType gemSlotType, byte index, bool enable, bool unLockable, uint sheetID)
        {
            mGemSlotType = gemSlotType;
            mIndex = index;
            mEnable = enable;
            if (mGemItem != null)
            {
                mGemItem.Clear();
            }//end if
            if (mLockSprite != null)
            {
                mLockSprite.gameObject.SetActive(!enable);
            }//end if
            if (!mEnable)
            {
                return;
            }//end if

            mItemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheetID);
            if (mGemItem == null || mItemSheet == null)
            {
                return;
            }//end if
            this.mGemItem.SetSheet(mItemSheet);
            if (mGemName != null)
            {
                this.mGemName.text = mItemSheet.m_Name;
            }//end if
        }//end FillGem

        /// <summary>
        /// Returns the values stored by the last FillGem, or the field defaults before any fill.
        /// </summary>
        public TGemSlotType GetGemSlotType()
        {
            return mGemSlotType;
        }//end GetGemSlotType

        public byte GetGemItemIndex()
        {
            return mIndex;
        }//end GetGemItemIndex
    }//end class PlayerGemItem
}//end class CPlayerJewelPanel
