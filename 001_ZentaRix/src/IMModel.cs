/*
 * Holds records for IM battles carried on a BitMemStream: battle info, applications, PvP scores
 * and members, rewards, camp rosters and kill tallies. Each Serial call handles a leading version
 * byte first. It touches the other fields only for versions it recognises, so an unknown version
 * leaves them at their current values. The call order inside each branch is the stream layout and
 * must match the other side exactly. Nested records go through their own Serial on the same
 * stream, each with its own version byte. Counted collections are built from a count that comes
 * just before their entries.
 */
using System;
using System.Collections.Generic;
using T3Network;
public class IMBattleInfo
{
    /// <summary>
    /// Selects which field layout below applies; it is not readable from outside the class.
    /// </summary>
    private byte version;
    public UInt64 battleId;
    public UInt32 dunSheetid;
    public byte battleProg;
    public UInt32 signEndTime;
    public UInt32 linkDunId;
    public string lordImName;
    public string showName;

    public IMBattleInfo()
    {
        version = 0;
        battleId = 0;
        dunSheetid = 0;
        battleProg = 0;
        linkDunId = 0;
        signEndTime = 0;
        lordImName = string.Empty;
    }

    public void Serial(ref BitMemStream impulse)
    {
        // A null stream leaves every field untouched.
        if (impulse == null)
        {
            return;
        }
        impulse.Serial(ref version);
        // Version 2 differs only in that linkDunId sits between battleProg and signEndTime. For
        // version 1, linkDunId keeps its constructor value of 0.
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.Serial(ref dunSheetid);
            impulse.Serial(ref battleProg);
            impulse.Serial(ref signEndTime);
            impulse.SerialUnicodeString(ref lordImName);
            impulse.SerialUnicodeString(ref showName);
        }
        else if (version == 2)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.Serial(ref dunSheetid);
            impulse.Serial(ref battleProg);
            impulse.Serial(ref linkDunId);
            impulse.Serial(ref signEndTime);
            impulse.SerialUnicodeString(ref lordImName);
            impulse.SerialUnicodeString(ref showName);
        }
    }
}
public class IMBattleApplyInfo
{
    private byte version;
    public UInt64 battleId;
    public UInt64 imId;
    public UInt32 apply;
    public byte index;
    public string iuName;
    /// <summary>
    /// Serial never fills result; it is not part of the stream layout.
    /// </summary>
    public ZentaRix.PBEIMBattleResult result;
    public IMBattleApplyInfo()
    {
        version = 0;
        battleId = 0;
        imId = 0;
        apply = 0;
        index = 0;
        iuName = string.Empty;
    }

    public void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
        {
            return;
        }
        impulse.Serial(ref version);
        // Only version 1 is recognised. Any other version moves the stream past the version byte
        // alone.
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.SerialUInt64(ref imId);
            impulse.Serial(ref apply);
            impulse.Serial(ref index);
            impulse.SerialUnicodeString(ref iuName);
        }
    }
}
public class IMBattleMemberInfo
{
    public byte version;
    public UInt64 playerId;
    public string playerName;
    /// <summary>
    /// guildId is not part of the stream and changes only through Clear or direct assignment.
    /// </summary>
    public UInt64 guildId;

    public IMBattleMemberInfo()
    {
    }

    /// <summary>
    /// This method has no null check on the stream. Only version 2 carries playerId and playerName,
    /// so any other version leaves them as they were.
    /// </summary>
    public void Serial(ref BitMemStream impulse)
    {
        impulse.Serial(ref version);
        if (version == 2)
        {
            impulse.SerialUInt64(ref playerId);
            impulse.SerialUnicodeString(ref playerName);
        }
    }

    public void Clear()
    {
        version = 0;
        playerId = 0;
        playerName = string.Empty;
        guildId = 0;
    }
}
public class IMBattlePVPInfo
{
    private byte version;
    public UInt64 battleId;
    public UInt64 campAId;
    public UInt64 campBId;
    public byte myCampIndex;
    public Int32 campAScore;
    public Int32 campBScore;
    public string campAName;
    public string campBName;
    public bool hasMember;

    public IMBattlePVPInfo()
    {
        version = 0;
        battleId = 0;
        campAId = 0;
        campBId = 0;
        // myCampIndex starts at 8 rather than 0, and Clear restores the same value.
        myCampIndex = 8;
        campAScore = 0;
        campBScore = 0;
        campAName = string.Empty;
        campBName = string.Empty;
    }

    public void Clear()
    {
        version = 0;
        battleId = 0;
        campAId = 0;
        campBId = 0;
        myCampIndex = 8;
        campAScore = 0;
        campBScore = 0;
        campAName = string.Empty;
        campBName = string.Empty;
    }

    public void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
        {
            return;
        }
        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.SerialUInt64(ref campAId);
            impulse.SerialUInt64(ref campBId);
            impulse.Serial(ref myCampIndex);
            impulse.Serial(ref campAScore);
            impulse.Serial(ref campBScore);
            impulse.SerialUnicodeString(ref campAName);
            impulse.SerialUnicodeString(ref campBName);

            // The member block follows only when this flag is true. It holds a count and then that
            // many member records, and each record is deserialized in turn.
            bool hasM = false;
            impulse.Serial(ref hasM);
            if (hasM)
            {
                int iCount = 0;
                impulse.Serial(ref iCount);
                for (int i = 0; i < iCount; i++)
                {
                    IMBattleMemberInfo info = new IMBattleMemberInfo();
                    info.Serial(ref impulse);
                }
            }        
        }
    }
}
public class IMSyncBattlePVPInfo
{
    private byte version;
    public UInt64 battleId;
    public UInt64 tokenPlayer;
    public Int32 campAScore;
    public Int32 campBScore;
    public bool tokenCampA;
    public bool tokenCampB;

    public IMSyncBattlePVPInfo()
    {
        version = 0;
        battleId = 0;
        tokenPlayer = 0;
        campAScore = 0;
        campBScore = 0;
        tokenCampA = false;
        tokenCampB = false;
    }

    public void Clear()
    {
        version = 0;
        battleId = 0;
        tokenPlayer = 0;
        campAScore = 0;
        campBScore = 0;
        tokenCampA = false;
        tokenCampB = false;
    }

    /// <summary>
    /// This method has no null check on the stream. Version 1 carries the battle id, the token
    /// player, both camp scores and one token flag per camp.
    /// </summary>
    public void Serial(ref BitMemStream impulse)
    {
        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.Serial(ref battleId);
            impulse.SerialUInt64(ref tokenPlayer);
            impulse.Serial(ref campAScore);
            impulse.Serial(ref campBScore);
            impulse.Serial(ref tokenCampA);
            impulse.Serial(ref tokenCampB);
        }
    }
}
public class IMBattleRewrdInfo
{
    /// <summary>
    /// Holds one reward entry, unpacked from a single 64-bit stream value.
    /// </summary>
    public struct ItemInfo
    {
        public UInt32 sheetId;
        public Int32 count;
    }

    public byte version;
    public UInt64 imId;
    public string memberName;
    public ItemInfo[] infos;
    /// <summary>
    /// Keeps the raw packed values, index for index with infos.
    /// </summary>
    private UInt64[] itemInfo;

    public IMBattleRewrdInfo()
    {
        version = 0;
        imId = 0;
        memberName = string.Empty;
        infos = null;
        itemInfo = null;
    }

    private void Clear()
    {
        version = 0;
        imId = 0;
        memberName = string.Empty;
        infos = null;
        itemInfo = null;
    }

    public void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
        {
            return;
        }

        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.SerialUInt64(ref imId);
            impulse.SerialUnicodeString(ref memberName);
            Int32 iCount = 0;
            impulse.Serial(ref iCount);
            // With a count of zero or less, both arrays keep their previous values, which are null
            // after construction.
            if (iCount > 0)
            {
                List<UInt64> itemInfoList = new List<UInt64>();
                List<ItemInfo> infoList = new List<ItemInfo>();

                UInt64 iTemp = 0;
                for (int i = 0; i < iCount; i++)
                {
                    impulse.SerialUInt64(ref iTemp);
                    ItemInfo item;
                    item = new ItemInfo();
                    // The high 32 bits are the sheet id and the low 32 bits the count.
                    // 0x0000000500000003 gives sheetId 5 and count 3. In the default unchecked
                    // context, a low half of 0xFFFFFFFF becomes count -1.
                    item.sheetId = (UInt32)(iTemp >> 32);
                    item.count = (Int32)(iTemp & UInt32.MaxValue);
                    itemInfoList.Add(iTemp);
                    infoList.Add(item);
                }
                itemInfo = itemInfoList.ToArray();
                infos = infoList.ToArray();
            }
        }
    }
}
public class IMBattleReward
{
    private byte version;
    public UInt64 battleId;
    public UInt64 winIuId;
    public IMBattleRewrdInfo[] infos;

    public IMBattleReward()
    {
        version = 0;
        battleId = 0;
        winIuId = 0;
        infos = null;
    }
    public void Clear()
    {
        version = 0;
        battleId = 0;
        winIuId = 0;
        infos = null;
    }

    public void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
        {
            return;
        }
        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.SerialUInt64(ref winIuId);
            // Each reward record has its own version byte and is read through
            // IMBattleRewrdInfo.Serial. A non-positive count leaves infos unchanged.
            Int32 iCount = 0;
            impulse.Serial(ref iCount);
            if (iCount > 0)
            {
                List<IMBattleRewrdInfo> infoList = new List<IMBattleRewrdInfo>();
                for (int i = 0; i < iCount; i++)
                {
                    IMBattleRewrdInfo info = new IMBattleRewrdInfo();
                    info.Serial(ref impulse);
                    infoList.Add(info);
                }
                infos = infoList.ToArray();
            }
        }
    }
}
public class IMBattleCampMembers
{
    public byte version;
    public UInt64 battleId;
    public UInt64 iuId;
    public List<IMBattleMemberInfo> members;

    public IMBattleCampMembers()
    {

    }

    /// <summary>
    /// Besides resetting the scalars, this ensures members is a non-null, empty list.
    /// </summary>
    public void Clear()
    {
        version = 0;
        battleId = 0;
        iuId = 0;
        if (null == members)
        {
            members = new List<IMBattleMemberInfo>();
        }
        members.Clear();
    }

    public void Serial(ref BitMemStream impulse)
    {
        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.SerialUInt64(ref iuId);
            Int32 iCount = 0;
            impulse.Serial(ref iCount);
            // Entries are appended without emptying members first. Clear must run before an
            // instance is reused, or records from earlier streams remain in the list.
            for (int i = 0; i < iCount; i++)
            {
                IMBattleMemberInfo info = new IMBattleMemberInfo();
                info.Serial(ref impulse);
                if (null == members)
                {
                    members = new List<IMBattleMemberInfo>();
                }
                members.Add(info);
            }
        }
    }
}
public class SIMMemberKillInfo
{
    public byte version;
    public IMBattleMemberInfo member;
    public Int32 killCount;

    public SIMMemberKillInfo()
    {

    }

    public void Clear()
    {
        version = 0;
        if (null == member)
        {
            member = new IMBattleMemberInfo();
        }
        member.Clear();
        killCount = 0;
    }

    /// <summary>
    /// The nested member is created on first use, cleared and then filled. Its own version byte
    /// must be 2 for playerId and playerName to be read.
    /// </summary>
    public void Serial(ref BitMemStream impulse)
    {
        impulse.Serial(ref version);
        if (version == 1)
        {
            if (null == member)
            {
                member = new IMBattleMemberInfo();
            }
            member.Clear();
            member.Serial(ref impulse);
            impulse.Serial(ref killCount);
        }
    }
}

public class SIMKillInfo
{
    public byte version;
    public UInt64 battleId;
    public Int32 myKill;
    public Int32 myRank;
    public List<SIMMemberKillInfo> memberKillInof;

    public SIMKillInfo()
    {

    }

    public void Clear()
    {
        version = 0;
        battleId = 0;
        myKill = 0;
        myRank = 0;
        if (null == memberKillInof)
        {
            memberKillInof = new List<SIMMemberKillInfo>();
        }
        memberKillInof.Clear();
    }

    public void Serial(ref BitMemStream impulse)
    {
        impulse.Serial(ref version);
        if (version == 1)
        {
            impulse.SerialUInt64(ref battleId);
            impulse.Serial(ref myKill);
            impulse.Serial(ref myRank);
            // Holds the number of per-member kill records that follow.
            int c = 0;
            impulse.Serial(ref c);
            // Unlike IMBattleCampMembers, the list is emptied before new entries are added, so
            // repeated reads replace the records instead of accumulating them.
            if (null == memberKillInof)
            {
                memberKillInof = new List<SIMMemberKillInfo>();
            }
            memberKillInof.Clear();
            for (int i = 0; i < c; i++)
            {
                SIMMemberKillInfo member = new SIMMemberKillInfo();
                member.Serial(ref impulse);
                memberKillInof.Add(member);
            }
        }
    }
}
