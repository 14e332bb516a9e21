/// <summary>
/// Help config "type" values that HelpGroupItem treats specially: EHT_Hot is the group type of
/// the hot (recommended) group, the same value as HelperManager.EHelpGroupType.eHT_Recommend,
/// which gathers entries within the player's level; EHT_Train is the entry type of a training
/// entry, listed there only while its dynamic help is shown.
/// </summary>
public enum EHelpType
{
    EHT_Hot = 0,
    EHT_Train = 1,
}
