/*
 * Defines the two row types for the gem-carving lists. Both rows read static data that
 * CPlayerGemPanel fills in before it adds them. GemOtherCarve shows one gem type: it picks that
 * gem's cutting table from the rule sheet's category, looks up the character's cutting level, and
 * fills the bonus, level and power labels. Clicking a row, or rebuilding the row that is already
 * selected, selects it in the list and raises GEGemCuttingChange carrying its DfnAddtion; the
 * panel uses this to refresh its detail area. GemOtherCarveLabel shows one string from
 * CPlayerGemPanel.strlist.
 */
using FenteDex;
using T3Sheets;
using UnityEngine;
using Common;
using T3StringManager;

public class GemOtherCarve : UIListItem
{
    UIGameItemEx2 m_UIGameItem;
    DfnAddtion mGemAddtion;
    UILabel mLevel;
    UISprite mBackSp;
    GameObject mSelect;
    UILabel mAttribute;
    DfnGemCutting mGeminfo;
    /// <summary>
    /// These are background sprite names: WEIXUN is used when the row is not selected and XUNZHONG
    /// when it is, as SetSelect switches them.
    /// </summary>
    const string WEIXUN = "weixuanzhong";
    const string XUNZHONG = "xuanzhong";
    UIButton CheckTab;
    UILabel mPower;
    void Awake()
    {
        GameObject GemObj = ObjectCommon.GetChild(gameObject, "it", false);
        if (null != GemObj)
        {
            // The icon component is added at runtime, so OnDestroy clears it before dropping the
            // reference.
            m_UIGameItem = GemObj.AddComponent<UIGameItemEx2>();
        }
        mLevel = ObjectCommon.GetChildUILabel(gameObject, @"it/l_lv");
        mBackSp = ObjectCommon.GetChildUISprite(gameObject, @"ss1");
        if (null != mBackSp)
        {
            mBackSp.spriteName = WEIXUN;
        }
        mSelect = ObjectCommon.GetChild(gameObject, @"select", false);
        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }
        mAttribute = ObjectCommon.GetChildUILabel(gameObject, @"l0");
        // The click button sits on the row's root object, so a click anywhere on the row selects
        // it.
        CheckTab = gameObject.GetComponent<UIButton>();
        if (null != CheckTab)
        {
            EventDelegate.Set(CheckTab.onClick, OnSelectGemClick);
        }
        mPower = ObjectCommon.GetChildUILabel(gameObject, "l7");
    }

    void OnDestroy()
    {
        if (m_UIGameItem != null)
        {
            m_UIGameItem.Clear();
            m_UIGameItem = null;
        }
        mGemAddtion = null;
        mLevel = null;
        mBackSp = null;
        mSelect = null;
        mAttribute = null;
        mGeminfo=null;
        CheckTab = null;
        mPower = null;
    }

    public override void OnInitItem()
    {
        if (CPlayerGemPanel.mGemAttribute == null)
        {
            return;
        }
        // mIndex indexes the panel's combined gem list; with 12 entries, rows 0 to 11 fill in and
        // any other index leaves the row blank.
        if (mIndex > -1 && mIndex < CPlayerGemPanel.mGemAttribute.Count)
        {
            mGemAddtion = CPlayerGemPanel.mGemAttribute[mIndex];
            if (mGemAddtion == null)
            {
                return;
            }
            if (m_UIGameItem != null)
            {
                m_UIGameItem.SetIconSprite(mGemAddtion.gemAtlas, mGemAddtion.gemSprite);
            }
            InitInfo();
            if (CheckTab == null)
            {
                return;
            }
            // When a rebuilt row is the selected one, selecting it again raises the change event,
            // so the panel's detail area stays in step with the list.
            if (mSelectIndex == mIndex)
            {
                OnSelectGemClick();
            }
        }
    }

    public override void SetSelect(bool state)
    {
        if (mSelect == null || mBackSp == null)
        {
            return;
        }
        if (state)
        {
            mSelect.SetActive(true);
            mBackSp.spriteName = XUNZHONG;
        }
        else
        {
            mSelect.SetActive(false);
            mBackSp.spriteName = WEIXUN;
        }
    }

    void InitInfo()
    {
        if (mGemAddtion == null)
        {
            return;
        }
        // Base and element gems each have their own cutting table. Every other category uses the
        // ignore-element table.
        TGemCuttingType mType = CPlayerGemPanel.gemRuleSheet.GetGemAddtion(mGemAddtion.gemType);
        if (mType == TGemCuttingType.EGemCuttingBase)
        {
            mGeminfo = CPlayerGemPanel.mBaseGem;
        }
        else if (mType == TGemCuttingType.EGemCuttingElement)
        {
            mGeminfo = CPlayerGemPanel.mElementGem;
        }
        else
        {
            mGeminfo = CPlayerGemPanel.mIgnoreElementGem;
        }
        if (mGeminfo == null || mGeminfo.gemCuttingLevel == null)
        {
            return;
        }
        ZentaRix.PBGemcuttingInfo info = OtherCharManager.GetInstance().GetGemInfo(mGemAddtion.gemType);
        if (info == null)
        {
            return;
        }
        DfnGemCuttingLevel mGemCuttingLevel = null;
        // The character's cutting level is used as an index into the table. If the level is past
        // the end or its entry is null, the method returns and leaves the labels as they were.
        if (info.gemcutting_level < mGeminfo.gemCuttingLevel.Length
            && mGeminfo.gemCuttingLevel[info.gemcutting_level] != null)
        {
            mGemCuttingLevel = mGeminfo.gemCuttingLevel[info.gemcutting_level];
        }
        if (mGemCuttingLevel == null)
        {
            return;
        }
        if (null != mAttribute)
        {
            // For example, a buffAddition of 12 shows the attribute name followed by "+12%".
            mAttribute.text = GemSlotManager.GetInstance().GetGemAttStr((TGemType)mGemAddtion.gemType) + "+" + mGemCuttingLevel.buffAddition + "%";
            mAttribute.color = PkgSetting.MainText;
        }
        if (null != mLevel)
        {
            mLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), info.gemcutting_level.ToString());
        }
        if (null != mPower)
        {
            mPower.text = "+" + OtherCharManager.GetInstance().GetGemPower(mGemAddtion.gemType).ToString();
        }
    }
    /// <summary>
    /// The row is selected first, and then the selected gem is sent as parameter 0 of
    /// GEGemCuttingChange for the panel's InitBaseUI to read.
    /// </summary>
    void OnSelectGemClick()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }
        ClientEvent GemCuttingChangeEv = ClientEventManager.GetInstance().AddEvent(GameEventID.GEGemCuttingChange);
        if (GemCuttingChangeEv != null)
        {
            GemCuttingChangeEv.AddParameter(mGemAddtion);
        }
    }
}
public class GemOtherCarveLabel : UIListItem
{
    UILabel Info;
    void Awake()
    {
        Info = ObjectCommon.GetChildUILabel(gameObject, "l0");
    }
    void OnDestroy()
    {
        Info = null;
    }
    /// <summary>
    /// Each row shows the string at its own index in strlist, and an index outside the list leaves
    /// the label unchanged.
    /// </summary>
    public override void OnInitItem()
    {
        if (CPlayerGemPanel.strlist == null)
        {
            return;
        }
        if (mIndex > -1 && mIndex < CPlayerGemPanel.strlist.Count && null != Info)
        {
            Info.text = CPlayerGemPanel.strlist[mIndex];
        }
    }
}
