using System;
using FenteDex;
using UnityEngine;

public class WebViewManager : Singleton<WebViewManager>
{
	private WebViewObject webObj;

	private void ReleaseWebObject()
	{
		if(webObj == null)
			return;

		GameObject.Destroy(webObj.gameObject);
		webObj = null;
	}

	public void OpenInternalApplication(string url)
	{
		if (string.IsNullOrEmpty(url))
			return;
#if !UNITY_EDITOR&&UNITY_ANDROID
		AndroidJavaClass playerClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
		if(jo != null) {
			jo.Call ("openInternalApplication", url);
		}
#endif
	}

	public void LoadURL(string url)
    {
        if (string.IsNullOrEmpty(url))
            return;

        if (webObj != null)
        {
            ReleaseWebObject();
        }
	
		GameObject gameObj = new GameObject("T3WebView");
		GameObject.DontDestroyOnLoad(gameObj);
		webObj = (WebViewObject)gameObj.AddComponent<WebViewObject>();
		webObj.Init((msg) =>
		{
			if (msg.Contains("exit"))
			{
				ReleaseWebObject();
			}
		});

		switch (Application.platform)
		{
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.IPhonePlayer:

                webObj.EvaluateJS(@"window.addEventListener('load', function() {" + 
									@"	window.Unity = {" +
									@"		call:function(msg) {" +
									@"			var iframe = document.createElement('IFRAME');" +
									@"			iframe.setAttribute('src', 'unity:' + msg);" +
									@"			document.documentElement.appendChild(iframe);" +
									@"			iframe.parentNode.removeChild(iframe);" +
									@"			iframe = null;" +
									@"		}" +
									@"	}}, false);");
				break;
		}
		webObj.EvaluateJS (
			@"window.addEventListener('load', function() {"+			
			@"function getEleByCls(clsName,doc,tagName) { "+
			@"var classElements = [];  "+
					@"allElements = doc.getElementsByTagName(tagName); "+
					@"for (var i=0; i< allElements.length; i++ ) { "+
					@"if (allElements[i].className == clsName ) { "+
					@"classElements[classElements.length] = allElements[i]; "+
					@"} "+
					@"} "+
	@"return classElements; "+
	@"}"+			
			@"var childWin = document.getElementsByTagName('iframe')[0].contentWindow;"+
			@"var btn = getEleByCls('dh_1',childWin.document, 'a')[0];"+
			@"btn.onclick = function() {"+
				@"alert(1);" +
				@"Unity.call('click');" +
				@"alert(2);" +
			@"};"+
		@"}, false);");

		webObj.LoadURL(url);
		webObj.SetVisibility(true);
	}

	public void EvaluateJS(string js)
	{
		if (string.IsNullOrEmpty(js) )
		{
			return;
		}

		if(webObj == null)
			return;
		webObj.EvaluateJS(js);
	}

	public bool IsViewShowing()
	{
		if (webObj == null)
			return false;

		return true;
	}
}
