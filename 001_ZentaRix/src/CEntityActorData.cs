/*
 * Holds an ID, a mesh name and material names for an entity actor.
 */
using UnityEngine;

public class CEntityActorData : MonoBehaviour {
	public int m_ID;
	public string m_MeshName = string.Empty;
	public string[] m_MaterialNames;
}
