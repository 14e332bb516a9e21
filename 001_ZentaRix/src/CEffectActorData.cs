/*
 * Holds an ID and an effect name for an effect actor.
 */
using UnityEngine;

public class CEffectActorData : MonoBehaviour {
	public int m_ID;
	public string m_EffectName;
}
