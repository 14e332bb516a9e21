/*
 * Drives the scripted boat ride into the new village as a state machine that Update steps each
 * frame. A GEFuncStartBoating event, or a GEChangeTrack event carrying the configured mission id,
 * sends the user toward path point 0. StartNewVillageBehaviour then enters BeginMove, which waits
 * start_move_time before Moving walks the remaining points one stage at a time. After the last
 * point, EndMove waits end_move_time and sends the end request, and WaitingDownMount resends it
 * ten seconds later and clears all ride state.
 */
using System.Xml.Serialization;
using Common;
using UnityEngine;
using FenteDex;
using System.Collections.Generic;

public class CNewVillageManager : Singleton<CNewVillageManager>
{
    private enum EmNewVillageStatus
    {
        None,
        BeginMove,
        Moving,
        EndMove,
        // 回复真正自由后等待下马
        WaitingDownMount,
    }
    // 在公测发现，如果进入新手村，但是服务器没通知客户端结束，那么客户端一直坐着船走路
    // 没有任何表现。特别是卡在船上，玩家无法操作，只能杀进程才能出来。
    // 最糟糕的情况是进入运动状态后，区块寻路不走，服务器没发进入区块协议，而且没发送结束点击请求，导致卡死
    // 解决方案：进入一个活动状态的，玩家船在活动状态的时候，反复多次向服务器发结束点击请求。
    private const float C_TIME_OUT = 60;
    /// <summary>
    /// Seconds allowed in WaitingDownMount before the end request is resent and the ride data is
    /// cleared.
    /// </summary>
    private const float C_TIME_OUT2 = 10;

    private CNewVillageConfig mNewVillageConfig = null;

    // 完成这个任务，让玩家自由移动
    // 如果移动失败了一定要取消掉，主角不知道什么时候就没了
    private bool  m_IsNewVillageMission = false;
    // 是否自由移动
    private EmNewVillageStatus m_Status = EmNewVillageStatus.None;

    // update的时候更新
    private Vector3 m_CurTargetPos = Vector3.zero;

    /// <summary>
    /// An absolute Time.time deadline in BeginMove, EndMove and WaitingDownMount, but a per-point
    /// countdown in seconds, decremented by deltaTime, while Moving.
    /// </summary>
    private float m_Time = 0;
    /// <summary>
    /// Index into PosList of the point targeted while Moving; point 0 is only used as the
    /// destination of the initial MoveToBoating.
    /// </summary>
    private int m_PathIndex = 0;
    /// <summary>
    /// Time.time at which the next speech bubble may be shown.
    /// </summary>
    private float m_BubbleTime = 0;

    public void Init()
    {
        // Registers Load and Clear with the config loader under the "new_village_config" name.
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eNewVillageConfig, "new_village_config", Load, Clear);

        // Each handler is removed before it is added, so calling Init again does not register it
        // twice.
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFuncStartBoating, Move2NewVillageBehaviour);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFuncStartBoating, Move2NewVillageBehaviour);

        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeTrack, NewMission);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeTrack, NewMission);
    }

    void Load(string xmlText)
    {
        // The config is reset first, so empty text or a parse error leaves no config and every
        // config-dependent step here does nothing.
        mNewVillageConfig = null;
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        try
        {
            mNewVillageConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<CNewVillageConfig>(xmlText);
        }
        catch (System.Exception ex)
        {
            // Parse failures are only logged as warnings.
            Debug.LogWarning(ex.ToString());
        }
        return;
    }
    void Clear()
    {
        mNewVillageConfig = null;
        return;
    }
    public bool CheckIsNewVillageMount(T3Sheets.MountSheet mountSheet)
    {
        // Matching is by exact, case-sensitive equality between the sheet name and
        // mount_sheet_name; any missing name gives false.
        if (mountSheet == null || mountSheet.sheetID == null || string.IsNullOrEmpty(mountSheet.sheetID.Name))
        {
            return false;
        }

        if (mNewVillageConfig == null || string.IsNullOrEmpty(mNewVillageConfig.mount_sheet_name))
        {
            return false;
        }

        if (mNewVillageConfig.mount_sheet_name.Equals(mountSheet.sheetID.Name))
        {
            return true;
        }
        return false;
    }
    public CNewVillageConfig NewVillageConfig
    {
        get
        {
            return mNewVillageConfig;
        }
    }
    public bool IsNewVillageMission
    {
        get
        {
            return m_IsNewVillageMission;
        }
    }
    public float OffsetHeight
    {
        get
        {
            // Falls back to a height of 0 when no config is loaded.
            return mNewVillageConfig != null ? mNewVillageConfig.offset_height : 0;
        }
    }
    public void ClearNewVillageData()
    {
        // Movement is force-stopped only when a ride was in progress; the status is then set to
        // None directly, without going through ChangeStatus.
        if (EmNewVillageStatus.None != m_Status)
        {
            UserEntity mUserEntity = EntityManager.GetInstance().GetUserEntity();
            if (null != mUserEntity)
            {
                mUserEntity.ForceStopMove();
            }
        }
        m_IsNewVillageMission = false;
        m_Status = EmNewVillageStatus.None;
        m_Time = 0;
    }
    // 玩家进入船的时候开始生效
    public void StartNewVillageBehaviour()
    {
        // 味道已经闻到了，可以标记生效了
        m_IsNewVillageMission = true;
        // Any pending AI move is stopped before the ride takes over movement.
        AIController.GetInstance().StopMoveToDo();
        ChangeStatus(EmNewVillageStatus.BeginMove);
    }

    public void Move2NewVillageBehaviour()
    {
        if (mNewVillageConfig == null)
        {
            return;
        }
        // At least one path point is required. Point 0 is converted from map-editor to client
        // coordinates and becomes the boating destination on map_id, cast to ushort.
        Vector3[] posArr = mNewVillageConfig.PosList;
        if (posArr == null || posArr.Length == 0)
        {
            return;
        }
        m_CurTargetPos = CharacterEntity.GetMapEditorPos2ClientPos((int)posArr[0].x, (int)posArr[0].y);
        AIController.GetInstance().MoveToBoating( (ushort)mNewVillageConfig.map_id, m_CurTargetPos);
    }
    /// <summary>
    /// 是否进入航海运动状态
    /// 这个状态是客户端自己使用的临时状态，主要为了有些旁路
    /// 的系统判断用户是否在航海行驶中，因为是旁路的判断，严格意义上应该是
    /// 客户端决定游戏状态，服务器仅仅执行客户端的业务决定，在这个问题上，我
    /// 们采用服务器进行游戏业务校验，行动是否准确合理的方式，详见：
    /// FenteDex.MoveLogicUtility.MoveLogicRequest方法的校验阶段和后面的执行阶段
    /// </summary>
    /// <returns></returns>
    public bool IsNewVillageBoatingMove()
    {
        return m_Status == EmNewVillageStatus.Moving;
    }
    public bool IsNewMission(uint mission_id)
    {
        if (mNewVillageConfig == null)
        {
            return false;
        }

        if (mission_id == mNewVillageConfig.mission_id)
        {
            return true;
        }
        return false;
    }

    void Move2NewVillageBehaviour(ClientEvent eve)
    {
        Move2NewVillageBehaviour();
    }

    void NewMission(ClientEvent eve)
    {
        // The first event parameter is read as a mission id, and only the configured mission
        // triggers the boat move.
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }
        if (mNewVillageConfig == null)
        {
            return;
        }
        uint mission_id = 0;
        eve.GetParameterUInt32(ref mission_id, 0);
        if (mission_id == mNewVillageConfig.mission_id)
        {
            Move2NewVillageBehaviour();
        }
    }
    void ChangeStatus(EmNewVillageStatus status)
    {
        // Re-entering the current status does nothing, so entry actions such as resetting the path
        // index run once per transition. None has no entry action.
        if (m_Status == status)
        {
            return;
        }
        m_Status = status;
        switch (m_Status)
        {
            case EmNewVillageStatus.BeginMove:
                ChangeBeginMoveStatus();
                break;
            case EmNewVillageStatus.Moving:
                ChangeMovingStatus();
                break;
            case EmNewVillageStatus.EndMove:
                ChangeEndMoveStatus();
                break;
            case EmNewVillageStatus.WaitingDownMount:
                ChangeWaitingDownMountStatus();
                break;
        }
    }
    void ChangeBeginMoveStatus()
    {
        if (mNewVillageConfig != null)
        {
            // BeginMove lasts start_move_time seconds from this moment.
            m_Time = Time.time + mNewVillageConfig.start_move_time;
        }
    }
    void ChangeMovingStatus()
    {
        // Resetting to 0 lets MoveToNextPostion increment first and target point 1. For example,
        // with three points the stages go to indices 1 and 2, and the next advance reaches 3 and
        // ends the ride.
        m_PathIndex = 0;
        UserEntity mUserEntity = EntityManager.GetInstance().GetUserEntity();
        if (mUserEntity != null)
        {
            // The user's current movement is stopped before the first stage is added.
            mUserEntity.StopMove();
        }
        MoveToNextPostion();

        InitBubbleTime();
    }
    void ChangeEndMoveStatus()
    {
        if (mNewVillageConfig != null)
        {
            m_Time = Time.time + mNewVillageConfig.end_move_time;
        }
    }
    void ChangeWaitingDownMountStatus()
    {
        // 10秒内必须下坐骑
        m_Time = C_TIME_OUT2 + Time.time;
    }

    public void Update()
    {
        switch (m_Status)
        {
            case EmNewVillageStatus.BeginMove:
                UpdateBeginMoveStatus();
                break;
            case EmNewVillageStatus.Moving:
                UpdateMovingStatus();
                break;
            case EmNewVillageStatus.EndMove:
                UpdateEndMoveStatus();
                break;
            case EmNewVillageStatus.WaitingDownMount:
                UpdateWaitingDownMountStatus();
                break;

        }
        // Bubbles are checked after the state step, so a frame that leaves Moving shows none.
        if (m_Status == EmNewVillageStatus.Moving)
        {
            UpdateBubble();
        }
    }
    void UpdateBeginMoveStatus()
    {
        if (Time.time < m_Time)
        {
            return;
        }
        ChangeStatus(EmNewVillageStatus.Moving);
    }
    void UpdateMovingStatus()
    {
        UserEntity mUserEntity = EntityManager.GetInstance().GetUserEntity();
        // Losing the user entity or the config drops to None without sending the end request, and
        // m_IsNewVillageMission keeps its value until ClearNewVillageData.
        if(mUserEntity == null || mNewVillageConfig == null)
        {
            ChangeStatus(EmNewVillageStatus.None);
            return;
        }
        m_Time -= Time.deltaTime;
        Vector3 entityPos = mUserEntity.GetPosition();
        // Arrival is tested per axis on x and z, which gives a square of half-width sensitive_dis
        // around the target. For example, with sensitive_dis 2 an offset of (1.5, 1.9) counts as
        // arrived, while (2, 0) does not.
        if (Mathf.Abs(entityPos.x - m_CurTargetPos.x) >= mNewVillageConfig.sensitive_dis ||
            Mathf.Abs(entityPos.z - m_CurTargetPos.z) >= mNewVillageConfig.sensitive_dis)
        {
            // 针对服务器没把我带到区块，开始还原这帮孙子
            if (m_Time <= 0)
            {
                MoveToNextPostion();
            }
            return;
        }
        // The user has arrived, so the next point is targeted at once.
        MoveToNextPostion();  
    }
    private void MoveToNextPostion()
    {
        if(mNewVillageConfig == null)
        {
            // A missing config, a missing path or an exhausted path ends the ride through EndMove,
            // while a missing user entity aborts straight to None.
            ChangeStatus(EmNewVillageStatus.EndMove);
            return;
        }
        Vector3[] posArr = mNewVillageConfig.PosList;
        if (posArr == null)
        {
            ChangeStatus(EmNewVillageStatus.EndMove);
            return;
        }
        ++m_PathIndex;
        if (m_PathIndex >= posArr.Length)
        {
            ChangeStatus(EmNewVillageStatus.EndMove);
            return;
        }

        UserEntity entity = EntityManager.GetInstance().GetUserEntity();
        if (entity == null)
        {
            ChangeStatus(EmNewVillageStatus.None);
            return;
        }
        // Each new point restarts the 60-second countdown that UpdateMovingStatus checks.
        m_Time = C_TIME_OUT;
        m_CurTargetPos = CharacterEntity.GetMapEditorPos2ClientPos((int)posArr[m_PathIndex].x, (int)posArr[m_PathIndex].y);
        // The stage is added on the user entity stamped with the synchronized server tick.
        entity.AddStage(0, m_CurTargetPos, ClientTime.GetInstance().SynServerTick, 0, EmMoveType.Normal,true,false);
    }
    void UpdateEndMoveStatus()
    {
        if (Time.time < m_Time)
        {
            return;
        }
        // The end request is sent here and sent again when WaitingDownMount expires.
        T3MsgHandle.MsgDungeon.SendEndNewVillageRequest();
        ChangeStatus(EmNewVillageStatus.WaitingDownMount);
    }
    void UpdateWaitingDownMountStatus()
    {
        if (Time.time < m_Time)
        {
            return;
        }
        T3MsgHandle.MsgDungeon.SendEndNewVillageRequest();
        // Clearing force-stops the user's movement, because the status is still WaitingDownMount
        // at this point.
        ClearNewVillageData();
    }
    void InitBubbleTime()
    {
        if (mNewVillageConfig == null || mNewVillageConfig.mBubbleDataConfig == null)
        {
            return;
        }
        // Bubble times are configured in milliseconds; for example, start_time 3000 allows the
        // first bubble 3 seconds after Moving begins.
        m_BubbleTime = Time.time + mNewVillageConfig.mBubbleDataConfig.start_time * 0.001f;
    }
    void UpdateBubble()
    {
        if (Time.time < m_BubbleTime)
        {
            return;
        }

        // The next time is rolled before any content is chosen, so a roll that yields no text
        // still waits a full interval.
        RandBubbleTime();
        CBoatingBubbleContent content = GetRandomBubbleSpeakContent();
        if(content != null)
        {
            string str= T3StringManager.StringManagerParser.instance().GetStaticStringVal(content.content);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            CBubbleSpeakManager.GetInstance().ShowBubbleChat(EntityManager.GetInstance().GetUserEntity(), str, 0);
        }
    }

    CBoatingBubbleContent GetRandomBubbleSpeakContent()
    {
        if (mNewVillageConfig == null || mNewVillageConfig.mBubbleDataConfig == null)
        {
            return null;
        }
        List<CBoatingBubbleContent> mBubbleContentList = mNewVillageConfig.mBubbleDataConfig.mBubbleContentList;
        if(mBubbleContentList == null)
        {
            return null;
        }
        int accumulateProbability = 0;
        // Picks by cumulative percentages against a roll of 0 to 99. With probabilities 30 and 50,
        // a roll of 0 to 29 selects the first entry, 30 to 79 the second, and 80 to 99 returns
        // null, so no bubble is shown. Null entries are skipped.
        int rand = Random.Range(0, 100);
        CBoatingBubbleContent resContent = null;
        for (int i = 0; i < mBubbleContentList.Count; i++)
        {
            resContent = mBubbleContentList[i];
            if(resContent == null)
            {
                continue;
            }
            accumulateProbability += resContent.probability;
            if (rand < accumulateProbability)
            {
                return resContent;
            }
        }
        return null;
    }
    void RandBubbleTime()
    {
        if (mNewVillageConfig == null || mNewVillageConfig.mBubbleDataConfig == null)
        {
            return;
        }
        // The next bubble waits interval plus a random extra of up to random_fix_interval, both in
        // milliseconds; for example, 5000 and 2000 give 5 to 7 seconds.
        m_BubbleTime = Time.time + mNewVillageConfig.mBubbleDataConfig.interval * 0.001f + Random.Range(0, mNewVillageConfig.mBubbleDataConfig.random_fix_interval * 0.001f);
    }
}
