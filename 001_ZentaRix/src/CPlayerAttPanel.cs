/*
 * Shows another character's equipment, fashion items, basic profile and property lists, reading
 * all data from OtherCharManager. OnReflectionInit binds the slot objects to item widgets through
 * two index tables and wires the buttons and tabs. OnShow then refreshes the friend button,
 * subscribes to events, builds the avatar and fills every label through FlushBaseInfo. The three
 * tabs each feed one property array to PlushProList, which reuses a growing pool of rows cloned
 * from a template. OnReflectionInit must run before FlushBaseInfo, which indexes m_EquipUIItem and
 * m_FashionUIItem without checking them for null; OnClose unsubscribes and OnRemove drops every
 * reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using T3MsgHandle;
using FenteDex;

class CPlayerAttPanel : GameUIPanelBase
{
    public GameObject m_equipObj;
    public GameObject m_fashionObj;

    public GameObject[] m_EquipItem;
    public GameObject[] m_FashionItem;

    private UIGameItemEx2[] m_EquipUIItem;
    private UIGameItemEx2[] m_FashionUIItem;

    /// <summary>
    /// Maps equipment slot numbers to widgets: position i is the slot passed to GetMsgItemBySlot,
    /// and the value is the index into m_EquipItem. With 19 entries the slots are 0 to 18. For
    /// example, slot 0 uses m_EquipItem[5] and slot 11 uses m_EquipItem[1]. A value of -1, or one
    /// at or past m_EquipItem.Length, leaves that slot without a widget.
    /// </summary>
    private int[] mEquipItemIndex = new int[]
    {
        5,
        6,
        -1,
        -1,
        -1,
        7,
        8,
        2,
        -1,
        9,
        -1,
        1,
        0,
        3,
        -1,
        10,
        -1,
        -1,
        4,
   };


    /// <summary>
    /// Same mapping for fashion items: position i stands for slot 19 + i, and the value indexes
    /// m_FashionItem. For example, i = 0 is slot 19, shown in m_FashionItem[2].
    /// </summary>
    private int[] mFashionIndex = new int[]
    {
        2,
        3,
        0,
        1,
        4,
    };

    public UILabel m_Power;

    public UIButton m_Fashion;

    public UIButton m_Back;

    public UILabel m_CharName;

    public UILabel m_ID;

    public UILabel m_Name2;

    public UILabel m_Group;

    public UILabel m_Camp;

    public UIButton m_AddFriend;

    public UILabel m_Vip;

    public UILabel m_Marry;

    /// <summary>
    /// FlushBaseInfo writes the character level here, not an experience value.
    /// </summary>
    public UILabel m_ExpLabel;
    /// <summary>
    /// m_ZQLabel and m_XQLabel both use the "BuildLv" format string, filled with GetJustice and
    /// GetEvil. m_QXLabel and m_MFLabel show current/max HP and MP as "cur/max".
    /// </summary>
    public UILabel m_ZQLabel;
    public UILabel m_XQLabel;
    public UILabel m_QXLabel;
    public UILabel m_MFLabel;

    /// <summary>
    /// Each tab's click handler passes one of the three property arrays below to PlushProList.
    /// </summary>
    public ExUITab m_MainProTab;
    public ExUITab m_BaseProTab;
    public ExUITab m_ElementProTab;
    public UIScrollView m_List;

    /// <summary>
    /// Cloned once per property row under m_List. The template itself is hidden in OnReflectionInit
    /// so that only the clones are visible.
    /// </summary>
    public UnityEngine.GameObject m_Templete;

    public UIButton m_SuitBtn;

    /// <summary>
    /// FlushSuitInfo sets these two labels to the active suit's title, or to a default string when
    /// no suit applies.
    /// </summary>
    public UILabel m_SuitLabel;

    public UIButton m_SuitBtnQ;

    public UILabel m_SuitLabelQ;

    /// <summary>
    /// Created in Awake and registered with AvatarManager as "playerAvatar". It is the surface the
    /// other character is drawn on, and it is shown or hidden by the avatar events.
    /// </summary>
    private UISlicedSprite mAvatarSprite;

    /// <summary>
    /// Tracks whether the three event handlers are registered, so that SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;

    CharPropertyType[] m_MainProType = new CharPropertyType[]
     {
        CharPropertyType.CPT_Str,
        CharPropertyType.CPT_Wis,
        CharPropertyType.CPT_Sta,
        CharPropertyType.CPT_Spr,
        CharPropertyType.CPT_Con,
     };

    /// <summary>
    /// Fifteen combat properties. Both attack entries are shown as min-max ranges by PlayerProItem.
    /// </summary>
    CharPropertyType[] m_BaseProType = new CharPropertyType[]
    {
	    CharPropertyType.CPT_PAPhyAttack,	// 物理攻击
		CharPropertyType.CPT_PAMagAttack,	// 技能攻击
		CharPropertyType.CPT_PDefence,		// 物理防御
		CharPropertyType.CPT_MDefence,		// 魔法防御
		CharPropertyType.CPT_PhyDodge,		// 物理闪避
		CharPropertyType.CPT_MagDodge,		// 魔法闪避
		CharPropertyType.CPT_PhyAccurate,	// 物理命中
		CharPropertyType.CPT_MagAccurate,	// 魔法命中
		CharPropertyType.CPT_PAPhyBonus,	// 物理爆击
		CharPropertyType.CPT_PAMagBonus,	// 魔法爆击
		CharPropertyType.CPT_PABreak,		// 破击率
		CharPropertyType.CPT_PAParry,		// 格挡率
		CharPropertyType.CPT_PAHealInc,		// 恢复率
		CharPropertyType.CPT_ResistantPhy,	// 物理增伤减免
		CharPropertyType.CPT_ResistantMagic,// 魔法增伤减免
    };

    /// <summary>
    /// Forty-two entries, which PlushProList lays out as 21 rows of two columns.
    /// </summary>
    CharPropertyType[] m_ElementProType = new CharPropertyType[]
    {
        CharPropertyType.CPT_AtkIce,	                // 冰属性攻击
        CharPropertyType.CPT_AtkPoison,	                // 毒属性攻击
        CharPropertyType.CPT_AtkElectricity,	        // 雷属性攻击
        CharPropertyType.CPT_AtkFire,	                // 火属性攻击
        CharPropertyType.CPT_AtkWind,	                // 风属性攻击
        CharPropertyType.CPT_AtkSoil,	                // 土属性攻击
        CharPropertyType.CPT_ResistantIce,	            // 冰属性减免
        CharPropertyType.CPT_ResistantPoison,	        // 毒属性减免
        CharPropertyType.CPT_ResistantElect,	        // 雷属性减免
        CharPropertyType.CPT_ResistantFire,	            // 火属性减免
        CharPropertyType.CPT_ResistantWind,	            // 风属性减免
        CharPropertyType.CPT_ResistantSoil,	            // 土属性减免
        CharPropertyType.CPT_IgnoreIce,	                // 冰属性穿透
        CharPropertyType.CPT_IgnorePoison,            	// 毒属性穿透
        CharPropertyType.CPT_IgnoreElect,     	    	// 雷属性穿透
        CharPropertyType.CPT_IgnoreFire,	            // 火属性穿透
        CharPropertyType.CPT_IgnoreWind,	            // 风属性穿透
        CharPropertyType.CPT_IgnoreSoil,	            // 土属性穿透
        CharPropertyType.CPT_ForceDazed,	            // 眩晕几率
        CharPropertyType.CPT_ForceChaos,	            // 混乱几率
        CharPropertyType.CPT_ForceSlient,	            // 沉默几率
        CharPropertyType.CPT_ForceFasten,	            // 束缚几率
        CharPropertyType.CPT_ResistantDazed,	        // 眩晕减免率
        CharPropertyType.CPT_ResistantChaos,	        // 混乱减免
        CharPropertyType.CPT_ResistantSlient,	        // 沉默减免
        CharPropertyType.CPT_ResistantFasten,	        // 束缚减免
        CharPropertyType.CPT_IgnoreDazed,	            // 眩晕穿透
        CharPropertyType.CPT_IgnoreChaos,	            // 混乱穿透
        CharPropertyType.CPT_IgnoreSlient,	            // 沉默穿透
        CharPropertyType.CPT_IgnoreFasten,	            // 束缚穿透
        CharPropertyType.CPT_AddVertigoPro,
        CharPropertyType.CPT_AddConfusionPro,
        CharPropertyType.CPT_AddSilentPro,
        CharPropertyType.CPT_AddFastenPro,
        CharPropertyType.CPT_AddReduceVertigoPro,
        CharPropertyType.CPT_AddReduceConfusionPro,
        CharPropertyType.CPT_AddReduceSilentPro,
        CharPropertyType.CPT_AddReduceFastenPro,
        CharPropertyType.CPT_AddIgnoreReduceVertigoPro,
        CharPropertyType.CPT_AddIgnoreReduceConfusionPro,
        CharPropertyType.CPT_AddIgnoreReduceSilentPro,
        CharPropertyType.CPT_AddIgnoreReduceFastenPro,
    };

    /// <summary>
    /// Row pool shared by all three tabs. It grows to the longest list shown so far, and shorter
    /// lists hide the surplus rows instead of removing them.
    /// </summary>
    List<PlayerProItem> m_PlayerProItemList = new List<PlayerProItem>();

    void Awake()
    {
        // If the window root is missing, no avatar sprite is created; the avatar event handlers
        // then do nothing because they check mAvatarSprite for null.
        GameObject go = ObjectCommon.GetChild(gameObject, "cAnchor/Window");
        if (null == go) return;

        mAvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(go, "Equip/Renwuguadian");
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "playerAvatar", true);
    }
    public override void OnReflectionInit()
    {
        base.OnStart();
        if (this.m_EquipItem != null)
        {
            // m_EquipUIItem is built parallel to mEquipItemIndex, so its index is the slot number
            // and not the widget index.
            int lenght = this.mEquipItemIndex.Length;
            m_EquipUIItem = new UIGameItemEx2[lenght];
            int tmp = 0;
            GameObject go = null;
            for (int i = 0; i < lenght; i++)
            {
                // Slots without a valid widget stay null, and FlushBaseInfo and OnRemove skip null
                // entries.
                if (mEquipItemIndex[i] >= m_EquipItem.Length || mEquipItemIndex[i] < 0)
                {
                    m_EquipUIItem[i] = null;
                    continue;
                }
                tmp = mEquipItemIndex[i];
                go = m_EquipItem[tmp];
                if (null == go) continue;
                // Adds the item component on demand, so the slot objects do not need it
                // beforehand.
                if (null == go.GetComponent<UIGameItemEx2>())
                {
                    go.AddComponent<UIGameItemEx2>();
                }
                m_EquipUIItem[i] = go.GetComponent<UIGameItemEx2>();
                if (null == m_EquipUIItem[i]) continue;
                m_EquipUIItem[i].SetOnClicked( OnEquipItemClicked);
            }
        }

        if (this.m_FashionItem != null)
        {
            int lenght = this.mFashionIndex.Length;
            m_FashionUIItem = new UIGameItemEx2[lenght];
            int tmp = 0;
            GameObject go = null;
            for (int i = 0; i < lenght; i++)
            {
                // Unlike the equipment loop, this one does not write null explicitly; the new
                // array's entries are already null.
                if (mFashionIndex[i] >= m_FashionItem.Length || mFashionIndex[i] < 0) continue;
                tmp = mFashionIndex[i];
                go = m_FashionItem[tmp];
                if (null == go) continue;
                if (null == go.GetComponent<UIGameItemEx2>())
                {
                    go.AddComponent<UIGameItemEx2>();
                }
                m_FashionUIItem[i] = go.GetComponent<UIGameItemEx2>();
                if (null == m_FashionUIItem[i]) continue;
                m_FashionUIItem[i].SetOnClicked( OnFashionItemClicked);
            }
        }
        // Starts in the equipment view; OnFashionClicked and OnBackClicked swap these four objects
        // between the two views.
        if (null != m_equipObj) 
            m_equipObj.SetActive(true);
        if (null != m_Fashion) 
            m_Fashion.gameObject.SetActive(true);
        if (null != m_Back) 
            m_Back.gameObject.SetActive(false);
        if (null != m_fashionObj) 
            m_fashionObj.SetActive(false);
        // EventDelegate.Set replaces any existing handler, so running this again does not stack
        // callbacks.
        if (null != m_Fashion) 
            EventDelegate.Set(m_Fashion.onClick, OnFashionClicked);
        if (null != m_Back) 
            EventDelegate.Set(m_Back.onClick, OnBackClicked);
        if (null != m_MainProTab) 
            m_MainProTab.OnClickHandler = OnClickMainProTab;
        if (null != m_BaseProTab) 
            m_BaseProTab.OnClickHandler = OnClickBaseProTab;
        if (null != m_ElementProTab)
            m_ElementProTab.OnClickHandler = OnClickElementProTab;
        if (null != m_Templete) 
            m_Templete.SetActive(false);
    }

    public override void OnShow(object showParam = null)
    {
        // Order matters: the friend button and event subscriptions come first, then the avatar is
        // generated, then the labels are filled from OtherCharManager's current data.
        this.PlushFriendInfo();
        if (null != m_MainProTab) 
            m_MainProTab.pressed = true;
        this.SetEventListen(true);

        Singleton<OtherCharManager>.GetInstance().OnCharacterGenerateEx(mAvatarSprite);

        FlushBaseInfo();
    }

    public override void OnClose()
    {
        // Undoes OnShow: closes the sub-panels, removes the event handlers and clears the
        // displayed character.
        this.CloseAllWindow();
        this.SetEventListen(false);
        Singleton<OtherCharManager>.GetInstance().ClearCharacter();
    }

    public override void OnRemove()
    {
        m_SuitLabel = null;
        m_SuitBtn = null;
        m_SuitBtnQ = null;
        m_SuitLabelQ = null;

        m_equipObj = null;
        m_fashionObj = null;

        m_EquipItem = null;
        m_FashionItem = null;
        // Each widget is cleared before the array is dropped, so no widget keeps its item after
        // the panel is removed.
        if (m_EquipUIItem != null)
        {
            foreach (UIGameItemEx2 item in m_EquipUIItem)
            {
                if (item != null)
                {
                    item.Clear();
                }
            }
        }
        m_EquipUIItem = null;

        if (m_FashionUIItem != null)
        {
            foreach (UIGameItemEx2 item in m_FashionUIItem)
            {
                if (item != null)
                {
                    item.Clear();
                }
            }
        }
        m_FashionUIItem = null;

        this.m_Power = null;
        this.m_Fashion = null;

        this.m_Back = null;
        m_CharName = null;
        m_ID = null;
        m_Name2 = null;
        m_Group = null;
        m_Camp = null;
        m_AddFriend = null;
        m_Vip = null;
        m_Marry = null;
        m_ExpLabel = null;
        m_ZQLabel = null;
        m_XQLabel = null;
        m_QXLabel = null;
        m_MFLabel = null;

        m_MainProTab = null;
        m_BaseProTab = null;
        m_ElementProTab = null;
        m_List = null;
        m_Templete = null;

        mAvatarSprite = null;

        // Only empties the list; the cloned row objects stay under m_List.
        if (null != m_PlayerProItemList)
            m_PlayerProItemList.Clear();
    }

    public override void GetRollbackdata(ref object data)
    {
       
    }

    private void SetEventListen(bool bListen)
    {
        // A repeated call with the same flag returns at once. Showing twice therefore registers
        // each handler once, and closing unregisters only when handlers were actually added.
        if (bListen == this.mEveListen) return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFriendInfoChanged, OnFlushFriendInfo);

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GECloseAvatar, OnCloseAvatar);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFriendInfoChanged, OnFlushFriendInfo);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GECloseAvatar, OnCloseAvatar);

            mEveListen = false;
        }
    }

    void OnClickMainProTab(ExUIWidget sender)
    {
        PlushProList(m_MainProType);
    }

    void OnClickBaseProTab(ExUIWidget sender)
    {
        PlushProList(m_BaseProType);
    }

    void OnClickElementProTab(ExUIWidget sender)
    {
        PlushProList(m_ElementProType);
    }

    private void FlushBaseInfo()
    {
        if (m_EquipItem != null)
        {
            int lenght = this.mEquipItemIndex.Length;
            for (int i = 0; i < lenght; i++)
            {
                if (null == m_EquipUIItem[i]) continue;
                // Equipment slots start at 0, so slot equals position i (0 to 18).
                int tmp = 0 + i;
                PBMsgItem item = Singleton<OtherCharManager>.GetInstance().GetMsgItemBySlot (tmp);
                if (item != null)
                {
                    // Equipment uses the other character's role and sex, while empty slots are
                    // reset with unknown/NoSex so that they show no item.
                    m_EquipUIItem[i].SetMsgItem(item, Singleton<OtherCharManager>.GetInstance().m_Role, Singleton<OtherCharManager>.GetInstance().m_Sex);
                }
                else
                {
                    m_EquipUIItem[i].SetMsgItem(null, Common.ERole.unknown, Common.ESex.NoSex);
                }
            }
        }

        if (m_FashionItem != null)
        {
            int lenght = this.mFashionIndex.Length;
            for (int i = 0; i < lenght; i++)
            {
                if (null == m_FashionUIItem[i]) continue;
                // Fashion slots follow the 19 equipment slots: positions 0 to 4 read slots 19 to
                // 23.
                int tmp = 19 + i;
                PBMsgItem item = Singleton<OtherCharManager>.GetInstance().GetMsgItemBySlot(tmp);
                if (item != null)
                {
                    // Fashion items are always set with unknown role and no sex, unlike equipment.
                    m_FashionUIItem[i].SetMsgItem(item, Common.ERole.unknown, Common.ESex.NoSex);
                }
                else
                {
                    m_FashionUIItem[i].SetMsgItem(null, Common.ERole.unknown, Common.ESex.NoSex);
                }
            }
        }

        if (null != this.m_Power)
        {
            // The "m_Power" string-table entry is used as a format string, with the battle score
            // as {0}.
            m_Power.text = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_Power"),
                Singleton<OtherCharManager>.GetInstance().GetBattleScore());
        }

        if (m_CharName != null)
        {
            m_CharName.text = Singleton<OtherCharManager>.GetInstance().GetName();
        }

        if (m_ID != null)
            m_ID.text = Singleton<OtherCharManager>.GetInstance().GetUserID() + "";

        if (m_Name2 != null)
        {
            m_Name2.text = Singleton<OtherCharManager>.GetInstance().GetTitle();
            // An empty title falls back to the "Non" text; the guild label below does the same for
            // an empty guild name.
            if (String.IsNullOrEmpty (m_Name2.text))
            {
                m_Name2.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non");
            }
        }
        if (null != m_Group)
        {
            string guildName = Singleton<OtherCharManager>.GetInstance().GetGuildName();

            m_Group.text = (0 == guildName.Length) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non") : guildName;
        }
        if (null != m_Camp)
        {
            m_Camp.text = Singleton<OtherCharManager>.GetInstance().GetCampInfo();
        }
        if (m_Marry != null)
        {
            // Shows the partner's name when one exists, otherwise the "Singles" text.
            if (!String.IsNullOrEmpty (Singleton<OtherCharManager>.GetInstance().GetPaterName() ))
            {
                m_Marry.text = Singleton<OtherCharManager>.GetInstance().GetPaterName();
            }
            else
            {
                m_Marry.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Singles");
            }
        }
        if (null != m_Vip)
        {
            m_Vip.text = "VIP:" + Singleton<OtherCharManager>.GetInstance().GetVIP();
        }
        if (m_AddFriend != null)
        {
            // Rebinding on every refresh is harmless because Set replaces the previous handler.
            EventDelegate.Set(m_AddFriend.onClick, OnAddFriendBtnClicked);
        }

        if (m_ExpLabel != null)
        {
            m_ExpLabel.text = Singleton<OtherCharManager>.GetInstance().GetLevel().ToString();
        }

        if (m_ZQLabel != null)
        {
            m_ZQLabel.text = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), Singleton<OtherCharManager>.GetInstance().GetJustice());
        }

        if (m_XQLabel != null)
        {
            m_XQLabel.text = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), Singleton<OtherCharManager>.GetInstance().GetEvil());
        }

        if (m_QXLabel != null)
        {
            // Both values are read as unsigned properties and shown as "cur/max", for example
            // 350/1000.
            uint curHP = Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_CurHP);
            uint maxHP = Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_MaxHP);
            m_QXLabel.text = String.Format("{0}/{1}", curHP, maxHP);
        }

        if (m_MFLabel != null)
        {
            uint curMp = Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_CurMP);
            uint maxMp = Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_MaxMP);
            m_MFLabel.text = String.Format("{0}/{1}", curMp, maxMp);
        }
    }

    private void PlushFriendInfo()
    {
        // The add-friend button is visible only while PlayerMenuManager reports that the shown
        // player is not a friend. GEFriendInfoChanged re-runs this check.
        if (m_AddFriend != null)
            m_AddFriend.gameObject.SetActive(!Singleton<PlayerMenuManager>.GetInstance().IsFriend);
    }

    /// <summary>
    /// Fills the shared row pool with one row per property in list. There are two cases: the list
    /// is longer than the pool, so existing rows are refreshed and new clones are added, or it is
    /// not, so the first list.Length rows are refreshed and the rest are hidden. Returns without
    /// changes if the list, the scroll view or the template is missing.
    /// </summary>
    private void PlushProList(CharPropertyType[] list)
    {
        if (null == m_PlayerProItemList)
            m_PlayerProItemList = new List<PlayerProItem>();

        if (list == null || m_List == null || m_Templete == null) return;

        int index = m_PlayerProItemList.Count;
        if (list.Length > index)
        {
            for (int i = 0; i < index; i++)
            {
                if (m_PlayerProItemList[i] != null && m_PlayerProItemList[i].m_Obj != null)
                {
                    m_PlayerProItemList[i].m_Obj.SetActive(true);
                    m_PlayerProItemList[i].m_Obj.transform.localScale = Vector3.one;
                    // Two-column grid: x = (i % 2) * 260 - 250 gives -250 or 10, and y = (i / 2) *
                    // -30 + 85 steps down 30 per row. For example, i = 5 gives (10, 25).
                    m_PlayerProItemList[i].m_Obj.transform.localPosition = new Vector3((i % 2) * 260 - 250, (i / 2) * -30 + 85, -1);
                    m_PlayerProItemList[i].SetPlayerProItem(list[i]);
                }
            }

            for (int i = index; i < list.Length; i++)
            {
                // New rows are clones of the template parented to the scroll view and named item0,
                // item1 and so on by their index.
                GameObject obj = GameObject.Instantiate(m_Templete) as GameObject;
                obj.SetActive(true);
                obj.name = string.Format("item{0}", i);
                obj.transform.parent = m_List.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = new Vector3((i % 2) * 260 - 250, (i / 2) * -30 + 85, -1);
                PlayerProItem item = new PlayerProItem();
                item.Init(obj);
                item.SetPlayerProItem(list[i]);
                m_PlayerProItemList.Add(item);
            }
        }
        else
        {
            // Going from the 42 element rows to the 5 main rows refreshes rows 0 to 4 here, and
            // the next loop hides rows 5 to 41.
            for (int i = 0; i < list.Length; i++)
            {
                if (m_PlayerProItemList[i] != null && m_PlayerProItemList[i].m_Obj != null)
                {
                    m_PlayerProItemList[i].m_Obj.SetActive(true);
                    m_PlayerProItemList[i].m_Obj.transform.localScale = Vector3.one;
                    m_PlayerProItemList[i].m_Obj.transform.localPosition = new Vector3((i % 2) * 260 - 250, (i / 2) * -30 + 85, -1);
                    m_PlayerProItemList[i].SetPlayerProItem(list[i]);
                }
            }

            for (int i = list.Length; i < index; i++)
            {
                if (m_PlayerProItemList[i] != null && m_PlayerProItemList[i].m_Obj != null)
                    m_PlayerProItemList[i].m_Obj.SetActive(false);
            }
        }

        // Scrolls back to the start after the rows change.
        m_List.ResetPosition();
    }

    private void FlushSuitInfo()
    {
        T3Sheets.DfnEquipSuit SuitType = null;
        T3Sheets.DfnEquipSuit noTSuitType = null;
        // Asks PlayerInvManager for the other player's active suit; the second query below does
        // the same for the eStrongOtherEquip set.
        Singleton<PlayerInvManager>.GetInstance().GetEquipSuitProprety(ref SuitType, ref noTSuitType, EquipSuitType.eOtherPlayer);
        if (SuitType == null)
        {
            if (null != m_SuitLabel)
                m_SuitLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitBtn");
        }
        else
        {
            if (null != m_SuitLabel)
                m_SuitLabel.text = SuitType.equipTitle;
        }
        T3Sheets.DfnEquipSuit SuitType4 = null;
        T3Sheets.DfnEquipSuit noTSuitType4 = null;
        Singleton<PlayerInvManager>.GetInstance().GetEquipSuitProprety(ref SuitType4, ref noTSuitType4, EquipSuitType.eStrongOtherEquip);
        if (SuitType4 == null)
        {
            if (null != m_SuitLabelQ)
                m_SuitLabelQ.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitQBtn");
        }
        else
        {
            if (null != m_SuitLabelQ)
                m_SuitLabelQ.text = SuitType4.equipTitle;
        }
    }

    private void OnClickCloseBtn()
    {
        // Closes the sub-panels first, then rolls back the background panel.
        CloseAllWindow();

        GameUIManager.instance.CloseWindowToRollback("player_background_panel");
    }

    private void OnFashionClicked()
    {
        if (null != m_equipObj) m_equipObj.SetActive(false);
        if (null != m_Fashion) m_Fashion.gameObject.SetActive(false);
        if (null != m_Back) m_Back.gameObject.SetActive(true);
        if (null != m_fashionObj) m_fashionObj.SetActive(true);
    }
    private void OnBackClicked()
    {
        if (null != m_equipObj) m_equipObj.SetActive(true);
        if (null != m_Fashion) m_Fashion.gameObject.SetActive(true);
        if (null != m_Back) m_Back.gameObject.SetActive(false);
        if (null != m_fashionObj) m_fashionObj.SetActive(false);
    }

    void OnAddFriendBtnClicked()
    {
        // Not yet a friend: sends an add request for PlayerMenuManager's PlayerId. Already a
        // friend: asks for confirmation and sends the removal only if the player confirms.
        if (!Singleton<PlayerMenuManager>.GetInstance().IsFriend)
        {
            MsgFriend.SendAddFriendWithAck(Singleton<PlayerMenuManager>.GetInstance().PlayerId);
        }
        else
        {
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_friend"), () =>
            {
                MsgFriend.SendRemoveFriendWith(Singleton<PlayerMenuManager>.GetInstance().PlayerId);
            });
        }
    }

    void CloseAllWindow()
    {
        // Each of the three named sub-panels is closed through rollback.
        GameUIManager.instance.CloseWindowToRollback("player_attribute_panel");
        GameUIManager.instance.CloseWindowToRollback("player_pet_panel");
        GameUIManager.instance.CloseWindowToRollback("player_jewel_panel");
    }

    void OnEquipItemClicked(UIGameItemEx2 currentSelect)
    {
        // Empty slots and slots without a widget show no tooltip.
        if (currentSelect == null)
        {
            return;
        }
        if (currentSelect.GetPBMsgItem() == null)
        {
            return;
        }
        // The tooltip is given the other character's role and sex, matching how FlushBaseInfo set
        // the equipment items.
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetPBMsgItem(), Singleton<OtherCharManager>.GetInstance().m_Role, Singleton<OtherCharManager>.GetInstance().m_Sex);
    }

    void OnFashionItemClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        if (currentSelect.GetPBMsgItem() == null)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetPBMsgItem());
    }

    void OnClickSuitBtn()
    {
        // The suit type is set before the suit panel opens so that the panel knows which set to
        // show. The last argument is 0 here and 4 in OnClickSuitQBtn.
        Singleton<PlayerInvManager>.GetInstance().ESuitType = EquipSuitType.eOtherPlayer;
        GameUIManager.instance.ShowWindow("equip_suitsx_panel", true, 0);
    }

    void OnClickSuitQBtn()
    {
        Singleton<PlayerInvManager>.GetInstance().ESuitType = EquipSuitType.eStrongOtherEquip;
        GameUIManager.instance.ShowWindow("equip_suitsx_panel", true, 4);
    }

    void OnFlushFriendInfo(ClientEvent eve)
    {
        this.PlushFriendInfo();
    }

    void OnOpenAvatar(ClientEvent eve)
    {
        // Showing the sprite again also regenerates the character on it, because OnCloseAvatar
        // only hid it.
        if (null != mAvatarSprite)
        {
            mAvatarSprite.gameObject.SetActive(true);
            Singleton<OtherCharManager>.GetInstance().OnCharacterGenerateEx(mAvatarSprite);
        }
    }

    void OnCloseAvatar(ClientEvent eve)
    {
        if (null != mAvatarSprite)
        {
            mAvatarSprite.gameObject.SetActive(false);
        }
    }
}

/// <summary>
/// One row of the property list: a name label and a value label found under the cloned template
/// object.
/// </summary>
public class PlayerProItem
{
    UILabel m_Title;
    UILabel m_Value;
    public GameObject m_Obj;

    public void Init(GameObject obj)
    {
        // A null object leaves the row uninitialised; SetPlayerProItem then writes nothing because
        // both labels stay null.
        if (obj == null) return;
        m_Obj = obj;
        m_Title = ObjectCommon.GetChildUILabel(obj, "name");
        m_Value = ObjectCommon.GetChildUILabel(obj, "value");
    }

    /// <summary>
    /// The name comes from PropertyManager, and the value from OtherCharManager.
    /// </summary>
    public void SetPlayerProItem(CharPropertyType tyre)
    {
        if (m_Title != null)
        {
            m_Title.text = Singleton<PropertyManager>.GetInstance().GetPropertyName(tyre);
        }
        // This if has no braces, but it governs the whole if/else chain below, so no value is
        // written when the value label is missing.
        if (m_Value != null)
            if (tyre == CharPropertyType.CPT_PAPhyAttack) // 物理攻击
            {
                // The attack entries are shown as ranges built from separate min and max
                // properties; for example, min 120 and max 180 give "120-180".
                m_Value.text = String.Format("{0}-{1}", Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMin),
                    Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMax));
            }
            else if (tyre == CharPropertyType.CPT_PAMagAttack) // 技能攻击
            { 
                m_Value.text = String.Format("{0}-{1}", Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMin),
                   Singleton<OtherCharManager>.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMax));
            }
            else
            {
                // Every other property is shown as its raw unsigned value.
                m_Value.text = Singleton<OtherCharManager>.GetInstance().GetPropertyValue(tyre).ToString();
            }
    }
}
