/*
 * Preloads particle and audio resources used by skill expressions and skips any resource name that
 * was already requested. Three name lists act as duplicate filters: particles kept across scenes,
 * particles dropped on scene change, and audio. The Clear methods empty a list so the next preload
 * requests those names again. Setting.UseNewPreLoadMode chooses between template preloading in
 * FxManager and AudioManager, or creating short-lived instances. PreLoadSkillExpressionResources
 * walks player skill slots 0 to 5, then each skill's units, then each expression and its nested
 * totem expressions.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using Common;

namespace BattleModule
{
    public class PreLoadResources : Singleton<PreLoadResources>
    {
        /// <summary>
        /// Names already requested with ifChangeSceneDelete false. Created on first use.
        /// </summary>
        private List<string> m_particleList;
        /// <summary>
        /// Names already requested with ifChangeSceneDelete true. Kept apart so scene-change
        /// particles can be cleared on their own.
        /// </summary>
        private List<string> m_changeSceneDeleteParticleList;
        /// <summary>
        /// Audio paths already requested. Created on first use.
        /// </summary>
        private List<string> m_audioList;

        public void ClearPreLoadParticles()
        { 
            if (m_particleList != null)
            {
                m_particleList.Clear();
            }
        }

        public void ClearPreLoadAudios()
        {
            if (m_audioList != null)
            {
                m_audioList.Clear();
            }
        }

        public void ClearPreLoadChangeSceneDeleteParticles()
        {
            if (m_changeSceneDeleteParticleList != null)
            {
                m_changeSceneDeleteParticleList.Clear();
            }
        }

        /// <summary>
        /// 预加载技能特效.
        /// </summary>
        public void PreLoadSkillExpressionResources()
        {
            // When ParticleManager reports that effects are shut down on this device, nothing is
            // preloaded, including audio.
            if (Singleton<ParticleManager>.GetInstance().IsLQDeviceToShutDownFx())
            {
                return;
            }

            SkillCfgData skillCfgData = null;
            SingleSkillLogic singleSkillLogic = null;
            // Covers six slots, 0 through 5 inclusive, and empty slots are skipped.
            for (int i = 0; i <= 5; i++)
            {
                singleSkillLogic = SkillManager.GetInstance().GetSingleSkillLogic(i);
                if (singleSkillLogic == null)
                {
                    continue;
                }

                skillCfgData = singleSkillLogic.GetSkillCfgData();
                if (skillCfgData == null)
                {
                    continue;
                }

                PreLoadSkillExpression(skillCfgData);
            }
        }

        public void PreLoadSkillExpression(SkillCfgData cfgData)
        {
            if (cfgData == null)
            {
                return;
            }

            SkillUnitData skillUnitData = null;
            // Units with index 0 up to m_nSkillCount - 1 are visited, and missing units are
            // skipped.
            for (int i = 0; i < cfgData.m_nSkillCount; i++)
            {
                skillUnitData = cfgData.GetSkillUnitDataByIndex(i);
                if (skillUnitData == null)
                {
                    continue;
                }

                PreLoadSkillExpression(skillUnitData.m_ExpressionData);
            }
        }

        private void PreLoadSkillExpression(SkillExpression skillExpression)
        {
            if (skillExpression == null)
            {
                return;
            }

            // Only action index 0 of the projectile and hit effects is preloaded. Everything here
            // goes to the lists that are kept across scenes.
            PreLoadAnimationFxSetData(skillExpression.m_UseSkillFx, true, false);
            PreLoadAnimationFxSetData(skillExpression.GetProjectileFXByActionIndex(0), true, false);
            PreLoadAnimationFxSetData(skillExpression.GetHitFXByActionIndex(0), true, false);

            PreLoadAnimationFxSetData(skillExpression.m_TotemAnimFxSet, true, false);
            // The recursion into nested totem expressions stops when the nested expression is
            // null.
            PreLoadSkillExpression(skillExpression.m_TotemExpressionData);
        }

        /// <summary>
        /// 预加载AnimationFxSetData，默认音效每次都预加载，特效可通过isNeedPreLoadFx控制是否预加载.
        /// </summary>
        /// <param name="animFxSetData"></param>
        /// <param name="ifChangeSceneDelete">是否跳转场景就删除掉</param>
        public void PreLoadAnimationFxSetData(AnimationFxSetData animFxSetData, bool isPreLoadAudio = true, bool ifChangeSceneDelete = false)
        {
            if (animFxSetData == null || animFxSetData.m_FXList == null)
            {
                return;
            }

            // Effects are preloaded even when isPreLoadAudio is false. That flag gates only the
            // audio below.
            int FXCount = animFxSetData.m_FXList.Count;
            for (int i = 0; i < FXCount; i++)
            {
                PreLoadAnimationFxData(animFxSetData.m_FXList[i], ifChangeSceneDelete);
            }

            if (animFxSetData.m_AudioData == null || !isPreLoadAudio)
            {
                return;
            }

            string resPath = animFxSetData.m_AudioData.m_sResName;
            if (string.IsNullOrEmpty(resPath))
            {
                return;
            }

            if (m_audioList == null)
            {
                m_audioList = new List<string>();
            }

            // A path already listed is not requested again until ClearPreLoadAudios runs.
            if (m_audioList.Contains(resPath))
            {
                return;
            }
            m_audioList.Add(resPath);

            if (xyjClient.Setting.UseNewPreLoadMode)
                Singleton<AudioManager>.GetInstance().PreLoadTemplate(resPath, 0);
            else
            {
                int audioWieght = Singleton<AudioManager>.GetInstance().GetEntityTypeFxWeight(EntityType.User);
                // In the older mode, an audio instance is created at the origin with the User
                // entity weight. It is flagged to remove itself once loading finishes.
                AudioManager.AudioInof audioInfo = Singleton<AudioManager>.GetInstance().CreateAudioInfoWithLifeTime(resPath, Vector3.zero, -1, audioWieght);
                if (audioInfo != null)
                {
                    audioInfo.mRemoveSelfWhenLoadFinished = true;
                }
            }
           
        }

        private void PreLoadAnimationFxData(AnimationFXData animFxData, bool ifChangeSceneDelete)
        {
            if (animFxData == null || string.IsNullOrEmpty(animFxData.m_sResName))
            {
                return;
            }

            // A name goes into only one list, chosen by the flag, so the same name requested with
            // both flag values is requested twice.
            if (ifChangeSceneDelete)
            {
                if (m_changeSceneDeleteParticleList == null)
                {
                    m_changeSceneDeleteParticleList = new List<string>();
                }

                if (m_changeSceneDeleteParticleList.Contains(animFxData.m_sResName))
                {
                    return;
                }
                m_changeSceneDeleteParticleList.Add(animFxData.m_sResName);
            }
            else
            {
                if (m_particleList == null)
                {
                    m_particleList = new List<string>();
                }

                if (m_particleList.Contains(animFxData.m_sResName))
                {
                    return;
                }
                m_particleList.Add(animFxData.m_sResName);
            }

            // 将粒子加到预加载队列里面.
            if (xyjClient.Setting.UseNewPreLoadMode)
                Singleton<FxManager>.GetInstance().PreLoadFxTemplate(animFxData.m_sResName, ifChangeSceneDelete ? 16 : 0);
            else
                Singleton<ParticleManager>.GetInstance().CreateParticleInstanceWithLifeTime(animFxData.m_sResName, UnityEngine.Vector3.zero, 1f);
        }
    }
}
