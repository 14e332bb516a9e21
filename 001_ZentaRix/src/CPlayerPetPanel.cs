/*
 * Shows another character's pet in a read-only panel: its stats, up to ten skills, its attributes
 * and its equipment. It can switch between that character's fighting pet and guard pet. OnShow
 * reads both pets from OtherCharManager and picks one. FlushInfo then builds the skill and
 * attribute widgets from templates, and FlushUI fills them with the pet's data. FlushEquipList
 * fills the equipment slots made once in OnReflectionInit. FlushInfo must run before FlushUI,
 * because FlushUI only writes into widgets that FlushInfo created. The select button and the
 * equip-item event both act on whichever pet is currently shown, tracked by m_CurPetInfo and
 * m_CurPetIsGuard.
 */
using AppDto;
using Common;
using DataCenter;
using ZentaRix;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;

/// <summary>
/// Panel for one character's pet. The layout constants below give the spacing and counts that
/// FlushInfo and FlushUI use for the skill grid and the attribute grid.
/// </summary>
internal class CPlayerPetPanel : GameUIPanelBase
{
    /// <summary>
    /// Horizontal step in local units between skill slots in one row; FlushInfo offsets slot k by
    /// (k % 5) * 110.
    /// </summary>
    private const int SKILLDISTANCEX = 110;

    /// <summary>
    /// Vertical step between skill rows. FlushUI also uses it to push the attribute block down by
    /// 100 for each skill row that is filled.
    /// </summary>
    private const int SKILLDISTANCEY = 100;

    /// <summary>
    /// Skill slots per row; the layout arithmetic uses the literal 5 for the column and row split.
    /// </summary>
    private const int SKILL_COUNT_PER_LINE = 5;

    /// <summary>
    /// Attribute cells per row; the attribute layout places a cell by index % 2 for its column and
    /// index / 2 for its row.
    /// </summary>
    private const int PROPERTY_COUNT_PER_LINE = 2;

    /// <summary>
    /// Horizontal distance between the two attribute columns.
    /// </summary>
    private const int PROPERTYDISTANCEX = 350;

    /// <summary>
    /// Vertical distance between attribute rows.
    /// </summary>
    private const int PROPERTYDISTANCEY = 35;

    /// <summary>
    /// Number of skill slots; it matches the length of mSkillItem and of the m_SkillObjs array that
    /// FlushInfo creates.
    /// </summary>
    private const int MAXSKILL = 12;

    /// <summary>
    /// Number of base attribute cells; it matches the length of mOneAttri.
    /// </summary>
    private const int MAXONE = 5;

    /// <summary>
    /// Number of derived attribute cells; it matches the length of mTweAttri.
    /// </summary>
    private const int MAXTWE = 10;

    public UILabel mPetGrow;

    public UILabel m_PetLevel;

    public UILabel m_GuardLevel;

    public UILabel m_GrowValue;

    public UIButton m_SelectBtn;

    public UILabel m_SelectLabel;

    public GameObject m_PetNone;

    public GameObject m_LeftInfo;

    public GameObject m_RightInfo;

    public GameObject m_PetEquipGo;

    public UILabel m_PetName;

    public UILabel m_PetType;

    public UILabel m_Power;

    public UILabel m_Life;

    public UILabel m_WXValue;

    public UILabel[] m_TLKeys;

    public UILabel[] m_TLValues;

    public GameObject m_SkillTemplate;

    /// <summary>
    /// Clones of m_SkillTemplate. FlushInfo destroys and recreates them on every refresh, so they
    /// are only valid until the next FlushInfo.
    /// </summary>
    private GameObject[] m_SkillObjs;

    /// <summary>
    /// UIGameItemEx2 components added to the clones in m_SkillObjs, with the same index as the
    /// clone they sit on.
    /// </summary>
    private UIGameItemEx2[] mSkillItem = new UIGameItemEx2[12];

    public GameObject m_PropertyTemplate;

    /// <summary>
    /// Cells for the first five attributes. The entries are structs, so an entry whose labels are
    /// still null means the cell has not been instantiated yet.
    /// </summary>
    private CPlayerPetPanel.AttributeLabel[] mOneAttri = new CPlayerPetPanel.AttributeLabel[5];

    /// <summary>
    /// Cells for the ten derived attributes. They are laid out in the same grid as mOneAttri and
    /// continue from grid index 5.
    /// </summary>
    private CPlayerPetPanel.AttributeLabel[] mTweAttri = new CPlayerPetPanel.AttributeLabel[10];

    public GameObject mAvatarObj;

    private UISlicedSprite mAvatarSprite;

    /// <summary>
    /// True while OnSelectPetEquipItem is registered with ClientEventManager; SetEventListen uses
    /// it so the handler is not added or removed twice.
    /// </summary>
    private bool mEveListen;

    /// <summary>
    /// Pet currently displayed. FlushInfo and FlushUI replace it, and OnClickSelectBtn compares its
    /// entity_id to work out which pet is shown.
    /// </summary>
    private PBPetInfo m_CurPetInfo;

    private PetSheet m_petSheet;

    /// <summary>
    /// Number of skill slots FlushUI filled in its last run, from 0 to 10. It sets how far the
    /// attribute block moves down.
    /// </summary>
    private int nCount;

    /// <summary>
    /// True while the guard pet is displayed. OnSelectPetEquipItem passes it on when it looks up
    /// the matching item.
    /// </summary>
    private bool m_CurPetIsGuard;

    /// <summary>
    /// Local y of the attribute block's parent, captured once in OnReflectionInit. FlushUI measures
    /// every shift from this fixed value, so repeated refreshes do not add up.
    /// </summary>
    private float PropertyStartY;

    /// <summary>
    /// One UI wrapper per pet equipment slot, sized from xyjClient.Setting.PetEquipMaxNum.
    /// </summary>
    private PetEquipUIItem[] m_EquipItems;

	private void Awake()
	{

	}

    /// <summary>
    /// One-time setup: wires the select button, records where the attribute block starts, and
    /// creates the equipment slot wrappers before the base start logic runs.
    /// </summary>
    public override void OnReflectionInit()
    {
        if (m_SelectBtn != null)
        {
            // EventDelegate.Set replaces any handlers already on the button, so running this again
            // does not stack click handlers.
            EventDelegate.Set(m_SelectBtn.onClick, new EventDelegate.Callback(OnClickSelectBtn));
        }
        if (m_PropertyTemplate != null && m_PropertyTemplate.transform != null)
        {
            // The attribute cells are cloned into the template's parent, so that parent's starting
            // y is the baseline FlushUI shifts from.
            Transform transform = m_PropertyTemplate.transform.parent;
            if (transform != null)
            {
                PropertyStartY = transform.localPosition.y;
            }
        }
        // Slot wrappers bind to children named t0, t1, … under m_PetEquipGo. For example, with a
        // maximum of 4 the children are t0 to t3.
        m_EquipItems = new PetEquipUIItem[xyjClient.Setting.PetEquipMaxNum];
        for (int i = 0; i < m_EquipItems.Length; i++)
        {
            GameObject child = ObjectCommon.GetChild(m_PetEquipGo, "t" + i.ToString(), false);
            m_EquipItems[i] = new PetEquipUIItem();
            m_EquipItems[i].InitUI(child, i, null);
        }
        // The base OnStart runs only after the slots exist.
        base.OnStart();
    }

    /// <summary>
    /// Picks the pet to show. The fighting pet wins if there is one. Otherwise the guard pet's
    /// pet_info is used, and only then does m_CurPetIsGuard become true.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        // Registers for the equip-select event first, so clicks on the equipment slots are handled
        // while the panel is open.
        SetEventListen(true);
        PBPetInfo pBPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetPBPetInfo();
        PBGuardLevelInfo pBGuardLevelInfo = null;
        PBCharPetGuardInfo guardPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetGuardPetInfo();
        m_CurPetIsGuard = (pBPetInfo == null && guardPetInfo != null);
        // Guard level info is taken whenever a guard pet exists, even when the fighting pet is the
        // one shown. The guard-level label then shows the guard pet's level next to the fighting
        // pet's data.
        if (guardPetInfo != null)
        {
            pBGuardLevelInfo = guardPetInfo.guard_info;
            if (pBPetInfo == null)
            {
                pBPetInfo = guardPetInfo.pet_info;
            }
        }
        // Order matters: FlushInfo creates the skill and attribute widgets that FlushUI then
        // fills. A null pet makes both leave the empty "no pet" state in place.
        FlushInfo(pBPetInfo, pBGuardLevelInfo);
        FlushUI(pBPetInfo, pBGuardLevelInfo);
        SetSelectButton();
        FlushEquipList(pBPetInfo);
    }

    /// <summary>
    /// Removes the pet avatar from AvatarManager and unsubscribes from the equip-select event.
    /// </summary>
    public override void OnClose()
    {
        FenteDex.Singleton<AvatarManager>.GetInstance().ClearPet();
        SetEventListen(false);
    }

    /// <summary>
    /// Drops every reference held by the panel and tears down the equipment slot wrappers.
    /// </summary>
    public override void OnRemove()
    {
        mPetGrow = null;
        m_PetLevel = null;
        m_GuardLevel = null;
        m_GrowValue = null;
        m_SelectBtn = null;
        m_SelectLabel = null;
        m_PetNone = null;
        m_LeftInfo = null;
        m_RightInfo = null;
        m_PetName = null;
        m_PetType = null;
        m_Power = null;
        m_Life = null;
        m_WXValue = null;
        m_TLKeys = null;
        m_TLValues = null;
        m_SkillTemplate = null;
        m_SkillObjs = null;
        m_PropertyTemplate = null;
        mAvatarObj = null;
        mAvatarSprite = null;
        m_CurPetInfo = null;
        m_petSheet = null;
        // Each skill item is cleared before the array is emptied, while the references still
        // exist.
        if (this.mSkillItem != null)
        {
            UIGameItemEx2[] array = this.mSkillItem;
            foreach (UIGameItemEx2 showGameItem in array)
            {
                if (showGameItem != null)
                {
                    showGameItem.Clear();
                }
            }
        }
        if (this.m_EquipItems != null)
        {
            for (int j = 0; j < m_EquipItems.Length; j++)
            {
                if (m_EquipItems[j] != null)
                {
                    // RemoveUI runs before the slot is set to null, so each wrapper removes its UI
                    // while it is still reachable.
                    m_EquipItems[j].RemoveUI();
                    m_EquipItems[j] = null;
                }
            }
            this.m_EquipItems = null;
        }
        // Resetting the struct arrays to default sets their labels to null, so a later FlushInfo
        // treats the cells as missing and builds them again.
        System.Array.Clear(mSkillItem, 0, 12);
        System.Array.Clear(mOneAttri, 0, 5);
        System.Array.Clear(mTweAttri, 0, 10);
    }

    /// <summary>
    /// Leaves data unchanged, so nothing from this panel is kept for rollback.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
    }

    /// <summary>
    /// Adds or removes the equip-select handler only when the requested state differs from
    /// mEveListen. Repeated OnShow or OnClose calls therefore do nothing extra.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESelectPetEquipItem, new ClientEventManager.VoidDelegate(OnSelectPetEquipItem));
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESelectPetEquipItem, new ClientEventManager.VoidDelegate(OnSelectPetEquipItem));
            mEveListen = false;
        }
    }

    /// <summary>
    /// Sets the select button from the current data, not from which pet is shown. If a fighting pet
    /// exists, the button offers the guard view. If only a guard pet exists, it offers the fighting
    /// view. With neither, it is hidden.
    /// </summary>
    private void SetSelectButton()
    {
        if (this.m_SelectBtn == null)
        {
            return;
        }
        if (null == this.m_SelectLabel)
        {
            return;
        }
        PBPetInfo pBPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetPBPetInfo();
        PBCharPetGuardInfo guardPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetGuardPetInfo();
        // With a fighting pet present, the button shows even when there is no guard pet; pressing
        // it then only shows a message code in OnClickSelectBtn.
        if (pBPetInfo != null)
        {
            NGUITools.SetActiveSelf(m_SelectBtn.gameObject, true);
            this.m_SelectLabel.text = StringManagerParser.instance().GetStaticStringVal("GuardPet");
        }
        else if (guardPetInfo != null && guardPetInfo.pet_info != null)
        {
            NGUITools.SetActiveSelf(m_SelectBtn.gameObject, true);
            this.m_SelectLabel.text = StringManagerParser.instance().GetStaticStringVal("FightPet");
        }
        else
        {
            NGUITools.SetActiveSelf(m_SelectBtn.gameObject, false);
        }
    }

    /// <summary>
    /// Builds the widgets FlushUI fills: the attribute cells once, the skill slots afresh each
    /// call, and the avatar sprite registration. It stores validPet as the current pet and stops
    /// early if the pet is null or has no PetSheet.
    /// </summary>
    private void FlushInfo(PBPetInfo validPet, PBGuardLevelInfo guardlevelinfo = null)
    {
        m_CurPetInfo = validPet;
        if (this.m_CurPetInfo == null)
        {
            return;
        }
        // The sheet is looked up by the pet's sheet_id; without it no widgets are created and
        // FlushUI later shows the empty state.
        this.m_petSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(this.m_CurPetInfo.sheet_id);
        if (this.m_petSheet == null)
        {
            return;
        }
        // The template is hidden so only its clones appear.
        if (m_PropertyTemplate != null)
        {
            this.m_PropertyTemplate.SetActive(false);
            for (int i = 0; i < 5; i++)
            {
                // An attribute cell that already has both labels is reused, so cells are
                // instantiated only on the first refresh or after OnRemove.
                if (this.mOneAttri[i].mAttriName != null && this.mOneAttri[i].mAttriValue != null)
                {
                    continue;
                }
                CPlayerPetPanel.AttributeLabel attributeLabel;
                attributeLabel = default(CPlayerPetPanel.AttributeLabel);
                GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.m_PropertyTemplate);
                // New cells start hidden; FlushUI turns each one on only when it writes its label.
                gameObject.SetActive(false);
                gameObject.transform.parent = this.m_PropertyTemplate.transform.parent;
                gameObject.transform.localScale = Vector3.one;
                // Grid position from index i: column i % 2, row i / 2. For example, i = 3 goes to
                // x + 350 and y − 35, and i = 4 goes to x + 0 and y − 70.
                gameObject.transform.localPosition = new Vector3(this.m_PropertyTemplate.transform.localPosition.x + (float)(i % 2 * 350), this.m_PropertyTemplate.transform.localPosition.y - (float)(35 * (i / 2)), -1f);
                attributeLabel.mAttriName = ObjectCommon.GetChildUILabel(gameObject, "l0");
                attributeLabel.mAttriValue = ObjectCommon.GetChildUILabel(gameObject, "l0value");
                this.mOneAttri[i] = attributeLabel;
            }
            // The derived cells use j from 5 to 14 so they continue the grid right after the five
            // base cells. j = 5 lands at x + 350 and y − 70, beside cell 4, and j = 14 lands at x
            // + 0 and y − 245.
            for (int j = 5; j < 15; j++)
            {
                if (this.mTweAttri[j - 5].mAttriName != null && this.mTweAttri[j - 5].mAttriValue != null)
                {
                    continue;
                }
                CPlayerPetPanel.AttributeLabel attributeLabel2;
                attributeLabel2 = default(CPlayerPetPanel.AttributeLabel);
                GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(this.m_PropertyTemplate);
                gameObject2.SetActive(false);
                gameObject2.transform.parent = this.m_PropertyTemplate.transform.parent;
                gameObject2.transform.localScale = Vector3.one;
                gameObject2.transform.localPosition = new Vector3(this.m_PropertyTemplate.transform.localPosition.x + (float)(j % 2 * 350), this.m_PropertyTemplate.transform.localPosition.y - (float)(35 * (j / 2)), -1f);
                attributeLabel2.mAttriName = ObjectCommon.GetChildUILabel(gameObject2, "l0");
                attributeLabel2.mAttriValue = ObjectCommon.GetChildUILabel(gameObject2, "l0value");
                this.mTweAttri[j - 5] = attributeLabel2;
            }
        }
        // The previous skill clones are destroyed right away so they cannot overlap the new set
        // created below in the same frame.
        if (m_SkillObjs != null)
        {
            int index = 0;
            int count = m_SkillObjs.Length;
            while (index < count)
            {
                if (null != m_SkillObjs[index])
                {
                    UnityEngine.Object.DestroyImmediate(m_SkillObjs[index]);
                }
                index++;
            }
        }
        if (m_SkillTemplate != null)
        {
            // Twelve slots are created active. FlushUI later hides the ones beyond the pet's
            // special-skill count until a skill fills them.
            m_SkillObjs = new GameObject[12];
            m_SkillTemplate.SetActive(false);
            for (int k = 0; k < 12; k++)
            {
                m_SkillObjs[k] = (GameObject)UnityEngine.Object.Instantiate(m_SkillTemplate);
                if (null != this.m_SkillObjs[k])
                {
                    this.m_SkillObjs[k].SetActive(true);
                    this.m_SkillObjs[k].transform.parent = m_SkillTemplate.transform.parent;
                    this.m_SkillObjs[k].transform.localScale = Vector3.one;
                    // Grid position from index k: column k % 5, row k / 5. For example, k = 7 goes
                    // to x + 220 and y − 100.
                    this.m_SkillObjs[k].transform.localPosition = new Vector3(m_SkillTemplate.transform.localPosition.x + (float)(k % 5 * 110), m_SkillTemplate.transform.localPosition.y - (float)(100 * (k / 5)), -1f);
                    // Each fresh clone gets its own item component. All of them report clicks to
                    // OnClickItemBtn for the skill tooltip.
                    mSkillItem[k] = this.m_SkillObjs[k].AddComponent<UIGameItemEx2>();
                    if (null != mSkillItem[k])
                    {
                        mSkillItem[k].SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnClickItemBtn));
                    }
                }
            }
        }
        if (this.mAvatarObj != null)
        {
            this.mAvatarSprite = this.mAvatarObj.GetComponent<UISlicedSprite>();
            if (this.mAvatarSprite != null)
            {
                // Registers the avatar sprite with AvatarManager under the "player_pet_panel" key;
                // FlushUI's CreatePetAvatar draws into this sprite, and OnClose clears it.
                FenteDex.Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "player_pet_panel", true);
            }
        }
    }

    /// <summary>
    /// Fills the widgets for validPet. It first resets to the "no pet" state with guard level 0, so
    /// a null pet or a missing sheet leaves that state shown.
    /// </summary>
    private void FlushUI(PBPetInfo validPet, PBGuardLevelInfo guardlevelinfo = null)
    {
        if (m_PetNone != null)
        {
            m_PetNone.SetActive(true);
        }
        if (m_LeftInfo != null)
        {
            m_LeftInfo.SetActive(false);
        }
        if (m_RightInfo != null)
        {
            m_RightInfo.SetActive(false);
        }
        if (this.m_GuardLevel != null)
        {
            this.m_GuardLevel.text = "0";
        }
        this.m_CurPetInfo = validPet;
        if (this.m_CurPetInfo == null)
        {
            return;
        }
        this.m_petSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(m_CurPetInfo.sheet_id);
        if (this.m_petSheet == null)
        {
            return;
        }
        if (this.m_CurPetInfo != null)
        {
            if (m_PetNone != null)
            {
                this.m_PetNone.SetActive(false);
            }
            if (m_LeftInfo != null)
            {
                this.m_LeftInfo.SetActive(true);
            }
            if (m_RightInfo != null)
            {
                this.m_RightInfo.SetActive(true);
            }
            if (this.mPetGrow != null)
            {
                // The grade text comes from PetManager, using the sheet's PetGrade.
                this.mPetGrow.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetGrade(m_petSheet.PetGrade);
            }
            if (null != this.m_PetLevel)
            {
                this.m_PetLevel.text = this.m_CurPetInfo.level.ToString();
            }
            if (null != this.m_GrowValue)
            {
                // grow_battle is stored scaled by 10000; for example, 12500 shows as 1.25.
                float num = (float)this.m_CurPetInfo.grow_battle / 10000f;
                this.m_GrowValue.text = num.ToString();
            }
            // The guard level is written only when guard info was passed; otherwise the reset
            // value "0" stays.
            if (guardlevelinfo != null && this.m_GuardLevel != null)
            {
                this.m_GuardLevel.text = guardlevelinfo.level.ToString();
            }
            if (null != this.m_PetName)
            {
                this.m_PetName.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetName(this.m_CurPetInfo.name);
            }
            if (null != this.m_PetType)
            {
                this.m_PetType.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetType(m_petSheet.mProfessionID);
            }
            if (null != this.m_Power)
            {
                this.m_Power.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), this.m_CurPetInfo.battle_score.ToString());
            }
            if (null != this.m_Life)
            {
                // The life text is formatted from the pet's current life and the sheet's
                // mLifeTime.
                this.m_Life.text = string.Format(StringManagerParser.instance().GetStaticStringVal("PetLifeTT"), this.m_CurPetInfo.life.ToString(), m_petSheet.mLifeTime.ToString());
            }
            if (null != this.m_WXValue)
            {
                // savvy uses the same 10000 scaling; for example, 8000 gives 0.8, which is placed
                // into the localized format string.
                float savvy = (float)this.m_CurPetInfo.savvy / 10000f;
                this.m_WXValue.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), savvy.ToString());
            }
            if (this.m_TLKeys != null && this.m_TLValues != null)
            {
                // Each growth row is written only if the key array, the value array and
                // grow_pro.property all have that index. A pet with three growth values leaves
                // rows 3 and 4 unchanged.
                if (0 < this.m_TLKeys.Length && 0 < this.m_TLValues.Length && 0 < this.m_CurPetInfo.grow_pro.property.Count)
                {
                    if (this.m_TLKeys[0] != null)
                    {
                        this.m_TLKeys[0].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetCon");
                    }
                    if (this.m_TLValues[0] != null)
                    {
                        // Growth values are divided by 10 before display; for example, 1230 shows
                        // as 123.
                        this.m_TLValues[0].text = (this.m_CurPetInfo.grow_pro.property[0] / 10).ToString();
                    }
                }
                if (1 < this.m_TLKeys.Length && 1 < this.m_TLValues.Length && 1 < this.m_CurPetInfo.grow_pro.property.Count)
                {
                    if (this.m_TLKeys[1] != null)
                    {
                        this.m_TLKeys[1].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetSpr");
                    }
                    if (this.m_TLValues[1] != null)
                    {
                        this.m_TLValues[1].text = (this.m_CurPetInfo.grow_pro.property[1] / 10).ToString();
                    }
                }
                if (2 < this.m_TLKeys.Length && 2 < this.m_TLValues.Length && 2 < this.m_CurPetInfo.grow_pro.property.Count)
                {
                    if (this.m_TLKeys[2] != null)
                    {
                        this.m_TLKeys[2].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetStr");
                    }
                    if (this.m_TLValues[2] != null)
                    {
                        this.m_TLValues[2].text = (this.m_CurPetInfo.grow_pro.property[2] / 10).ToString();
                    }
                }
                if (3 < this.m_TLKeys.Length && 3 < this.m_TLValues.Length && 3 < this.m_CurPetInfo.grow_pro.property.Count)
                {
                    if (this.m_TLKeys[3] != null)
                    {
                        this.m_TLKeys[3].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetWis");
                    }
                    if (this.m_TLValues[3] != null)
                    {
                        this.m_TLValues[3].text = (this.m_CurPetInfo.grow_pro.property[3] / 10).ToString();
                    }
                }
                if (4 < this.m_TLKeys.Length && 4 < this.m_TLValues.Length && 4 < this.m_CurPetInfo.grow_pro.property.Count)
                {
                    if (this.m_TLKeys[4] != null)
                    {
                        this.m_TLKeys[4].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetSta");
                    }
                    if (this.m_TLValues[4] != null)
                    {
                        this.m_TLValues[4].text = (this.m_CurPetInfo.grow_pro.property[4] / 10).ToString();
                    }
                }
                // Row 5 depends only on the label arrays, not on grow_pro, and repeats grow_battle
                // with the same 10000 scaling as m_GrowValue.
                if (5 < this.m_TLKeys.Length && 5 < this.m_TLValues.Length)
                {
                    if (this.m_TLKeys[5] != null)
                    {
                        this.m_TLKeys[5].text = StringManagerParser.instance().GetStaticStringVal("m_PlayerPetZha");
                    }
                    float growBattle = (float)this.m_CurPetInfo.grow_battle / 10000f;
                    if (this.m_TLValues[5] != null)
                    {
                        this.m_TLValues[5].text = growBattle.ToString();
                    }
                }
            }
            // nCount is reset here and counts only the skill slots filled below. The attribute
            // block's offset is derived from it.
            nCount = 0;
            // The special-skill count decides which slots stay visible during the reset. For
            // example, with 2 special skills, slots 0 and 1 stay on and slots 2 to 11 are hidden
            // until a skill fills them.
            int spSkillNum = GetSpSkillNum();
            if (this.m_SkillTemplate != null)
            {
                for (int k = 0; k < 12; k++)
                {
                    if (this.mSkillItem[k] != null)
                    {
                        this.mSkillItem[k].Clear();
                        this.mSkillItem[k].SetSkillType(false);
                        if (k < spSkillNum)
                        {
                            this.mSkillItem[k].SetLock(false);
                        }
                        else
                        {
                            this.mSkillItem[k].gameObject.SetActive(false);
                        }
                    }
                }
                // skill_list holds sub-lists: index 0 gives up to 2 special skills, index 1 up to
                // 4 own skills, and index 2 up to 4 master skills. Sub-lists past index 2 are
                // skipped. Skills fill slots one after another, so 2 + 4 + 4 can use slots 0 to 9.
                for (int l = 0; l < this.m_CurPetInfo.skill_list.Count; l++)
                {
                    PBPetSkillList pBPetSkillList = this.m_CurPetInfo.skill_list[l];
                    if (pBPetSkillList == null)
                    {
                        continue;
                    }
                    // If the next free slot has no item component, the whole sub-list is skipped
                    // without using a slot.
                    if (null == this.mSkillItem[this.nCount])
                    {
                        continue;
                    }
                    if (l == 0)
                    {
                        for (int m = 0; m < pBPetSkillList.skill.Count && m < 2; m++)
                        {
                            if (pBPetSkillList.skill[m] == null)
                            {
                                continue;
                            }
                            // Skills with no config data for their id and level are skipped and
                            // use no slot.
                            BattleModule.SkillCfgData skillCfgData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pBPetSkillList.skill[m].skill_secial_id, pBPetSkillList.skill[m].level);
                            if (skillCfgData == null)
                            {
                                continue;
                            }
                            // Only slots 0 to 9 are ever filled, so nCount stays at 10 or below
                            // and slots 10 and 11 remain empty.
                            if (this.nCount < 10)
                            {
                                this.mSkillItem[this.nCount].gameObject.SetActive(true);
                                this.mSkillItem[this.nCount].SetSkill(skillCfgData, EPetSkillType.e_PetSkill_Sp);
                                // Only special skills are marked with SetSkillType(true); the
                                // other two kinds set it to false.
                                this.mSkillItem[this.nCount].SetSkillType(true);
                                this.nCount++;
                            }
                        }
                    }
                    else if (l == 1)
                    {
                        for (int n = 0; n < pBPetSkillList.skill.Count && n < 4; n++)
                        {
                            if (pBPetSkillList.skill[n] == null)
                            {
                                continue;
                            }
                            BattleModule.SkillCfgData skillCfgData2 = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pBPetSkillList.skill[n].skill_secial_id, pBPetSkillList.skill[n].level);
                            if (skillCfgData2 == null)
                            {
                                continue;
                            }
                            if (this.nCount < 10)
                            {
                                this.mSkillItem[this.nCount].gameObject.SetActive(true);
                                this.mSkillItem[this.nCount].SetSkill(skillCfgData2, EPetSkillType.e_PetSkill_Self);
                                this.mSkillItem[this.nCount].SetSkillType(false);
                                this.nCount++;
                            }
                        }
                    }
                    else if (l == 2)
                    {
                        for (int skillIndex = 0; skillIndex < pBPetSkillList.skill.Count && skillIndex < 4; skillIndex++)
                        {
                            if (pBPetSkillList.skill[skillIndex] == null)
                            {
                                continue;
                            }
                            BattleModule.SkillCfgData skillCfgData3 = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pBPetSkillList.skill[skillIndex].skill_secial_id, pBPetSkillList.skill[skillIndex].level);
                            if (skillCfgData3 == null)
                            {
                                continue;
                            }
                            if (this.nCount < 10)
                            {
                                this.mSkillItem[this.nCount].gameObject.SetActive(true);
                                this.mSkillItem[this.nCount].SetSkill(skillCfgData3, EPetSkillType.e_PetSkill_Master);
                                this.mSkillItem[this.nCount].SetSkillType(false);
                                this.nCount++;
                            }
                        }
                    }
                }
            }
            if (this.m_PropertyTemplate != null && this.m_CurPetInfo != null && this.m_CurPetInfo.property != null)
            {
                // Number of skill rows used, at 5 per row. nCount 0 gives 0 rows, 5 gives 1, and 7
                // gives (6 / 5) + 1 = 2.
                int skillRows = (this.nCount != 0) ? ((this.nCount - 1) / 5 + 1) : 0;
                Transform transform = this.m_PropertyTemplate.transform.parent;
                Vector3 localPosition = transform.transform.localPosition;
                // The attribute block moves down 100 per skill row from PropertyStartY. Two rows
                // put it at PropertyStartY − 200.
                localPosition.y = this.PropertyStartY - (float)(skillRows * 100);
                transform.transform.localPosition = localPosition;
                // The five base cells show con, spr, str, wis and sta in that order. Each cell's
                // row is turned on through the parent of its name label.
                if (0 < this.mOneAttri.Length)
                {
                    if (this.mOneAttri[0].mAttriName != null)
                    {
                        this.mOneAttri[0].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mOneAttri[0].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("CCons");
                    }
                    if (this.mOneAttri[0].mAttriValue != null)
                    {
                        this.mOneAttri[0].mAttriValue.text = this.m_CurPetInfo.property.con.ToString();
                    }
                }
                if (1 < this.mOneAttri.Length)
                {
                    if (this.mOneAttri[1].mAttriName != null)
                    {
                        this.mOneAttri[1].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mOneAttri[1].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("CEne");
                    }
                    if (this.mOneAttri[1].mAttriValue != null)
                    {
                        this.mOneAttri[1].mAttriValue.text = this.m_CurPetInfo.property.spr.ToString();
                    }
                }
                if (2 < this.mOneAttri.Length)
                {
                    if (this.mOneAttri[2].mAttriName != null)
                    {
                        this.mOneAttri[2].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mOneAttri[2].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("CStr");
                    }
                    if (this.mOneAttri[2].mAttriValue != null)
                    {
                        this.mOneAttri[2].mAttriValue.text = this.m_CurPetInfo.property.str.ToString();
                    }
                }
                if (3 < this.mOneAttri.Length)
                {
                    if (this.mOneAttri[3].mAttriName != null)
                    {
                        this.mOneAttri[3].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mOneAttri[3].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("CIntl");
                    }
                    if (this.mOneAttri[3].mAttriValue != null)
                    {
                        this.mOneAttri[3].mAttriValue.text = this.m_CurPetInfo.property.wis.ToString();
                    }
                }
                if (4 < this.mOneAttri.Length)
                {
                    if (this.mOneAttri[4].mAttriName != null)
                    {
                        this.mOneAttri[4].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mOneAttri[4].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("CDex");
                    }
                    if (this.mOneAttri[4].mAttriValue != null)
                    {
                        this.mOneAttri[4].mAttriValue.text = this.m_CurPetInfo.property.sta.ToString();
                    }
                }
                // The ten derived cells show the attack, defence, dodge, accuracy and bonus
                // values. Each name string gets a trailing colon.
                if (0 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[0].mAttriName != null)
                    {
                        this.mTweAttri[0].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[0].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PAttackMax") + ":";
                    }
                    if (this.mTweAttri[0].mAttriValue != null)
                    {
                        this.mTweAttri[0].mAttriValue.text = this.m_CurPetInfo.property.phy_attack_max.ToString();
                    }
                }
                if (1 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[1].mAttriName != null)
                    {
                        this.mTweAttri[1].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[1].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_MAttackMax") + ":";
                    }
                    if (this.mTweAttri[1].mAttriValue != null)
                    {
                        this.mTweAttri[1].mAttriValue.text = this.m_CurPetInfo.property.mag_Attack_max.ToString();
                    }
                }
                if (2 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[2].mAttriName != null)
                    {
                        this.mTweAttri[2].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[2].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PDefence") + ":";
                    }
                    if (this.mTweAttri[2].mAttriValue != null)
                    {
                        this.mTweAttri[2].mAttriValue.text = this.m_CurPetInfo.property.phy_defence.ToString();
                    }
                }
                if (3 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[3].mAttriName != null)
                    {
                        this.mTweAttri[3].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[3].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_MDefence") + ":";
                    }
                    if (this.mTweAttri[3].mAttriValue != null)
                    {
                        this.mTweAttri[3].mAttriValue.text = this.m_CurPetInfo.property.mag_defence.ToString();
                    }
                }
                if (4 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[4].mAttriName != null)
                    {
                        this.mTweAttri[4].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[4].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PhyDodge") + ":";
                    }
                    if (this.mTweAttri[4].mAttriValue != null)
                    {
                        this.mTweAttri[4].mAttriValue.text = this.m_CurPetInfo.property.phy_dodge.ToString();
                    }
                }
                if (5 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[5].mAttriName != null)
                    {
                        this.mTweAttri[5].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[5].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_MagDodge") + ":";
                    }
                    if (this.mTweAttri[5].mAttriValue != null)
                    {
                        this.mTweAttri[5].mAttriValue.text = this.m_CurPetInfo.property.mag_dodge.ToString();
                    }
                }
                if (6 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[6].mAttriName != null)
                    {
                        this.mTweAttri[6].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[6].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PhyAccurate") + ":";
                    }
                    if (this.mTweAttri[6].mAttriValue != null)
                    {
                        this.mTweAttri[6].mAttriValue.text = this.m_CurPetInfo.property.phy_accurate.ToString();
                    }
                }
                if (7 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[7].mAttriName != null)
                    {
                        this.mTweAttri[7].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[7].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_MagAccurate") + ":";
                    }
                    if (this.mTweAttri[7].mAttriValue != null)
                    {
                        this.mTweAttri[7].mAttriValue.text = this.m_CurPetInfo.property.mag_accurate.ToString();
                    }
                }
                if (8 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[8].mAttriName != null)
                    {
                        this.mTweAttri[8].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[8].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PAPhyBonus") + ":";
                    }
                    if (this.mTweAttri[8].mAttriValue != null)
                    {
                        this.mTweAttri[8].mAttriValue.text = this.m_CurPetInfo.property.phy_bonus.ToString();
                    }
                }
                if (9 < this.mTweAttri.Length)
                {
                    if (this.mTweAttri[9].mAttriName != null)
                    {
                        this.mTweAttri[9].mAttriName.transform.parent.gameObject.SetActive(true);
                        this.mTweAttri[9].mAttriName.text = StringManagerParser.instance().GetStaticStringVal("m_PAMagBonus") + ":";
                    }
                    if (this.mTweAttri[9].mAttriValue != null)
                    {
                        this.mTweAttri[9].mAttriValue.text = this.m_CurPetInfo.property.mag_bonus.ToString();
                    }
                }
            }
            // The avatar is drawn from the sheet's ID into the sprite registered in FlushInfo.
            FenteDex.Singleton<AvatarManager>.GetInstance().CreatePetAvatar(this.mAvatarSprite, this.m_petSheet.sheetID.ID);
        }
    }

    /// <summary>
    /// Number of skills in the first entry of skill_list. Returns 0 when there is no current pet,
    /// no skill list, or an empty list.
    /// </summary>
    public int GetSpSkillNum()
    {
        if (m_CurPetInfo == null || m_CurPetInfo.skill_list == null)
        {
            return 0;
        }
        if (0 < m_CurPetInfo.skill_list.Count)
        {
            return m_CurPetInfo.skill_list[0].skill.Count;
        }
        return 0;
    }

    /// <summary>
    /// Shows the equipment of petInfo in the slot wrappers. If the manager returns no list, the
    /// slots are left unchanged.
    /// </summary>
    private void FlushEquipList(PBPetInfo petInfo)
    {
        if (this.m_EquipItems == null)
        {
            return;
        }
        int num = 0;
        // PetEquipManager builds the displayable item list from the pet info.
        List<PetEquipItemInfo> list = FenteDex.Singleton<PetEquipManager>.GetInstance().MakePetEquipItemInfoList(petInfo);
        if (list == null)
        {
            return;
        }
        // Items fill slots in list order, and every slot past the last one filled is hidden.
        // A null item or a null slot still uses up an index.
        for (int i = 0; i < list.Count; i++)
        {
            // Items beyond the number of slots are dropped.
            if (i >= m_EquipItems.Length)
            {
                break;
            }
            if (this.m_EquipItems[i] == null)
            {
                continue;
            }
            PetEquipItemInfo item = list[i];
            if (item == null)
            {
                continue;
            }
            m_EquipItems[i].SetGameItem(item, false);
            // num ends as one past the last slot filled. For example, with 6 slots and items A,
            // null and C, slots 0 and 2 are filled, num is 3, slot 1 keeps its previous state, and
            // slots 3 to 5 are hidden.
            num = i + 1;
        }
        while (num < this.m_EquipItems.Length)
        {
            if (this.m_EquipItems[num] != null)
            {
                this.m_EquipItems[num].SetGoActive(false);
            }
            num++;
        }
    }

    /// <summary>
    /// Shows the skill tooltip for a clicked skill slot, but only if the slot has skill data with
    /// UI info.
    /// </summary>
    private void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }
        BattleModule.SkillCfgData skillData = currentSelect.GetSkillData();
        if (skillData == null || skillData.m_UIInfoData == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skillData);
    }

    /// <summary>
    /// Switches between the fighting pet and the guard pet. It decides which is shown by comparing
    /// m_CurPetInfo's entity_id with each one. If it matches neither, nothing happens.
    /// </summary>
    private void OnClickSelectBtn()
    {
        if (this.m_CurPetInfo == null)
        {
            return;
        }
        PBPetInfo pBPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetPBPetInfo();
        PBCharPetGuardInfo guardPetInfo = FenteDex.Singleton<OtherCharManager>.GetInstance().GetGuardPetInfo();
        // The fighting-pet check comes first, so if both pets share the entity_id the click always
        // goes to the guard view.
        if (pBPetInfo != null && this.m_CurPetInfo.entity_id == pBPetInfo.entity_id)
        {
            if (guardPetInfo != null && guardPetInfo.pet_info != null)
            {
                this.m_CurPetIsGuard = true;
                // The switch runs the same refresh sequence as OnShow, with the guard info passed
                // so the guard level stays visible. The button label is set directly here, not
                // through SetSelectButton.
                this.FlushInfo(guardPetInfo.pet_info, guardPetInfo.guard_info);
                this.FlushUI(guardPetInfo.pet_info, guardPetInfo.guard_info);
                this.FlushEquipList(guardPetInfo.pet_info);
                if (null != this.m_SelectLabel)
                {
                    this.m_SelectLabel.text = StringManagerParser.instance().GetStaticStringVal("FightPet");
                }
            }
            else
            {
                // No guard pet to switch to, so MessageCodeMgr shows this message code and the
                // view stays unchanged.
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage((-23332).ToString());
            }
        }
        else if (guardPetInfo != null && guardPetInfo.pet_info != null && guardPetInfo.pet_info.entity_id == this.m_CurPetInfo.entity_id)
        {
            if (pBPetInfo != null)
            {
                this.m_CurPetIsGuard = false;
                // Switching back keeps passing guard_info, so the guard-level label still shows
                // the guard pet's level.
                this.FlushInfo(pBPetInfo, guardPetInfo.guard_info);
                this.FlushUI(pBPetInfo, guardPetInfo.guard_info);
                this.FlushEquipList(pBPetInfo);
                if (null != this.m_SelectLabel)
                {
                    this.m_SelectLabel.text = StringManagerParser.instance().GetStaticStringVal("GuardPet");
                }
            }
            else
            {
                // No fighting pet to switch to, so this message code is shown and the view stays
                // unchanged.
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage((-23338).ToString());
            }
        }
    }

    /// <summary>
    /// Opens the pet equipment tips window for an equipment item chosen in this panel.
    /// </summary>
    private void OnSelectPetEquipItem(ClientEvent eve)
    {
        // Events without parameters are ignored; parameter 0 is expected to be the chosen
        // PetEquipItemInfo.
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }
        List<PetEquipItemInfo> list = new List<PetEquipItemInfo>();
        PetEquipItemInfo item = null;
        eve.GetParameter<PetEquipItemInfo>(ref item, 0);
        PetEquipItemInfo userPetEquipItemInfo = null;
        if (item != null)
        {
            // PetManager looks up an item for the same m_SlotId, keyed by whether the guard pet is
            // displayed.
            userPetEquipItemInfo = FenteDex.Singleton<PetManager>.GetInstance().GetUserPetEquipItemInfo(m_CurPetIsGuard, item.m_SlotId);
        }
        // The list always has two entries: the looked-up item first and the chosen item second.
        // Either may be null, for example when the event carried no item.
        list.Add(userPetEquipItemInfo);
        list.Add(item);
        GameUIManager.instance.ShowWindow("tips_petequip_panel", true, list, null);
    }

    /// <summary>
    /// Name and value labels of one attribute cell. Being a struct, a default entry has both labels
    /// null, which FlushInfo treats as a cell not yet built.
    /// </summary>
    private struct AttributeLabel
    {
        public UILabel mAttriName;

        public UILabel mAttriValue;
    }
}
