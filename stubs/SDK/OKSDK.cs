// Stand-in for the pay SDK (OKSDK's Android class com.oksdk.helper.UnityPluginInterface, which
// PlatformState reaches through AndroidJavaObject): the billing service. Its other calls do nothing
// (a device without it). A payment (OKSDKPay) is answered at once, through the callback the game
// listens to for a payment's result (onPayFinish on the object the call names), and always as not
// paid: {"code":0}.
namespace UnityEngine
{
	static class OKSDK
	{
		public const string ClassName = "com.oksdk.helper.UnityPluginInterface";

		public static void Call(string methodName, object[] args)
		{
			if (methodName != "OKSDKPay")
				return;
			GameObject receiver = GameObject.Find((string)args[0]);
			if (receiver != null)
				receiver.SendMessage("onPayFinish", "{\"code\":0}");
		}
	}
}
