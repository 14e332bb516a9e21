/*
 * Shows a pet-equipment tooltip in up to two side-by-side windows. The first entry of a
 * List<PetEquipItemInfo> passed to OnShow fills Window2, and the second fills Window3. Awake looks
 * up each window's labels, star sprites, item slot and hidden property-row template once and
 * caches them in fields. OnShow fills the second window before the first, then positions whichever
 * windows have data. OnClose blanks everything, hides both windows and forgets the infos, so the
 * next show starts from empty windows; property rows are cloned from the template on demand and
 * kept in a per-window pool for reuse.
 */
using System;
using System.Collections.Generic;

public class CPetEquipTipPanel : GameUIPanelBase
{
    private UnityEngine.GameObject m_MyGo = null;
    private NewUIRichLabel m_MyEquipNameLabel = null;
    private UILabel m_MyEquipPartLabel = null;
    private UILabel m_MyEquipClassLabel = null;
    private UISprite[] m_MyEquipStarsSps = null;
    private PetEquipUIItem m_MyEquipItem = null;
    /// <summary>
    /// Row pool for Window2. FlushEquipProperty grows it and reuses it across shows; extra rows are
    /// hidden rather than destroyed.
    /// </summary>
    private List<PropertyItem> m_MyEquipPropertyList = new List<PropertyItem>();//属性列表
    private UnityEngine.GameObject m_MyParentGo = null;
    private UnityEngine.GameObject m_MyChildGo = null;

    private UnityEngine.GameObject m_OtherGo = null;
    private NewUIRichLabel m_OtherEquipNameLabel = null;
    private UILabel m_OtherEquipPartLabel = null;
    private UILabel m_OtherEquipClassLabel = null;
    private UISprite[] m_OtherEquipStarsSps = null;
    private PetEquipUIItem m_OtherEquipItem = null;
    private List<PropertyItem> m_OtherEquipPropertyList = new List<PropertyItem>();//属性列表
    private UnityEngine.GameObject m_OtherParentGo = null;
    private UnityEngine.GameObject m_OtherChildGo = null;

    private PetEquipItemInfo m_MyEquipItemInfo = null;
    private PetEquipItemInfo m_OtherEquipItemInfo = null;

    /// <summary>
    /// Local positions captured in Awake. SetUIPos restores them when both windows show, and reuses
    /// their y when a single window is moved to x = 0.
    /// </summary>
    private UnityEngine.Vector3 m_MyPos = UnityEngine.Vector3.zero;
    private UnityEngine.Vector3 m_OtherPos = UnityEngine.Vector3.zero;

    //初始宠物装备界面
    private void Awake()
    {
        // Clicking the background closes the panel.
        UIEventListener btn = ObjectCommon.GetChildComponent<UIEventListener>(base.gameObject, "Anchor/allBg");
        if (btn != null)
        {
            btn.onClick = OnClickCloseBtn;
        }

        UnityEngine.GameObject myPanel = ObjectCommon.GetChild(base.gameObject, "Anchor/Window2", false);
        if (myPanel == null)
        {
            // If Window2 is missing, Awake stops here and nothing is cached for either window;
            // every later method null-checks these fields, so the panel then shows nothing.
            return;
        }

        m_MyGo = myPanel;
        m_MyPos = m_MyGo.transform.localPosition;

        // Both windows start hidden; FlushMyUI and FlushOtherUI activate only the ones that
        // receive data.
        NGUITools.SetActiveSelf(m_MyGo, false);

        UnityEngine.GameObject p0 = ObjectCommon.GetChild(myPanel, "p0", false);
        if (p0 != null)
        {
            m_MyEquipNameLabel = ObjectCommon.GetChildNewUIRichLabel(p0, "l0");
            m_MyEquipPartLabel = ObjectCommon.GetChildUILabel(p0, "l2value");
            m_MyEquipClassLabel = ObjectCommon.GetChildUILabel(p0, "l3value");
            // One sprite per possible star, looked up as children star/s0, star/s1 and so on. A
            // missing child leaves a null entry, which FlushEquipStar skips.
            m_MyEquipStarsSps = new UISprite[xyjClient.Setting.PetEquipStarMaxNum];
            for (int i = 0; i < m_MyEquipStarsSps.Length; ++i)
            {
                m_MyEquipStarsSps[i] = ObjectCommon.GetChildUISprite(p0, "star/s" + i);
            }

            UnityEngine.GameObject itemGo = ObjectCommon.GetChild(p0, "it", false);
            m_MyEquipItem = new PetEquipUIItem();
            m_MyEquipItem.InitUI(itemGo);
        }

        m_MyParentGo = ObjectCommon.GetChild(myPanel, "list/p1", false);
        // a0 is the template property row. It stays hidden, and FlushEquipProperty clones it, so
        // the template itself never shows a value.
        m_MyChildGo = ObjectCommon.GetChild(m_MyParentGo, "a0", false);
        if (m_MyChildGo != null)
        {
            NGUITools.SetActiveSelf(m_MyChildGo, false);
        }


        UnityEngine.GameObject otherPanel = ObjectCommon.GetChild(base.gameObject, "Anchor/Window3", false);
        if (otherPanel == null)
        {
            return;
        }
       
        m_OtherGo = otherPanel;
        m_OtherPos = m_OtherGo.transform.localPosition;

        NGUITools.SetActiveSelf(otherPanel, false);

        p0 = ObjectCommon.GetChild(otherPanel, "p0", false);
        if (p0 != null)
        {
            m_OtherEquipNameLabel = ObjectCommon.GetChildNewUIRichLabel(p0, "l0");
            m_OtherEquipPartLabel = ObjectCommon.GetChildUILabel(p0, "l2value");
            m_OtherEquipClassLabel = ObjectCommon.GetChildUILabel(p0, "l3value");
            m_OtherEquipStarsSps = new UISprite[xyjClient.Setting.PetEquipStarMaxNum];
            for (int i = 0; i < m_OtherEquipStarsSps.Length; ++i)
            {
                m_OtherEquipStarsSps[i] = ObjectCommon.GetChildUISprite(p0, "star/s" + i);
            }

            UnityEngine.GameObject itemGo = ObjectCommon.GetChild(p0, "it", false);
            m_OtherEquipItem = new PetEquipUIItem();
            m_OtherEquipItem.InitUI(itemGo);
        }

        m_OtherParentGo = ObjectCommon.GetChild(otherPanel, "list/p1", false);
        m_OtherChildGo = ObjectCommon.GetChild(m_OtherParentGo, "a0", false);
        if (m_OtherChildGo != null)
        {
            NGUITools.SetActiveSelf(m_OtherChildGo, false);
        }
    }

    //展示
    public override void OnShow(object showParam = null)
    {
        // A null or wrongly typed parameter returns here, leaving the windows as OnClose left
        // them.
        if (!ParaseParam(showParam))
        {
            return;
        }

        // The comparison window is filled first because FlushMyUI reads whether Window3 is active
        // to choose the item slot's background.
        if (m_OtherEquipItemInfo != null)
        {
            FlushOtherUI();
        }

        if (m_MyEquipItemInfo != null)
        {
            FlushMyUI();
        }

        // Runs after both windows are filled and looks only at the two info fields, so a window
        // without data keeps its last position.
        SetUIPos();
    }

    //解析参数
    private bool ParaseParam(object showParam)
    {
        if (showParam == null)
        {
            return false;
        }

        // Any parameter that is not a List<PetEquipItemInfo> gives null here and is rejected.
        List<PetEquipItemInfo> itemInfoList = showParam as List<PetEquipItemInfo>;

        if (itemInfoList == null)
        {
            return false;
        }

        // Fields are only assigned here, never cleared, so a one-entry list leaves
        // m_OtherEquipItemInfo as it was; OnClose is what resets both to null between shows.
        if (itemInfoList.Count > 0)
        {
            m_MyEquipItemInfo = itemInfoList[0];
        }

        if (itemInfoList.Count > 1)
        {
            m_OtherEquipItemInfo = itemInfoList[1];
        }

        return true;
    }

    //移除
    public override void OnRemove()
    {
        // Drops cached UI references. Later ClearAllUI or flush calls then find nulls and skip
        // their work instead of touching released objects.
        m_MyEquipNameLabel = null;
        m_MyEquipPartLabel = null;
        m_MyEquipClassLabel = null;
        if (m_MyEquipStarsSps != null)
        {
            Array.Clear(m_MyEquipStarsSps, 0, m_MyEquipStarsSps.Length);
        }
        m_MyEquipStarsSps = null;
        m_MyEquipItem = null;

        m_MyParentGo = null;
        m_MyChildGo = null;
        if (m_MyEquipPropertyList != null)
        {
            m_MyEquipPropertyList.Clear();
        }
        m_MyEquipPropertyList = null;

        m_OtherGo = null;
        m_OtherEquipNameLabel = null;
        m_OtherEquipPartLabel = null;
        m_OtherEquipClassLabel = null;
        if (m_OtherEquipStarsSps != null)
        {
            Array.Clear(m_OtherEquipStarsSps, 0, m_OtherEquipStarsSps.Length);
        }
        m_OtherEquipStarsSps = null;
        m_OtherEquipItem = null;

        m_OtherParentGo = null;
        m_OtherChildGo = null;
        if (m_OtherEquipPropertyList != null)
        {
            m_OtherEquipPropertyList.Clear();
        }
        m_OtherEquipPropertyList = null;
    }

    //关闭
    public override void OnClose()
    {
        ClearAllUI();

        m_MyEquipItemInfo = null;
        m_OtherEquipItemInfo = null;
    }

    //清空UI
    private void ClearAllUI()
    {
        if (m_MyEquipNameLabel != null)
        {
            m_MyEquipNameLabel.text = string.Empty;
        }

        if (m_MyEquipClassLabel != null)
        {
            m_MyEquipClassLabel.text = string.Empty;
        }

        if (m_MyEquipItem != null)
        {
            m_MyEquipItem.SetGameItem(null);
        }

        // A null sheet blanks the part label, and a star count of 0 switches every star to the
        // second sprite name.
        FlushEquipPart(m_MyEquipPartLabel, null);

        FlushEquipStar(m_MyEquipStarsSps, 0);

        ClearPropertyList(m_MyEquipPropertyList);


        if (m_OtherEquipNameLabel != null)
        {
            m_OtherEquipNameLabel.text = string.Empty;
        }

        if (m_OtherEquipClassLabel != null)
        {
            m_OtherEquipClassLabel.text = string.Empty;
        }

        if (m_OtherEquipItem != null)
        {
            m_OtherEquipItem.SetGameItem(null);
        }

        FlushEquipPart(m_OtherEquipPartLabel, null);

        FlushEquipStar(m_OtherEquipStarsSps, 0);

        ClearPropertyList(m_OtherEquipPropertyList);

        // Hiding both windows here is what makes Window3 read as inactive in FlushMyUI on the next
        // show when only one entry is given.
        NGUITools.SetActiveSelf(m_MyGo, false);
        NGUITools.SetActiveSelf(m_OtherGo, false);
    }

    /// <summary>
    /// Positions the windows according to which infos are set. A single window is moved to x = 0
    /// with its captured y; z becomes 0 through the two-argument Vector3. When both are set, both
    /// go back to their captured positions, and when neither is set nothing moves. Example: Window2
    /// captured at (-200, 50, 0) with only the first info gives (0, 50, 0).
    /// </summary>
    private void SetUIPos()
    {
        if (m_MyGo == null || m_OtherGo == null)
        {
            return;
        }

        if (m_MyEquipItemInfo != null && m_OtherEquipItemInfo == null)
        {
            m_MyGo.transform.localPosition = new UnityEngine.Vector3(0, m_MyPos.y);
            return;
        }
        else if (m_MyEquipItemInfo == null && m_OtherEquipItemInfo != null)
        {
            m_OtherGo.transform.localPosition = new UnityEngine.Vector3(0, m_OtherPos.y);
            return;
        }
        else if (m_MyEquipItemInfo != null && m_OtherEquipItemInfo != null)
        {
            m_MyGo.transform.localPosition = m_MyPos;
            m_OtherGo.transform.localPosition = m_OtherPos;
            return;
        }
    }

    //清除属性表
    private void ClearPropertyList(List<PropertyItem> propertyItems)
    {
        if (propertyItems == null)
        {
            return;
        }

        for (int i = 0; i < propertyItems.Count; ++i)
        {
            if (propertyItems[i] == null)
            {
                continue;
            }
            propertyItems[i].Clear();
        }
    }

    //刷新我自己的UI
    private void FlushMyUI()
    {
        if (m_MyEquipItemInfo == null)
        {
            return;
        }

        NGUITools.SetActiveSelf(m_MyGo, true);

        if (m_MyEquipNameLabel != null)
        {
            m_MyEquipNameLabel.text = m_MyEquipItemInfo.m_EquipSheet.GetNameWithColor();
        }
        FlushEquipClass(m_MyEquipClassLabel, m_MyEquipItemInfo.m_EquipClassNum);

        // True only when FlushOtherUI activated Window3 earlier in this OnShow, that is, when a
        // comparison item is showing.
        bool isNeedCoverChangeBoxBg = false;
        if (m_OtherGo != null)
        {
            isNeedCoverChangeBoxBg = m_OtherGo.activeSelf;
        }
        if (m_MyEquipItem != null)
        {
            m_MyEquipItem.SetGameItem(m_MyEquipItemInfo, isNeedCoverChangeBoxBg);
        }
        FlushEquipPart(m_MyEquipPartLabel, m_MyEquipItemInfo.m_EquipSheet);
        FlushEquipStar(m_MyEquipStarsSps, m_MyEquipItemInfo.m_EquipStar);
        FlushEquipProperty(m_MyEquipItemInfo.m_PropertyList, m_MyEquipPropertyList, m_MyChildGo, m_MyParentGo, m_MyEquipItemInfo.m_EquipSheet);
    }

    //刷新比较装备UI
    private void FlushOtherUI()
    {
        if (m_OtherEquipItemInfo == null)
        {
            return;
        }

        NGUITools.SetActiveSelf(m_OtherGo, true);

        if (m_OtherEquipNameLabel != null && m_OtherEquipItemInfo.m_EquipSheet != null)
        {
            m_OtherEquipNameLabel.text = m_OtherEquipItemInfo.m_EquipSheet.GetNameWithColor();
        }
        FlushEquipClass(m_OtherEquipClassLabel, m_OtherEquipItemInfo.m_EquipClassNum);
        if (m_OtherEquipItem != null)
        {
            m_OtherEquipItem.SetGameItem(m_OtherEquipItemInfo);
        }
        FlushEquipPart(m_OtherEquipPartLabel, m_OtherEquipItemInfo.m_EquipSheet);
        FlushEquipStar(m_OtherEquipStarsSps, m_OtherEquipItemInfo.m_EquipStar);
        FlushEquipProperty(m_OtherEquipItemInfo.m_PropertyList, m_OtherEquipPropertyList, m_OtherChildGo, m_OtherParentGo, m_OtherEquipItemInfo.m_EquipSheet);
    }

    //刷新装备职业
    private void FlushEquipClass(UILabel label, int classNum)
    {
        if (label == null)
        {
            return;
        }

        // Looks up localized text under the key class_ followed by the number; for example,
        // classNum 2 gives the key class_2.
        label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("class_" + classNum);
    }

    //刷新装备部位
    private void FlushEquipPart(UILabel label, T3Sheets.ItemSheet sheet)
    {
        if (label == null)
        {
            return;
        }

        if (sheet == null)
        {
            label.text = string.Empty;
            return;
        }

        // The lookup key is the string form of the sheet's m_ItemType.
        label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(sheet.m_ItemType.ToString());
    }

    //刷新装备星级
    private void FlushEquipStar(UISprite[] starSps, uint starNum)
    {
        if (starSps == null)
        {
            return;
        }

        for (int i = 0; i < starSps.Length; ++i)
        {
            if (starSps[i] == null)
            {
                continue;
            }
            // The first starNum sprites get xing1 and the rest get xing2. For example, starNum 3
            // with five sprites gives s0–s2 xing1 and s3–s4 xing2, and any starNum at or above the
            // array length gives all of them xing1.
            starSps[i].spriteName = starNum > i ? "xing1" : "xing2";
        }
    }

    //刷新属性
    private void FlushEquipProperty(List<PetEquipProperty> property, List<PropertyItem> propertyItemList, UnityEngine.GameObject childGo, UnityEngine.GameObject parentGo, T3Sheets.ItemSheet itemSheet)
    {
        // Shows one row per property. Rows already in the pool are reused by index, missing rows
        // are cloned from the template childGo under parentGo, and pool rows past the property
        // count are hidden.
        if (property == null)
        {
            return;
        }

        if (propertyItemList == null)
        {
            propertyItemList = new List<PropertyItem>();
        }

        UnityEngine.Vector3 firstChildPos = UnityEngine.Vector3.zero;
        if (childGo != null)
        {
            firstChildPos = childGo.transform.localPosition;
        }

        PropertyItem item = null;
        int i = 0;
        for (; i < property.Count; ++i)
        {
            if (i >= propertyItemList.Count)
            {
                if (parentGo == null)
                {
                    // Without a parent no row can be created, so this property gets no row.
                    continue;
                }
                UnityEngine.GameObject temp = NGUITools.AddChild(parentGo, childGo);
                if (temp == null)
                {
                    continue;
                }
                // Each new row sits 40 units below the previous one, measured from the template.
                // Index 0 is at the template's y and index 2 at y − 80; x comes from the template
                // and z is 0.
                temp.transform.localPosition = new UnityEngine.Vector3(firstChildPos.x, firstChildPos.y - i * 40);
                item = new PropertyItem();
                item.InitGo(temp);
                propertyItemList.Add(item);
            }
            else
            {
                item = propertyItemList[i];
            }

            if (item == null)
            {
                continue;
            }
            // Clones come from the hidden template, so each row has to be activated explicitly
            // before it shows.
            item.SetGoActive(true);
            item.SetPropertyValue(property[i], itemSheet);
        }

        // i carries on from the first loop, so this hides only the rows beyond the current
        // property count and keeps them pooled for a longer list later.
        for (; i < propertyItemList.Count; ++i)
        {
            if (propertyItemList[i] == null)
            {
                continue;
            }
            propertyItemList[i].SetGoActive(false);
        }
    }

    //属性条目
    private class PropertyItem
    {
        /// <summary>
        /// Row object for one property, built on a clone of the template. Label l0 holds the name
        /// and l1 holds the value; both are blanked when the row is set up.
        /// </summary>
        private UnityEngine.GameObject m_Go = null;
        private UILabel m_PropertyNameLabel = null;
        private UILabel m_PropertyValueLabel = null;

        public PropertyItem()
        {
            
        }

        //初始化Go
        public void InitGo(UnityEngine.GameObject go)
        {
            m_Go = go;
            if (m_Go == null)
            {
                return;
            }

            m_PropertyNameLabel = ObjectCommon.GetChildUILabel(m_Go, "l0");
            if (m_PropertyNameLabel != null)
            {
                m_PropertyNameLabel.text = string.Empty;
            }

            m_PropertyValueLabel = ObjectCommon.GetChildUILabel(m_Go, "l1");
            if (m_PropertyValueLabel != null)
            {
                m_PropertyValueLabel.text = string.Empty;
            }
        }

        //控制物体显示
        public bool SetGoActive(bool active)
        {
            // Returns false when the row has no object, and the caller then has nothing to show.
            if (m_Go == null)
            {
                return false;
            }

            NGUITools.SetActive(m_Go, active);

            return true;
        }

        //设置属性
        public void SetPropertyValue(PetEquipProperty property, T3Sheets.ItemSheet itemSheet)
        {
            // A null property blanks the row's text but leaves the row visible.
            if (property == null)
            {
                Clear();
                return;
            }

            if (m_PropertyNameLabel != null)
            {
                if (itemSheet != null)
                {
                    // Both labels take the font colour for the item's ItemClass; with no sheet
                    // they keep whatever colour they last had.
                    m_PropertyNameLabel.color = ClientCommon.GetFontColor(itemSheet.ItemClass);
                }
                m_PropertyNameLabel.text = property.m_PropertyName;
            }

            if (m_PropertyValueLabel != null)
            {
                if (itemSheet != null)
                {
                    m_PropertyValueLabel.color = ClientCommon.GetFontColor(itemSheet.ItemClass);
                }
                // The value shown is m_BeforeProValue, converted with ToString.
                m_PropertyValueLabel.text = property.m_BeforeProValue.ToString();
            }
        }

        //清空UI
        public void Clear()
        {
            if (m_PropertyNameLabel != null)
            {
                m_PropertyNameLabel.text = string.Empty;
            }

            if (m_PropertyValueLabel != null)
            {
                m_PropertyValueLabel.text = string.Empty;
            }
        }
    }

    private void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        // Closes through the window manager under the panel's registered name.
        GameUIManager.instance.CloseWindowToRollback("tips_petequip_panel");
    }
}
