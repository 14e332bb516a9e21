using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The NPC table of the language configuration (elCNpcWelcome): per NPC its alias, map, position,
/// name, welcome words and sheet id, looked up by alias, sheet id or name.
/// </summary>
public class NPCManager : Singleton<NPCManager>
{
    private List<PBNPCInfo> mNpcInfoList = new List<PBNPCInfo>();

    private NPCManager()
    {
        ConfigLoaderManager.GetInstance().AddLoadLangFunction(ELangConfigID.elCNpcWelcome, "npc_welcome", LoadNpcInfo, ClearNpcInfo);
    }

    /// <summary>The table is XML of a PBNPCInfoList; a file that does not parse keeps the old table.</summary>
    public void LoadNpcInfo(byte[] bytes)
    {
        if (bytes == null)
        {
            return;
        }
        PBNPCInfoList list = GenericXmlSerializer.ReadFromXmlString<PBNPCInfoList>(System.Text.Encoding.UTF8.GetString(bytes));
        if (list == null || list.npc_info == null)
        {
            return;
        }
        mNpcInfoList.Clear();
        mNpcInfoList.AddRange(list.npc_info);
    }

    public void ClearNpcInfo()
    {
        mNpcInfoList.Clear();
    }

    public PBNPCInfo GetNPCInfoByAlias(uint alias)
    {
        for (int i = 0; i < mNpcInfoList.Count; ++i)
        {
            if (mNpcInfoList[i] != null && mNpcInfoList[i].npc_alias == alias)
            {
                return mNpcInfoList[i];
            }
        }
        return null;
    }

    /// <summary>Alias of the first NPC made from this sheet, 0 when none.</summary>
    public uint GetNPCAliasBySheetId(uint sheetId)
    {
        for (int i = 0; i < mNpcInfoList.Count; ++i)
        {
            if (mNpcInfoList[i] != null && mNpcInfoList[i].sheet_id == sheetId)
            {
                return mNpcInfoList[i].npc_alias;
            }
        }
        return 0;
    }

    public PBNPCInfo GetNPCInfoByNpcName(string name)
    {
        for (int i = 0; i < mNpcInfoList.Count; ++i)
        {
            if (mNpcInfoList[i] != null && mNpcInfoList[i].npc_name == name)
            {
                return mNpcInfoList[i];
            }
        }
        return null;
    }
}
