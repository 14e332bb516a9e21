using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

/// <summary>
/// As with the panel actions, None aliases Nb_ClientPanel (3), which is one past the last real
/// panel.
/// </summary>
#if false // one copy of a duplicate: the bit-flag TClientPanelId in CImpulsePanelManager.cs is the one its users parse
public enum TClientPanelId
{
    Bag = 0,
    Polish,     //装备打造
    PlayerInfo,
    Nb_ClientPanel,
    None = Nb_ClientPanel,
}
#endif
