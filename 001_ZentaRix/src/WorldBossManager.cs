/*
 * Holds client-side world boss state fed by network messages. Start and end messages switch a
 * MultiActivity state tip on and off. Damage updates refresh the boss hit points, the player's own
 * damage and a live ranking list, then raise GEWBRank. The final result fills a separate ranking
 * list and hides the active panels, and Init and Clear reset the same fields to the same values.
 */
using System;
using System.Collections.Generic;
using FenteDex;

public class WorldBossManager : FenteDex.Singleton<WorldBossManager>
{
    /// <summary>
    /// Starting hit points, restored by Init and Clear and overwritten by each damage message.
    /// </summary>
    private int mBossHp = 500000;
    private int mMyDamage;
    private uint mActId = 0;
    List<WBRankInfo> mDamageRanks = new List<WBRankInfo>();
    List<WBRankInfo> mResultRanks = new List<WBRankInfo>();

    public int BossHp
    {
        get { return mBossHp; }
        set { mBossHp = value; }
    }
    public int MyDamage
    {
        get { return mMyDamage; }
        set { mMyDamage = value; }
    }
    public uint ActId
    {
        get
        {
            return mActId;
        }
    }
    #region 初始化及清理
    public void Init()
    {
        mBossHp = 500000;
        mMyDamage = 0;
        mDamageRanks.Clear();
        mResultRanks.Clear();
    }
    public void Clear()
    {
        mBossHp = 500000;
        mMyDamage = 0;
        mDamageRanks.Clear();
        mResultRanks.Clear();
    }
    #endregion


    public void OnRecvStart(ref T3Network.BitMemStream impulse)
    {
        UInt32 actId = 0;
        impulse.Serial(ref actId);
        // Only the start message stores the activity id; OnEnd reads its id but leaves ActId
        // unchanged.
        mActId = actId;
        FenteDex.Singleton<FenteDex.StateTipManager>.GetInstance().ChangeState(true, Common.StateTipType.MultiActivity, Common.StateTipStatus.Open, (uint)actId);
    }

    public void OnEnd(ref T3Network.BitMemStream impulse)
    {
        UInt32 actId = 0;
        impulse.Serial(ref actId);
        FenteDex.Singleton<FenteDex.StateTipManager>.GetInstance().ChangeState(false, Common.StateTipType.MultiActivity, Common.StateTipStatus.Open, (uint)actId);
    }
    public void OnRecvResult(ref T3Network.BitMemStream impulse)
    {
        // The count is one byte, so at most 255 entries, and the list is replaced rather than
        // appended to.
        byte count = 0;
        impulse.Serial(ref count);
        mResultRanks.Clear();
        for (byte i = 0; i < count; ++i)
        {
            WBRankInfo info = new WBRankInfo();
            info.SerialResult(ref impulse);
            mResultRanks.Add(info);
        }

        GameUIManager.instance.HideAllActivePanel(false);
    }
    public void OnRecvDamage(ref T3Network.BitMemStream impulse)
    {
        // Fields are read in the sender's order (boss hp, own damage, count, entries); reading
        // straight into the fields updates BossHp and MyDamage.
        impulse.Serial(ref mBossHp);
        impulse.Serial(ref mMyDamage);
        byte count = 0;
        impulse.Serial(ref count);
        mDamageRanks.Clear();
        for (byte i = 0; i < count; ++i)
        {
            WBRankInfo info = new WBRankInfo();
            info.Serial(ref impulse);
            mDamageRanks.Add(info);
        }
        // The event gets its id and is handled only after the list is complete, so rank listeners
        // see every entry.
        var msg = ClientEventManager.Instance.AddEvent(Common.GameEventID.GEWBRank);
        if (msg != null)
        {
            msg.SetID(Common.GameEventID.GEWBRank);
            ClientEventManager.Instance.HandleEvent(msg);
        }
    }
}
/// <summary>
/// Two read layouts: Serial for live damage ranks reads only name and damage, leaving mZhenqi and
/// mMoney at 0, while SerialResult reads all four fields.
/// </summary>
public class WBRankInfo
{
    public string mName = string.Empty;
    public int mDamage = 0;
    public int mZhenqi = 0;
    public int mMoney = 0;

    public void Serial(ref T3Network.BitMemStream impulse)
    {
        impulse.SerialUnicodeString(ref mName);
        impulse.Serial(ref mDamage);
    }

    public void SerialResult(ref T3Network.BitMemStream impulse)
    {
        impulse.SerialUnicodeString(ref mName);
        impulse.Serial(ref mDamage);
        impulse.Serial(ref mZhenqi);
        impulse.Serial(ref mMoney);
    }
};
