using System.Collections.Generic;
using FenteDex;

/// <summary>
/// One private chat line from a friend.
/// </summary>
public class FriendChatInfo
{
    public ulong mSpeakerId;
    public string mName = string.Empty;
    public string mContent = string.Empty;
    public string mHeadIcon = string.Empty;
    public int mRole;
    public int mGender;
}

/// <summary>
/// The private chats with friends, by friend id: the last MaxLines lines of each. Returning to
/// login forgets them.
/// </summary>
public class FriendChatManager : Singleton<FriendChatManager>
{
    public const int MaxLines = 50;

    private readonly Dictionary<ulong, List<FriendChatInfo>> mChats = new Dictionary<ulong, List<FriendChatInfo>>();

    public void AddInfo(ulong speakerId, string name, string content, string headIcon, int role, int gender)
    {
        List<FriendChatInfo> lines;
        if (!mChats.TryGetValue(speakerId, out lines))
        {
            lines = new List<FriendChatInfo>();
            mChats[speakerId] = lines;
        }
        FriendChatInfo info = new FriendChatInfo();
        info.mSpeakerId = speakerId;
        info.mName = name ?? string.Empty;
        info.mContent = content ?? string.Empty;
        info.mHeadIcon = headIcon ?? string.Empty;
        info.mRole = role;
        info.mGender = gender;
        lines.Add(info);
        if (lines.Count > MaxLines)
        {
            lines.RemoveAt(0);
        }
    }

    /// <summary>The lines of the private chat with one player (none yet: an empty list).</summary>
    public List<FriendChatInfo> GetChatInfo(ulong playerId)
    {
        List<FriendChatInfo> lines;
        return mChats.TryGetValue(playerId, out lines) ? lines : new List<FriendChatInfo>();
    }

    /// <summary>Forgets the private chat with one player (the player menu's "clear chat").</summary>
    public void ClearChatInfo(ulong playerId)
    {
        mChats.Remove(playerId);
    }

    public void ReturnLoginClear()
    {
        mChats.Clear();
    }
}
