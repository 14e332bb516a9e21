/*
 * Handles battle network messages. It registers receivers for fight reports, skill and common
 * cooldowns, death info, item-skill cooldowns and buff display, and it sends skill, auto-battle
 * and status-cancel requests. Each outgoing request reuses one static protobuf object, created on
 * first use and overwritten before each send, so fields a call does not write keep their earlier
 * values. Fight reports arrive either as a single protobuf or as a binary impulse, and each path
 * sets CBinaryActionReportManager's flag before passing data to ActionReportManager. Cooldown
 * values arrive in milliseconds and are converted to seconds.
 */
using System;
using Msg;
using ZentaRix;
using ProtoBuf;
using FenteDex;
using BattleModule;
using T3Network;

namespace T3MsgHandle
{
    public class MsgBattle : MsgSuperFather
    {
        /// <summary>
        /// Shared by every call to SendPlayerFightRequest, so its contents always reflect the last
        /// request.
        /// </summary>
        private static PBMsgUseSkillRequest mSkillPB = null;          //战斗请求包
        private static PBMsgPetUseSkillRequest mPetSkillPB = null;          //战斗请求包
        private static PBMsgClientAutoBattleFlagRequest mAutoBattlePB = null;
        private static PBMsgMagicWeaponUseSkillRequest mMagicWeaponUseSkillRequest = null;
        private static PBMsgCancelSpecialBattleStatusRequest mCancelSpecialBattleStatusRequest = null;

        /// <summary>
        /// Display name of the last killer, written by OnCharDeathInfoNotify before it raises
        /// GEUIRespawnChanged. It is empty for unknown killer types.
        /// </summary>
        public static string mKillerName = null;

        /// <summary>
        /// 在此addMessage处理器
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // Numeric message ids are bound to their handlers here.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FightReport_Notice, OnActionReport);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SkillCD_Notice, OnSkillCDNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SkillCommonCD_Notice, OnCommonSkillCDNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharDeathInfo_Notice, OnCharDeathInfoNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SkillPropSkillCD_Notice, OnPropSkillCDNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Buff_Show_Info_Notice, OnBuffShowInfoNotice);

            // 战斗报文运用二进制传输.
            AddMessageHandler("FIGHT_REPORT:ACTIONS", ImpulseFightActions); 
        }

        /// <summary>
        /// 玩家释放技能到服务器
        /// </summary>
        public static void SendPlayerFightRequest(int suite_id, int skill_step, uint[] targetList, int isUseMousePos, int mouseX, int mouseY, int mouseZ)
        {
            if (mSkillPB == null)
            {
                mSkillPB = new PBMsgUseSkillRequest();
            }

            mSkillPB.suite_id = suite_id;
            mSkillPB.skill_step = skill_step;
            // Only the first target is sent, and a null or empty array sends 0.
            if (targetList != null && targetList.Length > 0)
            {
                mSkillPB.entityid = targetList[0];  // 将传数组改为传数字.
            }
            else
            {
                mSkillPB.entityid = 0;
            }

            mSkillPB.is_mouse_pos = isUseMousePos;
            // When isUseMousePos is 0, the coordinates are not written, so mouse_pos keeps the
            // values of the previous request. In that case is_mouse_pos 0 is the only marker.
            if (isUseMousePos != 0)
            {
                if (mSkillPB.mouse_pos == null)
                {
                    mSkillPB.mouse_pos = new PBFightMousePos();
                }

                mSkillPB.mouse_pos.x_pos = mouseX;
                mSkillPB.mouse_pos.y_pos = mouseY;
                mSkillPB.mouse_pos.z_pos = mouseZ;
            }

            SendToServer<PBMsgUseSkillRequest>(EDalrotecMessageId.MSG_UseSkill_Request, mSkillPB);
        }

        public static void SendPetFightRequest(int suite_id, int skill_step, uint[] targetList, int isUseMousePos, int mouseX, int mouseY, int mouseZ)
        {
            // Same flow as the player request, but on its own reused object and message id.
            if (mPetSkillPB == null)
            {
                mPetSkillPB = new PBMsgPetUseSkillRequest();
            }

            mPetSkillPB.suite_id = suite_id;
            mPetSkillPB.skill_step = skill_step;
            if (targetList != null && targetList.Length > 0)
            {
                mPetSkillPB.entityid = targetList[0];
            }
            else
            {
                mPetSkillPB.entityid = 0;
            }

            mPetSkillPB.is_mouse_pos = isUseMousePos;
            if (isUseMousePos != 0)
            {
                if (mPetSkillPB.mouse_pos == null)
                {
                    mPetSkillPB.mouse_pos = new PBFightMousePos();
                }

                mPetSkillPB.mouse_pos.x_pos = mouseX;
                mPetSkillPB.mouse_pos.y_pos = mouseY;
                mPetSkillPB.mouse_pos.z_pos = mouseZ;
            }

           SendToServer<PBMsgPetUseSkillRequest>(EDalrotecMessageId.MSG_PetUseSkill_Request, mPetSkillPB);
        }

        public static void SendMagicWeaponFightRequest(uint[] targetList, int isUseMousePos, int mouseX, int mouseY, int mouseZ)
        {
            if (mMagicWeaponUseSkillRequest == null)
            {
                mMagicWeaponUseSkillRequest = new PBMsgMagicWeaponUseSkillRequest();
            }

            // This request carries no suite or step fields, only the target and the optional mouse
            // position.
            if (targetList != null && targetList.Length > 0)
            {
                mMagicWeaponUseSkillRequest.entityid = targetList[0];
            }
            else
            {
                mMagicWeaponUseSkillRequest.entityid = 0;
            }

            mMagicWeaponUseSkillRequest.is_mouse_pos = isUseMousePos;
            if (isUseMousePos != 0)
            {
                if (mMagicWeaponUseSkillRequest.mouse_pos == null)
                {
                    mMagicWeaponUseSkillRequest.mouse_pos = new PBFightMousePos();
                }

                mMagicWeaponUseSkillRequest.mouse_pos.x_pos = mouseX;
                mMagicWeaponUseSkillRequest.mouse_pos.y_pos = mouseY;
                mMagicWeaponUseSkillRequest.mouse_pos.z_pos = mouseZ;
            }

            SendToServer<PBMsgMagicWeaponUseSkillRequest>(EDalrotecMessageId.MSG_MagicWeaponUseSkill_Request, mMagicWeaponUseSkillRequest);
        }

        public static void OnActionReport(ref BitMemStream msg)
        {
            PBMsgFightReportNotice pb = msg.ReadPB<PBMsgFightReportNotice>();
            if (pb == null)
            {
                return;
            }

            // Marks this report as a single protobuf. The binary path sets the same flag to true.
            CBinaryActionReportManager.GetInstance().mIsUseBinaryActionReport = false;  // 单个pb的战报.

            ActionReportManager.GetInstance().ReceiveActionReport(pb.report);
        }

        public static void OnSkillCDNotify(ref BitMemStream msg)
        {
            PBSkillCDNotice pb = msg.ReadPB<PBSkillCDNotice>();
            if (pb == null)
            {
                return;
            }

            int secialId = (int)pb.secialid;
            // Milliseconds become seconds. Example: curcdtime 1500 and maxcdtime 3000 give 1.5 and
            // 3.0.
            float curTime = (float)(pb.curcdtime) * 0.001f;
            float maxTime = (float)(pb.maxcdtime) * 0.001f;

            SkillManager.GetInstance().FlushSingleSkillCDInfo(secialId, curTime, maxTime);
        }

        public static void OnCommonSkillCDNotify(ref BitMemStream msg)
        {
            PBSkillCommonCDNotice pb = msg.ReadPB<PBSkillCommonCDNotice>();
            if (pb == null)
            {
                return;
            }

            float curTime = (float)(pb.common_cd) * 0.001f;
            // The common cooldown is passed with 0 as the first argument and the value in seconds.
            SkillManager.GetInstance().FlushSkillCommonCD(0, curTime);
        }

        public static void OnCharDeathInfoNotify(ref BitMemStream msg)
        {
            PBMsgCharDeathInfoNotice pb = msg.ReadPB<PBMsgCharDeathInfoNotice>();
            if (pb == null)
            {
                return;
            }

            // Character killers keep the sent name. Other known-unknown types clear the name. An
            // empty creature name returns without raising the respawn event.
            switch (pb.killer_type)
            {
                case PBEKillerType.EKillerType_Character:
                    mKillerName = pb.killer_name;
                    break;
                case PBEKillerType.EKillerType_Creature:
                    {
                        if (string.IsNullOrEmpty(pb.killer_name))
                        {
                            return;
                        }
                        // 配置表的改变不保证服务器正确性.
                        string monsterNameKey = pb.killer_name.Replace("creature", "creature_name");
                        // The key is formed by replacing "creature" with "creature_name" and then
                        // looked up in the string table, so "creature_101" becomes
                        // "creature_name_101".
                        mKillerName = StrMgrEx.GetInstance().GetStr(monsterNameKey);
                        break;
                    }
                default:
                    mKillerName = string.Empty;
                    break;
            }             

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(
                Common.GameEventID.GEUIRespawnChanged);
        }

        public static void SendAutoBattleFlagRequest(bool isAutoBattle)
        {
            if (mAutoBattlePB == null)
            {
                mAutoBattlePB = new PBMsgClientAutoBattleFlagRequest();
            }

            // The bool is sent as 1 for auto-battle on and 0 for off.
            mAutoBattlePB.is_auto_battle = isAutoBattle ? 1 : 0;
            SendToServer<PBMsgClientAutoBattleFlagRequest>(EDalrotecMessageId.MSG_CLIENT_AUTOBATTLE_Request, mAutoBattlePB);
        }

        public static void SendCancelSpecialBattleStatusRequest(int specialBattleStatus)
        {
            if (mCancelSpecialBattleStatusRequest == null)
            {
                mCancelSpecialBattleStatusRequest = new PBMsgCancelSpecialBattleStatusRequest();
            }

            mCancelSpecialBattleStatusRequest.specialBattleStatus = specialBattleStatus;
            SendToServer<PBMsgCancelSpecialBattleStatusRequest>(EDalrotecMessageId.MSG_CancelSpecialBattleStatus_Request, mCancelSpecialBattleStatusRequest);
        }         

        public static void SendIMBattleQueryRequest(uint funcId, uint funcType)
        {
        }

        [SLua.DoNotToLua]
        public static void OnPropSkillCDNotice(ref BitMemStream msg)
        {
            PBPropSkillCDNotice pb = msg.ReadPB<PBPropSkillCDNotice>();
            if (pb == null)
            {
                return;
            }

            // Passes the cooldown in milliseconds and the use type to MedicineManager. Type 1 sets
            // the player timer, type 2 sets the pet timer, and other types are ignored.
            Singleton<MedicineManager>.GetInstance().SetUseMedicineTime(pb.cd, pb.use_type);
        }


        /// <summary>
        /// A single parser object reused for every binary report.
        /// </summary>
        private static CBinaryPBReport             s_BinaryPBReport;
        [SLua.DoNotToLua]
        public static void ImpulseFightActions(ref BitMemStream impulse)
        {
            CBinaryActionReportManager.GetInstance().mIsUseBinaryActionReport = true;  // 录像战报修改为二进制传输方式.

            if (s_BinaryPBReport == null)
                s_BinaryPBReport = new CBinaryPBReport();

            // Clearing before each parse keeps data from the previous impulse out of the new
            // report.
            s_BinaryPBReport.Clear();
            s_BinaryPBReport.Secrial(impulse);

            ActionReportManager.GetInstance().ReceiveActionReportEx(s_BinaryPBReport);
        }

        /// <summary>
        /// 服务器通知客户端角色状态的buff
        /// </summary>
        /// <param name="msg"></param>
        [SLua.DoNotToLua]
        public static void OnBuffShowInfoNotice(ref BitMemStream msg)
        {
            PBBuffShowInfoNotice pb = msg.ReadPB<PBBuffShowInfoNotice>();
            // The decoded message is passed on without a null check.
            CBuffIconManager.GetInstance().ReceiveBuffIconInfo(pb);
        }        
    }
}
