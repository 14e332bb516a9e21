/*
 * Manages the GameSir connection lifecycle on a persistent, lazily created GameObject.
 * ConnectGamePad starts the scan and polls every 0.5 s for success. On success it notifies the
 * caller once, shows the gamepad tips on open windows and switches to a 5 s status check, whose
 * result is the status GameSirController.Update gates on. A failed attempt, a lost connection or
 * DisconnectGamePad stops the polling, hides the tips and clears that status.
 */
using UnityEngine;
using Gamesir;
using Common;


public class GamesirSetting : MonoBehaviour
{
	int checkedTime = 0; 
	float mCheckInterval = 0.5f;

	/// <summary>
	/// There are 18 checks at 0.5 s intervals, starting at once: the last check that can succeed is
	/// tick 17 at 8 s, and tick 18 at 8.5 s gives up.
	/// </summary>
	int needCheckTime = 18;
	
	bool chickEnjoyStatus = false;
	private static GamesirSetting setting;
	
    /// <summary>
    /// 连接的返回结果
    /// </summary>
    public delegate void GamePadConnectEnd(bool result);

    /// <summary>
    /// Static, so one pending callback exists across all instances; it is invoked at most once per
    /// result and then cleared.
    /// </summary>
    private static event GamePadConnectEnd mConnectEnd = null;


	public static GamesirSetting Instance
	{
		get
		{
			if(setting == null)
			{
				// DontDestroyOnLoad keeps the object, and its invoke timers, alive across scene
				// loads.
				GameObject obj = new GameObject("GamesirSetting");
				DontDestroyOnLoad(obj);
				setting = obj.AddComponent<GamesirSetting>();
			}
			return setting;
		}
	}
	
    private void GamepadScanAndConnect()
    {
        try
        {
            GamesirInput.setHiddenConnectIcon();
            GamesirInput.onStart();
            GamesirInput.AutoConnectToGCM();
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning(ex.ToString());
        }
    }
	
	private bool Connected
	{
		get
		{
            try
            {
                return GamesirInput.isGCMConnected();
            }
            catch (System.Exception ex)
            {
                Debug.LogWarning(ex.ToString());
            }
            return false;
		}
	}
    
	private void GamepadDisconnect()
	{
        try
        {
            GamesirInput.DisConnectGCM();
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning(ex.ToString());
        }
	}
	
    /// <summary>
    /// 告知Setting 是否需要实时检测状态 ，通知
    /// </summary>
    public void ConnectGamePad(GamePadConnectEnd connectComplete)
    {
        if (connectComplete != null)
        {
            // A null callback keeps any callback still pending from an earlier call.
            mConnectEnd = connectComplete;
        }
        // The first check runs with no delay, so a pad that is already connected is reported on
        // the first tick.
        InvokeRepeating("CheckConnectResult", 0f, mCheckInterval);
        GamepadScanAndConnect();
    }

    public void DisconnectGamePad()
    {
        CancelInvoke("CheckConnectResult");
        CancelInvoke("CheckConnectStatus");
        checkedTime = 0;
        SetChickStatus(false);
        SetTipsForXJSB(false);
        GamepadDisconnect();
    }

    private void SetTipsForXJSB(bool state)
    {
        // Each window is updated only if GameUIManager returns it and it has the expected panel
        // type.
        CBattleInterfacePanel battlePanel = GameUIManager.instance.GetWindow("battle_interface_panel") as CBattleInterfacePanel;
        if (battlePanel != null)
        {
            battlePanel.SetTipsForXJSB(state);
        }

        CUIMenuPanel menuPanel = GameUIManager.instance.GetWindow("menu_panel") as CUIMenuPanel;
        if (menuPanel != null)
        {
            menuPanel.SetTipsForXJSB(state);
        }

        CUIJoyStickPanel rockerPanel = GameUIManager.instance.GetWindow("rocker_panel") as CUIJoyStickPanel;
        if (rockerPanel != null)
        {
            rockerPanel.SetTipsForXJSB(state);
        }

        CTalkPanel talkPanel = GameUIManager.instance.GetWindow("talk_panel") as CTalkPanel;
        if (talkPanel != null)
        {
            talkPanel.SetTipsForXJSB(state);
        }
    }

    /// <summary>
    /// 检测连接是否成功
    /// </summary>
    private void CheckConnectResult()
    {
        // The counter is reset to 0 on success, on failure and on disconnect, so each attempt gets
        // the full 18 checks.
        checkedTime++;
        if (checkedTime < needCheckTime)
        {
            if (Connected)
            {
                if(mConnectEnd!=null)
                {
                    mConnectEnd(true);
                    mConnectEnd = null;
                }
                
                SetTipsForXJSB(true);
                checkedTime = 0;
                CancelInvoke("CheckConnectResult");
                // The status flag is not set here; the first CheckConnectStatus run sets it from
                // Connected.
                InvokeRepeating("CheckConnectStatus", 0f, 5f);
            }
        }
        else
        {
            if(mConnectEnd!=null)
            {
                mConnectEnd(false);
                mConnectEnd = null;
            }
            
            SetTipsForXJSB(false);
            checkedTime = 0;
            CancelInvoke("CheckConnectResult");
            CancelInvoke("CheckConnectStatus");
            SetChickStatus(false);
        }
    }

    private void CheckConnectStatus()
    {
        SetChickStatus(Connected);
        if (GetChickStatus() == false)
        {
            CancelInvoke("CheckConnectStatus");
            SetTipsForXJSB(false);
            MessageCodeMgr.GetInstance().ShowMessage("DisConnectChick");
        }
    }

	private void SetChickStatus(bool status)
	{
		chickEnjoyStatus = status;
	}
	
	public bool GetChickStatus()
	{
		return chickEnjoyStatus;
	}
}
