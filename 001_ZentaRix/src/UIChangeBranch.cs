/*
 * Shows one panel in two modes. With no show parameter it lists the server lines and switches
 * line; with any non-null parameter it lists the resolution options from Setting.PowerCtrl and
 * applies the chosen one. Each show rebinds the confirm button to the handler for the current
 * mode. Clicking a list item raises a selection event that comes back through OnStateChanged or
 * OnPowerChanged, which store the choice in m_ToLine or m_PowerIndex and update the highlights;
 * the confirm handler then acts on the stored value. The listeners are added in OnShow and removed
 * in OnRemove, and mEveListen stops them from being registered twice.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;
using T3Sheets;
using T3MsgHandle;
using static xyjClient;

public class UIChangeBranch : GameUIPanelBase
{
    /// <summary>
    /// Minimum number of seconds between two accepted line-change confirmations.
    /// </summary>
    private const float RequestInternelProtect = 1.5f;
    private GameObject mWindow;

    private UIButton m_CloseBtn;
    private UIButton m_ConfirmBtn;
    private UIListView m_ItemListView;
    private UILabel m_TitleName;
    /// <summary>
    /// Time.time of the last accepted confirm; it starts at 0 and is reset in OnRemove.
    /// </summary>
    private float mLastRequireTimeStamp;

    private bool mEveListen;

    /// <summary>
    /// Target line, 1-based; 0 means no line has been chosen, and ChangeLine then sends nothing.
    /// </summary>
    private byte m_ToLine;

    /// <summary>
    /// Index into the filtered power list; 0 selects the first entry until a selection event
    /// arrives.
    /// </summary>
    private int m_PowerIndex = 0;

    public UIChangeBranch()
    {
    }


    void Awake()
    {
        mWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/window", false);

        m_CloseBtn = ObjectCommon.GetChildUIButton(mWindow, "btn0");
        if (m_CloseBtn != null)
        {
            EventDelegate.Set(m_CloseBtn.onClick, OnCloseButton);
        }

        m_ConfirmBtn = ObjectCommon.GetChildUIButton(mWindow, "Btn1");
        
        m_ItemListView = ObjectCommon.GetChildUIListView(mWindow, "listview/ListView");

        m_TitleName = ObjectCommon.GetChildUILabel(mWindow, "Label");
        
    }


    void FlushLineAllUI()
    {
        if (m_ConfirmBtn != null)
        {
            // EventDelegate.Set replaces the previous handler, so the confirm button does whatever
            // the most recent show's mode needs.
            EventDelegate.Set(m_ConfirmBtn.onClick, OnConfirmeClick);
        }
        if (m_TitleName != null)
        {
            m_TitleName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChangeLine");
        }


        // One item per line; items are 0-based, so current line n is scrolled to index n - 1.
        int lineCount = (int)Singleton<ServerBranchManager>.GetInstance().mLines;
        if (m_ItemListView != null)
        {
            m_ItemListView.Clear();
            m_ItemListView.AddItem<UILineItem>(lineCount, false );
            byte selectedLine = Singleton<ServerBranchManager>.GetInstance().GetCurLine();

            m_ItemListView.MoveTo(selectedLine - 1, true);
        }		
    }

    void FlushPowerAllUI()
    {
        if (m_ConfirmBtn != null)
        {
            EventDelegate.Set(m_ConfirmBtn.onClick, OnPowerChangeClick);
        }
        if (m_TitleName != null)
        {
            m_TitleName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChangePower");
        }

        List<PowerInfo> _powerList = null;

        // When power changing is off or not configured, the panel closes instead of showing an
        // empty list.
        if(Setting.PowerCtrl == null || !Setting.PowerCtrl.OpenChangePower)
        {
            OnCloseButton();
            return;
        }
        _powerList = GetPowerInfoList();
        // The list is filtered before it is counted, so the number of items matches the remaining
        // entries.
        RestPowerInfoList(_powerList);

        if (_powerList == null || _powerList.Count == 0)
        {
            OnCloseButton();
            return;
        }

        int powerCount = _powerList.Count;
        if (m_ItemListView != null)
        {
            m_ItemListView.Clear();
            m_ItemListView.AddItem<UIPowerItem>(powerCount, false);
            m_ItemListView.MoveTo(0, true);

        }
    }

    List<PowerInfo> GetPowerInfoList()
    {
        PowerInfoCtrl _infoCtrl = Setting.PowerCtrl;

    	if(_infoCtrl == null)
        {
            return null;
        }

        return _infoCtrl.AndroidPowerList;
    }
    /// <summary>
    /// Entry 0, if not null, is set to the original screen size, and " WxH" is added to its name
    /// unless the name already contains "*", so repeated calls add it only once. Each later entry
    /// that is wider or taller than the original screen is removed, and i is not advanced after a
    /// removal. Example with 1920x1080: 2560x1440 is removed and 1280x720 is kept. Null entries are
    /// kept.
    /// </summary>
    private void RestPowerInfoList(List<PowerInfo> powerInfoList)
    {
        if(powerInfoList == null)
        {
            return;
        }
        for(int i = 0; i < powerInfoList.Count; )
        {
            if(powerInfoList[i] == null)
            {
                ++i;
                continue;
            }
            if(i == 0)
            {
                powerInfoList[i].PowerX = HardWareQuality.OrginScreenWidth;
                powerInfoList[i].PowerY = HardWareQuality.OrginScreenHigh;
                string _name = powerInfoList[i].ShowName;
                if(!_name.Contains("*"))
                {
                    powerInfoList[i].ShowName = string.Format("{0}{1}*{2}", _name, HardWareQuality.OrginScreenWidth, HardWareQuality.OrginScreenHigh);
                }
                ++i;
                continue;
            }

            if (powerInfoList[i].PowerX > HardWareQuality.OrginScreenWidth || powerInfoList[i].PowerY > HardWareQuality.OrginScreenHigh)
            {
                powerInfoList.RemoveAt(i);
            }
            else
            {
                ++i;
            }
        }
    }
    public override void OnShow(object showParam = null)
    {
        // Listening starts before the list is filled, so selection events from the new items are
        // caught.
        SetEventListen(true);
        if (showParam != null)
        {
            FlushPowerAllUI();
        }
        else
        {
            FlushLineAllUI();
        }
    }

    void OnCloseButton()
    {
        GameUIManager.instance.CloseWindowToRollback("chanel_panel");
    }

    void OnPowerChanged(ClientEvent eve)
    {
        // Only an event with exactly one parameter, the chosen index, is handled.
        if(eve.GetParametersCout() != 1)
        {
            return;
        }
        int _index = 1;
        eve.GetParameterInt32(ref _index, 0);

        // An index at or past dataCount is ignored; otherwise the chosen item is highlighted and
        // every other item is cleared.
        if(m_ItemListView != null && m_ItemListView.dataCount > _index)
        {
            m_PowerIndex = _index;
            for(int i = 0; i < m_ItemListView.dataCount; ++i)
            {
                var _item = m_ItemListView.GetInstance<UIPowerItem>(i);

                if(_item == null)
                {
                    continue;
                }

                if(i == _index)
                {
                    _item.ChangeState(true);
                }
                else
                {
                    _item.ChangeState(false);
                }
            }
        }
    }
    void OnStateChanged(ClientEvent eve)
    {
        if (eve.GetParametersCout() != 1)
        {
            return;
        }

        byte _line = 1;
        eve.GetParameterByte(ref _line, 0);

        // Both item clicks and server branch changes come through here, so either one moves the
        // highlight and sets m_ToLine.
        ChangeLine(_line);
    }

    void ChangeLine(byte toLine)
    {
        if (m_ItemListView != null)
        {
            m_ToLine = toLine;
            for (int i = 0; i < m_ItemListView.dataCount; ++i)
            {
                UILineItem item = m_ItemListView.GetInstance<UILineItem>(i);
                if (item == null)
                {
                    continue;
                }
                if (i == toLine - 1)
                {
                    item.ChangeState(true);
                }
                else
                {
                    item.ChangeState(false);
                }
            }
        }
    }

    private void SetEventListen(bool bListen)
    {
        // Returns when already in the requested state, so repeated OnShow calls do not register
        // the handlers twice.
        if (bListen == mEveListen) return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeLineItemChanged, OnStateChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEServiceBranchChange, OnStateChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangePowerChanged, OnPowerChanged);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeLineItemChanged, OnStateChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEServiceBranchChange, OnStateChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangePowerChanged, OnPowerChanged);
            mEveListen = false;
        }
    }


    void OnPowerChangeClick()
    {
        // Resolves m_PowerIndex against a fresh call to GetPowerInfoList; an index out of range
        // does nothing.
        PowerInfo _info = GetPowerInfoByIndex(m_PowerIndex);
        if(_info == null)
        {
            return;
        }

        bool _show = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetPrefsBool("T3SS.ShowSceneModeKey");

        // Saves the chosen id under the power preference key, applies its resolution, closes the
        // panel and raises GEPowerChanged.
        Singleton<SysSetPlayerPrefsManager>.GetInstance().SetSysSettingConfigInt("T3SS.PowerIDKey", _info.ID);
        HardWareQuality.SetResolution(_info.PowerX, _info.PowerY, true);
      

        GameUIManager.instance.CloseWindowToRollback("chanel_panel");
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPowerChanged);
    }

    PowerInfo GetPowerInfoByIndex(int index)
    {
        List<PowerInfo> _infoList = GetPowerInfoList();

        if(_infoList == null || _infoList.Count <= index)
        {
            return null;
        }
        return _infoList[index];
    }
    void OnConfirmeClick()
    {
        float _curTime = Time.time;
        // A confirm within 1.5 s of the last accepted one shows a message and leaves the panel
        // open. Example: after an accepted confirm at 20.0 s, a click at 21.0 s is rejected and
        // one at 21.5 s is accepted.
        if((_curTime - mLastRequireTimeStamp) < RequestInternelProtect)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CLIENT_REQUIRE_TOO_FREQUENCLY");
            return;
        }

        // The panel closes and the time is recorded before the line check, even if ChangeLine then
        // sends nothing.
        GameUIManager.instance.CloseWindowToRollback("chanel_panel");

        mLastRequireTimeStamp = _curTime;

        // When this setting is 1 and the player is in a WildPvP dungeon, the request is sent only
        // if IsAbandonLeaveDungeon is true or there is no user entity; in every other case it is
        // sent directly.
        if (Setting.IsExecuteLeaveDungeon == 1)
        {
            if (Singleton<DungeonManager>.GetInstance().GetDunType() == TDungeonType.WildPvP)
            {
                UserEntity usr = Singleton<EntityManager>.GetInstance().GetUserEntity();

                bool   abongondLeaveDungeon = true;

                if (usr != null)
                {
                    abongondLeaveDungeon = usr.IsAbandonLeaveDungeon();
                }

                if (abongondLeaveDungeon)
                {
                    ChangeLine();
                }
            }
            else
            {
                ChangeLine();
            }
        }
        else
        {
            ChangeLine();
        }
    }

    private void ChangeLine()
    {
        byte toLine = m_ToLine;
        // No request is sent when no line has been chosen or the chosen line is already the
        // current one.
        if ( toLine == 0 || toLine == Singleton<ServerBranchManager>.GetInstance().GetCurLine() ) return;
        MsgBranchCast.RequireChangeLine(toLine);
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        mLastRequireTimeStamp = 0;
        m_CloseBtn = null;
        m_ConfirmBtn = null;
        m_ItemListView = null;

        SetEventListen(false);
    }
}
