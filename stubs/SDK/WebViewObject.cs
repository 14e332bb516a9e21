// Stand-in for the Unity WebView plugin's WebViewObject (an in-game browser view). Written from the callers.
// There is no browser here: the view holds its page address, visibility and the scripts given to it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	Action<string> mCallback;
	string mUrl;
	bool mVisible;
	List<string> mScripts = new List<string>();

	// cb gets the messages the page sends to the game
	public void Init(Action<string> cb) { mCallback = cb; }

	public void LoadURL(string url) { mUrl = url; }

	public void SetVisibility(bool visible) { mVisible = visible; }

	public void EvaluateJS(string js) { mScripts.Add(js); }
}
