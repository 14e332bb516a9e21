/*
 * Exposes the iOS GameSir native plugin to C#. Each private extern is bound with
 * DllImport("__Internal") to a symbol linked into the iOS app itself, and each public static
 * method forwards its call and return value unchanged. The set covers SDK setup, the pairing
 * settings view, connect and disconnect, connection state, button polling by number, both
 * thumbstick axes and the two analog triggers. Calls resolve only where those symbols are linked
 * in.
 */
using System.Runtime.InteropServices;

public class GamesirInputForIOS
{
	#region DLLImport
	[DllImport ("__Internal", EntryPoint="GamesirSDKInit")]
	private static extern void GamesirSDKInit();
	
	[DllImport ("__Internal", EntryPoint="GSGamePadShowSettingView")]
	private static extern void GSGamePadShowSettingView();
	
	[DllImport ("__Internal", EntryPoint="GSGamePadConnectGamePad")]
	private static extern void GSGamePadConnectGamePad();
	
	[DllImport ("__Internal", EntryPoint="GSGamePadDisConnect")]
	private static extern void GSGamePadDisConnect();

	[DllImport ("__Internal", EntryPoint="IsGamePadConnected")]
	private static extern bool IsGamePadConnected();

    [DllImport("__Internal", EntryPoint = "GSGamePadbuttonPressed")]
	private static extern bool  GSGamePadbuttonPressed(int button);
	
	[DllImport ("__Internal", EntryPoint="GSGamePadLeftThumbStickGetxAxis")]
	private static extern float GSGamePadLeftThumbStickGetxAxis();

	[DllImport ("__Internal", EntryPoint="GSGamePadLeftThumbStickGetyAxis")]
	private static extern float GSGamePadLeftThumbStickGetyAxis();

	[DllImport ("__Internal", EntryPoint="GSGamePadRightThumbStickGetxAxis")]
	private static extern float GSGamePadRightThumbStickGetxAxis();

	[DllImport ("__Internal", EntryPoint="GSGamePadRightThumbStickGetyAxis")]
	private static extern float GSGamePadRightThumbStickGetyAxis();
	
    /// <summary>
    /// The triggers are read as float values, apart from the boolean button query.
    /// </summary>
    [DllImport ("__Internal", EntryPoint="GSGamePadL2Getz")]
	private static extern float GSGamePadL2Getz();

	[DllImport ("__Internal", EntryPoint="GSGamePadR2Getz")]
	private static extern float GSGamePadR2Getz();
	#endregion

	#region PublicAPI
	public  static void GSGamesirSDKInit() {
		GamesirSDKInit();
	}

	public static void GamePadShowSettingView()
	{
		GSGamePadShowSettingView();
	}

	/// <summary>
	/// Returns nothing, so the connection state has to be polled through IsConnected.
	/// </summary>
	public static void GamePadScanAndConect()
	{
		GSGamePadConnectGamePad();
	}

	public static void GamePadDisconnect()
	{	
        GSGamePadDisConnect();
	}

	public static bool IsConnected()
	{
		return IsGamePadConnected();
	}
	
	/// <summary>
	/// The native result is returned as is, and no state is kept on the C# side.
	/// </summary>
	public static bool GamePadbuttonPressed(int button)
	{
        return GSGamePadbuttonPressed(button);
	}
	
	public static float GamePadLeftThumbStickGetxAxis()
	{
        return GSGamePadLeftThumbStickGetxAxis();
	}
	
	public static float GamePadLeftThumbStickGetyAxis()
	{
        return GSGamePadLeftThumbStickGetyAxis();
	}
	
	public static float GamePadRightThumbStickGetxAxis()
	{
        return GSGamePadRightThumbStickGetxAxis();
	}
	
	public static float GamePadRightThumbStickGetyAxis()
	{
        return GSGamePadRightThumbStickGetyAxis();
	}
	
	public static float GamePadL2Getz()
	{
        return GSGamePadL2Getz();
	}
	
	public static float GamePadR2Getz()
	{
        return GSGamePadR2Getz();
	}

	#endregion
}
