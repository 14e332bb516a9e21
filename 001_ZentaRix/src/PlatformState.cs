using UnityEngine;
using GamesirSDK;
using Assets.Scripts.Sys.Err;
using com.spilgames.unity.testing;

#if UNITY_IOS
#endif

public class PlatformState : IPlatformState
{
	AndroidJavaObject mAndroidObj;
	AndroidJavaObject mAndroidEventObj;

	public PlatformState() {}

	public void registerKeyBoardListenerIos() {}
	public void removeKeyBoardListenerIos() {}

	public void setMessageObjName(string objName) {}

	public void OKSDKInit(string objName, string ext) {
		if(mAndroidObj == null) {
			try {
				mAndroidObj = new AndroidJavaObject ("com.oksdk.helper.UnityPluginInterface");
			} catch(System.Exception e) {
				log ("init", e.ToString ());
			}
		}
		
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("OKSDKInit", new object[2]{objName,ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKInit-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKLogin(string objName, string ext) {
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("OKSDKLogin", new object[2]{objName,ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKLogin-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKCreateRole(string json) {
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("OKSDKCreateRole", json);
			}catch(System.Exception e) {
				Debug.LogError("OKSDKCreateRole-Exception is " + e.ToString());
			}
		}
	}

	public void onBindAccount(string objName, string ext) {
		UnityEngine.Debug.Log("onBindAccount");
		if (mAndroidObj != null) {
			try {
				mAndroidObj.Call("onBindAccount", ext);
				log("login", "ext is " + ext);
			} catch(System.Exception e) {
				Debug.LogError("OKSDKCreateRole-Exception is " + e.ToString());
			}
		}
	}

	public void onOpenUrl(string url, string ext) {
		Debug.Log ("onOpenUrl: " + url);
		if (mAndroidObj != null) {
			try {
				log("onOpenUrl", "url is: " + url + " ext: " + ext);
				mAndroidObj.Call("onOpenUrl", url, ext);
			} catch(System.Exception e) {
				Debug.LogError("onOpenUrl-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKEnterGame(string json) {
		if (mAndroidObj != null) {
			try{
				log("enterGame", "json is " + json);
				mAndroidObj.Call ("OKSDKEnterGame", json);
			}catch(System.Exception e) {
				Debug.LogError("OKSDKEnterGame-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKUpdateRoleLevel(string json) {
		if (mAndroidObj != null) {
			try{
				log("roleLevelUp", "json is " + json);
				mAndroidObj.Call ("OKSDKUpdateLevel", json);
			}catch(System.Exception e) {
				Debug.LogError("OKSDKUpdateLevel-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKLogout(string objName, string ext) {
		if (mAndroidObj != null) {
			try{
				log("logout", "ext is " + ext);
				mAndroidObj.Call ("OKSDKLogout", new object[2]{objName,ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKLogout-Exception is " + e.ToString());
			}
			
		}
	}
	
	public void OKSDKUserCenter(string ext) {
		if (mAndroidObj != null) {
			try{
				log("userCenter", "ext is " + ext);
				mAndroidObj.Call ("OKSDKUserCenter", new object[1]{ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKUserCenter-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKPay(string objName, string amount, string customInfo, string productName, string productId, string ext){
		if (mAndroidObj != null) {
			try{
				log("OKSDKPay", "info " + amount + " " + customInfo + " " + productName + " " + productId + " ext is " + ext);
				mAndroidObj.Call ("OKSDKPay", new object[6]{objName,amount,customInfo,productName,productId,ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKPay-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKEnterBBS(string ext){
		if (mAndroidObj != null) {
			try{
				log("enterBBS", "ext is " + ext);
				mAndroidObj.Call ("OKSDKEnterBBS", new object[1]{ext});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKEnterBBS-Exception is " + e.ToString());
			}
		}
	}
	
	public void facebookShare(string objectName, string receiveMethod, string shareInfo){
		if (mAndroidObj != null) {
			try{
				log ("facebookShare", "objectName: " + objectName + " receiveMethod: " + receiveMethod + " shareInfo: " + shareInfo);
				mAndroidObj.Call ("facebookShare", new object[3]{objectName,receiveMethod,shareInfo});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKfacebookShare-Exception is " + e.ToString());
			}
		}
	}
	
	public void EventNodeCollection(string eventId, string eventPid, string eventDesc, string gameId, string serverId, string userId, string roleId, string roleLv, string extJson) {
		try {
			if (mAndroidEventObj == null) {
				mAndroidEventObj = new AndroidJavaObject ("com.lk.event.Event");
			}
			if (mAndroidEventObj != null) {
				mAndroidEventObj.Call ("eventNodeCollection", new object[9]{eventId,eventPid,eventDesc,gameId,serverId,userId,roleId,roleLv,extJson});
			} else {
				UnityEngine.Debug.Log("======eventNodeCollection is null ============");
			}
		} catch(System.Exception e) {
			log("eventNodeCollection", e.ToString());
		}
	}

	public void iOSEventNodeCollection(string paramInfo){
		//----------------------------------------------埋点接口----------------------------------------
		if(string.IsNullOrEmpty(paramInfo)){
			return;
		}
	}

	
	public void SDKShare(string objectName, string shareInfoJson) {
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("sdkShare", new object[2]{objectName,shareInfoJson});
			}catch(System.Exception e) {
				Debug.LogError("SDKShare-Exception is " + e.ToString());
			}
		}
	}
	
	public void SDKService(string objectName, string serviceInfo) {
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("sdkService", new object[2]{objectName,serviceInfo});
			}catch(System.Exception e) {
				Debug.LogError("SDKService-Exception is " + e.ToString());
			}
		}
	}
	
	public void OKSDKExit(string objName) {
		if (mAndroidObj != null) {
			try{
				log("exit", string.Empty);
				mAndroidObj.Call ("OKSDKExit", new object[1]{objName});
			}catch(System.Exception e) {
				Debug.LogError("OKSDKExit-Exception is " + e.ToString());
			}
		}
	}
	
	public void log(string tag, string msg) {
		Debug.Log (tag + ":" + msg); 
	}

	public void GoogleAchievement(string achievementId){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("googleAchievement", new object[1]{achievementId});
			}catch(System.Exception e) {
				Debug.Log("GoogleAchievement:" + e.ToString());
			}
		}
	}

	public void ShowPopUpWindow(string key){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("showPopUpWindow", new object[1]{key});
			}catch(System.Exception e) {
				Debug.Log("ShowPopUpWindow:" + e.ToString());
			}
		}
	}

	public void NaverCafe(string isShow){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("NaverCafe", new object[1]{isShow});
			}catch(System.Exception e) {
				Debug.Log("NaverCafe:" + e.ToString());
			}
		}
	}

	public void FacebookShare(string objectName, string receiveMethod, string shareInfo){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("facebookShare", new object[3]{objectName,receiveMethod,shareInfo});
			}catch(System.Exception e) {
				Debug.Log("FacebookShare:" + e.ToString());
			}
		}
	}

	public void AchievedLevel(string level){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("achievedLevel", new object[1]{level});
			}catch(System.Exception e) {
				Debug.Log("achievedLevel:" + e.ToString());
			}
		}
	}

	public void CompletedTutorial(string tutorialName){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("completedTutorial", new object[1]{tutorialName});
			}catch(System.Exception e) {
				Debug.Log("completedTutorial:" + e.ToString());
			}
		}
	}

	public void SpentCredits(string contentId, string contentType, int totalValue){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("spentCredits", new object[3]{contentId,contentType,totalValue});
			}catch(System.Exception e) {
				Debug.Log("spentCredits:" + e.ToString());
			}
		}
	}

	public void UnlockedAchievement(string description){
		if (mAndroidObj != null) {
			try{
				mAndroidObj.Call ("unlockedAchievement", new object[1]{description});
			}catch(System.Exception e) {
				Debug.Log("unlockedAchievement:" + e.ToString());
			}
		}
	}
}
