/*
 * Shows buff effects on a character from a packed long of up to four 16-bit show IDs. UpdateBuffFX
 * compares the new packed value with the previous one, removes effects whose IDs disappeared and
 * adds effects for new IDs. Each active show ID gets a BuffFX holding its pooled AttachedFX
 * objects, plus an optional animation, audio and SpecialEffect from the AnimationFxSet config. IDs
 * that arrive while the entity is not Ready, has no loaded model or has its effects hidden are
 * queued and later replayed by RefreshOtherAllFX or ShowFX.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using T3Sheets;
using BattleModule;
using Ixlelia.Common;
using Ixlelia.Game;
using sdk.net;
using Wnd;
using Battle;
using FenteDex;

namespace FenteDex
{
    //所属entity参与运算的数值类型，union union不用了，union持久存储的还是老的单位，转换时不能用用，不是一回事
    public struct UnionBuffFX
    {
        /// <summary>
        /// Four signed 16-bit fields packed into one long, with FX1 in the lowest bits: FXValue
        /// 0x0000000300020001 reads as FX1 1, FX2 2, FX3 3 and FX4 0.
        /// </summary>
        public long FXValue;
        public Int16 FX1
        {
            get { return (Int16)FXValue; }
            set
            {
                // Each setter clears its own 16 bits with a mask, then adds the value shifted into
                // place, leaving the other fields as they were.
                long fx = value;
                FXValue = (FXValue & ~0xffffL);
                FXValue += fx;
            }
        }

        public Int16 FX2
        {
            get { return (Int16)(FXValue >> 16); }
            set
            {
                long fx = value;
                FXValue = (FXValue & ~0xffff0000L);
                FXValue += (fx << 16);
            }
        }

        public Int16 FX3
        {
            get { return (Int16)(FXValue >> 32); }
            set
            {
                long fx = value;
                FXValue = (FXValue & ~0xffff00000000L);
                FXValue += (fx << 32);
            }
        }
        public Int16 FX4
        {
            get { return (Int16)(FXValue >> 48); }
            set
            {
                long fx = value;
                // FX4's mask keeps the lower 48 bits, which clears the top field the way the
                // inverted masks do for the others.
                FXValue = (FXValue & 0x0000ffffffffffff);
                FXValue += (fx << 48);
            }
        }
    }
    //------------------------------------------------------------------------------------
    public class BuffFX
    {
        /// <summary>
        /// BuffID and BuffShowID are both set to the show ID when played; lookups in BuffFXList go
        /// by BuffShowID.
        /// </summary>
        public int BuffID;
        public int BuffShowID;
        public SpecialEffect mPlayingEffcet;
        private CharacterEntity mAttachedEntity;
        public int mIdentify;
        /// <summary>
        /// AttachedFX objects rented from CAttachedFxManager; Clear returns each one to that pool.
        /// </summary>
        public List<AttachedFX> FXList = new List<AttachedFX>();
        public BuffFX()
        {
        }
        public void SetAttachedEntity(CharacterEntity attachedEntity)
        {
            mAttachedEntity = attachedEntity;
        }

        //entity物理销毁的时候调用所有光效销毁清理
        public void Clear(CharacterEntity entity)
        {
            // The entity argument is not read; the special effect is stopped with the attached
            // entity's dataset id, or with 0 when none was set.
            foreach (AttachedFX fx in FXList)
            {
                fx.Clear();
                CAttachedFxManager.GetInstance().DestroyAttachedFx(fx);
            }
            FXList.Clear();
            BuffID = 0;

            if (mPlayingEffcet != null)
            {
                if (mAttachedEntity != null)
                {
                    mPlayingEffcet.Stop(mAttachedEntity.GetDatasetId());
                }
                else
                {
                    mPlayingEffcet.Stop(0);
                }
            }
            mPlayingEffcet = null;
        }

        public void AddFX(AttachedFX fx)
        {
            FXList.Add(fx);
        }

        public void UpdateFX(CharacterEntity parent)
        {
            // The count is read once before the loop, and null entries are skipped.
            for (int i = FXList.Count, j = 0; j < i; ++j)
            {
                if (FXList[j] == null)
                    continue;
                FXList[j].Update(parent);
            }
        }
    }

    public class BuffFXList
    {
        const int mBuffFXCount = 4;

        List<BuffFX> mBuffList;
        /// <summary>
        /// Show IDs waiting to be played, because the entity was not ready or effects were hidden.
        /// </summary>
        List<int> mBuffShowList;
        UnionBuffFX mOldBuff;
        /// <summary>
        /// While true, new show IDs are queued instead of played.
        /// </summary>
        bool mHideFx = false;
        CharacterEntity mAttachEntity;

        /// <summary>
        /// Static scratch lists for UpdateBuffFX, shared by every BuffFXList and replaced with new
        /// lists whenever any instance runs Init.
        /// </summary>
        static List<int> mOldBuffShowIdList;
        static List<int> mNewBuffShowIdList;

        public BuffFXList(CharacterEntity attachEntity)
        {
            mAttachEntity = attachEntity;
            Init();
        }

        public void Init()
        {
            mBuffList = new List<BuffFX>();
            mOldBuff = new UnionBuffFX();
            mOldBuffShowIdList = new List<int>();
            mNewBuffShowIdList = new List<int>();
            mBuffShowList = new List<int>();
            mHideFx = false;
        }

        public void Reset()
        {
            //未清理的临时评估数据
            for (int i = 0; i < mBuffList.Count; ++i)
            {
                // Each BuffFX returns its AttachedFX objects to the pool and stops its special
                // effect before the list is emptied.
                mBuffList[i].Clear(null);
            }
            mBuffList.Clear();
            // Zeroing the previous packed value makes the next UpdateBuffFX treat every current ID
            // as new.
            mOldBuff.FXValue = 0;
            if (mBuffShowList != null)
            {
                mBuffShowList.Clear();
            }
        }

        public void Clear()
        {
            Reset();
        }

        public void OnUpdate(CharacterEntity entity)
        {
            for (int i = 0; i < mBuffList.Count; ++i)
            {
                mBuffList[i].UpdateFX(entity);
            }
        }

        /// <summary>
        /// Returns true when the buff should be kept in mBuffList, which includes a show ID with no
        /// AnimationFxSet config. It returns false for an ID equal to the current one, for ID 0,
        /// for a null entity, or when IsShowBuff turns the buff down.
        /// </summary>
        bool PlayOtherBuffFX(CharacterEntity entity, int ShowId, BuffFX buff)
        {
            if (entity == null)
            {
                return false;
            }
            if (ShowId == buff.BuffShowID)
            {
                return false;
            }
            if (ShowId == 0)
            {
                //移除所有的特效
                buff.Clear(entity);
                return false;
            }
            else
            {
                //播放玩家特效和动作特效s
                buff.Clear(entity);
                // The IDs are stored before the quality check, so a buff that IsShowBuff turns
                // down still carries its ID.
                buff.BuffShowID = ShowId;
                buff.BuffID = ShowId;

                bool mustPlay = false;
                if (!IsShowBuff(ShowId, ref mustPlay))
                {
                    return false;
                }
                AnimationFxSetData animFxSetData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, ShowId, 0) as AnimationFxSetData;
                if (animFxSetData == null)
                {
                    return true;
                }
                if (animFxSetData.m_AttackAnim != Common.TAnimStateStateId.UnknownState)
                {
                    entity.SetAnimation(animFxSetData.m_AttackAnim);
                }
                for (int i = 0; animFxSetData.m_FXList != null && i < animFxSetData.m_FXList.Count; i++)
                {
                    AttachedFX fx = CAttachedFxManager.GetInstance().CreateAttachedFx();
                    if (fx == null)
                    {
                        continue;
                    }
                    // The static scratch BuildInfo is reset and refilled for each config entry
                    // before CreateEx reads it.
                    AttachedFX.msTmpBuildInfo.Reset();
                    AttachedFX.msTmpBuildInfo.CfgData = animFxSetData.m_FXList[i];

                    // With IsIgnoreUserFxLevel, the weight comes from FxManager for the entity
                    // type; otherwise the default weight 16 is used.
                    if (UserController.IsIgnoreUserFxLevel)
                    {
                        int fxWeight = (int)FxManager.GetInstance().GetEntityTypeFxWeight(entity.GetEntityType());
                        fx.CreateEx((EntityCL)entity, ref AttachedFX.msTmpBuildInfo, AttachedFX.TAttachedFxType.StaticFx, fxWeight, mustPlay);
                    }
                    else
                    {
                        fx.CreateEx((EntityCL)entity, ref AttachedFX.msTmpBuildInfo, AttachedFX.TAttachedFxType.StaticFx, 16, mustPlay);
                    }
                    // Only effects that got a particle are kept; empty ones go straight back to
                    // the pool.
                    if (!fx.IsFxEmpty())
                    {
                        buff.AddFX(fx);
                    }
                    else
                    {
                        CAttachedFxManager.GetInstance().DestroyAttachedFx(fx);
                    }
                }
                entity.PlayAttachedAudio(animFxSetData.m_AudioData, Vector3.zero, entity.GetSlot());

                // Specify effect
                if (buff.mPlayingEffcet != null)
                {
                    buff.mPlayingEffcet.Stop(entity.GetDatasetId());
                }

                buff.mPlayingEffcet = SpecialEffect.GetBuiledSpecialEffect(animFxSetData.m_SpecialEffectData);
                if (buff.mPlayingEffcet != null)
                {
                    buff.mPlayingEffcet.Play(entity.GetDatasetId());
                }
                return true;
            }
        }

        /// <summary>
        /// Checks in order. IDs in the play-effect-switch list always show and set mustPlay; next
        /// comes the hardware PlayBuffFx flag; last, IDs in the play-buff-setting list. An ID only
        /// in that last list shows when PlayBuffFx is off, but without mustPlay.
        /// </summary>
        bool IsShowBuff(int showId, ref bool mustPlay)
        {
            bool bIdInPlayFX = Is_ShowId_Priority_High_Than_PlayEffectSwitch(showId);
            if (bIdInPlayFX)
            {
                mustPlay = true;
                //例如150003 冻结 特效播放开关将优先级大于普通低配状态
                return true;
            }
            if (HardWareQuality.PlayBuffFx)
            {
                return true;
            }

            bool bIdInPlayBuffFX = Is_ShowId_Priority_High_Than_PlayBuffSetting(showId);
            if (bIdInPlayBuffFX)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// False when the settings or the list are missing.
        /// </summary>
        bool Is_ShowId_Priority_High_Than_PlayBuffSetting(int showId)
        {
            if (xyjClient.Setting == null || xyjClient.Setting.ShowfIdPriorityHighThanPlayBuffSettingIDs == null)
            {
                return false;
            }
            if (xyjClient.Setting.ShowfIdPriorityHighThanPlayBuffSettingIDs.Contains(showId))
            {
                return true;
            }
            return false;
        }

        bool Is_ShowId_Priority_High_Than_PlayEffectSwitch(int showId)
        {
            if (xyjClient.Setting == null || xyjClient.Setting.ShowfIdPriorityHighThanPlayEffectSwitchIDs == null)
            {
                return false;
            }
            if (xyjClient.Setting.ShowfIdPriorityHighThanPlayEffectSwitchIDs.Contains(showId))
            {
                return true;
            }
            return false;
        }

        public bool UpdateBuffFX(CharacterEntity entity, long fxIds)
        {
            // Returns false only when the static lists are missing.
            if (mOldBuffShowIdList == null || mNewBuffShowIdList == null)
            {
                return false;
            }
            // The new value is decoded through the shared EntityCL.mUnionBF; only positive fields
            // count as IDs below.
            EntityCL.mUnionBF.FXValue = fxIds;

            mOldBuffShowIdList.Clear();
            mNewBuffShowIdList.Clear();

            if (mOldBuff.FX1 > 0)
            {
                mOldBuffShowIdList.Add(mOldBuff.FX1);
            }
            if (mOldBuff.FX2 > 0)
            {
                mOldBuffShowIdList.Add(mOldBuff.FX2);
            }
            if (mOldBuff.FX3 > 0)
            {
                mOldBuffShowIdList.Add(mOldBuff.FX3);
            }
            if (mOldBuff.FX4 > 0)
            {
                mOldBuffShowIdList.Add(mOldBuff.FX4);
            }

            if (EntityCL.mUnionBF.FX1 > 0)
            {
                mNewBuffShowIdList.Add(EntityCL.mUnionBF.FX1);
            }
            if (EntityCL.mUnionBF.FX2 > 0)
            {
                mNewBuffShowIdList.Add(EntityCL.mUnionBF.FX2);
            }
            if (EntityCL.mUnionBF.FX3 > 0)
            {
                mNewBuffShowIdList.Add(EntityCL.mUnionBF.FX3);
            }
            if (EntityCL.mUnionBF.FX4 > 0)
            {
                mNewBuffShowIdList.Add(EntityCL.mUnionBF.FX4);
            }

            int tmpshowId = 0;
            // IDs found in both lists are dropped from both, leaving only removals and additions.
            // Old {5,7} and new {7,9} remove 5 and add 9, while 7 keeps its running effect.
            for (int i = 0; i < mOldBuffShowIdList.Count; i++)
            {
                tmpshowId = mOldBuffShowIdList[i];
                if (mNewBuffShowIdList.Contains(tmpshowId))
                {
                    mOldBuffShowIdList.Remove(tmpshowId);
                    mNewBuffShowIdList.Remove(tmpshowId);
                    // Steps i back because Remove shifts the next old ID into slot i.
                    i--;
                    continue;
                }
            }
            //检查需要移除的BUFF
            for (int i = 0; i < mOldBuffShowIdList.Count; i++)
            {
                RemoveBuffFX(entity, mOldBuffShowIdList[i]);
            }
            //检查需要增加的BUFF
            for (int i = 0; i < mNewBuffShowIdList.Count; i++)
            {
                AddBuffFX(entity, mNewBuffShowIdList[i]);
            }
            // The new value becomes the baseline for the next call.
            mOldBuff.FXValue = EntityCL.mUnionBF.FXValue;

            return true;
        }

        /// <summary>
        /// Returns true for any non-zero ID with an entity, whether the effect was played, queued
        /// or turned down.
        /// </summary>
        public bool AddBuffFX(CharacterEntity entity, int showId)
        {
            if (showId == 0)
            {
                return false;
            }
            if (entity == null)
            {
                return false;
            }
            // Plays now only when the model is loaded, the entity is Ready and effects are not
            // hidden; otherwise the ID is queued for RefreshOtherAllFX.
            if (entity.GetInstance() != null &&
                entity.GetInstance().InstanceObject != null &&
                entity.GetEntityStatus() == CharacterEntity.TEntityStatus.Ready && !mHideFx)
            {
                BuffFX buff = new BuffFX();
                buff.SetAttachedEntity(entity);
                if (PlayOtherBuffFX(entity, showId, buff))
                {
                    // A buff is kept only when PlayOtherBuffFX says so.
                    mBuffList.Add(buff);
                }
            }
            else
            {
                mBuffShowList.Add(showId);
            }
            return true;
        }

        /// <summary>
        /// Removes the first active buff with this show ID, or else one queued copy of it; returns
        /// false when neither exists.
        /// </summary>
        public bool RemoveBuffFX(CharacterEntity entity, int showID)
        {
            if (entity == null)
            {
                return false;
            }
            BuffFX buff = null;
            for (int i = 0; i < mBuffList.Count; ++i)
            {
                buff = mBuffList[i];
                if (buff.BuffShowID == showID)
                {
                    mBuffList[i].Clear(entity);
                    mBuffList.RemoveAt(i);
                    return true;
                }
            }
            if (mBuffShowList != null && mBuffShowList.Contains(showID))
            {
                mBuffShowList.Remove(showID);
                return true;
            }
            return false;
        }

        public void RefreshOtherAllFX(CharacterEntity entity)
        {
            if (mBuffShowList == null)
            {
                return;
            }
            // The queue is copied and emptied first, because AddBuffFX queues IDs again if the
            // entity is still not ready, and those must not be read back in the same pass.
            List<int> listShowId = new List<int>();
            listShowId.AddRange(mBuffShowList);
            mBuffShowList.Clear();
            for (int i = 0; i < listShowId.Count; i++)
            {
                AddBuffFX(entity, listShowId[i]);
            }
        }

        /// <summary>
        /// Moves every active buff's show ID into the queue and clears the buff, so ShowFX can
        /// replay them; a second call while hidden does nothing.
        /// </summary>
        public void HideFX()
        {
            if (mHideFx)
            {
                return;
            }
            mHideFx = true;
            if (mBuffList == null)
            {
                return;
            }
            // Without a queue the IDs cannot be kept, so everything is reset instead.
            if (mBuffShowList == null)
            {
                //无法保存的话，直接清理
                Reset();
                return;
            }
            // Walks backward because entries are removed during the loop.
            for (int i = mBuffList.Count - 1; i >= 0; i--)
            {
                BuffFX buffFx = mBuffList[i];
                //清理buff，后续显示时 再次播放特效
                mBuffList.RemoveAt(i);
                if (buffFx == null)
                {
                    continue;
                }
                if (buffFx.BuffShowID != 0)
                {
                    mBuffShowList.Add(buffFx.BuffShowID);
                }
                buffFx.Clear(mAttachEntity);
            }
        }

        public void ShowFX()
        {
            if (!mHideFx)
            {
                return;
            }
            // The hidden flag is cleared before the replay, so AddBuffFX plays the queued IDs
            // instead of queueing them again.
            mHideFx = false;
            RefreshOtherAllFX(mAttachEntity);
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no active buffs; queued IDs are
        /// not included.
        /// </summary>
        public int[] GetAllBuffID()
        {
            if (mBuffList == null)
            {
                return null;
            }
            int buffCount = mBuffList.Count;
            if (buffCount == 0)
            {
                return null;
            }
            int[] buffIdList = new int[buffCount];
            for (int i = 0, max = mBuffList.Count; i < max; i++)
            {
                buffIdList[i] = mBuffList[i].BuffID;
            }
            return buffIdList;
        }
    }
}
