// Stand-in for iTween (Pixelplacement's tweening library for Unity). Written from the callers.
// ScaleTo moves the object's scale to the "scale" value over "time" seconds after "delay" seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 mFrom, mTo;
	float mTime, mDelay, mElapsed;
	bool mExpoIn;

	// a table from name, value, name, value...
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		if (target == null || args == null || !(args["scale"] is Vector3)) return;
		iTween tw = target.AddComponent<iTween>();
		tw.mFrom = target.transform.localScale;
		tw.mTo = (Vector3)args["scale"];
		tw.mTime = args["time"] != null ? Convert.ToSingle(args["time"]) : 1f;
		tw.mDelay = args["delay"] != null ? Convert.ToSingle(args["delay"]) : 0f;
		tw.mExpoIn = "easeInExpo".Equals(args["easetype"]);
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		float t = mTime > 0f ? Mathf.Clamp01((mElapsed - mDelay) / mTime) : (mElapsed >= mDelay ? 1f : 0f);
		if (mElapsed < mDelay) return;
		float f = mExpoIn ? (t <= 0f ? 0f : (float)Math.Pow(2.0, 10.0 * (t - 1.0))) : t;
		if (t >= 1f) f = 1f;
		transform.localScale = Vector3.LerpUnclamped(mFrom, mTo, f);
		if (t >= 1f) Destroy(this);
	}
}
