/*
 * Two widget wrappers show a rune group on UI labels: the group name with its runes colored, a
 * count of runes held against the runes the group lists, and up to four bonus tiers. Init must run
 * first: it binds the child labels by name and empties the tier labels. SetInfo then looks up the
 * group table by sheet name and gathers the show names of the runes present. It colors those names
 * inside the group name, appends the count, and writes each tier in the group's class color when
 * enough runes are present, or in grey when not. The second wrapper also sizes its background and
 * moves its detail button by the tier count, and it keeps the last data so a click can open a
 * detail window.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using T3Sheets;

//符文群组属性
public class EquipRuneGroupProperty
{
    private UILabel m_Name;
    public GameObject m_Obj;
    /// <summary>
    /// Holds the tier labels, one per table tier by index; tiers past the fourth have no label and
    /// are skipped.
    /// </summary>
    private UILabel[] m_GroupProperty = new UILabel[4];

    public void Init(GameObject obj)
    {
        if (obj == null)
            return;
        m_Obj = obj;

        m_Name = ObjectCommon.GetChildUILabel(obj, "l7");
        for (int i = 0; i < 4; i++)
        {
            // For i = 0..3 this binds children "l8" to "l11"; emptying them keeps placeholder text
            // from showing before SetInfo.
            m_GroupProperty[i] = ObjectCommon.GetChildUILabel(obj, ("l" + (i + 8).ToString()));
            if (m_GroupProperty[i] != null)
                m_GroupProperty[i].text = string.Empty;
        }
    }

    public void SetInfo(EquipRuneGroupData data)
    {
        if (data == null)
            return;

        // Tier labels are emptied first, so a table with fewer than four tiers leaves the unused
        // labels blank rather than holding the previous group's text.
        ClearData();

        // The cast yields null when the named sheet is not a rune group table; the method then
        // returns with tiers already cleared but the name label unchanged.
        EquipRuneGroupTable table = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.m_GroupSheet) as EquipRuneGroupTable;
        if (table == null || table.GetRuneItemList() == null)
            return;

        List<string> runename = new List<string>();
        ItemSheet runesheet = null;
        DfnEquipRune dfnruneitem = null;
        if (data.m_RuneSheet != null)
        {
            // Rune ids that resolve to no item sheet, or to a sheet with no equip-rune entry, are
            // skipped, so runename can be shorter than m_RuneSheet while the count below still
            // uses m_RuneSheet.Count.
            for (int i = 0; i < data.m_RuneSheet.Count; i++)
            {
                runesheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)data.m_RuneSheet[i]);
                if (runesheet == null)
                    continue;

                dfnruneitem = runesheet.GetEquipRune();
                if (dfnruneitem == null)
                    continue;

                runename.Add(dfnruneitem.ShowName);
            }
        }

        if (m_Name != null)
        {
            m_Name.text = table.GetShowName();
            // The name starts grey; only the substrings wrapped below by a class format string
            // stand apart from it.
            m_Name.color = PkgSetting.ClassGrey;
            string num = string.Empty;
            // The format gets the number of runes present and the length of the table's rune list,
            // e.g. 2 held of a 4-rune group gives arguments (2, 4).
            if (data.m_RuneSheet == null)
                num = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), 0, table.GetRuneItemList().Length);
            else
                num = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), data.m_RuneSheet.Count, table.GetRuneItemList().Length);
            for (int i = 0; i < runename.Count; i++)
            {
               
                // Replace acts on the whole text, so every occurrence of a rune's show name inside
                // the group name is wrapped; for a class outside these six cases the name is left
                // as is.
                switch(table.GetShowClass())
                {
                    case TItemClass.White:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassWhiteFromat, runename[i]));
                        break;

                    case TItemClass.Green:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassGreenFromat, runename[i]));
                        break;

                    case TItemClass.Blue:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassBlueFromat, runename[i]));
                        break;

                    case TItemClass.Purple:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassPurpleFromat, runename[i]));
                        break;

                    case TItemClass.Orange:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassOrangeFromat, runename[i]));
                        break;
                    
                    case TItemClass.Red:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassRedFromat, runename[i]));
                        break;
                }
            }
            // The count is appended after the replacement loop and wrapped in the same class
            // format; for any other class no count is added.
            switch (table.GetShowClass())
            {
                case TItemClass.White:
                    m_Name.text += string.Format(PkgSetting.ClassWhiteFromat, num);
                    break;
                
                case TItemClass.Green:
                    m_Name.text += string.Format(PkgSetting.ClassGreenFromat, num);
                    break;

                case TItemClass.Blue:
                    m_Name.text += string.Format(PkgSetting.ClassBlueFromat, num);
                    break;

                case TItemClass.Purple:
                    m_Name.text  += string.Format(PkgSetting.ClassPurpleFromat, num);
                    break;

                case TItemClass.Orange:
                    m_Name.text += string.Format(PkgSetting.ClassOrangeFromat, num);
                    break;
                case TItemClass.Red:
                    m_Name.text += string.Format(PkgSetting.ClassRedFromat, num);
                    break;
            }
          
        }

        DfnRuneGroup[] propertys = table.GetPropertyList();
        if (propertys == null)
            return;
        for (int i = 0; i < propertys.Length; i++)
        {
            // Null tiers are skipped and leave their label blank from ClearData.
            if (propertys[i] == null || i >= m_GroupProperty.Length)
                continue;

            // A tier is active when the runes present reach its Num; with Num values 2 and 4 and 3
            // runes held, tier 0 is colored and tier 1 grey. A null rune list makes every tier
            // grey.
            if (data.m_RuneSheet != null && data.m_RuneSheet.Count >= propertys[i].Num)
                SetGroupProperty(m_GroupProperty[i], propertys[i].Num, propertys[i].Property, table.GetShowClass(), true);
            else
                SetGroupProperty(m_GroupProperty[i], propertys[i].Num, propertys[i].Property, table.GetShowClass(), false);
        }
    }

    /// <summary>
    /// Builds one line: the "NProperty" header formatted with num, then for each usable entry its
    /// property name, " +", a value and two spaces. ProFuc 1 or 2 takes the value text from
    /// PropertyManager, ProFuc 3 or 4 shows Value divided by 100 with a percent sign, and any other
    /// ProFuc writes the name and " +" with no value.
    /// </summary>
    void SetGroupProperty(UILabel label, int num, DfnProperty[] property, TItemClass tItemClass, bool state)
    {
        if (label == null || property == null)
            return;

        System.Text.StringBuilder str = new System.Text.StringBuilder();

        str.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NProperty"), num));

        for (int i = 0; i < property.Length; i++)
        {
            if (property[i] == null)
                continue;
            
            // Entries with a non-positive value or property type are left out of the line.
            if (property[i].Value <= 0 || property[i].PropertyType <= 0)
                continue;

            str.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)property[i].PropertyType, 0));
			str.Append(" +");
			if(property[i].ProFuc == 1 || property[i].ProFuc == 2)
				str.Append( FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)property[i].PropertyType, property[i].Value));
			else if(property[i].ProFuc == 3 || property[i].ProFuc == 4) {
				// For example, a Value of 250 is written as 2.5 followed by "%".
				str.Append(property[i].Value / 100.0f);
				str.Append("%");
			}
            str.Append("  ");
        }
        label.text = str.ToString();
        // Inactive tiers are greyed here, but active ones get their color only through
        // SetLabelColor.
        if (state)
            SetLabelColor(label, tItemClass);
        else
            label.color = PkgSetting.ClassGrey;
    }

    //依据物品类型设置颜色
    void SetLabelColor(UILabel label, TItemClass tItemClass)
    {
        if (label == null)
            return;
        
        // Classes at or past MAX return without touching the label, so it keeps whatever color it
        // had before, grey included.
        if (tItemClass >= TItemClass.MAX)
            return;


        label.color = ClientCommon.GetFontColor(tItemClass);
    }

    /// <summary>
    /// Only the tier text is reset; the name label and every label color stay as they were.
    /// </summary>
    public void ClearData()
    {
        if (m_GroupProperty == null)
            return;
        
        for (int i = 0; i < m_GroupProperty.Length; i++)
        {
            if (m_GroupProperty[i] == null)
                continue;

            m_GroupProperty[i].text = string.Empty;
        }
    }

	/// <summary>
	/// Drops the label references and the tier array for teardown; m_Obj is kept.
	/// </summary>
	public void Clear() {
		m_Name = null;

		if (m_GroupProperty != null) {
			Array.Clear(m_GroupProperty, 0, m_GroupProperty.Length);
			m_GroupProperty = null;
		}
	}
}

//符文群组
public class EquipRuneGroupItem
{
    private UILabel m_Name;
    private UISprite m_Bg;
    private UIButton m_DetialBtn;
    public GameObject m_Obj;
    private EquipRuneGroupData m_Data;
    /// <summary>
    /// Bound to children "l1" to "l4"; tier i of the table is written to index i.
    /// </summary>
    private UILabel[] m_GroupProperty = new UILabel[4];

    public void Init(GameObject obj)
    {
        if (obj == null)
            return;
        m_Obj = obj;

        m_Name = ObjectCommon.GetChildUILabel(obj, "l0");
        for (int i = 0; i < 4; i++)
        {
            m_GroupProperty[i] = ObjectCommon.GetChildUILabel(obj, ("l" + (i + 1).ToString()));
            if (m_GroupProperty[i] != null)
                m_GroupProperty[i].text = string.Empty;
        }
        // Background sprite whose height SetInfo sets from the tier count.
        m_Bg = ObjectCommon.GetChildUISprite(obj, "ss1");
        m_DetialBtn = ObjectCommon.GetChildUIButton(obj, "Btn0");
        if(m_DetialBtn != null)
            EventDelegate.Set(m_DetialBtn.onClick, OnClickDetialBtn);
    }
    public void SetInfo(EquipRuneGroupData data)
    {
        if (data == null)
            return;

        ClearData();
        // The data is kept before the table lookup, so the detail button still opens with it even
        // when the lookup below fails.
        m_Data = data;
        EquipRuneGroupTable table = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.m_GroupSheet) as EquipRuneGroupTable;
        // Unlike EquipRuneGroupProperty, a missing rune item list does not stop the update here; only
        // the count is left off the name.
        if (table == null)
            return;

        List<string> runename = new List<string>();
        ItemSheet runesheet = null;
        DfnEquipRune dfnruneitem = null;
        if (data.m_RuneSheet != null)
        {
            for (int i = 0; i < data.m_RuneSheet.Count; i++)
            {
                runesheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)data.m_RuneSheet[i]);
                if (runesheet == null)
                    continue;

                dfnruneitem = runesheet.GetEquipRune();
                if (dfnruneitem == null)
                    continue;

                runename.Add(dfnruneitem.ShowName);
            }
        }

        if (m_Name != null)
        {
            m_Name.text = table.GetShowName();
            m_Name.color = PkgSetting.ClassGrey;
            string num = string.Empty;
            // With no rune item list the count is empty, and the class format appended below wraps
            // only an empty string.
            if (table.GetRuneItemList() == null)
                num = string.Empty;
            else if (data.m_RuneSheet == null)
                num = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), 0, table.GetRuneItemList().Length);
            else
                num = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rune_num"), data.m_RuneSheet.Count, table.GetRuneItemList().Length);
            for (int i = 0; i < runename.Count; i++)
            {
                switch (table.GetShowClass())
                {
                    case TItemClass.White:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassWhiteFromat, runename[i]));
                        break;

                    case TItemClass.Green:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassGreenFromat, runename[i]));
                        break;

                    case TItemClass.Blue:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassBlueFromat, runename[i]));
                        break;

                    case TItemClass.Purple:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassPurpleFromat, runename[i]));
                        break;

                    case TItemClass.Orange:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassOrangeFromat, runename[i]));
                        break;

                    case TItemClass.Red:
                        m_Name.text = m_Name.text.Replace(runename[i], string.Format(PkgSetting.ClassRedFromat, runename[i]));
                        break;
                }
            }

            switch (table.GetShowClass())
            {
                case TItemClass.White:
                    m_Name.text += string.Format(PkgSetting.ClassWhiteFromat, num);
                    break;

                case TItemClass.Green:
                    m_Name.text += string.Format(PkgSetting.ClassGreenFromat, num);
                    break;

                case TItemClass.Blue:
                    m_Name.text += string.Format(PkgSetting.ClassBlueFromat, num);
                    break;

                case TItemClass.Purple:
                    m_Name.text  += string.Format(PkgSetting.ClassPurpleFromat, num);
                    break;

                case TItemClass.Orange:
                    m_Name.text += string.Format(PkgSetting.ClassOrangeFromat, num);
                    break;
                case TItemClass.Red:
                    m_Name.text += string.Format(PkgSetting.ClassRedFromat, num);
                    break;
            }
        }

        DfnRuneGroup[] propertys = table.GetPropertyList();
        if (propertys == null)
            return;
        // The background grows 34 per tier from a base of 54, e.g. 3 tiers give 54 + 102 = 156;
        // the count includes null tiers and any past the fourth label.
        if (m_Bg != null)
            m_Bg.height = 54 + 34 * propertys.Length;
        // The button stays at x = 368 and moves down 15 per tier from y = 30, e.g. 3 tiers put it
        // at y = -15.
        if (m_DetialBtn != null)
            m_DetialBtn.transform.localPosition = new Vector3(368, 30 + -15 * propertys.Length, 0);
        for (int i = 0; i < propertys.Length; i++)
        {
            if (propertys[i] == null || i >= m_GroupProperty.Length)
                continue;

            // Same rule as the other wrapper: a tier is colored once the runes held reach its Num,
            // otherwise grey.
            if (data.m_RuneSheet != null && data.m_RuneSheet.Count >= propertys[i].Num)
                SetGroupProperty(m_GroupProperty[i], propertys[i].Num, propertys[i].Property, table.GetShowClass(), true);
            else
                SetGroupProperty(m_GroupProperty[i], propertys[i].Num, propertys[i].Property, table.GetShowClass(), false);
        }
    }

    /// <summary>
    /// Formats a tier exactly as EquipRuneGroupProperty does: header from "NProperty", then name, "
    /// +" and a value per entry, with ProFuc 3 or 4 shown as Value / 100 plus "%".
    /// </summary>
    void SetGroupProperty(UILabel label, int num, DfnProperty[] property, TItemClass tItemClass, bool state)
    {
        if (label == null || property == null)
            return;

        System.Text.StringBuilder str = new System.Text.StringBuilder();

        str.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NProperty"), num));

        for (int i = 0; i < property.Length; i++)
        {
            if (property[i] == null)
                continue;

            if (property[i].Value <= 0 || property[i].PropertyType <= 0)
                continue;

            str.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)property[i].PropertyType, 0));
			str.Append(" +");
			if(property[i].ProFuc == 1 || property[i].ProFuc == 2)
				str.Append( FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)property[i].PropertyType, property[i].Value));
			else if(property[i].ProFuc == 3 || property[i].ProFuc == 4) {
				str.Append(property[i].Value / 100.0f);
				str.Append("%");
			}
            str.Append("  ");
        }
        label.text = str.ToString();
        if (state)
            SetLabelColor(label, tItemClass);
        else
            label.color = PkgSetting.ClassGrey;
    }

    //依据物品类型设置颜色
    void SetLabelColor(UILabel label, TItemClass tItemClass)
    {
        if (label == null)
            return;

        // For classes at or past MAX the label color is not changed.
        if (tItemClass >= TItemClass.MAX)
            return;


        label.color = ClientCommon.GetFontColor(tItemClass);
    }

    void OnClickDetialBtn()
    {
        if (m_Data == null)
            return;

        // Opens the detail window, passing the group data last given to SetInfo as the window's
        // argument; before any SetInfo the click does nothing.
        GameUIManager.instance.ShowWindow("fuwen_detail_panel", true, m_Data);
    }

    public void ClearData()
    {
        if (m_GroupProperty == null)
            return;

        for (int i = 0; i < m_GroupProperty.Length; i++)
        {
            if (m_GroupProperty[i] == null)
                continue;

            m_GroupProperty[i].text = string.Empty;
        }
    }

	public void Clear() {
		m_Name = null;

		if (m_GroupProperty != null) {
			Array.Clear(m_GroupProperty, 0, m_GroupProperty.Length);
			m_GroupProperty = null;
		}

		// Also drops the background; the button, its handler and m_Data are kept.
		m_Bg = null;
	}
}

//强化界面信息
//为方便传参用
public class EquipUpgradeData
{
    /// <summary>
    /// Groups the inventory location being upgraded with a pop-up list class choice so both pass as
    /// one argument; the choice starts as UnKnown.
    /// </summary>
    public INVENTORY.TInvLocation m_CurrLoc;
    public TItemClass m_PopListSelect = TItemClass.UnKnown;
}
