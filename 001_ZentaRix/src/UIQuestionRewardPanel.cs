/*
 * Shows a short right-or-wrong result popup with up to Setting.MaxRewardTipsCount reward lines and
 * a sound. A UIQuestionRewardData passed to OnShow drives it. Awake looks up all child objects by
 * path once. OnShow starts a countdown that Update runs, and the panel closes itself after
 * TOTAL_TIME seconds or when its background is clicked.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using game_framwork;
using T3Sheets;
using static xyjClient;


public class UIQuestionRewardPanel : GameUIPanelBase
{
	private GameObject mObj_Right;
	private UIDynamicEffect mPar_Right;
	private AudioSource mAu_FinishSound;
	private GameObject mObj_Wrong;
	private UIDynamicEffect mPar_Wrong;
	private GameObject[] mObj_Reward;
	private ExUIRichLabel[] mLbl_Reward;
	/// <summary>
	/// The lifetime in seconds of each showing of the popup.
	/// </summary>
	private float TOTAL_TIME = 2.0f;

	private bool mStartTimer;
	private float mTotalTime;

	void Awake()
	{
		GameObject obj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

		GameObject obj_0 = ObjectCommon.GetChild(obj, "effect1", false);
		mPar_Right = obj_0.GetComponentInChildren<UIDynamicEffect>();

		GameObject obj_1 = ObjectCommon.GetChild(obj, "effect2", false);
		mPar_Wrong = obj_1.GetComponentInChildren<UIDynamicEffect>();

		mObj_Right = ObjectCommon.GetChild(obj, "lv_right", false);
		mObj_Wrong = ObjectCommon.GetChild(obj, "lv_wrong", false);
		// Both result markers start hidden, so only the one that OnShow selects is ever visible.
		mObj_Right.SetActive(false);
		mObj_Wrong.SetActive(false);

		GameObject obj_2 = ObjectCommon.GetChild(obj, "music", false);
		mAu_FinishSound = obj_2.GetComponentInChildren<AudioSource>();

		mLbl_Reward = new ExUIRichLabel[Setting.MaxRewardTipsCount];
		mObj_Reward = new GameObject[Setting.MaxRewardTipsCount];
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < Setting.MaxRewardTipsCount; i++)
		{
			// The builder is cleared before each path, giving "lv1/rl1" and "lv1" for i = 0,
			// "lv2/rl1" and "lv2" for i = 1, and so on.
			sb.Length = 0;
			sb.AppendFormat("lv{0}/rl1", i + 1);
			mLbl_Reward[i] = ObjectCommon.GetChildRichLabel(obj, sb.ToString());

			sb.Length = 0;
			sb.AppendFormat("lv{0}", i + 1);
			mObj_Reward[i] = ObjectCommon.GetChild(obj, sb.ToString(), false);
		}


		GameObject ss1 = ObjectCommon.GetChild(obj, "ss1", false);
		if (ss1 != null)
		{
			UIEventListener uil = UIEventListener.Get(ss1);
			if (uil != null)
				uil.onClick = OnBgClick;
		}

		ResetTimer();
	}

	void Update()
	{
		if (mStartTimer)
		{
			// With TOTAL_TIME 2.0, the panel stays up for about two seconds of frame time and then
			// closes.
			mTotalTime -= Time.deltaTime;
			if (mTotalTime < 0)
			{
				// Resetting first stops the countdown, so Stop runs only once per showing.
				ResetTimer();
				Stop();
			}
		}
	}

	void OnBgClick(GameObject go)
	{
		GameUIManager.instance.ShowWindow("questionawardtips_panel", false);
	}

	public override void OnShow(object showParam = null)
	{
		StartTimer();

		UIQuestionRewardData data = showParam as UIQuestionRewardData;
		// A missing payload is treated as a wrong answer.
		if (data == null || !data.IsRight)
			FlushWrong();
		else
			FlushRight();

		FlushRewardItems(data);

		PlaySound();
	}

	public override void OnClose()
	{

	}

	public override void OnRemove()
	{

	}

	void FlushRewardItems(UIQuestionRewardData data)
	{
		if (mObj_Reward == null || mLbl_Reward == null)
			return;

		if (data == null || data.GainItems == null)
		{
			for (int i = 0; i < Setting.MaxRewardTipsCount; i++)
			{
				if (mObj_Reward[i] == null)
					continue;
				mObj_Reward[i].SetActive(false);
			}
			return;
		}

		for (int i = 0; i < Setting.MaxRewardTipsCount; i++)
		{
			if (mObj_Reward[i] == null || mLbl_Reward[i] == null)
				continue;

			// With two gain items, slots 0 and 1 are shown and the rest are hidden.
			if (data.GainItems.Count <= i || data.GainItems[i] == null)
			{
				mObj_Reward[i].SetActive(false);
				continue;
			}

			mObj_Reward[i].SetActive(true);
			ItemSheet item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(data.GainItems[i].sheet_id);
			// If the item sheet is not found, the slot stays active and keeps its earlier text.
			if (item == null)
				continue;
			mLbl_Reward[i].text = ClientRTextSupport.GetRewardRTextEx(item, data.GainItems[i].count);
		}
	}

	void PlaySound()
	{
		if (mAu_FinishSound != null)
		{
			// Stopping first makes the sound restart from the beginning on every showing.
			mAu_FinishSound.Stop();
			mAu_FinishSound.Play();
		}
	}

	void FlushRight()
	{
		if (mObj_Right != null)
			mObj_Right.SetActive(true);

		if (mObj_Wrong != null)
			mObj_Wrong.SetActive(false);

		if (mPar_Right != null)
			mPar_Right.OnPlay();
	}

	void FlushWrong()
	{
		if (mObj_Wrong != null)
			mObj_Wrong.SetActive(true);

		if (mObj_Right != null)
			mObj_Right.SetActive(false);

		if (mPar_Wrong != null)
			mPar_Wrong.OnPlay();
	}

	void ResetTimer()
	{
		mTotalTime = TOTAL_TIME;
		mStartTimer = false;
	}

	void Stop()
	{
		if (GameUIManager.instance.IsPanelVisible("questionawardtips_panel"))
			GameUIManager.instance.ShowWindow("questionawardtips_panel", false);
	}

	void StartTimer()
	{
		mTotalTime = TOTAL_TIME;
		mStartTimer = true;
	}
}


/// <summary>
/// The payload for the reward popup. By default it reports a wrong answer with an empty reward
/// list.
/// </summary>
public class UIQuestionRewardData
{
	public UIQuestionRewardData()
	{
		IsRight = false;
		GainItems = new List<ZentaRix.PBMsgItemQuantity>();
	}

	public bool IsRight { set; get; }
	public List<ZentaRix.PBMsgItemQuantity> GainItems { set; get; }
}
