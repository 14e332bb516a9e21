/*
 * Trade filter kinds 0 to 3; Max (4) counts them.
 */
using T3Network;


public enum TTradeSiftType
{
    TST_Role = 0,
    TST_Level = 1,
    TST_Class = 2,
    TST_Up = 3,
    Max,
}
