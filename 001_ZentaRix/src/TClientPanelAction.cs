/*
 * Panel actions 0 to 3; None aliases Nb_PanelAction, the count 4.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

public enum TClientPanelAction
{
    OpenPanel = 0,
    ClosePanel,
    ShutDownPanel,
    TurnOnPanel,  //重开面板
    Nb_PanelAction,
    None = Nb_PanelAction,
}
