/*
 * A button that pops in with a scale tween and hides itself after a delay. Show sets a deadline
 * from the client setting or the 3-second default. Update calls Hide once that deadline passes.
 * Hide either deactivates at once or shrinks to zero and deactivates when the tween ends.
 */
using UnityEngine;

public class CInteractionBtn : MonoBehaviour {

    private const float c_AutoHideTime = 3;

	private bool mShowFlag = false;
	public bool ShowFlag
	{
		get { return mShowFlag; }
	}
	
	private float mHideTime = 0;

	void Awake()
	{
        UIButtonScale script = gameObject.GetComponent<UIButtonScale>();
        if(script != null)
        {
            Destroy(script);
        }
	}

	void Update()
	{
		// Hide clears the flag, so this fires only once for each Show.
		if(!mShowFlag || Time.time < mHideTime) return;
		
		Hide();
	}
	
	public void Show()
	{
        mShowFlag = true;
		mHideTime = xyjClient.Setting != null
			? Time.time + xyjClient.Setting.InteractionBtnAutoHideTime 
			: Time.time + c_AutoHideTime;

		if(gameObject != null)
			gameObject.SetActive(true);

		TweenScale tween = ObjectCommon.GetComponentAddIfNotExist<TweenScale>(gameObject);
		if(tween == null) return;
		tween.method = UITweener.Method.EaseInOut;
		tween.from = Vector3.zero;
		tween.to = Vector3.one;
		tween.duration = 0.2f;
		tween.ResetToBeginning();
		tween.PlayForward();

		// Clearing the callbacks drops the HideSelf set by an earlier Hide, so a hide cut short by
		// Show cannot deactivate the button again.
		if(tween.onFinished != null)
            tween.onFinished.Clear();
	}

	public void Hide(bool immediately = false)
	{
        mShowFlag = false;

		if(immediately) 
		{
			HideSelf();
			return;
		}

		TweenScale tween = ObjectCommon.GetComponentAddIfNotExist<TweenScale>(gameObject);
		if(tween == null) return;
		tween.method = UITweener.Method.EaseOut;
		tween.from = Vector3.one;
		tween.to = Vector3.zero;
		tween.duration = 0.2f;
		tween.ResetToBeginning();
		tween.PlayForward();

		
		// Set replaces any earlier callbacks, so only this shrink deactivates the object, once it
		// reaches zero scale.
		EventDelegate.Set(tween.onFinished, new EventDelegate.Callback(HideSelf));
	}

	private void HideSelf()
	{
		if(gameObject == null) return;
		gameObject.SetActive(false);
	}
}
