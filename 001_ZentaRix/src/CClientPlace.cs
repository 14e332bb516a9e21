/*
 * Describes a numbered zone on one map around a base point and tests whether positions fall inside
 * it, storing the radius squared so checks skip a square root.
 */
using System;
using UnityEngine;
using Pb = Google.Protobuf;
using proto = Google.Protobuf;
using Common;
using GateProto;

public class CClientPlace
{
	public const int InvalidClientPlaveID = -1;
	private int mID;
	private UInt16 mMapID;
	private Vector3 mBase;
	private float mSqrRadius;

	public CClientPlace(int nID, UInt16 uMapID, Vector3 v3Base, float fRadius)
	{
		mID = nID;
		mMapID = uMapID;
		mBase = v3Base;
		mSqrRadius = fRadius * fRadius;
	}

	public int GetID()
	{
		return mID;
	}

	public void SetBase(Vector3 v3Pos)
	{
		mBase = v3Pos;
	}

	public void SetRadius(float fRadius)
	{
		mSqrRadius = fRadius * fRadius;
	}

	public bool IsInPlace(UInt16 uMapID, Vector3 v3Pos, bool needY=false)
	{
		if (mMapID != uMapID)
		{
			return false;
		}

		Vector3 v3Delta = v3Pos - mBase;
		// Without needY the height is ignored: base (0,0,0), radius 2, point (1,5,1) gives 2 ≤ 4,
		// inside.
		if (!needY)
		{
			v3Delta.y = 0;	// 检查平面距离
		}
		if (v3Delta.sqrMagnitude > mSqrRadius)
		{
			return false;
		}
		return true;
	}
};
