/*
 * Manages a character's attached visual effects, its mode changes and its per-frame choice of
 * animation. Effects live in several collections: current-animation, pending-removal, aura slots,
 * buff, static and equipment-quality. The clear methods call Clear on an effect, pass it to
 * CAttachedFxManager.DestroyAttachedFx, and then empty the list. The switch methods only Play or
 * Stop effects. PlayCharacterEventFx reads effect names from the entity's sheet and sends each one
 * to a special effect, a speech bubble or PlayAnimationFx. SetMode stores the new mode, and
 * ChangeBehaviourMode runs exit actions for the old mode before entry actions for the new one,
 * while UpdateAnimationState picks the next animation from death, interaction, mount, hug and
 * movement state.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using System;
using Games.LogicObj;
using T3Sheets;
using BattleModule;
using MBEHAV;

namespace FenteDex
{
		/// <summary>
		/// 战斗常见的基类entity  
		/// 所有玩家、NPC、怪、宠物统一继承这个类
		/// </summary>
		public partial class CharacterEntity : EntityCL
		{
		/// <summary>
		/// 清除静态装备特效
		/// </summary>
				public void ClearEquipQualityStaticFX()
				{
						// Returns quietly when the list was never created.
						if (mEquipQualityStaticFX == null)
								return;
						for (int i = 0; i < mEquipQualityStaticFX.Count; ++i)
						{
								if (mEquipQualityStaticFX[i] != null)
								{
										// Each effect is cleared before it is handed to the
										// manager for destruction; the other clear methods below
										// use the same Clear-then-Destroy order.
										mEquipQualityStaticFX [i].Clear ();
										Singleton<CAttachedFxManager>.GetInstance ().DestroyAttachedFx (mEquipQualityStaticFX[i]);
								}
						}
						// The list is emptied after the loop, so a repeat call finds nothing to
						// destroy.
						mEquipQualityStaticFX.Clear ();
				}

		/// <summary>
		/// 开关静态装备特效
		/// </summary>
				public virtual void SwitchEquipQualityStaticFX(bool active)
				{
						// Turning effects on is skipped when the particle quality level closes
						// effects. Turning them off always goes ahead, so effects can still be
						// stopped at low quality.
						if (active && ParticleManager.GetInstance().IsQualityLevelTypeCloseFx())
								return;
						if (active)
						{
								// Only player entities call FlushMaxEquipQuality before the
								// effects are played; other entity types replay whatever the list
								// already holds.
								PlayerEntity entity = this as PlayerEntity;
								if (entity != null)
								{
										entity.FlushMaxEquipQuality();
								}
						}
						// The list can still be null after the player step, and then there is
						// nothing to switch.
						if (mEquipQualityStaticFX == null)
								return;
						for (int i = 0; i < mEquipQualityStaticFX.Count; ++i)
						{
								AttachedFX FX = mEquipQualityStaticFX[i];
								if (FX == null)
										continue;
								if (active)
										FX.Play();
								else
										FX.Stop();
						}
				}
				/// <summary>
				/// Removes the animation-bound, pending-removal, aura, static and equipment-quality
				/// effects, and clears the buff effect container. RemoveAllFXAboutBattle leaves the
				/// static and equipment-quality effects in place; this method does not.
				/// </summary>
				public void RemoveAllAttachedFX()
				{
						if (mAttachedFXListForCurrentAnim != null)
						{
								for (int i = 0; i < mAttachedFXListForCurrentAnim.Count; ++i)
								{
										// Null entries are skipped here, but the Clear after the
										// loop still drops them from the list.
										if (mAttachedFXListForCurrentAnim [i] == null) continue;
										mAttachedFXListForCurrentAnim [i].Clear ();
										Singleton<CAttachedFxManager>.GetInstance ().DestroyAttachedFx (mAttachedFXListForCurrentAnim[i]);
								}
								mAttachedFXListForCurrentAnim.Clear ();
						}

						if (mAttachedFXListToRemove != null)
						{
								for (int i = 0; i < mAttachedFXListToRemove.Count; ++i)
								{
										if (mAttachedFXListToRemove [i] == null) continue;
										mAttachedFXListToRemove [i].Clear ();
										Singleton<CAttachedFxManager>.GetInstance ().DestroyAttachedFx (mAttachedFXListToRemove[i]);
								}
								mAttachedFXListToRemove.Clear ();
						}

						if (mAuraFX != null)
						{
								// Aura effects are indexed by THeadApplyPoint up to THAT_MAX, so
								// mAuraFX must hold at least that many slots. Slots are set to
								// null rather than removed, so the collection keeps its size.
								for (int i = 0; i < (int) THeadApplyPoint.THAT_MAX; ++i)
								{
										if (mAuraFX [i] != null)
										{
												mAuraFX [i].Clear ();
												Singleton<CAttachedFxManager>.GetInstance ().DestroyAttachedFx (mAuraFX[i]);
												mAuraFX [i] = null;
										}
								}
						}

						// Buff effects are only cleared through their own container; they are not
						// passed to the attached effect manager.
						if (mBuffFX != null)
								mBuffFX.Clear ();

						if (mStaticFx != null)
						{
								for (int i = 0; i < mStaticFx.Count; ++i)
								{
										mStaticFx[i].Clear();
										Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mStaticFx [i]);
								}
								mStaticFx.Clear ();
						}
						// Equipment-quality effects go last through ClearEquipQualityStaticFX,
						// which handles a null list on its own.
						ClearEquipQualityStaticFX ();
				}

				/// <summary>
				/// Subset of RemoveAllAttachedFX: drops static and equipment-quality effects and
				/// leaves animation, aura and buff effects untouched.
				/// </summary>
				protected void ClearStaticAndEquipQualityStaticFX()
				{
						if (mStaticFx != null)
						{
								for (int i = 0; i < mStaticFx.Count; ++i)
								{
										mStaticFx[i].Clear();
										Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mStaticFx[i]);
								}
								mStaticFx.Clear();
						}
						ClearEquipQualityStaticFX();
				}

				/// <summary>
				/// 移除特效
				/// </summary>
				public void RemoveAllFXAboutBattle()
				{
						// Clears only the animation-bound, pending-removal and aura effects. Buff,
						// static and equipment-quality effects stay attached.
						if (mAttachedFXListForCurrentAnim != null)
						{
								for (int i = 0; i < mAttachedFXListForCurrentAnim.Count; ++i)
								{
										if (mAttachedFXListForCurrentAnim[i] == null) continue;
										mAttachedFXListForCurrentAnim[i].Clear();
										Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mAttachedFXListForCurrentAnim[i]);
								}
								mAttachedFXListForCurrentAnim.Clear();
						}

						if (mAttachedFXListToRemove != null)
						{
								for (int i = 0; i < mAttachedFXListToRemove.Count; ++i)
								{
										if (mAttachedFXListToRemove[i] == null) continue;
										mAttachedFXListToRemove[i].Clear();
										Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mAttachedFXListToRemove[i]);
								}
								mAttachedFXListToRemove.Clear();
						}

						if (mAuraFX != null)
						{
								for (int i = 0; i < (int)THeadApplyPoint.THAT_MAX; ++i)
								{
										if (mAuraFX[i] != null)
										{
												mAuraFX[i].Clear();
												Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mAuraFX[i]);
												mAuraFX[i] = null;
										}
								}
						}
				}

		/// <summary>
		/// 获取已经播放的Buff特效
		/// </summary>
				public int[] GetAllBuffID()
				{
						// Returns null, not an empty array, when there is no buff container, so
						// callers must check for null.
						if (mBuffFX == null) return null;
						return mBuffFX.GetAllBuffID();
				}

				public bool PlayBuffFX(long fxIds)
				{
						if (mBuffFX == null)
								return false;
						// fxIds goes to UpdateBuffFX unchanged. False means either there is no
						// container or the update itself returned false.
						return mBuffFX.UpdateBuffFX(this, fxIds);
				}

		/// <summary>
		/// 播放Fx
		/// </summary>
		/// <param name="type">触发事件类型</param>
		/// <param name="timeOut">延时关闭时间 暂时没有用</param>
				public void PlayCharacterEventFx(TCharacterStaticFXType type, float timeOut = 5f)
				{
						// fxNames stays null when the entity type has no matching sheet, and the
						// empty check below then ends the call.
						List<string> fxNames = null;
						// Each entity type reads its effect names from its own sheet class. NPCs
						// must first pass IsPlayFxEvent, which can refuse the event and also
						// records when it played.
						switch ((byte)GetEntityType())
						{
								case (byte)(EntityType.User):
								case (byte)(EntityType.Player):
								{
										CharacterSheet charSheet = mSheet as CharacterSheet;
										if (charSheet != null)
												fxNames = charSheet.GetStaticEffect(type);
								}
										break;
								case (byte)(EntityType.NPC):
								{
										if (!IsPlayFxEvent(type))
												return;
										NpcSheet npcSheet = mSheet as NpcSheet;
										if (npcSheet != null)
												fxNames = npcSheet.GetStaticEffect(type);
								}
										break;
								case (byte)(EntityType.Pet):
								{
										PetSheet petSheet = mSheet as PetSheet;
										if (petSheet != null)
												fxNames = petSheet.GetStaticEffect(type);
								}
										break;
								case (byte)(EntityType.PetAttach):
								{
										// PetAttach entities take their sheet from GetNpcSheet
										// instead of casting mSheet.
										NpcSheet attNpcSheet = GetNpcSheet();
										if (attNpcSheet != null)
												fxNames = attNpcSheet.GetStaticEffect(type);
								}
										break;
								// Any other entity type gets no event effects.
								default:
										break;
						}

						if (fxNames == null || fxNames.Count == 0)
								return;
						// Dialogue plays exactly one randomly chosen name, limited by the
						// setting's DialogCD. Every other event type walks all names.
						if (type == TCharacterStaticFXType.Dialogue)
						{
								// When Setting is null, the cooldown check is skipped and dialogue
								// always plays.
								if (xyjClient.Setting != null && Time.time < m_fLastDialogTime + xyjClient.Setting.DialogCD)
										return;

								m_fLastDialogTime = Time.time;
								// Example with 3 names: Random.value 0.6 gives 1.2, which rounds
								// to index 1, and the extremes 0 and 1 give indexes 0 and 2. The
								// index therefore stays within 0..Count-1, and with one name it is
								// always 0.
								double index = UnityEngine.Random.value * (fxNames.Count - 1);
								int intIndex = (int)Math.Round(index);
								string fxName = fxNames[intIndex];
								PlayAnimationFx(type, fxName);
						}
						else
						{
								// Allows at most one successful speech bubble per call, however
								// many bubble entries the list holds.
								bool canPlayBubbleSpeak = true;
								for (int i = 0; i < fxNames.Count; ++i)
								{
										string fxName = fxNames[i];
										if (string.IsNullOrEmpty(fxName))
												continue;
										// Names are sorted by substring. A name containing
										// "special_effect" builds a special effect, one containing
										// "bubble_speak" shows a speech bubble, and anything else
										// is treated as an AnimationFxSet name.
										if (fxName.Contains("special_effect"))
										{
												// An id of 0 is treated as no id, and the entry is
												// skipped.
												int id = BattleAsset.GetStringID(fxName);
												if (id == 0)
														continue;

												SpecialEffectData cfgData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SpecialEffect, id) as SpecialEffectData;
												if (cfgData == null)
														continue;

												// A null result from GetBuiledSpecialEffect skips
												// the entry without any message; the effect is
												// played with this entity's dataset id.
												SpecialEffect effect = SpecialEffect.GetBuiledSpecialEffect(cfgData);
												if (effect != null)
												{
														//人物特效只播放死亡，死亡之外只有 用户，或者静态对象才播放
														if (!IsPlayer() || GetDatasetId () == 0 || type == TCharacterStaticFXType.Death)
																effect.Play(GetDatasetId());
												}
										}
										else if (fxName.Contains("bubble_speak"))
										{
												//不重复播放所有气泡
												if (!canPlayBubbleSpeak)
														continue;
												// ret starts at a nonzero value, so a missing bubble
												// sheet counts as not shown and later bubble entries
												// still get their chance.
												int ret = -21951;
												BubbleSpeakSheet cfgData = Singleton<SheetManager>.GetInstance().GetBubbleSpeakSheet(fxName);
												if (cfgData != null)
												{
														// Normal events loop the speech, using a minimum
														// interval from the NPC sheet; that interval is 0
														// when the sheet is not an NpcSheet. Other events
														// show the speech once.
														if (type == TCharacterStaticFXType.Normal)
														{
																NpcSheet npcSheet = mSheet as NpcSheet;
																float protectInterval = 0f;
																if (npcSheet != null)
																{
																		// The sheet interval is multiplied by MIN_MOVE_DIS,
																		// the same scaling IsPlayFxEvent applies.
																		protectInterval = npcSheet.GetProtectIntervel(type) * MIN_MOVE_DIS;
																}
																ret = Singleton<CBubbleSpeakManager>.GetInstance().ShowSpeakContentLoop(this, cfgData, protectInterval);
														}
														else
														{
																ret = Singleton<CBubbleSpeakManager>.GetInstance().ShowSpeakContentOnce(this, cfgData);
														}
												}
												//成功的气泡播报只能播一个
												if (ret == 0)
												{
														// Only a return of 0 blocks later bubble entries;
														// any other result lets the next one try.
														canPlayBubbleSpeak = false;
												}
										}
										else
										{
												// Names that are neither special effects nor bubbles
												// go to PlayAnimationFx, which can still drop them
												// while the entity is hidden.
												PlayAnimationFx(type, fxName);
										}
								}
						}
				}

				/// <summary>
				/// AnimationFxSet 
				/// </summary>
				public void PlayAnimationFx(TCharacterStaticFXType type, string sheetName)
				{
						// Nothing is spawned while this entity is hidden or entities are globally
						// invisible, so effects requested in that time are not played later.
						if (mIsHided || !EntityManager.IsAllEntityVisible)
								return;

						int id = BattleAsset.GetStringID(sheetName);
						if (id == 0)
								return;
						AnimationFxSetData cfgData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, id) as AnimationFxSetData;
						if (cfgData != null)
						{
								// Effects from the set are created as SkillFx and stored in the
								// FXListAuto list through AttachFXInternal.
								List<AttachedFX> list = PlayAnimationFxSet(cfgData, AttachedFX.TAttachedFxType.SkillFx);
								if (list != null && list.Count > 0)
								{
										for (int i = 0; i < list.Count; ++i)
												AttachFXInternal(list[i], TAttachedFXList.FXListAuto);
								}
						}
				}

				/// <summary>
				/// Decides whether an NPC event effect may play. When it may, it stamps mLastTime
				/// and mLastNpcID, so a true result counts as a play for the next check.
				/// </summary>
				private bool IsPlayFxEvent(TCharacterStaticFXType type)
				{
						NpcSheet npcSheet = mSheet as NpcSheet;
						if (npcSheet == null)
								return false;

						float protectIntervel = npcSheet.GetProtectIntervel(type) * MIN_MOVE_DIS;
						uint eventControl = npcSheet.GetEventControl(type);
						// When PlayOtherFx is false, only events whose sheet event control is
						// nonzero get past this point.
						if (!HardWareQuality.PlayOtherFx)
						{
								if (eventControl == 0)
										return false;
						}

						// A null sheetID refuses the event before any timing state is touched.
						if (npcSheet.sheetID == null)  return false;

						// Normal events always pass. Others pass once the scaled interval has
						// elapsed since the last stamp, or when the NPC id differs from the last
						// one. Example: a scaled interval of 2 with the last stamp at 10 lets a
						// Death event through at 12 but not at 11.
						if (type == TCharacterStaticFXType.Normal
								|| Time.time - mLastTime >= protectIntervel
								|| mLastNpcID != npcSheet.sheetID.ID)
						{
								mLastTime = Time.time;
								mLastNpcID = npcSheet.sheetID.ID;
								return true;
						}
						return false;
				}

				/// <summary>
				/// Unlike PlayAnimationFx, this has no hidden check, and it creates the effects as
				/// StaticFx in the FxListStatic list.
				/// </summary>
				public void PlayCharacterStaticFx(BattleModule.AnimationFxSetData afs)
				{
						if (afs == null)
								return ;
						List<AttachedFX> list = PlayAnimationFxSet(afs,AttachedFX.TAttachedFxType.StaticFx);
						if (list != null && list.Count > 0)
						{
								for (int i = 0; i < list.Count; ++i)
										AttachFXInternal(list[i], TAttachedFXList.FxListStatic);
						}
				}

				/// <summary>
				/// True only for Attack1 through Attack9; every other state returns false.
				/// </summary>
				private bool NeedOpenMeleeWeaponTrailForAnim(TAnimStateStateId state)
				{
						switch (state)
						{
								case TAnimStateStateId.Attack1:
								case TAnimStateStateId.Attack2:
								case TAnimStateStateId.Attack3:
								case TAnimStateStateId.Attack4:
								case TAnimStateStateId.Attack5:
								case TAnimStateStateId.Attack6:
								case TAnimStateStateId.Attack7:
								case TAnimStateStateId.Attack8:
								case TAnimStateStateId.Attack9:
										return true;
								default:
										break;
						}
						return false;
				}

		/// <summary>
		/// 开/关身上的静态特效效果
		/// </summary>
				public virtual void SwitchStaticFxs(bool active)
				{
						// Entries in the static list are toggled in place; null entries are
						// skipped.
						if (mStaticFx == null)
								return;
						for (int i = 0; i < mStaticFx.Count; ++i)
						{
								AttachedFX FX = mStaticFx[i];

								if (FX == null)
										continue;
								if (active)
										FX.Play();
								else
										FX.Stop();
						}
				}

		/// <summary>
		/// 武器特效开关
		/// </summary>
				public virtual void SwitchWeaponFx(bool active)
				{
						// Entities without a weapon ignore the request.
						if (mWeapon == null)
								return;
						mWeapon.SwitchFx(active);
				}

		/// <summary>
		/// 显示武器
		/// </summary>
				public void SetWeaponShowFlag(bool bShow)
				{
						// Entities without a weapon ignore the request; otherwise the weapon shows
						// or hides itself.
						if (mWeapon == null)
								return;
						if (bShow)
								mWeapon.ShowWeapon();
						else
								mWeapon.HideWeapon();
				}

				/// <summary>
				/// 神兽技能显示
				/// </summary>
				public void SetMagicPetEffectState(bool state)
				{
						// Entities without mParticle ignore the request.
						if(mParticle == null)
								return;
						if(state)
								mParticle.Play();
						else
								mParticle.Stop();
				}

				/// <summary>
				/// Switches static, weapon and equipment-quality effects together. The equipment
				/// step can still refuse to turn on at low particle quality.
				/// </summary>
				public virtual void SwitchAllStaticFxs(bool active)
				{
						SwitchStaticFxs(active);
						SwitchWeaponFx(active);
						SwitchEquipQualityStaticFX(active);
				}
		/// <summary>
		/// 获取当前攻击ID
		/// </summary>
				public T3Sheets.CAttackIDSheet GetCurrentAttackID()
				{
						return mCurrentAttackID;
				}

				/// <summary>
				/// 获取鼠标位置
				/// </summary>
				public Vector3 GetMousePos()
				{
						return mMousePos;
				}

		/// <summary>
		/// 设置鼠标位置
		/// </summary>
				public void SetMousePos(float x, float y, float z)
				{
						// Vector3.Set changes the stored field in place.
						mMousePos.Set(x, y, z);
				}

				/// <summary>
				/// 更新鼠标位置
				/// </summary>
				public void UpdateMousePos(long prop)
				{
						// The packed property is written into the static mUnMousePos, and its Pos1
						// and Pos2 fields are then decoded. Because that buffer is static, every
						// entity shares it, so its values must be read within this call.
						EntityCL.mUnMousePos.MpValue = (ulong)prop;
						float x = 0;
						float y = 0;
						float z = 0;
						int worldLoc = 0;
						int areaLoc = 0;
						int lineLoc = 0;
						GameClient.GetInstance().GetNetManager().Properties.DecodePossition(ref worldLoc, ref areaLoc , ref lineLoc , EntityCL.mUnMousePos.Pos1, EntityCL.mUnMousePos.Pos2);
						// Server world, area and line coordinates are converted to client space,
						// and the y from that conversion is then replaced by the scene height at
						// that point.
						GameClient.ServerPosToClientPos(worldLoc, areaLoc, lineLoc, ref x, ref y, ref z);
						mMousePos.x = x;
						mMousePos.y = y;
						mMousePos.z = z;
						mMousePos.y = SceneManager.GetInstance().GetHeight(mMousePos);
						// A different create time in the packed value is passed on through
						// SetCreateTickTime, which subclasses can override.
						if (mCreateTime != mUnMousePos.CreateTime)
						{
								SetCreateTickTime(mUnMousePos.CreateTime);
						}
				}

				public virtual void SetCreateTickTime(uint cTime)
				{
						mCreateTime = cTime;
				}

				/// <summary>
				/// Fills an existing projectile from the skill expression for one action index. It
				/// returns false and leaves destPB untouched when either the expression or the
				/// projectile is null.
				/// </summary>
				private bool CreateCurrentAttackEndPart(ref Projectile destPB, SkillExpression skillExpression, CharacterEntity target, double spawnDate, double hitDate, bool playHitFX , int actionIndex, bool ifCreateBullet = true)
				{
						if (skillExpression == null || destPB == null)
								return false;
						// Clamping keeps the projectile from starting after its hit: spawn 1.5
						// with hit 1.2 starts at 1.2.
						if (spawnDate > hitDate)
								spawnDate = hitDate;
						destPB.StartDate = spawnDate;
						destPB.mHitDate = hitDate;
						// The bullet and hit effects are looked up by actionIndex only when
						// requested; otherwise those aspects are null.
						destPB.ProjectileAspect = (ifCreateBullet == true) ? skillExpression.GetProjectileFXByActionIndex(actionIndex) : null;
						destPB.ImpactAspect = (playHitFX == true) ? skillExpression.GetHitFXByActionIndex(actionIndex) : null;
						destPB.TargeterInfo.Slot = this.mSlot;

						destPB.TargeterInfo.DefaultPos = GetPosition();
						destPB.Mode = skillExpression.m_ProjectileMode;
						if (target != null)
								destPB.Target.Slot = target.mSlot;
						else
						{
								// Without a target, slot 255 is used and the projectile aims at
								// the last stored mouse position.
								destPB.Target.Slot = 255;
								destPB.Target.TargetPos = mMousePos;
						}
						// Parabola height is scaled by 0.01, so a value of 150 becomes 1.5.
						destPB.ParabolaHight = skillExpression.m_fParabolaHeight*0.01f;
						destPB.ProjectileSpeed = skillExpression.m_fProjectileSpeed;
						// The delete delay is multiplied by MIN_MOVE_DIS.
						destPB.mRascallyTime = skillExpression.m_fDeleteDelay * MIN_MOVE_DIS;
						destPB.TargeterInfo.StickMode = skillExpression.m_CasterStickMode;
						destPB.PlayImpactAnim = skillExpression.m_bPlayHitAnim;
						destPB.LetProjectileStickedOnTarget = skillExpression.m_bLetProjectileStickedOnTarget;
						return true;
				}

				/// <summary>
				/// The combo-hit methods here have no body; the base class only keeps the over-time
				/// countdown and the last maximum.
				/// </summary>
				protected virtual void SetCombatHits(int combatHits , float dt)
				{
				}

				public virtual int GetCombatHits()
				{
						return 0;
				}

				public virtual void AddCombatHits(float dt)
				{
				}

				public virtual void clearCombatHits()
				{
				}

				public virtual void handleCombatHits(float dt)
				{
				}

				public virtual float getCombatHitsOverTime()
				{
						return mCombatHitsOverTime;
				}

				public virtual void resetCombatHitsOverTime()
				{
						// Resets the countdown to CombatHitsOverTime.
						mCombatHitsOverTime = CombatHitsOverTime;
				}

				public virtual int getMaxCombatHits()
				{
						return mLastMaxCombatHits;
				}

				public virtual void clearMaxCombatHits()
				{
						mLastMaxCombatHits = 0;
				}

				public virtual void setMaxCombatHits(int maxCombatHits)
				{
						mLastMaxCombatHits = maxCombatHits;
				}

				/// <summary>
				/// Rejects UNKNOWN_MODE and any value above FISHING, so FISHING must stay the
				/// highest accepted mode. Setting the current mode again returns true with no side
				/// effects. Otherwise the wanted and current modes are both updated before
				/// ChangeBehaviourMode runs, so its handlers already see the new mode.
				/// </summary>
				public override bool SetMode(EMode m)
				{
						if (m == EMode.UNKNOWN_MODE || m > EMode.FISHING)
								return false;
						if (m == mMode)
								return true;
						EMode lastMode = mMode;
						mModeWanted = m;
						mMode = m;
						ChangeBehaviourMode(lastMode, mMode);
						return true;
				}

				/// <summary>
				/// Runs exit actions for the old mode first, then entry actions for the new one,
				/// and then CheckStatusPlayAudio. A call with equal modes does nothing, and audio
				/// is not checked.
				/// </summary>
				protected void ChangeBehaviourMode(EMode oldMode, EMode newMode)
				{
						if (oldMode == newMode)
								return;
						switch (oldMode)
						{
								// Leaving collect triggers CollectFinish, clears the dungeon
								// collect flag and closes the collect panel for the user, and
								// every entity returns to Stand.
								case EMode.COLLECT:
										if (IsUser())
										{
												Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.CollectFinish);
												Singleton<DungeonManager>.GetInstance().mIsCollot = false;
												GameUIManager.instance.CloseWindowToRollback("collect_panel");
										}
										SetAnimation(TAnimStateStateId.Stand, WrapMode.Default);
										break;
								case EMode.DEATH:
										// Leaving death revives the entity. Entities other than
										// the user and the own pet snap to mWantPos; pets then
										// call CheckUpMount.
										OnEntityRelive();
										if (IsUser())
										{
										}
										else if (!IsMyPet())
										{
												SetPosition(mWantPos);
										}
										if (IsPet())
										{
												PetEntity entity = this as PetEntity;
												if (entity != null)
												{
														entity.CheckUpMount();
												}
										}
										break;
								case EMode.COMBAT_PK:
										if (IsUser())
										{
												Singleton<MessageCodeMgr>.GetInstance().ShowMessage("LEAVE_BATTLE_MODE");
										}
										break;
								case EMode.FISHING:
								{
										if (IsUser())
										{
												Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.CollectFinish);
												Singleton<DungeonManager>.GetInstance().mIsCollot = false;
												GameUIManager.instance.CloseWindowToRollback("collect_panel");
										}
										// Fishing is cancelled for any entity, not only the user.
										Singleton<CFishingManager>.GetInstance().CancelFishing(this);
								}
										break;
								default:
										break;
						}

						switch (newMode)
						{
								case EMode.COLLECT:
										if (IsUser())
										{
												Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.Collecting);
										}
										// Entering collect switches to Idle for every entity, and
										// only the user also triggers Collecting.
										SetAnimation(TAnimStateStateId.Idle, WrapMode.Default);
										break;
								case EMode.DEATH:
										if (IsUser())
										{
												// Entering death plays the dead effect only for the
												// user, while pets also call DownMount.
												Singleton<KillAndDeadEffectManager>.GetInstance().PlayDeadAfx();
										}
										if (IsPet())
										{
												PetEntity entity = this as PetEntity;
												if (entity != null)
												{
														entity.DownMount();
												}
										}
										break;
								case EMode.COMBAT:
								case EMode.COMBAT_PK:
										if (IsUser())
										{
												// COMBAT and COMBAT_PK both trigger EnterCombatMode
												// for the user; only COMBAT_PK also shows the
												// message.
												Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.EnterCombatMode);
												if (newMode == EMode.COMBAT_PK)
												{
														Singleton<MessageCodeMgr>.GetInstance().ShowMessage("ENTER_BATTLE_MODE");
												}
										}
										break;
								case EMode.FISHING:
								{
										if (IsUser())
										{
												Singleton<UserAIManager>.GetInstance().collectPos = GetPosition();
												Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.Collecting);
										}
										// Fishing starts for every entity, and the second argument
										// is true for anything other than the user.
										Singleton<CFishingManager>.GetInstance().StartFishing(this, !IsUser());
								}
										break;
								default:
										break;
						}
						CheckStatusPlayAudio(oldMode, newMode);
				}

				public bool IsCollectMode()
				{
						// Fishing also counts as a collect mode.
						return mMode == EMode.COLLECT || mMode == EMode.FISHING;
				}

				private void PlayHarvestFx()
				{
						NpcSheet mNpcSheet = mSheet as NpcSheet;
						// Only harvestable NPCs with playExpFx set send an experience effect from
						// their H_FixedBone to the user entity. Any missing sheet, user or bone
						// ends the call without effect.
						if (mNpcSheet == null || !mNpcSheet.playExpFx || !mNpcSheet.mHarvestable)
								return;
						UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
						if (userEntity == null)
								return;
						Transform transform = GetInstance().GetBoneByName("H_FixedBone");
						if (transform == null)
								return;
						userEntity.PlayExpFxToUser(transform.position);
				}

				private void UpdateAnimationState()
				{
						// Per-frame animation selector. Checks run in this order: animation end,
						// delayed relive effect, death, interaction or fishing, whirlwind, mount,
						// then standing versus moving. Each branch that handles the state returns
						// before later checks run.
						if (mAnimationManager.CurrentAnim == null || !IfShow())
								return;

						// When the current animation has finished and neither an interaction nor
						// fishing is playing, the next animation is chosen through
						// EndAnimTransition.
						if (!mAnimationManager.IsAnimationPlaying() &&
								!PlayInteraction() && !PlayFishing())
						{
								EndAnimTransition();
						}

						// mPlayReliveEffectTime works as a one-shot deadline: the relive effect
						// plays once after that time passes, and the field resets to 0.
						if (mPlayReliveEffectTime > 0 && Time.time > mPlayReliveEffectTime)
						{
								PlayCharacterEventFx(TCharacterStaticFXType.ReliveFx, 5f);
								mPlayReliveEffectTime = 0;
						}

						if (EntityIsDead())
						{
								// While mIsPlayDeath is false, each frame asks GetModeConnection
								// for a transition and starts it when one comes back. Once death
								// has played, a move state that has left Death is corrected by
								// AdjustDeathStatus, and then OnEntityDeath runs.
								if (!mIsPlayDeath)
								{
										TAnimStateStateId transitionState;
										if (GetModeConnection(mModeWanted, out transitionState))
										{
												if (IsMonster() || IsNPC())
												{
														ForceStopMove();
												}
												SetCurAnimationStop();
												SetAnimation(transitionState, WrapMode.Default);
												SetDeathEffect();
												PlayHarvestFx();
												ApplyAllStage();
												if (IsMyPet())
												{
														// The player's own pet also switches its AI to Dead.
														Singleton<PetAIController>.GetInstance().ChangeAIType(EmPetAIType.Dead, 0f);
												}
										}
								}
								else if (!(GetAnimState(TAnimationType.MOVE) == TAnimStateStateId.Death))
								{ 
										AdjustDeathStatus();
										OnEntityDeath();
								}
								return;
						}

						// Interactions and fishing keep control of their animation, so the
						// movement checks below are skipped.
						if (HasInteraction() || IsFishing())//赶在更正状态之前播放动画
						{
								return;
						}
						TAnimStateStateId state = GetAnimState(TAnimationType.MOVE);

						if (IsWhirlWind())
						{
								// Whirlwind pins the animation to Attack6 and only sets it when it
								// differs.
								if (state != TAnimStateStateId.Attack6)
								{
										SetAnimation(TAnimStateStateId.Attack6, WrapMode.Default);
								}
								return;
						}

						// While riding and not being hugged, mount-valid states are kept; any
						// other state is replaced with the mount's base animation.
						if(!IsBeHugState() && GetRealRideMountFlag())
						{
								if (!IsValidAnimationStateForRideMount((int)state))
								{
										PlayMountBaseAnim();
								}
								return;
						}

						// The block-run flag expires C_PlayBlockRunDuration seconds after
						// mPlayBlockRunTime. Until then, running states are not turned into
						// standing ones.
						if (mPlayBlockRun && Time.time > mPlayBlockRunTime + C_PlayBlockRunDuration)
						{
								mPlayBlockRun = false;
						}

						// mDist2DestPos of zero or less means the entity has arrived. Running
						// states turn into stand states, and standing states can turn into hug or
						// idle poses.
						if (mDist2DestPos <= 0)
						{
								switch (state)
								{
										case TAnimStateStateId.UnknownState:
										case TAnimStateStateId.WithWeaponRun:
										case TAnimStateStateId.Chongfeng:
										case TAnimStateStateId.Run:
										case TAnimStateStateId.Walk:
												if (!mPlayBlockRun)
												SetAnimation(TAnimStateStateId.Stand1, WrapMode.Default);
												break;
										case TAnimStateStateId.FlyRun:
												if (!mPlayBlockRun)
												SetAnimation(TAnimStateStateId.FlyStand, WrapMode.Default);
												break;
										case TAnimStateStateId.Stand://站立
										case TAnimStateStateId.FlyStand:
												switch (mHugState)
												{
														case HugState.HugState_HoldMe:
														{
																SetAnimation(TAnimStateStateId.hold, WrapMode.Default);
														}
														break;
														case HugState.HugState_HoldOther:
														{
																SetAnimation(TAnimStateStateId.holdstand, WrapMode.Default);
														}
														break;
														default:
														{
																// A riding entity gets FlyStand here, and the Idle
																// check below can still replace it in the same
																// frame.
																if (IsRideMount())
																{
																		SetAnimation(TAnimStateStateId.FlyStand, WrapMode.Default);
																}
																//玩家、NPC待机一段时间后才播放Idle
																if (IsPlayer() || IsUser() || IsNPC())
																{
																		// Example: mStandTime 10 allows Idle from time 15.
																		// mStandTime of 0 or less never allows it.
																		if (!IsCombatStatus() && !IsStatue() && mStandTime > 0 && ((Time.time - mStandTime) >= 5f))
																		{
																				SetAnimation(TAnimStateStateId.Idle, WrapMode.Default);
																		}
																}
														}
														break;
												}
												break;
										case TAnimStateStateId.holdrun://跑动相关的动作
												if (mPlayBlockRun)
														break;
												// holdrun is passed to CheckAndChangeHugAnimation
												// unless block-run is active.
												CheckAndChangeHugAnimation(state);
												break;
								}
						}
						else
						{
								// A zero move speed leaves the current animation as it is.
								if (mCurMoveSpeed == 0 || mDist2DestPos == 0)
								{
										return;
								}
								//如果还没有停下的时候，不要更改为停下站立动作
								if (!IfHardStraightOver() || IsFallDownOrHitFlyOrQuickMove())
								{
										return;
								}

								// A zero speed modifier forces Stand1 even though a destination
								// remains.
								if (mSpeedModifer == 0)
								{
										SetAnimation(TAnimStateStateId.Stand1, WrapMode.Default);
										return;
								}

								// Hugging uses holdstand when riding and holdrun otherwise. Each
								// is set only when the current state differs.
								if (IsHuging())
								{
										if (IsRideMount())
										{
												if (state != TAnimStateStateId.holdstand)
												{
														SetAnimation(TAnimStateStateId.holdstand, WrapMode.Default);
												}
										}
										else if (state != TAnimStateStateId.holdrun)
										{
												SetAnimation(TAnimStateStateId.holdrun, WrapMode.Default);
										}
										return;
								}

								if (IsRideMount())
								{
										// Moving uses FlyRun when riding and Run otherwise, again
										// only when the state differs.
										if (state != TAnimStateStateId.FlyRun)
										{
												SetAnimation(TAnimStateStateId.FlyRun, WrapMode.Default);
										}
								}
								else if (state != TAnimStateStateId.Run)
								{
										SetAnimation(TAnimStateStateId.Run, WrapMode.Default);
								}
						}
				}

				protected void AdjustDeathStatus()
				{
						// Acts only when DEATH is the wanted mode. It stops the current animation,
						// forces Death with the final flag set, and marks mIsPlayDeath.
						if (mModeWanted == EMode.DEATH)
						{
								SetCurAnimationStop();
								SetAnimation(TAnimStateStateId.Death, WrapMode.Default, EAnimCrossFadeType.Default, true);
								mIsPlayDeath = true;
						}
				}

				/// <summary>
				/// 播放下一段动画，并且设置状态机
				/// 系统动画:连击下去
				/// </summary>
				public void EndAnimTransition()
				{
						// The animation manager's own next animation takes priority. Only when it
						// has none does the sheet's NestKey or OptionalNextKey decide.
						bool res =mAnimationManager.PlayNextAnim();
						if (res == true)
								return;
						if (mCurAnimationSheet == null)
								return;

						// Example: with an optional key and weight 0.3, a roll below 0.3 plays
						// OptionalNextKey and anything else plays NestKey. Weight 0 or no optional
						// key always picks NestKey.
						if (mCurAnimationSheet.OptionalNextKey != TAnimStateStateId.UnknownState && mCurAnimationSheet.RandomWeight > 0)
						{
								float randValue = UnityEngine.Random.Range(0f, 1f);
								if (randValue < mCurAnimationSheet.RandomWeight)
								{
										SetAnimation(mCurAnimationSheet.OptionalNextKey, WrapMode.Default);
								}
								else
								{
										SetAnimation(mCurAnimationSheet.NestKey, WrapMode.Default);
								}
						}
						else
						{
								SetAnimation(mCurAnimationSheet.NestKey, WrapMode.Default);
						}
				}

				private bool GetModeConnection(EMode mode, out TAnimStateStateId transitionState)
				{
						// A shown HP of 0 or less gives Death at once, whatever the mode.
						// Otherwise only DEATH can give a transition, and only once mDeathTime is
						// not in the future.
						float curHp = GetCurShowHp();

						//如果Hp小于零,进入Die状态,并且改变状态控制器的状态到~EModel.DEATH
						if (curHp <= 0)
						{
								mDeathTime = 0;
								transitionState = TAnimStateStateId.Death;
								return true;
						}

						switch (mode)
						{
								case EMode.DEATH:
										// Example: mDeathTime 12 at time 10 returns false. At 12
										// or later, mDeathTime resets to 0 and Death is returned.
										if (mDeathTime > Time.time)
										{
												transitionState = TAnimStateStateId.UnknownState;
										}
										else
										{
												mDeathTime = 0;
												transitionState = TAnimStateStateId.Death;
												break;
										}
										break;
								default:
										transitionState = TAnimStateStateId.UnknownState;
										break;
						}

						if (transitionState != TAnimStateStateId.UnknownState)
						{
								return true;
						}
						return false;
				}

				public static Vector3 GetSkillPosition(int posX, int posY)
				{
						float x = 0;
						float y = 0;
						float z = 0;
						int worldLoc = 0;
						int areaLoc = 0;
						int lineLoc = 0;
						// The int arguments are cast to ushort, so only their low 16 bits are
						// used: 65537 becomes 1.
						GameClient.GetInstance().GetNetManager().Properties.DecodePossition(ref worldLoc, ref areaLoc, ref lineLoc, (ushort)posX, (ushort)posY);
						GameClient.ServerPosToClientPos(worldLoc, areaLoc, lineLoc, ref x, ref y, ref z);
						// The result is built in the static mTempPos, which every call reuses.
						// Vector3 is a struct, so the caller receives a copy.
						mTempPos.Set(x, 0f, z);
						y = SceneManager.GetInstance().GetHeight(mTempPos);
						mTempPos.y = y;
						return mTempPos;
				}

				public virtual void OnRefreshUI(WingEntity.ObjectType type)
				{
						if (mWeapon != null)
						{
								// Unregisters itself from the weapon's load-complete callbacks
								// before refreshing the avatar, so later loads do not call it
								// again unless it is registered again.
								mWeapon.UnRegisterLoadCompleteHanle(OnRefreshUI);
								Singleton<AvatarManager>.GetInstance().RefreshAvatar(GetEntityType());
						}
				}

				/// <summary>
				/// 获取血条Mp条数据
				/// </summary>
				public override EnttityBars GetBars()
				{
						return mBars;
				}

				/// <summary>
				/// 玩家获取传送门ID
				/// </summary>
				/// <returns>传送门ID（玩家：getWayID 采集物：configID）</returns>
				public int GetGateWayId()
				{
						// Returns 0 when there are no bars.
						return mBars != null ? mBars.mGetWayId : 0;
				}


				public bool IsPlayDeath()
				{
						return mIsPlayDeath;
				}

				public void SetHeadInfo(string headinfo)
				{
						int worldLoc = 0;
						int areaLoc = 0;
						int lineLoc = 0;

						// In debug mode with a sheet id, debug lines are appended: dataset id,
						// sheet id, slot and server position, plus run speed and modifier only for
						// slot 0.
						if (xyjClient.Setting.DebugFlg && getSheetID()!=null)
						{
								GameClient.ClientPosToServerPos(mWantPos.x, mWantPos.y, mWantPos.z, ref worldLoc, ref areaLoc, ref lineLoc);

								if (mSlot == 0)
								{
										headinfo += string.Format("\n GUID：{0}\n Temp：{1}\n Slot：{2}\n Pos:{3},{4}\n RunSpeed:{5}*{6}", GetDatasetId(), getSheetID().GetSheetID(),
												GetSlot(), worldLoc, areaLoc, mRunSpeed, mSpeedModifer);
								}
								else
								{
										headinfo += string.Format("\n GUID：{0}\n Temp：{1}\n Slot：{2}\n Pos:{3},{4}", GetDatasetId(), getSheetID().GetSheetID(),
												GetSlot(), worldLoc, areaLoc);
								}
						}

						// The text is stored, and a GEUIHeadBarChanged event is queued with the
						// slot as its parameter, so listeners can tell which entity changed.
						mHeadBarInfo = headinfo;
						ClientEvent chgEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIHeadBarChanged);
						if (chgEvent != null)
								chgEvent.AddParameter(mSlot);
				}

				public override void OnUpdateHeadPos(UnityEngine.Vector3 pos)
				{
				}

				/// <summary>
				/// The head text built from the bars (mHeadName) goes to the head bar.
				/// </summary>
				public override void OnUpdateHeadInfo(bool checkName = true)
				{
						SetHeadInfo(mHeadName);
				}

				public void SetQuestStateIcon(uint state)
				{
						// The new icon state is stored on the bars, and the head text is then
						// republished through OnUpdateHeadInfo.
						mBars.mQuestStateIcon = state;
						OnUpdateHeadInfo(true);
				}

		/// <summary>
		/// 播放音效，只能是静态特效中的音效
		/// </summary>
				public virtual void Play3DEffectAudio(string name, UnityEngine.Vector3 spawnOffSet, bool follow = true)
				{
				}
		}
}
