/*
 * Filters UI presses while an object holds input focus. When its component starts on a UICamera
 * object, it installs a hook that routes each check by code to one of three static tests. All
 * state is static, so every instance shares the focus object, drag object, skip list, recording
 * text and callbacks. Outside code sets these fields, and the tests clear them and fire the
 * callbacks once the focus or drag object is hit. CheckCanDragEnd clears mIsLockFocusObj, which
 * CheckCanPress requires before it reacts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class MaskPressManager : MonoBehaviour
{
	public delegate void OnFocusEnd();
	public delegate void OnDragEnd();
	public delegate void OnFocusClick();

	public static OnFocusEnd mFocusEnd;
	public static OnFocusEnd mDragEnd;
	public static OnFocusClick mFocusClick;

	public static GameObject mFocusGameObj = null;
	
	private static BetterList<GameObject> mSkipObjs = new BetterList<GameObject>();
	
	public static bool mForcefocus = false;
	public static bool mRecordClick = false;
	static GameObject mLastClickObj = null;
	public static string mRecordStr = string.Empty;

	public static GameObject mDragGameObj = null;
	public static bool mIsLockFocusObj = true;

	void Start()
	{
		UICamera uiCamera = this.gameObject.GetComponent<UICamera>();
		if (uiCamera != null)
		{
			uiCamera.onCanPress = new UICamera.CanPress(CanPress);
		}
	}

	/// <summary>
	/// Code 1 goes to CanPress, 2 to CheckCanPress, 3 to CheckCanDragEnd; any other code returns
	/// true.
	/// </summary>
	bool CanPress(int code, GameObject currentObj)
	{
		switch (code)
		{
		case 1:
			return CanPress(currentObj);
		case 2:
			return CheckCanPress(currentObj);
		case 3:
			return CheckCanDragEnd(currentObj);
		}

		return true;
	}

	public static bool CanPress(GameObject currentObj)
	{
		// 是否记录点击的物体
		if (mRecordClick && currentObj != mLastClickObj && currentObj != null)
		{
			string name = currentObj.name;

			Transform trans = currentObj.transform.parent;
			while (trans != null && !trans.name.Equals("UI Root"))
			{
				name = trans.name + "/" + name;
				trans = trans.parent;
			}

			mRecordStr = mRecordStr + "\r\n" + name;
		}

		// Returns true only when a different object is pressed, that object is not in the skip
		// list, forced focus is on, and the mouse ray misses the focus object. Every other case
		// returns false.
		if (mFocusGameObj != null && mFocusGameObj != currentObj)
		{
			if (mSkipObjs.Contains(currentObj))
			{
				return false;
			}
			else
			{
				// 如果只有碰不到强制焦点一个物体，才不允许点击
				if (mForcefocus == true)
				{
					Ray cameraRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);

					RaycastHit[] rayHits = Physics.RaycastAll(cameraRay, float.PositiveInfinity);
					bool bIsHit = false;
					for (int i = 0; i < rayHits.Length; ++i)
					{
						RaycastHit rayHit = rayHits[i];
						if (rayHit.collider != null && rayHit.collider.gameObject == mFocusGameObj)
						{
							bIsHit = true;
						}
					}

					if (bIsHit == false)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Acts only once the focus lock is released. Without forced focus, any press ends focus. With
	/// forced focus, a miss fires mFocusClick and returns false, and a hit ends focus.
	/// </summary>
	public static bool CheckCanPress(GameObject currentObj)
	{
		if (mIsLockFocusObj == false && mFocusGameObj != null)
		{
			if (mForcefocus == false)
			{
				if (mFocusEnd != null)
				{
					mFocusEnd();
					// The end callback is cleared after firing, so it runs once.
					mFocusEnd = null;
				}
				mFocusGameObj = null;
				return true;
			}
			else
			{
				Ray cameraRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);

				RaycastHit[] rayHits = Physics.RaycastAll(cameraRay, float.PositiveInfinity);
				bool bIsHit = false;
				for (int i = 0; i < rayHits.Length; ++i)
				{
					RaycastHit rayHit = rayHits[i];
					if (rayHit.collider != null && rayHit.collider.gameObject == mFocusGameObj)
                    {
						bIsHit = true;
                    }
				}

				if (bIsHit == false)
				{
					if (mFocusClick != null)
					{
						mFocusClick();
					}
				}
				else
				{
					if (mFocusEnd != null)
					{
						mFocusEnd();
						mFocusEnd = null;
                        mFocusGameObj = null;
					}
					return true;
				}
			}
		}

		return false;
	}
	/// <summary>
	/// True only when the mouse ray hits the drag object; that fires the drag-end callback once,
	/// clears the drag object and unlocks focus.
	/// </summary>
	public static bool CheckCanDragEnd(GameObject currentObj)
	{
		if (mDragGameObj != null)
		{
			Ray cameraRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);

			RaycastHit[] rayHits = Physics.RaycastAll(cameraRay, float.PositiveInfinity);
			bool bIsHit = false;
			for (int i = 0; i < rayHits.Length; ++i)
			{
				RaycastHit rayHit = rayHits[i];
				if (rayHit.collider != null && rayHit.collider.gameObject == mDragGameObj)
					bIsHit = true;
			}

			if (bIsHit)
			{
				if (mDragEnd != null)
				{
					mDragEnd();
					mDragEnd = null;
				}
				mDragGameObj = null;
				mIsLockFocusObj = false;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Duplicates are not added; true for any non-null object.
	/// </summary>
	public static bool AddSkipObj(GameObject obj)
	{
		if (mSkipObjs == null || obj == null)
			return false;

		if (!mSkipObjs.Contains(obj))
			mSkipObjs.Add(obj);

		return true;
	}

	/// <summary>
	/// Returns true even if the object was not in the list.
	/// </summary>
	public static bool RemoveSkipObj(GameObject obj)
	{
		if (mSkipObjs == null || obj == null)
			return false;

		if (mSkipObjs.Contains(obj))
			mSkipObjs.Remove(obj);

		return true;
	}
}
