// Stand-in for the Gamesir gamepad SDK (namespaces Gamesir and GamesirSDK). Written from the callers.
// No Gamesir pad is attached to this machine: connecting finds none, buttons read up and axes 0.
namespace Gamesir
{
	public enum GamepadNumber { One }

	public static class GamesirInput
	{
		static bool mConnected = false;

		public static void onStart() { }
		public static void setHiddenConnectIcon() { }
		// looks for a pad; there is none to find
		public static void AutoConnectToGCM() { mConnected = false; }
		public static void DisConnectGCM() { mConnected = false; }
		public static bool isGCMConnected() { return mConnected; }

		public static bool GetButtonA(GamepadNumber pad) { return false; }
		public static bool GetButtonB(GamepadNumber pad) { return false; }
		public static bool GetButtonX(GamepadNumber pad) { return false; }
		public static bool GetButtonY(GamepadNumber pad) { return false; }
		public static bool GetButtonL1(GamepadNumber pad) { return false; }
		public static bool GetButtonL2(GamepadNumber pad) { return false; }
		public static bool GetButtonR1(GamepadNumber pad) { return false; }
		public static bool GetButtonR2(GamepadNumber pad) { return false; }
		public static bool GetButtonSELECT(GamepadNumber pad) { return false; }
		public static bool GetButtonSTART(GamepadNumber pad) { return false; }
		public static bool GetButtonTHUMBL(GamepadNumber pad) { return false; }
		public static bool GetButtonTHUMBR(GamepadNumber pad) { return false; }

		public static float GetL3DX(GamepadNumber pad) { return 0f; }
		public static float GetL3DY(GamepadNumber pad) { return 0f; }
		public static float GetR3DZ(GamepadNumber pad) { return 0f; }
		public static float GetR3DRZ(GamepadNumber pad) { return 0f; }
		public static float GetHATX(GamepadNumber pad) { return 0f; }
		public static float GetHATY(GamepadNumber pad) { return 0f; }
	}
}

namespace GamesirSDK
{
	// the game's files name this namespace in using lines and take nothing from it
	internal static class GamesirSDKNamespace { }
}
