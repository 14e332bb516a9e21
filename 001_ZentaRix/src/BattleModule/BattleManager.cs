/*
 * Ticks the battle sub-managers each frame and handles the prompt for leaving special battle
 * states. PromptCancelSpecialBattleStatus tries the "cannot attack" state first and the "protected
 * but can attack monsters" state second. It stops at the first state that shows a confirm window.
 * Confirming that window only sends a cancel request to the server with the matching enum value.
 */
using Common;
using FenteDex;
using UnityEngine;

namespace BattleModule
{
    /// <summary>
    /// 战斗模块管理
    /// </summary>
    public class BattleManager : Singleton<BattleManager>
    {
        #region
        /// <summary>
        /// Forwards the frame to the skill, action-report and pet-emotion managers, always in this
        /// order.
        /// </summary>
        public void Update()
        {
            SkillManager.GetInstance().Update();
            ActionReportManager.GetInstance().Update();
            PetEmotionManager.GetInstance().Update();
        }
        #endregion

        #region 角色状态相关
        /// <summary>
        /// 点击左上角屏蔽图标时触发的提示和取消特殊状态
        /// （1）角色无法攻击，去掉无法攻击状态
        /// （2）无法攻击怪物，去掉无法攻击状态
        /// </summary>
        /// <returns>true：成功去掉某种状态；false：未发生需要执行的去掉</returns>
        public bool PromptCancelSpecialBattleStatus()
        {
            // May be null; each check below fetches the user again in that case.
            UserEntity user = EntityManager.GetInstance().GetUserEntity();

            // User无法攻击状态
            bool result = CheckAndPromptCancelPlayerCannotAttack(user);
            // At most one prompt per call: the cannot-attack state takes priority over the
            // monster-attack state.
            if (result)
            {
                return true;
            }

            // 无法攻击怪物状态
            result = CheckAndPromptCancelProtectButCanAttackMonsterStatus(user, false);
            if (result)
            {
                return true;
            }

            // Neither state applied, so no window was shown.
            return false;
        }

        public bool CheckAndPromptCancelPlayerCannotAttack(UserEntity userEntity)
        {
            if (userEntity == null)
            {
                userEntity = EntityManager.GetInstance().GetUserEntity();
            }

            if (userEntity == null)
            {
                return false;
            }

            // Shows a confirm window whose confirm callback sends the cancel request. It returns
            // true once the window is shown, whatever the player then chooses.
            if (userEntity.CannotUseSkillForSpecialBattleStatusCause())
            {
                AffrimManager.GetInstance().ShowAffrimWindow(
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("CancelCannotPKStatus"),
                    new VoidDelegate(CancelCannotAttackStatus),
                    null,
                    TConsumeFunction.None);

                return true;
            }

            return false;
        }

        public bool CheckAndPromptCancelProtectButCanAttackMonsterStatus(UserEntity userEntity, bool forceCancel)
        {
            if (userEntity == null)
            {
                userEntity = EntityManager.GetInstance().GetUserEntity();
            }

            // Returns false when the user is not in the protected-but-can-attack-monster state.
            if (userEntity == null || !userEntity.IsProtectButCanAttackMonsterStatus())
            {
                return false;
            }

            // Prepare the sting key used to show the prompt
            bool needShowPrompt = false;
            string promptStringKey = string.Empty;
            // The loop is only a block to break out of. Every path leaves it on its first pass,
            // after choosing at most one prompt key.
            while (true)
            {
                // Force cancel, prompt no matter whether it's necessary or not (the case such as protect gain lost)
                if (forceCancel)
                {
                    needShowPrompt = true;
                    promptStringKey = "CancelProtectButCanAttackMonster1";
                    break;
                }

                // Not force cancel, prompt when user innate attack is successful

                CharacterEntity selection = (EntityManager.GetInstance().GetEntity(userEntity.Selection) as CharacterEntity);
                // When not forced, the check needs a selected character; with none, it returns
                // false and shows no prompt.
                if (selection == null)
                {
                    return false;
                }

                // To boss
                if (AttackModeManager.IsBoss(selection))
                {
                    needShowPrompt = true;
                    promptStringKey = "CancelProtectButCanAttackMonster2";
                    break;
                }

                // To monster
                if (AttackModeManager.IsCanAttackPlayerSimple(userEntity, selection))
                {
                    needShowPrompt = true;
                    promptStringKey = "CancelProtectButCanAttackMonster3";
                    break;
                }

                // Nothing left to do in this loop
                break;
            }

            // The window's confirm callback is always CancelProtectButCanAttackMonsterStatus; only
            // the text key differs between the three cases.
            if (needShowPrompt)
            {
                AffrimManager.GetInstance().ShowAffrimWindow(
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal(promptStringKey),
                    new VoidDelegate(CancelProtectButCanAttackMonsterStatus),
                    null,
                    TConsumeFunction.None);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 去掉无法PK状态
        /// </summary>
        private void CancelCannotAttackStatus()
        {
            // Only sends the request; nothing local is changed here.
            T3MsgHandle.MsgBattle.SendCancelSpecialBattleStatusRequest((int)EmCancelSpecailStateType.CanNotPk);
        }

        private void CancelProtectButCanAttackMonsterStatus()
        {
            T3MsgHandle.MsgBattle.SendCancelSpecialBattleStatusRequest((int)EmCancelSpecailStateType.ProtectButCanPk);
        }
        #endregion
    }
}
