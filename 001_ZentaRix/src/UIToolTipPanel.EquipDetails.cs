/*
 * Fills the equipment part of the tooltip panel: the slot name, the required roles and level, the
 * dye swatches, the start-use and expiry time, the endurance, the star sprites and the compare
 * panel's rows of base, added and attached properties. Data comes from three sources: ItemSheet
 * config rows, runtime GameItemSlot objects and PBMsgItem messages. Expiry and endurance each have
 * an overload per source, and the slot and message overloads fall back to the sheet one. The row
 * setters keep pooled PropertyItem lists that are reused, extended by instantiating a template, or
 * hidden when surplus. They report row counts through ref num, which the position helpers use to
 * place the blocks that follow. The current user entity and the time from CountDownManager decide
 * whether a value is drawn in PkgSetting.TipEquipTitle or PkgSetting.LackRed.
 */
#region Using Directives

using ZentaRix;
using T3;
using T3Sheets;
using T3Net;
using T3UI;
using INVENTORY;
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3.Value;
using T3.User;

#endregion


//装备提示面板
public partial class UIToolTipPanel : GameUIPanelBase
{
    #region 属性装备按钮

    #region 比较装备

    /// <summary>
    /// Writes the slot name for the item into site. A non-empty GetItemShowType result always wins.
    /// Otherwise the text is first looked up by the item type's enum name, and the switch then
    /// replaces it with a shared key for the grouped types. Item types that no case matches keep
    /// the enum-name lookup.
    /// </summary>
    private void SetEquipSite(ItemSheet itemSheet, UILabel site)
    {
        if (itemSheet == null || site == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(itemSheet.GetItemShowType()))
        {
            // This is the default for item types without a case below. For grouped types the
            // switch overwrites it, so Bow, Staff and Pestle, for example, all end up showing the
            // "wuqi" string.
            site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(itemSheet.m_ItemType.ToString());
            switch (itemSheet.m_ItemType)
            {
                case Common.TItemType.BeginTotalEquip:
                case Common.TItemType.Bow:
                case Common.TItemType.Staff:
                case Common.TItemType.Pestle:
                case Common.TItemType.Fashion_Arm:
                case Common.TItemType.NewAddBeginTotleEquip:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("wuqi");
                    break;
                case Common.TItemType.BeginArmor:
                case Common.TItemType.MiHel:
                case Common.TItemType.HeHel:
                case Common.TItemType.BeginFashion:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("toushi");
                    break;
                case Common.TItemType.Fashion_Wing:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("chibang");
                    break;
                case Common.TItemType.LtArm:
                case Common.TItemType.MiArm:
                case Common.TItemType.HeArm:
                case Common.TItemType.Fashion_Raiment:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("yifu");
                    break;
                case Common.TItemType.Shield:
                case Common.TItemType.Cuff:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("fushou");
                    break;
                case Common.TItemType.Glove:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("yaopei");
                    break;
                case Common.TItemType.Ring:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("jiezhi");
                    break;
                case Common.TItemType.Bracelet:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("shouzhuo");
                    break;
                case Common.TItemType.Belt:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("yaodai");
                    break;
                case Common.TItemType.Boots:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("xuezi");
                    break;
                case Common.TItemType.BeginPendant:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("xianglian");
                    break;
                case Common.TItemType.Honor:
                    site.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("rongyu");
                    break;
            }
        }
        else
        {                     
            // A configured show type replaces the enum-based name entirely, and no lookup is done.
            site.text = itemSheet.GetItemShowType();
        }
       
    }

    /// <summary>
    /// Shows the required roles and colours them by whether the current player meets them. The text
    /// and the verdict both come from AppendRoleRequireToolTip.
    /// </summary>
    private void SetEquipSuit(ItemSheet itemSheet, UILabel suit)
    {
        if (itemSheet == null || suit == null)
        {
            return;
        }
        // Starts as true because AppendRoleRequireToolTip only writes roleChecked when the sheet
        // has a non-empty role list. A sheet with no role requirement therefore keeps the title
        // colour, and LackRed appears only when a list exists and the player's role is not in it.
        bool roleChecked = true;
        string tooltip = AppendRoleRequireToolTip(itemSheet, ref roleChecked);
        suit.text = tooltip;
        if (roleChecked)
        {
            suit.color = PkgSetting.TipEquipTitle;
        }
        else
        {
            suit.color = PkgSetting.LackRed;
        }
    }

    /// <summary>
    /// Shows userMinLevel and colours it against the current user's level, with an inclusive
    /// comparison. For example, a requirement of 30 with a level-29 user is LackRed, while a
    /// level-30 user gets the title colour.
    /// </summary>
    private void SetEquiplevel(ItemSheet itemSheet, UILabel level)
    {
        if (itemSheet == null || level == null)
        {
            return;
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
		// With no user entity the method returns before writing the text, so the label keeps
		// whatever the previous tooltip left in it.
		if(user == null) return;

        level.text = itemSheet.userMinLevel.ToString();

        int userLevel = user.GetLevelValue();
        if (userLevel >= itemSheet.userMinLevel)
        {
            level.color = PkgSetting.TipEquipTitle;
        }
        else
        {
            level.color = PkgSetting.LackRed;            
        }                              
    }

    //染色提示
    private void SetEquipColorStyle(ItemSheet sheet, uint id, UISprite[] color)
    {
        // Shows up to three dye swatches for a dye id. Every sprite is first hidden and reset to
        // white so the previous item's colours cannot linger. After that, only the listed clothing
        // types with a non-zero id and a known colour entry show swatches.
        if (color == null || sheet == null)
        {
            return;
        }

        // Null sprites are skipped here and in the channel assignments below, so a partly wired
        // array still works.
        for (int i = 0; i < color.Length; i++)
        {
            if (color[i] == null)
            {
                continue;
            }

            color[i].gameObject.SetActive(false);
            color[i].color = Color.white;
        }
        
        // An id of 0 means no dye, and it leaves all swatches hidden from the reset above.
        if(id == 0) { return; }

        // Only these five item types are dyeable here. Any other type returns with every swatch
        // hidden.
        if (sheet.m_ItemType == Common.TItemType.LtArm ||
           sheet.m_ItemType == Common.TItemType.MiArm ||
           sheet.m_ItemType == Common.TItemType.HeArm ||
           sheet.m_ItemType == Common.TItemType.Fashion_Raiment ||
           sheet.m_ItemType == Common.TItemType.BeginFashion)
        {
            // An id with no colour entry also ends with every swatch hidden.
            ColorConfInfo colorInfo = Singleton<CreatePlayerManager>.GetInstance().GetColorInfo(id);
            if (colorInfo == null)
            {
                return;
            }

            // Sprites 0, 1 and 2 take the R, G and B channel colours. Each is guarded by the array
            // length, so a two-sprite array shows only R and G.
            if (color.Length >= 1 && color[0] != null)
            {
                color[0].gameObject.SetActive(true);
                color[0].color = colorInfo.m_RChannelColor;
            }
            if (color.Length >= 2 && color[1] != null)
            {
                color[1].gameObject.SetActive(true);
                color[1].color = colorInfo.m_GChannelColor;
            }
            if (color.Length >= 3 && color[2] != null)
            {
                color[2].gameObject.SetActive(true);
                color[2].color = colorInfo.m_BChannelColor;
            }                 
        }
    }

    /// <summary>
    /// Shows the time state of a runtime slot. The checks run in order. A start-use time later than
    /// now shows that time plus the "StartUsing" text. Otherwise an expiry of 0 defers to the sheet
    /// overload, a past expiry shows the expired text in LackRed, and a future expiry shows its
    /// formatted time.
    /// </summary>
    private void SetExpirtedTime(GameItemSlot itemSlot, ExUIRichLabel label)
    {
        if (itemSlot == null || label == null)
        {
            return;
        }

        // The colour is reset first because only the expired branch sets LackRed. Without the
        // reset, a red colour could carry over from the previous item.
        label.color = PkgSetting.TipEquipTitle;

        // For example, with now = 1000, a canUseTime of 5000 takes the start-use branch. A
        // canUseTime of 0 or 500 falls through to the expiry checks.
        uint now = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        uint canUseTime = itemSlot.GetCanUseTime();
        if (canUseTime > 0 && canUseTime > now)
        {
            label.text = GetExpirtedTimeString(canUseTime) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("StartUsing");
        }
        else
        {
            uint expirtedTime = itemSlot.GetExpirtedTime();
            if (expirtedTime == 0)
            {
                ItemSheet itemSheet = itemSlot.GetSheet();
                if (itemSheet != null)
                {
                    // expirtedTime is 0 on this path, so expiration is passed as 0. A sheet
                    // without a time limit then shows "forever" rather than "weizhi".
                    SetExpirtedTime(itemSheet, label, (int)expirtedTime);
                }
                else
                {
                    // Without a sheet the label shows the "NoLimit" string.
                    label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
                }
            }
            else
            {
                // An expiry equal to now already counts as expired.
                if (now >= expirtedTime)
                {
                    label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Consign_Expired");
                    label.color = PkgSetting.LackRed;
                }
                else
                {
                    label.text = GetExpirtedTimeString(expirtedTime);
                }
            }
        }
    }

    /// <summary>
    /// Does the same as the GameItemSlot overload but reads the message's slot_info fields. Unlike
    /// the other overloads, a missing item or slot_info still writes text (the "weizhi" string)
    /// instead of returning silently.
    /// </summary>
    private void SetExpirtedTime(ZentaRix.PBMsgItem item, ExUIRichLabel label)
    {
        if (label == null)
        {
            return;
        }

        label.color = PkgSetting.TipEquipTitle;

        if (item == null || item.slot_info == null)
        {
            label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            return;
        }

        uint now = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        uint canUseTime = item.slot_info.can_use_time;
        if (canUseTime > 0 && canUseTime > now)
        {
            label.text = GetExpirtedTimeString(canUseTime) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("StartUsing");
        }
        else
        {
            uint expirtedTime = item.slot_info.expired_time;
            // expirtedTime is unsigned, so this test only matches 0.
            if (expirtedTime <= 0)
            {
                // The sheet is looked up by sheet_id. The as-cast yields null for a sheet that is
                // not an ItemSheet, and that case shows the "NoLimit" string.
                ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(item.slot_info.sheet_id) as ItemSheet;
                if (itemSheet != null)
                {
                    SetExpirtedTime(itemSheet, label);
                }
                else
                {
                    label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
                }
            }
            else
            {
                if (now >= expirtedTime)
                {
                    label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Consign_Expired");
                    label.color = PkgSetting.LackRed;
                }
                else
                {
                    label.text = GetExpirtedTimeString(item.slot_info.expired_time);
                }
            }
        }
    }

    /// <summary>
    /// Shows the sheet's own duration. A time-limited sheet shows a countdown text built from
    /// LimitTime. Otherwise expiration selects the text: 0 shows "forever" and any other value
    /// shows "weizhi". Both callers in this file pass 0, so through them a sheet without a time
    /// limit always shows "forever".
    /// </summary>
    private void SetExpirtedTime(ItemSheet itemSheet, ExUIRichLabel label, int expiration = 0)
    {
        if (itemSheet == null || label == null)
        {
            return;
        }

        label.color = PkgSetting.TipEquipTitle;
        if (itemSheet.TimeLimited())
        {
            uint limitTime = itemSheet.LimitTime();
            label.text = ClientRTextSupport.GetCountDownRTextEx((float)limitTime);
        }
        else
        {
            if (expiration == 0)
            {
                label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("forever");
            }
            else
            {
                label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            }
        }
    }

    /// <summary>
    /// Formats an absolute time for the expiry and start-use texts. 0 gives an empty string and
    /// uint.MaxValue gives the "NoLimit" string. Any other value is formatted as a date when it
    /// lies more than 86400 (24*3600) past now, and as hours, minutes and seconds otherwise. A
    /// failed format returns an empty string.
    /// </summary>
    private string GetExpirtedTimeString(uint mExpirtedTime)
    {
        if (mExpirtedTime == 0)
        {
            return string.Empty;
        }

        if (mExpirtedTime == uint.MaxValue)
        {
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
        }

        string expirtedTime = string.Empty;
        uint curTime = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        uint days = 1 * 24 * 3600; //一天
        // The subtraction is unsigned, and the callers in this file only pass times they found
        // later than now. For example, a time 90000 ahead is shown as a date, while one 3600
        // ahead, or exactly 86400 ahead, is shown as a time, because the comparison is strict.
        if (mExpirtedTime - curTime > days)
        {
            if (!ClientRTextSupport.GetLocalTimeRTextEx(mExpirtedTime, ClientRTextSupport.TDateTimeType.enDate, ref expirtedTime))
            {
                return string.Empty;
            }
        }
        else
        {
            if (!ClientRTextSupport.GetLocalTimeRTextEx(mExpirtedTime, ClientRTextSupport.TDateTimeType.enTimeHHmmss, ref expirtedTime))
            {
                return string.Empty;
            }
        }

        return expirtedTime;
    }

    /// <summary>
    /// Shows the slot's endurance as "current/max" from its endurance properties. funcType 95
    /// supplies max and 94 supplies current, and a later duplicate overwrites an earlier one. A
    /// missing entry leaves its side at 0. For example, [94:40, 95:100] gives "40/100" and [95:100]
    /// alone gives "0/100". A null list shows "weizhi".
    /// </summary>
    private void SetNaiJIu(GameItemSlot itemSlot, UILabel label)
    {
        if (itemSlot == null || label == null)
        {
            return;
        }

        List<PBProperty> list = itemSlot.GetEnduranceProList();
        if (list == null)
        {
            label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            return;
        }

        int max = 0;
        int current = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            if (list[i].funcType == 95)
            {
                max = list[i].value;               
            }
            else if (list[i].funcType == 94)
            {
                current = list[i].value;
            }
        }

		label.text = string.Format("{0}/{1}", current, max);
    }

    /// <summary>
    /// A sheet carries no wear, so its Endurance value is shown on both sides. For example, 80
    /// gives "80/80".
    /// </summary>
    private void SetNaiJIu(ItemSheet itemSheet, UILabel label)
    {
        if (label == null)
        {
            return;
        }
        if (itemSheet == null)
        {
            label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            return;
        }

		label.text = string.Format("{0}/{1}", itemSheet.Endurance(), itemSheet.Endurance());
    }

    /// <summary>
    /// Applies the same 95/94 scan to the message's endurance properties. A null at any step of
    /// item, slot_info, endurance_pro or properties shows "weizhi".
    /// </summary>
    private void SetNaiJIu(ZentaRix.PBMsgItem item, UILabel label)
    {
        if (label == null)
        {
            return;
        }
        if (item == null || item.slot_info == null || item.slot_info.endurance_pro == null)
        {
            label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            return;
        }

        List<PBProperty> endurance_pro = item.slot_info.endurance_pro.properties;
        if (endurance_pro == null)
        {
            label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("weizhi");
            return;
        }

        int max = 0;
        int current = 0;
        for (int i = 0; i < endurance_pro.Count; i++)
        {
            if (endurance_pro[i] == null)
            {
                continue;
            }

            if (endurance_pro[i].funcType == 95)
            {
                max = endurance_pro[i].value;
            }
            else if (endurance_pro[i].funcType == 94)
            {
                current = endurance_pro[i].value;
            }
        }

		label.text = string.Format("{0}/{1}", current, max);
    }

    /// <summary>
    /// Builds the role requirement text and reports through roleChecked whether the current
    /// player's role is listed. With a null sheet or an empty role list it returns the "GemNothing"
    /// string and leaves roleChecked as the caller set it.
    /// </summary>
    private string AppendRoleRequireToolTip(ItemSheet sheet, ref bool roleChecked)
    {
        StringBuilder stb = new StringBuilder();
        stb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemNothing"));

        if (sheet == null)
        {
            return stb.ToString();
        }

        List<Common.ERole> roleList = sheet.GetRolReqList();
	   if (null == roleList || 0 == roleList.Count)
        {
            return stb.ToString();
        }

        // From here roleChecked is true only when a user entity exists and its mPlayerRole appears
        // in the list. A missing user counts as not meeting the requirement.
        roleChecked = false;
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user != null && roleList.Contains(user.mPlayerRole))
        {
            roleChecked = true;
        }

        // The "GemNothing" text is cleared so that only role names are returned when a list
        // exists.
        stb = stb.Remove(0, stb.Length);
        // A list of exactly six entries, duplicates included, is shown as the single "quanzhiye"
        // string.
        if (roleList.Count == 6)
        {
            stb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quanzhiye"));
        }
        else
        {
            // Otherwise each role is looked up by its enum name and followed by a space. For
            // example, two roles give "NameA NameB ", with a trailing space.
            for (int i = 0; i < roleList.Count; i++)
            {

                stb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal(roleList[i].ToString()));
                stb.Append(" ");
            }
        }
        return stb.ToString();
    }

    /// <summary>
    /// Draws value filled stars. Every star is first reset to "xing2", then the first value stars
    /// become "xing1". For example, with five sprites and value 3 there are three "xing1" and two
    /// "xing2". A value above the sprite count fills all of them. A negative value returns before
    /// the reset, so the stars keep their previous sprites.
    /// </summary>
    private void SetEquipStar(UISprite[] stars, int value)
    {
        if (stars == null || value < 0)
        {
            return;
        }

        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i] == null)
            {
                continue;
            }

            stars[i].spriteName = "xing2";
        }

        for (int i = 0; i < value; i++)
        {
            if (i >= stars.Length)
            {
                continue;
            }

            if (stars[i] == null)
            {
                continue;
            }

            stars[i].spriteName = "xing1";
        }
    }

    /// <summary>
    /// Shows obj and places it 30 units lower for each row after the first. num 1 sits at
    /// C_ADD_PRO_TITLE_Y and num 3 at C_ADD_PRO_TITLE_Y - 60.
    /// </summary>
    private void SetEquipP2Pos(int num, UnityEngine.GameObject obj)
    {
        if (obj != null)
        {
            obj.SetActive(true);
            obj.transform.localPosition = new Vector3(-18, C_ADD_PRO_TITLE_Y + -30 * (num - 1), 0);
        }
    }

    /// <summary>
    /// Turns base properties into rows under m_CompareP1 and reports the row count through num.
    /// funcType 14/13 and 16/15 are collected as speed/speedPlus and attack/attackPlus. A complete
    /// pair becomes one range row with m_ProFuc 9 (speed) or 10 (attack). Pair rows come first,
    /// speed before attack, followed by every other property in list order.
    /// </summary>
    private void SetCompareBasePro(List<PBProperty> list, Common.TItemClass mClass, ref int num)
    {
        if (m_CompareP1 == null || m_CompareBaseProObj == null)
        {
            return;
        }
        if (list == null)
        {
            return;
        }

        // The non-null entries are copied, so the caller's list is never modified by the removals
        // below.
        List<PBProperty> temp_list = new List<PBProperty>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            temp_list.Add(list[i]);
        }

        PBProperty speed = null;
        PBProperty speedPlus = null;
        PBProperty attack = null;
        PBProperty attackPlus = null;
        // The loop runs backwards so that RemoveAt does not shift entries that have not been
        // visited yet. It also means that when a funcType repeats, the earliest entry in the list
        // is the one kept in the variable. Every 13 to 16 entry is removed from temp_list, so a
        // speed or attack value without its partner produces no row.
        for (int i = temp_list.Count - 1; i >= 0; i--)
        {
            if (temp_list[i] == null)
            {
                continue;
            }

            if (temp_list[i].funcType == 14)
            {
                speed = temp_list[i];
                temp_list.RemoveAt(i);
            }
            else if (temp_list[i].funcType == 13)
            {
                speedPlus = temp_list[i];
                temp_list.RemoveAt(i);
            }
            else if (temp_list[i].funcType == 16)
            {
                attack = temp_list[i];
                temp_list.RemoveAt(i);
            }
            else if (temp_list[i].funcType == 15)
            {
                attackPlus = temp_list[i];
                temp_list.RemoveAt(i);
            }
        }

        // retain counts the complete pairs, 0 to 2. The branches below add one row per complete
        // pair.
        int retain = 0;
        if (speed != null && speedPlus != null)
        {
            retain += 1;
        }

        if (attack != null && attackPlus != null)
        {
            retain += 1;
        }

        List<ProData> proListResult = new List<ProData>();
        ProData proData = null;
        if (retain == 1)
        {
            if (speed != null && speedPlus != null)
            {
                proData = new ProData();
                proData.m_ProFuc = 9;
                proData.m_Quality = speed.quality;
                if (speed.funcMode == 1 || speed.funcMode == 2)
                {
                    // The plus value comes first. For example, speedPlus 10 and speed 20 with
                    // funcMode 1 give "10 - 20". Under funcMode 3, 1500 and 2500 give "15% - 25%".
                    proData.m_Value = string.Format("{0} - {1}", speedPlus.value, speed.value);
                }
                else if (speed.funcMode == 3 || speed.funcMode == 4)
                {
                    proData.m_Value = string.Format("{0}% - {1}%", speedPlus.value / 100f, speed.value / 100f);
                }
            }
            else if (attack != null && attackPlus != null)
            {
                proData = new ProData();
                proData.m_ProFuc = 10;
                proData.m_Quality = attack.quality;
                if (attack.funcMode == 1 || attack.funcMode == 2)
                {
                    proData.m_Value = string.Format("{0} - {1}", attackPlus.value, attack.value);
                }
                else if (attack.funcMode == 3 || attack.funcMode == 4)
                {
                    proData.m_Value = string.Format("{0}% - {1}%", attackPlus.value / 100f, attack.value / 100f);
                }
            }
            proListResult.Add(proData);            
        }
        else if(retain == 2)
        {
            if (speed != null && speedPlus != null)
            {
                proData = new ProData();
                proData.m_ProFuc = 9;
                proData.m_Quality = speed.quality;
                if (speed.funcMode == 1 || speed.funcMode == 2)
                {
                    proData.m_Value = string.Format("{0} - {1}", speedPlus.value, speed.value);
                }
                else if (speed.funcMode == 3 || speed.funcMode == 4)
                {
                    proData.m_Value = string.Format("{0}% - {1}%", speedPlus.value / 100f, speed.value / 100f);
                }
                proListResult.Add(proData);
            }

            if (attack != null && attackPlus != null)
            {
                proData = new ProData();
                proData.m_ProFuc = 10;
                proData.m_Quality = attack.quality;
                if (attack.funcMode == 1 || attack.funcMode == 2)
                {
                    proData.m_Value = string.Format("{0} - {1}", attackPlus.value, attack.value);
                }
                else if (attack.funcMode == 3 || attack.funcMode == 4)
                {
                    proData.m_Value = string.Format("{0}% - {1}%", attackPlus.value / 100f, attack.value / 100f);
                }
                proListResult.Add(proData);
            }
        }
        
        // The remaining properties become one row each, keeping their own funcType as m_ProFuc.
        for (int i = 0; i < temp_list.Count; i++)
        {
            if (temp_list[i] == null)
            {
                continue;
            }

            proData = new ProData();
            proData.m_ProFuc = temp_list[i].funcType;
            proData.m_Quality = temp_list[i].quality;
            if (temp_list[i].funcMode == 1 || temp_list[i].funcMode == 2)
            {
                // funcMode 1 or 2 formats through PropertyManager for the property type. Modes 3
                // and 4 divide by 100 as a percentage, so 1250 gives "12.5%". Any other mode
                // leaves m_Value unassigned.
                proData.m_Value = Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)temp_list[i].funcType, temp_list[i].value);
            }
            else if (temp_list[i].funcMode == 3 || temp_list[i].funcMode == 4)
            {
                proData.m_Value = string.Format("{0}%", temp_list[i].value / 100f);
            }

            proListResult.Add(proData);
        }

        // num counts the pair rows too. For example, a complete speed pair plus two other
        // properties gives 3.
        num = proListResult.Count;
        // When the pool is too small, existing rows are reused and refilled in place, keeping
        // their old positions. The missing rows are cloned from m_CompareBaseProObj under
        // m_CompareP1, named "pro{i}" and placed at x -124 and y C_EQUIP_BASE_PRO_Y - 30*i.
        if (proListResult.Count > m_CompareProList.Count)
        {
            for (int i = 0; i < m_CompareProList.Count; i++)
            {
                if (proListResult[i] != null && m_CompareProList[i] != null)
                {
                    if (m_CompareProList[i].m_Obj != null)
                    {
                        m_CompareProList[i].m_Obj.SetActive(true);
                    }
                    m_CompareProList[i].SetInfo(proListResult[i], i, mClass, false);
                }
            }

            for (int i = m_CompareProList.Count; i < proListResult.Count; i++)
            {
                if (proListResult[i] == null)
                {
                    continue;
                }

                UnityEngine.GameObject obj = GameObject.Instantiate(m_CompareBaseProObj) as UnityEngine.GameObject;
                obj.SetActive(true);
                obj.name = string.Format("pro{0}", i);
                obj.transform.parent = m_CompareP1.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = new Vector3(-124, C_EQUIP_BASE_PRO_Y + i * -30, -1);

                PropertyItem item = new PropertyItem();
                item.Init(obj);
                item.SetInfo(proListResult[i], i, mClass, false);
                m_CompareProList.Add(item);
            }
        }
        else
        {
            // When the pool is large enough, the first rows are refilled and shown, and every
            // pooled row past the result count is hidden rather than destroyed.
            for (int i = 0; i < proListResult.Count; i++)
            {
                if (proListResult[i] != null && m_CompareProList[i] != null)
                {
                    if (m_CompareProList[i].m_Obj != null)
                    {
                        m_CompareProList[i].m_Obj.SetActive(true);
                    }

                    m_CompareProList[i].SetInfo(proListResult[i], i, mClass, false);
                }
            }
            for (int i = proListResult.Count; i < m_CompareProList.Count; i++)
            {
                if (m_CompareProList[i] != null && m_CompareProList[i].m_Obj != null)
                {
                    m_CompareProList[i].m_Obj.SetActive(false);
                }
            }
        }   
    }

    /// <summary>
    /// Turns added properties into rows under m_CompareP2, each formatted the same way as the base
    /// rows, and reports the count through num. When IsOpenFumo is set it then places m_Fumo3 below
    /// the last row and lays out the attach rows from attlist under it.
    /// </summary>
    private void SetCompareAddPro(List<PBProperty> list, Common.TItemClass mClass, List<PBProperty> attlist, ref int num, bool IsOpenFumo = false)
    {
        if (m_CompareP2 == null || m_CompareMainProObj == null)
        {
            return;
        }
        if (list == null)
        {
            return;
        }

        // resultY is the y of the last row. m_Fumo3 is placed 32 units below it. It stays 0 when
        // no path below sets it.
        int resultY = 0;

        List<ProData> proListResult = new List<ProData>();
        ProData proData = null;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }

            proData = new ProData();
            proData.m_ProFuc = list[i].funcType;
            proData.m_Quality = list[i].quality;
            if (list[i].funcMode == 1 || list[i].funcMode == 2)
            {
                proData.m_Value = Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)(list[i].funcType), list[i].value);
            }
            else if (list[i].funcMode == 3 || list[i].funcMode == 4)
            {
                proData.m_Value = string.Format("{0}%", list[i].value / 100f);
            }

            proListResult.Add(proData);
        }

        num = proListResult.Count;

        // Growing works as it does for the base rows, but from m_CompareMainProObj at y
        // C_ADD_PRO_START_Y - 30*i.
        if (proListResult.Count > m_CompareAddList.Count)
        {
            for (int i = 0; i < m_CompareAddList.Count; i++)
            {
                if (proListResult[i] != null && m_CompareAddList[i] != null)
                {
                    if (m_CompareAddList[i].m_Obj != null)
                    {
                        m_CompareAddList[i].m_Obj.SetActive(true);
                    }

                    m_CompareAddList[i].SetInfo(proListResult[i], i, mClass, true);
                }
            }
            
            for (int i = m_CompareAddList.Count; i < proListResult.Count; i++)
            {
                if (proListResult[i] == null)
                {
                    continue;
                }

                UnityEngine.GameObject obj = GameObject.Instantiate(m_CompareMainProObj) as UnityEngine.GameObject;
                obj.SetActive(true);
                obj.name = string.Format("pro{0}", i);
                obj.transform.parent = m_CompareP2.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = new Vector3(-124, C_ADD_PRO_START_Y + i * -30, -1);
                PropertyItem item = new PropertyItem();
                item.Init(obj);
                item.SetInfo(proListResult[i], i, mClass, true);
                m_CompareAddList.Add(item);

                // For the last new row, resultY is computed with a 29 step. For i = 2 that gives
                // C_ADD_PRO_START_Y - 58, while the row itself sits at C_ADD_PRO_START_Y - 60.
                if (i == proListResult.Count - 1)
                {
                    resultY = C_ADD_PRO_START_Y + i * -29;
                }
            }
        }
        else
        {
            // When rows are reused, resultY is read from the last row's actual local y, truncated
            // to an int.
            for (int i = 0; i < proListResult.Count; i++)
            {
                if (proListResult[i] != null && m_CompareAddList[i] != null)
                {
                    if (m_CompareAddList[i].m_Obj != null)
                    {
                        m_CompareAddList[i].m_Obj.SetActive(true);
                    }
                    m_CompareAddList[i].SetInfo(proListResult[i], i, mClass, true);

                    if (i == proListResult.Count - 1 && null != m_CompareAddList[i].m_Obj)
                    {
                        resultY = (int)(m_CompareAddList[i].m_Obj.transform.localPosition.y);
                    }
                }
            }
            // Pooled rows past the result count are hidden so that a shorter list does not show
            // stale rows.
            for (int i = proListResult.Count; i < m_CompareAddList.Count; i++)
            {
                if (m_CompareAddList[i] != null && m_CompareAddList[i].m_Obj != null)
                {
                    m_CompareAddList[i].m_Obj.SetActive(false);
                }
            }
        }

        //设置附灵
        if (!IsOpenFumo)
        {
            // With IsOpenFumo false, m_Fumo3 and every attach row are hidden and the method ends.
            // num has already been set above.
            if (null != m_Fumo3)
            {
                m_Fumo3.gameObject.SetActive(false);
            }
            if (m_CompareAttachList != null)
            {
                for (int i = 0; i < m_CompareAttachList.Count; i++)
                {
                    if (m_CompareAttachList[i] != null && m_CompareAttachList[i].m_Obj != null)
                    {
                        m_CompareAttachList[i].m_Obj.SetActive(false);
                    }
                }
            } 
            return;
        }

        if (null != m_Fumo3) { m_Fumo3.gameObject.SetActive(true); }

        int FumoY = 0;
        // The test uses the raw list count, null entries included. An empty list puts m_Fumo3 at
        // the fixed y 150.
        if (list.Count == 0)
        {
            if (null != m_Fumo3) { m_Fumo3.gameObject.transform.localPosition = new Vector3(m_Fumo3.transform.localPosition.x, 150, m_Fumo3.transform.localPosition.z); }
            FumoY = 150;
        }
        else
        {
            // For example, a last row at y 60 puts m_Fumo3 at 28. FumoY keeps the same value so
            // the attach rows below can be positioned without m_Fumo3.
            if (null != m_Fumo3) { m_Fumo3.gameObject.transform.localPosition = new Vector3(m_Fumo3.transform.localPosition.x, resultY - 32, m_Fumo3.transform.localPosition.z); }
            FumoY = resultY - 32;
        }
        // A null attlist instantiates three empty slots when the pool is empty. Otherwise it is
        // handled like an empty list and the existing rows are reused.
        if (attlist == null && m_CompareAttachList.Count == 0)
        {
            for (int i = 0; i < 3; i++)
            {
                UnityEngine.GameObject obj = GameObject.Instantiate(m_CompareMainProObj) as UnityEngine.GameObject;
                obj.SetActive(true);
                obj.name = string.Format("att{0}", i);
                obj.transform.parent = m_CompareP2.transform;
                obj.transform.localScale = Vector3.one;
                // Attach rows sit at x -127 and start one 29-unit step below FumoY. With FumoY 150
                // they land at 121, 92 and 63.
                obj.transform.localPosition = new Vector3(-127, FumoY + (i + 1) * -29, -1);
                PropertyItem item = new PropertyItem();
                item.Init(obj);
                item.SetAttach(null);
                m_CompareAttachList.Add(item);
            }
        }
        else
        {
            // An empty or null list resets existing rows to empty and tops the pool up to three rows.
            if (attlist == null || attlist.Count == 0)
            {
                for (int i = 0; i < m_CompareAttachList.Count; i++)
                {
                    if (m_CompareAttachList[i] != null)
                    {
                        if (m_CompareAttachList[i].m_Obj != null)
                        {
                            m_CompareAttachList[i].m_Obj.SetActive(true);
                            m_CompareAttachList[i].m_Obj.transform.localPosition = new Vector3(-127, FumoY + (i + 1) * -29, -1);
                        }
                        m_CompareAttachList[i].SetAttach(null);
                    }
                }

                for (int i = m_CompareAttachList.Count; i < 3; i++)
                {
                    UnityEngine.GameObject obj = GameObject.Instantiate(m_CompareMainProObj) as UnityEngine.GameObject;
                    obj.SetActive(true);
                    obj.name = string.Format("att{0}", i);
                    obj.transform.parent = m_CompareP2.transform;
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localPosition = new Vector3(-127, FumoY + (i + 1) * -29, -1);
                    PropertyItem item = new PropertyItem();
                    item.Init(obj);
                    item.SetAttach(null);
                    m_CompareAttachList.Add(item);
                }
            }
            else
            {
                // Existing rows are reused first. Rows beyond attlist.Count are hidden, and rows
                // missing from the pool are instantiated.
                if (m_CompareAttachList.Count > 0)
                {
                    // Reused attach rows are moved relative to the current FumoY on every call,
                    // unlike the property rows above. A null attlist entry leaves the matching row
                    // as it was.
                    for (int i = 0; i < attlist.Count && i < m_CompareAttachList.Count; i++)
                    {
                        if (attlist[i] != null && m_CompareAttachList[i] != null)
                        {
                            if (m_CompareAttachList[i].m_Obj != null)
                            {
                                m_CompareAttachList[i].m_Obj.SetActive(true);
                                m_CompareAttachList[i].m_Obj.transform.localPosition = new Vector3(-127, FumoY + (i + 1) * -29, -1);
                            }
                            m_CompareAttachList[i].SetAttach(attlist[i]);
                        }
                    }
                    for (int i = attlist.Count; i < m_CompareAttachList.Count; i++)
                    {
                        if (m_CompareAttachList[i] != null && m_CompareAttachList[i].m_Obj != null)
                        {
                            m_CompareAttachList[i].m_Obj.SetActive(false);
                        }
                    }
                }
                // New rows are named and placed by their attlist index, so they follow the reused
                // rows in the same 29-unit steps. Null entries are skipped rather than creating a
                // row.
                if (attlist.Count > m_CompareAttachList.Count)
                {
                    for (int i = m_CompareAttachList.Count; i < attlist.Count; i++)
                    {
                        if (attlist[i] == null)
                        {
                            continue;
                        }

                        UnityEngine.GameObject obj = GameObject.Instantiate(m_CompareMainProObj) as UnityEngine.GameObject;
                        obj.SetActive(true);
                        obj.name = string.Format("att{0}", i);
                        obj.transform.parent = m_CompareP2.transform;
                        obj.transform.localScale = Vector3.one;
                        obj.transform.localPosition = new Vector3(-127, FumoY + (i + 1) * -29, -1);
                        PropertyItem item = new PropertyItem();
                        item.Init(obj);
                        item.SetAttach(attlist[i]);
                        m_CompareAttachList.Add(item);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places obj below the property block; num is the base row count. Without isAdd, y = 120 -
    /// 30*num - 20, so num 4 gives -20. With isAdd, a further 50, 30 per added row and 20 are
    /// subtracted, and a positive wingtrain_proNum replaces addNum as the added row count. For
    /// example, num 4 and addNum 2 give -150, and with wingtrain_proNum 3 they give -180.
    /// </summary>
    private void SetEquipP3Pos(int num, UnityEngine.GameObject obj, bool isAdd, int addNum, int wingtrain_proNum = 0)
    {
        if (isAdd)
        {
            if (obj != null)
            {
                obj.SetActive(true);
                if (wingtrain_proNum > 0)
                {
                    obj.transform.localPosition = new Vector3(-150, 120 + -30 * num - 20 - 50 + (-30) * wingtrain_proNum - 20, 0);
                }
                else
                {
                    obj.transform.localPosition = new Vector3(-150, 120 + -30 * num - 20 - 50 + (-30) * addNum - 20, 0);
                }
            }
        }
        else
        {
            if (obj != null)
            {
                obj.SetActive(true);
                obj.transform.localPosition = new Vector3(-150, 120 + -30 * num - 20, 0);
            }
        }
    }

    //镇妖
    private void SetEquipRunePro(List<PBEquipRune> equipRuneList, ExUIRichLabel desc, INVENTORY.TInventory invType = INVENTORY.TInventory.enEquipment)
    {
        // Fills desc with the rune text and the group text. A null desc, a null or empty rune
        // list, or a null group list returns before desc is written, leaving its previous text.
        if (desc == null || equipRuneList == null || equipRuneList.Count <= 0)
        {
            return;
        }

        String text = String.Empty;
        text = GetRuneProperty(equipRuneList);

        // Groups are collected for invType, which defaults to the equipment inventory.
        List<EquipRuneGroupData> groupDataList = GetGroupDataList(equipRuneList, invType);
        if (groupDataList == null)
        {
            return;
        }

        String groupText = GetGroupProperty(groupDataList);

        // The rune text fills {0} and the group text fills {1} of the format string looked up
        // under "ZhenYanAttr".
        string str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ZhenYanAttr");
        desc.text = string.Format(str, text, groupText);
    }

	
	#endregion
   #endregion
}
