/*
 * Bridges UI-related server traffic. RegisterMessageHandler binds two incoming notices: one is
 * decoded and handed whole to UIController, and the other is reduced to its ui_pushlevel value for
 * QuestMgrEx. Three static methods build report messages and send them with SendToServer. The
 * handlers run only after RegisterMessageHandler has been called on an instance, while the send
 * methods need no instance.
 */
using UnityEngine;
using ZentaRix;
using T3Network;
using FenteDex;

namespace T3MsgHandle
{
    public class MsgUIOpen : MsgSuperFather
    {
        public MsgUIOpen()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_UIOpenInfo_Notice, new MsgHeaderDelegate(OnMessageUIOpenInfoNotice));
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_UIPushLevel_Notice, new MsgHeaderDelegate(OnReceiveQuestRewardNotice));
        }

    	static private void OnMessageUIOpenInfoNotice(ref BitMemStream bms)
    	{
    		PBMsgUIOpenInfoNotice msg = bms.ReadPB<PBMsgUIOpenInfoNotice>();

    		Singleton<UIController>.GetInstance().OnUIOpenInfoNotice(msg);

    	}

        void OnReceiveQuestRewardNotice(ref BitMemStream msg)
        {
            PBMsgUIPushLevelNotice pnotice = msg.ReadPB<PBMsgUIPushLevelNotice>();
            // A missing decode ends the handler and leaves the quest manager's stored notice id
            // unchanged.
            if (pnotice == null)
            {
                return;
            }
            Singleton<QuestMgrEx>.GetInstance().SetQuestRewardNoticeId(pnotice.ui_pushlevel);
        }

    	static public void SendReportRequest(uint type)
    	{
    		PBMsgUIPushLevelReport req = new PBMsgUIPushLevelReport();
    		req.ui_pushlevel = type;
    		SendToServer(EDalrotecMessageId.MSG_UIPushLevel_Report, req);
    	}

    	static public void OnMessageUIStoryReport(int storyID, uint saveFlag)
    	{
    		PBMsgUIStoryReport req = new PBMsgUIStoryReport();
    		// The int story id is cast to uint without a check, so -1 is sent as 4294967295; the
    		// guide type below is cast the same way.
    		req.ui_story = (uint)storyID;
    		req.save_flag = saveFlag;
    		SendToServer(EDalrotecMessageId.MSG_UIStory_Report, req);
    	}

    	static public void OnMessageUIGuideReport(int guideType)
    	{
    		PBMsgUIGuideReport req = new PBMsgUIGuideReport();
    		req.ui_guide = (uint)guideType;
    		SendToServer(EDalrotecMessageId.MSG_UIGuide_Report, req);
    	}
    }
}
