/*
 * Builds the property rows of the item tooltip and its comparison panel. Raw property records
 * become ProData rows with a display string, and these rows are written into pools of PropertyItem
 * rows that are reused, hidden, or grown by cloning a template. SetEquipBasePro merges records of
 * types 13/14 and 15/16 into two range rows placed before the other records. SetEquipAddPro lays
 * out the additional rows and then the enchant block under the last of them, and SetWingTrainPro
 * fills a caller-supplied pool under a given parent. PlushCompare reads an inventory item and its
 * sheet and fills the comparison panel section by section, placing each section from offsets
 * produced by the sections above it. Pooled rows are only deactivated here, never destroyed, so
 * the pools grow across calls.
 */
using UnityEngine;
using System.Collections.Generic;
using T3Sheets;

public partial class UIToolTipPanel : GameUIPanelBase
{
    /// <summary>
    /// Builds the base-property rows from network records and writes them into m_EquipProList under
    /// m_EquipP1, reporting the row count through num. Paired types are pulled out and merged into
    /// range rows, and the remaining records follow in input order. num is left unchanged on either
    /// early return, so callers should initialize it.
    /// </summary>
    private void SetEquipBasePro(List<ZentaRix.PBProperty> list, Common.TItemClass mClass, ref int num)
    {
        // Without the parent or the row template no row can be placed or created, so nothing is
        // touched, including num.
        if (m_EquipP1 == null || m_EquipBaseProObj == null)
        {
            return;
        }

        if (list == null)
        {
            return;
        }
        
        // Works on a copy without null entries so the RemoveAt calls below do not modify the
        // caller's list.
        List<ZentaRix.PBProperty> tmpList = new List<ZentaRix.PBProperty>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            tmpList.Add(list[i]);
        }

        ZentaRix.PBProperty pMaxProMin = null;
        ZentaRix.PBProperty pMaxProMax = null;

        ZentaRix.PBProperty pMinProMin = null; 
        ZentaRix.PBProperty pMinProMax = null; 

        // Scans from the end so RemoveAt does not shift entries not yet visited. When a type
        // appears more than once, every copy is removed and the earliest one is kept because it is
        // assigned last; e.g. type-13 records at indexes 1 and 4 leave pMaxProMax pointing at
        // index 1.
        for (int i = tmpList.Count - 1; i >= 0; i--)
        {
            if (tmpList[i] == null)
            {
                continue;
            }

            // Each of the four paired types has its own slot; records of any other type stay in
            // tmpList as single rows.
            if (tmpList[i].funcType == 14)
            {
                pMaxProMin = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].funcType == 13)
            {
                pMaxProMax = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].funcType == 16)
            {
                pMinProMin = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].funcType == 15)
            {
                pMinProMax = tmpList[i];
                tmpList.RemoveAt(i);
            }
        }

        // pairCount counts only complete pairs, from 0 to 2. A lone half of a pair has already been
        // taken out of tmpList, so it shows up neither merged nor as a normal row.
        int pairCount = 0;
        if (pMaxProMin != null && pMaxProMax != null)
        {
            pairCount++;
        }

        if ( pMinProMin != null && pMinProMax != null)
        {
            pairCount++;
        }

        // oList holds the final display order; an entry's index is also the row index passed to
        // SetInfo and used for the row's position.
        List<ProData> oList = new List<ProData>();
        ProData oData = null;
        // Both pairCount branches build the same rows: one merged range row for each complete pair,
        // with the Max pair first. Merged rows always come before the remaining single properties.
        if (pairCount == 1)
        {
            if (pMaxProMin != null && pMaxProMax != null)
            {
                oData = new ProData();
                // The merged row gets display type 9 and the quality of the type-14 record, and
                // that record's funcMode alone picks the format.
                oData.m_ProFuc = 9;
                oData.m_Quality = pMaxProMin.quality;
                if (pMaxProMin.funcMode == 1 || pMaxProMin.funcMode == 2)
                {
                    // The type-13 value is printed first, e.g. type 13 value 120 and type 14 value
                    // 80 give "120 - 80". A funcMode outside 1-4 leaves m_Value unassigned.
                    oData.m_Value = string.Format("{0} - {1}", pMaxProMax.value, pMaxProMin.value);
                }
                else if (pMaxProMin.funcMode == 3 || pMaxProMin.funcMode == 4)
                {
                    // Stored values are hundredths of a percent, e.g. 1250 and 800 become "12.5% -
                    // 8%".
                    oData.m_Value = string.Format("{0}% - {1}%", pMaxProMax.value / 100.0f, pMaxProMin.value / 100.0f);
                }
            }
            else if (pMinProMin != null && pMinProMax != null)
            {
                oData = new ProData();
                // Same as the Max pair, but with display type 10; the type-16 record supplies
                // quality and funcMode, and the type-15 value is printed first.
                oData.m_ProFuc = 10;
                oData.m_Quality = pMinProMin.quality;
                if (pMinProMin.funcMode == 1 || pMinProMin.funcMode == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMinProMax.value, pMinProMin.value);
                }
                else if (pMinProMin.funcMode == 3 || pMinProMin.funcMode == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMinProMax.value / 100.0f, pMinProMin.value / 100.0f);
                }
            }

            // With pairCount == 1, exactly one of the two conditions above holds, so oData is never
            // null here.
            oList.Add(oData);
        }
        else if (pairCount == 2)
        {
            if (pMaxProMin != null && pMaxProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 9;
                oData.m_Quality = pMaxProMin.quality;
                if (pMaxProMin.funcMode == 1 || pMaxProMin.funcMode == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMaxProMax.value, pMaxProMin.value);
                }
                else if (pMaxProMin.funcMode == 3 || pMaxProMin.funcMode == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMaxProMax.value / 100.0f, pMaxProMin.value / 100.0f);
                }

                oList.Add(oData);
            }

            // Runs after the Max pair block, so with both pairs complete the type-9 row always
            // precedes the type-10 row.
            if (pMinProMin != null && pMinProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 10;
                oData.m_Quality = pMinProMin.quality;
                if (pMinProMin.funcMode == 1 || pMinProMin.funcMode == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMinProMax.value, pMinProMin.value);
                }
                else if (pMinProMin.funcMode == 3 || pMinProMin.funcMode == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMinProMax.value / 100.0f, pMinProMin.value / 100.0f);
                }

                oList.Add(oData);
            }
        }


        // Remaining records keep their own funcType as display type and follow the merged rows in
        // their input order.
        for (int i = 0; i < tmpList.Count; i++)
        {
            if (tmpList[i] == null)
            {
                continue;
            }

            oData = new ProData();
            oData.m_ProFuc = tmpList[i].funcType;
            oData.m_Quality = tmpList[i].quality;
            if (tmpList[i].funcMode == 1 || tmpList[i].funcMode == 2)
            {
                // Flat modes 1 and 2 are formatted by PropertyManager according to the property
                // type cast from funcType.
                oData.m_Value = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)tmpList[i].funcType, tmpList[i].value);
            }
            else if (tmpList[i].funcMode == 3 || tmpList[i].funcMode == 4)
            {
                // Percent modes 3 and 4 show value / 100, e.g. 350 becomes "3.5%"; any other mode
                // leaves m_Value unset.
                oData.m_Value = string.Format("{0}%", tmpList[i].value / 100.0f);
            }

            oList.Add(oData);
        }

        // num receives the number of rows built, merged rows included; e.g. both pairs plus three
        // other records give 5.
        num = oList.Count;
        // With more rows than pooled items, every pooled item is refreshed and shown and the
        // missing rows are created; otherwise only the first oList.Count items are used and the
        // rest are hidden.
        if (oList.Count > m_EquipProList.Count)
        {
            for (int i = 0; i < m_EquipProList.Count; i++)
            {
                // A null pooled entry is skipped, so that row index stays empty on screen.
                if (oList[i] != null && m_EquipProList[i] != null)
                {
                    if (m_EquipProList[i].m_Obj != null)
                    {
                        m_EquipProList[i].m_Obj.SetActive(true);
                    }
                    
                    m_EquipProList[i].SetInfo(oList[i], i, mClass);
                }
            }

            for (int i = m_EquipProList.Count; i < oList.Count; i++)
            {
                if (oList[i] == null)
                {
                    continue;
                }

                // New rows are cloned from m_EquipBaseProObj, activated, named by their row index
                // and parented under m_EquipP1.
                GameObject tmpObj = Instantiate(m_EquipBaseProObj) as GameObject;
                tmpObj.SetActive(true);
                tmpObj.name = string.Format("pro{0}", i);
                tmpObj.transform.parent = m_EquipP1.transform;
                tmpObj.transform.localScale = Vector3.one;
                // Rows stack 30 units apart starting at C_EQUIP_BASE_PRO_Y, e.g. index 4 sits at
                // C_EQUIP_BASE_PRO_Y - 120.
                tmpObj.transform.localPosition = new Vector3(-124, C_EQUIP_BASE_PRO_Y + (i * -30), -1);

                PropertyItem pTmpItem = new PropertyItem();
                pTmpItem.Init(tmpObj);
                pTmpItem.SetInfo(oList[i], i, mClass);
                // Appending keeps the pool index equal to the row index, so a later call reuses
                // this item at the same position.
                m_EquipProList.Add(pTmpItem);
            }
        }
        else
        {
            for (int i = 0; i < oList.Count; i++)
            {
                if (oList[i] != null && m_EquipProList[i] != null)
                {
                    if (m_EquipProList[i].m_Obj != null)
                    {
                        m_EquipProList[i].m_Obj.SetActive(true);
                    }
                    m_EquipProList[i].SetInfo(oList[i], i, mClass);
                }
            }

            // Surplus pooled rows are only deactivated; they keep their old content until a later
            // call reuses them.
            for (int i = oList.Count; i < m_EquipProList.Count; i++)
            {
                if (m_EquipProList[i] != null && m_EquipProList[i].m_Obj != null)
                {
                    m_EquipProList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Same row building and pool handling as the list overload, for DfnProperty records.
    /// PropertyType takes the place of funcType and ProFuc the place of funcMode, and every row,
    /// merged ones included, gets quality 0.
    /// </summary>
    private void SetEquipBasePro(DfnProperty[] list, Common.TItemClass mClass, ref int num)
    {
        if (m_EquipP1 == null || m_EquipBaseProObj == null)
        {
            return;
        }

        if (list == null)
        {
            return;
        }

        // Copy without nulls so the RemoveAt calls below leave the caller's array intact.
        List<DfnProperty> tmpList = new List<DfnProperty>();
        for (int i = 0; i < list.Length; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            tmpList.Add(list[i]);
        }

        DfnProperty pMaxProMin = null;
        DfnProperty pMaxProMax = null;

        DfnProperty pMinProMin = null;
        DfnProperty pMinProMax = null;

        // Same backward rule as the list overload: the earliest record of each paired type is
        // kept, and every copy leaves tmpList.
        for (int i = tmpList.Count - 1; i >= 0; i--)
        {
            if (tmpList[i] == null)
            {
                continue;
            }

            if (tmpList[i].PropertyType == 14u)
            {
                pMaxProMin = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].PropertyType == 13u)
            {
                pMaxProMax = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].PropertyType == 16u)
            {
                pMinProMin = tmpList[i];
                tmpList.RemoveAt(i);
            }
            else if (tmpList[i].PropertyType == 15u)
            {
                pMinProMax = tmpList[i];
                tmpList.RemoveAt(i);
            }
        }

        // As in the list overload, an unmatched record of types 13 to 16 is neither merged nor
        // shown.
        int pairCount = 0;
        if (pMaxProMin != null && pMaxProMax != null)
        {
            pairCount++;
        }

        if (pMinProMin != null && pMinProMax != null)
        {
            pairCount++;
        }

        List<ProData> oList = new List<ProData>();
        ProData oData = null;
        // A pairCount of 1 yields exactly one merged row; a pairCount of 2 yields the type-9 row
        // and then the type-10 row.
        if (pairCount == 1)
        {
            if (pMaxProMin != null && pMaxProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 9;
                oData.m_Quality = 0;
                if (pMaxProMin.ProFuc == 1 || pMaxProMin.ProFuc == 2)
                {
                    // The type-14 record's ProFuc picks the format; e.g. type-13 Value 40 and
                    // type-14 Value 25 give "40 - 25".
                    oData.m_Value = string.Format("{0} - {1}", pMaxProMax.Value, pMaxProMin.Value);
                }
                else if (pMaxProMin.ProFuc == 3 || pMaxProMin.ProFuc == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMaxProMax.Value / 100.0f, pMaxProMin.Value / 100.0f);
                }
            }
            else if (pMinProMin != null && pMinProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 10;
                oData.m_Quality = 0;
                if (pMinProMin.ProFuc == 1 || pMinProMin.ProFuc == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMinProMax.Value, pMinProMin.Value);
                }
                else if (pMinProMin.ProFuc == 3 || pMinProMin.ProFuc == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMinProMax.Value / 100.0f, pMinProMin.Value / 100.0f);
                }
            }
            // oData is set by one of the two branches above, because a pairCount of 1 means
            // exactly one pair is complete.
            oList.Add(oData);
        }
        else if (pairCount == 2)
        {
            if (pMaxProMin != null && pMaxProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 9;
                oData.m_Quality = 0;
                if (pMaxProMin.ProFuc == 1 || pMaxProMin.ProFuc == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMaxProMax.Value, pMaxProMin.Value);
                }
                else if (pMaxProMin.ProFuc == 3 || pMaxProMin.ProFuc == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMaxProMax.Value / 100.0f, pMaxProMin.Value / 100.0f);
                }

                oList.Add(oData);
            }

            if (pMinProMin != null && pMinProMax != null)
            {
                oData = new ProData();
                oData.m_ProFuc = 10;
                oData.m_Quality = 0;
                if (pMinProMin.ProFuc == 1 || pMinProMin.ProFuc == 2)
                {
                    oData.m_Value = string.Format("{0} - {1}", pMinProMax.Value, pMinProMin.Value);
                }
                else if (pMinProMin.ProFuc == 3 || pMinProMin.ProFuc == 4)
                {
                    oData.m_Value = string.Format("{0}% - {1}%", pMinProMax.Value / 100.0f, pMinProMin.Value / 100.0f);
                }

                oList.Add(oData);
            }
        }


        for (int i = 0; i < tmpList.Count; i++)
        {
            if (tmpList[i] == null)
            {
                continue;
            }

            oData = new ProData();
            // PropertyType is cast to int for the row and to CharPropertyType for PropertyManager
            // below.
            oData.m_ProFuc = (int)tmpList[i].PropertyType;
            oData.m_Quality = 0;
            if (tmpList[i].ProFuc == 1 || tmpList[i].ProFuc == 2)
            {
                oData.m_Value = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)tmpList[i].PropertyType, tmpList[i].Value);
            }
            else if (tmpList[i].ProFuc == 3 || tmpList[i].ProFuc == 4)
            {
                // Percent modes divide by 100.0f, e.g. 75 shows as "0.75%".
                oData.m_Value = string.Format("{0}%", tmpList[i].Value / 100.0f);
            }

            oList.Add(oData);
        }

        // num counts merged and single rows for the caller's layout, e.g. one pair and two other
        // records give 3.
        num = oList.Count;
        // Pool handling matches the list overload: refresh then instantiate under m_EquipP1, or
        // refresh and hide the surplus.
        if (oList.Count > m_EquipProList.Count)
        {
            for (int i = 0; i < m_EquipProList.Count; i++)
            {
                if (oList[i] != null && m_EquipProList[i] != null)
                {
                    if (m_EquipProList[i].m_Obj != null)
                    {
                        m_EquipProList[i].m_Obj.SetActive(true);
                    }

                    m_EquipProList[i].SetInfo(oList[i], i, mClass);
                }
            }

            for (int i = m_EquipProList.Count; i < oList.Count; i++)
            {
                if (oList[i] == null)
                {
                    continue;
                }

                GameObject tmpObj = Instantiate(m_EquipBaseProObj) as GameObject;
                tmpObj.SetActive(true);
                tmpObj.name = string.Format("pro{0}", i);
                tmpObj.transform.parent = m_EquipP1.transform;
                tmpObj.transform.localScale = Vector3.one;
                // Row y is C_EQUIP_BASE_PRO_Y - 30 * i, so index 2 sits 60 units below the first
                // row.
                tmpObj.transform.localPosition = new Vector3(-124, C_EQUIP_BASE_PRO_Y + (i * -30), -1);

                PropertyItem pTmpItem = new PropertyItem();
                pTmpItem.Init(tmpObj);
                pTmpItem.SetInfo(oList[i], i, mClass);
                m_EquipProList.Add(pTmpItem);
            }
        }
        else
        {
            for (int i = 0; i < oList.Count; i++)
            {
                if (oList[i] != null && m_EquipProList[i] != null)
                {
                    if (m_EquipProList[i].m_Obj != null)
                    {
                        m_EquipProList[i].m_Obj.SetActive(true);
                    }

                    m_EquipProList[i].SetInfo(oList[i], i, mClass);
                }
            }

            // Hidden rows stay in m_EquipProList and are reactivated by SetActive(true) when a
            // later call needs them.
            for (int i = oList.Count; i < m_EquipProList.Count; i++)
            {
                if (m_EquipProList[i] != null && m_EquipProList[i].m_Obj != null)
                {
                    m_EquipProList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Shows the additional-property rows from m_EquipAddList under m_EquipP2. When IsOpenFumo is
    /// true, it then lays out the enchant header m_Fumo2 and the slots of m_EquipAttachList below
    /// the last row, filled from attlist. num receives the additional row count. The last row's y
    /// (posY) anchors the enchant block, so the rows must be placed first.
    /// </summary>
    private void SetEquipAddPro(List<ZentaRix.PBProperty> list , Common.TItemClass mClass, List<ZentaRix.PBProperty> attlist, ref int num, bool IsOpenFumo = false)
    {
        // With no parent or template, the rows, the enchant block and num are all left untouched.
        if (m_EquipP2 == null || m_EquipMainProObj == null)
        {
            return;
        }

        if (list == null)
        {
            return;
        }

        // posY ends as the local y of the last additional row. It stays 0 when the list is empty,
        // or when the last row is a pooled item whose m_Obj is null.
        int posY = 0;
        List<ProData> oList = new List<ProData>();
        ProData oData = null;

        // Each non-null record becomes one row, with no pairing; formats follow funcMode as in
        // SetEquipBasePro.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            oData = new ProData();
            oData.m_ProFuc = list[i].funcType;
            oData.m_Quality = list[i].quality;
            if (list[i].funcMode == 1 || list[i].funcMode == 2)
            {
                oData.m_Value = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)list[i].funcType, list[i].value);
            }
            else if (list[i].funcMode == 3 || list[i].funcMode == 4)
            {
                oData.m_Value = string.Format("{0}%", list[i].value / 100.0f);
            }

            oList.Add(oData);
        }

        num = oList.Count;
        if (oList.Count > m_EquipAddList.Count)
        {
            for (int i = 0; i < m_EquipAddList.Count; i++)
            {
                if (oList[i] != null && m_EquipAddList[i] != null)
                {
                    if (m_EquipAddList[i].m_Obj != null)
                    {
                        m_EquipAddList[i].m_Obj.SetActive(true);
                    }
                    // The extra true argument to SetInfo is passed for every additional row,
                    // pooled or new.
                    m_EquipAddList[i].SetInfo(oList[i], i, mClass, true);
                }
            }

            for (int i = m_EquipAddList.Count; i < oList.Count; i++)
            {
                if (oList[i] == null)
                {
                    continue;
                }

                GameObject tmpObj = Instantiate(m_EquipMainProObj) as GameObject;
                tmpObj.SetActive(true);
                tmpObj.name = string.Format("pro{0}", i);
                tmpObj.transform.parent = m_EquipP2.transform;
                tmpObj.transform.localScale = Vector3.one;
                // New rows stack 29 units apart from C_ADD_PRO_START_Y, e.g. index 3 sits at
                // C_ADD_PRO_START_Y - 87.
                tmpObj.transform.localPosition = new Vector3(-127, C_ADD_PRO_START_Y + (i * -29), -1);

                PropertyItem pTmpItem = new PropertyItem();
                pTmpItem.Init(tmpObj);
                pTmpItem.SetInfo(oList[i], i, mClass, true);
                m_EquipAddList.Add(pTmpItem);

                // In this branch the last index is always at or past the old pool size, so posY is
                // always set here; e.g. 4 rows give C_ADD_PRO_START_Y - 87.
                if (i == oList.Count - 1)
                {
                    posY = C_ADD_PRO_START_Y + i * -29;
                }
            }
        }
        else
        {
            for (int i = 0; i < oList.Count; i++)
            {
                if (oList[i] != null && m_EquipAddList[i] != null)
                {
                    if (m_EquipAddList[i].m_Obj != null)
                    {
                        m_EquipAddList[i].m_Obj.SetActive(true);
                    }
                    m_EquipAddList[i].SetInfo(oList[i], i, mClass, true);

                    // With a big enough pool, posY is read back from the last reused object
                    // instead of being computed, so it follows whatever position that row was
                    // given when it was created.
                    if (i == oList.Count-1 && null != m_EquipAddList[i].m_Obj)
                    {
                        posY = (int)m_EquipAddList[i].m_Obj.transform.localPosition.y;
                    }                    
                }
            }

            for (int i = oList.Count; i < m_EquipAddList.Count; i++)
            {
                if (m_EquipAddList[i] != null && m_EquipAddList[i].m_Obj != null)
                {
                    m_EquipAddList[i].m_Obj.SetActive(false);
                }
            }
        }

        // posY2 is the y given to the enchant header and the base from which every slot below it
        // is placed.
        int posY2 = 0;
        // Closed enchanting hides the header and every pooled slot without changing their content.
        if (IsOpenFumo == false)
        {
            if (null != m_Fumo2)
            {
                m_Fumo2.gameObject.SetActive(false);
            }
            
            //附魔
            if (m_EquipAttachList != null)
            {
                for (int i = 0; i < m_EquipAttachList.Count; i++)
                {
                    if (m_EquipAttachList[i] != null && m_EquipAttachList[i].m_Obj != null)
                    {
                        m_EquipAttachList[i].m_Obj.SetActive(false);
                    }
                }
            }
        }
        else
        {
            if (null != m_Fumo2)
            {
                m_Fumo2.gameObject.SetActive(true);
            }

            // With no additional rows the header goes to a fixed y of 150. Otherwise it sits 32
            // units under the last row; e.g. posY -58 gives -90, with slots at -119, -148 and
            // -177.
            if (list.Count == 0)
            {
                if (null != m_Fumo2)
                {
                    // Only y changes; x and z keep the header's current values.
                    m_Fumo2.transform.localPosition = new Vector3(m_Fumo2.transform.localPosition.x, 150, m_Fumo2.transform.localPosition.z);
                }
                
                posY2 = 150;
            }
            else
            {
                if (null != m_Fumo2)
                {
                    m_Fumo2.transform.localPosition = new Vector3(m_Fumo2.transform.localPosition.x, posY-32, m_Fumo2.transform.localPosition.z);
                }
               
                posY2 = posY - 32;
            }

            // A null attlist appends three empty enchant slots when the pool is empty; otherwise it
            // is handled like an empty list and the pooled slots are reused. Each slot sits 29 units
            // below the previous one, starting one step under posY2.
            if (attlist == null && m_EquipAttachList.Count == 0)
            {
                //加三个空的
                for (int i = 0; i < 3; i++)
                {
                    // Each empty slot is cloned from the additional-row template, named by index,
                    // placed one 29-unit step lower than the one before it, and cleared with
                    // SetAttach(null).
                    GameObject tmpObj = Instantiate(m_EquipMainProObj) as GameObject;
                    tmpObj.SetActive(true);
                    tmpObj.name = string.Format("att{0}", i);
                    tmpObj.transform.parent = m_EquipP2.transform;
                    tmpObj.transform.localScale = Vector3.one;
                    tmpObj.transform.localPosition = new Vector3(-127, posY2 + ((i + 1) * -29), -1);

                    PropertyItem pTmpItem = new PropertyItem();
                    pTmpItem.Init(tmpObj);
                    pTmpItem.SetAttach(null);
                    m_EquipAttachList.Add(pTmpItem);
                }
            }
            else
            {
                // An empty or null list reuses every pooled slot as empty and then tops the pool up to
                // three.
                if (attlist == null || attlist.Count == 0)
                {
                    // Every pooled slot, even past the third, is shown, moved under the current
                    // header and cleared.
                    for (int i = 0; i < m_EquipAttachList.Count; i++)
                    {
                        if (m_EquipAttachList[i] != null)
                        {
                            if (m_EquipAttachList[i].m_Obj != null)
                            {
                                m_EquipAttachList[i].m_Obj.SetActive(true);
                                m_EquipAttachList[i].m_Obj.transform.localPosition = new Vector3(-127, posY2 + ((i + 1) * -29), -1);
                            }
                            m_EquipAttachList[i].SetAttach(null);
                        }
                    }


                    // Tops the pool up to three and no further; e.g. a pool of 1 gains slots 1 and
                    // 2, and a pool of 3 or more gains none.
                    for (int i = m_EquipAttachList.Count; i < 3; i++)
                    {
                        GameObject tmpObj = Instantiate(m_EquipMainProObj) as GameObject;
                        tmpObj.SetActive(true);
                        tmpObj.name = string.Format("att{0}", i);
                        tmpObj.transform.parent = m_EquipP2.transform;
                        tmpObj.transform.localScale = Vector3.one;
                        tmpObj.transform.localPosition = new Vector3(-127, posY2 + ((i + 1) * -29), -1);

                        PropertyItem pTmpItem = new PropertyItem();
                        pTmpItem.Init(tmpObj);
                        pTmpItem.SetAttach(null);
                        m_EquipAttachList.Add(pTmpItem);
                    }
                }
                else
                {
                    // Pooled rows are indexed by attlist position here. Pooled rows past
                    // attlist.Count are hidden, and rows missing from the pool are instantiated.
                    if (m_EquipAttachList.Count > 0)
                    {
                        // Both bounds are checked because the pool may be shorter or longer than
                        // attlist. A null attlist entry leaves its pooled slot as it was, neither
                        // moved nor updated.
                        for (int i = 0; i < attlist.Count && i < m_EquipAttachList.Count; i++)
                        {
                            if (attlist[i] != null && m_EquipAttachList[i] != null)
                            {
                                if (m_EquipAttachList[i].m_Obj != null)
                                {
                                    m_EquipAttachList[i].m_Obj.SetActive(true);
                                    m_EquipAttachList[i].m_Obj.transform.localPosition = new Vector3(-127, posY2 + ((i + 1) * -29), -1);
                                }
                                m_EquipAttachList[i].SetAttach(attlist[i]);
                            }
                        }

                        // Pooled slots past attlist.Count are hidden, e.g. a pool of 5 with 2
                        // enchants hides slots 2 to 4.
                        for (int i = attlist.Count; i < m_EquipAttachList.Count; i++)
                        {
                            if (m_EquipAttachList[i] != null && m_EquipAttachList[i].m_Obj != null)
                            {
                                m_EquipAttachList[i].m_Obj.SetActive(false);
                            }
                        }
                    }
                    // New slots start at the current pool size and use attlist index i for both
                    // position and data; a null entry is skipped and gets no slot.
                    if (attlist.Count > m_EquipAttachList.Count)
                    {
                        for (int i = m_EquipAttachList.Count; i < attlist.Count; i++)
                        {
                            if (attlist[i] == null)
                            {
                                continue;
                            }


                            GameObject tmpObj = Instantiate(m_EquipMainProObj) as GameObject;
                            tmpObj.SetActive(true);
                            tmpObj.name = string.Format("att{0}", i);
                            tmpObj.transform.parent = m_EquipP2.transform;
                            tmpObj.transform.localScale = Vector3.one;
                            tmpObj.transform.localPosition = new Vector3(-127, posY2 + ((i + 1) * -29), -1);

                            PropertyItem pTmpItem = new PropertyItem();
                            pTmpItem.Init(tmpObj);
                            pTmpItem.SetAttach(attlist[i]);
                            m_EquipAttachList.Add(pTmpItem);
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Shows wing-training rows from the pool prolist under go, in place of both
    /// additional-property panels, and reports the row count through num. A null or empty list, or
    /// a null pool or parent, returns at once: nothing is hidden or shown and num is unchanged.
    /// </summary>
    private void SetWingTrainPro(List<ZentaRix.PBProperty> list, List<PropertyItem> prolist, Common.TItemClass itemClass, ref int num,GameObject go)
    {
        if (list == null || list.Count <= 0 || prolist == null || go == null)
        {
            return;
        }

        // m_EquipP2 and m_CompareP2 are both hidden whichever panel calls, so only the wing rows
        // occupy that area.
        if (m_EquipP2 != null)
        {
            NGUITools.SetActiveSelf(m_EquipP2.gameObject, false);
        }

        if (m_CompareP2 != null)
        {
            NGUITools.SetActiveSelf(m_CompareP2.gameObject, false);
        }

        NGUITools.SetActiveSelf(go, true);

        List<ProData> pDataList = new List<ProData>();
        ProData pData = null;
        // Rows are built as in SetEquipAddPro, one per non-null record, with the same funcMode
        // formats.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            pData = new ProData();
            pData.m_ProFuc = list[i].funcType;
            pData.m_Quality = list[i].quality;
            if (list[i].funcMode == 1 || list[i].funcMode == 2)
            {
                pData.m_Value = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)list[i].funcType, list[i].value);
            }
            else if (list[i].funcMode == 3 || list[i].funcMode == 4)
            {
                pData.m_Value = string.Format("{0}%", list[i].value / 100.0f);
            }

            pDataList.Add(pData);
        }

        num = pDataList.Count;

        // j is shared with the loops below, so new or hidden rows start where reuse stopped.
        int j = 0;
        for (; j < prolist.Count && j < pDataList.Count; j++)
        {
            PropertyItem pItem = prolist[j];
            // A null pooled entry still uses up its index, so that row is left blank.
            if (pItem == null)
            {
                continue;
            }

            if (pItem.m_Obj != null)
            {
                pItem.m_Obj.SetActive(true);
            }

            pItem.SetInfo(pDataList[j], j, itemClass);
        }

        // Rows beyond the pool are cloned from m_EquipBaseProObj under go and appended to the
        // caller's list, so the pool grows through the reference.
        if(pDataList.Count > prolist.Count)
        {
            for (; j < pDataList.Count; j++)
            {
                GameObject tmpObj = Instantiate(m_EquipBaseProObj) as GameObject;
                tmpObj.SetActive(true);
                tmpObj.name = string.Format("pro{0}", j);
                tmpObj.transform.parent = go.transform;
                tmpObj.transform.localScale = Vector3.one;
                // Wing rows are 30 units apart from C_ADD_PRO_START_Y, e.g. j = 2 sits at
                // C_ADD_PRO_START_Y - 60.
                tmpObj.transform.localPosition = new Vector3(-124, C_ADD_PRO_START_Y + (j * -30), -1);

                PropertyItem pTmpItem = new PropertyItem();
                pTmpItem.Init(tmpObj);
                pTmpItem.SetInfo(pDataList[j], j, itemClass);
                prolist.Add(pTmpItem);
            }
        }
        else
        {
            // Surplus rows are hidden but kept in prolist for reuse.
            for (; j < prolist.Count; j++)
            {
                if (prolist[j] != null && prolist[j].m_Obj != null)
                {
                    prolist[j].m_Obj.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// Fills the comparison panel for the item at invLoc, stopping silently if the location, item
    /// or sheet is missing. Header fields are set first. The base properties then produce
    /// compareOffset and the additional properties produce compareOffset2, and both offsets feed
    /// the positioning of the description, potential and wing sections that follow. Later sections
    /// run after earlier ones and can overwrite the description text and panel visibility those
    /// set.
    /// </summary>
    private void PlushCompare(INVENTORY.TInvLocation invLoc)
    {
        if (invLoc == null)
        {
            return;
        }

        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (item == null)
        {
            return;
        }

        ItemSheet pSheet = item.GetSheet();
        if (pSheet == null)
        {
            return;
        }

        if (m_CompareList != null)
        {
            m_CompareList.ResetPosition();
        }

        // A positive enchant level is appended to the name, e.g. level 3 shows the sheet name
        // followed by "+3".
        if (item.GetEnchantLv() > 0)
        {
            if (m_CompareName != null)
            {
                m_CompareName.text = pSheet.m_Name + "+" + item.GetEnchantLv();
            }
        }
        else
        {
            if (m_CompareName != null)
            {
                m_CompareName.text = pSheet.m_Name;
            }
        }
        
        SetLabelColor(m_CompareName, pSheet.ItemClass);

        if (m_CompareUIItem != null)
        {
            // The comparison icon is set with no particular role or sex, using NB_ROLES and NoSex.
            m_CompareUIItem.SetInfo(invLoc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }

        if (m_CompareBind != null)
        {
            // The bind marker is activated for every compared item; nothing in this method hides
            // it.
            m_CompareBind.gameObject.SetActive(true);
        }
        if (m_CompareScore != null)
        {
            m_CompareScore.text = item.GetBattleScore().ToString();
        }
        SetEquipSite(pSheet, m_CompareSite);
        SetEquipSuit(pSheet, m_CompareSuit);
        SetEquiplevel(pSheet, m_CompareLevel);
        SetNaiJIu(item, m_CompareNaiJiu);
        SetExpirtedTime(item, m_CompareExpirtedTime);
        
        SetEquipColorStyle(pSheet, item.GetColorStyleId(), m_CompareColor);

        // The open rune count and rune list come from the item, and the rune layout from the
        // sheet.
        int runeCount = item.GetEquipRuneOpenCount();
        List<ZentaRix.PBEquipRune> pRuneList = item.GetEquipRuneList();
        SetRuneItem(m_CompareRuneUIItem, pSheet, runeCount, pRuneList);

        /*超进化信息*/
        SetEquipStar(m_CompareStars, item.GetProStar());
        SetEquipVitalizeInfo(m_CompareVitalizeLabel, item.GetVitaValue());

        // compareOffset is filled by SetCompareBasePro and reused as the base offset for P2, P3
        // and P4 below.
        int compareOffset = 0;
        SetCompareBasePro(item.GetEquipMainProList(), pSheet.ItemClass, ref compareOffset);
        SetEquipP2Pos(compareOffset, m_CompareP2);

        if (m_CompareMainProNum != null)
        {
            // The count text uses the localized "EquipAddProNum" format with the item's
            // additional-property count and the sheet maximum for its item class.
            m_CompareMainProNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"),
                                                                        item.GetEquipAddProList().Count,
                                                                        T3Sheets.AdditionalPropertySheetManager.GetInstance().GetCountMaxByItemClass(pSheet.ItemClass));
        }
        
        // Enchanting stays open only for armor and pendant item types (BeginArmor through EndPendant), plus
        // Fashion_Wing. Setting.fumolevel and Setting.fumoclass can then close it. The level and
        // class check is skipped entirely when xyjClient.Setting is null.
        bool openFumo = true;
        //满足条件2:防具类型为：头盔、项链、布甲、皮甲、布鞋、皮鞋、护腕、戒指、翅膀、时装装备装饰
        if ((int)pSheet.m_ItemType < (int)Common.TItemType.BeginArmor || (int)pSheet.m_ItemType > (int)Common.TItemType.EndPendant)
        {
            // Both bounds are Fashion_Wing, so outside the armor-to-pendant range only that type
            // keeps enchanting open.
            if ((int)pSheet.m_ItemType >= (int)Common.TItemType.Fashion_Wing && (int)pSheet.m_ItemType <= (int)Common.TItemType.Fashion_Wing)
            {
                openFumo = true;
            }
            else
            {
                openFumo = false;
            }
        }

        //满足条件1:达到指定等级
        if (xyjClient.Setting != null)
        {
            // Either condition closes enchanting; e.g. with fumolevel 40, a sheet with
            // userMinLevel 30 is closed whatever its class.
            if (pSheet.userMinLevel < xyjClient.Setting.fumolevel || (int)pSheet.ItemClass < xyjClient.Setting.fumoclass)
            {
                openFumo = false;
            }
        }

        // compareOffset2 is filled by SetCompareAddPro and moves the description panel below the
        // additional rows.
        int compareOffset2 = 0;
        SetCompareAddPro(item.GetEquipAddProList(), pSheet.ItemClass, item.GetAttachProList(), ref compareOffset2, openFumo);

        List<ZentaRix.PBEquipRune> runeList = item.GetEquipRuneList();
        // Runes count only when invLoc is in the equipment inventory; a sheet description opens
        // the panel for any location.
        if ((runeList != null && runeList.Count > 0 && invLoc.InvType == INVENTORY.TInventory.enEquipment) 
            || !string.IsNullOrEmpty(pSheet.itemDescription))
        {
            if (m_CompareDesc != null)
            {
                m_CompareDesc.text = string.Empty;
            }

            // Here P3 uses compareOffset2 plus 4, while the potential and wing sections pass
            // compareOffset2 unchanged.
            SetEquipP3Pos(compareOffset, m_CompareP3, true, compareOffset2+4, 0);

            // Rune properties are written first and SetEquipDesc adds the description afterwards;
            // the label was cleared first so text from an earlier item does not remain.
            SetEquipRunePro(runeList, m_CompareDesc,INVENTORY.TInventory.enEquipment);
            //装备说明
            SetEquipDesc(pSheet, m_CompareDesc, item.GetSellPrice(), item.GetStrRelation());
        }
        else
        {
            if (m_CompareDesc != null)
            {
                m_CompareDesc.text = string.Empty;
            }

            if (m_CompareP3 != null)
            {
                m_CompareP3.SetActive(false);
            }
        }

        // Potential data is FashionAdvanceManager's current list, not the compared item's own
        // data, and it is read for every item type.
        List<ZentaRix.PBProperty> potentialInfo = FenteDex.FashionAdvanceManager.GetInstance().GetCurProList();
        // For Fashion_Arm this section replaces the result of the rune and description section.
        // The label is cleared again, and without potential data P3 is hidden even if a
        // description was shown above.
        if (pSheet.m_ItemType == Common.TItemType.Fashion_Arm)
        {
            if (potentialInfo != null && potentialInfo.Count > 0)
            {
                if (m_CompareDesc != null)
                {
                    m_CompareDesc.text = string.Empty;
                }
                
                SetEquipP3Pos(compareOffset, m_CompareP3, true, compareOffset2, 0);

                SetPotential(potentialInfo, m_CompareDesc);  
                SetEquipDesc(pSheet, m_CompareDesc, item.GetSellPrice(), item.GetStrRelation());    
            }
            else
            {
                if (m_CompareDesc != null)
                {
                    m_CompareDesc.text = string.Empty;
                }

                if (m_CompareP3 != null)
                {
                    m_CompareP3.SetActive(false);
                }
            }
        }

        // For Fashion_Wing with training data, the wing rows under m_CompareP4 take P2's place. P4
        // is positioned with compareOffset, and P3 is placed below it using the wing row count
        // num.
        if (pSheet.m_ItemType == Common.TItemType.Fashion_Wing)
        {
            List<ZentaRix.PBProperty> wingCompareList = item.GetWingTrainProList();
            if (wingCompareList != null && wingCompareList.Count > 0)
            {
                int num = 0;
                if (m_CompareDesc != null)
                {
                    m_CompareDesc.text = string.Empty;
                }

                SetWingTrainPro(wingCompareList,m_WingCompareList,pSheet.ItemClass,ref num,m_CompareP4);
                SetEquipP2Pos(compareOffset, m_CompareP4);
                SetEquipP3Pos(compareOffset, m_CompareP3, true, compareOffset2, num);
                SetEquipDesc(pSheet, m_CompareDesc, item.GetSellPrice(), item.GetStrRelation());
            }
            else
            {
                // Without training data, P2 and P4 are both hidden and P3 is positioned with false
                // as its third argument and zero offsets.
                if (m_CompareP2 != null)
                {
                    NGUITools.SetActiveSelf(m_CompareP2.gameObject, false);
                }

                if (m_CompareP4 != null)
                {
                    NGUITools.SetActiveSelf(m_CompareP4.gameObject, false);
                }

                SetEquipP3Pos(compareOffset, m_CompareP3, false, 0, 0);
            }

        }
        else
        {
            // Any other item type gets a hidden wing panel, so wing rows from an earlier
            // comparison do not remain visible.
            if (m_CompareP4 != null)
            {
                NGUITools.SetActiveSelf(m_CompareP4.gameObject, false);
            }
        }

    }

}
