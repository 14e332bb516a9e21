/*
 * Holds the camp list sent by the server and drives the camp-transfer dialogs. SetCampInfoList
 * rebuilds the list from messages, and GetCampIndexByRank and GetCampInfo read it by rank or by
 * camp type. ShowReadyDialog stores the chosen camp id and opens a confirmation; confirming calls
 * SendTransCampRequest, which sends either a team-leader request or a single request. ShowWaitTime
 * opens a timed dialog whose agree, cancel and close actions send the team-member replies.
 */
using System;
using System.Collections.Generic;
using ZentaRix;
using T3MsgHandle;
using UnityEngine;
using Common;
using T3StringManager;

namespace FenteDex
{
    public class CCampManager : Singleton<CCampManager>
    {
        ///buffer
        private int m_ChangeCampID;
        /// <summary>
        /// 当前设定好的阵营数量
        /// 
        /// </summary>
        public readonly int CURRENT_CAMP_COUNT = 3;

        public int m_CurrentSelectedIndex;//从hud跳转到此处时决定当前选中的index

        /// <summary>
        /// Holds camps in the order received, minus skipped entries; GetCampInfo treats position as
        /// camp type minus one.
        /// </summary>
        private List<CampInfo> m_CampInfoList = new List<CampInfo>();

        public List<CampInfo> CampInfoList
        {
            get { return m_CampInfoList; }
            set { m_CampInfoList = value; }
        }

        public void Clear()
        {
            if (m_CampInfoList != null)
                m_CampInfoList.Clear();
        }

        /// <summary>
        /// 根据阵营排名获得当前阵营的index
        /// </summary>
        /// <param name="camprank"></param>
        /// <returns></returns>
        public int GetCampIndexByRank(int camprank)
        {
            // Returns 0 both for an empty list and when no rank matches, which is the same result
            // as a match at index 0; the first match wins.
            if (m_CampInfoList == null || m_CampInfoList.Count <= 0)
                return 0;

            int ret = 0;
            for (int i = 0; i < m_CampInfoList.Count; i++)
            {
                if (m_CampInfoList[i] == null)
                    continue;

                if (m_CampInfoList[i].m_CampOrder == camprank)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Orders by score, highest first: scores 80 and 50 give -1, so 80 sorts ahead.
        /// </summary>
        private int CompareCampScore(CampInfo infol, CampInfo infor)
        {
            if (infol.m_CampScore > infor.m_CampScore)
                return -1;
            else if (infol.m_CampScore < infor.m_CampScore)
                return 1;
            return 0;
        }

        /// <summary>
        /// Returns null only for null input; null elements are skipped, and empty input gives an
        /// empty list.
        /// </summary>
        private List<CampCostInfo> GetCampCostInfo(List<PBTemplateItemQuantity> pbcostinfoList)
        {
            if (pbcostinfoList == null)
                return null;

            List<CampCostInfo> costinfoList = new List<CampCostInfo>();
            for (int i = 0; i < pbcostinfoList.Count; i++)
            {
                PBTemplateItemQuantity pbcostinfo = pbcostinfoList[i];
                if (pbcostinfo == null)
                    continue;

                CampCostInfo costinfo = new CampCostInfo();
                costinfo.m_ConsumeType = pbcostinfo.consume_funtion;
                costinfo.m_ItemSheet = pbcostinfo.sheet_name;
                costinfo.m_Quantity = pbcostinfo.count;

                costinfoList.Add(costinfo);
            }
            return costinfoList;
        }

        private void OnTransCampCanceled()
        {
            MsgChangeJob.SendTransCampMemberCancelRequest();
        }

        private void OnTransCampAgreed()
        {
            MsgChangeJob.SendTransCampMemberAgreeRequest();
        }

        public void SetCampInfoList(List<PBMsgTransCampInfo> pbinfoList)
        {
            // With null input the current list is left as it was.
            if (pbinfoList == null || m_CampInfoList == null)
                return;

            // Cleared before rebuilding, so only the latest message's camps remain.
            m_CampInfoList.Clear();
            for (int i = 0; i < pbinfoList.Count; i++)
            {
                if (pbinfoList[i] == null)
                    continue;

                // An entry without cost or gain items is dropped, so later camps move up one
                // position.
                if (pbinfoList[i].camp_cost == null || pbinfoList[i].camp_cost.item == null ||
                    pbinfoList[i].camp_gain == null || pbinfoList[i].camp_gain.item == null)
                    continue;

                //解析阵营变换消耗信息
                List<CampCostInfo> costinfoList = GetCampCostInfo(pbinfoList[i].camp_cost.item);
                List<CampCostInfo> gaininfoList = GetCampCostInfo(pbinfoList[i].camp_gain.item);
                if (costinfoList == null || gaininfoList == null)
                    continue;

                //阵营信息
                CampInfo camp = new CampInfo();
                camp.m_CampID = pbinfoList[i].camp_id;
                camp.m_CampScore = pbinfoList[i].camp_score;
                // Rank is stored as m_CampOrder, which GetCampIndexByRank matches against.
                camp.m_CampOrder = pbinfoList[i].camp_rank;
                camp.m_Cost = costinfoList;
                camp.m_Gain = gaininfoList;

                m_CampInfoList.Add(camp);
            }
        }

        /// <summary>
        /// 获取玩家当前阵营信息
        /// </summary>
        /// <returns></returns>
        public int GetUserCampType()
        {
            int camptype = 0;
            // Returns 0 when there is no user entity.
            UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (entity == null)
                return camptype;

            camptype = entity.mSSCampType;
            return camptype;
        }

        public CampInfo GetCampInfo(ESSCampType camptype)
        {
            // Camp type 2 maps to index 1; a type outside the list gives null.
            int index = (int)camptype - 1;
            if (index < 0 || index >= m_CampInfoList.Count)
                return null;

            return m_CampInfoList[index];
        }

        //再次确认对话框
        private void OnReadyTransCamp()
        {
            // Uses the id saved by ShowReadyDialog, which must run first.
            SendTransCampRequest(m_ChangeCampID);
        }

        //转换阵营准备确认
        public void ShowReadyDialog(int campid)
        {
            m_ChangeCampID = campid;

            // Camp id 2 reads the name under key SSCamp2 and inserts it into the change_camp_ready
            // text.
            string campname = StringManagerParser.instance().GetStaticStringVal("SSCamp" + campid);
            string affrimContent = string.Format(StringManagerParser.instance().GetStaticStringVal("change_camp_ready"), campname);
            // Only confirmation has a callback; declining sends nothing.
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(affrimContent, OnReadyTransCamp, null, TConsumeFunction.None);
        }

        //多人转换阵营时客户端倒计时
        public void ShowWaitTime(int waittime, string partnerName, int campid)
        {
            string camptype = StringManagerParser.instance().GetStaticStringVal("SSCamp" + campid);
            string affrimContent = string.Format(StringManagerParser.instance().GetStaticStringVal("change_camp_member"), partnerName, camptype);

            // Closing the window also sends the cancel request, so closing counts as refusal.
            Singleton<AffrimManager>.GetInstance().OnClosed = OnTransCampCanceled;
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindowTime(affrimContent, OnTransCampAgreed, OnTransCampCanceled, waittime);
        }

        public void SendCheckTransCampRequest()
        {
            MsgChangeJob.SendTransCampCheck();
        }

        public void SendTransCampReadyRequest(int campID)
        {
            MsgChangeJob.SendTransCampReadyRequest(campID);
        }

        public void SendTransCampRequest(int campid)
        {
            // In a team the leader request is sent; otherwise the single request is sent.
            bool inTeam = Singleton<TeamManager>.GetInstance().IsInTeam();
            if (inTeam)
            {
                MsgChangeJob.SendTransCampLeaderRequest(campid);
            }
            else
            {
                MsgChangeJob.SendTransCampSingleRequest(campid);
            }
        }
    }
}
