using System.Collections.Generic;
using FenteDex;
using ZentaRix;

/// <summary>
/// The runes set in the worn equipment, grouped by rune group (EquipRuneGroupData: the group
/// sheet and the rune sheets in it), and the last equipment-attach result (its operation and
/// attach info, handed on to the enchant window). Returning to login forgets both.
/// </summary>
public class CEquipRuneManager : Singleton<CEquipRuneManager>
{
    public PBAttachOperType mCurAttachType;
    public PBEquipAttachInfo mCurAttachInfo = null;

    private readonly List<EquipRuneGroupData> mGroupDataList = new List<EquipRuneGroupData>();

    // The equipment and socket whose rune the tooltip's remove button takes out.
    private INVENTORY.TInvLocation mCurRuneLoc = null;
    private int mCurRuneIndex = -1;

    /// <summary>
    /// The group of a rune set in the equipment; the rune is added to the group of its sheet's
    /// group name (made when none is there yet). Null for a sheet that is no rune.
    /// </summary>
    public EquipRuneGroupData GetEquipRuneGroupData(int runeSheet)
    {
        T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet((uint)runeSheet);
        if (itemSheet == null || itemSheet.GetEquipRune() == null)
        {
            return null;
        }
        string groupSheet = itemSheet.GetEquipRune().GroupSheet;
        EquipRuneGroupData group = null;
        for (int i = 0; i < mGroupDataList.Count; i++)
        {
            if (mGroupDataList[i].m_GroupSheet == groupSheet)
            {
                group = mGroupDataList[i];
                break;
            }
        }
        if (group == null)
        {
            group = new EquipRuneGroupData();
            group.m_GroupSheet = groupSheet;
            group.m_RuneSheet = new List<int>();
            mGroupDataList.Add(group);
        }
        if (!group.m_RuneSheet.Contains(runeSheet))
        {
            group.m_RuneSheet.Add(runeSheet);
        }
        return group;
    }

    /// <summary>
    /// The player's group of that group sheet (handbook lists name their groups); null when the
    /// player has no rune of it.
    /// </summary>
    public EquipRuneGroupData GetEquipRuneGroupData(string groupSheet)
    {
        for (int i = 0; i < mGroupDataList.Count; i++)
        {
            if (mGroupDataList[i].m_GroupSheet == groupSheet)
            {
                return mGroupDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Name of an attach property class: the static string keyed by the class name
    /// (e.g. "enPropClass_Best").
    /// </summary>
    public string GetEquipAttachClass(PBAttachPropClass propClass)
    {
        return T3StringManager.StringManagerParser.instance().GetStaticStringVal(propClass.ToString());
    }

    /// <summary>
    /// Colour of an attach property class: Normal to Perfect take the item class colours White to
    /// Orange; anything else is white.
    /// </summary>
    public UnityEngine.Color GetEquipAttachColor(PBAttachPropClass propClass)
    {
        int index = (int)propClass - (int)PBAttachPropClass.enPropClass_Normal;
        if (index < 0)
        {
            index = (int)Common.TItemClass.White;
        }
        return ClientCommon.GetFontColor((Common.TItemClass)index);
    }

    /// <summary>
    /// A rune taken out of the equipment leaves its group; an empty group goes.
    /// </summary>
    public void RemoveEquipRuneGroupData(int runeSheet)
    {
        for (int i = mGroupDataList.Count - 1; i >= 0; i--)
        {
            EquipRuneGroupData group = mGroupDataList[i];
            if (group.m_RuneSheet != null && group.m_RuneSheet.Remove(runeSheet) && group.m_RuneSheet.Count == 0)
            {
                mGroupDataList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Runes in the groups known so far (a group is built when the worn equipment's runes are
    /// looked at).
    /// </summary>
    public int GetRuneCount()
    {
        int count = 0;
        for (int i = 0; i < mGroupDataList.Count; i++)
        {
            if (mGroupDataList[i].m_RuneSheet != null)
            {
                count += mGroupDataList[i].m_RuneSheet.Count;
            }
        }
        return count;
    }

    /// <summary>
    /// The known groups ordered by group sheet name.
    /// </summary>
    public List<EquipRuneGroupData> GetSortEquipRuneGroupDataList()
    {
        List<EquipRuneGroupData> list = new List<EquipRuneGroupData>(mGroupDataList);
        list.Sort((a, b) => string.CompareOrdinal(a.m_GroupSheet, b.m_GroupSheet));
        return list;
    }

    public void SetCurRuneInfo(INVENTORY.TInvLocation location, int index)
    {
        mCurRuneLoc = location;
        mCurRuneIndex = index;
    }

    /// <summary>
    /// Asks the server to take the rune out of the socket set by SetCurRuneInfo; nothing is sent
    /// when none is set.
    /// </summary>
    public void SendEquipRuneUnmountRequest()
    {
        if (mCurRuneLoc == null || mCurRuneIndex < 0)
        {
            return;
        }
        T3MsgHandle.MsgItem.SendEquipRuneUnmountRequest(mCurRuneLoc.Slot, (int)mCurRuneLoc.InvType, mCurRuneIndex);
    }

    public void SetEquipAttach(PBMsgEquipAttachResponse response)
    {
        if (response == null)
        {
            return;
        }
        mCurAttachType = response.oper;
        mCurAttachInfo = response.attach_info;
        // the enchant window shows it (GEEquipFumoItemInfoChanged)
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipFumoItemInfoChanged);
        if (eve != null)
        {
            eve.AddParameter(response.attach_info);
        }
    }

    public void Clear()
    {
        mGroupDataList.Clear();
        mCurAttachType = default(PBAttachOperType);
        mCurAttachInfo = null;
        mCurRuneLoc = null;
        mCurRuneIndex = -1;
    }
}
