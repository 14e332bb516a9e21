using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;

// Role configuration entries CreatePlayerManager reads from its XML and hands to the panels.

/// <summary>
/// A role's head icon and the clothes and hair it can be created with (the role's "node").
/// </summary>
public class RoleHeadIconInfo
{
    public int m_RoleId;
    public int m_RoleSex;
    public string m_RolePicName = string.Empty;
    public string m_RolePicAtlas = string.Empty;
    public List<AssetConf> m_ClothCfgList = new List<AssetConf>();
    public List<AssetConf> m_HairCfgList = new List<AssetConf>();
}

/// <summary>
/// One cloth or hair choice: its item sheet, its dye (1-based index into the role's dyes, 0 for
/// none) and the colour its button shows.
/// </summary>
public class AssetConf
{
    public string m_SheetName = string.Empty;
    public ushort m_AssetStyle;
    public Color m_AssetColor = Color.white;

    /// <summary>The packed dye style id of this choice for the role; 0 when it has none.</summary>
    public uint GetAssetStyleID(ERole role)
    {
        return CreatePlayerManager.GetInstance().GetStyleIDByAssetStyleAndRole(m_AssetStyle, role);
    }
}

/// <summary>
/// The dyes a role may use, in the order the dye index counts them.
/// </summary>
public class ColorRoleConfInfo
{
    public int m_RoleId;
    public List<ColorConfInfo> m_ColorRoleCfgList = new List<ColorConfInfo>();
}

/// <summary>
/// A colour id and its colour.
/// </summary>
public class ColorInfo
{
    public int m_ColorId;
    public Color m_Color = Color.white;
}
