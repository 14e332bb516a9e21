/*
 * Holds a list of client panel ids, each paired with a panel name, on a sheet type derived from
 * EntitySheet.
 */
using UnityEngine;
using Common;
using System.Collections.Generic;

public class PanelListSheet : T3Sheets.EntitySheet
{
    #region Panel列表
    public struct SSheetPanelID
    {
        public TClientPanelId id;
        public string panelName;
    }
    public List<SSheetPanelID> mPanelList = new List<SSheetPanelID>();
    #endregion
}
