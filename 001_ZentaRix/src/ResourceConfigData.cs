/// <summary>
/// The particle config list (JSON): where each particle effect's data lives, in GameDataList's
/// shape. ResourceConfigManager merges the lists of its sources with AddData (earlier sources win).
/// </summary>
public class ParticleData : GameDataList
{
}

/// <summary>
/// The UI panel config list (JSON): where each panel's data lives, in GameDataList's shape.
/// </summary>
public class UIPanelData : GameDataList
{
}

/// <summary>
/// The UI icon config list (JSON): where each icon atlas lives, in GameDataList's shape.
/// </summary>
public class UIIconData : GameDataList
{
}
