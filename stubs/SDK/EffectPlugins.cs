// Stand-in for three Unity effect plugin components found on the game's effect prefabs:
// UIParticleSystem (particles drawn in the UI), MeleeWeaponTrail (the sword-swing trail) and
// ChainLightingFx (the chain-lightning line). Written from the callers; nothing is drawn, the
// components only hold what is set on them.
using UnityEngine;

public class UIParticleSystem : MonoBehaviour
{
}

public class MeleeWeaponTrail : MonoBehaviour
{
	// The weapon and the two ends of its blade the trail follows; emitting between Play and Stop.
	private Transform mWeapon;
	private Transform mTipHead;
	private Transform mTipEnd;
	private bool mEmit;

	public void Init(Transform weapon, Transform tipHead, Transform tipEnd)
	{
		mWeapon = weapon;
		mTipHead = tipHead;
		mTipEnd = tipEnd;
	}

	public void Play()
	{
		mEmit = true;
	}

	public void Stop()
	{
		mEmit = false;
	}
}

public class ChainLightingFx : MonoBehaviour
{
	// The world point the lightning runs to.
	private Vector3 mTarget;

	public void SetChainTarget(Vector3 target)
	{
		mTarget = target;
	}
}
