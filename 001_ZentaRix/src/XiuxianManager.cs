using System;
using System.Collections.Generic;
using System.Text;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using ZentaRix;

/// <summary>
/// Cultivation ("修仙"): the breakthrough (du jie) index, the raised acupoints of each meridian
/// channel, the cooldown of raising acupoints and the breakthrough properties, as the server
/// reports them (MsgXiuxian). The realms come from the player's role table (XiuxianRoleSheet,
/// DfnXiuxianRole): DujieList[0] is the breakthrough potential, DujieList[1 + n] is realm n with
/// its breakthrough cost and the names of the channels (XiuxianChannelSheet) open in it. A
/// channel opened in realm i gains one layer of acupoints per realm, so its acupoint array holds
/// all its layers; the server's xue_wei_index counts the acupoints raised in it.
/// </summary>
public class XiuxianManager : Singleton<XiuxianManager>
{
    public int m_DujieIndex = 0;

    private PBXiuXianInfo mInfo = null;
    private uint mCDEndTime = 0;
    private XiuxianRoleSheet mRoleSheet = null;
    private readonly List<XiuxianChannelSheet> mChannels = new List<XiuxianChannelSheet>();

    public void Init()
    {
        m_DujieIndex = 0;
        mInfo = null;
        mCDEndTime = 0;
        mRoleSheet = null;
        mChannels.Clear();
    }

    #region server replies
    public void XiuxianInfoRes(PBXiuXianInfo info)
    {
        if (info == null)
        {
            return;
        }
        SetInfo(info);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEXIUXIANINFOREADY);
    }

    /// <summary>A breakthrough moved the realm on: the new state is applied as a full info.</summary>
    public void XiuxianDujieResponse(PBXiuXianInfo info)
    {
        XiuxianInfoRes(info);
    }

    public void XiuxianResetCDResponse()
    {
        mCDEndTime = 0;
        if (mInfo != null)
        {
            mInfo.cd_time = 0;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEXiuxianResetCDTime);
    }

    /// <summary>One acupoint was raised: the channel's new state and the new cooldown.</summary>
    public void XiuxianPointLevelUpResponse(uint cdTime, PBJingMaiInfo jingMai)
    {
        SetCDTime(cdTime);
        if (jingMai != null && mInfo != null)
        {
            bool replaced = false;
            for (int i = 0; i < mInfo.jing_mai.Count; i++)
            {
                if (mInfo.jing_mai[i] != null && mInfo.jing_mai[i].sheet_id == jingMai.sheet_id)
                {
                    mInfo.jing_mai[i] = jingMai;
                    replaced = true;
                    break;
                }
            }
            if (!replaced)
            {
                mInfo.jing_mai.Add(jingMai);
            }
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEXIUXIANPOINTUPOK);
    }

    private void SetInfo(PBXiuXianInfo info)
    {
        mInfo = info;
        m_DujieIndex = info.du_jie_index;
        SetCDTime(info.cd_time);
        InitXiuxianChannel(m_DujieIndex);
    }

    // cd_time is the seconds left when the reply was sent
    private void SetCDTime(uint cdTime)
    {
        mCDEndTime = cdTime == 0 ? 0 : Singleton<CountDownManager>.GetInstance().GetTimeNow() + cdTime;
    }
    #endregion

    #region cooldown / VIP
    public int GetLeftCDTime()
    {
        if (mCDEndTime == 0)
        {
            return 0;
        }
        uint now = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        return mCDEndTime > now ? (int)(mCDEndTime - now) : 0;
    }

    public bool IsVipCardUser()
    {
        return Singleton<VipManager>.GetInstance().IsVipCardUser();
    }

    /// <summary>
    /// A VIP card user whose raise was refused (cooldown too long) is offered the cooldown reset;
    /// the reset request goes out when confirmed.
    /// </summary>
    public void ShowVipResetCDAffirm()
    {
        int minutes = GetLeftCDTime() / 60 + 1;
        Singleton<AffrimManager>.GetInstance().OnAffirmed = MsgXiuxian.SendXiuxianResetCDRequest;
        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(StringManagerParser.instance().GetStaticStringVal("SpendResetCD"), minutes);
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    /// <summary>
    /// The soul tab's red dot: the info is known, the cooldown is below the role's cap, and some
    /// open channel can still raise an acupoint in its current layer.
    /// </summary>
    public bool SoulTabRedDotFlag
    {
        get
        {
            if (mInfo == null)
            {
                return false;
            }
            XiuxianRoleSheet roleSheet = GetRoleSheet();
            int maxCD = roleSheet != null ? roleSheet.Record.MaxCDTime : 0;
            if (maxCD > 0 ? GetLeftCDTime() >= maxCD : GetLeftCDTime() > 0)
            {
                return false;
            }
            for (int i = 0; i < mChannels.Count; i++)
            {
                int pointCount = GetPointsCount(i);
                if (pointCount > 0 && GetChannelOpenPointIndex(i) < (m_DujieIndex - i + 1) * pointCount)
                {
                    return true;
                }
            }
            return false;
        }
    }
    #endregion

    #region realms and channels
    /// <summary>The role table whose RoleType names the player's role (ERole name).</summary>
    private XiuxianRoleSheet GetRoleSheet()
    {
        if (mRoleSheet != null)
        {
            return mRoleSheet;
        }
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return null;
        }
        string role = user.mPlayerRole.ToString();
        List<EntitySheet> sheets = Singleton<SheetManager>.GetInstance().GetAllSheets((SheetType)(int)EntitySheet.ESheetType.eST_XiuxianRole);
        for (int i = 0; i < sheets.Count; i++)
        {
            XiuxianRoleSheet sheet = sheets[i] as XiuxianRoleSheet;
            if (sheet != null && string.Equals(sheet.Record.RoleType, role, StringComparison.OrdinalIgnoreCase))
            {
                mRoleSheet = sheet;
                break;
            }
        }
        return mRoleSheet;
    }

    /// <summary>Realm n of the role table (DujieList[1 + n]), or null.</summary>
    private DfnDujie GetRealm(int dujieIndex)
    {
        XiuxianRoleSheet sheet = GetRoleSheet();
        if (sheet == null || sheet.Record.DujieList == null)
        {
            return null;
        }
        int index = dujieIndex + 1;
        if (dujieIndex < 0 || index >= sheet.Record.DujieList.Length)
        {
            return null;
        }
        return sheet.Record.DujieList[index];
    }

    private int GetRealmCount()
    {
        XiuxianRoleSheet sheet = GetRoleSheet();
        if (sheet == null || sheet.Record.DujieList == null || sheet.Record.DujieList.Length <= 1)
        {
            return 0;
        }
        return sheet.Record.DujieList.Length - 1;
    }

    private static XiuxianChannelSheet GetChannelSheet(DfnDujie realm, int channel)
    {
        if (realm == null || realm.JingMaiList == null || channel < 0 || channel >= realm.JingMaiList.Length)
        {
            return null;
        }
        return Singleton<SheetManager>.GetInstance().GetSheetByName(realm.JingMaiList[channel]) as XiuxianChannelSheet;
    }

    /// <summary>Rebuilds the open channels from the channel names of realm dujieIndex.</summary>
    public void InitXiuxianChannel(int dujieIndex)
    {
        mChannels.Clear();
        DfnDujie realm = GetRealm(dujieIndex);
        if (realm == null || realm.JingMaiList == null)
        {
            return;
        }
        for (int i = 0; i < realm.JingMaiList.Length; i++)
        {
            XiuxianChannelSheet sheet = GetChannelSheet(realm, i);
            if (sheet != null)
            {
                mChannels.Add(sheet);
            }
        }
    }

    public int GetOpenChanneListCount()
    {
        return mChannels.Count;
    }

    public XiuxianChannelSheet GetCurChannel(int index)
    {
        if (index < 0 || index >= mChannels.Count)
        {
            return null;
        }
        return mChannels[index];
    }

    private PBJingMaiInfo GetChannelInfo(int channel)
    {
        XiuxianChannelSheet sheet = GetCurChannel(channel);
        if (sheet == null || sheet.sheetID == null || mInfo == null)
        {
            return null;
        }
        for (int i = 0; i < mInfo.jing_mai.Count; i++)
        {
            if (mInfo.jing_mai[i] != null && mInfo.jing_mai[i].sheet_id == sheet.sheetID.ID)
            {
                return mInfo.jing_mai[i];
            }
        }
        return null;
    }

    /// <summary>The acupoints raised so far in the channel (all layers); 0 when none.</summary>
    public int GetChannelOpenPointIndex(int channel)
    {
        PBJingMaiInfo info = GetChannelInfo(channel);
        return info != null ? info.xue_wei_index : 0;
    }

    /// <summary>
    /// The acupoints of one layer of the channel: its acupoints shared by the layers it can reach
    /// (channel i opens in realm i, so it has realm count - i layers). A channel not open yet is
    /// read from the last realm's channel list; 0 when unknown.
    /// </summary>
    public int GetPointsCount(int channel)
    {
        XiuxianChannelSheet sheet = GetCurChannel(channel);
        if (sheet == null)
        {
            sheet = GetChannelSheet(GetRealm(GetRealmCount() - 1), channel);
        }
        int layers = GetRealmCount() - channel;
        if (sheet == null || sheet.GetPoints() == null || layers <= 0)
        {
            return 0;
        }
        return sheet.GetPoints().Length / layers;
    }

    public int GetXiuXianTotalPoints()
    {
        int total = 0;
        if (mInfo == null)
        {
            return 0;
        }
        for (int i = 0; i < mInfo.jing_mai.Count; i++)
        {
            if (mInfo.jing_mai[i] != null)
            {
                total += mInfo.jing_mai[i].xue_wei_index;
            }
        }
        return total;
    }

    /// <summary>The cost of the breakthrough out of the current realm, or null at the last realm.</summary>
    public DfnCostOne[] GetCurDujieCost()
    {
        DfnDujie realm = GetRealm(m_DujieIndex);
        return realm != null ? realm.GetCostOne : null;
    }

    public string GetChannelShowSpName(int channel)
    {
        XiuxianChannelSheet sheet = GetCurChannel(channel);
        return sheet != null ? sheet.GetSpriteName() : string.Empty;
    }
    #endregion

    #region texts
    /// <summary>The cost currency of a cost sheet name; MoneyTypeCount for a non-currency item.</summary>
    public EMoneyType GetMoneyType(string sheetName)
    {
        if (string.IsNullOrEmpty(sheetName))
        {
            return EMoneyType.MoneyTypeCount;
        }
        if (sheetName == xyjClient.Setting.CURZhenqiItem)
        {
            return EMoneyType.ZhenQi;
        }
        if (sheetName == xyjClient.Setting.CURUBoundMoneyItem)
        {
            return EMoneyType.Coin;
        }
        if (sheetName == xyjClient.Setting.CURLingQiItem)
        {
            return EMoneyType.LingQi;
        }
        return EMoneyType.MoneyTypeCount;
    }

    /// <summary>
    /// "name +value": proFuc 1 and 2 add a value, 3 and 4 a percentage in hundredths (250 is 2.5%),
    /// as the item tooltips write properties.
    /// </summary>
    public string GetProperStr(int propertyType, int proFuc, int value)
    {
        PropertyManager properties = Singleton<PropertyManager>.GetInstance();
        string name = properties.GetPropertyName((CharPropertyType)propertyType);
        if (proFuc == 3 || proFuc == 4)
        {
            return string.Format("{0} +{1}%", name, value / 100.0f);
        }
        return name + " +" + properties.GetPropertyValueStr((CharPropertyType)propertyType, value);
    }

    private string GetProperStr(PBProperty property)
    {
        return property == null ? string.Empty : GetProperStr(property.funcType, property.funcMode, property.value);
    }

    /// <summary>The property the channel gives now, empty when it gives none.</summary>
    public string GetSelChannelProStr(int channel)
    {
        PBJingMaiInfo info = GetChannelInfo(channel);
        return info != null ? GetProperStr(info.cur_property) : string.Empty;
    }

    /// <summary>Every channel's property, then the breakthrough properties, one per line.</summary>
    public string GetTotalPropertyStr()
    {
        StringBuilder sb = new StringBuilder();
        if (mInfo == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < mInfo.jing_mai.Count; i++)
        {
            if (mInfo.jing_mai[i] != null && mInfo.jing_mai[i].cur_property != null)
            {
                if (sb.Length > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(GetProperStr(mInfo.jing_mai[i].cur_property));
            }
        }
        for (int i = 0; i < mInfo.du_jie_pro.Count; i++)
        {
            if (mInfo.du_jie_pro[i] != null)
            {
                if (sb.Length > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(GetProperStr(mInfo.du_jie_pro[i]));
            }
        }
        return sb.ToString();
    }
    #endregion
}
