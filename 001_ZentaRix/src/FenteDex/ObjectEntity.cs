/*
 * ObjectEntity is a scene object that asks for its model through a spawn record shared by every
 * entity with the same manager key, then finishes its setup once that model exists. It also picks
 * and plays animation sheets, chains to a follow-up animation when one ends, and plays audio tied
 * to each animation. mCurAnimationSheet links these steps: PlayAnimation and PlayMountAnimation
 * set it, and EndAnimTransition and OnAnimationChanged read it. The intended order is
 * OnCharacterGenerate, then OnCharacterCreated, which is the only place that sets the entity to
 * Ready, and finally OnRemoveOldEntity.
 */
namespace FenteDex
{
    using Common;
    using System;
    using System.Collections.Generic;
    using T3Sheets;
    using UnityEngine;

    public class MountRiderData
    {
        public byte mRiderSlot;
        public Vector3 mOriginalScale;
    }

    public class ObjectEntity : EntityCL
    {
        /// <summary>
        /// Returned as is by GetObjEntityID.
        /// </summary>
        protected uint ObjEntityID;
        /// <summary>
        /// Used as the entity type by the parameterless OnCharacterGenerate overload unless a
        /// subclass overrides it.
        /// </summary>
        public ESlotType m_EntityType = ESlotType.Client;
        protected byte EntitySlot = 0xff;
        protected string AnimConfig;
        protected bool AttachSuccess;

        /// <summary>
        /// Called when an animation ends. A queued animation from the animation manager comes
        /// first; only when none is queued does the current sheet choose what plays next.
        /// </summary>
        public void EndAnimTransition()
        {
            bool playedNext = this.mAnimationManager.PlayNextAnim();
            if (!playedNext)
            {
                if (this.mCurAnimationSheet == null)
                {
                    // There is no sheet, or PlayAnimation stored null after a failed lookup, so
                    // nothing is chained.
                    return;
                }
                if ((this.mCurAnimationSheet.OptionalNextKey != TAnimStateStateId.UnknownState) && (this.mCurAnimationSheet.RandomWeight > 0f))
                {
                    // A RandomWeight of 0.3 plays OptionalNextKey about 30% of the time and
                    // NestKey otherwise.
                    float randomNum = UnityEngine.Random.Range(0f, 1f);
                    if (randomNum < this.mCurAnimationSheet.RandomWeight)
                    {
                        this.PlayAnimation(this.mCurAnimationSheet.OptionalNextKey, 1f);
                    }
                    else
                    {
                        this.PlayAnimation(this.mCurAnimationSheet.NestKey, 1f);
                    }
                }
                else
                {
                    // With no optional key or a weight of zero or less, NestKey always follows.
                    this.PlayAnimation(this.mCurAnimationSheet.NestKey, 1f);
                }
            }
        }

        /// <summary>
        /// The animation sheet of the given name (".animation" is added when missing); without a
        /// name the default sheet, or none for a harvestable object.
        /// </summary>
        protected CAnimationSheet GetAnimationSheet(string name, bool isHarvestable = false)
        {
            if (string.IsNullOrEmpty(name))
            {
                return isHarvestable ? null : Singleton<SheetManager>.GetInstance().GetCAnimationSheet("default.animation");
            }
            // "idle" becomes "idle.animation", while "idle.animation" is passed through unchanged.
            string sheetName = name.EndsWith(".animation") ? name : name + ".animation";
            return Singleton<SheetManager>.GetInstance().GetCAnimationSheet(sheetName);
        }

        /// <summary>
        /// Hook for subclasses. OnCharacterGenerate calls it before it looks up the spawn record.
        /// </summary>
        protected virtual void CheckObjectRes()
        {
        }

        /// <summary>
        /// Adds to validRes each clothing asset path whose WWWLoaderManager.CheckResource result is
        /// false. It does nothing unless ClotheColor has entries and a spawn helper exists.
        /// </summary>
        protected override void CheckResource(List<string> validRes)
        {
            if ((this.mVpInfo.ClotheColor != null) && (this.mVpInfo.ClotheColor.Length != 0))
            {
                if (this.mCharacterSpawn != null)
                {
                    // For Clothe "robe", the base asset name is "robe_characterbase". Each name is
                    // resolved to a path before it is checked.
                    string clotheBase = string.Format("{0}_characterbase", this.mVpInfo.Clothe);
                    string clotheItem = this.mVpInfo.Clothe;
                    string clotheBasePath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(clotheBase);
                    string clotheItemPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(clotheItem);
                    if (!string.IsNullOrEmpty(clotheBasePath) && !WWWLoaderManager.CheckResource(clotheBasePath))
                    {
                        validRes.Add(clotheBasePath);
                    }
                    if (!string.IsNullOrEmpty(clotheItemPath) && !WWWLoaderManager.CheckResource(clotheItemPath))
                    {
                        validRes.Add(clotheItemPath);
                    }
                    // Empty colour names and unresolved paths are skipped. Paths are not
                    // deduplicated, so a colour listed twice can be added twice.
                    for (int i = 0; i < this.mVpInfo.ClotheColor.Length; i++)
                    {
                        string colorName = this.mVpInfo.ClotheColor[i];
                        if (!string.IsNullOrEmpty(colorName))
                        {
                            string colorPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(colorName);
                            if (!string.IsNullOrEmpty(colorPath) && !WWWLoaderManager.CheckResource(colorPath))
                            {
                                validRes.Add(colorPath);
                            }
                        }
                    }
                }
            }
        }

        public virtual void OnCharacterGenerate()
        {
            this.OnCharacterGenerate(this.m_EntityType);
        }

        /// <summary>
        /// Joins or starts the loading of the model shared under mManagerKey. SetDataseID runs
        /// first so the spawn helper knows the dataset id before any request is made.
        /// </summary>
        public void OnCharacterGenerate(ESlotType entityType)
        {
            this.mCharacterSpawn.SetDataseID(this.GetDatasetId());
            this.CheckObjectRes();
            SpawnData spawnData = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(this.mManagerKey);
            if (spawnData == null)
            {
                // With no spawn record for the key, nothing is requested and the entity never
                // reaches Ready through this path.
                return;
            }
            // A record marked READY that has lost its asset is reset to EMPTY with a use count of
            // 0, so the next branch loads it again.
            if ((spawnData.GetSpawnStatus() == SpawnData.SpawnStatus.READY) && (spawnData.mCharacterAssetSO == null))
            {
                spawnData.SetSpawnStatus(SpawnData.SpawnStatus.EMPTY);
                spawnData.mUseCount = 0;
            }
            EntitySpawnData spawnRequest = new EntitySpawnData();
            // The first entity to find the record EMPTY becomes the loader. Setting LOADING sends
            // every later entity with the same key to the else branch, where it only queues its
            // request. The bone and mesh names stored here are read back by OnCharacterCreated.
            if (spawnData.GetSpawnStatus() == SpawnData.SpawnStatus.EMPTY)
            {
                spawnRequest.mEntityType = entityType;
                spawnRequest.mEntityId = this.GetDatasetId();
                spawnRequest.mMapID = Singleton<GameClient>.GetInstance().MapID;
                spawnData.AddRequestEntityUID(spawnRequest);
                spawnData.SetSpawnStatus(SpawnData.SpawnStatus.LOADING);
                spawnData.SpawnBoneName = this.mBoneName;
                spawnData.SpawnMeshName = this.mResourceName;
                this.mCharacterSpawn.CreateOgreWithConfig(this.mModelName, this.mVpInfo);
            }
            else
            {
                // The record is LOADING or READY. This entity's request is added and the record is
                // handed to SpawnDataManager instead of starting another creation.
                spawnRequest.mEntityType = entityType;
                spawnRequest.mEntityId = this.GetDatasetId();
                this.mCharacterSpawn.SetManagerKey(this.mManagerKey);
                spawnRequest.mMapID = Singleton<GameClient>.GetInstance().MapID;
                spawnData.AddRequestEntityUID(spawnRequest);
                Singleton<SpawnDataManager>.GetInstance().AddSpawnData(spawnData);
            }
        }

        /// <summary>
        /// Looks up the sheet for animState in NORMAL mode and stores the result in
        /// mCurAnimationSheet, even when that result is null. Returns false with a warning when the
        /// state has no sheet, and otherwise plays the sheet looped at the given speed.
        /// </summary>
        public override bool PlayAnimation(TAnimStateStateId animState, float speedModifer = 1f)
        {
            if (this.mAnimationSheet == null)
            {
                return false;
            }
            this.mCurAnimationSheet = this.mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, animState);
            if (this.mCurAnimationSheet == null)
            {
                this.mCurAnimationSheet = this.mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, animState);
                if (this.mCurAnimationSheet == null)
                {
                    DebugLog.LogWarning(this.mMode + ":" + animState + "not found!");
                    return false;
                }
            }
            return this.mAnimationManager.playAnim(this.mCurAnimationSheet, animState, speedModifer, WrapMode.Loop, EAnimCrossFadeType.Default, false);
        }

        /// <summary>
        /// Uses the same lookup as PlayAnimation, but always at speed 1 and with WrapMode.Default
        /// instead of Loop.
        /// </summary>
        public bool PlayMountAnimation(TAnimStateStateId animState)
        {
            if (this.mAnimationSheet == null)
            {
                return false;
            }
            this.mCurAnimationSheet = this.mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, animState);
            if (this.mCurAnimationSheet == null)
            {
                this.mCurAnimationSheet = this.mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, animState);
                if (this.mCurAnimationSheet == null)
                {
                    DebugLog.LogWarning(this.mMode + ":" + animState + "not found!");
                    return false;
                }
            }
            return this.mAnimationManager.playAnim(this.mCurAnimationSheet, animState, 1f, WrapMode.Default, EAnimCrossFadeType.Default, false);
        }

        public override bool IsAnimationPlaying()
        {
            // An entity whose animation manager is not set reports that nothing is playing.
            if (this.mAnimationManager == null)
            {
                return false;
            }
            return this.mAnimationManager.IsAnimationPlaying();
        }

        /// <summary>
        /// Completes setup once the model instance exists. The original scale is recorded before
        /// RefreshFinalScale so that scaling starts from the model's own localScale.
        /// </summary>
        public override void OnCharacterCreated()
        {
            try
            {
                this.SetOriginalScale(this.GetInstance().InstanceObject.transform.localScale);
                SpawnData spawnData = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(this.mManagerKey);
                if (spawnData == null)
                {
                    // Without a spawn record the scale has been recorded, but the entity is
                    // neither linked nor made Ready.
                    return;
                }
                this.mBoneName = spawnData.SpawnBoneName;
                this.RefreshFinalScale();
                // Links the GameObject to this entity in the scene object manager.
                // OnRemoveOldEntity undoes this link with DeLink.
                Singleton<global::SceneObjManager>.GetInstance().Link(this.GetInstance().InstanceObject, this);
                if (Singleton<global::MiniClientControl>.GetInstance().bMiniClient)
                {
                    this.GetInstance().isDefault = this.mUseDefault;
                }
                this.mAnimationManager.OnInit(this, this.GetInstance().InstanceObject);
                // Reached only after every step above succeeds. An exception is logged as a
                // warning and swallowed, so the status stays as it was.
                this.mEntityStatus = EntityCL.TEntityStatus.Ready;
            }
            catch (Exception exception)
            {
                Debug.LogWarning("OnCharacterCreated Exception: " + exception.ToString());
            }
        }

        public override void UpdateEntityAttach()
        {
        }

        public uint GetObjEntityID()
        {
            return this.ObjEntityID;
        }

        /// <summary>
        /// Marks the entity inactive. If an instance exists, it is delinked before being destroyed
        /// so the scene object manager keeps no destroyed object. Otherwise the spawn helper is
        /// reset.
        /// </summary>
        public override void OnRemoveOldEntity()
        {
            this.mActive = false;
            if (this.GetInstance().InstanceObject != null)
            {
                Singleton<global::SceneObjManager>.GetInstance().DeLink(this.GetInstance().InstanceObject);
                GameObject instanceObject = this.GetInstance().UnCast();
                UnityEngine.Object.Destroy(instanceObject);
            }
            else if (this.mCharacterSpawn != null)
            {
                this.mCharacterSpawn.Reset();
            }
        }

        /// <summary>
        /// Stops and returns any current animation audio, then starts the audio named by
        /// mCurAnimationSheet, as last set by PlayAnimation or PlayMountAnimation.
        /// </summary>
        public override void OnAnimationChanged(TAnimStateStateId stateFrom, TAnimStateStateId stateTo)
        {
            if (this.mCurAnimationAudio != null)
            {
                this.StopCurAnimationAudio(true);
            }
            if ((this.mCurAnimationSheet != null) && (this.mCurAnimationSheet.AnimationAudio != null) && !string.IsNullOrEmpty(this.mCurAnimationSheet.AnimationAudio.AudioName))
            {
                this.PlayAnimationAudio(this.mCurAnimationSheet.AnimationAudio, stateTo, false);
            }
        }

        /// <summary>
        /// Returns without sound when global audio is paused, when audio is null, or when the
        /// instance is missing or inactive. Audio that is still playing blocks the new sound unless
        /// breakCurrent is true.
        /// </summary>
        public override void PlayAnimationAudio(AudioSheet audio, TAnimStateStateId animState, bool breakCurrent = false)
        {
            bool audioPaused = Singleton<global::AudioManager>.GetInstance().IsAudioPause();
            if (audioPaused)
            {
                return;
            }
            if (audio == null)
            {
                return;
            }
            if ((this.GetInstance() == null) || (this.GetInstance().InstanceObject == null) || !this.GetInstance().InstanceObject.activeSelf)
            {
                return;
            }
            string audioName = audio.AudioName;
            if ((this.mCurAnimationAudio != null) && this.mCurAnimationAudio.IsPlaying())
            {
                if (breakCurrent)
                {
                    this.StopCurAnimationAudio(true);
                }
                else
                {
                    return;
                }
            }
            if (string.IsNullOrEmpty(audioName))
            {
                return;
            }
            // Priority weight is the entity type's weight plus 0xff0000. A type weight of 5 gives
            // 0xff0005, which is 16711685.
            int weight = Singleton<global::AudioManager>.GetInstance().GetEntityTypeFxWeight(this.GetEntityType()) + 0xff0000;
            this.mCurAnimationAudio = Singleton<global::AudioManager>.GetInstance().CreateAudioInfo(audioName, this.GetInstance().Pos, weight);
            if (this.mCurAnimationAudio != null)
            {
                // The sound is created at the entity's position and then follows its transform, so
                // it moves with the object.
                this.mCurAnimationAudio.Follow(this.GetInstance().InstanceObject.transform);
                this.mCurAnimationAudio.PlayAudio(audio.Loop, audio.Delay);
            }
        }

        /// <summary>
        /// Does nothing when there is no audio or its object is gone. After a stop with
        /// removeAfterStop set, the audio goes back to the AudioManager with no delay and the field
        /// is cleared, so later calls do nothing. With removeAfterStop false, the reference is
        /// kept.
        /// </summary>
        public override void StopCurAnimationAudio(bool removeAfterStop = true)
        {
            if ((this.mCurAnimationAudio == null) || (this.mCurAnimationAudio.InstanceObject == null))
            {
                return;
            }
            if (this.mCurAnimationAudio.IsPlaying())
            {
                this.mCurAnimationAudio.StopAudio();
            }
            if (removeAfterStop)
            {
                Singleton<global::AudioManager>.GetInstance().GiveBackAudioInfo(this.mCurAnimationAudio, 0f);
                this.mCurAnimationAudio = null;
            }
        }
    }
}
