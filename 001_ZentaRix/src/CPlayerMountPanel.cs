/*
 * Shows a read-only view of another character's mount: its avatar, fashion name, level, experience
 * bar, eight rune slots and a text block of stats and training results. Awake finds the child
 * widgets by path once and creates one OtherRuneSlotItem per slot. Each OnShow reads the mount
 * from OtherCharManager into m_CurMountUnit, and the Flush methods then redraw from that unit,
 * each returning false when the unit or its widget is missing. OtherRuneSlotItem draws one slot:
 * Init binds its widgets and click handler, FillGem clears and refills it, and a click opens the
 * tooltip for the rune it holds.
 */
using ZentaRix;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Common;
using FenteDex;

internal class CPlayerMountPanel : GameUIPanelBase
{
    /// <summary>
    /// Sets the size of m_RuneItems and bounds both the slot creation loop and FlushInlayLeftUI;
    /// the slot children are looked up as "it0" to "it7".
    /// </summary>
    private const int MAX_RUNT_ITEM_NUM = 8;

    private UILabel m_MountNameLabel;
    private ExUIRichLabel m_AttriLabel;
    private UISlicedSprite m_MountSprite;

    private UISlider m_ExpSlider;
    private UILabel m_ExpLabel;
    private UILabel m_LevelLabel;
    private UILabel m_MountLevelLabel;

    /// <summary>
    /// Replaced on every OnShow; when it is null, each Flush method returns false and leaves its
    /// widgets as they were.
    /// </summary>
    private MountUnit m_CurMountUnit;
    private OtherRuneSlotItem[] m_RuneItems = new OtherRuneSlotItem[MAX_RUNT_ITEM_NUM];

    private void Awake()
    {
        // Each early return in Awake leaves every later field null, which is why OnShow and the
        // Flush methods check each widget before use.
        GameObject window = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        if (window == null)
        {
            return;
        }

        m_MountNameLabel = ObjectCommon.GetChildUILabel(window, "Label1");
        if (m_MountNameLabel != null)
        {
            m_MountNameLabel.text = string.Empty;
        }

        m_AttriLabel = ObjectCommon.GetChildRichLabel(window, "rl1");
        if (m_AttriLabel != null)
        {
            m_AttriLabel.text = string.Empty;
        }

        // This path is resolved from the panel root, not from the window found above.
        GameObject fuwen = ObjectCommon.GetChild(base.gameObject, "Anchor/fuwen", false);
        if (fuwen == null)
        {
            return;
        }

        m_ExpSlider = ObjectCommon.GetChildUISlider(fuwen, "Bar0");
        if (m_ExpSlider != null)
        {
            m_ExpLabel = ObjectCommon.GetChildUILabel(m_ExpSlider.gameObject, "Label");
            if (m_ExpLabel != null)
            {
                m_ExpLabel.text = string.Empty;
            }
            m_LevelLabel = ObjectCommon.GetChildUILabel(m_ExpSlider.gameObject, "Title");
            if (m_LevelLabel != null)
            {
                m_LevelLabel.text = string.Empty;
            }
        }

        GameObject p1 = ObjectCommon.GetChild(fuwen, "fuwen1/p1", false);
        if (p1 == null)
        {
            return;
        }


        // A slot item is created even when its "it" child is missing; Init then returns without
        // binding, and FillGem skips the null widgets.
        for (int i = 0; i < MAX_RUNT_ITEM_NUM; i++)
        {
            m_RuneItems[i] = new OtherRuneSlotItem();
            m_RuneItems[i].Init(ObjectCommon.GetChild(p1, "it" + i, false));
        }
        m_MountLevelLabel = ObjectCommon.GetChildUILabel(p1, "lv");
        m_MountSprite = ObjectCommon.GetChildUISlicedSprite(p1, "Renwuguadian");
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_MountSprite, "player_feijian_panel", true);
    }

    public override void OnShow(object showParam = null)
    {
        // Mount data is fetched again on each showing, so a unit left from an earlier showing is
        // not reused.
        m_CurMountUnit = Singleton<OtherCharManager>.GetInstance().GetMountInfo();
        if (m_CurMountUnit != null)
        {
            FlushMountFashionAvatarShow((int)m_CurMountUnit.m_ShowIndex);
        }
        else
        {
            // With no mount, only this message appears; the name and level labels keep whatever
            // text they had.
            Singleton<Common.MessageCodeMgr>.Instance.ShowMessage("MOUNT_NOT_ACTIVE");
        }

        if (m_MountNameLabel != null && m_CurMountUnit != null)
        {
            m_MountNameLabel.text = m_CurMountUnit.GetShowFashionName((int)m_CurMountUnit.m_ShowIndex);
        }

        if (m_MountLevelLabel != null && m_CurMountUnit != null)
        {
            m_MountLevelLabel.text = string.Format("Lv.{0}", m_CurMountUnit.m_level);
        }

        FlushInlayLeftUI();
        FlushExpSlider();
        FlushMountProperty();

}

/// <summary>
/// Dropping m_RuneItems makes any later FlushInlayLeftUI return false.
/// </summary>
public override void OnRemove()
    {
        if (m_RuneItems != null)
        {
            for (int i = 0; i < m_RuneItems.Length; i++ )
            {
                m_RuneItems[i] = null;
            }

            m_RuneItems = null;
        }

        m_MountSprite = null;
        m_MountNameLabel = null;
        m_AttriLabel = null;
        m_ExpSlider = null;
        m_ExpLabel = null;
        m_LevelLabel = null;
        m_MountLevelLabel = null;
    }
    public override void OnClose()
    {
    }
    bool FlushExpSlider()
    {
        if (m_CurMountUnit == null)
        {
            return false;
        }

        int maxLevel = m_CurMountUnit.GetMaxLevel();
        // At or above the maximum level, the bar is drawn full and labelled "Max" whatever the
        // level table holds.
        bool bMaxLevel = m_CurMountUnit.m_level >= maxLevel ? true : false;

        T3Sheets.DfnMountLevelUpInfo dfn = m_CurMountUnit.GetSpecificLevelDfn(m_CurMountUnit.m_level);

        if (m_ExpSlider != null)
        {
            // Multiplying by 1.0f makes the division floating point: 300 exp with LevelUpExp 1200
            // gives 0.25. A missing definition or a zero LevelUpExp gives 0 instead of dividing by
            // zero.
            m_ExpSlider.value = bMaxLevel ? 1 : (dfn == null || dfn.LevelUpExp == 0 ? 0 : m_CurMountUnit.m_exp * 1.0f / dfn.LevelUpExp);
        }

        if (m_ExpLabel != null)
        {
            // Below max level this reads like "300/1200", or stays empty when the current level
            // has no definition.
            m_ExpLabel.text = bMaxLevel ? "Max" : (dfn == null ? string.Empty : string.Format("{0}/{1}", m_CurMountUnit.m_exp, dfn.LevelUpExp));
        }

        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = string.Format("Lv.{0}", m_CurMountUnit.m_level);
        }

        return true;
    }
    bool FlushInlayLeftUI()
    {
        if (m_CurMountUnit == null || m_CurMountUnit.m_RuneList == null || m_RuneItems == null)
        {
            return false;
        }


        // Taken as the number of open slots: with 3, slots 0 to 2 are open and slots 3 to 7 show
        // the lock sprite.
        int unlockLevel = m_CurMountUnit.m_MaxCanEquipRuneCnt;

        RuneUnit item = null;

        for (int i = 0; i < MAX_RUNT_ITEM_NUM; i++)
        {
            if (m_RuneItems[i] != null)
            {
                item = null;

                // Linear search for the rune whose m_SlotIndex equals this slot; the first match
                // wins, and a rune whose index is outside 0 to 7 is never shown.
                for (int j = 0; j < m_CurMountUnit.m_RuneList.Count; j++)
                {
                    if (m_CurMountUnit.m_RuneList[j] != null && i == m_CurMountUnit.m_RuneList[j].m_SlotIndex)
                    {
                        item = m_CurMountUnit.m_RuneList[j];
                        break;
                    }
                }

                // The lock flag and the rune are passed separately, so a locked slot can still
                // show a rune if one has that index.
                m_RuneItems[i].FillGem(i, i >= unlockLevel, item);                
            }
        }

        return true;
    }

    bool FlushMountProperty()
    {
        if (m_CurMountUnit == null || m_AttriLabel == null)
        {
            return false;
        }

        // The stat values come from OtherCharManager's current level definition, not from
        // GetSpecificLevelDfn as in FlushExpSlider.
        T3Sheets.DfnMountLevelUpInfo sheet = Singleton<OtherCharManager>.GetInstance().GetCurLevelDfn();
        if (sheet == null)
        {
            return false;
        }

        StringBuilder sb = new StringBuilder();
        // The localized strings are used as format patterns, so each must carry a {0} placeholder
        // for its value.
        sb.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountBattleScore"), m_CurMountUnit.m_MountBattleScore) + "\n");

        string dsec = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountMoveSpeed"), sheet.Speed + "\n");
        sb.Append(dsec);

        for (int i = 0; i < sheet.Properties.Length; i++)
        {
            if (sheet.Properties[i] == null)
            {
                continue;
            }

            // Values of property types 3 and 4 are scaled by 0.01, so a stored 250 shows as
            // "+2.5"; other types print the raw value.
            if (sheet.Properties[i].PropertyType == (uint)3 || sheet.Properties[i].PropertyType == (uint)4)
            {
                sb.AppendFormat("{0}  +{1}\n", MountManager.GetPropertyNameAndAdjust((int)sheet.Properties[i].PropertyType), sheet.Properties[i].Value * 0.01f);
            }
            else
            {
                sb.AppendFormat("{0}  +{1}\n", MountManager.GetPropertyNameAndAdjust((int)sheet.Properties[i].PropertyType), sheet.Properties[i].Value);
            }
        }

        // Training lines are added to the same builder after the stat lines, before the label text
        // is set once.
        FlushMountTrainInfo(m_CurMountUnit.m_MsgMount, sb);

        m_AttriLabel.text = sb.ToString();

        return true;
    }

    /// <summary>
    /// Adds one line per non-null training entry: a luck or curse heading, the star text filled
    /// with level and star count, and the current value in parentheses. eLuckType_MoYuan picks the
    /// "Curse" string keys; every other type picks the "Luck" keys.
    /// </summary>
    void FlushMountTrainInfo(PBMsgMount pbMsgMount, StringBuilder sb)
    {
        if (pbMsgMount == null || sb == null)
        {
            return;
        }

        List<PBMsgMountLuck> mount_train_info = pbMsgMount.mount_train_info;
        if (mount_train_info == null)
        {
            return;
        }

        string strKeyName = null;
        PBMsgMountLuck msg = null;

        for (int i = 0; i < mount_train_info.Count; i++)
        {
            msg = mount_train_info[i];
            if (msg == null)
            {
                continue;
            }

            strKeyName = msg.type == PBELuckType.eLuckType_MoYuan ? "CurseDesc" : "LuckDesc";
            sb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal(strKeyName));

            sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("StarDesc"), ClientCommon.GetNumberString(msg.cur_level), ClientCommon.GetNumberString(msg.cur_start));
            sb.Append("(");
            strKeyName = msg.type == PBELuckType.eLuckType_MoYuan ? "CurseValue" : "LuckValue";
            sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal(strKeyName), msg.cur_luck_value.ToString());
            sb.Append(")\n");
        }
    }

    /// <summary>
    /// The slot id comes from the mount's m_ShowIndex, so the avatar matches the fashion name set
    /// in OnShow.
    /// </summary>
    bool FlushMountFashionAvatarShow(int  fashionSlotId)
    {
        if (m_CurMountUnit == null)
        {
            return false;
        }

        if (m_MountSprite != null)
        {
            m_MountSprite.gameObject.SetActive(true);
        }

        Singleton<AvatarManager>.GetInstance().CreateMountAvatar(m_MountSprite, m_CurMountUnit.m_Sheet, fashionSlotId);

        return true;
    }
}

/// <summary>
/// One slot view, set up once by Init and redrawn by each FillGem call.
/// </summary>
public class OtherRuneSlotItem
{
    private enum ESlotState
    {
        e_NotEnoughLevel,
        e_NotOpen,
        e_Open,
    }
    private UISprite mLockSprite;
    private UISprite mAddSprite;
    private UIGameItemEx2 mGemItem;
    private UILabel mGemName;
    private UILabel mOpenLevelLabel;
    private TGemSlotType mGemSlotType;

    private RuneUnit m_RuneUnit;

    private ExUIRichLabel m_InlayAttributeLabel;

    public void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // The component is added here at run time, and its click callback is bound to OnBtnClick
        // just below.
        mGemItem = obj.AddComponent<UIGameItemEx2>();

        mLockSprite = ObjectCommon.GetChildComponent<UISprite>(obj, "ss_lock");
        if (mLockSprite != null)
        {
            mLockSprite.gameObject.SetActive(false);
        }

        if (mGemItem != null)
        {
            mGemItem.SetOnClicked(OnBtnClick);
        }


        mAddSprite = ObjectCommon.GetChildComponent<UISprite>(obj, "add");
        if (mAddSprite != null)
        {
            mAddSprite.gameObject.SetActive(false);
        }

        mOpenLevelLabel = ObjectCommon.GetChildUILabel(obj, "l_tip");
        if (mOpenLevelLabel != null)
        {
            mOpenLevelLabel.gameObject.SetActive(true);
            mOpenLevelLabel.text = string.Empty;
        }

        m_InlayAttributeLabel = ObjectCommon.GetChildExUIRichLabel(obj, "rla");
        if (m_InlayAttributeLabel != null)
        {
            m_InlayAttributeLabel.text = string.Empty;
        }

        

    }
    /// <summary>
    /// Resets the item, the add sprite and the attribute text first, so a slot that held a rune on
    /// the last refresh is emptied before refilling. lockable toggles only the lock sprite.
    /// </summary>
    public void FillGem(int index, bool lockable, RuneUnit runeUnit)
    {
        if (mGemItem != null)
        {
            mGemItem.Clear();
        }

        if (mAddSprite != null)
        {
            mAddSprite.gameObject.SetActive(false);
        }

        if (m_InlayAttributeLabel != null)
        {
            m_InlayAttributeLabel.text = string.Empty;
        }

        if (mLockSprite != null)
        {
            mLockSprite.gameObject.SetActive(lockable);
        }

        // Stored before the type check, so a non-rune unit with a sheet leaves the slot drawn
        // empty but still opens a tooltip on click.
        m_RuneUnit = runeUnit;


        // Only a unit whose sheet has item type Rune is drawn; anything else leaves the slot in
        // its cleared state.
        if (m_RuneUnit == null || m_RuneUnit.m_Sheet == null || m_RuneUnit.m_Sheet.m_ItemType != TItemType.Rune)
        {
            if (mGemName != null)
            {
                mGemName.text = string.Empty;
            }
            return;
        }

        if (mAddSprite != null)
        {
            mAddSprite.gameObject.SetActive(false);
        }

        if (mGemItem == null)
        {
            return;
        }

        mGemItem.SetSheet(m_RuneUnit.m_Sheet, false);

        if (mGemName != null)
        {
            mGemName.text = m_RuneUnit.m_Sheet.m_Name;
        }

        // Each non-null property becomes one line of name, the "JiaHao" string and the value; null
        // entries are skipped.
        var props = m_RuneUnit.m_Sheet.GetRunePropertys();
        if (props != null)
        {
            string name = string.Empty;
            string val = string.Empty;
            StringBuilderEx sb = new StringBuilderEx(32);
            for (int i = 0; i < props.Length; i++)
            {
                if (props[i] == null)
                {
                    continue;
                }

                name = Singleton<GemSlotManager>.GetInstance().GetGemPropertyName((int)props[i].PropertyType);
                val = props[i].Value.ToString();
                sb.AppendFormat("{0}{1}{2}\n", name, T3StringManager.StringManagerParser.instance().GetStaticStringVal("JiaHao"), val);
            }
            if (m_InlayAttributeLabel != null)
            {
                m_InlayAttributeLabel.text = sb.ToString();
            }
        }
    }

    /// <summary>
    /// Uses the unit from the last FillGem; an empty slot does nothing when clicked.
    /// </summary>
    private void OnBtnClick(UIGameItemEx2 currentSelect)
    {
        if (m_RuneUnit == null ||
            m_RuneUnit.m_Sheet == null)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_RuneUnit.m_Sheet, ShowTipsType.STT_ItemSheet);
    }

    /// <summary>
    /// Clears the item and drops the widget references; m_RuneUnit is kept.
    /// </summary>
    public void ReleaseUI()
    {
        mLockSprite = null;
        mAddSprite = null;


        if (mGemItem != null)
        {
            mGemItem.Clear();
            mGemItem = null;
        }

        mGemName = null;
        mOpenLevelLabel = null;

        m_InlayAttributeLabel = null;
    }
}
