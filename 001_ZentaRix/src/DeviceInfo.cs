using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Facts about the device the client runs on, for login reports and connection set-up.
/// </summary>
public static class DeviceInfo
{
    /// <summary>"None" without network, else "WiFi" or "Carrier".</summary>
    public static string netWork
    {
        get
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.NotReachable:
                    return "None";
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    return "Carrier";
                default:
                    return "WiFi";
            }
        }
    }

    /// <summary>Hardware address of the first working non-loopback interface, hex without separators; empty when none.</summary>
    public static string GetMacAddress()
    {
        try
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length > 0)
                {
                    return BitConverter.ToString(mac).Replace("-", string.Empty);
                }
            }
        }
        catch (NetworkInformationException)
        {
        }
        return string.Empty;
    }

    public static string GetSystemInfo()
    {
        return SystemInfo.operatingSystem;
    }

    public static string GetModelVersion()
    {
        return SystemInfo.deviceModel;
    }

    /// <summary>1 when the device has less memory than the settings require (and the check is on), else 0.</summary>
    public static int checkDeviceLimit()
    {
        FenteDex.GameSetting setting = xyjClient.Setting;
        if (setting != null && setting.IsCheckLowMemorySize && SystemInfo.systemMemorySize < setting.LowMemorySize)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Resolves the host to the address to connect to and its family (IPv4 preferred, else the
    /// first IPv6 address). An unresolvable host is passed through unchanged as IPv4.
    /// </summary>
    public static void GetIPType(string host, string port, out string ip, out AddressFamily family)
    {
        ip = host;
        family = AddressFamily.InterNetwork;
        IPAddress literal;
        if (IPAddress.TryParse(host, out literal))
        {
            family = literal.AddressFamily;
            return;
        }
        try
        {
            IPAddress[] addresses = Dns.GetHostAddresses(host);
            IPAddress chosen = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork);
            if (chosen == null)
            {
                chosen = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetworkV6);
            }
            if (chosen != null)
            {
                ip = chosen.ToString();
                family = chosen.AddressFamily;
            }
        }
        catch (SocketException)
        {
        }
        catch (ArgumentException)
        {
        }
    }
}
