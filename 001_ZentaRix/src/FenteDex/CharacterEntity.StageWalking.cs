using System.Collections.Generic;

using UnityEngine;

using Common;
using MBEHAV;
using T3Sheets;
using BattleModule;

namespace FenteDex
{
    /// <summary>
    /// Members of CharacterEntity that its other pieces call but no piece holds: walking the queued
    /// position stages each frame, applying stages at once, the position the server last gave, the
    /// children's animations, the static effects, and the effects of an AnimationFxSet.
    /// </summary>
    public partial class CharacterEntity : EntityCL
    {
        /// <summary>
        /// Seconds after the character last walked on its own during which nothing else (a boat,
        /// a leader) moves it.
        /// </summary>
        protected const float MOVE_PROTECT_TIME = 0.5f;

        /// <summary>
        /// When the character last took a step along its queued stages (Time.time).
        /// </summary>
        protected float mLastSelfMoveTime = -MOVE_PROTECT_TIME;

        #region stages

        /// <summary>
        /// Queues a position (property 0) the character is to reach at the server tick gameCycle,
        /// moving the way moveType says; the run speed is its theoretical speed.
        /// </summary>
        public CStage AddStage(uint property, Vector3 pos, uint gameCycle, int predictedI, EmMoveType moveType, bool ifCanJump, bool preNotify)
        {
            if (mStages == null)
            {
                return null;
            }
            return mStages.AddPossitionStage(gameCycle, property, pos, predictedI, mRunSpeed, moveType, ifCanJump, preNotify);
        }

        /// <summary>
        /// Applies a whole stage now: its position (when applyPosition is set) is taken at once, on
        /// the ground, and every other property goes to the visual property handler.
        /// </summary>
        public void ApplyStage(CStage stage, bool applyPosition)
        {
            if (stage == null)
            {
                return;
            }

            Vector3 pos = Vector3.zero;
            if (applyPosition && stage.GetPosition(ref pos))
            {
                if (!IsFly())
                {
                    pos.y = SceneManager.GetInstance().GetHeight(pos);
                }
                SetPosition(pos);
                SetUserPostionIfUserRide(pos);
                stage.RemoveProperty(0u);
            }

            List<CStage.Property> props = stage.mStage;
            for (int i = 0; i < props.Count; ++i)
            {
                if (props[i].Pro == 0u)
                {
                    continue;
                }
                UpdateVisualProperty(stage.mServerTick, mSlot, (ushort)props[i].Pro, 0);
            }
        }

        /// <summary>
        /// The head stage carries no position: its other properties take effect now.
        /// </summary>
        private void ApplyCurrentStage(CStage stage)
        {
            ApplyStage(stage, false);
        }

        /// <summary>
        /// The position the server last gave the character becomes its wanted position: the
        /// reference position for the user, the newest queued position for the others.
        /// </summary>
        public void GetS2CPositon()
        {
            if (IsUser())
            {
                GameClient client = GameClient.GetInstance();
                mWantPos.Set(client.mRefPoseX, client.mRefPoseY, client.mRefPoseZ);
                return;
            }

            if (mStages == null)
            {
                return;
            }
            List<CStage> stageList = mStages.GetStageList();
            Vector3 pos = Vector3.zero;
            for (int i = stageList.Count - 1; i >= 0; --i)
            {
                if (stageList[i] != null && stageList[i].GetPosition(ref pos))
                {
                    mWantPos = pos;
                    return;
                }
            }
        }

        /// <summary>
        /// One frame of movement: the stages give the next point (UpdateStages), the character steps
        /// towards it at the speed of the stage's move type, turns, and its animation follows.
        /// </summary>
        protected void OnUpdatePosition(float deltaTime)
        {
            if (mStages == null)
            {
                return;
            }

            List<CStage> stageList = mStages.GetStageList();
            // A character far behind the server catches up at once.
            if (stageList.Count > MAX_LEFT_STAGES_CNT)
            {
                ApplyAllStage();
            }

            // Delayed stages count down; a delay never holds a stage longer than the maximum.
            for (int i = 0; i < stageList.Count; ++i)
            {
                CStage delayed = stageList[i];
                if (delayed == null || delayed.mfExecuteDelay <= 0f)
                {
                    continue;
                }
                delayed.mfExecuteDelay = Mathf.Min(delayed.mfExecuteDelay, MAX_POSITION_MOVE_DELAY) - deltaTime;
                if (delayed.mfExecuteDelay < 0f)
                {
                    delayed.mfExecuteDelay = 0f;
                }
            }

            bool isGrounded = !IsFly();
            UpdateStages(isGrounded);

            _tmpMoveFlag = false;
            CStage moveStage = FindFirstMoveStage();
            if (moveStage != null && mDist2DestPos > 0f)
            {
                mCurMoveType = moveStage.mMoveType;
                ComputeSpeed(moveStage);

                float step = mCurMoveSpeed * deltaTime;
                if (IsNormalMove(moveStage))
                {
                    step *= mSpeedModifer;
                }

                mDeltaPos.Set(mFirstPos.x - mPosition.x, 0, mFirstPos.z - mPosition.z);
                // Normal moves face the way they go; hit-backs and charges keep the facing.
                if (IsNormalMove(moveStage) && mDeltaPos.sqrMagnitude > MIN_MOVE_DIS * MIN_MOVE_DIS)
                {
                    TurnTo(mDeltaPos);
                }

                if (step > 0f)
                {
                    if (step >= mDist2FirstPos)
                    {
                        // The point is reached: it is used up and the next one follows.
                        MovePosition(isGrounded, 0f, mDeltaPos);
                        moveStage.RemoveProperty(0u);
                        SetPointRemove();
                    }
                    else
                    {
                        MovePosition(isGrounded, 0f, mDeltaPos * (step / mDist2FirstPos));
                    }
                    _tmpMoveFlag = true;
                    mLastSelfMoveTime = Time.time;
                }
            }
            else if (mIsNeedExcuteMoveFunc)
            {
                // A jump has just ended: the character is put back on the ground where it stands.
                MovePosition(isGrounded, 0f, Vector3.zero);
            }
            mIsNeedExcuteMoveFunc = false;

            OnUpdateDir(deltaTime);
            UpdateAnimationState();
        }

        /// <summary>
        /// The first stage whose position the character may walk to now (the one UpdateStages took
        /// mFirstPos from); null without one.
        /// </summary>
        private CStage FindFirstMoveStage()
        {
            List<CStage> stageList = mStages.GetStageList();
            Vector3 pos = Vector3.zero;
            for (int i = 0; i < stageList.Count; ++i)
            {
                CStage stage = stageList[i];
                if (stage == null || !stage.GetPosition(ref pos))
                {
                    continue;
                }
                if (stage.mfExecuteDelay > 0f || !IfCanMove(stage.mMoveType))
                {
                    return null;
                }
                return stage;
            }
            return null;
        }

        /// <summary>
        /// Starts a turn to face the direction; OnUpdateDir turns the character over the next
        /// frames, the short way round.
        /// </summary>
        private void TurnTo(Vector3 dir)
        {
            if (!CanTurn() || !IfCanSetDir())
            {
                return;
            }
            mWantDir = dir.normalized;
            mWantRotation = Quaternion.LookRotation(mWantDir);
            mWantOrg = mWantRotation.eulerAngles.y;
            mRoAngle = Mathf.DeltaAngle(mOrg, mWantOrg);
        }

        /// <summary>
        /// Moves the character by delta on the ground plane. A grounded character stands on the
        /// scene's height there (plus heightOffset); one in the air keeps its height. Riders of the
        /// character and the boat it leads move along.
        /// </summary>
        protected void MovePosition(bool isGrounded, float heightOffset, Vector3 delta)
        {
            Vector3 pos = mPosition + delta;
            if (isGrounded)
            {
                pos.y = SceneManager.GetInstance().GetHeight(pos) + heightOffset;
            }
            else
            {
                pos.y += heightOffset;
            }
            mLastMovePosition.Set(pos.x, pos.z);
            SetPosition(pos);
            SetUserPostionIfUserRide(pos);

            if (IsBamBoo())
            {
                Singleton<BambooManager>.GetInstance().MoveBoat(this);
            }
        }

        #endregion

        #region animation

        /// <summary>
        /// The entities attached to the character (weapon, wing, ...) play the state it plays, at
        /// the same speed.
        /// </summary>
        public void UpdateChildAnimation(EMode mode, TAnimStateStateId animState, float playSpeed = 1f)
        {
            for (int i = 0; i < mChildren.Length; ++i)
            {
                EntityData data = mChildren[i];
                if (data == null || data.mSlotID == EntityCL.INVALID_SLOT)
                {
                    continue;
                }
                EntityCL child = data.mEntityType == ESlotType.Server ?
                    EntityManager.GetInstance().GetEntity(data.mSlotID) :
                    EntityManager.GetInstance().GetObjEntity(data.mSlotID);
                ObjectEntity objectChild = child as ObjectEntity;
                if (objectChild != null)
                {
                    objectChild.PlayAnimation(animState, playSpeed);
                }
            }
        }

        /// <summary>
        /// The animation sheet the character plays from.
        /// </summary>
        public CAnimationSheet GetAnimationSheet()
        {
            return mAnimationSheet;
        }

        /// <summary>
        /// A holding run that has stopped turns into the stand of its hold: the holder stands
        /// holding, the held one keeps being held, anyone else stands.
        /// </summary>
        protected void CheckAndChangeHugAnimation(TAnimStateStateId state)
        {
            TAnimStateStateId standState;
            switch (mHugState)
            {
                case HugState.HugState_HoldOther:
                    standState = TAnimStateStateId.holdstand;
                    break;
                case HugState.HugState_HoldMe:
                    standState = TAnimStateStateId.hold;
                    break;
                default:
                    standState = TAnimStateStateId.Stand1;
                    break;
            }
            if (state != standState)
            {
                SetAnimation(standState, WrapMode.Default);
            }
        }

        #endregion

        #region effects

        /// <summary>
        /// Plays an AnimationFxSet on the character: its animation, its effects (made of the given
        /// type; the ones that could be made are returned), its sound and its special effect.
        /// </summary>
        public List<AttachedFX> PlayAnimationFxSet(AnimationFxSetData afs, AttachedFX.TAttachedFxType fxType)
        {
            if (afs == null)
            {
                return null;
            }

            if (afs.m_AttackAnim != TAnimStateStateId.UnknownState)
            {
                SetAnimation(afs.m_AttackAnim);
            }

            List<AttachedFX> fxList = new List<AttachedFX>();
            for (int i = 0; afs.m_FXList != null && i < afs.m_FXList.Count; i++)
            {
                AttachedFX fx = CAttachedFxManager.GetInstance().CreateAttachedFx();
                if (fx == null)
                {
                    continue;
                }
                AttachedFX.msTmpBuildInfo.Reset();
                AttachedFX.msTmpBuildInfo.CfgData = afs.m_FXList[i];
                fx.CreateEx(this, ref AttachedFX.msTmpBuildInfo, fxType);
                if (!fx.IsFxEmpty())
                {
                    fxList.Add(fx);
                }
                else
                {
                    CAttachedFxManager.GetInstance().DestroyAttachedFx(fx);
                }
            }

            if (afs.m_AudioData != null)
            {
                PlayAttachedAudio(afs.m_AudioData, Vector3.zero, GetSlot());
            }
            afs.PlaySpecialEffect(GetDatasetId());
            return fxList;
        }

        /// <summary>
        /// Shows the static effect the character's sheet names (an AnimationFxSet), replacing the
        /// static effects shown before.
        /// </summary>
        public void InitStaticFx()
        {
            string fxName = null;
            NpcSheet npcSheet = mSheet as NpcSheet;
            if (npcSheet != null)
            {
                fxName = npcSheet.mStaticFx;
            }
            PetSheet petSheet = mSheet as PetSheet;
            if (petSheet != null)
            {
                fxName = petSheet.mStaticFx;
            }
            if (string.IsNullOrEmpty(fxName))
            {
                return;
            }

            int id = BattleAsset.GetStringID(fxName);
            if (id == 0)
            {
                return;
            }
            AnimationFxSetData afs = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, id) as AnimationFxSetData;
            if (afs == null)
            {
                return;
            }
            ClearStaticAndEquipQualityStaticFX();
            PlayCharacterStaticFx(afs);
        }

        #endregion

        #region cinema, boat

        /// <summary>
        /// In a clone of the character's model, drops what other entities (weapon, wing, mount, the
        /// character held) had hung on its bones, so only the character itself is left.
        /// </summary>
        public void CheckAndHandleOtherBone(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }
            if (mHugTargetEntity != null && mHugTargetEntity.GetInstance() != null && mHugTargetEntity.GetInstance().InstanceObject != null)
            {
                Transform held = FindInChildren(obj.transform, mHugTargetEntity.GetInstance().InstanceObject.name);
                if (held != null && held != obj.transform)
                {
                    GameObject.Destroy(held.gameObject);
                }
            }
            for (int i = 0; i < mChildren.Length; ++i)
            {
                EntityData data = mChildren[i];
                if (data == null || data.mSlotID == EntityCL.INVALID_SLOT)
                {
                    continue;
                }
                EntityCL child = data.mEntityType == ESlotType.Server ?
                    EntityManager.GetInstance().GetEntity(data.mSlotID) :
                    EntityManager.GetInstance().GetObjEntity(data.mSlotID);
                if (child == null || child.GetInstance() == null || child.GetInstance().InstanceObject == null)
                {
                    continue;
                }
                Transform copy = FindInChildren(obj.transform, child.GetInstance().InstanceObject.name);
                if (copy != null && copy != obj.transform)
                {
                    GameObject.Destroy(copy.gameObject);
                }
            }
        }

        private static Transform FindInChildren(Transform parent, string name)
        {
            if (parent.name == name)
            {
                return parent;
            }
            for (int i = 0; i < parent.childCount; ++i)
            {
                Transform found = FindInChildren(parent.GetChild(i), name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The character gets off the boat it sat in: it stands on the ground where it is and no
        /// longer rides.
        /// </summary>
        public void DownMountEx()
        {
            mRealRideMountFlag = false;
            m_MountFlyState = EMountFlyState.eMFS_None;
            Vector3 pos = mPosition;
            pos.y = SceneManager.GetInstance().GetHeight(pos);
            SetPosition(pos);
        }

        /// <summary>
        /// With the connection gone the server no longer keeps the boat: a character on one (as
        /// its leader or a member) leaves it.
        /// </summary>
        protected void ClearBoatingMountWhenNetDisconnect()
        {
            BambooManager bamboo = Singleton<BambooManager>.GetInstance();
            if (bamboo.IsBambooLeader(this) || bamboo.IsBambooMember(this))
            {
                bamboo.DownBambooByVPTree(this);
            }
        }

        #endregion
    }
}
