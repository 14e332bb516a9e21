using System;
using System.Collections.Generic;
using Common;
using T3MsgHandle;
using UnityEngine;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// is_autofight of the leader's follow notice: whether the followers fight on their own.
    /// </summary>
    public enum AutoFightStatus
    {
        NoAutoFight = 0,
        AutoFight = 1,
    }

    /// <summary>
    /// The member side of "follow the team leader": the follow state the server drives (order
    /// received, moving to the leader, following in a slot, leader lost, auto fight), the leader's
    /// last known place, and the tip button the player presses to accept a follow order.
    /// </summary>
    public partial class TeamAIController : Singleton<TeamAIController>
    {
        /// <summary>Seconds a follower waits after dismounting before mounting again.</summary>
        public const float MountRestTime = 3f;

        public EmTeamAIType mTeamAIType = EmTeamAIType.None;
        public object mTeamAIParam;
        public Vector3 mLeaderPos;
        public Vector3 mLeaderVelocity;
        public ushort mLeaderMapId;
        public ushort mLeaderLineId;
        /// <summary>Slot behind the leader, from 1; 0 when not following.</summary>
        public int mFollowIndex;
        public bool mAutoFight;
        public bool mAutoTeamAI;
        public bool mLeaderMounted;
        public float mMountRestEndTime;
        public bool mTipBtnShown;

        public void Init()
        {
            Clear();
        }

        public void Clear()
        {
            mTeamAIType = EmTeamAIType.None;
            mTeamAIParam = null;
            mLeaderPos = Vector3.zero;
            mLeaderVelocity = Vector3.zero;
            mLeaderMapId = 0;
            mLeaderLineId = 0;
            mFollowIndex = 0;
            mAutoFight = false;
            mAutoTeamAI = false;
            mLeaderMounted = false;
            mMountRestEndTime = 0;
            SetTipBtn(false);
        }

        private void SetTipBtn(bool show)
        {
            if (mTipBtnShown == show)
            {
                return;
            }
            mTipBtnShown = show;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamAITipBtnStateChange, show);
        }

        public bool IsTeamAIRunning()
        {
            return mTeamAIType != EmTeamAIType.None && mTeamAIType != EmTeamAIType.TeamAIBreak;
        }

        /// <summary>
        /// A follow order from the leader shows the tip button (unless the member follows
        /// automatically, then it is accepted at once); any other state hides it.
        /// </summary>
        public void ChangeTeamAIType(EmTeamAIType type, object param)
        {
            mTeamAIType = type;
            mTeamAIParam = param;
            if (type == EmTeamAIType.TeamAIBeginResponse)
            {
                if (mAutoTeamAI)
                {
                    MsgTeam.SendMemberTeamAIConfirmInfo(true);
                }
                else
                {
                    SetTipBtn(true);
                }
                return;
            }
            SetTipBtn(false);
            if (type == EmTeamAIType.None || type == EmTeamAIType.TeamAIBreak)
            {
                mFollowIndex = 0;
            }
        }

        /// <summary>The player pressed the tip button: the pending follow order is accepted.</summary>
        public void HandleTeamAITipBtnClick()
        {
            if (mTeamAIType == EmTeamAIType.TeamAIBeginResponse)
            {
                MsgTeam.SendMemberTeamAIConfirmInfo(true);
            }
            SetTipBtn(false);
        }

        public void UpdateTeamLeaderInfo(Vector3 pos, Vector3 velocity, ushort mapId, ushort lineId)
        {
            mLeaderPos = pos;
            mLeaderVelocity = velocity;
            mLeaderMapId = mapId;
            mLeaderLineId = lineId;
        }

        public void SetTeamAIInfo(int index)
        {
            mFollowIndex = index;
        }

        /// <summary>The server ended the following.</summary>
        public void StopTeamAI()
        {
            ChangeTeamAIType(EmTeamAIType.None, null);
        }

        /// <summary>
        /// The player acted on his own (moved, talked, mounted...): a running follow ends, and with
        /// notifyServer the server is told (as leader or as member).
        /// </summary>
        public void BreakTeamAI(bool notifyServer)
        {
            bool wasRunning = IsTeamAIRunning();
            ChangeTeamAIType(EmTeamAIType.TeamAIBreak, null);
            if (wasRunning && notifyServer)
            {
                MsgTeam.SendTeamAIBreakToServer(Singleton<TeamManager>.GetInstance().IsLeader());
            }
        }

        public void CheckMountState(bool leaderMounted)
        {
            mLeaderMounted = leaderMounted;
        }

        public void StartMountRestTimer()
        {
            mMountRestEndTime = Time.realtimeSinceStartup + MountRestTime;
        }

        public void SetTeamAIAutoFight(bool autoFight)
        {
            mAutoFight = autoFight;
        }

        public void SetAutoTeamAI(bool auto)
        {
            mAutoTeamAI = auto;
        }
    }
}
