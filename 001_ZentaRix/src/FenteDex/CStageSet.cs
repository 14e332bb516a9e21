/*
 * Buffers property changes keyed by server logic tick. A CStage holds a list of id/value/position
 * entries plus movement data for one tick, and the code treats entry id 0 as the position.
 * CStageSet keeps an ordered list of stages, puts new changes into a matching tick or creates a
 * stage for it, and treats the first entry as the earliest. Stages come from and go back to the
 * pool in CStageManager, so removing one must go through DestroyStage. Position changes also merge
 * with trailing plain-move stages and carry a play delay.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Pooled record of the changes for one tick; Reset empties it for reuse when it comes back
    /// from the pool.
    /// </summary>
    public class CStage : System.IDisposable , IPooledObjSupporter
    {
        public uint     mServerTick;                                //针对的逻辑帧
        public float    mfOccurTime;                                //产生此逻辑帧的时间(相对于开始绘制技能时(StartTick())的时间)

        /// <summary>
        /// Value type: a copy read from mStage has to be written back after it is changed.
        /// </summary>
        public struct Property
        {
            public uint Pro; // dataId
            public long Value;
            public Vector3 Position;
            public void Reset()
            {
                // Pro is set to 60 rather than 0, so a reset entry is not counted as a position
                // entry.
                Pro = 60;
                Value = 0;
                Position.Set(0, 0, 0);
            }
            public void SetValue(long value)
            {
                Value = value;
            }
            public void SetPosition( Vector3 pos )
            {
                Position.Set(pos.x, pos.y, pos.z);
            }
        }
        /// <summary>
        /// Each id appears at most once when entries are added through AddProperty, which checks
        /// Find first.
        /// </summary>
        public List<Property> mStage = new List<Property>();         //属性变化列表

        //行走初期控制
        public float mfMoveSpd;                  //位置移动的速度
        public float mfTheoryMoveSpd;            //理论移动速度
        public Common.EmMoveType mMoveType;      //移动类型
        public bool mHasSkillExpressionAfterIt;  //之后是否有技能表达同步

        //是否可以跳
        public bool mIfCanJump = true;

        public float mfExecuteDelay;      // 播放延迟时间
                

        public CStage()
        {
            Init();
        }

        /// <summary>
        /// Shared scratch value that Add fills and appends; because it is a struct, the list stores
        /// a copy and later reuse does not change stored entries.
        /// </summary>
        public static Property msTmpProperty = new Property();
        public void Init()
        {
            InitCommon();
        }

        public void Reset()
        {
            mStage.Clear();
            InitCommon();
        }

        public void Dispose()
        {
        }

        private void InitCommon()
        {
            mServerTick = 0;

            mfMoveSpd = 0;
            mfTheoryMoveSpd = 0;
            mfOccurTime = 0;
            mMoveType = Common.EmMoveType.Normal;
            mHasSkillExpressionAfterIt = false;
            mIfCanJump = true;

            mfExecuteDelay = 0f;
        }

        /// <summary>
        /// Reads, changes and writes back the struct, because changing mStage[index] directly would
        /// only change a temporary copy.
        /// </summary>
        private void SetPropValueByIdx(int index, long value)
        {
            var prop = mStage[index];
            prop.SetValue(value);
            mStage[index] = prop;
        }

        private void SetPropPositionByIdx(int index, Vector3 pos)
        {
            var prop = mStage[index];
            prop.SetPosition(pos);
            mStage[index] = prop;
        }

        private void Add(uint property, long value1)
        {
            msTmpProperty.Pro = property;
            msTmpProperty.Value = value1;
            msTmpProperty.Position.Set(0, 0, 0);
            mStage.Add(msTmpProperty);
        }

        private void Add(uint property, Vector3 value1)
        {
            msTmpProperty.Pro = property;
            msTmpProperty.Value = 0;
            msTmpProperty.Position = value1;
            mStage.Add(msTmpProperty);
        }

        // 查找对应的属性
        public int Find(uint property)
        {
            int cnt = mStage.Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (mStage[i].Pro == property)
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Find(uint property, ref Property resultProp)
        {
            int cnt = mStage.Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (mStage[i].Pro == property)
                {
                    resultProp = mStage[i];
                    return true;
                }
            }
            return false;
        }

        // 增加属性
        public void AddProperty(uint property, Vector3 value1,
                                bool replace, float theoryMoveSpd, float moveSpd, Common.EmMoveType moveType, bool ifCanJump)
        {
            int index = Find(property);
            if (-1 == index)
            {
                Add(property, value1);
            }
            else if (replace)
            {
                SetPropPositionByIdx(index, value1);
            }

            mMoveType = moveType;
            mfMoveSpd = moveSpd;
            mfTheoryMoveSpd = theoryMoveSpd;
            // A non-zero time marks this stage as holding a position change, which
            // IfHasPositionPropertyAndSetFlag relies on.
            mfOccurTime = Time.realtimeSinceStartup;

            mIfCanJump = ifCanJump;
        }

        // 增加属性
        public void AddProperty(uint property, long value1, bool replace)
        {
            int index = Find(property);
            if (-1 == index)
            {
                Add(property, value1);
            }
            else if (replace)
            {
                SetPropValueByIdx(index, value1);
            }
        }

        // 删除属性
        public bool RemoveProperty(uint property)
        {
            int cnt = mStage.Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (mStage[i].Pro == property)
                {
                    mStage.RemoveAt(i);
                    return true;
                }
            }
            return true;
        }

        //只有坐标属性
        public bool OnlyHasPositionProperty()
        {
            // Also true for an empty list, because nothing contradicts it.
            int cnt = mStage.Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (mStage[i].Pro != 0)
                {
                    return false;
                }
            }

            return true;
        }

        //获得"坐标"属性的产生时间
        public float GetPositionOccurTime()
        {
            return mfOccurTime;
        }

        /// <summary>
        /// Copies the first id-0 entry's position into pos; pos is left unchanged when there is
        /// none.
        /// </summary>
        public bool GetPosition(ref Vector3 pos)
        {
            int cnt = mStage.Count;
            for (int i = 0; i < cnt; ++i)
            {
                var prop = mStage[i];
                if (prop.Pro == 0)
                {
                    pos = prop.Position;
                    return true;
                }
            }
            return false;
        }

        public bool Empty()
        {
            if (mStage.Count == 0)
            {
                return true;
            }
            return false;
        }
        public bool IsPresent(uint prop)
        {
            return (Find(prop) == -1 ? false : true);
        }
    }

    public class CStageSet
    {
        /// <summary>
        /// Stages in insertion order; index 0 is used as the earliest tick.
        /// </summary>
        private List<CStage> mStageSet = new List<CStage>();            //逻辑帧的集合

        public CStageSet()
        {
            Init();
        }

        public void Init()
        {
        }

        public void Reset()
        {
            // Each stage goes back to the pool before the list is cleared, so none stays rented.
            for (int i = 0; i < mStageSet.Count; i++)
            {
                Singleton<CStageManager>.GetInstance().DestroyStage(mStageSet[i]);
                mStageSet[i] = null;
            }
            mStageSet.Clear();
        }

        public int GetStageCount()
        {
            return mStageSet.Count;
        }

        public List<CStage> GetStageList()
        {
            return mStageSet;
        }

        // 查找逻辑帧
        public CStage Find(uint gameCycle)
        {
            int cnt = mStageSet.Count;
            CStage stage = null;
            for (int i = 0; i < cnt; ++i)
            {
                stage = mStageSet[i];
                if (stage.mServerTick == gameCycle)
                {
                    return stage;
                }
            }
            return null;
        }

        // 增加逻辑帧
        public CStage AddStage(uint gameCycle, uint property, long value1)
        {
            CStage stage = null;
            bool replace = false;

            if (mStageSet.Count <= 0)
            {
                stage = Singleton<CStageManager>.GetInstance().CreateStage();
                if (stage == null)
                {
                    return null;
                }
                stage.mServerTick = gameCycle;
                mStageSet.Add(stage);
                replace = true;
            }
            else if (gameCycle < mStageSet[0].mServerTick)
            {
                // 应该不可能出现
                stage = mStageSet[0];
                replace = false;
            }
            else
            {
                stage = Find(gameCycle);
                if (stage == null)
                {
                    stage = Singleton<CStageManager>.GetInstance().CreateStage();
                    if (stage == null)
                    {
                        return null;
                    }
                    stage.mServerTick = gameCycle;
                    mStageSet.Add(stage);
                    replace = true;
                }
            }

            if (stage != null)
            {
                stage.AddProperty(property, value1, replace);
            }

            return stage;
        }

        // 增加逻辑帧
        public CStage AddPossitionStage(uint gameCycle, uint property, Vector3 value1, int predictedI, float moveSpd, Common.EmMoveType moveType, bool ifCanJump, bool preNotify)
        {
            CStage stage = null;
            bool replace = false;

            float theoryMoveSpd = moveSpd;

            bool skillNotifyCanBlock = false;//技能表现通知中这次瞬移的前导是否可阻止

            //除去trans之前可去除的proper
            {
                int i = mStageSet.Count - 1;
                // Walks back from the newest stage and stops at the first stage that cannot be
                // dropped. E.g. one Normal stage at tick 5 with speed 3 and only a position entry
                // is removed when a tick 9 position at speed 3 arrives, so the set ends up with
                // just tick 9.
                while (i >= 0)
                {
                    stage = mStageSet[i];
                    if (null == stage)
                    {
                        i = i - 1;
                        continue;
                    }

                    //前导是非普通移动,不可阻止
                    if ((Common.EmMoveType.Normal != stage.mMoveType) &&
                        (Common.EmMoveType.WalkFront != stage.mMoveType)
                        )
                    {
                        // A skill-driven move precedes this one, so a separate new stage is forced
                        // instead of merging into the earliest.
                        skillNotifyCanBlock = true;
                        break;
                    }

                    if (stage.mfTheoryMoveSpd != moveSpd ||
                        stage.mHasSkillExpressionAfterIt)
                    {
                        break;
                    }

                    if (!stage.OnlyHasPositionProperty())
                    {
                        break;
                    }

                    RemoveStageAt(i);
                    i = i - 1;
                }
            }

            if (mStageSet.Count <= 0 || skillNotifyCanBlock)
            {
                stage = Singleton<CStageManager>.GetInstance().CreateStage();
                stage.mServerTick = gameCycle;
                mStageSet.Add(stage);
                replace = true;
            }
            else
            {
                stage = mStageSet[0];
                // Tick 1 on the earliest stage is lowered to 0 before the comparison below.
                if (stage.mServerTick == 1)
                {
                    stage.mServerTick = 0;
                }

                // E.g. with the first stage at tick 10, gameCycle 1 returns null, while gameCycle
                // 7 goes into the first stage without replacing an existing position.
                if (gameCycle < stage.mServerTick)
                {
                    if (gameCycle == 0 || gameCycle == 1)
                    {
                        return null;
                    }
                }
                else
                {
                    stage = Find(gameCycle);
                    if (stage == null)
                    {
                        stage = Singleton<CStageManager>.GetInstance().CreateStage();
                        if (stage == null)
                        {
                            return null;
                        }
                        stage.mServerTick = gameCycle;
                        mStageSet.Add(stage);
                    }
                    replace = true;
                }
            }

            if (stage != null)
            {
                stage.AddProperty(property, value1, replace, theoryMoveSpd, moveSpd, moveType, ifCanJump);

                // 播放延迟
                stage.mfExecuteDelay = preNotify ? 1.5f : 0.0f;
            }
            return stage;
        }

        //判断并修正最低阶段
        public CStage CheckAndInstead(Common.EmMoveType moveType, Vector3 position, bool preNotify)
        {
            int cnt = mStageSet.Count;
            CStage stage = null;
            Vector3 vPos = Vector3.zero;
            for (int i = 0; i < cnt; ++i)
            {
                stage = mStageSet[i];
                if (null == stage)
                {
                    continue;
                }
                if (stage.mMoveType != Common.EmMoveType.Normal &&
                    stage.mMoveType != moveType)
                {
                    continue;
                }
                if (false == stage.GetPosition(ref vPos))
                {
                    continue;
                }
                if (false == BattleModule.BattleAsset.IfValueApproximate(vPos.x, position.x) ||
                    false == BattleModule.BattleAsset.IfValueApproximate(vPos.z, position.z))
                {
                    continue;
                }
                stage.mMoveType = moveType;

                // 更改播放延迟
                stage.mfExecuteDelay = preNotify ? 1.5f : 0.0f;

                return stage;
            }
            return null;
        }

        //去除此次资源播放的主角位置属性
        public void RemoveUserPostitionStage()
        {
            CStage stage = null;
            // Walks backwards so RemoveAt does not shift the indices still to be visited.
            for (int start = mStageSet.Count - 1; start >= 0; --start)
            {
                stage = mStageSet[start];
                // Stages at tick 0 or 1, and walk-front stages, are returned to the pool.
                if (stage.mServerTick == 0 ||
                    stage.mServerTick == 1 ||
                    stage.mMoveType == Common.EmMoveType.WalkFront)
                {
                    Singleton<CStageManager>.GetInstance().DestroyStage(stage);
                    mStageSet.RemoveAt(start);
                }

                // 清除播放延迟
                stage.mfExecuteDelay = 0f;

            }
        }

        // 如果本stageSet中有位置属性,则无条件去掉,返回空stageSet
        public void ForceRemoveAllPostitionStage()
        {
            // Only the id-0 entries are removed; the stages stay in the set.
            CStage stage = null;
            for (int start = mStageSet.Count - 1; start >= 0; --start)
            {
                stage = mStageSet[start];
                stage.RemoveProperty(0);

                // 清除播放延迟
                stage.mfExecuteDelay = 0f;
            }
        }

        // 当前stageSet中如果有"位置属性",判断"位置属性"生成时间比"参数的时间"要近
        // 如果是,则将stageSet里标志为有表现在这次后
        public bool IfHasPositionPropertyAndSetFlag(float occurTime)
        {
            float positionOccurTime = 0.0f;
            CStage stage = null;
            bool ret = false;
            for (int i = 0; i < mStageSet.Count; i++)
            {
                stage = mStageSet[i];
                positionOccurTime = stage.GetPositionOccurTime();
                // An occur time of 0 means no position was added since the stage was last reset.
                if (positionOccurTime == 0)
                {
                    continue;
                }
                //表现前已经有技能表现被生成,则不进行瞬间移动表现
                if (stage.mHasSkillExpressionAfterIt)
                {
                    return true;
                }
                //瞬间移动是之前生成的
                if (positionOccurTime < occurTime)
                {
                    //技能表现产生,这次瞬间移动必须被阻止
                    stage.mHasSkillExpressionAfterIt = true;
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Out-of-range indices are ignored; a valid stage goes back to the pool before it leaves
        /// the list.
        /// </summary>
        public void RemoveStageAt(int index)
        {
            if (index >= 0 && index < mStageSet.Count)
            {
                Singleton<CStageManager>.GetInstance().DestroyStage(mStageSet[index]);
                mStageSet.RemoveAt(index);
            }
        }
    }

    public class CStageManager : Singleton<CStageManager>
    {
        private ObjectPool mStagePool = new ObjectPool();

        public CStageManager()
        {
            // The pool is set up once, in the singleton constructor, for CStage objects.
            mStagePool.Initialize(typeof(CStage), null, 32, 1000);
        }

        public CStage CreateStage()
        {
            return mStagePool.RentObject() as CStage;
        }

        public void DestroyStage(CStage st)
        {
            // The stage is identified to the pool by its hash code.
            mStagePool.GiveBackObject(st.GetHashCode());
        }
    }
}
