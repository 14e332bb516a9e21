/*
 * Shows a short stack of floating messages taken from the CustomMsgManager singleton, using row
 * objects cloned from a "template" or "template_ex" child and kept in a pool. FlushMsgInfo reads
 * the manager's pending list and puts each message on a pooled or new row. It sets an expiry of
 * Time.time plus last_time, starts the row's appear tween and plays its sound, then tells the
 * manager to Clear. Each frame, Update first expires rows and returns faded ones to cacheMsgList,
 * then restacks the rest so the newest sits at first_item_y. When max_cnt rows are already shown,
 * the oldest is pooled at once without fading.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using GamesirSDK;

public class
CustomMsgList : MonoBehaviour 
{
	public enum EmMsgShowType
	{
		Top2Bottom = 0,
		Bottom2Top,
	}

	public float				start_x;

	private GameObject			templateObj;//拿来复制的item 普通字体
	private GameObject			templateObjEx;

	public EmMsgShowType		msg_show_type = EmMsgShowType.Bottom2Top;//message的排序方式
	public int					max_cnt = 3;//最多显示的条数
	public float				last_time = 0.5f;//显示的时间
	/// <summary>
	/// The newest row sits at this y; each older row is offset by interval_height, upward for
	/// Bottom2Top and downward for Top2Bottom.
	/// </summary>
	public float				first_item_y = -160f;
	public float				interval_height = 54f;
	public float				appear_alpha = 0.4f;//出现时的初始透明度
	public float				appear_scale = 0.2f;
	/// <summary>
	/// curShowMsgList is oldest first, because rows are appended; cacheMsgList holds inactive rows
	/// waiting for reuse.
	/// </summary>
	private List<CustomMsgUIItem>	curShowMsgList = new List<CustomMsgUIItem>();
	private List<CustomMsgUIItem>	cacheMsgList = new List<CustomMsgUIItem>();

	void Awake()
	{
		// Without the plain template the whole list disables itself; templates are deactivated so
		// that only clones are ever visible.
		templateObj = ObjectCommon.GetChild(gameObject, "template", false);
		if (templateObj == null)
		{
			gameObject.SetActive(false);
		}
		else
		{
			templateObj.SetActive(false);
		}
        templateObjEx = ObjectCommon.GetChild(gameObject, "template_ex", false);
        if (templateObjEx != null)
        {
            templateObjEx.SetActive(false);
        }
	}

	void Update()
	{
		// Expiry runs before positioning so that rows pooled this frame no longer take a slot.
		ComputeTimeValid();
		ComputePosition();
	}

	private void
	ComputeTimeValid()
	{
		if (curShowMsgList == null || cacheMsgList == null)
			return;

		float cur_time = Time.time;
		CustomMsgUIItem item = null;
		int i = 0;
		// i only advances when the row stays, because RemoveAt shifts the next row into slot i; an
		// expired row starts fading and is pooled only once IsHide reports its fade is done.
		while (i < curShowMsgList.Count)
		{
			item = curShowMsgList[i];
			if (item == null)
			{
				curShowMsgList.RemoveAt(i);
				continue;
			}
			if (cur_time >= item.valid_time)
			{
				item.DisAppear();
			}
			if (item.IsHide())
			{
				curShowMsgList.RemoveAt(i);
				item.SetActive(false);
				cacheMsgList.Add(item);
			}
			else 
			{
				++i;
			}
		}
	}

	private void
	ComputePosition()
	{
		if (curShowMsgList == null)
			return;

		Vector3 pos = Vector3.zero;

		CustomMsgUIItem item = null;
		int valid_cnt = 0;
		// Walks from newest to oldest so the newest row gets slot 0; with -160 and 54 in
		// Bottom2Top, three rows land at -160, -106 and -52, and null entries use no slot.
		for (int i = curShowMsgList.Count - 1; i >= 0; --i)
		{
			item = curShowMsgList[i];
			if (item == null)
				continue;
			pos.Set(start_x, first_item_y, 0f);
			if (msg_show_type == EmMsgShowType.Bottom2Top)
			{
				pos.y += valid_cnt * interval_height;
			}
			else
			{
				pos.y -= valid_cnt * interval_height;
			}
			item.SetPos(pos);
			++valid_cnt;
		}
	}

	void OnDestroy()
	{
		if (curShowMsgList != null)
			curShowMsgList.Clear();
		if (cacheMsgList != null)
			cacheMsgList.Clear();
	}

	void OnDisable()
	{
		// Disabling pools every shown row at once, with no fade.
		HideAllMsgs();
	}

	void HideAllMsgs()
	{
		if (curShowMsgList == null || curShowMsgList.Count == 0 || cacheMsgList == null)
			return;

		CustomMsgUIItem item = null;

		for (int i = 0; i < curShowMsgList.Count; ++i)
		{
			item = curShowMsgList[i];
			if (item == null)
				continue;

			item.SetActive(false);

			cacheMsgList.Add(item);
		}
		curShowMsgList.Clear();
	}

	CustomMsgUIItem
	GetCustomMsgUIItem(bool isRichLabel)
	{
		CustomMsgUIItem item = null;
		if (cacheMsgList != null)
		{
			// Takes the first cached row of the same label kind; rows of the other kind stay
			// cached.
			for (int i = 0; i < cacheMsgList.Count; i++)
			{
				item = cacheMsgList[i];
				if (item == null || item.isRichLabel != isRichLabel)
					continue;

				cacheMsgList.RemoveAt(i);

				return item;
			}
		}

		GameObject obj = null;
		if (!isRichLabel)
		{
			// Returns null when the matching template is missing, and FlushMsgInfo then skips that
			// message.
			if (templateObj == null)
				return null;

			obj = Instantiate(templateObj) as GameObject;
		}
		else 
		{
			if (templateObjEx == null)
				return null;

			obj= Instantiate(templateObjEx) as GameObject;
		}

		if (obj == null)
			return null;
		item = obj.AddComponent<CustomMsgUIItem>();
		obj.transform.parent = transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localRotation = Quaternion.identity;

		item.isRichLabel = isRichLabel;
		
		return item;
	}

	void CacheFirstCustomUIItem()
	{
		if (curShowMsgList == null || curShowMsgList.Count == 0 || cacheMsgList == null)
			return;

		// The oldest entry is removed even when null; a real row is hidden and pooled without
		// fading.
		CustomMsgUIItem old_one = curShowMsgList[0];
		curShowMsgList.RemoveAt(0);

		if (old_one == null)
			return;
		old_one.SetActive(false);
		cacheMsgList.Add(old_one);
	}

	public void
	FlushMsgInfo()
	{
		List<CustomMsgManager.CCustomMsgData> sys_list = FenteDex.Singleton<CustomMsgManager>.GetInstance().GetCustomMsgData();
		if (sys_list == null || sys_list.Count == 0)
			return ;

		if (curShowMsgList == null)
			return;

		// All messages in one flush share one expiry: at Time.time 10 with last_time 0.5, they all
		// start fading at 10.5.
		float valid_end_time = Time.time + last_time;
		CustomMsgUIItem item = null;
		CustomMsgManager.CCustomMsgData msg_data = null;
		for (int i = 0; i < sys_list.Count; ++i)
		{
			msg_data = sys_list[i];
			if (msg_data == null)
				continue;

			// The check runs per message, so with max_cnt 3 and five pending messages, earlier
			// messages from the same flush get pushed out.
			if (curShowMsgList.Count >= max_cnt)
			{
				CacheFirstCustomUIItem();
			}

			item = GetCustomMsgUIItem(msg_data.isRichLabel);
			if (item == null)
				continue;

			curShowMsgList.Add(item);
			// Activation must come before SetText and Appear: clones of the inactive template
			// start inactive, and the row's Awake, which finds its label and tweens, runs only
			// once the object is active.
			item.SetActive(true);
			item.valid_time = valid_end_time;
			item.SetText(msg_data.text, msg_data.styleName);
			item.Appear(appear_alpha, appear_scale);
            FenteDex.Singleton<AudioManager>.GetInstance().PlayAudioSimple(msg_data.audioName, -1f);
		}

		ComputePosition();

		// Clear moves the consumed data into the manager's reuse cache, so it must follow the loop
		// that reads it.
		FenteDex.Singleton<CustomMsgManager>.GetInstance().Clear();
	}

	public bool
	IsEmpty()
	{
		// Also reports empty when the list is null.
		if (curShowMsgList != null && curShowMsgList.Count > 0)
			return false;
		return true;
	}

	/// <summary>
	/// One message row: Appear plays its alpha and scale tweens forward, DisAppear reverses them,
	/// and IsHide tells when that reverse has had time to finish.
	/// </summary>
	class CustomMsgUIItem : MonoBehaviour
	{
		private UILabel			label;
		public float			valid_time;

		private TweenAlpha		bgTa;
		private TweenAlpha		labelTa;
		private TweenScale		twScale;

		private bool			showFlag;
		private float			disAppearTime;

		public bool				isRichLabel;	//是否为富文本格式
		private ExUIRichLabel	richLabel;		//富文本格式的label

		void Awake()
		{
			label			= ObjectCommon.GetChildUILabel(gameObject, "label");
			richLabel		= ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
			bgTa			= ObjectCommon.GetChildComponent<TweenAlpha>(gameObject, "ss1");
			// Alpha tweens are optional and start disabled so they only play through Appear; a
			// TweenScale is added when absent.
			if (bgTa != null)
			{
				bgTa.enabled = false;
			}
			labelTa			= ObjectCommon.GetChildComponent<TweenAlpha>(gameObject, "label");
			if (labelTa != null)
			{
				labelTa.enabled = false;
			}
			twScale			= ObjectCommon.GetComponentAddIfNotExist<TweenScale>(gameObject);
		}

		public void
		SetText(string msg, string styleName)
		{
			// Rich rows get only their text, with no style applied.
			if (isRichLabel)
			{
				if (richLabel != null)
					richLabel.text = msg;
				return;
			}

			if (label == null)
				return ;

			label.text = string.Empty;

			ExUIRichFontStyle font_style = ExUIRichStyle.GetFontStyle(styleName);
			// An unknown style or missing font info shows the text with whatever settings the
			// label already has.
			if (font_style == null)
			{
				label.text = msg;
				return ;
			}

			ExUIFont font_info = font_style.GetFontInfo();
			if (font_info == null)
			{
				label.text = msg;
				return ;
			}

			Color color = font_info.mFontColor;
			UIFont ui_font = font_style.GetFont();
			if (ui_font != null)
			{
				label.bitmapFont = ui_font;
			}
			else
			{
				label.trueTypeFont = font_info.TrueColorFont;
			}
			label.color = color;
            label.overflowMethod = UILabel.Overflow.ResizeFreely;
			//渐变
			if (font_info.mIsOpenGradient)
			{
				label.gradientTop = font_info.mGradientUpColor;
				label.gradientBottom = font_info.mGradientDownColor;
				label.applyGradient = true;
			}
			else
			{
				label.applyGradient = false;
			}
			// 描边
			if (font_info.mIsOutLineFlag)
			{
				// With hardware level at least 1 and the config check passing, a shadow with
				// spacing 2 replaces the outline, and the outline colour and width go unused.
				if (HardWareQuality.HardWareLevel >= 1 && FenteDex.Singleton<FxOpConfigManager>.GetInstance().IsCurMapChangeHeadDynamicInfo())
				{
					label.effectStyle = UILabel.Effect.Shadow;
					label.spacingX = (int)2;
					label.spacingY = (int)2;
				}
				else
				{
					label.effectStyle = UILabel.Effect.Outline; 
					label.effectColor = font_info.mOutLineColor;
					label.effectDistance = new Vector2(font_info.mOutLineWidth, font_info.mOutLineWidth);
				}
			}
			else
			{
				label.effectStyle = UILabel.Effect.None;
			}
			label.text = msg;
		}

		public void
		SetPos(Vector3 pos)
		{
			if (transform == null)
				return;
			transform.localPosition = pos;
		}

		public void
		SetActive(bool active)
		{
			if (gameObject == null || gameObject.activeSelf == active)
				return;

			gameObject.SetActive(active);
		}

		public void
		Appear(float appearAlpha, float appearScale)
		{
			if (bgTa != null)
			{
				// Appear sets from/to afresh each time, so a row reused after DisAppear's swap
				// still fades in: with defaults, alpha 0.4 to 1 and scale 0.2 to 1.
				bgTa.from = appearAlpha;
				bgTa.to = 1f;
				bgTa.value = bgTa.from;
				bgTa.ResetToBeginning();
				bgTa.PlayForward();
			}

			if (labelTa != null)
			{
				labelTa.from = appearAlpha;
				labelTa.to = 1f;
				labelTa.value = labelTa.from;
				labelTa.ResetToBeginning();
				labelTa.PlayForward();
			}

			if (twScale != null)
			{
				twScale.from = Vector3.one * appearScale;
				twScale.to = Vector3.one;
				twScale.value = twScale.from;
				twScale.ResetToBeginning();
				twScale.PlayForward();
			}

			showFlag = true;
		}

		public void
		DisAppear()
		{
			// ComputeTimeValid calls this every frame after expiry; showFlag makes only the first
			// call swap the tweens, so later calls don't swap them back.
			if (!showFlag)
				return;

			float cur_time = Time.time;
			float duration = 0f;
			float temp = 0f;
			if (bgTa != null)
			{
				// Swapping from/to and playing forward runs the appear tween in reverse;
				// disAppearTime uses the longest of the tween durations.
				temp = bgTa.to;
				bgTa.to = bgTa.from;
				bgTa.from = temp;
				bgTa.value = bgTa.from;
				bgTa.ResetToBeginning();
				bgTa.PlayForward();
				duration = bgTa.duration;
			}

			if (labelTa != null)
			{
				temp = labelTa.to;
				labelTa.to = labelTa.from;
				labelTa.from = temp;
				labelTa.value = labelTa.from;
				labelTa.ResetToBeginning();
				labelTa.PlayForward();
				duration = labelTa.duration > duration ? labelTa.duration : duration;
			}

			if (twScale != null)
			{
				Vector3 st = twScale.to;
				twScale.to = twScale.from;
				twScale.from = st;
				twScale.value = twScale.from;
				twScale.ResetToBeginning();
				twScale.PlayForward();
				duration = twScale.duration > duration ? twScale.duration : duration;
			}
			
			showFlag = false;
			disAppearTime = cur_time + duration;
		}

		public bool
		IsHide()
		{
			if (showFlag)
				return false;
			// A fade starting at 10.5 with a longest tween of 0.3 ends at 10.8; with no tweens the
			// row is hidden in the same frame.
			return Time.time >= disAppearTime;
		}
	}
}
