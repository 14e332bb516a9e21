/*
 * Static helpers that turn battle report units into floating combat text. IsNeedShowFloatText
 * sorts the source and target into user, user's pet, PvP ally or PvE, using entity slots.
 * GetFloatTextStyle joins a head string built from those kinds with a style name taken from the
 * action, and GetValue picks the number to show from the unit's parameters. SendFloatTextInfo and
 * SendFloatTextInfo2 queue a delayed GEFloatText event for a visible entity.
 */
using Common;
using FenteDex;

namespace BattleModule
{
    public class BattleUilities
    {
        #region CBinaryPBReport 辅助方法
        /// <summary>
        /// ui上需要显示的数据
        /// </summary>
        /// <param name="srcDatasetID"></param>
        /// <param name="targetSlot"></param>
        /// <param name="srcEntityType"></param>
        /// <param name="targetEntityType"></param>
        /// <returns></returns>
        public static bool IsNeedShowFloatText(uint srcDatasetID, byte targetSlot, ref EmFloatTextEntityType srcEntityType, ref EmFloatTextEntityType targetEntityType)
        {
            // 255 marks "no slot found" for both the source and the pet.
            byte srcSlot = 255;
            CharacterEntity character = EntityManager.GetInstance().GetEntityByDatasetId(srcDatasetID) as CharacterEntity;
            if (character != null)
            {
                srcSlot = character.GetSlot();
            }

            byte petSlot = 255;
            // The local player's own pet, used to tell "user's pet" apart from other entities.
            PetEntity petEntity = PetAIController.GetInstance().GetMyPetEntity();
            if (petEntity != null)
            {
                petSlot = petEntity.GetSlot();
            }

            // Get the source pve/pvp type
            if (srcSlot == 0)
            {
                // Slot 0 is treated as the local user.
                srcEntityType = EmFloatTextEntityType.User;
            }
            else if (srcSlot == petSlot && petSlot != 255)
            {
                // The petSlot != 255 test stops an unknown source (255) from matching a missing
                // pet (also 255).
                srcEntityType = EmFloatTextEntityType.UserPet;
            }
            else
            {
                // Any other source counts as a PvP ally only when mPvpClamp is 1 and a pet is
                // attached; otherwise it is PveType.
                srcEntityType = (character != null && character.mPvpClamp == 1 && character.IsPetAttach()) ? EmFloatTextEntityType.PvpTypeAlliance : EmFloatTextEntityType.PveType;
            }

            // Get the dst pve/pvp type
            if (targetSlot == 0)
            {
                targetEntityType = EmFloatTextEntityType.User;
            }
            else if (targetSlot == petSlot && petSlot != 255)
            {
                targetEntityType = EmFloatTextEntityType.UserPet;
            }
            else
            {
                // The target is looked up by its slot directly, whereas the source was found by
                // dataset ID.
                CharacterEntity targetCharacter = EntityManager.GetInstance().GetEntity(targetSlot) as CharacterEntity;
                // Same alliance rule as for the source.
                targetEntityType = (targetCharacter != null && targetCharacter.mPvpClamp == 1 && targetCharacter.IsPetAttach()) ? EmFloatTextEntityType.PvpTypeAlliance : EmFloatTextEntityType.PveType;
            }

            // 这里的逻辑是玩家触发的技能会显示，其他只要有一方是玩家会显示，包括玩家打玩家宠物，玩家宠物打玩家宠物等等
            return srcEntityType != EmFloatTextEntityType.None || targetEntityType != EmFloatTextEntityType.None;
        }

        /// <summary>
        /// 把ui风格类型，获取对应的ui资源名字
        /// </summary>
        /// <param name="srcEntityType"></param>
        /// <param name="targetEntityType"></param>
        /// <param name="pbData"></param>
        /// <returns></returns>
        public static string GetFloatTextStyle(EmFloatTextEntityType srcEntityType, EmFloatTextEntityType targetEntityType, ZentaRix.PBCmdUnit pbData)
        {
            // Null input gives an empty style.
            if (pbData == null)
            {
                return string.Empty;
            }

            // Head plus style. For example, the user dealing a critical hurt gives "User" +
            // "CriticalAttack", and a monster's normal hit on the user gives "UserBe" +
            // "NormalAttack".
            string key = GetHeadStr(srcEntityType, targetEntityType, pbData.ActionID) + GetStyleName(pbData);
            return key;
        }

        /// <summary>
        /// A user or user's-pet source decides the head on its own, whatever the action or target.
        /// </summary>
        private static string GetHeadStr(EmFloatTextEntityType srcEntityType, EmFloatTextEntityType targetEntityType, ZentaRix.EFightAction fightType)
        {
            if (srcEntityType == EmFloatTextEntityType.User)
            {
                return "User";
            }

            if (srcEntityType == EmFloatTextEntityType.UserPet)
            {
                return "Pet";
            }

            switch (fightType)
            {
                // A cure aimed at the user or the pet uses the plain head, without the "Be"
                // suffix.
                case ZentaRix.EFightAction.Cure:
                    {
                        if (targetEntityType == EmFloatTextEntityType.User)
                        {
                            return "User";
                        }
                        else if (targetEntityType == EmFloatTextEntityType.UserPet)
                        {
                            return "Pet";
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                // Every other action on the user or the pet gets the receiving head, "UserBe" or
                // "PetBe".
                default:
                    {
                        if (targetEntityType == EmFloatTextEntityType.User)
                        {
                            return "UserBe";
                        }
                        else if (targetEntityType == EmFloatTextEntityType.UserPet)
                        {
                            return "PetBe";
                        }
                        else
                        {
                            // When neither side is the user or the pet, the head is empty and the
                            // style name stands alone.
                            return string.Empty;
                        }
                    }
            }
        }

        private static string GetStyleName(ZentaRix.PBCmdUnit pbData)
        {
            if (pbData == null)
            {
                return string.Empty;
            }

            switch (pbData.ActionID)
            {
                case ZentaRix.EFightAction.Hurt:
                    {
                        // A hurt needs at least three params; Param[2] holds its kind.
                        if (pbData.Param.Count > 2)
                        {
                            switch (pbData.Param[2])
                            {
                                case (int)EmNormalHurt.Critical:
                                    {
                                        return "CriticalAttack";
                                    }
                                case (int)EmNormalHurt.Parry:
                                    {
                                        return "ParryAttack";
                                    }
                                case (int)EmNormalHurt.Normal:
                                    {
                                        return "NormalAttack";
                                    }
                                case (int)EmNormalHurt.Rebound:
                                    {
                                        return "ReboundHurt";
                                    }
                                default:
                                    // An unknown hurt kind falls through to the empty style.
                                    break;
                            }
                        }

                        // Not declare local variable
                        break;
                    }
                case ZentaRix.EFightAction.Cure:
                    {
                        return "HealHP";
                    }
                case ZentaRix.EFightAction.Dodge:
                    {
                        return "AttackDodge";
                    }
                case ZentaRix.EFightAction.PoDun:
                    {
                        return "AttackShieldDamage";
                    }
                case ZentaRix.EFightAction.CureMp:
                    {
                        return "HealMP";
                    }
                case ZentaRix.EFightAction.AbSorbHp:
                    {
                        return "Absorb";
                    }
                case ZentaRix.EFightAction.Immune:
                    {
                        return "Immune";
                    }
                default:
                    {
                        break;
                    }
            }

            // Hurts with fewer than three params, unknown hurt kinds and unlisted actions all end
            // here with an empty string.
            return string.Empty;
        }

        /// <summary>
        /// 获取需要显示的数值
        /// </summary>
        /// <param name="pbData"></param>
        /// <returns></returns>
        public static int GetValue(ZentaRix.PBCmdUnit pbData)
        {
            // A null unit or a null param list shows 0.
            if (pbData == null || pbData.Param == null)
            {
                return 0;
            }

            switch (pbData.ActionID)
            {
                //伤害加血相关都是十进制的value
                case ZentaRix.EFightAction.Hurt:
                    {
                        // Hurt takes its amount from the first param.
                        return pbData.Param.Count > 0 ? pbData.Param[0] : 0;
                    }
                case ZentaRix.EFightAction.Cure:
                case ZentaRix.EFightAction.CureMp:
                    {
                        // HP and MP cures both take their amount from the second param.
                        return pbData.Param.Count > 1 ? pbData.Param[1] : 0;
                    }

                //吸血参数在第三个
                case ZentaRix.EFightAction.AbSorbHp:
                    {
                        // Reads index 3, so the unit needs at least four params; with fewer it
                        // shows 0.
                        return pbData.Param.Count > 3 ? pbData.Param[3] : 0;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }
        #endregion

        #region UI相关
        /// <summary>
        /// 发送弹出飘字事件
        /// </summary>
        /// <param name="slotID">站位</param>
        /// <param name="text">弹出信息</param>
        /// <param name="dt">延迟时间</param>
        /// <param name="headInfoDataName">飘字方式</param>
        public static void SendFloatTextInfo(byte slotID, string text, float dt, string headInfoDataName)
        {
            // Empty text or an empty style queues no event.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            if (string.IsNullOrEmpty(headInfoDataName))
            {
                return;
            }

            EntityCL entity = EntityManager.GetInstance().GetEntity(slotID);
            // No event is queued for a missing or invisible entity.
            if (entity == null || !entity.IsVisible)
            {
                return;
            }

            // AddEvent may return null, and then nothing happens. Listeners receive the parameters
            // in the order slot, text, style.
            ClientEvent evt = ClientEventManager.GetInstance().AddEvent(GameEventID.GEFloatText);
            if (evt != null)
            {
                // Delays the event by dt.
                evt.SetTimelock(dt);
                evt.AddParameter(slotID);
                evt.AddParameter(text);
                evt.AddParameter(headInfoDataName);
            }
        }

        /// <summary>
        /// 发送没有弹出信息的飘字事件
        /// </summary>
        /// <param name="slotID">站位</param>
        /// <param name="dt">延迟时间</param>
        /// <param name="headInfoDataName">飘字方式</param>
        public static void SendFloatTextInfo2(byte slotID, float dt, string headInfoDataName)
        {
            if (string.IsNullOrEmpty(headInfoDataName))
            {
                return;
            }

            EntityCL entity = EntityManager.GetInstance().GetEntity(slotID);
            if (entity == null || !entity.IsVisible)
            {
                return;
            }

            ClientEvent evt = ClientEventManager.GetInstance().AddEvent(GameEventID.GEFloatText);
            if (evt != null)
            {
                // An empty string fills the text position so the parameters keep the same order as
                // in SendFloatTextInfo.
                string imageString = string.Empty;
                evt.SetTimelock(dt);
                evt.AddParameter(slotID);
                evt.AddParameter(imageString);
                evt.AddParameter(headInfoDataName);
            }
        }
        #endregion
    }
}
