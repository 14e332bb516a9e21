/*
 * Seven rounds, 0 to 6; QuestMsgData sizes Q_lst as Seventh plus one.
 */
using UnityEngine;
using T3Network;

public enum RoundType
{
    First,
    Second,
    Third,
    Fourth,
    Fifth,
    Sixth,
    Seventh
}
