using System;
using System.Collections.Generic;
using System.Text;
using Common;
using T3StringManager;
using UnityEngine;

/// <summary>
/// Client helpers shared by the panels and managers: the log, the server clock, the colours,
/// sprites and texts of item classes, camps and roles, number and size texts, and the [E=..]
/// event tags of the rich texts. The sheet helpers are in ClientCommon.Sheets.cs.
/// </summary>
public partial class ClientCommon
{
    #region 日志
    public static void Log(string message)
    {
        Debug.Log(message);
    }

    /// <summary>
    /// A message for the developer about broken game data; the player sees nothing.
    /// </summary>
    public static void ClientMessageBox(string message)
    {
        Debug.LogError(message);
    }
    #endregion

    #region 服务器时间
    private static uint sServerTime = 0;
    private static float sServerTimeSetAt = 0f;
    private static bool sServerTimeSet = false;

    /// <summary>
    /// Takes the server's time now (seconds since 1970, UTC); GetServerCurTime counts on from it.
    /// </summary>
    public static void SetServerCurTime(uint serverTime)
    {
        sServerTime = serverTime;
        sServerTimeSetAt = Time.realtimeSinceStartup;
        sServerTimeSet = true;
    }

    /// <summary>
    /// Server time now in seconds since 1970 (UTC): the last time the server sent plus the whole
    /// seconds passed since. Before the server has sent its time, this machine's clock.
    /// </summary>
    public static uint GetServerCurTime()
    {
        if (!sServerTimeSet)
        {
            return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
        float passed = Time.realtimeSinceStartup - sServerTimeSetAt;
        if (passed < 0f)
        {
            passed = 0f;
        }
        return sServerTime + (uint)passed;
    }
    #endregion

    #region 品质颜色
    /// <summary>
    /// Text colour of an item class (the colours of DrawStrWithColor); white for an unknown class.
    /// </summary>
    public static Color GetFontColor(TItemClass itemClass)
    {
        int index = (int)itemClass;
        if (index < 0 || index >= sItemClassColors.Length)
        {
            index = (int)TItemClass.White;
        }
        return HexToColor(sItemClassColors[index]);
    }

    /// <summary>
    /// Name colour of a pet of this class: pets take the item class colours.
    /// </summary>
    public static Color GetPetFontColor(TItemClass petClass)
    {
        return GetFontColor(petClass);
    }

    private static Color HexToColor(string hex)
    {
        int rgb = Convert.ToInt32(hex, 16);
        return new Color(((rgb >> 16) & 0xff) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f, 1f);
    }

    /// <summary>
    /// Sprite of the class mark, e.g. "itemclass_blue", or "itemclass_blue_lock" while locked.
    /// </summary>
    public static string GetItemClassSpriteName(TItemClass itemClass, bool locked = false)
    {
        if (itemClass < TItemClass.White || itemClass >= TItemClass.UnKnown)
        {
            return string.Empty;
        }
        string name = "itemclass_" + itemClass.ToString().ToLower();
        return locked ? name + "_lock" : name;
    }

    /// <summary>
    /// The entry of the equipment quality filter that shows this class: "GreenEquip" to
    /// "RedEquip"; white and unknown items are shown under "AllEquip".
    /// </summary>
    public static string GetPopupListValue(TItemClass itemClass)
    {
        string key = "AllEquip";
        if (itemClass >= TItemClass.Green && itemClass <= TItemClass.Red)
        {
            key = itemClass.ToString() + "Equip";
        }
        return StringManagerParser.instance().GetStaticStringVal(key);
    }

    /// <summary>
    /// Background tint of a list row or slot of the given kind.
    /// </summary>
    public static void SetBgColorByType(UIWidget bg, ItemBgColorType type)
    {
        if (bg == null)
        {
            return;
        }
        string hex;
        switch (type)
        {
            case ItemBgColorType.IBCT_Orange: hex = "ff8a00"; break;
            case ItemBgColorType.IBCT_Purple: hex = "d200ff"; break;
            case ItemBgColorType.IBCT_Blue: hex = "00a8ff"; break;
            case ItemBgColorType.IBCT_Green: hex = "3cff00"; break;
            case ItemBgColorType.IBCT_Red: hex = "ff0000"; break;
            case ItemBgColorType.IBCT_Normal_1: hex = "e6e6e6"; break;
            case ItemBgColorType.IBCT_Disabled: hex = "808080"; break;
            case ItemBgColorType.IBCT_Selected: hex = "ffe08a"; break;
            case ItemBgColorType.IBCT_Grey: hex = "9a9a9a"; break;
            case ItemBgColorType.IBCT_Weapon: hex = "ffc65a"; break;
            case ItemBgColorType.DarkColor: hex = "5a5a5a"; break;
            case ItemBgColorType.VeryLightColor2: hex = "f5f0e6"; break;
            default: hex = "ffffff"; break;
        }
        bg.color = HexToColor(hex);
    }
    #endregion

    #region 阵营与职业
    /// <summary>
    /// Icon markup of a camp (the static text "SSCampIcon" with the camp number); empty for no camp.
    /// </summary>
    public static string GetCampIcon(long camp)
    {
        if (camp <= (int)ESSCampType.unknown || camp >= (int)ESSCampType.NB_CAMP_TYPE)
        {
            return string.Empty;
        }
        return string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampIcon"), camp.ToString());
    }

    /// <summary>
    /// The camp of a chat line: the camp's name in the camp's style, e.g. "[S=Camp1]纵横派[/S]";
    /// empty for no camp.
    /// </summary>
    public static string GetCurCammpStr(int camp)
    {
        if (camp <= (int)ESSCampType.unknown || camp >= (int)ESSCampType.NB_CAMP_TYPE)
        {
            return string.Empty;
        }
        string name = StringManagerParser.instance().GetStaticStringVal(((ESSCampType)camp).ToString());
        return string.Format("[S=Camp{0}]{1}[/S]", camp, name);
    }

    /// <summary>
    /// The player's word for a role (the static text keyed by the role, e.g. "TianMen").
    /// </summary>
    public static string GetRoleName(ERole role)
    {
        if (role <= ERole.unknown || role >= ERole.NB_ROLES)
        {
            return string.Empty;
        }
        return StringManagerParser.instance().GetStaticStringVal(role.ToString());
    }

    /// <summary>
    /// Resolves the wildcards of an asset or sprite name that differs per role and sex:
    /// "{role}" becomes the role's file name (e.g. "tianmen") and "{sex}" "boy" or "girl", e.g.
    /// "weapon_{role}_{sex}" -> "weapon_qixia_girl". Other names come back as they are.
    /// </summary>
    public static string GetAssetFileNameForWildcard(string name, ERole role, ESex sex)
    {
        if (string.IsNullOrEmpty(name) || name.IndexOf('{') < 0)
        {
            return name;
        }
        string roleName = role > ERole.unknown && role < ERole.NB_ROLES ? role.ToString().ToLower() : "tianmen";
        string sexName = sex == ESex.Female ? "girl" : "boy";
        return name.Replace("{role}", roleName).Replace("{sex}", sexName);
    }
    #endregion

    #region 数字文本
    /// <summary>
    /// A money amount: below ten thousand as it is, from there in ten thousands (万) with one
    /// decimal cut off, e.g. 9999 -> "9999", 123456 -> "12.3万", 50000 -> "5万".
    /// </summary>
    public static string GetMoneyValueToMyriad(long value)
    {
        if (value < 10000 && value > -10000)
        {
            return value.ToString();
        }
        long tenths = value / 1000;
        string number = tenths % 10 == 0 ? (tenths / 10).ToString() : (tenths / 10).ToString() + "." + Math.Abs(tenths % 10).ToString();
        return string.Format(StringManagerParser.instance().GetStaticStringVal("MoneyMyriad"), number);
    }

    private static readonly string[] sChineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

    /// <summary>
    /// A number in Chinese numerals as levels and stars are written: 3 -> "三", 10 -> "十",
    /// 15 -> "十五", 20 -> "二十", 99 -> "九十九". From 100 up, and below 0, in digits.
    /// </summary>
    public static string GetNumberString(int number)
    {
        if (number < 0 || number >= 100)
        {
            return number.ToString();
        }
        if (number < 10)
        {
            return sChineseDigits[number];
        }
        int tens = number / 10;
        int ones = number % 10;
        string text = (tens == 1 ? string.Empty : sChineseDigits[tens]) + "十";
        return ones == 0 ? text : text + sChineseDigits[ones];
    }

    /// <summary>
    /// A byte count for a download, in B, KB, MB or GB with two decimals from KB up,
    /// e.g. 512 -> "512B", 1536 -> "1.50KB", 5242880 -> "5.00MB".
    /// </summary>
    public static string ConvertByteSize2String(ulong size)
    {
        if (size < 1024UL)
        {
            return size.ToString() + "B";
        }
        if (size < 1024UL * 1024UL)
        {
            return (size / 1024.0).ToString("F2") + "KB";
        }
        if (size < 1024UL * 1024UL * 1024UL)
        {
            return (size / (1024.0 * 1024.0)).ToString("F2") + "MB";
        }
        return (size / (1024.0 * 1024.0 * 1024.0)).ToString("F2") + "GB";
    }

    /// <summary>
    /// MD5 of the text's UTF-8 bytes as 32 lower-case hex digits.
    /// </summary>
    public static string MakeMD5(string text)
    {
        byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text ?? string.Empty));
        StringBuilder sb = new StringBuilder(32);
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }
    #endregion

    #region 事件标签
    /// <summary>
    /// Runs the first event tag "[E=id,p1,p2,..]text[/E]" of a text as if the player had
    /// clicked it: the id and the parameters go to ExUIRichCommon.RichEventClickHandler.
    /// True when a tag was found and handed on; false for a text without a well-formed tag,
    /// or when no handler is set.
    /// </summary>
    public static bool parseETag(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        int start = text.IndexOf("[E=", StringComparison.Ordinal);
        if (start < 0)
        {
            return false;
        }
        int close = text.IndexOf(']', start);
        if (close < 0)
        {
            return false;
        }
        string[] parts = text.Substring(start + 3, close - start - 3).Split(',');
        int eventId;
        if (!int.TryParse(parts[0].Trim(), out eventId))
        {
            return false;
        }
        List<string> pars = new List<string>();
        for (int i = 1; i < parts.Length; i++)
        {
            pars.Add(parts[i]);
        }
        ExUIRichCommon.RichEventClick handler = ExUIRichCommon.RichEventClickHandler;
        if (handler == null)
        {
            return false;
        }
        handler(eventId, pars);
        return true;
    }
    #endregion
}
