/*
 * Each call to UpdateStages turns the queued stages from mStages into a movement target. It snaps
 * the character to points that need an immediate move, adds up the flat path length through the
 * movable points, applies and removes a positionless head stage, and stops scanning when a skill
 * expression or an execute delay calls for a pause. Facing is held in mOrg: DirAtOnce sets it at
 * once, OnUpdateDir steps it toward mWantOrg by the amount from GetRotateSpd, and SetDir writes it
 * to the transform. SetAnimation remaps the requested state through ModifyAnimStateStateId before
 * playback, and OnAnimationChanged then resets the layer, attached effects, audio and weapon
 * trail. The material helpers share HightLightIntension and OriginalShaders to swap in the
 * highlight shader and later restore the original shaders.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using T3Sheets;
using BattleModule;
using FenteDex;

namespace FenteDex
{
    /// <summary>
    /// 角色公共类
    /// 用于角色的在这个类下基础实现
    /// </summary>
    public partial class CharacterEntity : EntityCL
    {
        /// <summary>
        /// Rebuilds the movement summary on every call. mFirstPos and mDist2FirstPos hold the first
        /// accepted point and its flat distance. mDestPos holds the last accepted point, and
        /// mDist2DestPos the summed length of the path through all accepted points. isGrounded is
        /// used only for the short MovePosition step.
        /// </summary>
        private void UpdateStages( bool isGrounded )
        {
            // Everything is reset first, so a call that accepts no point leaves mDist2DestPos at
            // 0. The loop below also reads that 0 as "no point accepted yet", both for the
            // immediate-move check and for recording mFirstPos.
            mFirstPos.Set( 0, 0, 0 );
            mDist2FirstPos = 0;
            mDestPos.Set( 0, 0, 0 );
            mDist2DestPos = 0;
            mCurMoveType = EmMoveType.Normal;

            // retPos starts at the current position and becomes each accepted point in turn, so
            // lengths are summed segment by segment. Example: from (0,0,0) through (3,0,4) and
            // then (6,0,8), mDist2FirstPos is 5 and mDist2DestPos is 5 + 5 = 10.
            Vector3 retPos = mPosition;

            //----------------------------------------
            //将目标点都换算成绝对值
            List<CStage> stageList =  mStages.GetStageList();
		
		    // stageNum is a local bound that the loop below decrements on each removal instead of
		    // reading the list count again.
		    int stageNum = stageList.Count;

            CStage stage = null;
      
            //死亡都不能移动，先将无效的stage都给删除
            for ( int i = ( stageNum - 1 ); i >= 0; i-- )
            {
                stage = stageList[i];
                    
                // The reverse pass only touches stages that have property 0u, the same property
                // that is removed after an immediate move. Stages without it are skipped.
                if ( !stage.IsPresent( 0u ) )
                {
                    continue;
                }
                
                if ( mMode == MBEHAV.EMode.DEATH )
                {
                    // For a character in DEATH mode, property 0u is stripped from every stage that
                    // has it, so a dead character gets no position from these stages.
                    stage.RemoveProperty( 0u );
                }
            }
                
            // tmpConvPos is a scratch copy of mTempPos. GetPosition writes into this local through
            // ref, and because Vector3 is a struct the write does not reach mTempPos.
            Vector3 tmpConvPos = mTempPos; 

            // isFoundExpressOK latches true at the first stage flagged mHasSkillExpressionAfterIt.
            // needPauseUpdateMove, once set, blocks every later point from being accepted and ends
            // the loop after that stage's removal step.
            bool isFoundExpressOK = false;
            bool needPauseUpdateMove = false;
            // The index advances only in the innermost else branch. When the stage at i is
            // removed, the next stage slides into slot i, so i is reused.
            for ( int i = 0; i < stageNum; )
            {
                CStage stage2 = stageList[i];

                if ( stage2 == null ) continue;

                // isGetPos tells whether this stage yields a position. The immediate-move block
                // clears it after consuming the point, so the acceptance step below skips that
                // point.
                bool isGetPos = stage2.GetPosition( ref tmpConvPos );

                if ( !isFoundExpressOK )
                {
                    // The flag is copied only while it is still false, so the first flagged stage
                    // decides it for the rest of the loop.
                    isFoundExpressOK = stage2.mHasSkillExpressionAfterIt;
                }

                if ( isFoundExpressOK && !stage2.mHasSkillExpressionAfterIt )
                {
                    // A stage without the flag that follows a flagged one pauses the scan.
                    needPauseUpdateMove = true;
                }

                //需要延迟执行的stage强制暂停
                if ( stage2.mfExecuteDelay > 0 )
                {
                    // The delay pauses the very stage that carries it, so its point is not
                    // accepted below either.
                    needPauseUpdateMove = true;
                }

                //---------------------------------------
                //需要立即移动的点
                if ( isGetPos && ( mDist2DestPos == 0 ) )
                {
                    // The delta is flattened to the xz plane, with y forced to 0, so height
                    // differences never count toward any move distance.
                    mDeltaPos.Set( tmpConvPos.x - retPos.x, 0, tmpConvPos.z - retPos.z );
                    float iDeltaDist = mDeltaPos.magnitude;
                    
                    //如果距离大于阈值，就立刻移动
                    if ( IsNeedMoveImmediately( iDeltaDist, stage2.mIfCanJump ) )
                    {
                        // IsNeedMoveImmediately decides from the flat distance and the stage's
                        // mIfCanJump. A distance up to MIN_MOVE_DIS is applied as a delta through
                        // MovePosition with isGrounded; a larger one places the character on the
                        // point directly.
                        if ( iDeltaDist <= MIN_MOVE_DIS )
                        {
                            MovePosition( isGrounded, 0, mDeltaPos );
                        }
                        else
                        {
                            SetPosition( tmpConvPos );
                        }

                        //更新包围盒
                        mDist2DestPos = 0.0f;
                        // The point is consumed: SetPointRemove is called, property 0u is removed
                        // from the stage, and isGetPos is cleared so the same point is not also
                        // accepted as a move target.
                        SetPointRemove();
                        stage2.RemoveProperty( 0u );
                        isGetPos = false;
                    }
                }

                //---------------------------------------
                //找到了一个可以移动的点
                if ( isGetPos && IfCanMove( stage2.mMoveType ) && !needPauseUpdateMove )
                {
                    // A point is accepted only if IfCanMove allows the stage's move type and no
                    // pause has been raised by this stage or an earlier one. Accepted points feed
                    // the distance totals below.
                    mDestPos = tmpConvPos;

                    //初次找到的移动点
                    if ( mDist2DestPos == 0 )
                    {
                        //记录第一个点的位置
                        mFirstPos = mDestPos;

                        mDeltaPos.Set( mDestPos.x - retPos.x, 0, mDestPos.z - retPos.z );
                        float iDist2FirstPos = mDeltaPos.magnitude;
                        mDist2FirstPos = iDist2FirstPos;
                        // For the first accepted point, the first-point distance and the total
                        // distance are the same value.
                        mDist2DestPos = iDist2FirstPos;
                    }
                    else
                    {
                        //计算长度
                        mDeltaPos.Set( mDestPos.x - retPos.x, 0, mDestPos.z - retPos.z );
                        // Each later point adds the length of the segment from the previously
                        // accepted point held in retPos, not its straight distance from the
                        // character.
                        mDist2DestPos += mDeltaPos.magnitude;
                    }

                    // Advancing retPos makes the next segment start at this point.
                    retPos = tmpConvPos;
                }

                //---------------------------
                //退出循环的条件
                //已经到达目的地的，直接删除该stage
                if ( stage2.Empty() )
                {
					// A stage that is empty is removed, and stageNum shrinks with it, so the loop
					// bound matches the list.
					mStages.RemoveStageAt( i );
					
					stageNum--;
                }               
                else
                {
                    //先不考虑空道具的情况，直接应用下一堆
                    if ( !isGetPos && ( i == 0 ) )
                    {
                        // Only the head stage (i == 0) without a usable position is applied
                        // through ApplyCurrentStage and then removed, so positionless stages take
                        // effect strictly in queue order. Such a stage further back waits until it
                        // reaches the head.
                        ApplyCurrentStage( stage2 );
						
						mStages.RemoveStageAt( i );

						stageNum--;
                    }
                    else
                    {
                        // Moving on only here keeps i pointing at the next unvisited stage after
                        // any RemoveStageAt.
                        i++;
                    }

                    //找到了可以移动的stage，并且stage里面没有走到带合体技能表达的stage点时，退出
                    //随便下一个遇到表达式的点时会退出表达式stage的找下一个可以移动的点的循环
                    if ( needPauseUpdateMove )
                    {
                        // The break comes after this stage's removal or index step, so the pause
                        // ends the scan for this call while leaving the later stages queued.
                        break;
                    }
                }
            }
        }

        //---------------------------------------
        //判断stage的movetype是否能移动mAllowMoveType
        private bool IfCanMove( EmMoveType moveType )
        {
            //被击退时和疯狂位图时 移动不受客户端控制 流光溢彩流光移动不受客户端控制
            if ( moveType == EmMoveType.HitBack || IfHardStraightOver() || IsWhirlWind()) 
            {
                // HitBack stages, IfHardStraightOver and IsWhirlWind bypass m_AllowMoveType
                // entirely and are always allowed.
                return true;
            }

            // In all other cases the allowed-type setting filters: CanAllMoveType accepts any
            // type, each Only value accepts its matching move type, and any other setting falls
            // through to false.
            switch ( m_AllowMoveType )
            {
                case EmAllowMoveType.CanAllMoveType:
                    {
                        return true;
                    }
                case EmAllowMoveType.OnlyCanNormalMove:
                    {
                        if ( moveType == EmMoveType.Normal )
                        {
                            return true;
                        }

                        break;
                    }
                case EmAllowMoveType.OnlyCanChargeMove:
                    {
                        if ( moveType == EmMoveType.Charge )
                        {
                            return true;
                        }

                        break;
                    }
                case EmAllowMoveType.OnlyCanAttackWalkFront:
                    {
                        if ( moveType == EmMoveType.WalkFront )
                        {
                            return true;
                        }

                        //这里有个特殊情况 服务的战报会 普通攻击移动到最近的目标位置 走前点的类型是 Normal
                        //这里做个特殊处理
                        else if ( moveType == EmMoveType.Normal && !IsUser() )
                        {
                            // Because of the IsUser check, the user entity stays limited to
                            // WalkFront under this setting, while other entities also accept
                            // Normal.
                            return true;
                        }

                        break;
                    }
            }

            // A type that no branch accepts, including an unmatched m_AllowMoveType value, ends
            // here.
            return false;
        }

        //最终更新转向为目的方向
        /// <summary>
        /// 转向函数
        /// </summary>
        /// <param name="deltaTime"></param>
        void OnUpdateDir( float deltaTime )
        {
            //0值不需要多计算直接返回
            if ( mRoAngle == 0 ) return;
            //取得角度大小
            float fSpd = GetRotateSpd( deltaTime );
            //判断是否是正方向转向
            if ( mRoAngle > 0 )
            {
                //顺时针方向转
                mOrg += fSpd;
                // mRoAngle is the signed rotation still left in degrees. Each frame moves mOrg by
                // the step and shrinks the remainder by the same step. Example: mOrg 350, mRoAngle
                // 30, step 15 gives mOrg 365, which wraps to 5, with 15 left; the next frame
                // reaches 0 left and snaps mOrg to mWantOrg.
                mRoAngle -= fSpd;
                //进行修整角度
                if ( mOrg > 360 ) mOrg -= 360;
                //判断是否需要转向完毕
                if ( mRoAngle <= 0 )// 老代码为== 可能会有漏掉情况
                {
                    //设置为目标方向
                    mOrg = mWantOrg;
                    //此时转向完毕设置为0
                    mRoAngle = 0;
                }
            }
            else
            {
                //逆时针方向转
                mOrg -= fSpd;
                // This is the counter-clockwise mirror of the branch above: mOrg decreases and the
                // negative remainder rises toward 0.
                mRoAngle += fSpd;
                // Wrapping below 0 keeps mOrg in the 0..360 range that the clockwise branch also
                // keeps.
                if ( mOrg < 0 ) mOrg += 360;
                if ( mRoAngle >= 0 )
                {
                    // Snapping to mWantOrg removes any overshoot when the last step is larger than
                    // the rotation that remained.
                    mOrg = mWantOrg;
                    mRoAngle = 0;
                }
            }
            //设置方向
            SetDir();
        }

        /// <summary>
        /// 计算转向速度
        /// </summary>
        /// <param name="deltaTime"></param>
        /// <returns></returns>
        float GetRotateSpd( float deltaTime )
        {
            //一定转速
            float noRoteSpeed = cChangeDirAngleSpeed * deltaTime;
            //坐骑上的主控 暂时先保留测试用
            if (GetSlot() == 0 && IsRideMount()) return noRoteSpeed;
            //多人坐骑时使用
            if (IfMultiMountHasRider())
            {
                //设置配置的转向速度是按照0.8的属性设置的
                float attrRate = mSerSpeed / 0.8f;
                //需要按照角色属性比例计算
                noRoteSpeed *= attrRate;
                //根据设计的原则 需要计算从0-15 和15-45 45-90 90-180 区域转动减慢
                float absRota = Mathf.Abs(mRoAngle);
                // In a multi-person mount with a rider, the step is scaled by mSerSpeed / 0.8 and
                // then by a factor for the remaining angle. Example with a base step of 10 and
                // mSerSpeed 0.8: 120° left gives 3, 60° gives 2.5, 30° gives 2, and 7.5° gives 10
                // × 0.2 × 0.25 = 0.5.
                if (absRota > 90.0) return noRoteSpeed * 0.3f;
                else if (absRota > 45.0f) return noRoteSpeed * 0.25f;
                else if (absRota > 15.0f) return noRoteSpeed * 0.2f;
                else
                {
                    // Below 15° the 0.2 factor is multiplied by (absRota / 15)². That square
                    // equals 1 at exactly 15°, so this branch meets the one above without a jump,
                    // and the turn slows sharply as it closes in.
                    float percentage = absRota / 15.0f;
                    percentage *= percentage;
                    //根据数学转动问题中间部分比例要平方做修正
                    return noRoteSpeed * 0.2f * percentage;
                }
            }
            // Without a multi-person mount, and outside the slot-0 riding case, the step is twice
            // the base rate.
            return noRoteSpeed * 2f;
        }

        //每帧刷新角色朝向
        //只能最终调用, 垫步, 动画和转向都需要修改这个mOrg
        //最终在此方法中设定角色位置
        void SetDir()
        {
            // When IfCanSetDir is false, mOrg can still change in OnUpdateDir, but the transform
            // keeps its old rotation.
            if ( !IfCanSetDir() )
            {
                return;
            }
            
            //先计算转换方向的向量
            mTempPos.Set( 0, mOrg, 0 );
            
            Transform transform = GetPosInstance().GetTransform();

            // Without a transform on the position instance there is nothing to rotate.
            if ( transform == null )
            {
                return;
            }

            // Only yaw is written: the euler angles become (0, mOrg, 0), so any pitch or roll on
            // that transform is replaced by zero.
            transform.eulerAngles = mTempPos;
        }

        public Vector3 GetWantDir()
        {
            // mWantDir is the last direction given to DirAtOnce.
            return mWantDir;
        }

        //能否进行转向
        public bool IfCanSetDir()
        {
            //1.主角已经挂上坐骑的时候 会加移动速度 无法给坐骑找朝向了
            //2.新版坐骑改变人骑上/下人模状态改魂魄状态，先判断人是否是骑着 在判断的
            //3.新版坐骑虽然还是有骑在坐骑上状态但人模下是坐着所以不能骑着判断
            //4.多人坐骑中的主人 也是一样骑着
            if (GetRealRideMountFlag() && !Singleton<BambooManager>.GetInstance().IsBambooLeader( this ))
            {
                // Riding blocks facing unless BambooManager reports this entity as the leader.
                return false;
            }

            // An active interaction blocks facing in every case, including for a leader.
            if (HasInteraction())
            {
                return false;
            }

            return true;
        }

        //立即转向这个方向
        public void DirAtOnce( Vector3 dir )
        {
            // The stored direction is returned by GetWantDir.
            mWantDir = dir;

            
            // A direction with zero x and z skips SetLookRotation. mTmpRotation then keeps the
            // rotation from its previous use, and mWantOrg takes that rotation's yaw.
            if ( mWantDir.x != 0 || mWantDir.z != 0 )
            {//面向方向与x,z面一致,用四元数来计算mOrg
                mTmpRotation.SetLookRotation( mWantDir );
            }

            // The target yaw comes from the rotation's y euler angle, which Unity reports in the
            // 0..360 range.
            mWantOrg = mTmpRotation.eulerAngles.y;

            // Setting mOrg to the target and clearing mRoAngle makes OnUpdateDir return at once,
            // so no gradual turn follows.
            mOrg = mWantOrg;     
            mRoAngle = 0;
            mWantRotation = mTmpRotation;
         
            SetDir();
        }

        //处理面向方向并且移动
        public virtual void FaceToDirMove( Vector3 dir )
        {
        }

        /// <summary>
        /// 计算速度
        /// </summary>
        /// <param name="stage"></param>
        void ComputeSpeed( CStage stage )
        {
            // Speed is reset to 0 first, so a null stage or an active interaction leaves the
            // character with no speed.
            mCurMoveSpeed = 0;

            if ( stage == null ) return;

            //正在交互中
            if ( HasInteraction() )
            {
                return;
            }

            
            switch ( stage.mMoveType )
            {
                //如果是受击，强制使用chargeMag来处理移动
                case EmMoveType.HitBack:
                    {
                        // A positive per-instance hit-back speed takes priority; otherwise the
                        // static sHitBackSpeed applies.
                        mCurMoveSpeed = mfCurHitBackSpd > 0 ? mfCurHitBackSpd : sHitBackSpeed;
                        break;
                    }
                case EmMoveType.Charge:
                    {
                        // Charge follows the same rule with mfCurChargeSpd and sChargeSpeed.
                        mCurMoveSpeed = mfCurChargeSpd > 0 ? mfCurChargeSpd : sChargeSpeed;
                        break;
                    }
                default:
                    {
                        //自己主角这里速度取属性上的
                        if ( mSlot == 0 )
                        {
                            //修复被控制后可以走
                            mCurMoveSpeed = mRunSpeed;
                        }
                        else
                        {                             
                            //不是自己主角的角色移动速度取数据中的speed
                            mCurMoveSpeed = stage.mfMoveSpd;

                            //没有速度的给个默认速度
                            if ( mCurMoveSpeed == 0 )
                            {
                                // Slot 0 always takes mRunSpeed from its attributes. Other slots
                                // use the stage's mfMoveSpd, and only an exact 0 falls back to
                                // sQuickestMoveSpeed.
                                mCurMoveSpeed = sQuickestMoveSpeed;
                            }
                        }
                        
                        break;
                    }
            }
        }

        bool IsNormalMove( CStage stage )
        {
            // Both Normal and WalkFront stages count as normal moves; a null stage does not.
            if ( stage == null ) return false;

            if ( stage.mMoveType == EmMoveType.Normal || stage.mMoveType == EmMoveType.WalkFront )
            {
                return true;
            }

            return false;
        }

        //是否是快速移动
        public bool IsQuickMove()
        {
            // This reads mCurMoveType, which UpdateStages resets to Normal at the start of each
            // call.
            if ( mCurMoveType == EmMoveType.Charge || mCurMoveType == EmMoveType.HitBack )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 运行速度
        /// </summary>
        /// <returns></returns>
        public float GetRunSpeed()
        {
            return mRunSpeed;
        }

        //获取受到加速的变化值
        public virtual float GetSpeedModifer()
        {
            return mSpeedModifer;
        }

        //加速值
        public void SetSpeedModifer( float modifer )
        {
            mSpeedModifer = modifer;
        }

        public bool EntityIsMove() 
        {
            // A dead character, by any of the three checks in EntityIsDead, or a quick-moving one
            // reports not moving, whatever its animation.
            if ( EntityIsDead() ) return false;

            //快速移动下不切换动画
            if ( IsQuickMove() ) return false;

            // Only the MOVE animation layer is checked.
            TAnimStateStateId iAnimState = GetAnimState( TAnimationType.MOVE );

            if ( 
                iAnimState == TAnimStateStateId.Run || 
                iAnimState == TAnimStateStateId.Walk || 
                iAnimState == TAnimStateStateId.WithWeaponRun ||
                iAnimState == TAnimStateStateId.FlyRun || 
                iAnimState == TAnimStateStateId.holdrun || 
                iAnimState == TAnimStateStateId.holdstand || 
                IsWhirlWind()
                )
            {
                // Any listed move-layer state, including holdstand, or an active whirlwind counts
                // as moving.
                return true;
            }

            //多人坐骑里，主人身上必定有一个队员，此时队员会被强制改变动画状态，相当于主人会在主人的程序里变动画。我们在这里做特殊处理，以满足美术需求
            if (Singleton<BambooManager>.GetInstance().IsBambooLeader(this) && _tmpMoveFlag)
            {
                // A BambooManager leader with _tmpMoveFlag set also counts as moving even when its
                // own move state is none of these.
                return true;
            }            

            return false;
        }

        public bool EntityIsIdle()
        {
			// Only DEATH mode is checked here, not m_isDead or mModeWanted.
			if( mMode == MBEHAV.EMode.DEATH ) return false;
			
            TAnimStateStateId iAnimState = GetAnimState( TAnimationType.MOVE );

            // Idle means the move layer is exactly Stand; Stand1 and the mount stand states do not
            // count.
            if (iAnimState == TAnimStateStateId.Stand)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Dead if any of three things holds: m_isDead was set through SetDead, the current mode is
        /// DEATH, or the wanted mode is DEATH.
        /// </summary>
        public bool EntityIsDead()
        {
            //mode不为死亡状态，目标状态也不是死亡的，切换为死亡
            if ( m_isDead || mMode == MBEHAV.EMode.DEATH || mModeWanted == MBEHAV.EMode.DEATH )
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 纯粹以是不是真正的死亡角色
        /// </summary>
        /// <returns></returns>
        public bool EntityIsDeadOnlyByMode()
        {
            // This ignores m_isDead and mModeWanted, so it reports false while a switch to DEATH
            // is still only wanted.
            if (mMode == MBEHAV.EMode.DEATH)
            {
                return true;
            }
            return false;
        }

        protected void CancelDeadFlag()
        {
            // Clears the flag at once, without waiting for m_isDeadResetTime.
            m_isDead = false;
        }

        public void SetDead()
        {
            m_isDead = true;
            // m_isDeadResetTime is an absolute Time.time deadline. ResetDeadFlagUpdate clears the
            // flag only after it passes and only while the mode is not DEATH.
            m_isDeadResetTime = UnityEngine.Time.time + xyjClient.Setting.DeadFlagResetInterval;
        }

        /// <summary>
        /// 强制移除所有位置stage，停止移动
        /// </summary>
        public void ForceStopMove()
        {
            // There is nothing to stop when the stage container is absent.
            if ( mStages == null ) return;

            // This clears position stages through the container, so the next UpdateStages finds no
            // movement target from them.
            mStages.ForceRemoveAllPostitionStage();
        }
        /// <summary>
        /// 重置DeadState
        /// </summary>
        public void ResetDeadFlagUpdate()
        {
            //mode不为死亡状态，并且超过一定时间，直接将是否是死亡状态置为false
            if ( m_isDead && mMode != MBEHAV.EMode.DEATH )
            {
                // Example: SetDead at 100 s with a reset interval of 3 gives a deadline of 103. A
                // call at 102 returns here, and a call at 103 clears m_isDead provided the mode is
                // not DEATH.
                if ( UnityEngine.Time.time < m_isDeadResetTime ) return;

                m_isDead = false;
            }
        }

        //根据实体类型修正模型层级
        private void CheckLayerChanged()
        {
            // Layer work needs the loaded model instance, so nothing happens until the resource is
            // ready.
            if ( !IsCharacterResourceReady() ) return;

            // Only NPC and Player entities are handled; every other entity type keeps its layer.
            switch ( GetEntityType() )
            {
                case EntityType.NPC:
                    {
                        //未开启坐骑阴影时不处理
                        if ( !xyjClient.Setting.IsOpenMountShadow ) return;

                        //主角的坐骑使用主角层级，其他使用怪物层级
                        int targetLayer = Singleton<MountRideManager>.GetInstance().IsUserMountEx( GetSlot() ) ? UserController.UserLayer : UserController.MonsterLayer;

                        // For NPCs, with mount shadows enabled, the user's mount (IsUserMountEx)
                        // goes to the user layer and every other NPC to the monster layer. The
                        // whole hierarchy is changed only when the root layer differs.
                        if ( GetInstance().InstanceObject.layer != targetLayer )
                        {
                            UserEntity.SetLayerRecursive( GetInstance().InstanceObject.transform, targetLayer );
                        }
                        break;
                    }
                case EntityType.Player:
                    {
                        //与主角拥抱或同乘一个坐骑的玩家使用主角层级
                        bool isWithUser = Singleton<HoldManager>.GetInstance().IsHugWithUser( GetDatasetId() ) || Singleton<MountRideManager>.GetInstance().IsRideSameMountWithUser( GetSlot() );
                        // A player hugging the user or riding the same mount goes to the user
                        // layer; any other player goes to the player layer.
                        int targetLayer = isWithUser ? UserController.UserLayer : UserController.PlayerLayer;

                        if ( GetInstance().InstanceObject.layer != targetLayer )
                        {
                            // Player layers are applied through HoldManager.SetPlayerChildLayer
                            // rather than the recursive helper used for NPCs.
                            Singleton<HoldManager>.GetInstance().SetPlayerChildLayer( this, targetLayer );
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs in a fixed order: layer check, mount attach, clearing effects and audio, then the
        /// weapon trail for the new state.
        /// </summary>
        public override void OnAnimationChanged(TAnimStateStateId stateFrom, TAnimStateStateId stateTo)
        {
            //动作切换第一时间修正层级 在外面修正 战斗时第一帧的模型都是按照内部的层级设置做判断的 导致战斗时有第一帧透视画面出现
            CheckLayerChanged();

            //原画组需求 飞行上升动作完成时绑定坐骑
            if (stateFrom == TAnimStateStateId.FlyUp || stateFrom == TAnimStateStateId.FlyUp_hold)
            {
                // Leaving FlyUp or FlyUp_hold attaches the mount, whatever the new state is.
                AttachMountEntity();
            }

            //停止Attach FX
            StopAttachedFXForCurrrentAnim(true);

            //停止绑改动画附带的音效
            StopAttachedAnimAudio();
            
            //停止当前循环的人身上的动作声音
            if (mCurAnimationAudio != null && mCurAnimationAudio.Loop)
            {
                // Only a looping clip is stopped here; one-shot clips are left to finish.
                StopCurAnimationAudio(true);
            }
            //播当前循环的人身上的动作声音 
            if (mCurAnimationSheet != null && mCurAnimationSheet.AnimationAudio != null && !string.IsNullOrEmpty(mCurAnimationSheet.AnimationAudio.AudioName))
            {
                // When the current name sheet has a non-empty audio name, any current clip is
                // stopped before that audio is played for stateTo.
                StopCurAnimationAudio(true);                
                PlayAnimationAudio(mCurAnimationSheet.AnimationAudio, stateTo, false);                
            }


            //挥击动作时开启刀光
            ExCharacterStaticWeapon weapon = GetWeapon();
            if (weapon != null )
            {
                // The trail is toggled only for weapons that have one, and
                // NeedOpenMeleeWeaponTrailForAnim decides from the new state, so it closes on any
                // state that does not need it.
                if(weapon.HasMeleeWeaponTrail())
                {
                    if (NeedOpenMeleeWeaponTrailForAnim(stateTo))
                    {
                        // Opening on every qualifying change relies on OpenMeleeWeaponTrail itself
                        // to handle a trail that is already open.
                        weapon.OpenMeleeWeaponTrail();
                    }
                    else
                    {
                        weapon.CloseMeleeWeaponTrail();
                    }
                }
            }
        }

        //CharacterEntity/Monster通用方法
        public static CAnimationSheet GetAnimationSheet(string roleName, string sexName  )
        {
            CAnimationSheet sheet = null;

            // An empty or null role name goes straight to the default sheet.
            if( string.IsNullOrEmpty( roleName ) )
            {
                sheet = SheetManager.GetInstance().GetCAnimationSheet( "default.animation" );
            }
            else
            {
                // mTmpStringBuffer is a static buffer shared by every call, so it is cleared
                // before each key is built.
                mTmpStringBuffer.Remove( 0, mTmpStringBuffer.Length );

                // The key is "<sex>_<role>.animation". Example: Female and LingYun through the
                // enum overload give "girl_lingyun.animation".
                mTmpStringBuffer.AppendFormat( "{0}_{1}.animation", sexName, roleName );

                sheet = SheetManager.GetInstance().GetCAnimationSheet(mTmpStringBuffer.ToString());

                //找不到指定的，用default的值
                if( sheet == null )
                {
                    // A key with no sheet falls back to the default one, so the result is null
                    // only if the default sheet is missing too.
                    sheet = SheetManager.GetInstance().GetCAnimationSheet( "default.animation" );
                }
            }

            return sheet;
        }

        public static CAnimationSheet GetAnimationSheet( ERole role, ESex sex )
        {
            return GetAnimationSheet( GetRoleName( role ), GetSexFullName( sex ) );
        }

        /// <summary>
        /// 根据性别得到对应的性别名
        /// </summary>
        /// <param name="sex"></param>
        /// <returns></returns>
        public static string GetSexFullName( ESex sex )
        {
            // Only Female maps to "girl"; every other value, including any unlisted one, gives
            // "boy".
            switch (sex)
            {
                case ESex.Female:
                    return "girl";

                default:
                    break;
            }
            return "boy";
        }


        public static string GetRoleName( ERole role )
        {
            // Six roles map to lowercase names, and any other value falls back to "tianmen".
            switch ( role )
            {
                case ERole.TianMen:
                    return "tianmen";

                case ERole.MiaoYin:
                    return "miaoyin";

                case ERole.BaiCao:
                    return "baicao";

                case ERole.LingYun:
                    return "lingyun";

                case ERole.DianCang:
                    return "diancang";

                case ERole.QiXia:
                    return "qixia";
            }

            return "tianmen";
        }

        public static ERole GetRoleEnum( string roleName )
        {
            // This is the inverse of GetRoleName for the same six names. Matching is
            // case-sensitive, and any other string, or null, gives TianMen.
            switch ( roleName )
            {
                case "tianmen":
                    return ERole.TianMen;

                case "miaoyin":
                    return ERole.MiaoYin;

                case "baicao":
                    return ERole.BaiCao;

                case "lingyun":
                    return ERole.LingYun;

                case "diancang":
                    return ERole.DianCang;

                case "qixia":
                    return ERole.QiXia;
            }

            return ERole.TianMen;
        }

        //返回对应的vip图标样式
        public string GetVipIconStyle(int level)
        {
            // Levels below 0 or above GetVipMaxLevel give an empty string.
            if (level < 0 || level > VipManager.GetInstance().GetVipMaxLevel())
            {
                return string.Empty;
            }
            // Within range the level is placed into the fixed icon template; for example, 3 gives
            // "[I=1,80,32]#vip:vip3[/I]".
            return string.Format("[I=1,80,32]#vip:vip{0}[/I]",level);
        }

        public CAnimationNameSheet GetAnimationNameSheet( MBEHAV.EMode mode, TAnimStateStateId animState )
        {
            // Returns null until an animation sheet is set.
            if ( mAnimationSheet == null )
            {
                return null;
            }

            return mAnimationSheet.GetAnimation( mode, animState );
        }

        public void ChangeAnimation( TAnimStateStateId animState )
        {
            SetAnimation( animState );
        }

        void GetEffectData(TFlyType type, ref float moveSpeed, ref float maxDistance, ref float maxHeight)
        {
            // Four hit types get fixed speed, distance and height values. Every other type gets 8,
            // 1 and 0.5, the same values as HitAnim5.
            switch (type)
            {
                case TFlyType.HitAnim2:
                    moveSpeed = 8;
                    maxDistance = 1;
                    maxHeight = 0;
                    break;
                case TFlyType.HitAnim3:
                    moveSpeed = 10;
                    maxDistance = 2;
                    maxHeight = 1.5f;
                    break;
                case TFlyType.HitAnim4:
                    moveSpeed = 15;
                    maxDistance = 3;
                    maxHeight = 0;
                    break;
                case TFlyType.HitAnim5:
                    moveSpeed = 8;
                    maxDistance = 1;
                    maxHeight = 0.5f;
                    break;
                default:
                    moveSpeed = 8;
                    maxDistance = 1;
                    maxHeight = 0.5f;
                    break;
            }
        }

        public virtual void PlayDeathEffect()
        {
            // The base version only hides the black shadow object.
            if( mBlackShadow != null )
            {
                mBlackShadow.SetActive( false );
            }
        }

        private void SetDeathEffect()
        {
            // mIsPlayDeath makes OnEntityDeath run at most once while the flag stays true.
            if( mIsPlayDeath) return;

            mIsPlayDeath = true;
            OnEntityDeath();
        }

        public override bool SetAnimation(TAnimStateStateId animState, WrapMode wrapMode = WrapMode.Default, EAnimCrossFadeType type = EAnimCrossFadeType.Default, bool playLastFrame = false)
        {
            // With no animation sheet, or while hidden, nothing plays and the call returns false.
            if ( mAnimationSheet == null || mIsHided ) return false;

            //是角色但不是主玩家和monster，强转为stand1
            if ( animState == TAnimStateStateId.Stand && ( IsMonster() || AttackModeManager.IsPureNpc( this ) ) )
            {
                // Stand becomes Stand1 for monsters and pure NPCs before the entity-specific remap
                // below runs on it.
                animState = TAnimStateStateId.Stand1;
            }

            //每个角色可能不一样，需要外层来进行修整
            animState = ModifyAnimStateStateId(animState);

            //播放时间
            float iAnimPlayTime = 1f;

            //如果是强制站立2的情况，状态改为站立1
            if ( m_IsForceStand2Stand1Status && animState == TAnimStateStateId.Stand )
            {
                // This check runs after ModifyAnimStateStateId, so with
                // m_IsForceStand2Stand1Status set, a Stand result is turned into Stand1 again and
                // stays that way.
                animState = TAnimStateStateId.Stand1;
            }

            CAnimationNameSheet nameSheet = null;

            //是角色的统一使用NORMAL动作，除去DEATH时
            if ( IsCharacter() && mMode != MBEHAV.EMode.DEATH )
            {
                // Characters outside DEATH mode always look up the NORMAL-mode entry, with no
                // fallback, so a missing entry makes the call return false.
                nameSheet = mAnimationSheet.GetAnimation( MBEHAV.EMode.NORMAL, animState );
            }
            else
            {
                // Non-characters, and characters in DEATH mode, look up the entry for the current
                // mode.
                nameSheet = mAnimationSheet.GetAnimation( mMode, animState );

                //处理配置hard的动作没有就直接换成stand
                if (nameSheet == null)
                {
                    // A missing entry falls back to the NORMAL Stand entry, and the state is
                    // changed to Stand so the state passed to playback and child animations
                    // matches it.
                    nameSheet = mAnimationSheet.GetAnimation( MBEHAV.EMode.NORMAL, TAnimStateStateId.Stand );
                    animState = TAnimStateStateId.Stand;
                }
            }
            
            // No entry means nothing is played and mCurAnimationSheet keeps its previous value.
            if ( nameSheet == null ) return false;

            // The flags below are written onto the returned name-sheet object itself, not onto a
            // local copy.
            mCurAnimationSheet = nameSheet;

            //如果是被击动画，则使用0.8倍的速度
            if ( animState == TAnimStateStateId.GetHit ) iAnimPlayTime = 0.8f;

            // GetHit plays with a time value of 0.8 set just above, and both Borm and GetHit are
            // marked BrkPlaying.
            if ( animState == TAnimStateStateId.Borm || animState == TAnimStateStateId.GetHit ) 
            {
                mCurAnimationSheet.BrkPlaying = true;
            }

            //死亡和站立的模式进行强制
            if ( animState == TAnimStateStateId.Death )
            {
                // Death is clamped forever, so the animation holds its last frame instead of
                // looping.
                mCurAnimationSheet.AnimWrapMode = WrapMode.ClampForever;
            }

            //播放子对象的动作 
            UpdateChildAnimation( mMode, animState, iAnimPlayTime );

            // Child animations start first with the same mode, state and time. The return value
            // reports only the main playback.
            bool iSuccess = mAnimationManager.playAnim( mCurAnimationSheet, animState, iAnimPlayTime, wrapMode, type,playLastFrame );

            return iSuccess;
        }

        public float GetCurAnimationLength()
        {
            // Reports 0 when there is no manager or no current animation.
            if (mAnimationManager == null)
            {
                return 0;
            }

            AnimationBase curAni = mAnimationManager.CurrentAnim;

            if (curAni == null) return 0;

            return curAni.GetAnimLength();
        }

        //角色特定的状态修正方法
        TAnimStateStateId ModifyAnimStateStateId( TAnimStateStateId animState )
        {
            // The StaticStateCount value is overwritten on the next line, so an unmatched state is
            // returned unchanged.
            TAnimStateStateId iAnimState = TAnimStateStateId.StaticStateCount;

            iAnimState = animState;

            // While a mount is being ridden, Stand1 and Stand become holdstand on a stand-ride
            // mount or FlyStand otherwise, and Run becomes holdstand or FlyRun.
            switch ( animState )
            {
                case TAnimStateStateId.Stand1:
                    {
                        if ( mMountEntity != null && mMountEntity.IsRidingNow() )
                        {
                            iAnimState =
                                mMountEntity.IsStandRideMount ?
                                TAnimStateStateId.holdstand :
                                TAnimStateStateId.FlyStand;
                        }
                        else
                        {

                            // Without riding, Stand1 becomes Stand for users and players only in
                            // NORMAL mode; any other entity always gets Stand.
                            if (IsUser() || IsPlayer() )
                            {
                                if (GetMode() == MBEHAV.EMode.NORMAL)
                                {
                                    iAnimState = TAnimStateStateId.Stand;
                                }
                            }
                            else
                            {
                                iAnimState = TAnimStateStateId.Stand;
                            }
                        }
                        break;
                    }

                case TAnimStateStateId.Stand:
                    {
                        if ( mMountEntity != null && mMountEntity.IsRidingNow() )
                        {
                            iAnimState =
                                mMountEntity.IsStandRideMount ?
                                TAnimStateStateId.holdstand :
                                TAnimStateStateId.FlyStand;
                        }
                        break;
                    }

                case TAnimStateStateId.Run:
                    {
                        if ( mMountEntity != null && mMountEntity.IsRidingNow() )
                        {
                            iAnimState =
                                mMountEntity.IsStandRideMount ?
                                TAnimStateStateId.holdstand : TAnimStateStateId.FlyRun;
                        }
                        break;
                    }
                //高速飞行新需求：高速飞行变普通飞行，普通飞行变静止飞行，走前、短飞至静止飞行直接变站立
                case TAnimStateStateId.FlyStand:
                case TAnimStateStateId.FlyRun:
                    {
                        // FlyStand and FlyRun become Stand whenever a stand-ride mount exists,
                        // whether or not it is being ridden now.
                        if (mMountEntity != null && mMountEntity.IsStandRideMount)
                        {
                            iAnimState = TAnimStateStateId.Stand;
                        }
                        break;
                    }
                default:
                    break;
            }

            //--------------------------
            //为玩家角色、npc添加站立事件派发只剩站立步调用
            if ( ( IsPlayer() || IsUser() || IsNPC() ) )
            {
                // For players, users and NPCs, mStandTime keeps the Time.time of the first Stand
                // result, so repeated Stand requests keep that first timestamp. The check uses the
                // remapped state, so a Stand that became FlyStand also resets it.
                if( iAnimState == TAnimStateStateId.Stand )
                {
                    if( mStandTime == 0 )
                    {
                        mStandTime = Time.time;
                    }
                }
                else
                {
                    // Any non-Stand result sets the timestamp back to 0.
                    mStandTime = 0f;
                }
                
            }

            return iAnimState;
        }

        //修改材质的颜色
        public void ObjectMaterialChangeColor(Color color)
        {
            // The method returns without change unless the highlight shader is loaded, the entity
            // is Ready, and the renderer has materials.
            if (UserController.HightLightShader == null)
                return;
            if (mEntityStatus != EntityCL.TEntityStatus.Ready)
                return;
            if (GetInstance().InstanceObject.renderer == null)
                return;
            // Renderer.materials gives this renderer its own material instances, so changes here
            // affect only this object.
            Material[] meterialList = GetInstance().InstanceObject.renderer.materials;
            if (meterialList.Length <= 0)
                return;
            float max=1.0f;
            int index=(int)HightLightType.ChangeColor;
            int len=(int)HightLightType.MaxHightLightType;
            // The ChangeColor slot is set to 1, and max is taken over all slots starting from 1,
            // so max is at least 1 whenever the materials are processed.
            HightLightIntension[index]=1.0f;
            for (int i = 0; i < len; ++i)
            {
                // Every slot up to MaxHightLightType is included, so the strongest active
                // highlight sets the intensity.
                max=Mathf.Max(HightLightIntension[i],max);
            }
            // Each material is handled in turn; if one already uses the "Hide/HightLight" shader,
            // only its colour is set and the loop moves on to the next material.
            for (int j = 0; j < meterialList.Length; ++j)
            {
                if (max>0.0f)
                {
                    if (meterialList[j].shader.name == "Hide/HightLight")
                    {
                        meterialList[j].SetColor("_ColorFactor", color);
                        continue;
                    }
                    else
                    {
                        // OriginalShaders is indexed by material position. The original shader is
                        // saved only when a swap happens, so repeated calls do not overwrite the
                        // saved shader with the highlight one.
                        OriginalShaders[j] = meterialList[j].shader;
                        meterialList[j].shader = UserController.HightLightShader;
                        meterialList[j].SetColor("_ColorFactor", color);
                        meterialList[j].SetFloat("_HightLightIntension", max);
                    }
                }
            }
        }

        //恢复材质的颜色
        public void RevertMaterial(HightLightType highLightType)
        {
            // Needs a Ready entity and a renderer with materials, but not the highlight shader,
            // because this method only restores or adjusts.
            if (mEntityStatus != EntityCL.TEntityStatus.Ready)
                return;
            if (GetInstance().InstanceObject.renderer == null)
                return;
            Material[] meterialList = GetInstance().InstanceObject.renderer.materials;
            if (meterialList.Length <= 0)
                return;
            int index = (int)highLightType;
            // The released slot is set to -1, and max is taken over all slots starting from -1, so
            // max stays -1 only when no slot has a non-negative value.
            HightLightIntension[index] = -1.0f;
            float max = -1.0f;
            int len=(int)HightLightType.MaxHightLightType;
            for (int i = 0; i < len; ++i)
            {
                max = Mathf.Max(HightLightIntension[i], max);
            }
            // With no active slot left, each saved original shader is restored and its entry
            // cleared; positions with no saved shader keep what they have.
            for (int j = 0; j < meterialList.Length; j++)
            {
                if(max==-1.0f)
                {
                    if (OriginalShaders[j] != null)
                    {
                        meterialList[j].shader = OriginalShaders[j];
                        OriginalShaders[j] = null;
                    }
                }
                else
                {
                    // With other slots still active, the shader stays. Releasing ChangeColor only
                    // resets _ColorFactor to white, while releasing another slot lowers
                    // _HightLightIntension to the remaining max.
                    if (highLightType == HightLightType.ChangeColor)
                    {
                        //用两个恢复色
                        meterialList[j].SetColor("_ColorFactor", Color.white);
                    }
                    else
                    {
                        // Example: with ChangeColor at 1 and another slot at 1.5, reverting the
                        // other slot leaves max at 1, so intensity drops to 1 and the colour is
                        // kept.
                        meterialList[j].SetFloat("_HightLightIntension", max);
                    }
                }
            }
        }
		
        //修改材质的高光
        public void ObjectMaterialChangeHightLight(HightLightType highLightType, float intension)
        {
            if (UserController.HightLightShader == null)
                return;
            if (mEntityStatus != EntityCL.TEntityStatus.Ready)
                return;
            if (GetInstance().InstanceObject.renderer == null)
                return;
            Material[] meterialList = GetInstance().InstanceObject.renderer.materials;
            if (meterialList.Length <= 0)
                return;
            // max starts at 1 and the swap needs max above 1, so an intensity of 1 or less is
            // recorded in HightLightIntension but leaves the materials unchanged. Example: 1.5
            // gives max 1.5 and swaps; 0.8 gives max 1 and nothing changes.
            float max=1.0f;
            int index=(int)highLightType;
            int len=(int)HightLightType.MaxHightLightType;
            HightLightIntension[index] = intension;
            for (int i = 0; i < len; ++i)
            {
                max=Mathf.Max(HightLightIntension[i],max);
            }
            for (int j = 0; j < meterialList.Length; ++j)
            {
                // The intensity is the largest value over all slots, not necessarily the one just
                // passed in.
                if (max>1.0f)
                {
                    if (meterialList[j].shader.name == "Hide/HightLight")
                    {
                        meterialList[j].SetFloat("_HightLightIntension", max);
                        continue;
                    }
                    else
                    {
                        // As in the colour method, the original shader is saved only when a swap
                        // happens.
                        OriginalShaders[j] = meterialList[j].shader;
                        meterialList[j].shader = UserController.HightLightShader;
                        meterialList[j].SetFloat("_HightLightIntension", max);
                    }
                }
            }
        }
		
        /********************       装备高光恢复         **************************/
        public virtual void ClearObjectEffect()
        {
            // Each saved original shader is restored and its entry cleared; HightLightIntension is
            // left as it is.
            Material[] meterialList = GetInstance().InstanceObject.renderer.materials;
            if (meterialList.Length <= 0)
            return;
            for (int j = 0; j < meterialList.Length; j++)
            {
                // Positions without a saved shader keep their current one.
                if (OriginalShaders[j] != null)
                {
                    meterialList[j].shader = OriginalShaders[j];
                    OriginalShaders[j] = null;
                }
            }
        }

        //关闭当前动作
        public void SetCurAnimationStop()
        {
            // Without a current animation there is nothing to stop.
            if (mAnimationManager.CurrentAnim == null) return;

            mAnimationManager.CurrentAnim.Stop();
        }

        //马上修改动作为站立
        public void ForceSetAnimationStand()
        {
            // The current animation is stopped before Stand is requested. SetAnimation may still
            // remap Stand, for example to Stand1 or a mount stand state.
            SetCurAnimationStop();

            SetAnimation( Common.TAnimStateStateId.Stand );
        }

        //暂停动画
        public void PauseAnimation()
        {
            // Pause, Continue and TimeOut each act only on the current animation and do nothing
            // when there is none.
            if (mAnimationManager.CurrentAnim == null) return;

            mAnimationManager.CurrentAnim.Pause();
        }

        public void ContinueAnimation()
        {
            // Resumes the animation held by PauseAnimation.
            if (mAnimationManager.CurrentAnim == null) return;

            mAnimationManager.CurrentAnim.Continue();
        }

        public void TimeOut()
        {
			// Forwards the timeout to the current animation object.
			if (mAnimationManager.CurrentAnim == null) return;

			mAnimationManager.CurrentAnim.TimeOut();
        }

        //被攻击
        public virtual void PlayHit( EntityCL caster, Vector3 hitPos )
        {
           
        }

        public virtual void Action_MoveTo(Vector3 desternation, bool isUseCharacterController = true)
        {
            // Other slots refresh the head position from mPosition before moving; slot 0 instead
            // returns when it is not visible.
            if ( mSlot != 0 )
            {
                OnUpdateHeadPos( mPosition );
            }
            else
            {
                //玩家不可见不执行移动
                if ( !IsVisible ) return;
            }

            //角色不能骑着小飞震飞
            if ( GetRealRideMountFlag() )
            {
                // While the real ride-mount flag is set, no movement is applied at all.
                return;
            }

            if( isUseCharacterController )
            {
                // Without a CharacterController the move is dropped.
                if(GetPosInstance().CharacterController == null)
                {
                    return;
                }
                // CharacterController.Move takes a motion delta, not a target point, so
                // desternation is treated as an offset from the current position.
                GetPosInstance().CharacterController.Move(desternation);
            }
            else
            {
                // On this path desternation is not read; the instance is simply placed at
                // mPosition.
                GetPosInstance().Pos=mPosition;
            }
        }

        //当前的动作是否是可以打断的
        public bool CurAnimationIsBrk()
        {
            // A missing CurrentAnim counts as interruptible.
            if (mAnimationManager != null && mAnimationManager.CurrentAnim != null && !mAnimationManager.CurrentAnim.IsBrk())
            {
                return false;
            }
            return true;
        }

        //判断动作是否正在播放
        public override bool IsAnimationPlaying()
        {
            // Without a manager, no animation counts as playing.
            if (mAnimationManager != null)
                return mAnimationManager.IsAnimationPlaying();
            else
                return false;
        }

        //特效播放相关函数
        public void UpdateFX()
        {
            // Runs every frame in this order: animation-bound effects, equipment-quality effects,
            // then the mount state.
            UpdateAttachedFX();
            UpdateEquipQualityStaticFX();
            // Mount updates use Time.smoothDeltaTime rather than the raw frame delta.
            UpdateMountState(Time.smoothDeltaTime);
        }

        public void UpdateAttachedFX()
        {
            AttachedFX fx = null;

            // The count is read once at the start, and the list is walked forward.
            for ( int i = 0, count = mAttachedFXListForCurrentAnim.Count; i < count; i++ )
            {
                fx = mAttachedFXListForCurrentAnim[i];

                if ( fx == null ) continue;

                fx.Update( this );
            }

            //Update Buff Fx
            mBuffFX.OnUpdate( this );

            //update static fx list
            for ( int index = mStaticFx.Count - 1; index >= 0; index-- )
            {
                // Static effects are walked backwards; they are updated here but not removed.
                fx = mStaticFx[index];
                if ( null != fx )
                {
                    fx.Update( this );
                }
            }

            bool isTimeOut = false;

            // The timed list is walked backwards so RemoveAt(i) does not shift entries that have
            // not been visited yet.
            for (int i = mAttachedFXListToRemove.Count - 1; i >= 0; i-- )
            {
                AttachedFX temFX = mAttachedFXListToRemove[i];

                if ( temFX == null ) continue;

                temFX.Update( this, ref isTimeOut );

                if ( isTimeOut )
                {
                    // An effect whose Update reports a timeout is removed from the list, cleared
                    // and handed back to CAttachedFxManager in that order.
                    mAttachedFXListToRemove.RemoveAt( i );
                    temFX.Clear();
                    CAttachedFxManager.GetInstance().DestroyAttachedFx( temFX );
                }
            }
        }

        public void StopAttachedFXForCurrrentAnim( bool stopLoopingFx )
        {
            // Empties the list from the end. Non-null entries are cleared and destroyed, and null
            // entries are removed as well.
            for ( int i = mAttachedFXListForCurrentAnim.Count - 1; i >= 0; i-- )
            {
                AttachedFX fx = mAttachedFXListForCurrentAnim[i];

                if ( fx != null )
                {
                    fx.Clear();

                    CAttachedFxManager.GetInstance().DestroyAttachedFx(fx);
                }

                // Removing every index leaves the list empty, ready for the effects of the next
                // animation.
                mAttachedFXListForCurrentAnim.RemoveAt( i );
            }
        }

        public void StopAttchedFXToRemove()
        {
            // Same teardown for the timed list, with a null check on the list itself.
            if ( mAttachedFXListToRemove == null ) return;

            for ( int i = mAttachedFXListToRemove.Count - 1; i >= 0; i-- )
            {
                AttachedFX fx = mAttachedFXListToRemove[i];

                if ( fx != null )
                {
                    fx.Clear();

                    CAttachedFxManager.GetInstance().DestroyAttachedFx( fx );
                }

                mAttachedFXListToRemove.RemoveAt( i );
            }
        }


        public bool AttachFX( AttachedFX fx )
        {
            // Lets the effect's repeat mode choose the list.
            return AttachFXInternal( fx, TAttachedFXList.FXListAuto );
        }

        public bool AttachFXInternal( AttachedFX fx, TAttachedFXList targetList )
        {
            if ( fx == null ) return false;

            // Routes the effect to one of three lists: the current-animation list, destroyed on
            // the next animation change; the timed remove list, destroyed on timeout; or the
            // static list, which is updated each frame.
            switch ( targetList )
            {
                case TAttachedFXList.FXListToRemove:
                    {
                        // TimeOutDate arrives as a duration and becomes an absolute Time.time
                        // deadline; for example, 2 at time 50 becomes 52.
                        fx.TimeOutDate += Time.time;
                        mAttachedFXListToRemove.Add( fx );

                        break;
                    }
                case TAttachedFXList.FXListCurrentAnim:
                    {
                        mAttachedFXListForCurrentAnim.Add( fx );
                        break;
                    }
                case TAttachedFXList.FXListAuto:
                    {
                        // In Auto mode, Respawn effects and effects with no AniFX go to the timed
                        // list, while Loop and every other repeat mode stay with the current
                        // animation.
                        if ( fx.AniFX != null )
                        {
                            ERepeatMode repeatMode = fx.AniFX.m_RepeatMode;

                            switch ( repeatMode )
                            {
                                // Looping effects end when OnAnimationChanged clears the
                                // current-animation list.
                                case ERepeatMode.Loop:
                                    {
                                        mAttachedFXListForCurrentAnim.Add( fx );

                                        break;
                                    }
                                case ERepeatMode.Respawn:
                                    {
                                        // Respawn effects get a deadline in the same way as the
                                        // explicit timed list.
                                        fx.TimeOutDate += Time.time;
                                        mAttachedFXListToRemove.Add( fx );

                                        break;
                                    }
                                default:
                                    {
                                        mAttachedFXListForCurrentAnim.Add( fx );

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Without an AniFX to read a repeat mode from, the effect is treated
                            // as timed.
                            fx.TimeOutDate += Time.time;
                            mAttachedFXListToRemove.Add( fx );
                        }
                        break;
                    }
                case TAttachedFXList.FxListStatic:
                    {
                        // Static effects are kept in mStaticFx and updated every frame by
                        // UpdateAttachedFX.
                        mStaticFx.Add( fx );
                    }
                    break;
                default:
                    {
                        // Any other list value goes to the timed list without adding the current
                        // time to TimeOutDate.
                        mAttachedFXListToRemove.Add( fx );
                        break;
                    }
            }

            return false;
        }

        private void UpdateEquipQualityStaticFX()
        {
            // Without the list there are no equipment-quality effects to update.
            if (mEquipQualityStaticFX == null) return;

            AttachedFX fx = null;
            for (int index = mEquipQualityStaticFX.Count - 1; index >= 0; index--)
            {
                fx = mEquipQualityStaticFX[index];
                if ( null != fx )
                {
                    fx.Update( this );
                }
            }
        }

        protected void AddEquipQualityStaticFX( int maxEquipQuality )
        {
            // 装备品质ID
            if ( mEquipQualityStaticFX == null || ( !HardWareQuality.PlayOtherFx && mSlot != 0 ))
            {
                // Skipped when the list is absent, or for any slot other than 0 when
                // HardWareQuality.PlayOtherFx is off.
                return;
            }

            // The config id is C_EQUIP_QUALITY_ANIMATIONFXSET_ID offset by the quality; for
            // example, quality 3 gives that base plus 3.
            int equipQualityFxID = C_EQUIP_QUALITY_ANIMATIONFXSET_ID + maxEquipQuality;
            // A missing config entry, or one of another type, yields null through the as cast, and
            // nothing is added.
            AnimationFxSetData setdata = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, equipQualityFxID, 0) as AnimationFxSetData;
            if (setdata != null)
            {
                // Effects are created as StaticFx through PlayAnimationFxSet.
                List<AttachedFX> fxList = PlayAnimationFxSet(setdata, AttachedFX.TAttachedFxType.StaticFx);
                if (fxList != null)
                {
                    for (int i = 0; i < fxList.Count; i++)
                    {
                        // New effects are appended, so calling this again adds to the existing
                        // ones rather than replacing them.
                        mEquipQualityStaticFX.Add(fxList[i]);
                    }
                }
            }
        }
    }
}
