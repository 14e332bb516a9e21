/*
 * Keeps the client's skill state in step with the server. A skill info notice initialises
 * BattleModule.SkillManager, equip and level-up requests are sent out, and their replies are
 * applied only on success. A ret_code other than 1 is shown as a message and leaves skill state
 * unchanged.
 */
using FenteDex;
using T3Network;
using Common;
namespace T3MsgHandle
{
    public class MsgSkill : MsgSuperFather
    {
        public MsgSkill()
        {
        }

        public override void RegisterMessageHandler()
        {
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_SkillInfo_Notice, OnSkillInfoNotice);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_SkillEquip_Response, OnSkillEquipResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_SkillLvUp_Response, OnSkillLvUpResponse);

        }


		public static void OnSkillInfoNotice(ref BitMemStream msg)
		{

			// A null result returns before Init, so SkillManager keeps whatever it already held.
			ZentaRix.PBSkillInfoNotice pBSkillInfoNotice = msg.ReadPB<ZentaRix.PBSkillInfoNotice>();
			if (pBSkillInfoNotice == null)
				return; 
			BattleModule.SkillManager.Instance.Init(pBSkillInfoNotice);
		}
		// 技能设置
		public static void SendSkillEquipRequest(int from_skill_id, int from_slot, int to_slot){

			ZentaRix.PBMsgSkillEquipRequest pBMsgSkillEquipRequest = new ZentaRix.PBMsgSkillEquipRequest();
			if (pBMsgSkillEquipRequest == null)
				return;
			// All three values go out unchecked. Local state changes only when
			// OnSkillEquipResponse receives a success code.
			pBMsgSkillEquipRequest.from_skill_id = from_skill_id;
			pBMsgSkillEquipRequest.from_slot     = from_slot;
			pBMsgSkillEquipRequest.to_slot       = to_slot;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_SkillEquip_Request, pBMsgSkillEquipRequest);
		}
		public static void OnSkillEquipResponse(ref BitMemStream msg){

			ZentaRix.PBMsgSkillEquipResponse pMsgSkillEquipResponse = msg.ReadPB<ZentaRix.PBMsgSkillEquipResponse>();
			if (pMsgSkillEquipResponse == null)
				return;
			// Code 1 matches CallResult.Success. For example, a reply with ret_code 0 shows "0"
			// and SkillEquip is not called.
			if (pMsgSkillEquipResponse.ret_code != 1)
			{
				MessageCodeMgr.Instance.ShowMessage(pMsgSkillEquipResponse.ret_code.ToString());
				return;
			}
			BattleModule.SkillManager.Instance.SkillEquip(pMsgSkillEquipResponse);
		}
		// 技能升级
		public static void SendSkillLvUpRequest(int skillId){

			ZentaRix.PBMsgSkillLvUpRequest pBMsgSkillLvUpRequest = new ZentaRix.PBMsgSkillLvUpRequest();
			if (pBMsgSkillLvUpRequest == null)
				return;

			// The caller's skillId is written to skill_secial_id. The level rises locally only
			// once OnSkillLvUpResponse sees ret_code 1.
			pBMsgSkillLvUpRequest.skill_secial_id = skillId;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_SkillLvUp_Request, pBMsgSkillLvUpRequest);
		}
		public static void OnSkillLvUpResponse(ref BitMemStream msg)
		{
			ZentaRix.PBMsgSkillLvUpResponse pMsgSkillLvUpResponse = msg.ReadPB<ZentaRix.PBMsgSkillLvUpResponse>();
			if (pMsgSkillLvUpResponse == null)
				return;
			if (pMsgSkillLvUpResponse.ret_code != 1)
			{
				MessageCodeMgr.Instance.ShowMessage(pMsgSkillLvUpResponse.ret_code.ToString());
				return;
			}
			BattleModule.SkillManager.Instance.UpSkillLevel(pMsgSkillLvUpResponse);

		}
    }
}
