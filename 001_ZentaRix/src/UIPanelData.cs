using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One side of a duel result as PvPManager.SetPvPScore fills it: slot 0 the winner, slot 1 the
/// loser.
/// </summary>
public class DungeonPvPStatics
{
    public bool mIsVictor;
    public string mPlayerName = string.Empty;
    public int mPlayerCamp;
    public int mPlayerLevel;
    public uint mPlayerDataSetId;
    public int mPlayerBattleScore;
    public int mPvPScore;
    public int mPvPHonor;

    public void Clear()
    {
        mIsVictor = false;
        mPlayerName = string.Empty;
        mPlayerCamp = 0;
        mPlayerLevel = 0;
        mPlayerDataSetId = 0;
        mPlayerBattleScore = 0;
        mPvPScore = 0;
        mPvPHonor = 0;
    }
}

/// <summary>
/// A dye: the colour ids of the three channels and their colours. The packed style id holds r in
/// bits 0-11, g in bits 12-23 and b in bits 24-31 (CreatePlayerManager.GetStyleIdByColors).
/// </summary>
public class ColorConfInfo
{
    public uint mStyleId;
    public int m_RChannelColorID;
    public int m_GChannelColorID;
    public int m_BChannelColorID;
    public Color m_RChannelColor = Color.white;
    public Color m_GChannelColor = Color.white;
    public Color m_BChannelColor = Color.white;

    /// <summary>
    /// Unpacks styleId into the three colour ids and looks their colours up in the colour list.
    /// </summary>
    public void FromStyleId(uint styleId)
    {
        mStyleId = styleId;
        m_RChannelColorID = (int)(styleId & 0x0FFF);
        m_GChannelColorID = (int)((styleId >> 12) & 0x0FFF);
        m_BChannelColorID = (int)((styleId >> 24) & 0x0FF);
        CreatePlayerManager manager = FenteDex.Singleton<CreatePlayerManager>.GetInstance();
        m_RChannelColor = manager.GetColorByColorID(m_RChannelColorID);
        m_GChannelColor = manager.GetColorByColorID(m_GChannelColorID);
        m_BChannelColor = manager.GetColorByColorID(m_BChannelColorID);
    }
}

/// <summary>
/// One main menu button: id, text, sprite, the tab it opens and where it sits.
/// </summary>
public class MenuData
{
    public int m_MenuId;
    public string m_MenuName = string.Empty;
    public string m_SpriteName = string.Empty;
    public int m_TabIndex;
    // Row of a top menu button: 0 or 1.
    public int m_ShowLine;
    public bool m_IsTopDefult;
    public bool m_IsShowEffect;
}

/// <summary>
/// One entry of an activity list: the activity it names.
/// </summary>
public class ActiveItemConf
{
    public ActivityItem m_AcItem;
}

/// <summary>
/// The two ends of a menu window's TweenPosition, kept so the tween can be replayed either way.
/// </summary>
public class TweenPosVec
{
    public Vector3 m_From;
    public Vector3 m_To;
}

/// <summary>
/// The runes of one rune group on an equipment: the group sheet and the rune sheet ids in it.
/// </summary>
public class EquipRuneGroupData
{
    public string m_GroupSheet = string.Empty;
    public List<int> m_RuneSheet;
}
