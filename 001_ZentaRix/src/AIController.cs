using System;
using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// The user's own "go there and do it" behaviour: a move to a point (map path, talk, pick up an
/// item, collect a material, sit on a bench, board a boat, attack the selection). A move finds its
/// way with PathManager (so the map panel shows the same way), walks the user along the points and,
/// once there, does the work. Anything the player does himself stops it.
/// </summary>
public class AIController : Singleton<AIController>
{
    /// <summary>How near (squared, on the ground) counts as arrived for a work without a range.</summary>
    private const float ARRIVE_DIS_SQ = 2.25f;
    /// <summary>How near (squared) a plain walk to a point comes.</summary>
    private const float POS_ARRIVE_DIS_SQ = 0.25f;
    /// <summary>Seconds the user is given to start walking a queued way before it counts as walked.</summary>
    private const float WALK_START_TIME = 0.2f;
    /// <summary>How near (squared) a point of the way counts as reached.</summary>
    private const float POINT_REACH_DIS_SQ = 0.25f;

    /// <summary>Slot of the NPC the user walked to talk with; 0 when none (cleared on scene load).</summary>
    public byte NpcTalkSlot = 0;

    /// <summary>Told once when a walk ends at its goal (the map panel clears its path display).</summary>
    public Action OnMoveArrived;

    private bool mMoving = false;
    private bool mFinding = false;
    private TMoveToWorkType mWorkType = TMoveToWorkType.Undefine;
    private ushort mTargetMapId = 0;
    private Vector3 mTargetPos = Vector3.zero;
    /// <summary>NPC alias or sheet id, item / bench dataset id, by work type.</summary>
    private uint mTargetId = 0;
    private uint mParam = 0;
    private int mSkillSlot = -1;
    private float mRangeSq = ARRIVE_DIS_SQ;
    /// <summary>A walk whose goal is on another map waits here until that map is loaded.</summary>
    private bool mMapsWalk = false;
    /// <summary>The way being walked, one point at a time (the user's stages keep one point).</summary>
    private Vector3[] mPath = null;
    /// <summary>The point of mPath the user walks to now.</summary>
    private int mPathIndex = 0;
    /// <summary>When the user was sent to that point (Time.time).</summary>
    private float mWalkStartTime = 0f;

    public UserEntity GetUserEntity()
    {
        return Singleton<EntityManager>.GetInstance().GetUserEntity();
    }

    /// <summary>
    /// Whether the player may act himself: not while someone holds him nor while he sits as a
    /// passenger on another's boat. With showMsg the reason is shown (errKey).
    /// </summary>
    public static bool CanOperateSelf(string errKey, bool showMsg = true)
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return false;
        }
        if (Singleton<HoldManager>.GetInstance().IsSomeOneHoldMe() || Singleton<BambooManager>.GetInstance().IsBambooMember(user))
        {
            if (showMsg)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(errKey);
            }
            return false;
        }
        return true;
    }

    /// <summary>The user stops where he is: his queued steps are dropped and the stop is sent.</summary>
    public static void StopUserCurBehaviour()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        user.ForceStopMove();
        user.SendMoveStop();
    }

    public int GetCurPlayrCamp()
    {
        return Singleton<CCampManager>.GetInstance().GetUserCampType();
    }

    public string GetCurCampName()
    {
        return T3MsgHandle.MsgNewRank.GetCurCampName(GetCurPlayrCamp());
    }

    public bool IsUserRideMultiMount()
    {
        UserEntity user = GetUserEntity();
        return user != null && user.IsRideMultiMount();
    }

    /// <summary>
    /// Whether the character may attack as he is: riding a mount he must get down first.
    /// </summary>
    public bool IfCanAttackCheckMountCase(CharacterEntity character, bool showMsg)
    {
        if (character == null || !character.IsRideMount())
        {
            return true;
        }
        if (showMsg)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("HoldMe_Default_Error");
        }
        return false;
    }

    /// <summary>Whether the user may use a skill now (alive, free to act).</summary>
    public bool CheckUseSkillCondition(bool showMsg)
    {
        UserEntity user = GetUserEntity();
        if (user == null || user.EntityIsDead())
        {
            return false;
        }
        return CanOperateSelf("HoldMe_Default_Error", showMsg);
    }

    /// <summary>
    /// Before collecting: a user on a mount gets down. True when he cannot collect now (he holds
    /// someone), so the tap ends there.
    /// </summary>
    public bool DoSomethingBeforePickMetarial()
    {
        UserEntity user = GetUserEntity();
        if (user == null)
        {
            return true;
        }
        if (Singleton<HoldManager>.GetInstance().CheckMeHoldSomeOne("HoldMe_Default_Error"))
        {
            return true;
        }
        if (user.IsRideMount() && !user.IsRideMultiMount())
        {
            Singleton<MountManager>.GetInstance().SendRideOrRestRequest(false);
        }
        return false;
    }

    /// <summary>A passenger on a boat cannot walk: he collects the material from where he sits.</summary>
    public void BambooMemberPickMaterial(NPCEntity npc)
    {
        if (npc == null || !npc.IsHarvestMaterial())
        {
            return;
        }
        if (Singleton<BattlefieldManager>.GetInstance().TryCollectMaterialEntity(npc))
        {
            Singleton<UserAIManager>.GetInstance().ChangeAIType(EmUserAiType.Collection, npc);
        }
    }

    #region moves

    /// <summary>
    /// Walks the user to pos on map mapId and there does the work: talk to the NPC targetId (alias
    /// or sheet id), pick item / sit on bench targetId, use skill skillSlot... A goal on another
    /// map is walked once that map is loaded.
    /// </summary>
    public void DoAction(ushort mapId, Vector3 pos, TMoveToWorkType workType, uint targetId, uint param, int skillSlot, int range)
    {
        UserEntity user = GetUserEntity();
        if (user == null || user.EntityIsDead() || !CanOperateSelf("HoldMe_Move_Error"))
        {
            return;
        }
        ClearWork();
        mWorkType = workType;
        mTargetMapId = mapId;
        mTargetPos = pos;
        mTargetId = targetId;
        mParam = param;
        mSkillSlot = skillSlot;
        mRangeSq = range > 0 ? range * range : (workType == TMoveToWorkType.Pos ? POS_ARRIVE_DIS_SQ : ARRIVE_DIS_SQ);
        if (mapId != 0 && mapId != Singleton<GameClient>.GetInstance().MapID)
        {
            mMapsWalk = true;
            return;
        }
        StartWalk();
    }

    public void MoveToPos(ushort mapId, Vector3 pos, Action onArrived)
    {
        OnMoveArrived = onArrived;
        DoAction(mapId, pos, TMoveToWorkType.Pos, 0u, 0u, -1, 0);
    }

    /// <summary>The player tapped the ground: walk there on this map.</summary>
    public void MoveToPosByAI(Vector3 pos)
    {
        DoAction(Singleton<GameClient>.GetInstance().MapID, pos, TMoveToWorkType.Pos, 0u, 0u, -1, 0);
    }

    public void MoveToTalk(ushort mapId, Vector3 pos, uint npcAlias, uint param, int skillSlot, int range = 0)
    {
        DoAction(mapId, pos, TMoveToWorkType.Talk, npcAlias, param, skillSlot, range);
    }

    /// <summary>Talks to the NPC nearest to the user (the talk button).</summary>
    public void TalkToNpc()
    {
        CharacterEntity npc = UserController.GetInstance().GetNearCanTalkEntity();
        if (npc == null)
        {
            return;
        }
        MoveToTalk(Singleton<GameClient>.GetInstance().MapID, npc.GetPosition(), npc.GetNpcAlias(), 0u, -1);
    }

    public void MoveToPickItem(Vector3 pos, uint itemDatasetId)
    {
        DoAction(Singleton<GameClient>.GetInstance().MapID, pos, TMoveToWorkType.PickItem, itemDatasetId, 0u, -1, 0);
    }

    /// <summary>Walks to the battlefield material (BattlefieldManager.MatEntity) and harvests it.</summary>
    public void MoveToPickMaterial(Vector3 pos, int range)
    {
        DoAction(Singleton<GameClient>.GetInstance().MapID, pos, TMoveToWorkType.PickMaterial, 0u, 0u, -1, range);
    }

    public void MoveToSit(ushort mapId, Vector3 pos, uint npcAlias, uint benchId)
    {
        DoAction(mapId, pos, TMoveToWorkType.SitBench, npcAlias, benchId, -1, 0);
    }

    public void MoveToBoating(ushort mapId, Vector3 pos)
    {
        DoAction(mapId, pos, TMoveToWorkType.Move2Boating, 0u, 0u, -1, 0);
    }

    public void MoveToBamBoating(ushort mapId, Vector3 pos)
    {
        DoAction(mapId, pos, TMoveToWorkType.MoveBamboo, 0u, 0u, -1, 0);
    }

    /// <summary>
    /// Walks the user toward his selection until it is within rangeSq (squared distance), then
    /// uses the skill in skillSlot.
    /// </summary>
    public void MoveToAttack(int skillSlot, float rangeSq)
    {
        UserEntity user = GetUserEntity();
        if (user == null)
        {
            return;
        }
        EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(user.Selection);
        if (target == null)
        {
            return;
        }
        DoAction(Singleton<GameClient>.GetInstance().MapID, target.GetPosition(), TMoveToWorkType.Attack, target.GetDatasetId(), 0u, skillSlot, 0);
        mRangeSq = rangeSq;
    }

    /// <summary>A mounted user gets down and then walks to attack.</summary>
    public void DownMountMoveToAttack(int skillSlot, float rangeSq)
    {
        Singleton<MountManager>.GetInstance().SendRideOrRestRequest(false);
        MoveToAttack(skillSlot, rangeSq);
    }

    #endregion

    #region stops

    public void RemovePath()
    {
        mPath = null;
        mPathIndex = 0;
        mFinding = false;
        Singleton<PathManager>.GetInstance().OnFindWayOnce -= OnFindWay;
    }

    /// <summary>The work waiting at the end of the walk is dropped.</summary>
    public void StopMoveToDo()
    {
        mWorkType = TMoveToWorkType.Undefine;
        mTargetId = 0;
        mParam = 0;
        mSkillSlot = -1;
    }

    public void BreakMapsWalk()
    {
        mMapsWalk = false;
    }

    /// <summary>Every move the AI started ends (the user's collecting too).</summary>
    public void StopAllAutoAction()
    {
        if (mMoving)
        {
            StopUserCurBehaviour();
        }
        mMoving = false;
        Singleton<UserAIManager>.GetInstance().Clear();
    }

    public void Stop()
    {
        StopWithoutBreakMaps();
        BreakMapsWalk();
        StopMoveToDo();
    }

    /// <summary>
    /// After the user used a skill himself: the walk ends; the skill he is using goes on (nothing
    /// here cancels a cast).
    /// </summary>
    public void StopButUseSkill()
    {
        Stop();
    }

    /// <summary>
    /// Stops the walk on this map (a scene is being left) but keeps a walk to another map, which
    /// goes on when that map is loaded.
    /// </summary>
    public void StopWithoutBreakMaps()
    {
        bool mapsWalk = mMapsWalk;
        RemovePath();
        StopAllAutoAction();
        if (!mapsWalk)
        {
            StopMoveToDo();
        }
    }

    #endregion

    /// <summary>Per frame: starts a waiting walk on its map, steps along the path, arrives.</summary>
    public void Update()
    {
        UserEntity user = GetUserEntity();
        if (user == null)
        {
            return;
        }
        if (mMapsWalk && !mMoving && !UserController.ScenceChanging && mTargetMapId == Singleton<GameClient>.GetInstance().MapID)
        {
            mMapsWalk = false;
            StartWalk();
        }
        if (!mMoving || mFinding)
        {
            return;
        }
        if (mWorkType == TMoveToWorkType.Attack)
        {
            EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(user.Selection);
            if (target == null)
            {
                Stop();
                return;
            }
            mTargetPos = target.GetPosition();
        }
        if (GroundDisSq(user.GetPosition(), mTargetPos) <= mRangeSq)
        {
            Arrive(user);
            return;
        }
        if (mPath == null || mPathIndex >= mPath.Length)
        {
            return;
        }
        // The point is reached (or the user, given time to start, has nothing left to walk).
        bool reached = GroundDisSq(user.GetPosition(), mPath[mPathIndex]) < POINT_REACH_DIS_SQ
            || (Time.time > mWalkStartTime + WALK_START_TIME && user.GetDist2DestPos() <= 0f);
        if (!reached)
        {
            return;
        }
        mPathIndex++;
        if (mPathIndex < mPath.Length)
        {
            WalkTo(user, mPath[mPathIndex]);
        }
        else
        {
            if (mWorkType == TMoveToWorkType.Attack)
            {
                // The target went on: a new way to where it is now.
                StartWalk();
            }
            else
            {
                // The way ends at the goal.
                Arrive(user);
            }
        }
    }

    private void ClearWork()
    {
        RemovePath();
        StopMoveToDo();
        mMapsWalk = false;
        mMoving = false;
    }

    private void StartWalk()
    {
        UserEntity user = GetUserEntity();
        if (user == null)
        {
            return;
        }
        mMoving = true;
        mFinding = true;
        mPath = null;
        PathManager pathManager = Singleton<PathManager>.GetInstance();
        pathManager.OnFindWayOnce -= OnFindWay;
        pathManager.OnFindWayOnce += OnFindWay;
        pathManager.FindWay(user.GetPosition(), mTargetPos, SimpleWorld.Flying);
    }

    private void OnFindWay(Vector3[] way)
    {
        Singleton<PathManager>.GetInstance().OnFindWayOnce -= OnFindWay;
        if (!mFinding)
        {
            return;
        }
        mFinding = false;
        UserEntity user = GetUserEntity();
        if (way == null || way.Length == 0 || user == null)
        {
            // No way there: the user stays.
            mMoving = false;
            StopMoveToDo();
            return;
        }
        mPath = way;
        // The first point is where the user stands.
        mPathIndex = way.Length > 1 ? 1 : 0;
        user.ForceStopMove();
        WalkTo(user, mPath[mPathIndex]);
    }

    private void WalkTo(UserEntity user, Vector3 pos)
    {
        mWalkStartTime = Time.time;
        user.Dir(pos - user.GetPosition());
        user.AddStage(0u, pos, ClientTime.GetInstance().SynServerTick, 0, EmMoveType.Normal, false, false);
    }

    private static float GroundDisSq(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return dx * dx + dz * dz;
    }

    /// <summary>The walk is over: the user stops and does the work it was for.</summary>
    private void Arrive(UserEntity user)
    {
        TMoveToWorkType workType = mWorkType;
        uint targetId = mTargetId;
        uint param = mParam;
        int skillSlot = mSkillSlot;
        RemovePath();
        StopMoveToDo();
        mMoving = false;
        user.ForceStopMove();
        user.SendMoveStop();

        switch (workType)
        {
            case TMoveToWorkType.Talk:
                {
                    EntityManager entityManager = Singleton<EntityManager>.GetInstance();
                    EntityCL npc = entityManager.GetEntityByAlias(targetId);
                    if (npc == null)
                    {
                        npc = entityManager.GetEntityBySheetID(targetId);
                    }
                    if (npc != null)
                    {
                        NpcTalkSlot = npc.GetSlot();
                        user.Selection = npc.GetSlot();
                        user.Dir(npc.GetPosition() - user.GetPosition());
                        GameUIManager.instance.ShowWindow("talk_panel");
                    }
                    break;
                }
            case TMoveToWorkType.PickItem:
                T3MsgHandle.MsgItem.SendPickItem(targetId);
                break;
            case TMoveToWorkType.PickMaterial:
                Singleton<BattlefieldManager>.GetInstance().TryHarvestMaterial(Singleton<BattlefieldManager>.GetInstance().MatEntity);
                break;
            case TMoveToWorkType.SitBench:
                T3MsgHandle.MsgDungeon.SendOpBenchRequest(PBOpBenchType.enOpBenchType_Start, (int)param);
                break;
            case TMoveToWorkType.Attack:
                if (skillSlot >= 0)
                {
                    Singleton<BattleModule.SkillManager>.GetInstance().UseSkill(skillSlot, (int)SkillSlotType.SLOT_TYPE_PLAYER, null);
                }
                break;
        }

        if (OnMoveArrived != null)
        {
            Action arrived = OnMoveArrived;
            OnMoveArrived = null;
            arrived();
        }
    }
}
