/*
 * Drives one reward slot: an item icon that opens the item's tooltip when clicked, and a count
 * label. InitNode must run once before InitValue, which binds the item sheet and shows the count.
 * Clear blanks the icon and the count.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;
using T3StringManager;

public class ItemAwardNode
{
    private UIIconBase m_IconBase = null;
    private UILabel m_NumLabel = null;
    private GameObject m_Go = null;
    private ItemSheet m_Sheet = null;
    public void InitNode(GameObject obj)
    {
        if (obj == null)
            return;
        // Adds the icon component to the ss_icon child and routes clicks on it to OnClickItemBtn.
        m_IconBase = ObjectCommon.AddChildComponent<UIIconBase>(obj, "ss_icon");
        if (m_IconBase != null)
        {
            m_IconBase.spirteIcon = ObjectCommon.GetChildUISlicedSprite(obj, "ss_icon");
            var uie = m_IconBase.gameObject.AddComponent<UIEventListener>();
            if(uie != null)
                uie.onClick = this.OnClickItemBtn;
        }
        m_NumLabel = ObjectCommon.GetChildUILabel(obj, "l_num");
        if (m_NumLabel != null)
            m_NumLabel.text = string.Empty;
    }

    public void OnClickItemBtn(GameObject obj)
    {
        if (m_Sheet == null)
            return;
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_Sheet, ShowTipsType.STT_ItemSheet);
    }
    public void InitValue(ItemSheet itemSheet, int num)
    {
        // Does nothing unless InitNode found both the icon and the label and a sheet is given.
        if (m_IconBase == null || m_NumLabel == null || itemSheet == null)
            return;
        m_Sheet = itemSheet;
        // A new UIIconBaseEx is made on each call to draw the item icon into the node's sprite.
        UIIconBaseEx icon = new UIIconBaseEx();
        icon.SetSprite(m_IconBase.spirteIcon);
        icon.SetIcon(itemSheet.m_Atlas, itemSheet.m_Icon, DefaultIconType.DIT_Item);
        // Counts of 100000 and above are shown in units of ten thousand, using integer division,
        // followed by the Myriad suffix. For example, 123456 becomes 12 plus the suffix, while
        // 99999 is shown as is.
        if (num >= 100000)
        {
            num /= 10000;
            m_NumLabel.text = string.Format("{0}{1}", num.ToString(), StringManagerParser.instance().GetStaticStringVal("Myriad"));
        }
        else
            m_NumLabel.text = num.ToString();
    }
    /// <summary>
    /// m_Sheet stays set, so a click after Clear still shows the last item's tooltip.
    /// </summary>
    public void Clear()
    {
        if(m_IconBase != null)
            m_IconBase.ClearItem();
        if(m_NumLabel != null)
            m_NumLabel.text = string.Empty;
    }
};
