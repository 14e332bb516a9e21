/*
 * Polls the platform network state through PluginTool at the interval set by
 * xyjClient.Setting.NetWorkStateUpdateTime. When the state differs from the stored one, it
 * notifies registered NetworkChange handlers with the new and previous states. The constructor
 * reads the starting state, so the first notification compares against it.
 */
using System;
using FenteDex;
using UnityEngine;
using Common;

public class NetWorkMonitor : Singleton<NetWorkMonitor>
{
    public enum NetState
    {
        NotReachable = 0,

        ReachableViaCarrierDataNetwork = 1,
        
        ReachableViaLocalAreaNetwork = 2,
    }

    public delegate void NetworkChange(NetState curState, NetState oldState);

    protected NetState mCurrentNetwork;

    public NetState currentNetState
    {
        get { return mCurrentNetwork; }
    }

    protected event NetworkChange onChange;

    private float m_fUpdateTime;

    public NetWorkMonitor()
    {
        mCurrentNetwork = GetCurrentNetState();
    }

    protected NetState GetCurrentNetState()
    {
        // Plugin code 1 maps to ReachableViaLocalAreaNetwork and code 2 to
        // ReachableViaCarrierDataNetwork, the reverse of the enum's own numeric values. Unknown
        // codes count as NotReachable.
        int type = PluginTool.instance.GetNetState();
        switch (type)
        {
            case 0:
                return NetState.NotReachable;
            case 1:
                return NetState.ReachableViaLocalAreaNetwork;
            case 2:
                return NetState.ReachableViaCarrierDataNetwork;
            default:
                return NetState.NotReachable;
        }
    }

    public void RegisterNetworkChangeDelegate(NetworkChange fun)
    {
        if (fun == null)
        {
            return;
        }
        try
        {
           onChange += fun;
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());
        }
        return;
    }

    public void UnRegisterNetworkChangeDelegate(NetworkChange fun)
    {
        if (fun == null)
        {
            return;
        }
        try
        {
            onChange -= fun;
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());

        }
        return;
    }

    public void OnUpdate()
    {
        // The timer starts at 0, so the first call polls at once; while Setting is null, the poll
        // is skipped every frame.
        m_fUpdateTime -= Time.deltaTime;
        if (m_fUpdateTime > 0 || xyjClient.Setting == null)
        {
            return;
        }
        m_fUpdateTime = xyjClient.Setting.NetWorkStateUpdateTime;
        NetState newState = GetCurrentNetState();
        if (mCurrentNetwork != newState)
        {
            NetState oldState = mCurrentNetwork;
            mCurrentNetwork = newState;
            try
            {
                if (onChange != null)
                {
                    // Handlers run in registration order. An exception is logged and stops the
                    // remaining handlers for this change, while the new state stays stored.
                    onChange(newState, oldState);
                }
                
            }
            catch (Exception ex)
            {
                DebugLog.LogWarning(ex.ToString());
            }
            return;
            
        }
    }
}
