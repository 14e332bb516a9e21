/*
 * Shows one gem type as a row in the jewel-carving list: its icon, carving level, attribute bonus
 * and power. Awake finds the child widgets and wires the row's button. OnInitItem takes this row's
 * entry from CJewelCarvePanel.mGemAttribute by mIndex, sets the icon and fills the labels through
 * InitInfo. InitInfo picks one of three gem-cutting tables by cutting type and indexes it by the
 * player's current carving level from GemSlotManager. A click selects the row in the list view and
 * raises GEGemCuttingChange carrying the entry.
 */
using T3Sheets;
using UnityEngine;

public class GemCarve : UIListItem
{
    /// <summary>
    /// As SetSelect shows, WEIXUN is the background sprite for the unselected state and XUNZHONG
    /// the one for the selected state.
    /// </summary>
    const string WEIXUN = "weixuanzhong";
    const string XUNZHONG = "xuanzhong";

    UIGameItemEx2 m_UIGameItem;

    DfnAddtion mGemAddtion;
    UILabel mLevel;
    UISprite mBackSp;
    GameObject mSelect;
    UILabel mAttribute;
    DfnGemCutting mGeminfo;
    UIButton CheckTab;
    UILabel mPower;

    private void Awake()
    {
        GameObject icon = ObjectCommon.GetChild(gameObject, "it");
        if (null != icon)
        {
            m_UIGameItem = icon.AddComponent<UIGameItemEx2>();
        }

        mLevel = ObjectCommon.GetChildUILabel(gameObject, "it/l_lv");

        mBackSp = ObjectCommon.GetChildUISprite(gameObject, "ss1");
        if (null != mBackSp)
        {
            // Rows start with the unselected look, and the select marker is hidden below, until
            // SetSelect(true) changes both.
            mBackSp.spriteName = WEIXUN;
        }

        mSelect = ObjectCommon.GetChild(gameObject, "select");
        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }

        mAttribute = ObjectCommon.GetChildUILabel(gameObject, "l0");
        CheckTab = gameObject.GetComponent<UIButton>();
        if (null != CheckTab)
        {
            EventDelegate.Set(CheckTab.onClick, OnSelectGemClick);
        }

        mPower = ObjectCommon.GetChildUILabel(gameObject, "l7");
    }

    private void OnDestroy()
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
        mGeminfo = null;
        CheckTab = null;
        mPower = null;
    }

    public override void OnInitItem()
    {
        if (CJewelCarvePanel.mGemAttribute == null)
        {
            return;
        }

        // An index outside the list leaves the row's widgets as they were, with no icon or label
        // update.
        if (mIndex > -1 && mIndex < CJewelCarvePanel.mGemAttribute.Count)
        {
            mGemAddtion = CJewelCarvePanel.mGemAttribute[mIndex];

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
			       // Only the row matching the stored selection runs the click path again on init.
			       // This highlights it and raises the change event again, so the selection
			       // survives a list refresh.
			       if(mSelectIndex == mIndex)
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
        if(mGemAddtion == null)
        {
            return;
        }

        // Base and Element types each have their own table; any other cutting type falls through
        // to the ignore-element table.
        Common.TGemCuttingType type = CJewelCarvePanel.gemRuleSheet.GetGemAddtion(mGemAddtion.gemType);
        if (type == Common.TGemCuttingType.EGemCuttingBase)
        {
            mGeminfo = CJewelCarvePanel.mBaseGem;
        }
        else if (type == Common.TGemCuttingType.EGemCuttingElement)
        {
            mGeminfo = CJewelCarvePanel.mElementGem;
        }
        else
        {
            mGeminfo = CJewelCarvePanel.mIgnoreElementGem;
        }

        if(mGeminfo == null || mGeminfo.gemCuttingLevel == null)
        {
            return;
        }

        ZentaRix.PBGemcuttingInfo tag = FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GetGemInfo(mGemAddtion.gemType);

        if(tag == null)
        {
            return;
        }

        DfnGemCuttingLevel addTag = null;
        // The carving level is used directly as the array index. For example, level 3 needs a
        // table of length at least 4 with a non-null entry; otherwise the labels are left
        // unchanged.
        if (tag.gemcutting_level < mGeminfo.gemCuttingLevel.Length && mGeminfo.gemCuttingLevel[tag.gemcutting_level] != null)
        {
            addTag = mGeminfo.gemCuttingLevel[tag.gemcutting_level];
        }
	    if(addTag == null)
		{
			      return;
		}

        if (null != mAttribute)
        {
            // Builds the attribute name, then "+", the buff addition and "%". For example, a buff
            // addition of 5 shows as the attribute name followed by "+5%".
            mAttribute.text = FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GetGemAttStr((Common.TGemType)mGemAddtion.gemType) + "+" + addTag.buffAddition + "%";
        }

        if (null != mLevel)
        {
            mLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), tag.gemcutting_level.ToString());
        }

        if (null != mPower)
        {
            mPower.text = "+"+ FenteDex.Singleton<FenteDex.GemSlotManager>.GetInstance().GetGemPower(mGemAddtion.gemType);
        }
    }

    void OnSelectGemClick()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }

        ClientEvent tmpEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEGemCuttingChange);

        if (tmpEvent != null)
        {
            // Listeners receive this row's addition entry as the event's parameter.
            tmpEvent.AddParameter(mGemAddtion);
        }
    }
}
