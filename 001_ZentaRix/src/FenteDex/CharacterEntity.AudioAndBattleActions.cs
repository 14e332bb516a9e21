/*
 * Plays and tracks a character's sounds, builds its head-label text, reacts to death, birth and
 * relive, shows skill visuals, times battle commands per target, and drives jump and hit-fly
 * motion. Sound handles come from the AudioManager singleton and are held in mAttachedAudio,
 * mAttachedAnimAudio or mCurAnimationAudio until the stop methods hand them back. GenerateBullets
 * fills the static HitTimes list with landing times, and the static DoActions reads the list left
 * by the latest call to time each target's commands. Jump sets up a vertical arc that UpdateJump
 * evaluates each frame, and HitFly layers a three-phase animation on that arc that UpdateHitFly
 * advances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using ResData;
using xyj.constant;
using BattleModule;
using GameCmd;
using xys.battle;
using T3Sheets;
using T3GarageUnit;
using macros;
using Rect = UnityEngine.Rect;
using Property = Common.DataDictionary.Property;
using Math = System.Math;

#pragma warning disable 108
namespace FenteDex
{
	public partial class CharacterEntity : EntityCL
    {
        /// <summary>
        /// Creates a positioned sound handle for the entity, optionally makes it follow the audio
        /// mounter or the entity, plays it, and then either tracks it in one of the two lists or
        /// returns it to the manager, depending on the loop and break flags.
        /// </summary>
        public override void PlayAttachedAudio(AudioData audio, Vector3 offset,byte slot)
        {

			// While audio is globally paused, only calls with slot 0 get through; every other slot
			// returns without creating a handle.
			bool temp = Singleton<AudioManager>.GetInstance().IsAudioPause();
			if (temp && slot!= 0)
				return;

            if (audio == null)
                return;
            string audioname = audio.m_sResName;
            if (string.IsNullOrEmpty(audioname))
                return;
            // The instance object must exist and be active, because both the start position and
            // the follow transform are read from it.
            if (this.GetInstance() == null || this.GetInstance().InstanceObject == null || !GetInstance().InstanceObject.activeSelf)
                return;

            // The handle starts at the entity's world position plus the caller's offset, e.g. an
            // entity at (5,0,5) with offset (0,2,0) gives (5,2,5).
            Vector3 pos = this.GetInstance().InstanceObject.transform.position + offset;
            AudioManager.AudioInof info;
            // The weight depends only on the entity type and is handed to the manager with the new
            // handle.
            int nEntityWeight = Singleton<AudioManager>.GetInstance().GetEntityTypeFxWeight(GetEntityType());
            if (!audio.m_bLoop)
            {
                info = Singleton<AudioManager>.GetInstance().CreateAudioInfo(audioname, pos, nEntityWeight);
                if (info != null)
                {
                    // Mounter mode only applies when mAudioMounter exists; otherwise a
                    // UserAudioMounter sound falls through with no follow and stays at pos.
                    if (null != mAudioMounter && audio.m_StickMode == Common.AudioStickModeType.UserAudioMounter)
                    {
                        // The follow offset is the camera position, shifted by the sheet offsets
                        // when any of them is non-zero, e.g. camera (10,2,5) with m_fOffsetX 1
                        // becomes (11,2,5).
                        Vector3 v3 = SmoothCameraAdvanced.GetCameraPosition();
                        if (audio.m_fOffsetX != 0f || audio.m_fOffsetY != 0f || audio.m_fOffsetZ != 0)
                        {
                            v3 = new Vector3(v3.x + audio.m_fOffsetX, v3.y + audio.m_fOffsetY, v3.z + audio.m_fOffsetZ);
                        }
                        info.Follow(mAudioMounter.transform, v3);
    
                        }
                    else if (Common.AudioStickModeType.UserEntity == audio.m_StickMode)
                        {
                        // Entity mode attaches the sound to the instance transform so it moves
                        // with the character.
                        info.Follow(GetInstance().InstanceObject.transform);
                        }
                    info.PlayAudio(false, audio.m_fDelay);
                    // One-shot sounds flagged to break on animation change are tracked so
                    // StopAttachedAnimAudio can end them; the rest are returned to the manager
                    // right away.
                    if(audio.m_IfBreakWhenAnimChanged && null != mAttachedAnimAudio)
                        mAttachedAnimAudio.Add(info);
                    else if (audio.m_fMaxLastTime > 0 )
                    {
                        // A positive m_fMaxLastTime is passed with 0.1 added, so 2.0 becomes 2.1;
                        // with no maximum, -1 is passed instead.
                        Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info, audio.m_fMaxLastTime + 0.1f);
                    }
                    else
                        Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info, -1f);
                }
            }
            else
            {
                // Looping branch: creation and follow setup repeat the one-shot branch, but the
                // handle is played with looping on.
                info = Singleton<AudioManager>.GetInstance().CreateAudioInfo(audioname, pos, nEntityWeight);
                if (info != null)
                {
                    if (null != mAudioMounter && audio.m_StickMode == Common.AudioStickModeType.UserAudioMounter)
                    {
                        Vector3 v3 = SmoothCameraAdvanced.GetCameraPosition();
                        if (audio.m_fOffsetX != 0f || audio.m_fOffsetY != 0f || audio.m_fOffsetZ != 0)
                        {
                            v3 = new Vector3(v3.x + audio.m_fOffsetX, v3.y + audio.m_fOffsetY, v3.z + audio.m_fOffsetZ);
                        }
                        info.Follow(mAudioMounter.transform, v3);
                    }
                    else if (Common.AudioStickModeType.UserEntity == audio.m_StickMode)
                    {
                        info.Follow(GetInstance().InstanceObject.transform);
                    }

                    info.PlayAudio(true, audio.m_fDelay);
                    // A looping sound is only kept when both tracking lists exist; otherwise it is
                    // given back with -1, just like a one-shot sound with no maximum.
                    if (null == mAttachedAnimAudio || null == mAttachedAudio)
                        Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info, -1f);
                    else
                    {
                        // The break flag picks the list: mAttachedAnimAudio for sounds tied to the
                        // animation, mAttachedAudio for the rest.
                        if (audio.m_IfBreakWhenAnimChanged)
                            mAttachedAnimAudio.Add(info);
                        else
                        mAttachedAudio.Add(info);

                    }
                }
            }
        }

       
        private void OnTimeEndUp()
        {
        }
        
        /// <summary>
        /// Ends every tracked attached sound: each handle is removed from the list, unfollowed and
        /// given back with 0.
        /// </summary>
        private void StopAttachedAudio()
        {
            if (null == mAttachedAudio)
                return;
            // Walking from the end keeps the unvisited indices stable while entries are removed.
            for (int n = mAttachedAudio.Count - 1; n >= 0; n--)
            {
                AudioManager.AudioInof info = mAttachedAudio[n];
                mAttachedAudio.Remove(info);
                info.UnFollow(true);
                Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info, 0f);
            }
        }
        /// <summary>
        /// Same teardown as StopAttachedAudio, applied to the animation-bound list.
        /// </summary>
        private void StopAttachedAnimAudio()
        {
            if (null == mAttachedAnimAudio)
                return;
			for (int n = mAttachedAnimAudio.Count - 1; n >= 0; n--)
            {
                AudioManager.AudioInof info = mAttachedAnimAudio[n];
                mAttachedAnimAudio.Remove(info);
                info.UnFollow(true);
                Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info, 0f);
            }
        }

        /// <summary>
        /// Stops the single current animation sound if it is playing; with removeAfterStop it also
        /// returns the handle and clears the field, so a later PlayAnimationAudio starts fresh.
        /// </summary>
        public override void StopCurAnimationAudio(bool removeAfterStop = true)
        {
            if (null == mCurAnimationAudio || null == mCurAnimationAudio.InstanceObject)
                return;
            if (mCurAnimationAudio.IsPlaying())
                mCurAnimationAudio.StopAudio();
            if (removeAfterStop)
            {
                Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(mCurAnimationAudio, 0f);
                mCurAnimationAudio = null;
            }
        }

        /// <summary>
        /// Keeps at most one animation sound per entity in mCurAnimationAudio; a new request either
        /// replaces a playing one (breakCurrent) or is dropped.
        /// </summary>
        public override void PlayAnimationAudio(AudioSheet audio, Common.TAnimStateStateId animState, bool breakCurrent = false)
        {
			bool temp = Singleton<AudioManager>.GetInstance().IsAudioPause();
			// Unlike PlayAttachedAudio, the pause check uses this entity's own mSlot rather than a
			// passed slot.
			if (temp && mSlot != 0)
				return;

            
            if (audio == null)
                return;
            if (this.GetInstance() == null || this.GetInstance().InstanceObject == null || !GetInstance().InstanceObject.activeSelf)
                return;
            string audioname = audio.AudioName;
            // This check runs before the empty-name check, so a breakCurrent request with an empty
            // name still stops the current sound and then plays nothing.
            if (null != mCurAnimationAudio && mCurAnimationAudio.IsPlaying())
            {
                if (breakCurrent)
                    StopCurAnimationAudio();
                else
                    return;
            }

            if (string.IsNullOrEmpty(audioname))
                return;

            // Adds 255 * 65536 = 16,711,680 to the type weight, so an animation sound always
            // carries a far larger weight than an attached sound from the same entity type.
            const int nWeight = 255 * 65536;
			int nEntityWeight = Singleton<AudioManager>.GetInstance().GetEntityTypeFxWeight(GetEntityType()) + nWeight;
            mCurAnimationAudio = Singleton<AudioManager>.GetInstance().CreateAudioInfo(audioname, GetInstance().Pos, nEntityWeight);
            if (null != mCurAnimationAudio)
            {
                // The sound starts at the instance position and follows the instance transform,
                // looping and delaying as the sheet says.
                mCurAnimationAudio.Follow(GetInstance().InstanceObject.transform);
                mCurAnimationAudio.PlayAudio(audio.Loop, audio.Delay);
            }
        }

        /// <summary>
        /// Fills the head-bar fields from a '\r'-separated string. By index: 0 name, 1 guild, 2
        /// title, 3 VIP level, 4 team, 5 status slot, 6 material, 7 PK value type, 8 get-way id. It
        /// then rebuilds mHeadName, raises GEPlayerGetName and refreshes the head info. A shorter
        /// string only sets the leading fields.
        /// </summary>
        public override void onStringAvailable(uint stringId, ref string value)
        {
            // The bar container is created lazily and reset on every call, before the null check.
            if (null == mBars)
                mBars = new EnttityBars();
            mBars.ResetOnStringAvailableInfo();
            // A null value returns after the reset, without rebuilding the head name or raising
            // the event.
            if (null == value)
                return;
            //string[] str是name 帮会 称号 vip 队伍
            string[] str = value.Split('\r');
            if (null == str || 0 == str.Length)
            {
                mBars.mShowName = value;
                mHeadName = value;
                Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPlayerGetName);
                OnUpdateHeadInfo(true);
                return;
            }

            // The name field is passed through GetPetShowName, so a pet sheet name becomes that
            // sheet's display name.
            if (1 <= str.Length)
                mBars.mShowName = GetPetShowName(str[0]);
            if (2 <= str.Length)
                mBars.mGuildName = str[1];
            if(3 <= str.Length && !string.IsNullOrEmpty(str[2]))
            {
                // A non-empty title is applied through TitleManager, which writes into mBars by
                // reference; a failure is only logged.
                if (!Singleton<TitleManager>.GetInstance().SetTitleBar(str[2], ref mBars))
                {
                    Debug.LogError("setTitleBar failllllllllllll!!!!");
                }
            }
            if (4 <= str.Length)
            {
                string strVipLevel = str[3];
                int nVip = 0;
                // Because && binds tighter than ||, a level is kept when it is within 1..max or
                // exactly 255. With a max of 10, "7" is kept, while "0", "11" or "abc" become an
                // empty string.
                if (int.TryParse(strVipLevel, out  nVip))
                {
                    if (nVip > 0 && nVip <= Singleton<VipManager>.GetInstance().GetVipMaxLevel() || nVip == 255)
                    {
                        mBars.mVipLevel = strVipLevel;
                    }
                    else
                    {
                        mBars.mVipLevel = string.Empty;
                    }
                }
                else
                {
                    mBars.mVipLevel = string.Empty;
                }
            }
            if (5 <= str.Length)
                mBars.mTeamName = str[4];
            if (6 <= str.Length)
            {
                string strStatus = str[5];
                int nStatusSlot = 0;
                // A non-numeric status field falls back to slot 0.
                if (int.TryParse(strStatus, out nStatusSlot))
                {
                    mBars.mStatusSlot = nStatusSlot;
                }
                else
                {
                    mBars.mStatusSlot = 0;
                }
            }

			if (7 <= str.Length)
				mBars.mMaterial = str[6];

            if (8 <= str.Length)
            {
                string strStatus = str[7];
                int tempPKValueType = 0;
                // PKValueType changes only when the field parses; otherwise the previous value
                // stays.
                if (int.TryParse(strStatus, out tempPKValueType))
                {
                    PKValueType = (BattleModule.TPkValueType)tempPKValueType;
                }
            }

            if (9 <= str.Length)
            {
                string strStatus = str[8];
                int tempGetWayId = 0;
                // The parse result is ignored because TryParse writes 0 on failure, so a bad field
                // stores 0.
                int.TryParse(strStatus, out tempGetWayId);
                mBars.mGetWayId = tempGetWayId;
            }

            mHeadName = BuildHeadInfoString();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEPlayerGetName);
            OnUpdateHeadInfo(false);
        }

        /// <summary>
        /// Returns the pet sheet's display name when the name maps to a non-zero sheet id and a pet
        /// sheet is found; otherwise it returns the input unchanged.
        /// </summary>
        protected string GetPetShowName(string showName)
        {
            string shonName = showName;
            uint monsterSheetID = Singleton<SheetManager>.GetInstance().GetSheetIDByName(showName);
            if (0 < monsterSheetID)
            {
                PetSheet monsterSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(showName);
                if (null != monsterSheet)
                    shonName = monsterSheet.mShowName;
            }

            return shonName;
        }

        /// <summary>
        /// Reports whether a VIP line is expected: false with no bars or when the level was cleared
        /// to an empty string by onStringAvailable.
        /// </summary>
        public bool IsVipNameShow()
        {
            if (null == mBars)
                return false;
            if (string.Empty == mBars.mVipLevel)
                return false;
            return true;
        }

        /// <summary>
        /// Pushes a render layer to the entity's own object, to every child entity's object and to
        /// the weapon.
        /// </summary>
        public override void SetAllLayer(int layer)
        {
            GetInstance().InstanceObject.layer = layer;
            EntityCL entity = null;
            // When mChildren is null the method returns here, so the weapon layer is left
            // unchanged in that case.
            if (null == mChildren)
                return;

            for (int child = mChildren.Length - 1; child >= 0; child--)
            {
                // Child slots are resolved in the server entity table or the client object table
                // according to the child's slot type.
                if (ESlotType.Server == mChildren[child].mEntityType)
                    entity = Singleton<EntityManager>.GetInstance().GetEntity(mChildren[child].mSlotID);
                else if (ESlotType.Client == mChildren[child].mEntityType)
                    entity = Singleton<EntityManager>.GetInstance().GetObjEntity(mChildren[child].mSlotID);
                if (null == entity)
                    continue;
                if (null != entity.GetInstance().InstanceObject)
                    entity.GetInstance().InstanceObject.layer = layer;
            }
            if (null != mWeapon)
                mWeapon.SetLayer(layer);
        }
        #region head info

        /// <summary>
        /// Composes the multi-line head label in the shared builder, line by line: team, title
        /// icon, guild, material icon, name, then VIP icon. Empty fields add no line.
        /// </summary>
        public virtual string BuildHeadInfoString()
        {
            if (null == mBars)
                return string.Empty;
            // The builder is shared, so it is cleared before each build.
            builder.Length = 0;

            if (!string.IsNullOrEmpty(mBars.mTeamName))
            {
                // The team line uses the localized "WhosTeam" format with the team name as its
                // argument.
                builder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WhosTeam"), mBars.mTeamName);
                builder.Append("\n");
            }
           
            if (!string.IsNullOrEmpty(mBars.mTiltleIcon))
            {
                builder.AppendFormat(mBars.mTiltleIcon);
                builder.Append("\n");
            }
            if (!string.IsNullOrEmpty(mBars.mGuildName))
            {
                // The guild name is framed by the localized "LeftMB" and "RightMB" strings inside
                // a TipNameLv5 style tag.
                builder.AppendFormat("[S=TipNameLv5]{0}{1}{2}[/S]\n",
                                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("LeftMB"),
                                        mBars.mGuildName,
                                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("RightMB"));
            }
			if (!string.IsNullOrEmpty(mBars.mMaterial))
			{
				// The material value is appended to the sprite name, e.g. "3" selects kuang_03.
				builder.AppendFormat("[I=1,32,28]#icon_ui_2:kuang_0{0}[/I]", mBars.mMaterial);
				builder.Append("\n");
			}
            // GetPetShowName is applied again here; a name already converted by onStringAvailable
            // normally no longer matches a sheet and passes through unchanged.
            builder.Append(GetPetShowName(mBars.mShowName));
            if (!string.IsNullOrEmpty(mBars.mVipLevel))
            {
                builder.Append("\n");
				// "255" gets the generic vip sprite and "5" gets vip5; "0" adds only the preceding
				// newline.
				if ( mBars.mVipLevel.Equals("255"))
                	builder.AppendFormat("[I=1,72,28]#vip:vip[/I]");
				else if ( !mBars.mVipLevel.Equals("0") )
                	builder.AppendFormat("[I=1,80,32]#vip:vip{0}[/I]",
									 mBars.mVipLevel);
            }
            return builder.ToString();
        }
        #endregion


        /// <summary>
        /// Raises GEUIEntityDeath with this entity's slot as its parameter, then plays the death
        /// effect.
        /// </summary>
        public virtual void OnEntityDeath()
        {
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIEntityDeath);
            if (evt != null)
            {
                evt.SetID(Common.GameEventID.GEUIEntityDeath);
                evt.AddParameter(mSlot);
            }
            PlayDeathEffect();
        }

        public override void OnEntityBirth()
        {
            // Birth plays the spawn effect, passing 5.0 as the second argument.
            PlayCharacterEventFx(Common.TCharacterStaticFXType.PlayerSpawnFx, 5.0f);
        }
        public override void OnEntityDestroy()
        {
            // The destroy effect is requested before the base destroy runs.
            PlayCharacterEventFx(Common.TCharacterStaticFXType.Destroy, 5.0f);
            base.OnEntityDestroy();
        }

        /// <summary>
        /// Clears the death state, forces the stand animation and raises GEUIAddHeadPanel with the
        /// slot. A pet owned by the local player also switches its AI to Relive.
        /// </summary>
        public virtual void OnEntityRelive()
        {
            if (IsMyPet())
            {
                Singleton<PetAIController>.GetInstance().ChangeAIType(EmPetAIType.Relive);
            }

            mIsPlayDeath = false;
            CancelDeadFlag();
            ForceSetAnimationStand();
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIAddHeadPanel);
            if (evt != null)
            {
                evt.SetID(Common.GameEventID.GEUIAddHeadPanel);
                evt.AddParameter(mSlot);
            }
            // Other entities play the relive effect right away; for the user, only a time
            // c_play_relive_effect_time seconds ahead is stored in mPlayReliveEffectTime.
            if (!IsUser() )
            {
                PlayCharacterEventFx(Common.TCharacterStaticFXType.ReliveFx, 5.0f);

            }
            else
            {
                mPlayReliveEffectTime = Time.time + c_play_relive_effect_time;
            }
        }

        public bool IsWhirlWind()
        {
            // With no properties object the entity is treated as not whirlwinding.
            if (mProperties == null)
            {
                return false;
            }
            return mProperties.IsWhirlWind();
        }

        public WingEntity GetWing()
        {
            return mWing;
        }

        public string GetWingName()
        {
            // Returns the wing's cached instance key, or an empty string when there is no wing.
            if (mWing == null)
                return string.Empty;
            return mWing.GetCachedInstanceKey();
        }

        public MountEntity GetMountEntity()
        {
            return mMountEntity;
        }
        #region Cross server


        /// <summary>
        /// Selected target slot; SetUserDefaultTarget replaces it only while it holds 255.
        /// </summary>
        public virtual byte Selection
        {
            set { mSelectionSlot = value; }
            get { return mSelectionSlot; }
        }

        
        // skill relative
        public void ShowSkillEffect(SkillExpression skillExpression, byte slot)
        {
            // Runs a skill's visuals in order: face the target, play the effect, schedule the
            // weapon hide and show, and place any ground warning mesh.
            if (null == skillExpression)
                return;
            if (mSlot == 0)
                mStages.RemoveUserPostitionStage();//当使用一个技能之后，会移除风火轮标志
            LookAtTarget(skillExpression,slot);
            PlaySkillEffect(skillExpression);

            if (mWeapon != null && skillExpression.m_WeaponEffectParam != null && skillExpression.m_WeaponEffectParam.m_bHasEffect)
            {
                // Two countdowns in seconds: the weapon hides at m_fStartTime and shows again at
                // m_fEndTime. A start of 0.2 and an end of 1.0 keep it hidden from 0.2 s to 1.0 s
                // after this call.
                Singleton<CountDownManager>.GetInstance().RegisterCountDown(
                skillExpression.m_WeaponEffectParam.m_fStartTime,
                null,
                mWeapon.HideWeapon,
                CountDownManager.TimeChangeType.Second);

                Singleton<CountDownManager>.GetInstance().RegisterCountDown(
                    skillExpression.m_WeaponEffectParam.m_fEndTime,
                    null,
                    mWeapon.ShowWeapon,
                    CountDownManager.TimeChangeType.Second);
            }

            ShowPreWarnning(skillExpression.m_PreWarnningData);
        }

        /// <summary>
        /// Builds a ground warning mesh at the body's position from the skill's warning data.
        /// </summary>
        private void ShowPreWarnning(PreWarnningData preWarnningData)
        {
            if (preWarnningData == null)
            {
                return;
            }

            Transform bodyTransform = GetInstance().GetTransform();
            if (bodyTransform == null)
            {
                return;
            }

            // The object is created as a child of the body only to take its position. Clearing the
            // parent below keeps its world position in Unity, so the mesh stays put when the
            // character moves.
            GameObject skillPreWarning = NGUITools.AddChild(bodyTransform.gameObject);
            if (skillPreWarning == null)
            {
                return;
            }

            skillPreWarning.name = "Warnning";
            skillPreWarning.layer = LayerMask.NameToLayer("Effect");
            skillPreWarning.transform.parent = null;
            Vector3 mesheEntityiPos = skillPreWarning.transform.position;
            // The mesh sits 0.1 above the scene height sampled at that point.
            mesheEntityiPos.y = SceneManager.GetInstance().GetHeight(mesheEntityiPos) + 0.1f;
            skillPreWarning.transform.localScale = Vector3.one;
            skillPreWarning.transform.position = mesheEntityiPos;
            
            DynamicMesh preWarning = skillPreWarning.AddComponent<DynamicMesh>();

            preWarning.CreateCustomMeshByParam(preWarnningData);
            
        }

        /// <summary>
        /// Computes when each hit lands and spawns projectiles for them. Every time goes into the
        /// static HitTimes list, which DoActions reads later to schedule each target's commands.
        /// </summary>
        public void GenerateBullets(SkillExpression skillExpression, List<byte> targets, int actionIndex, bool createEffect, bool showUserExpressionByServer = false)
        {
            if (null == HitTimes)
                HitTimes = new QuickList<float>();
            // HitTimes is static and cleared on each call, so it only ever holds the latest
            // skill's times.
            HitTimes.Clear();

            if (null == targets)
                return;

            // Fallback when there is no expression, no effect or actionIndex is 2 or more: one
            // time per target, spaced by sContinueHitInterval. With mAttackTime 10, an interval of
            // 0.1 and three targets this gives 10, 10.1, 10.2.
            if (null == skillExpression || !createEffect || actionIndex >= 2)
            {
                for (int i = 0; i < targets.Count; ++i)
                {
                    float hitTime = mAttackTime + i * sContinueHitInterval;
                    HitTimes.Add(hitTime);
                }
                return;
            }

            int hitCount = skillExpression.m_nHitCount;

            // The sheet delay for this action is scaled by MIN_MOVE_DIS and added to the attack
            // time.
            float projectileDelayTime = skillExpression.GetProjectileDelayByActionIndex(actionIndex) * MIN_MOVE_DIS;

            float projectileSpeed = skillExpression.m_fProjectileSpeed;
            // A non-positive speed is replaced by the default, which keeps the dis /
            // projectileSpeed divisions below finite.
            if (projectileSpeed <= 0)
            {
                projectileSpeed = sDefaultProjectileSpeed;
            }

            float startTime = mAttackTime + projectileDelayTime;
            float dis = 0.0f;

            AnimationFxSetData animationFxSetData = skillExpression.GetProjectileFXByActionIndex(actionIndex);
            bool bPlayHitAudio = true;
            // Only the listed modes and Chain produce times here; any other mode leaves HitTimes
            // empty.
            switch (skillExpression.m_ProjectileMode)
            {
                case Common.ESpellMode.Bomb:                                     //炸
                case Common.ESpellMode.Spray:                                           //喷
                case Common.ESpellMode.Parabola:                             //抛物线
                case Common.ESpellMode.TargetPoint:                          //造成伤害的点
                case Common.ESpellMode.Ghost:                                          //ghost
                case Common.ESpellMode.Self:
                    {
                        //use default target if no target available for target mode
                        if (mSlot == 0 && createEffect && 0 == targets.Count && global::xyjClient.Setting.OpenNoTargetUseSkill)
                        {
                            // For slot 0 with no targets and OpenNoTargetUseSkill on, slot 255 is
                            // appended to the caller's list so the loop still runs once.
                            targets.Add((byte)255);
                        }

                        for (int targetIndex = 0; targetIndex < targets.Count; ++targetIndex)
                        {
                            EntityCL targetEntity = Singleton<EntityManager>.GetInstance().GetEntity(targets[targetIndex]);
                            CharacterEntity targetCharacter = targetEntity as CharacterEntity;
                            // Character targets use the horizontal distance from this entity, with
                            // 0 raised to 0.01. Other targets use the distance to mMousePos,
                            // truncated by the uint cast, e.g. 3.7 becomes 3.
                            if (null != targetCharacter)
                            {
                                Vector3 dis3d = targetCharacter.GetPosition() - mPosition;
                                dis3d.y = 0.0f;
                                dis = dis3d.magnitude;

                                if (dis == 0.0)
                                    dis = 0.01f;
                            }
                            else
                                dis = (uint)(mMousePos - GetPosition()).magnitude;

                            // Each target gets m_nHitCount hits, each sContinueHitInterval after
                            // the previous one.
                            for (int hitIndex = 0; hitIndex < hitCount; ++hitIndex)
                            {
                                float hitTime = startTime + hitIndex * sContinueHitInterval;
                                // Effect entities stagger targets in groups of eight, e.g. target
                                // index 9 is shifted by one sContinueHpInterval.
                                if (IsFxEntity())
                                    hitTime += (targetIndex % 8) * sContinueHpInterval;
                                if (!createEffect)
                                {
                                    HitTimes.Add(hitTime);
                                    continue;
                                }

                                // Without projectile effect data a hit lands at hitTime; otherwise
                                // travel time is added. With hitTime 10, dis 6 and speed 12 it
                                // lands at 10.5.
                                float bulletDownTime = animationFxSetData == null ? hitTime : hitTime + dis / projectileSpeed;
                                // Ghost mode adds its own attack delay, also scaled by
                                // MIN_MOVE_DIS.
                                if (skillExpression.m_ProjectileMode == Common.ESpellMode.Ghost)
                                    bulletDownTime += skillExpression.m_fGhostAttackDelay * MIN_MOVE_DIS;

                                // The time is stored before the skip checks below, so skipped
                                // projectiles still hold their slot in HitTimes.
                                HitTimes.Add(bulletDownTime);

                                // With the server-driven display, targets whose expression was
                                // already shown get no projectile.
                                if (showUserExpressionByServer && BattleModule.SkillManager.IfPreShowExpression(targets[targetIndex]))
                                    continue;
                                if (skillExpression.m_bOnlyPlayForMainTarget && targetIndex != 0 && !showUserExpressionByServer)
                                    continue;

                                Projectile projectile = Singleton<ProjectileManager>.GetInstance().CreateProjectile();
                                if (null == projectile)
                                    continue;

                                // When there is no effect data or the skill plays only for the
                                // main target, only target 0 plays the hit sound.
                                if (animationFxSetData == null || skillExpression.m_bOnlyPlayForMainTarget)
                                {
                                    if (targetIndex == 0)
                                        bPlayHitAudio = true;
                                    else
                                        bPlayHitAudio = false;
                                }
                                else
                                    bPlayHitAudio = true;

                                projectile.ProjectileAimingPoint = skillExpression.m_AimingStickMode;
                                projectile.mIsPlayHitAudio = bPlayHitAudio;
                                // CreateCurrentAttackEndPart decides whether the projectile is
                                // used: on success it is queued, otherwise it is handed back
                                // through DestroyProjectile.
                                if (CreateCurrentAttackEndPart(ref projectile, skillExpression, targetCharacter, hitTime, bulletDownTime, true, actionIndex, !showUserExpressionByServer ))
                                {
                                    if (skillExpression.m_ProjectileMode == Common.ESpellMode.Ghost && !showUserExpressionByServer)
                                        projectile.InitGhostProjectile(this, skillExpression);

                                    // Only the very first hit on the first target is marked as
                                    // first.
                                    if(targetIndex == 0 && hitIndex == 0)
                                        projectile.Target.IsFirst = true;
                                    Singleton<ProjectileManager>.GetInstance().AddProjectileToQueue(projectile);
                                }
                                else
                                    Singleton<ProjectileManager>.GetInstance().DestroyProjectile(projectile);
                            }
                        }
                    }break;
                // Chain: each hop starts from the previous target and at the previous landing
                // time, so the landing times add up along the chain.
                case Common.ESpellMode.Chain:
                    {
                        float lastBombTime = startTime;
                        CharacterEntity lastEntity = this;
                        // When PlayOtherFx is off for a non-user entity, every target gets
                        // startTime and no projectiles are made.
                        if (!HardWareQuality.PlayOtherFx && (mSlot != 0))
                        {
                            for (int i = 0; i < targets.Count; ++i)
                            {
                                HitTimes.Add(lastBombTime);
                            }
                            return;
                        }
                        for (int targetIndex = 0; targetIndex < targets.Count; ++targetIndex)
                        {
                            EntityCL targetEntity = Singleton<EntityManager>.GetInstance().GetEntity(targets[targetIndex]);
                            CharacterEntity targetCharacter = targetEntity as CharacterEntity;
                            // The chain stops at the first target that is not a character, so
                            // later targets get no time at all.
                            if (null == targetCharacter)
                                break;

                            if (null != targetCharacter)
                            {
                                Vector3 dis3d = targetCharacter.GetPosition() - lastEntity.GetPosition();
                                dis3d.y = 0.0f;
                                dis = dis3d.magnitude;

                                if (dis == 0.0f)
                                    dis = 0.01f;
                            }

                            // With startTime 10, speed 10 and hops of 5 and 3, the landings are
                            // 10.5 and 10.8.
                            float bulletDownTime = lastBombTime + dis / projectileSpeed;
                            HitTimes.Add(bulletDownTime);

                            Projectile projectile = Singleton<ProjectileManager>.GetInstance().CreateProjectile();
                            if (null == projectile)
                                continue;

                            projectile.ProjectileAimingPoint = skillExpression.m_AimingStickMode;
                            // Called on lastEntity, so each projectile starts at the previous
                            // link. Effects always play on the first hop, and on later hops only
                            // when the skill is not main-target-only.
                            if (lastEntity.CreateCurrentAttackEndPart(ref projectile, skillExpression, targetCharacter, lastBombTime, bulletDownTime,
                                                            targetIndex == 0 ? true : !skillExpression.m_bOnlyPlayForMainTarget, actionIndex, true))
                                
                                Singleton<ProjectileManager>.GetInstance().AddProjectileToQueue(projectile);
                            else
                                Singleton<ProjectileManager>.GetInstance().DestroyProjectile(projectile);

                            lastEntity = targetCharacter;
                            lastBombTime = bulletDownTime;
                        }
                    }break;
            }
        }

        //最后对每个角色攻击的时间点
        public static void DoActions(byte srcSlot, int index, CBattleAction battleAction, bool bShowExpression)
        {
            // Walks every target's command list and gives each target the next HitTimes entry,
            // plus an offset for the action index. Logic commands are then run or queued, and Show
            // commands update bars, HP and battle text.
            if (null == battleAction || null == HitTimes)
                return;

            Dictionary<byte, List<BattleCmdInfo>> battleCmds = battleAction.m_BattleCmdDict;
            if (null == battleCmds)
                return;
            bool needAddToPool = false;
            int hitIndex = 0;

            BattleCmdInfo battleCmd = null;
            List<BattleCmdInfo> battleCmdInfos = null;
			CharacterEntity srcEntity = Singleton<EntityManager>.GetInstance().GetEntity(srcSlot) as CharacterEntity;
            foreach (KeyValuePair<byte, List<BattleCmdInfo>> battleCmdEntry in battleCmds)
            {
				CharacterEntity targetEntity = Singleton<EntityManager>.GetInstance().GetEntity(battleCmdEntry.Key) as CharacterEntity;
                if (null == targetEntity)
                    continue;
                float hitTime = 0.0f;
                // Without expression hitTime stays 0, so ExcuteBattleCmd runs Logic commands at
                // once.
                if (bShowExpression)
                {
                    // The base time is the source's attack time, or the current time when the
                    // source is gone; it is used only when HitTimes is empty.
                    hitTime = (null != srcEntity) ? srcEntity.mAttackTime : Time.time;
                    if (HitTimes.Count > 0)
                    {
                        // Targets that run past the list reuse the last entry: with HitTimes
                        // [10.5, 10.8] and three targets they get 10.5, 10.8, 10.8. Targets
                        // skipped because they are missing do not use up an entry.
                        hitTime = ((hitIndex >= HitTimes.Count) ? HitTimes[HitTimes.Count - 1] : HitTimes[hitIndex]);
                        hitIndex++;
                    }

                    // The death time is set before the action offset is added.
                    targetEntity.SetDeathTime(hitTime);
                    // The offset grows with the action index, e.g. index 2 with an interval of 0.2
                    // adds 0.4.
                    hitTime += index * sContinueActionInterval;
                }

                battleCmdInfos = battleCmdEntry.Value;
                for (int cmdIndex = 0; cmdIndex < battleCmdInfos.Count; ++cmdIndex)
                {
                    battleCmd = battleCmdInfos[cmdIndex];

                    if (battleCmd == null || battleCmd.m_pbData == null)
                        continue;

                    // The source slot is stamped on each command before it is dispatched.
                    battleCmd.m_src = srcSlot;
                    switch (battleCmd.m_type)
                    {
                        case BattleCmdInfoType.Logic:
                            // A command deferred to ActionReportManager is removed from this list,
                            // and the index is stepped back so the next command is not skipped.
                            needAddToPool = ExcuteBattleCmd(battleCmd, hitTime);
                            if (needAddToPool)
                            {
                                battleCmdInfos.RemoveAt(cmdIndex);
                                --cmdIndex;
                            }
                            break;
                        case BattleCmdInfoType.Show:
                            SetUserDefaultTarget(battleCmd);
                            if (bShowExpression)
                            {
                                ShowTargetLifeBar(battleCmd);
                                AddPbHpInfo(battleCmd, hitTime);          //添加hp信息
                                ShowBattleTextInfo(battleCmd, hitTime);
                            }
                            else
                            {
                                SynActualHp(battleCmd.m_target);
                            }
                            break;
                        default:
                            Debug.LogError("must has some errors");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// For a Hurt command whose target is slot 0, the user's selection is set to the attacker,
        /// but only while the selection still holds 255.
        /// </summary>
        public static void SetUserDefaultTarget(BattleCmdInfo battleCmd)
        {
            if (battleCmd == null || battleCmd.m_pbData.ActionID != EFightAction.Hurt)
                return;
            if (battleCmd.m_target != 0)
                return;
            CharacterEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user == null || user.Selection != 255)
                return;
            user.Selection = battleCmd.m_src;
        }

        /// <summary>
        /// For Hurt, Cure, CureMp and Dodge commands, shows one life bar. If the source is an
        /// attached pet, the target's bar is shown; if the target is, the source's bar is shown.
        /// </summary>
        public static void ShowTargetLifeBar(BattleCmdInfo battleCmd)
        {
            if(null == battleCmd || null == battleCmd.m_pbData)
                return;
            if(battleCmd.m_pbData.ActionID == EFightAction.Hurt ||
                battleCmd.m_pbData.ActionID == EFightAction.Cure||
                battleCmd.m_pbData.ActionID == EFightAction.CureMp ||
                battleCmd.m_pbData.ActionID == EFightAction.Dodge)
            {
                CharacterEntity tEntity = null;
                CharacterEntity srcEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(battleCmd.m_pbData.srcDatasetID) as CharacterEntity;
                CharacterEntity dstEntity = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;

                //---如果是对宠物操作，则宠物头标必需播放动作（只能是主人宠物，不然在单独队伍的时候，队友播放动作必需减/减少判断）
                if (null != dstEntity && (srcEntity as CharacterEntity) != null 
                    && (srcEntity as CharacterEntity).IsPetAttach())
                {
                    dstEntity.ShowLifeBar();
                    return;
                }
                else if (null != srcEntity
                    && dstEntity != null && dstEntity.IsPetAttach())
                {
                    srcEntity.ShowLifeBar();
                    return;
                }


                // Otherwise each side is mapped to its owning player entity. The other side's bar
                // is shown when the user owns the source or the target, and nothing is shown when
                // neither is the user.
                CharacterEntity srcPlayerEntity = AttackModeManager.GetPlayerEntity(srcEntity);
                CharacterEntity dstPlayerEntity = AttackModeManager.GetPlayerEntity(dstEntity);
                if (null != srcPlayerEntity && srcPlayerEntity.IsUser())
                {
                    tEntity = dstEntity;
                }
                else if (null != dstPlayerEntity && dstPlayerEntity.IsUser())
                {
                    tEntity = srcEntity;
                }

                if (null == tEntity)
                    return;

                tEntity.ShowLifeBar();
            }
        }

        /// <summary>
        /// Stores the execution time. A time at or below 0 runs the command now and returns false;
        /// a later time queues it in ActionReportManager and returns true, which tells DoActions to
        /// drop it from its list.
        /// </summary>
        public static bool ExcuteBattleCmd(BattleCmdInfo battleCmd, float excuteTime)
        {
            if(null == battleCmd || null == battleCmd.m_pbData)
                return false;
            battleCmd.m_fExcuteTime = excuteTime;
			if (excuteTime <= 0)
            {
                ExcuteBattleCmdReally(battleCmd);
                return false;
            }
            Singleton<ActionReportManager>.GetInstance().AddBattleCmd(battleCmd);
            return true;
        }

        /// <summary>
        /// Dispatches by action id to death, buff, knock-back, charge or flash-move handling; other
        /// ids do nothing here.
        /// </summary>
        public static void ExcuteBattleCmdReally(BattleCmdInfo battleCmd)
        {
            if (null == battleCmd)
                return;
            PBCmdUnit pbCmd = battleCmd.m_pbData;
            if(null == pbCmd)
                return;
            switch(pbCmd.ActionID)
            {
                case EFightAction.Dead:
                    {
                        DoDeadCmd(battleCmd);
                    }
                    break; 
                case EFightAction.AddBuff:
                case EFightAction.RemoveBuff:
                case EFightAction.FlushBuff:
                    {
                        BuffChange(battleCmd);
                    }break;
                case EFightAction.BeatBack:
                    {
                        PushCharacterEntity(battleCmd, true);

                    }break;
                case EFightAction.Assault:
                    {
                        Charge(battleCmd, true);
                    }break;
                case EFightAction.WinkMove:
                    {
                        FlashMove(battleCmd, true);
                    }break;
            }
        }

        public static void BuffChange(BattleCmdInfo battleCmd)
        {
            if(null == battleCmd)
                return;
            PBCmdUnit pbCmd = battleCmd.m_pbData;
            if(null == pbCmd)
                return;
            CharacterEntity targetEntity = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            if (null == targetEntity)
                return;

            if (EFightAction.RemoveBuff == pbCmd.ActionID)
            {

            }
            else
            {
                // Buff commands are used only with exactly six parameters and a non-zero Param[4].
                if (6 != pbCmd.Param.Count)
                    return;
                if (0 == pbCmd.Param[4])
                    return;

                float fParam01 = 0.0f; 
                int nSecondType = 0; 

                // Param[1] is in milliseconds and becomes seconds for the hit-fly duration, e.g.
                // 1500 becomes 1.5.
                fParam01 = pbCmd.Param[1] * 0.001f;
			    nSecondType = pbCmd.Param[2]; 
                if (29 == nSecondType) // EStaeUnify_BeHitDown
                {
                    targetEntity.BeHitDown();
                }                   
                else if (31 == nSecondType) // EStaeUnify_BeHitFly
                {              
                    targetEntity.HitFly(fParam01, battleCmd.m_fHitFlyStartHeight);
                }
            }
        }

        #endregion

        #region Fly-Jump & HitFly

        /// <summary>
        /// Starts or extends a vertical arc with gravity mGravity. The rise speed is g * duration /
        /// 2, so a jump from rest rises for duration / 2 and lands after duration. With g 20 and
        /// duration 1, the speed is 10, the rise lasts 0.5 s and it lands at 1.0 s. Calls with a
        /// non-positive duration or while riding a mount are ignored.
        /// </summary>
        public void Jump(float duration, bool hitFly, bool stopMove = true)
        {
            if (duration <= 0 || IsRideMount())
            {
                return;
            }

            if (stopMove)
            {
                StopMove();
                DoSomethingBeforeMove();
            }
            StopUseSkillAI();

            if (IsFly())
            {
                // While already flying, the current speed (v - g·t) is carried into the new jump.
                // With v 10, g 20 and 0.3 s elapsed it is 4, and a duration of 1 makes it 14.
                mfVerticalSpeed = mfVerticalSpeed - mGravity * (Time.time - mfFlyStartTimePoint);
            }
            mfVerticalSpeed = mfVerticalSpeed + mGravity * duration * 0.5f;
            mfUpMoveTime = mfVerticalSpeed / mGravity;
            // The start height includes any extra set by HitFly; that extra is used once and reset
            // below.
            mfFlyStartHeight = mPosInstance.Pos.y + mfHitFlyStartAddHeight;
            mfFlyStartTimePoint = Time.time;
            mIsFly = true;
            mfFlyHeight = mfFlyStartHeight;
            mIsHitFly = hitFly;
            mfHitFlyStartAddHeight = 0f;
        }

        /// <summary>
        /// Evaluates the arc height each frame while flying and shown. Elapsed time is measured
        /// from Time.time, so frames spent hidden still count toward the landing.
        /// </summary>
        private void UpdateJump()
        {
            if(!IsFly() || !IfShow())
                return;
            float fDeltTimePoint = Time.time - mfFlyStartTimePoint;
            // Height is h0 + v·t - g·t²/2. With h0 0, v 10, g 20 and t 0.25 this gives 1.875.
            mfFlyHeight = mfFlyStartHeight + mfVerticalSpeed * fDeltTimePoint - mGravity * fDeltTimePoint * fDeltTimePoint * 0.5f;

            // mIsFly is cleared at twice mfUpMoveTime, when the arc has fallen back to its start
            // height. The vertical speed is reset to 0, so the next Jump starts from rest.
            if (fDeltTimePoint >= mfUpMoveTime * 2f)
            {
                mfVerticalSpeed = 0f;
                mIsFly = false;    
                mIsNeedExcuteMoveFunc = true;     
            }
        }

        /// <summary>
        /// Rising means strictly before mfUpMoveTime; IsJumpDown covers that moment and after, so
        /// the two never overlap while flying.
        /// </summary>
        private bool IsJumpUp()
        {
            if (!IsFly())
            { 
                return false;
            }
            else if (Time.time - mfFlyStartTimePoint < mfUpMoveTime)
            {
                return true;
            }
            return false;
        }

        private bool IsJumpDown()
        {
            if (!IsFly())
            {
                return false;
            }
            else if (Time.time - mfFlyStartTimePoint >= mfUpMoveTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Launches a hit-fly. The extra start height is applied only when not already airborne,
        /// and Jump always stops movement. The animation starts only when the whirlwind state
        /// allows a break and a gethitfly01 clip exists; otherwise the entity just follows the arc.
        /// </summary>
        public void HitFly(float duration, float startHeight)
        {
            if (!IsFly())
            {
                mfHitFlyStartAddHeight = startHeight;
            }
            else
            {
                mfHitFlyStartAddHeight = 0f;
            }
            Jump(duration, true, true);
            if (IsWhirlWind())
            {
                if (!CurAnimationIsBrk())
                    return;
            }

            // 如果实体没有被击飞动作，则禁止播放
            if (mAnimationSheet == null)
            {
                return;
            }
            var hitFlyAnimation = mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, Common.TAnimStateStateId.gethitfly01);
            if (hitFlyAnimation == null)
            {
                return;
            }

            // The Up status is what lets UpdateHitFly move on to the falling and landing clips.
            mHitFlyStatus = Common.EmHitFlyStatus.Up;
            SetCurAnimationStop();
            SetAnimation(Common.TAnimStateStateId.gethitfly01, WrapMode.Default, Common.EAnimCrossFadeType.Default);
        }

        /// <summary>
        /// Advances the hit-fly phases: Up switches to gethitfly02 once IsJumpUp is false, and Down
        /// plays gethitfly03 and ends once IsFly() reports false. Death cancels it at once.
        /// </summary>
        private void UpdateHitFly()
        {
            if (mHitFlyStatus == Common.EmHitFlyStatus.None)
            {
                return;
            }
            if (EntityIsDead())
            {
                CancelHitFly();
                return;
            }
            switch (mHitFlyStatus)
            {
                case Common.EmHitFlyStatus.Up:
                    {
                        if (IsJumpUp())
                        {
                            return;
                        }
                        else
                        {
                            mHitFlyStatus = Common.EmHitFlyStatus.Down;
                            SetAnimation(Common.TAnimStateStateId.gethitfly02, WrapMode.Default, Common.EAnimCrossFadeType.Default);
                        }
                    }
                    break;
                case Common.EmHitFlyStatus.Down:
                    {
                        if (IsFly())
                        {
                            return;
                        }
                        SetAnimation(Common.TAnimStateStateId.gethitfly03, WrapMode.Default, Common.EAnimCrossFadeType.Default);
                        CancelHitFly();
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets only the animation phase; the jump arc itself continues.
        /// </summary>
        private void CancelHitFly()
        {
            mHitFlyStatus = Common.EmHitFlyStatus.None;
        }
        #endregion
    }
}
