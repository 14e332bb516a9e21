/*
 * Client-side state holder for a guild manor event, covering the bidding sign-up, three race
 * stages, in-battle scores and rounds, and the final settlement. Server responses arrive through
 * the On* methods. Each one stores the payload in a field and usually raises a ClientEventManager
 * event or opens a window, and panels then read the data through the getters. Send* methods
 * forward requests to T3MsgHandle.MsgGuild. The stored progress status is shared between the
 * notice and confirm steps. Update must be called every frame to count down the round timer.
 */
using UnityEngine;
using FenteDex;
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3Sheets;
using T3StringManager;
using BattleModule;

public class CManorManager : Singleton<CManorManager>
{
    /// <summary>
    /// Ranks up to this value get the green colour in SetRankColorLable.
    /// </summary>
    private static readonly int MAX_TEAM = 16;
    //生命庄园状态信息
    PBBattleType mStatus;
    PBSignCamp mMySignCamp = null;
    List<PBSignCamp> mCurBiddingList = null;
    uint mDeltaTimeToEnd = 0;

    //排行榜数据
    List<PBMonorRank> mBattleRankDataList = null;
    List<PBMonorRank> mBattleMemberDataList = null;
    //阵营
    public uint mBattleCampValue = 0;

    //战斗分数
    int mCurScore = 0;
    int mWinScore = 0;
    uint mRound = 0;
    uint mReSecond = 0;
    bool mIsStart = false;

    //结算
    bool IsWin = false;
    List<PBMonorRank> mSummaryList;
    List<PBMsgItemQuantity> mItemQuantityList;

    public int mBidLimit = 0;

    //报名战绩
    public int CurScore { get { return mCurScore; } }
    public int WinScore { get { return mWinScore; } }

    /// <summary>
    /// Resets only the battle-side data. The progress status, the sign-up and bidding data, the bid
    /// limit, the win flag and the countdown accumulator keep their values.
    /// </summary>
    public void ClearRaceData()
    {
        mBattleRankDataList = null;
        mBattleMemberDataList = null;
        mSummaryList = null;
        mItemQuantityList = null;
        mCurScore = 0;
        mWinScore = 0;
        mRound = 0;
        mReSecond = 0;
        mIsStart = false;
        mBattleCampValue = 0;
    }
    /// <summary>
    /// Example: rank 16 gets green and rank 17 gets red. Zero or negative ranks also pass the check
    /// and get green.
    /// </summary>
    public void SetRankColorLable(UILabel lab, int rank)
    {
        if(rank <= MAX_TEAM)
        {
            lab.color = PkgSetting.HpTextGreen;
        }
        else
        {
            lab.color = Color.red;
        }
    }
    public PBBattleType GetCurProgressStatus() { return mStatus; }
    /// <summary>
    /// Unlike SetCurProgressStatusNotice, this only raises the refresh event and shows no prompt.
    /// </summary>
    public void SetCurProgressStatus(PBBattleType status)
    {
        mStatus = status;
        //broadcast status changed event
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshBattleType);
        
    }
    /// <summary>
    /// For the three race stages this sets the prompt text key and the confirm callback on
    /// AffrimManager. For any other status those are left as they were. The affirm panel is shown
    /// in every case.
    /// </summary>
    public void SetCurProgressStatusNotice(PBBattleType status)
    {
        mStatus = status;

        switch ((uint)status)
        {
            case (uint)PBBattleType.eBattleType_RaceOne:
                {
                    Singleton<AffrimManager>.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("ManorBattleOpenOne");
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmEnter;
                }
                break;
            case (uint)PBBattleType.eBattleType_RaceTwo:
                {
                    Singleton<AffrimManager>.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("ManorBattleOpenTwo");
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmEnter;
                }
                break;
            case (uint)PBBattleType.eBattleType_RaceThree:
                {
                    Singleton<AffrimManager>.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("ManorBattleOpenThree");
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmEnter;
                }
                break;
            default:
                break;
        }
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    /// <summary>
    /// The request is chosen from mStatus when the user confirms, not when the prompt opened. If
    /// the status changes while the prompt is up, the request follows the newer value.
    /// </summary>
    void OnConfirmEnter()
    {
        switch ((uint)mStatus)
        {
            case (uint)PBBattleType.eBattleType_RaceOne:
                {
                    Singleton<CManorManager>.GetInstance().SendMonorFightBattleRequest();
                }
                break;
            case (uint)PBBattleType.eBattleType_RaceTwo:
                {
                    Singleton<CManorManager>.GetInstance().SendBattleFlagDefenseRequest();
                }
                break;
            case (uint)PBBattleType.eBattleType_RaceThree:
                {
                    Singleton<CManorManager>.GetInstance().SendFightForHegemonyRequest();
                }
                break;
            default:
                break;
        }
    }

    public void SendRequireSignInfo(bool force, ulong matchId)
    {
        T3MsgHandle.MsgGuild.SendRequireSignInfo(force, matchId);
    }
    /// <summary>
    /// Returns false only for a null response. Otherwise it updates the guild money, our own bid
    /// entry, the sorted bid list and the bid limit, and returns true.
    /// </summary>
    public bool OnResponseSignInfo(PBResponseSignInfo signInfo)
    {
        if (null == signInfo)
        {
            return false;
        }

        Singleton<GuildManager>.GetInstance().SetGuildMoney(signInfo.guild_money);
        mMySignCamp = signInfo.my_guild;
        UpdateSignInfoData(signInfo.sign_info);

        mBidLimit = signInfo.bid_limit;
        return true;
    }


    /// <summary>
    /// A null sign_info leaves the old list and end time in place. The sign-up event carries
    /// delta_time_to_end as its parameter, so listeners need not call GetDeltaTimeToEnd.
    /// </summary>
    void UpdateSignInfoData(PBSignInfo pbSignInfo)
    {
        if (null == pbSignInfo)
        {
            return;
        }

        // The message's own list is kept and sorted in place, not copied.
        mCurBiddingList = pbSignInfo.sign_list;
        if(null != mCurBiddingList)
        {
            mCurBiddingList.Sort(CompareByBidding);
        }

        mDeltaTimeToEnd = pbSignInfo.delta_time_to_end;
        ClientEvent newEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESignInfoUpdate);
        if (null != newEvent)
        {
            newEvent.AddParameter(pbSignInfo.delta_time_to_end);
        }
    }

    public uint GetDeltaTimeToEnd()
    {
        return mDeltaTimeToEnd;
    }

    /// <summary>
    /// Sorts by cost, highest first, and breaks ties by earlier apply_time. Example: costs 500 and
    /// 300 give 500 first, and two bids of 300 made at times 20 and 10 give time 10 first. Pairs
    /// with a null entry or null apply compare equal.
    /// </summary>
    private int CompareByBidding(PBSignCamp x, PBSignCamp y)
    {
        int result = 0;
        if (null == x || null == x.apply || null == y || null == y.apply)
        {
            return 0;
        }

        result = y.apply.apply_cost.CompareTo(x.apply.apply_cost);
        if (0 == result)
        {
            result = x.apply.apply_time.CompareTo(y.apply.apply_time);
        }

        return result;
    }

    /// <summary>
    /// Re-sorts the stored list in place on every call and returns that same instance, so callers
    /// share it with the manager.
    /// </summary>
    public List<PBSignCamp> GetSortedBiddingList()
    {
        if (null == mCurBiddingList)
        {
            return null;
        }
        mCurBiddingList.Sort(CompareByBidding);
        return mCurBiddingList;
    }

    public PBSignCamp GetMyBiddingInfo()
    {
        return mMySignCamp;
    }

    /// <summary>
    /// Returns 0 when we have no sign-up entry, so 0 also stands for "no rank".
    /// </summary>
    public int GetMyBiddingRank()
    {
        if (null == mMySignCamp)
        {
            return 0;
        }

        return mMySignCamp.rank;
    }

    public void SendRequireSignBattle(int biddingCost)
    {
        T3MsgHandle.MsgGuild.SendRequireSignBattle(biddingCost, 0);
    }

    public void SendMonorFightBattleRequest()
    {
        T3MsgHandle.MsgGuild.SendMonorFightBattleRequest();
    }
    public void SendBattleFlagDefenseRequest()
    {
        T3MsgHandle.MsgGuild.SendBattleFlagDefenseRequest();
    }
    public void SendFightForHegemonyRequest()
    {
        T3MsgHandle.MsgGuild.SendFightForHegemonyRequest();
    }

    //生命庄园积分榜变化
    public void OnMonorBattleScoreNotice(PBMsgMonorBattleScoreNotice response)
    {
        if (null == response || null == response.rank_list)
        {
            return;
        }

        mBattleRankDataList = response.rank_list;
        PBMonorRank rankData = GetMyRankData();
        if (null != rankData)
        {
            mBattleCampValue = rankData.camp;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEIMBattleMemberSync);
    }

    public List<PBMonorRank> GetRankDataList(){return mBattleRankDataList;}
    /// <summary>
    /// Out-of-range or negative indexes and a missing list all return null instead of throwing.
    /// </summary>
    public PBMonorRank GetRankDataByIndex(int index)
    {
        if(null == mBattleRankDataList)
        {
            return null;
        }
        if(0 > index ||index >= mBattleRankDataList.Count)
        {
            return null;
        }
        return mBattleRankDataList[index];
    }
    /// <summary>
    /// Matches by guild ID and returns the first match. Null entries are skipped.
    /// </summary>
    public PBMonorRank GetMyRankData()
    {
        if (null == mBattleRankDataList)
        {
            return null;
        }
        for (int i = 0; i < mBattleRankDataList.Count; ++i)
        {
            if (null == mBattleRankDataList[i])
            {
                continue;
            }
            if (mBattleRankDataList[i].guild_id == Singleton<GuildManager>.GetInstance().m_MyGuildID)
            {
                return mBattleRankDataList[i];
            }
        }
        return null;
    }
    //生命庄园内部
    public PBMonorRank GetMyRankDataEx()
    {
        if (null == mBattleMemberDataList)
        {
            return null;
        }
        CharSummary charData = Singleton<GameClient>.GetInstance().GetSelectChar();
        if(null == charData)
        {
            return null;
        }
        for (int i = 0; i < mBattleMemberDataList.Count; ++i)
        {
            if (null == mBattleMemberDataList[i])
            {
                continue;
            }
            if (mBattleMemberDataList[i].role_id == charData.RoleID)
            {
                return mBattleMemberDataList[i];
            }
        }
        return null;
    }
    public PBMonorRank GetRankDataByIndexEx(int index)
    {
        if (null == mBattleMemberDataList)
        {
            return null;
        }
        if (0 > index || index >= mBattleMemberDataList.Count)
        {
            return null;
        }
        return mBattleMemberDataList[index];
    }
    
    //战斗分数
    public void OnMonorBattleCaptureRateNotice(PBMsgMonorBattleCaptureRateNotice response)
    {
        if (null == response)
        {
            return;
        }
        mCurScore = response.cur_score;
        mWinScore = response.win_score;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuardScore);
    }
    //当前波，剩余时间
    public void OnMonorBattleRoundNotice(PBMsgMonorBattleRoundNotice response)
    {
        if (null == response)
        {
            return;
        }

        mRound = response.round;
        mReSecond = response.remind_second;
        mIsStart = response.is_started;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshRoundNotice);
    }
    public uint GetRound() { return mRound; }
    public uint GetRemindSecond() { return mReSecond; }
    public bool GetIsStart() { return mIsStart; }

    float mStartCountTime = 0.0f;
    /// <summary>
    /// Counts only in the manor arena scene. The zero check stops the unsigned counter from
    /// wrapping below 0. The accumulator resets to 0 instead of subtracting 1, so the fraction past
    /// each second is dropped. Example: with 30 frames at 0.04 s each, the accumulator reaches
    /// about 1.2, one second is taken off, and the extra 0.2 is lost.
    /// </summary>
    public void Update()
    {
        //倒计时
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_SpanManorArenaDungeon)
        {
            return;
        }

        if (0 >= mReSecond) return;
        mStartCountTime += Time.deltaTime;

        if (mStartCountTime >= 1.0f)
        {
            mStartCountTime = 0.0f;
            --mReSecond;
        }

    }


    //报名战绩
    public void SendMonorBattleFightRequest()
    {
        T3MsgHandle.MsgGuild.SendMonorBattleFightRequest();
    }
    public void SendMonorBattleUnfightRequest()
    {
        T3MsgHandle.MsgGuild.SendMonorBattleUnfightRequest();
    }
    //当前参战成员列表
    public void OnMonorBattleFightNotice(PBMsgMonorBattleFightNotice response)
    {
        if (null == response || null == response.fight_member)
        {
            return;
        }
        mBattleMemberDataList = response.fight_member;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEIMBattleMemberSync);
    }
    public List<PBMonorRank> GetMemberDataList() { return mBattleMemberDataList; }

    //结算
    public void OnMonorBattleSettleNotice(PBMonorBattleSettleNotice response)
    {
        if (null == response)
        {
            return;
        }
        IsWin = response.is_win;
        mSummaryList = response.rank_list;
        mItemQuantityList = response.reward_list;
        GameUIManager.instance.ShowWindow("lingdi_jiesuan_panel");
        GameUIManager.instance.CloseWindowToRollback("lingdi_fight_panel");
    }
    public bool GetIsWin() { return IsWin; }
    public List<PBMonorRank> GetSummaryList() { return mSummaryList; }
    public List<PBMsgItemQuantity> GetItemQuantityList() { return mItemQuantityList; }
    public PBMonorRank GetSummaryByIndex(int index)
    {
        if (null == mSummaryList)
        {
            return null;
        }
        if (0 > index || index >= mSummaryList.Count)
        {
            return null;
        }
        return mSummaryList[index];
    }

    //我的排名
    public PBMonorRank GetMySummary()
    {
        if (null == mSummaryList)
        {
            return null;
        }
        for (int i = 0; i < mSummaryList.Count; ++i)
        {
            if (null == mSummaryList[i])
            {
                continue;
            }
            if (mSummaryList[i].guild_id == Singleton<GuildManager>.GetInstance().m_MyGuildID)
            {
                return mSummaryList[i];
            }
        }
        return null;
    }

    //进入生命庄园
    public void SendEnterMonorRequest()
    {
        T3MsgHandle.MsgGuild.SendEnterMonorRequest();
    }
    //围观
    public void SendWatchMonorBattleRequest()
    {
        T3MsgHandle.MsgGuild.SendWatchMonorBattleRequest();
    }

    //上浮动的文字
    public void UpTextInfo(PBMsgGetScoreNotice response)
    {
        if (null == response)
            return;

        if(xyjClient.Setting == null)
            return;

        CharacterEntity charEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(response.srcDatasetID) as CharacterEntity;
        if (null == charEntity)
            return;

        string printStr = string.Format(StringManagerParser.instance().GetStaticStringVal("ManorAdd"), response.value.ToString());
        BattleUilities.SendFloatTextInfo(charEntity.GetSlot(), printStr, 1.0f, xyjClient.Setting.ManorHeadStyle);
    }
};
