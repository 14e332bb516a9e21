/*
 * Drives one soul star slot button on a paged panel. Awake finds the child widgets by name and
 * wires the click. InitSoulStar puts the slot into a locked, empty state and stores its page,
 * index, direction and click callback; SetSoulStarItem then unlocks it and shows either the
 * equipped item or the empty-slot direction label. A click on a locked slot shows a message. On an
 * unlocked slot it calls the callback, then opens either a soul star picker filtered by this
 * slot's direction or a window for the equipped item, and a pick equips that inventory slot
 * through MountManager.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Framework;
using ZentaRix;
using Assets.Scripts.Logic.Utility;
using System.Xml.Serialization;
using T3Sheets;
using FenteDex;
using T3StringManager;

public class CStarEquipItem : MonoBehaviour
{
    /// <summary>
    /// Child widgets found by name in Awake; any of them is null if its child is absent, which is
    /// why every use is guarded.
    /// </summary>
    UILabel m_Label;
    UIButton m_Btn;
    UISprite m_Select;
    UISprite m_Icon;
    UISprite m_Lock;
    UISprite m_Type;
    UILabel m_Direction;
    UIIconBaseEx m_IconBase;
    UIIconBaseEx m_TypeBase;
    int m_Index = 0;
    int m_Page = 0;
    Common.SoulStarDir m_Dir;
    /// <summary>
    /// Holds the group index passed to InitSoulStar; -200 is its value before init and after
    /// destroy.
    /// </summary>
    public int m_CurGroupIndex = -200;
    /// <summary>
    /// Stays true until SetSoulStarItem receives a non-null record, and InitSoulStar sets it back
    /// to true.
    /// </summary>
    bool m_bLock = true;
    ClickDelegate OnClickStarIcon;
    /// <summary>
    /// 0 marks an empty slot and picks the picker branch on click; any other value opens the
    /// equipped-item window.
    /// </summary>
    uint m_SheetID = 0;

    void Awake()
    {
        m_Btn = this.GetComponent<UIButton>();
        if (m_Btn != null)
        {
            // EventDelegate.Set replaces any existing onClick handlers instead of adding to them.
            EventDelegate.Set(m_Btn.onClick, new EventDelegate.Callback(OnClickEquipSoulStarBtn));
        }

        m_Select = ObjectCommon.GetChildUISprite(this.gameObject, "ss");
        m_Icon = ObjectCommon.GetChildUISprite(this.gameObject, "icon");
        m_IconBase = new UIIconBaseEx();
        m_IconBase.SetSprite(m_Icon);
        m_Lock = ObjectCommon.GetChildUISprite(this.gameObject, "lock");
        m_Type = ObjectCommon.GetChildUISprite(this.gameObject, "biaozhi");
        m_TypeBase = new UIIconBaseEx();
        m_TypeBase.SetSprite(m_Type);
        m_Direction = ObjectCommon.GetChildUILabel(this.gameObject, "l");
        m_Label = ObjectCommon.GetChildUILabel(this.gameObject, "l1");

    }

    void OnDestroy()
    {
        m_Label = null;
        m_Btn = null;
        m_Select = null;
        m_Icon = null;
        m_Lock = null;
        m_Type = null;
        m_Direction = null;
        m_CurGroupIndex = -200;
        m_Index = 0;
        OnClickStarIcon = null;
        // The icon helpers are cleared before being dropped so their sprites are released with
        // this object.
        if (m_IconBase != null)
        {
            m_IconBase.Clear();
        }
        m_IconBase = null;

        if (m_TypeBase != null)
        {
            m_TypeBase.Clear();
        }
        m_TypeBase = null;
    }
    void OnClickEquipSoulStarBtn()
    {
        
        if (m_bLock)
        {
            // A locked slot only shows this message code; the click callback is not called.
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage((-23702).ToString());
        }
        else
        {
            // The callback runs before either window opens and is assumed to be set by
            // InitSoulStar.
            OnClickStarIcon(m_Page, m_Index);
            //打开选择窗口
            if (m_SheetID==0)
            {
                // Only soul stars matching this slot's direction are listed.
                var starList = MountManager.GetInstance().GetFilteredSoulList(Common.SoulStarFilterType.Direction, Common.SoulStarType.Undefine, m_Dir, false);
                Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_SoulStar, OnSelectSoulStar, starList, "cst_default_title");
            }
            else
            {
                // The receiving window reads this list by position: sheet id, 23, page, index, 1.
                List<int> infolist = new List<int>();
                infolist.Add((int)m_SheetID);
                infolist.Add(23);
                infolist.Add(m_Page);
                infolist.Add(m_Index);
                infolist.Add(1);
                GameUIManager.instance.ShowWindow("xinghun_shengji_panel", true, infolist);
            }

        }
    }

    void OnSelectSoulStar(object param)
    {
        // Any parameter that is not a TInvLocation is ignored.
        var item = param as INVENTORY.TInvLocation;
        if (item == null)
            return;
        MountManager.GetInstance().EquipSoulStar(m_Page, m_Index, item.Slot);
    }

    public void SetSelect(bool bselect)
    {
        if (m_Select != null)
        {
            NGUITools.SetActiveSelf(m_Select.gameObject, bselect);
        }
    }

    /// <summary>
    /// Puts the slot back into its locked, empty state and clears m_SheetID. m_bLock is reset
    /// here too, so a slot unlocked earlier is locked again.
    /// </summary>
    public void InitSoulStar(int page, int groupindex, int index,Common.SoulStarDir dir,string atlas,string icon,bool bshow, ClickDelegate onClick)
    {
        if (m_Label != null)
        {
            NGUITools.SetActiveSelf(m_Label.gameObject, false);
        }
        if (m_Select != null)
        {
            NGUITools.SetActiveSelf(m_Select.gameObject, false);
        }
        if (m_Icon != null)
        {
            NGUITools.SetActiveSelf(m_Icon.gameObject, false);
        }
        
        if (m_Lock != null)
        {
            NGUITools.SetActiveSelf(m_Lock.gameObject, true);
        }

        if (m_Direction != null)
        {
            // The direction text is set now but kept hidden; SetSoulStarItem shows it for an empty
            // slot.
            m_Direction.text = StringManagerParser.instance().GetStaticStringVal(dir.ToString());
            NGUITools.SetActiveSelf(m_Direction.gameObject, false);
        }
        m_CurGroupIndex = groupindex;

        if (m_Type != null && m_TypeBase != null)
        {
            // The marker's visibility follows bshow, while its icon is set in both cases.
            NGUITools.SetActiveSelf(m_Type.gameObject, bshow);
            m_TypeBase.SetIcon(atlas, icon);
        }

        m_Page = page;
        m_Index = index;
        OnClickStarIcon = onClick;
        m_Dir = dir;
        m_SheetID = 0;
        m_bLock = true;

    }

    public void SetSoulStarItem(PBMsgSoulStarItem soulstar)
    {
        // A null record leaves the slot locked and unchanged.
        if (soulstar == null)
        {
            return;
        }

        if (m_Lock != null)
        {
            NGUITools.SetActiveSelf(m_Lock.gameObject, false);
        }
        m_bLock = false;

        if (soulstar.item != null && soulstar.item.slot_info != null)
        {
            // The sheet id is stored before the sheet lookup, so the click goes to the equipped
            // branch even when the lookup fails.
            m_SheetID = soulstar.item.slot_info.sheet_id;

            ItemSheet itemsheet = SheetManager.GetInstance().GetItemSheet(m_SheetID);
            if (itemsheet == null)
                return;
            if (m_Icon != null)
            {
                NGUITools.SetActiveSelf(m_Icon.gameObject, true);
            }

            if (m_IconBase != null)
            {
                m_IconBase.SetIcon(itemsheet.m_Atlas, itemsheet.m_Icon);
            }

            if (m_Direction != null)
            {
                NGUITools.SetActiveSelf(m_Direction.gameObject, false);
            }

            if (m_Label != null)
            {
                ItemSoulStarDfn soulstardfn = itemsheet.GetSoulDfn();
                if (soulstardfn != null)
                {
                    NGUITools.SetActiveSelf(m_Label.gameObject, true);

                    string strDirection = StringManagerParser.instance().GetStaticStringVal(soulstardfn.Dir.ToString());
                    int nLevel = soulstardfn.Level;

                    string strFuHun= StringManagerParser.instance().GetStaticStringVal("SoulStarItemName");

                    // The localized format receives the direction text and level as arguments 0
                    // and 1.
                    m_Label.text = string.Format(strFuHun, strDirection, nLevel);
                }
            }
        }
        else
        {
            // An unlocked slot with no item shows its direction label and hides the icon and the
            // name label.
            m_SheetID = 0;
            if (m_Direction != null)
            {
                NGUITools.SetActiveSelf(m_Direction.gameObject, true);
            }

            if (m_Icon != null)
            {
                NGUITools.SetActiveSelf(m_Icon.gameObject, false);
            }

            if (m_Label != null)
            {
                NGUITools.SetActiveSelf(m_Label.gameObject, false);
            }
        }

    }

    /// <summary>
    /// Passed to InitSoulStar and called with this slot's page and index on an unlocked click.
    /// </summary>
    public delegate void ClickDelegate(int page,int index);
}
