/*
 * Fills one equipment tooltip from three kinds of source: an inventory location resolved through
 * PlayerInvManager, a bare ItemSheet preview, or a PBMsgItem whose slot_info carries the item's
 * data. Each PlushEquip overload writes into the same shared m_Equip* widgets in roughly the same
 * order: header (name, icon, bind, score), fixed attributes, rune slots, base properties,
 * additional properties, description, wing and potential blocks, then the score-compare label.
 * desNum, filled by SetEquipBasePro, and the row counts returned through ref parameters feed
 * SetEquipP2Pos and SetEquipP3Pos, which place the lower blocks. Later blocks may clear
 * m_EquipDesc and place P3 again, so the last branch that runs decides the final layout. The
 * private rune helpers size, lock and fill the rune slot array.
 */
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3Sheets;

public partial class UIToolTipPanel : GameUIPanelBase
{
    /// <summary>
    /// Shows an item the player owns, looked up by invLoc. curEquipLoc is optional: when it is
    /// given, the item's battle score is compared with the equipped item there. A null location, a
    /// missing item or a missing sheet returns before any widget changes, so the panel keeps its
    /// previous contents.
    /// </summary>
    void PlushEquip(INVENTORY.TInvLocation invLoc, INVENTORY.TInvLocation curEquipLoc)
    {

        if (invLoc == null)
            return;

        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);

        if (item == null)
            return;

        ItemSheet itemSheet = item.GetSheet();
        if (itemSheet == null)
            return;

        if (m_EquipList != null)
        {
            // Reset before any content is refilled, so each fill begins from the list's reset
            // position and not from wherever the previous tooltip left it.
            m_EquipList.ResetPosition();
        }

        // The enchant level is appended only when it is positive. For example, name "Blade" with
        // level 3 shows "Blade+3", and level 0 shows "Blade".
        if (item.GetEnchantLv() > 0)
        {
            if (m_EquipName != null)
            {
                m_EquipName.text = itemSheet.m_Name + "+" + item.GetEnchantLv();
            }
        }
        else
        {
            if (m_EquipName != null)
            {
                m_EquipName.text = itemSheet.m_Name;
            }
        }

        // The label colour depends on the sheet's ItemClass alone, not on the enchant level.
        SetLabelColor(m_EquipName, itemSheet.ItemClass);

        if (m_EquipUIItem != null)
        {
            // The icon is set from the inventory location with ERole.NB_ROLES and ESex.NoSex. The
            // PBMsgItem overload passes m_PlayerRole and m_PlayerSex instead.
            m_EquipUIItem.SetInfo(invLoc,ERole.NB_ROLES,ESex.NoSex);
        }

        if (item.IsBind())
        {
            if (m_EquipBind != null)
            {
                // The bind label text comes from one of two static string keys, chosen by IsBind.
                m_EquipBind.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Binded");
            }
        }
        else
        {
            if (m_EquipBind != null)
            {
                m_EquipBind.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipBind");
            }
        }

        if (m_EquipScore != null)
        {
            m_EquipScore.text = item.GetBattleScore().ToString();
        }

        //set equipsite
        SetEquipSite(itemSheet, m_EquipSite);

        //set equipsuit
        SetEquipSuit(itemSheet, m_EquipSuit);

        //set equiplevel
        SetEquiplevel(itemSheet, m_EquipLevel);

        //set star
        SetEquipStar(m_EquipStars, item.GetProStar());

        //set equip nai jiu
        SetNaiJIu(item, m_EquipNaiJiu);

        //set expired time
        SetExpirtedTime(item, m_EquipExpirtedTime);

        //set equip color
        SetEquipColorStyle(itemSheet, item.GetColorStyleId(), m_EquipColor);

        //Set Equip Rune
        int m_RuneOpenCount = item.GetEquipRuneOpenCount();
        // The open count and the rune list go to SetRuneItem. It shows as many slots as the
        // sheet's rune cost table has entries, locks those at or above the open count, and places
        // each rune by its slot_id.
        List<ZentaRix.PBEquipRune> m_RuneEquipList = item.GetEquipRuneList();

        SetRuneItem(m_EquipRuneUIItem, itemSheet, m_RuneOpenCount, m_RuneEquipList);

        // desNum starts at zero and is filled by SetEquipBasePro through ref. Every later
        // SetEquipP2Pos and SetEquipP3Pos call in this method takes it as the offset below the
        // base properties.
        int desNum = 0;
        
        //设置附灵信息
        SetEquipVitalizeInfo(m_EquipVitalizeLabel, item.GetVitaValue());

        //set base property
        SetEquipBasePro(item.GetEquipMainProList(), itemSheet.ItemClass, ref desNum);
        // The additional-property block P2 is placed right after the base property rows that
        // desNum counted.
        SetEquipP2Pos(desNum, m_EquipP2);

        if (m_EquipMainProNum != null)
        {
            // The "EquipAddProNum" format string gets two arguments: how many additional
            // properties the item has, and the maximum for its ItemClass from
            // AdditionalPropertySheetManager. For example, 2 and 4 would fill the placeholders
            // with 2 and 4.
            m_EquipMainProNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"), item.GetEquipAddProList().Count, FenteDex.Singleton<T3Sheets.AdditionalPropertySheetManager>.GetInstance().GetCountMaxByItemClass(itemSheet.ItemClass));
        }
        //设置随机属性为空
        if (null != m_EquipRandProperty)
        {
            // The random-property label is hidden for a real item; only the ItemSheet overload
            // shows it.
            NGUITools.SetActiveSelf(m_EquipRandProperty.gameObject, false);
        }
        //set add property
        bool flag = true;

        // This relies on the order of the TItemType values. Only armor and pendant types
        // (BeginArmor to EndPendant) or weapon types (BeginWeapon to EndWeapon) can have flag set.
        // The Setting thresholds below can then only clear it, never set it.
        if (((itemSheet.m_ItemType <= TItemType.EndPendant && itemSheet.m_ItemType >= TItemType.BeginArmor) ||
            ( itemSheet.m_ItemType <= TItemType.EndWeapon && itemSheet.m_ItemType >= TItemType.BeginWeapon)))
        {
            flag = true;
        }
        else
        {
            flag = false;
        }

        
        // With a Setting present, either threshold can clear flag. For example, userMinLevel 30
        // against fumolevel 40 gives false even for a weapon. A null Setting leaves the item-type
        // range as the only deciding test.
        if (xyjClient.Setting != null)
        {
            if (itemSheet.userMinLevel < xyjClient.Setting.fumolevel)
            {
                flag = false;
            }
            if ((int)itemSheet.ItemClass < xyjClient.Setting.fumoclass)
            {
                flag = false;
            }

        }


        int additionalProNum = 0;
        // additionalProNum receives the number of rows SetEquipAddPro produced. It sizes the P3
        // offset in the description, potential and wing branches below.
        SetEquipAddPro(item.GetEquipAddProList(), itemSheet.ItemClass, item.GetAttachProList(), ref additionalProNum, flag);

        //set desc
        List<ZentaRix.PBEquipRune> RuneList = item.GetEquipRuneList();
        // The description block is built when the item has at least one rune or the sheet has a
        // non-empty description. Otherwise the description is emptied and P3 is hidden.
        if ((RuneList != null && RuneList.Count > 0 )|| 
            !string.IsNullOrEmpty(itemSheet.itemDescription))
        {
            if (m_EquipDesc != null)
            {
                // Emptied first so the rune properties and the summary written next start from a
                // blank label rather than from the previous tooltip's text.
                m_EquipDesc.text = string.Empty;
            }
            // P3 is offset by the additional-property rows plus four, with no wing rows.
            SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum + 4, 0);
            //set Rune pro
            SetEquipRunePro(RuneList, m_EquipDesc, invLoc.InvType);

            //set summary
            SetEquipDesc(itemSheet,m_EquipDesc, item.GetSellPrice(), item.GetStrRelation());
        }
        else
        {
            if (m_EquipDesc != null)
            {
                m_EquipDesc.text = string.Empty;
            }
            if (m_EquipP3 != null)
            {
                m_EquipP3.SetActive(false);
            }
        }


        // 潜能属性
        List<PBProperty> potentialProList = FenteDex.Singleton<FenteDex.FashionAdvanceManager>.GetInstance().GetCurProList();

        // For Fashion_Arm this runs after the description block and overrides it. The label is
        // cleared again and P3 is placed with additionalProNum alone (no plus four). An empty
        // potential list hides P3 even if the rune or description branch had shown it.
        if (itemSheet.m_ItemType == TItemType.Fashion_Arm)
        {
            if (potentialProList != null && potentialProList.Count > 0)
            {
                if (m_EquipDesc != null)
                {
                    m_EquipDesc.text = string.Empty;
                }
                SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, 0);
                //显示潜能属性
                SetPotential(potentialProList, m_EquipDesc);
                //detail
                SetEquipDesc(itemSheet, m_EquipDesc, item.GetSellPrice(), item.GetStrRelation());

            }
            else
            {
                if (m_EquipDesc != null)
                {
                    m_EquipDesc.text = string.Empty;
                }
                if (m_EquipP3 != null)
                {
                    m_EquipP3.SetActive(false);
                }
            }
        }

        // Wing training properties are written into m_WingProList, and count returns how many rows
        // they used. P4 is placed at the same desNum offset as P2, and P3 below both. Without wing
        // properties, P2 and P4 are hidden and P3 is placed with no extra rows. Non-wing items
        // always hide P4.
        if (itemSheet.m_ItemType == TItemType.Fashion_Wing)
        {
            List<PBProperty> proList = item.GetWingTrainProList();
            if (proList != null && proList.Count > 0)
            {
                int count = 0;
                if (m_EquipDesc != null)
                {
                    m_EquipDesc.text = string.Empty;
                }
                SetWingTrainPro(proList, m_WingProList, itemSheet.ItemClass,ref count,m_EquipP4);

                SetEquipP2Pos(desNum, m_EquipP4);
                SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, count);
                //detail
                SetEquipDesc(itemSheet, m_EquipDesc, item.GetSellPrice(), item.GetStrRelation());
            }
            else
            {
                if (m_EquipP2 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP2.gameObject, false);
                }
                if (m_EquipP4 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
                }

                SetEquipP3Pos(desNum, m_EquipP3, false, 0, 0);
            }
        }
        else
        {
            if (m_EquipP4 != null)
            {
                NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
            }
        }
        // Without a location to compare against, the compare label is emptied.
        if (curEquipLoc == null)
        {
            if (m_EquipScoreCompare != null)
            {
                m_EquipScoreCompare.text = string.Empty;
            }
        }
        else
        {
            // These early returns sit in the final section, so only the compare label is left
            // unchanged when its widget or the equipped item is missing.
            if (m_EquipScoreCompare == null)
                return;

            GameItemSlot curEquip = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(curEquipLoc);
            if (curEquip == null)
                return;

            // The sign and colour follow the difference. Scores 1200 against 1000 show "+200" in
            // UpGreen, 900 against 1000 show "-100" in DownRed, and equal scores show nothing.
            if (item.GetBattleScore() > curEquip.GetBattleScore())
            {
                m_EquipScoreCompare.text = "+" + (item.GetBattleScore() - curEquip.GetBattleScore()).ToString();
                m_EquipScoreCompare.color = PkgSetting.UpGreen;
            }
            else if(item.GetBattleScore() == curEquip.GetBattleScore())
            {
                m_EquipScoreCompare.text = string.Empty;
            }
            else
            {
                m_EquipScoreCompare.text = "-" + (curEquip.GetBattleScore() - item.GetBattleScore()).ToString();
                m_EquipScoreCompare.color = PkgSetting.DownRed;
            }
        }

        return;

    }
    /// <summary>
    /// Previews an item from its sheet alone, with no owned instance. Score shows the "weizhi"
    /// static string, stars are fixed at five, every rune slot is hidden, the vitalize value is
    /// zero, and base properties come from the sheet's GetBestPropertys.
    /// </summary>
    void PlushEquip(ItemSheet sheet)
    {
        if(sheet == null)
            return;

        if (m_EquipList != null)
        {
            m_EquipList.ResetPosition();
        }

        if (m_EquipName != null)
        {
            m_EquipName.text = sheet.m_Name;
        }

        SetLabelColor(m_EquipName, sheet.ItemClass);

        if (m_EquipUIItem != null)
        {
            // The icon comes from the sheet rather than from an inventory location or a message.
            m_EquipUIItem.SetSheet(sheet, false);
        }

        if (m_EquipBind != null)
        {
            m_EquipBind.gameObject.SetActive(true);
        }

        if (m_EquipScore != null)
        {
            m_EquipScore.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
        }

        //set equipsite
        SetEquipSite(sheet, m_EquipSite);

        //set equipsuit
        SetEquipSuit(sheet, m_EquipSuit);

        //set equiplevel
        SetEquiplevel(sheet, m_EquipLevel);

        // set star
        SetEquipStar(m_EquipStars, 5);

        //set equip nai jiu
        SetNaiJIu(sheet, m_EquipNaiJiu);

        //set expired time
        SetExpirtedTime(sheet, m_EquipExpirtedTime, 0);

        //set equip color
        SetEquipColorStyle(sheet, FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetStyleIdBySheet(sheet), m_EquipColor);

        //Set Equip Rune
        ShowEquipRuneItem(m_EquipRuneUIItem, 0);

        SetEquipVitalizeInfo(m_EquipVitalizeLabel, 0);


        int desNum = 0;
        //set base property
        SetEquipBasePro(sheet.GetBestPropertys(), sheet.ItemClass, ref desNum);

        //set desc
        if (string.IsNullOrEmpty(sheet.itemDescription))
        {
            if (m_EquipDesc != null)
            {
                m_EquipDesc.text = string.Empty;
            }
            if (m_EquipP3 != null)
            {
                m_EquipP3.SetActive(false);
            }
        }
        else
        {
            if (m_EquipDesc != null)
            {
                m_EquipDesc.text = string.Empty;
            }
            SetEquipP3Pos(desNum, m_EquipP3, false, 0, 0);
            //detail
            SetEquipDesc(sheet, m_EquipDesc);
        }
        // rnum is the row count for P3. The whole P2 section runs only when m_EquipP2 exists;
        // otherwise rnum stays zero for the wing branch.
        int rnum = 0;
        if (m_EquipP2 != null)
        {
            List<PBProperty> mainPro = new List<PBProperty>();
            List<PBProperty> wuxingPro = new List<PBProperty>();
            // Called with empty lists, TItemClass.UnKnown and a false flag, so no real additional
            // properties are involved; rnum only receives whatever row count SetEquipAddPro
            // reports for an empty set.
            SetEquipAddPro(mainPro, TItemClass.UnKnown, wuxingPro, ref rnum,false);
            SetEquipP2Pos(desNum, m_EquipP2);

            if (m_EquipMainProNum != null)
            {
                // The current count is shown as zero against the class maximum, because a bare
                // sheet has no additional properties.
                m_EquipMainProNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"), 0, FenteDex.Singleton<T3Sheets.AdditionalPropertySheetManager>.GetInstance().GetCountMaxByItemClass(sheet.ItemClass));
            }
            //显示随机属性
            if (null != m_EquipRandProperty)
            {
                // Unlike the two instance overloads, which hide this label, the preview shows the
                // "RandProperty" text in its place.
                NGUITools.SetActiveSelf(m_EquipRandProperty.gameObject,true);
                m_EquipRandProperty.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RandProperty");
            }

            if (rnum == 0)
            {
                // Raised to at least one, so P3 always leaves a row below P2 for the preview, e.g.
                // 0 becomes 1 while 3 stays 3.
                rnum+=1;
            }
            SetEquipP3Pos(desNum, m_EquipP3, true, rnum, 0);
        }

        // Wing properties are looked up in CFashionWingManager by the sheet ID's Name. The sheetID
        // null check keeps that lookup from running on a sheet without an ID.
        if (sheet.m_ItemType == TItemType.Fashion_Wing && sheet.sheetID != null)
        {
            List<PBProperty> proList = FenteDex.Singleton<CFashionWingManager>.GetInstance().GetProperties(sheet.sheetID.Name);
            if (proList != null && proList.Count > 0)
            {
                int count = 0;
                if (m_EquipDesc != null)
                {
                    m_EquipDesc.text = string.Empty;
                }
                SetWingTrainPro(proList, m_WingProList, sheet.ItemClass, ref count, m_EquipP4);
                SetEquipP2Pos(desNum, m_EquipP4);

                // rnum here is the value set in the P2 section, at least one when P2 exists and
                // zero otherwise.
                SetEquipP3Pos(desNum, m_EquipP3, true, rnum, count);
                //detail
                SetEquipDesc(sheet, m_EquipDesc);
            }
            else
            {
                if (m_EquipP2 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP2.gameObject, false);
                }
                if (m_EquipP4 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
                }

                SetEquipP3Pos(desNum, m_EquipP3, false, 0, 0);
            }
        }
        else
        {
            if (m_EquipP4 != null)
            {
                NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
            } 
        }

        // A preview has no owned instance to compare with, so the compare label is always emptied.
        if (m_EquipScoreCompare != null)
        {
            m_EquipScoreCompare.text = string.Empty;
        }

        return;
    }

    /// <summary>
    /// Shows an item described by a message, such as one belonging to another character. slot_info
    /// and its add_pro and attach_pro must all be present, or the method returns before touching
    /// any widget. Every displayed value is read from slot_info instead of from an inventory slot.
    /// </summary>
    void PlushEquip(PBMsgItem item)
    {

        if (item == null)
            return;
        if (null == item.slot_info)
            return;
        if (null == item.slot_info.add_pro)
            return;
        if (null == item.slot_info.attach_pro)
            return;

        // The generic sheet lookup is cast to ItemSheet, so an ID that resolves to any other sheet
        // type also ends the method here.
        ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(item.slot_info.sheet_id) as ItemSheet;
        if (sheet == null)
            return;

        if (m_EquipList != null)
        {
            m_EquipList.ResetPosition();
        }
        if (item.slot_info.enchant_lv > 0)
        {
            if (m_EquipName != null)
            {
                m_EquipName.text = sheet.m_Name + "+" + item.slot_info.enchant_lv;
            }
        }
        else
        {
            if (m_EquipName != null)
            {
                m_EquipName.text = sheet.m_Name;
            }
        }

        SetLabelColor(m_EquipName, sheet.ItemClass);

        if (m_EquipUIItem != null)
        {
            // The icon uses the panel's m_PlayerRole and m_PlayerSex fields together with the
            // message.
            m_EquipUIItem.SetMsgItem(item, m_PlayerRole, m_PlayerSex);
        }

        // Here bind is a number: any non-zero value counts as bound.
        if (item.slot_info.bind != 0)
        {
            if (m_EquipBind != null)
            {
                m_EquipBind.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Binded");
            }
        }
        else
        {
            if (m_EquipBind != null)
            {
                m_EquipBind.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipBind");
            }
        }

        if (m_EquipScore != null)
        {
            m_EquipScore.text = item.slot_info.bat_score.ToString();
        }

        //set equipsite
        SetEquipSite(sheet, m_EquipSite);

        //set equipsuit
        SetEquipSuit(sheet, m_EquipSuit);

        //set equiplevel
        SetEquiplevel(sheet, m_EquipLevel);

        // set star
        SetEquipStar(m_EquipStars, item.slot_info.StaticProStar);

        //set equip nai jiu
        SetNaiJIu(item, m_EquipNaiJiu);

        //set expired time
        SetExpirtedTime(item, m_EquipExpirtedTime);

        //set equip color
        SetEquipColorStyle(sheet, item.slot_info.color_style_id, m_EquipColor);

        //设置附灵信息
        SetEquipVitalizeInfo(m_EquipVitalizeLabel, item.slot_info.vitaValue);

        //Set Equip Rune
        int m_RuneOpenCount = 0;
        // Without equip_rune_list, the open count stays zero and the rune list null. SetRuneItem
        // then still shows the sheet's slot count, all locked and empty.
        List<ZentaRix.PBEquipRune> m_RuneEquipList = null;
        if (item.slot_info.equip_rune_list != null)
        {
            m_RuneOpenCount = item.slot_info.equip_rune_list.open_num;
            m_RuneEquipList = item.slot_info.equip_rune_list.rune_list;
        }

        SetRuneItem(m_EquipRuneUIItem, sheet, m_RuneOpenCount, m_RuneEquipList);

        int desNum = 0;
        //set base property
        if (item.slot_info.stat_pro == null)
            return;

        SetEquipBasePro(item.slot_info.stat_pro.properties, sheet.ItemClass, ref desNum);
        SetEquipP2Pos(desNum, m_EquipP2);

        if (m_EquipMainProNum != null)
        {
            // The current count is add_pro's property count, which the entry checks guarantee can
            // be read from a non-null add_pro.
            m_EquipMainProNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"), item.slot_info.add_pro.properties.Count, FenteDex.Singleton<T3Sheets.AdditionalPropertySheetManager>.GetInstance().GetCountMaxByItemClass(sheet.ItemClass));
        }

        //设置随机属性为空
        if (null != m_EquipRandProperty)
        {
            NGUITools.SetActiveSelf(m_EquipRandProperty.gameObject, false);
        }
        //set add property
        bool flag = true;

        if (((sheet.m_ItemType <= TItemType.EndPendant && sheet.m_ItemType >= TItemType.BeginArmor) ||
            (sheet.m_ItemType <= TItemType.EndWeapon && sheet.m_ItemType >= TItemType.BeginWeapon)))
        {
            flag = true;
        }
        else
        {
            flag = false;
        }

        // The same type-range and Setting tests as the inventory overload, applied to the
        // message's sheet.
        if (xyjClient.Setting != null)
        {
            if (sheet.userMinLevel < xyjClient.Setting.fumolevel)
            {
                flag = false;
            }
            if ((int)sheet.ItemClass < xyjClient.Setting.fumoclass)
            {
                flag = false;
            }

        }


        int additionalProNum = 0;
        SetEquipAddPro(item.slot_info.add_pro.properties, sheet.ItemClass, item.slot_info.attach_pro.properties, ref additionalProNum,flag);

        //set desc
        List<ZentaRix.PBEquipRune> RuneList = item.slot_info.equip_rune_list != null ? item.slot_info.equip_rune_list.rune_list : null;
        if ((RuneList != null && RuneList.Count > 0) ||
                !string.IsNullOrEmpty(sheet.itemDescription))
        {
            if (m_EquipDesc != null)
            {
                m_EquipDesc.text = string.Empty;
            }
            SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum + 4, 0);
            //set Rune pro
            SetEquipRunePro(RuneList, m_EquipDesc,INVENTORY.TInventory.enBag);


            //set summary

            string dynamicDesc = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
            SetEquipDesc(sheet, m_EquipDesc, item.slot_info.price, dynamicDesc);
        }
        else
        {
            if (m_EquipDesc != null)
            {
                m_EquipDesc.text = string.Empty;
            }
            if (m_EquipP3 != null)
            {
                m_EquipP3.SetActive(false);
            }
        }

        if (sheet.m_ItemType == TItemType.Fashion_Wing)
        {
            List<PBProperty> proList = null;
            // wing_train_pro may be absent. proList then stays null and the branch falls through
            // to hiding P2 and P4.
            if (item.slot_info.wing_train_pro != null)
            {
                proList = item.slot_info.wing_train_pro.properties;
            }
            if (proList != null && proList.Count > 0)
            {
                int count = 0;
                if (m_EquipDesc != null)
                {
                    m_EquipDesc.text = string.Empty;
                }
                SetWingTrainPro(proList, m_WingProList, sheet.ItemClass, ref count, m_EquipP4);

                SetEquipP2Pos(desNum, m_EquipP4);
                SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, count);

                //detail
                string dynamicDesc = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
                SetEquipDesc(sheet, m_EquipDesc, item.slot_info.price, dynamicDesc);
            }
            else
            {
                if (m_EquipP2 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP2.gameObject, false);
                }
                if (m_EquipP4 != null)
                {
                    NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
                }

                SetEquipP3Pos(desNum, m_EquipP3, false, 0, 0);
            }
        }
        else
        {
            if (m_EquipP4 != null)
            {
                NGUITools.SetActiveSelf(m_EquipP4.gameObject, false);
            }
        }

        // 潜能属性
        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null )
        {
            if (item.slot_info.potential_pro != null)
            {
                List<PBProperty> potentialProList = item.slot_info.potential_pro.properties;

                if (sheet.m_ItemType == TItemType.Fashion_Arm)
                {
                    if (potentialProList != null && potentialProList.Count > 0)
                    {
                        if (m_EquipDesc != null)
                        {
                            m_EquipDesc.text = string.Empty;
                        }
                        SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, 0);
                        //显示潜能属性
                        SetPotential(potentialProList, m_EquipDesc);
                        //detail
                        string dynamicDesc = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
                        SetEquipDesc(sheet, m_EquipDesc, item.slot_info.price, dynamicDesc);
                    }
                    else
                    {
                        if (m_EquipDesc != null)
                        {
                            m_EquipDesc.text = string.Empty;
                        }
                        if (m_EquipP3 != null)
                        {
                            m_EquipP3.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // char_id is cast to long so it can be compared with mEntityID.
            if (userEntity.mEntityID == (long)item.char_id)
            {
                List<PBProperty> potentialProList = FenteDex.Singleton<FenteDex.FashionAdvanceManager>.GetInstance().GetCurProList();

                if (sheet.m_ItemType == TItemType.Fashion_Arm)
                {
                    if (potentialProList != null && potentialProList.Count > 0)
                    {
                        if (m_EquipDesc != null)
                        {
                            m_EquipDesc.text = string.Empty;
                        }
                        SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, 0);
                        //显示潜能属性
                        SetPotential(potentialProList, m_EquipDesc);
                        //detail
                        string dynamicDesc = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
                        SetEquipDesc(sheet, m_EquipDesc, item.slot_info.price, dynamicDesc);
                    }
                    else
                    {
                        if (m_EquipDesc != null)
                        {
                            m_EquipDesc.text = string.Empty;
                        }
                        if (m_EquipP3 != null)
                        {
                            m_EquipP3.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                // For another character's item, a missing potential_pro skips the block entirely,
                // leaving P3 as the description or wing branch set it.
                if (item.slot_info.potential_pro != null)
                {
                    List<PBProperty> potentialProList = item.slot_info.potential_pro.properties;

                    if (sheet.m_ItemType == TItemType.Fashion_Arm)
                    {
                        if (potentialProList != null && potentialProList.Count > 0)
                        {
                            if (m_EquipDesc != null)
                            {
                                m_EquipDesc.text = string.Empty;
                            }
                            SetEquipP3Pos(desNum, m_EquipP3, true, additionalProNum, 0);
                            //显示潜能属性
                            SetPotential(potentialProList, m_EquipDesc);
                            //detail
                            string dynamicDesc = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr2(item.slot_info.dynamic_desc);
                            SetEquipDesc(sheet, m_EquipDesc, item.slot_info.price, dynamicDesc);
                        }
                        else
                        {
                            if (m_EquipDesc != null)
                            {
                                m_EquipDesc.text = string.Empty;
                            }
                            if (m_EquipP3 != null)
                            {
                                m_EquipP3.SetActive(false);
                            }
                        }
                    }
                }
            }
        }

        // Message items are never compared, so the compare label is always emptied.
        if (m_EquipScoreCompare != null)
        {
            m_EquipScoreCompare.text = string.Empty;
        }

        return;
    }


    /// <summary>
    /// Sizes, locks and fills the rune slots of uiItem. The visible count is the length of the
    /// sheet's rune cost table, and a null table hides every slot. For example, with four widgets,
    /// a three-entry table and openCount 2: slots 0 to 2 are shown and slot 3 is hidden, slots 0
    /// and 1 are unlocked and 2 and 3 locked, and a rune with slot_id 1 fills slot 1.
    /// </summary>
    private void SetRuneItem(UIGameItemEx2[] uiItem, ItemSheet sheet, int openCount, List<ZentaRix.PBEquipRune> equipRuneList)
    {
        if (uiItem == null)
            return;

        if (sheet == null)
            return;

        T3Sheets.DfnGemExcavate[] curRuneCosts = sheet.GetOpenRuneSlotCost();
        if (curRuneCosts == null)
        {
            ShowEquipRuneItem(uiItem, 0);
            return;
        }


        ShowEquipRuneItem(uiItem, curRuneCosts.Length);
        // The lock state is applied to every widget, including those hidden just above.
        SetRnueOpenState(uiItem, openCount);

        //nothing to do if equipRuneList is null or no value
        if (equipRuneList == null || equipRuneList.Count < 0)
            return;

        for (int i = 0; i < equipRuneList.Count; i++)
        {

            if (equipRuneList[i] == null)
            {
                continue;
            }
            // A slot_id beyond the widget array is skipped, so the rune list cannot index past it.
            if (equipRuneList[i].slot_id >= uiItem.Length)
            {
                continue;
            }
            // rune_sheet is cast to uint for the item sheet lookup in the single-slot overload.
            SetRuneItem(uiItem[equipRuneList[i].slot_id], (uint)equipRuneList[i].rune_sheet);

        }
    }

    /// <summary>
    /// Clears every non-null slot, then activates only indices below num. For example, num 0 hides
    /// all slots, and a num at or above the array length shows them all.
    /// </summary>
    private void ShowEquipRuneItem(UIGameItemEx2[] m_RuneItem, int num)
    {
        if (m_RuneItem != null)
        {
            for (int i = 0; i < m_RuneItem.Length; i++)
            {
                if (m_RuneItem[i] == null)
                    continue;

                m_RuneItem[i].Clear();
                if (i >= num)
                {
                    m_RuneItem[i].gameObject.SetActive(false);
                }
                else
                {
                    m_RuneItem[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Fills one slot from an item sheet ID. An unknown ID leaves the slot as ShowEquipRuneItem
    /// cleared it.
    /// </summary>
    private void SetRuneItem(UIGameItemEx2 uiItem, uint sheet_id)
    {
        if (uiItem == null)
            return;

        ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheet_id);
        if (sheet == null)
            return;

        uiItem.SetSheet(sheet, false);
    }

    /// <summary>
    /// Unlocks indices below openCount and locks the rest. For example, openCount 0 locks every
    /// slot, and openCount 2 leaves slots 0 and 1 unlocked. Null entries are skipped.
    /// </summary>
    private void SetRnueOpenState(UIGameItemEx2[] uiItem, int openCount)
    {
        if (uiItem == null)
            return;

        for (int i = 0; i < uiItem.Length; i++)
        {
            if (uiItem[i] == null)
                continue;
            if (i >= openCount)
            {
                uiItem[i].SetLock(true);
            }
            else
            {
                uiItem[i].SetLock(false);
            }
        }
    }




}
