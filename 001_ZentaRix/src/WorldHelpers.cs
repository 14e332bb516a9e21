using System.Collections.Generic;

using UnityEngine;

using BattleModule;
using Common;
using FenteDex;

/// <summary>
/// The component a character mesh asset carries naming the bones its skin uses, in order, split
/// by ';'.
/// </summary>
public class BoneIndex : MonoBehaviour
{
    public string mBoneIndex = string.Empty;
}

/// <summary>
/// The outline of a skill's warning shape on the ground (a sector, circle or rectangle, from the
/// PreWarnningData), which removes its object once the warning's time is up.
/// </summary>
public class DynamicMesh : MonoBehaviour
{
    private const int CircleSegments = 32;

    /// <summary>
    /// The outline, local to the object: the shape's centre first for a sector, then its edge.
    /// </summary>
    public Vector3[] mVertices = new Vector3[0];
    public Color mColor = Color.white;
    private float mEndTime = 0f;

    /// <summary>
    /// A sector has radius m_fParam0 and opening m_fParam1 degrees around forward; a circle has
    /// radius m_fParam0; a rectangle is m_fParam0 wide and reaches m_fParam1 forward. All are moved
    /// by m_OriginOffset. A duration of 0 keeps the shape.
    /// </summary>
    public void CreateCustomMeshByParam(PreWarnningData data)
    {
        if (data == null)
        {
            return;
        }
        mColor = data.m_Color;
        mEndTime = data.m_fDuration > 0f ? Time.time + data.m_fDuration : 0f;

        List<Vector3> points = new List<Vector3>();
        switch (data.m_CustomMeshType)
        {
            case EmCustomMeshType.Sector:
                {
                    points.Add(Vector3.zero);
                    float half = data.m_fParam1 * 0.5f;
                    for (int i = 0; i <= CircleSegments; ++i)
                    {
                        float angle = (-half + data.m_fParam1 * i / CircleSegments) * Mathf.Deg2Rad;
                        points.Add(new Vector3(Mathf.Sin(angle), 0f, Mathf.Cos(angle)) * data.m_fParam0);
                    }
                    break;
                }
            case EmCustomMeshType.Circle:
                {
                    for (int i = 0; i < CircleSegments; ++i)
                    {
                        float angle = 2f * Mathf.PI * i / CircleSegments;
                        points.Add(new Vector3(Mathf.Sin(angle), 0f, Mathf.Cos(angle)) * data.m_fParam0);
                    }
                    break;
                }
            case EmCustomMeshType.Rectangle:
            case EmCustomMeshType.Rectangle9Patch:
                {
                    float halfWidth = data.m_fParam0 * 0.5f;
                    points.Add(new Vector3(-halfWidth, 0f, 0f));
                    points.Add(new Vector3(-halfWidth, 0f, data.m_fParam1));
                    points.Add(new Vector3(halfWidth, 0f, data.m_fParam1));
                    points.Add(new Vector3(halfWidth, 0f, 0f));
                    break;
                }
        }
        for (int i = 0; i < points.Count; ++i)
        {
            points[i] += data.m_OriginOffset;
        }
        mVertices = points.ToArray();
    }

    protected void Update()
    {
        if (mEndTime > 0f && Time.time >= mEndTime)
        {
            GameObject.Destroy(gameObject);
        }
    }
}

/// <summary>
/// The destination the guide effect points the user to (scene x and z).
/// </summary>
public class GuideFx : Singleton<GuideFx>
{
    private bool mHasDst = false;
    private Vector2 mDst = Vector2.zero;

    public void Init()
    {
        mHasDst = false;
        mDst = Vector2.zero;
    }

    public void ReciveGuideDst(int x, int z)
    {
        mDst.Set(x, z);
        mHasDst = true;
    }
}

/// <summary>
/// Which pet belongs to which character (its holder).
/// </summary>
public class PetAndHolderRelationManager : Singleton<PetAndHolderRelationManager>
{
    /// <summary>
    /// The slot of the holder's pet; 255 when the holder has none in the scene.
    /// </summary>
    public byte GetPetSlot(byte holderSlot)
    {
        PetEntity pet = Singleton<EntityManager>.GetInstance().GetPetEntityByOwnerSlotId(holderSlot);
        return pet != null ? pet.GetSlot() : EntityCL.INVALID_SLOT;
    }
}

namespace BattleModule
{
    /// <summary>
    /// The effects of killing and dying.
    /// </summary>
    public class KillAndDeadEffectManager : Singleton<KillAndDeadEffectManager>
    {
        public void Init()
        {
        }

        /// <summary>
        /// The user has died: its death effect plays.
        /// </summary>
        public void PlayDeadAfx()
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user != null)
            {
                user.PlayCharacterEventFx(TCharacterStaticFXType.Death);
            }
        }
    }
}

namespace FenteDex
{
    /// <summary>
    /// Which planner found a path point: the battle one (around fights) or the creature one.
    /// </summary>
    public enum PathFinderIndexType
    {
        eFDIT_BattleFindPath = 0,
        eFDIT_Creature = 1,
    }

    /// <summary>
    /// Whose skills a skill slot holds: the user's or the user's pet's (the index of its
    /// UseSkillMainBody in SkillManager).
    /// </summary>
    public enum SkillSlotType
    {
        SLOT_TYPE_PLAYER = 0,
        SLOT_TYPE_PET = 1,
    }

    /// <summary>
    /// The counters TimeManager watches, by the count_type of the server's counter info (the
    /// ECounterType numbers): dungeon counts and the free rune lottery draws.
    /// </summary>
    public enum CountType
    {
        CountType_Dungeon = (int)ECounterType.counter_dungeon,
        CountType_RunePuzzle = (int)ECounterType.counter_FreeMountRuneLottery,
    }

    /// <summary>
    /// Why a bubble speech was not shown (0 when it was).
    /// </summary>
    public enum MessageErrorCode
    {
        MEC_BUBBLE_SPEAK_NOT_MESSAGE = 1,
        MEC_BUBBLE_NOT_TRIGGER = 2,
    }

    /// <summary>
    /// A scene object that opens and closes like a door when DoorManager switches it (the scene's
    /// own door scripts implement it).
    /// </summary>
    public interface ITriggerSwitch
    {
        void switchDoor(bool state);
    }
}

/// <summary>
/// A stretch of scene ground that leaves footprints: what walks into it plays the walk effect
/// there.
/// </summary>
public class FootEffectMeshTrigger : MonoBehaviour
{
    public ParticleSystem _walkEffect;

    protected void OnTriggerEnter(Collider other)
    {
        if (_walkEffect == null || other == null)
        {
            return;
        }
        _walkEffect.transform.position = other.transform.position;
        _walkEffect.Play();
    }
}

/// <summary>
/// The node the game camera hangs from, which a camera shake moves.
/// </summary>
public class ShakeForCamera : MonoBehaviour
{
}

namespace FenteDex
{
    /// <summary>
    /// The spawn requests of the character models loaded in the background: each frame the ones
    /// of the current map go on; a map change drops the others.
    /// </summary>
    public class CharacterSpawnManagerEx : Singleton<CharacterSpawnManagerEx>
    {
        private List<SpawnData> mSpawnDataList = new List<SpawnData>();

        public void OnUpdate(ushort mapID)
        {
            for (int i = mSpawnDataList.Count - 1; i >= 0; i--)
            {
                if (mSpawnDataList[i].UpdateSpawn(mapID) && mSpawnDataList[i].GetCount() < 1)
                {
                    mSpawnDataList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Drops the requests made on other maps, and the spawn data left without requests.
        /// </summary>
        public void Clear(ushort mapID)
        {
            for (int i = mSpawnDataList.Count - 1; i >= 0; i--)
            {
                List<EntitySpawnData> requests = mSpawnDataList[i].mEntitySpawnDataList;
                requests.RemoveAll(r => r.mMapID != mapID);
                if (requests.Count == 0)
                {
                    mSpawnDataList.RemoveAt(i);
                }
            }
        }

        public void Clear()
        {
            mSpawnDataList.Clear();
        }
    }
}

namespace Constants
{
    /// <summary>
    /// Constants shared with the server's protocol definitions.
    /// </summary>
    public static class ProtoDefConstants
    {
        /// <summary>
        /// The user's second skill user (its pet): its index among SkillManager's skill bodies.
        /// </summary>
        public const int SKILL_ATTACHER_PLAYER_OHTER = (int)FenteDex.SkillSlotType.SLOT_TYPE_PET;
    }
}

/// <summary>
/// Asks the server to pick up dropped things for the user: money with the plain pick message,
/// items with the extended one.
/// </summary>
public class PickManager : Singleton<PickManager>
{
    public void addItemTobePicked(uint datasetID, bool isMoney)
    {
        if (datasetID == 0)
        {
            return;
        }
        if (isMoney)
        {
            T3MsgHandle.MsgItem.SendPickItem(datasetID);
        }
        else
        {
            T3MsgHandle.MsgItem.SendPickItemEx(datasetID);
        }
    }
}

namespace Common
{
    /// <summary>
    /// Sub-types of the server's answers, as the op_type of the answer carries them: the bench
    /// answer to the client's check (PBOpBenchType.enOpBenchType_Check) lets the user walk to sit.
    /// </summary>
    public static class MSGSUBTYPE
    {
        public const int OPBENCH_SUB_BENCH = (int)PBOpBenchType.enOpBenchType_Check;
    }
}
