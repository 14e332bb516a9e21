using System.Collections.Generic;

using UnityEngine;

using BattleModule;
using Common;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// The user's own character (always in slot 0): the player data the server sends only to its
    /// owner (levels, experience, energy, currencies) and the user's attack settings.
    /// </summary>
    public class UserEntity : PlayerEntity
    {
        /// <summary>
        /// The user's name and place, for code that has no entity at hand.
        /// </summary>
        public static string UserName = string.Empty;
        public static Vector3 UserPostion = Vector3.zero;

        public int DefaultAttackMode = 0;

        public uint mPvPHonor = 0;
        public int mTenDrewScore = 0;
        public int mPetPvPScore = 0;
        public int mSpanBattleScore = 0;
        public int mRenown = 0;
        public int mQiLi = 0;
        public int mExploit = 0;
        public int mGuildAssets = 0;

        private int mAttackMode = 0;
        private int mAttackTargetType = 0;
        private long mExpValue = 0;
        private long mMaxExpValue = 0;
        private byte mVipLevelValue = 0;
        private long mVipExpValue = 0;
        private int mEnergy = 0;
        private int mMaxEnergy = 0;
        private int mPvPScore = 0;
        private byte mTargetLevel = 0;
        private int mLingQi = 0;
        private long mZhenQi = 0;
        private int mFriendValue = 0;
        private int mRushValue = 0;
        private int mGuildSalary = 0;
        private int mGuildContribution = 0;

        public override EntityType GetEntityType()
        {
            return EntityType.User;
        }

        public override void SetPosition(Vector3 pos)
        {
            base.SetPosition(pos);
            UserPostion = pos;
        }

        /// <summary>
        /// The user's name and id are the selected character's, as the character list gave them; the
        /// name reaches the head bars the way a name string from the server does.
        /// </summary>
        public override bool BuildEntity(byte slot, T3Sheets.EntitySheet entitySheet)
        {
            bool built = base.BuildEntity(slot, entitySheet);
            CharSummary summary = Singleton<GameClient>.GetInstance().GetSelectChar();
            if (summary != null)
            {
                UserName = summary.Name;
                mEntityID = (long)summary.CharID;
                onStringAvailable(0, ref UserName);
            }
            return built;
        }

        /// <summary>
        /// The user's moves go to the game server as a position action: where the user is going,
        /// in server units.
        /// </summary>
        protected override void SendPos(Vector3 srcPos, Vector3 destPos, float org, SendCause cause, bool sendNow = false)
        {
            T3Network.ActionPosition action = new T3Network.ActionPosition();
            GameClient.ClientPosToServerPos(destPos.x, destPos.y, destPos.z, ref action.X, ref action.Y, ref action.Z);
            GameClient.GetInstance().GetNetManager().SendAction(action);
        }

        /// <summary>
        /// The joystick's direction on the ground, each frame it is held (UserController): the
        /// steps queued before are dropped and the user walks the way it points, as far as it
        /// runs in a tenth of a second (the next call takes over from there); the move goes to the
        /// server. Into a blocked cell the user does not step.
        /// </summary>
        public override void FaceToDirMove(Vector3 dir)
        {
            dir.y = 0f;
            if (dir == Vector3.zero)
            {
                return;
            }
            Vector3 target = mPosition + dir.normalized * (mSpeedModifer * mRunSpeed * 0.1f);
            if (Singleton<global::SimpleWorld>.GetInstance().IsBlocked(target))
            {
                return;
            }
            ForceStopMove();
            AddStage(0u, target, ClientTime.GetInstance().SynServerTick, 0, EmMoveType.Normal, false, false);
            SendPos(mPosition, target, mWantOrg, SendCause.Move);
        }

        /// <summary>
        /// The facing in degrees around y.
        /// </summary>
        public float entityOrg
        {
            get { return mOrg; }
        }

        /// <summary>
        /// The dataset id of the selected entity; 0 when nothing is selected.
        /// </summary>
        public uint SelectDatasetID
        {
            get
            {
                EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(Selection);
                return target != null ? target.GetDatasetId() : 0;
            }
        }

        /// <summary>
        /// Whether something else (the boat the user sits in) may move the user: not while the user
        /// has just walked on its own.
        /// </summary>
        public bool canMoveByProtectTime()
        {
            return Time.time - mLastSelfMoveTime >= MOVE_PROTECT_TIME;
        }

        /// <summary>
        /// Whether the user may give up the wild PvP field (e.g. by changing line): not while in
        /// combat, so a fight cannot be fled that way.
        /// </summary>
        public bool IsAbandonLeaveDungeon()
        {
            return !IsCombatStatus();
        }

        /// <summary>
        /// The user has received experience: the receive-experience effect plays (nothing for
        /// none).
        /// </summary>
        public void ShowExp(int exp)
        {
            if (exp <= 0)
            {
                return;
            }
            PlayCharacterEventFx(TCharacterStaticFXType.RecieveExp);
        }

        /// <summary>
        /// Experience from a harvest (at fromPos) reaches the user: the user's receive-experience
        /// effect plays.
        /// </summary>
        public void PlayExpFxToUser(Vector3 fromPos)
        {
            PlayCharacterEventFx(TCharacterStaticFXType.RecieveExp);
        }

        /// <summary>
        /// Keeps the user's hate list up to date from a hurt or dodge in a battle report: what the
        /// user hits it hates (its selection the most), and whoever hits the user it hates.
        /// </summary>
        public void FlushHateValue(byte uSrcSlot, uint uSrcDatasetID, PBCmdUnit pbCmd)
        {
            if (pbCmd == null)
            {
                return;
            }
            if (pbCmd.ActionID != EFightAction.Hurt && pbCmd.ActionID != EFightAction.Dodge)
            {
                return;
            }
            if (!CanAddHateValue() || EntityIsDead())
            {
                return;
            }

            if (uSrcSlot == GetSlot())
            {
                if (pbCmd.datasetID == uSrcDatasetID)
                {
                    return;
                }
                if (SelectDatasetID == pbCmd.datasetID)
                {
                    SetMaxHateValue(pbCmd.datasetID, xyjClient.Setting.UserAttackOtherHateValue);
                    return;
                }
                SetHateValue(pbCmd.datasetID, xyjClient.Setting.UserAttackOtherHateValueEx);
                return;
            }

            if (pbCmd.datasetID == GetDatasetId())
            {
                SetHateValue(uSrcDatasetID, xyjClient.Setting.UserBeAttackHateValue);
            }
        }

        /// <summary>
        /// The footstep effect of the user: the effect hung under its foot bone; null without one.
        /// </summary>
        public ParticleInstance GetfootWalkParticel()
        {
            Transform foot = GetBoneByName(EStickBone.LeftFoot);
            if (foot == null)
            {
                return null;
            }
            return foot.GetComponentInChildren<ParticleInstance>();
        }

        /// <summary>
        /// A new scene is loaded: the user stands where the server put him (the reference
        /// position), on its ground, and its mount takes its height there.
        /// </summary>
        public void DoSomethingAfterSceneLoaded()
        {
            GetS2CPositon();
            Vector3 pos = mWantPos;
            pos.y = SceneManager.GetInstance().GetHeight(pos);
            SetPosition(pos);
            ResetMountPosition();
        }

        public int GetAttackMode()
        {
            return mAttackMode;
        }

        public void SetAttackMode(int mode)
        {
            mAttackMode = mode;
        }

        public int GetAttackTargetType()
        {
            return mAttackTargetType;
        }

        public void SetAttactTargetType(int type)
        {
            mAttackTargetType = type;
        }

        public string GetBatScoreStr()
        {
            return mBattleScore.ToString();
        }

        #region values the server sends

        public void OnUpdateLvl(byte level)
        {
            mLevelValue = level;
        }

        public void OnUpdateExp(long exp)
        {
            mExpValue = exp;
        }

        public void OnUpdateMaxExp(long maxExp)
        {
            mMaxExpValue = maxExp;
        }

        public void OnUpdateVipLvl(byte vipLevel)
        {
            mVipLevelValue = vipLevel;
        }

        public void OnUpdateVipExp(long vipExp)
        {
            mVipExpValue = vipExp;
        }

        public void OnUpdateMaxEnergy(int maxEnergy)
        {
            mMaxEnergy = maxEnergy;
        }

        public void OnUpdatePvPScore(int score)
        {
            mPvPScore = score;
        }

        public void OnTargetInfoChanged(byte targetLevel)
        {
            mTargetLevel = targetLevel;
        }

        public long GetExpValue()
        {
            return mExpValue;
        }

        public long GetMaxExpValue()
        {
            return mMaxExpValue;
        }

        public byte GetVipLevelValue()
        {
            return mVipLevelValue;
        }

        public long GetVipExpValue()
        {
            return mVipExpValue;
        }

        public int GetEnergy()
        {
            return mEnergy;
        }

        public void SetEnergy(int energy)
        {
            mEnergy = energy;
        }

        public int GetMaxEnergy()
        {
            return mMaxEnergy;
        }

        public int GetLingQiValue()
        {
            return mLingQi;
        }

        public void SetLingQiValue(int value)
        {
            mLingQi = value;
        }

        public long GetZhenQiValue()
        {
            return mZhenQi;
        }

        public void SetZhenQi(long value)
        {
            mZhenQi = value;
        }

        public int GetFriendValue()
        {
            return mFriendValue;
        }

        public void SetFriendValue(int value)
        {
            mFriendValue = value;
        }

        public void SetRushValue(int value)
        {
            mRushValue = value;
        }

        public int GetRushValue()
        {
            return mRushValue;
        }

        public int GetGuildSalary()
        {
            return mGuildSalary;
        }

        public void SetGuildSalary(int value)
        {
            mGuildSalary = value;
        }

        public int GetGuildContribution()
        {
            return mGuildContribution;
        }

        public void SetGuildContribution(int value)
        {
            mGuildContribution = value;
        }

        #endregion

        /// <summary>
        /// The cache keys of the resources the user's character is made of, which a cache clear
        /// must keep.
        /// </summary>
        public void GetUserDependRes(ref List<string> keys)
        {
            if (keys == null)
            {
                keys = new List<string>();
            }
            if (!string.IsNullOrEmpty(mManagerKey) && !keys.Contains(mManagerKey))
            {
                keys.Add(mManagerKey);
            }
        }

        /// <summary>
        /// Sets the layer of the transform and everything below it.
        /// </summary>
        public static void SetLayerRecursive(Transform trans, int layer)
        {
            if (trans == null)
            {
                return;
            }
            trans.gameObject.layer = layer;
            for (int i = 0; i < trans.childCount; i++)
            {
                SetLayerRecursive(trans.GetChild(i), layer);
            }
        }
    }
}
