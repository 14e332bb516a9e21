/*
 * Moves the pet into range of its selected target and then fires a pet skill, running as a small
 * stage machine that Update drives while IsBusy is true. MoveToAttack records the target, range
 * and skill slot and enters FindWay, where an A* planner advances a bounded number of steps per
 * frame. On success SimpleWorld smooths the solution into waypoints, and WalkWay walks them one by
 * one while checking each frame whether the target is in range. Reaching range, losing the target
 * or a planner failure all end in the None stage, which clears the path and the busy flag.
 */
namespace FenteDex
{
    using SimpleAI.Planning;
    using System.Collections.Generic;
    using UnityEngine;
    using BattleModule;

    // 攻击目标，需要寻路 寻路之后在攻击
    public class PetAttackAI
    {
        /// <summary>
        /// Planner steps per Update call, spreading a long search over several frames.
        /// </summary>
        private const int MAX_FIND_STEPS = 50;

        private global::PetEntity m_pet = null;
        private AStarPlannerEx           mPathPanner = new AStarPlannerEx();
        /// <summary>
        /// Compared against the squared pet-to-target distance in DetectIfCanAttack, not the plain
        /// distance.
        /// </summary>
        private float                   mRange = 0;
        private int                     m_nSkillSlot = 0;
        private EmAttackAIStage         m_Stage = EmAttackAIStage.None;
        private Vector3 m_TargetPos = Vector3.zero;
        /// <summary>
        /// Smoothed waypoints and the index of the one being walked to; MoveToNextPos normally
        /// skips index 0.
        /// </summary>
        private Vector3[]				mPathPos = null;
        private int                     mPathPosIndex = 0;
        /// <summary>
        /// True from MoveToAttack until ClearData; while it is set, CAttackAI lets Update drive the
        /// pet.
        /// </summary>
        private bool                    m_bIsBusy = false;

        private enum EmAttackAIStage
        {
            None = 0,
            FindWay,            // 找到目标 开始寻路
            WalkWay,            // 沿路重点移动
        }

        public PetAttackAI(global::PetEntity pet)
        {
            m_pet = pet;
        }

        public void Reset(global::PetEntity pet)
        {
            ClearData();
            m_pet = pet;
            // The stage is set directly rather than through ChangetStage, so no stage setup runs.
            m_Stage = EmAttackAIStage.None;
        }

        public void MoveToAttack(int skillSlot, float range)
        {
            if (null == m_pet)
            {
                return;
            }

            // 宠物到目标的距离
            EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(m_pet.Selection);
            if (null == target)
            {
                return;
            }

            m_TargetPos = target.GetPosition();
            m_nSkillSlot = skillSlot;
            mRange = range;
            m_bIsBusy = true;
            // ChangetStage returns at once when the stage is already FindWay, so a call made
            // mid-search keeps the running plan and only updates the stored target, range and
            // slot.
            ChangetStage(EmAttackAIStage.FindWay);
        }
		
        public void Update()
        {
            if (!m_bIsBusy)
            {
                return;
            }

            switch (m_Stage)
            {
            case EmAttackAIStage.FindWay:
                FindWayUpdate();
                break;
            case EmAttackAIStage.WalkWay:
                WalkWayUpdate();
                break;
            }
        }

        private void ChangetStage(EmAttackAIStage stage)
        {
            // Setup runs only on a real change: None clears data, FindWay starts a plan, and
            // WalkWay builds the path and issues the first move.
            if (m_Stage == stage)
            {
                return;
            }

            m_Stage = stage;
            switch (m_Stage)
            {
            case EmAttackAIStage.None:
                ClearData();
                break;
            case EmAttackAIStage.FindWay:
                StartFindWay();
                break;
            case EmAttackAIStage.WalkWay:
                StartMove();
                break;
            }
        }

        public bool IsBusy()
        {
            return m_bIsBusy;
        }

        public void Exit()
        {
            // 打断上一个状态
            if (null != m_pet)
            {
                m_pet.StopMove();
            }
            ChangetStage(EmAttackAIStage.None);
        }

        private void FindWayUpdate()
        {
            // 确定目标 开始子二维A*寻路
            mPathPanner.Update(MAX_FIND_STEPS);
            // A failed plan also drops the pet's target; a successful one moves on to walking.
            if (mPathPanner.HasPlanFailed())
            {
                ChangetStage(EmAttackAIStage.None);
                if (null != m_pet)
                {
                    m_pet.Selection = Common.Global.INVALID_ENTITY;
                }
            }
            else if (mPathPanner.HasPlanSucceeded())
            {
                ChangetStage(EmAttackAIStage.WalkWay);
            }
        }

        private void WalkWayUpdate()
        {
            if (null == m_pet)
            {
                return;
            }

            WalkAlongPath();
            // 检查是否马上可以攻击
            DetectIfCanAttack();
        }

        private void WalkAlongPath()
        {				
            // 沿着大地图的路径移动
            if (null == m_pet)
            {
                return;
            }

            bool bRemoveFlag = m_pet.GetPointRemoveFlag();
            float dist2DestPos = m_pet.GetDist2DestPos();
            // 走到路径点
            if (0.5f > dist2DestPos || bRemoveFlag)
            {  
                m_pet.ResetPointRemove();
                MoveToNextPos(false);	
            }
        }

        private void StartFindWay()
        {
            if (null == m_pet)
            {
                return;
            }

            // The plan runs from the pet's current position to the target position captured in
            // MoveToAttack.
            mPathPanner.StartANewPlan(m_pet.GetPosition(), m_TargetPos);
        }

        private Vector3[] GetRoughPath()
        {
            List<PathNode> pathNodeList = mPathPanner.Solution;
            int pathPosCount = pathNodeList.Count;

            //获取原始路线
            Vector3[] vRoughPath = new Vector3[pathPosCount];

            for (int i = 0; i < pathPosCount; i++)
            {
                // Planner nodes carry indices that SimpleWorld maps back to world positions.
                Vector3 pos = Singleton<SimpleWorld>.GetInstance().GetPosByIndex(pathNodeList[i].Index);
                vRoughPath[i] = pos;
            }
            return vRoughPath;
        }

        //获取平滑后的路线
        private Vector3[] GetSmoothPath()
        {
            return Singleton<SimpleWorld>.GetInstance().GetSmoothPath(GetRoughPath());
        }

        private void StartMove()
        {
            mPathPos = GetSmoothPath();
            mPathPosIndex = 0;
            MoveToNextPos(true);
        }

        // 要知道在什么位置
        // 这里给出的路径点是按原始寻路点的顺序排列的
        private void MoveToNextPos(bool first)
        {
            if (null == m_pet || m_pet.EntityIsDead())
            {
                return;
            }

            if(null == mPathPos)
            {
                return;
            }
            
            int len = mPathPos.Length;

            // With more than one waypoint the index advances before moving, so the first call
            // skips index 0 and heads for 1. For 4 points it visits 1, 2 and 3, then the next call
            // finds 4 >= 4 and asks MoveToAttack again.
            if (len > 1)
            {
                mPathPosIndex++; //前进下一个位置
            }

            // An empty path fails this test at once and re-requests the approach.
            if (mPathPosIndex < len)
            {
                // The first leg uses the battle path finder and later legs the creature finder.
                if (first)
                {
                    m_pet.MoveToPosition(mPathPos[mPathPosIndex], (uint)PathFinderIndexType.eFDIT_BattleFindPath);
                }
                else
                {
                    m_pet.MoveToPosition(mPathPos[mPathPosIndex], (uint)PathFinderIndexType.eFDIT_Creature);
                }

                if (len == 1) //如果路径只有一个点，那么可以跳过移动状态，直接进入到进攻状态进行攻击
                {
                    // Pushing the index past the end makes the next call take the else branch.
                    mPathPosIndex++;
                }
            }
            else // 如果路径遍历完了还没进入攻击范围，再次尝试攻击请求
            {
                MoveToAttack(m_nSkillSlot, mRange);
            }
        }

        // 向目标移动过程中，测试是否已经进入攻击范围
        private void DetectIfCanAttack()
        {
            if (null == m_pet)
            {
                return;
            }

            EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(m_pet.Selection);
            if (null == target)
            {
                Exit();
                return;
            }
            // The target position is refreshed every frame, so a moving target is tracked for the
            // range test.
            m_TargetPos = target.GetPosition();

            // 宠物到目标的距离
            Vector3 posSender = m_pet.GetPosition();
            float dis = BattleAsset.GetDistanceSquare(posSender, m_TargetPos);
            // mRange is tested against squared distance: with mRange 4, a target 2 units away (4)
            // is in range but one 2.1 units away (4.41) is not.
            if (mRange >= dis)
            {
                // 距离目标点很近了，可以发起攻击了
                Singleton<SkillManager>.GetInstance().UseSkill(m_nSkillSlot, (int)SkillSlotType.SLOT_TYPE_PET, null);
                Exit();// 寻路结束
            }
        }

		/// <summary>
		/// Leaves the stage unchanged; callers set it.
		/// </summary>
		private void ClearData()
		{
            m_bIsBusy = false;
			mPathPos = null;
		}

    }

}
