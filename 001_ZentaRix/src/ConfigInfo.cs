using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// The renewal prices of time-limited items (honor and unbound money a day, by item sheet id),
/// read on first use from the config package's "renew" file, a PBMsgReNewConfigNotice as XML:
///   &lt;PBMsgReNewConfigNotice&gt;&lt;config sheet_id="100001" honor="50" unbind_money="1000"/&gt;&lt;/PBMsgReNewConfigNotice&gt;
/// </summary>
public static class ConfigInfo
{
    private static Dictionary<uint, RenewInfo> mRenewInfos = null;

    /// <summary>
    /// The renewal price of the item sheetId; null when the config names none for it.
    /// </summary>
    public static RenewInfo GetRenewInfo(uint sheetId)
    {
        if (mRenewInfos == null)
        {
            mRenewInfos = new Dictionary<uint, RenewInfo>();
            string url = ScriptsLoader.getGameURL(PkgSetting.PkgConfigDataName, PkgSetting.PkgConfigDataName);
            FileHolder holder = ScriptsLoader.GetPkgFileHolder(url, PkgSetting.PkgConfigDataName);
            byte[] bytes = holder != null ? holder.GetFileBinByName("renew") : null;
            if (bytes == null)
            {
                UnityEngine.Debug.LogError("ConfigInfo: the config package has no renew file");
                return null;
            }
            ZentaRix.PBMsgReNewConfigNotice notice = GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBMsgReNewConfigNotice>(Encoding.UTF8.GetString(bytes));
            if (notice != null)
            {
                foreach (ZentaRix.PBReNewConfigItem item in notice.config)
                {
                    RenewInfo info = new RenewInfo();
                    info.mHonor = item.honor;
                    info.mMoney = item.unbind_money;
                    mRenewInfos[(uint)item.sheet_id] = info;
                }
            }
        }
        RenewInfo renewInfo;
        mRenewInfos.TryGetValue(sheetId, out renewInfo);
        return renewInfo;
    }
}
