using System;

public static class DeviceInfo
{
}
