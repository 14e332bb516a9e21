/*
 * Shows the current world level and its ranked players as held by WorldLevelManager. OnShow
 * subscribes RefreshUI to GEWorldLevelChanged, draws from whatever data is already held, then
 * requests the rank list for the current world level id. The reply's change event redraws the
 * panel. CWorldLevelItem rows read their player by index through the shared GetCurPlayers, so the
 * row count and the rows come from the same list.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

/// <summary>
/// 全服等级界面 (worldlv_panel, window 123): asks the server for the rank list of the current world
/// level (MsgWorldLevel.SendGetWorldLevelInfoRequest) and shows WorldLevelManager's answer: the
/// world level and its players; a world level nobody has reached shows WorldLevelNoPlayer.
/// </summary>
public class CWorldLevelPanel : GameUIPanelBase
{
    private UILabel mLevelLabel;
    private UILabel mNoPlayerLabel;
    private UIListView mListView;
    /// <summary>
    /// Guards SetListener so the handler is never added or removed twice.
    /// </summary>
    private bool mEveListen = false;

    void Awake()
    {
        GameObject wnd = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == wnd)
        {
            return;
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(wnd, "Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickClose);
        }
        mLevelLabel = ObjectCommon.GetChildUILabel(wnd, "lv");
        mNoPlayerLabel = ObjectCommon.GetChildUILabel(wnd, "none");
        mListView = ObjectCommon.GetChildUIListView(wnd, "list/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        SetListener(true);
        // Drawing before the request shows the held data at once; the reply redraws through
        // GEWorldLevelChanged.
        RefreshUI(null);
        MsgWorldLevel.SendGetWorldLevelInfoRequest(new List<int> { Singleton<WorldLevelManager>.GetInstance().CurWoldLevelId });
    }

    public override void OnClose()
    {
        SetListener(false);
    }

    public override void OnRemove()
    {
        mLevelLabel = null;
        mNoPlayerLabel = null;
        mListView = null;
    }

    void SetListener(bool listener)
    {
        if (mEveListen == listener) return;
        if (listener)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWorldLevelChanged, RefreshUI);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWorldLevelChanged, RefreshUI);
        }
        mEveListen = listener;
    }

    /// <summary>The players of the current world level's rank list, or null.</summary>
    public static List<PBWLPlayerInfo> GetCurPlayers()
    {
        WorldLevelManager manager = Singleton<WorldLevelManager>.GetInstance();
        // The first rank entry whose wl_id matches the current id wins, so a later entry with the
        // same id is never returned.
        for (int i = 0; i < manager.mRanks.Count; i++)
        {
            if (null != manager.mRanks[i] && manager.mRanks[i].wl_id == manager.CurWoldLevelId)
            {
                return manager.mRanks[i].players;
            }
        }
        return null;
    }

    void RefreshUI(ClientEvent eve)
    {
        if (null != mLevelLabel)
        {
            mLevelLabel.text = Singleton<WorldLevelManager>.GetInstance().CurWoldLevelId.ToString();
        }
        List<PBWLPlayerInfo> players = GetCurPlayers();
        // No matching rank entry counts as zero players, which shows the no-player label and
        // leaves the list empty.
        int count = (null == players) ? 0 : players.Count;
        if (null != mNoPlayerLabel)
        {
            mNoPlayerLabel.text = StringManagerParser.instance().GetStaticStringVal("WorldLevelNoPlayer");
            NGUITools.SetActiveSelf(mNoPlayerLabel.gameObject, count == 0);
        }
        if (null != mListView)
        {
            mListView.Clear();
            // Rows are rebuilt on every refresh, and each fetches its own player in OnInitItem.
            mListView.AddItem<CWorldLevelItem>(count, false);
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("worldlv_panel");
    }
}

/// <summary>
/// One player of the world level's rank list: place, name and level.
/// </summary>
class CWorldLevelItem : UIListItem
{
    UILabel mRankLabel;
    UILabel mNameLabel;
    UILabel mLevelLabel;

    void Awake()
    {
        mRankLabel = ObjectCommon.GetChildUILabel(gameObject, "rank");
        mNameLabel = ObjectCommon.GetChildUILabel(gameObject, "name");
        mLevelLabel = ObjectCommon.GetChildUILabel(gameObject, "lv");
    }

    public override void OnInitItem()
    {
        List<PBWLPlayerInfo> players = CWorldLevelPanel.GetCurPlayers();
        // A row past the end of the list, for example after the list shrank, or a row whose player
        // is null keeps its previous labels.
        if (null == players || mIndex < 0 || mIndex >= players.Count || null == players[mIndex])
        {
            return;
        }
        if (null != mRankLabel)
        {
            mRankLabel.text = players[mIndex].rank.ToString();
        }
        if (null != mNameLabel)
        {
            mNameLabel.text = players[mIndex].player_name;
        }
        if (null != mLevelLabel)
        {
            mLevelLabel.text = players[mIndex].player_level.ToString();
        }
    }
}
