/*
 * Keeps the client's copy of the mailbox and sends the player's mail requests. OnMailResponse
 * applies each server change (full list, added, changed or deleted mails) to mMailList, re-sorts
 * after a full list or additions, and raises mail events for the panel. The claim-all run is split
 * in two: StartOneKeyGetMailAttachment queues the ids, and each later Update call sends one batch
 * once the wait since the last batch is over. A failed attachment claim empties that queue, so the
 * run stops.
 */
using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using UnityEngine;
using ZentaRix;

/// <summary>
/// The mailbox as the server reports it (status 0 unread, 1 read, 2 attachments taken), the mail
/// row the panel selected, and the claim-all run: the mails still to claim go out
/// OneKeyGetMailAttachmentCntPerTime at a time, OneKeyNextGetMailAttachmentTime seconds apart,
/// while the mail panel drives Update. Requests go out through MsgMail.
/// </summary>
public class MailManager : Singleton<MailManager>
{
    private const uint StatusUnread = (uint)enMailStatus.enUnRead;
    private const uint StatusAttachTaken = (uint)enMailStatus.enAttached;
    /// <summary>
    /// 86400, used to turn the MailSaveTime setting from days into seconds in GetExpireTime.
    /// </summary>
    private const int SecondsPerDay = 24 * 60 * 60;

    private readonly List<PBMail> mMailList = new List<PBMail>();
    /// <summary>
    /// Ids still to claim in the claim-all run; the front of the list goes out first.
    /// </summary>
    private readonly List<uint> mOneKeyPending = new List<uint>();
    /// <summary>
    /// A Time.realtimeSinceStartup value; Update sends nothing before it, and 0 lets the next batch
    /// go at once.
    /// </summary>
    private float mNextOneKeyTime;

    /// <summary>
    /// Set back to 0 whenever removals leave it past the end, which includes an emptied list.
    /// </summary>
    public int mCurIndex;

    /// <summary>
    /// Returns the live list, so whatever a caller changes in it changes the manager's state too.
    /// </summary>
    public List<PBMail> GetMailList()
    {
        return mMailList;
    }

    public int GetMailCount()
    {
        return mMailList.Count;
    }

    public static bool IsHasAttachedItemsCanGet(PBMail mail)
    {
        // Status is not checked for unread, so an unread mail with attachments also counts.
        return mail != null && mail.attachment != null && mail.attachment.Count > 0 && mail.status != StatusAttachTaken;
    }

    /// <summary>Red dot: some mail is unread or still holds attachments.</summary>
    public bool GetMallRedDotState()
    {
        for (int i = 0; i < mMailList.Count; i++)
        {
            if (mMailList[i] != null && (mMailList[i].status == StatusUnread || IsHasAttachedItemsCanGet(mMailList[i])))
            {
                return true;
            }
        }
        return false;
    }

    public void OnMailResponse(PBMailResponse response)
    {
        if (response == null)
        {
            return;
        }
        // Return codes 0 and 1 are both handled as success.
        if (response.ret_code != 0 && response.ret_code != 1)
        {
            MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
            if (response.op_type == (uint)enMailOpType.enOpGetAttachMent)
            {
                // a failed claim (bag full...) ends the claim-all run
                CancelOneKeyGetMailAttachment();
            }
            return;
        }
        ClientEventManager events = Singleton<ClientEventManager>.GetInstance();
        switch ((enMailChangeType)response.change_type)
        {
            case enMailChangeType.enChInit:
                mMailList.Clear();
                AddMails(response.mail_list);
                MailSort();
                events.AddEvent(GameEventID.GEMailFlush);
                break;
            case enMailChangeType.enChAdd:
                AddMails(response.mail_list);
                MailSort();
                events.AddEvent(GameEventID.GEMailFlush);
                break;
            // Only mails already held are replaced and unknown ids are skipped; the list is not
            // re-sorted here, so rows keep their places.
            case enMailChangeType.enChChange:
                {
                    List<uint> changed = new List<uint>();
                    for (int i = 0; i < response.mail_list.Count; i++)
                    {
                        PBMail mail = response.mail_list[i];
                        int at = mail != null ? FindMail(mail.mail_id) : -1;
                        if (at >= 0)
                        {
                            mMailList[at] = mail;
                            changed.Add(mail.mail_id);
                        }
                    }
                    events.AddEvent(GameEventID.GEMailChanged, changed);
                }
                break;
            case enMailChangeType.enChDelete:
                for (int i = 0; i < response.mail_list.Count; i++)
                {
                    int at = response.mail_list[i] != null ? FindMail(response.mail_list[i].mail_id) : -1;
                    if (at >= 0)
                    {
                        mMailList.RemoveAt(at);
                    }
                }
                // Example: with 3 mails and row 2 selected, deleting one leaves 2 mails, so the
                // selection returns to row 0.
                if (mCurIndex >= mMailList.Count)
                {
                    mCurIndex = 0;
                }
                events.AddEvent(GameEventID.GEMailFlush);
                break;
            // An unknown change type raises no event at all, not even GEMailAdd.
            default:
                return;
        }
        // Raised after every handled change type, deletes and changes included.
        events.AddEvent(GameEventID.GEMailAdd);
    }

    /// <summary>New mails replace the ones with the same id.</summary>
    private void AddMails(List<PBMail> mails)
    {
        for (int i = 0; i < mails.Count; i++)
        {
            if (mails[i] == null)
            {
                continue;
            }
            int at = FindMail(mails[i].mail_id);
            if (at >= 0)
            {
                mMailList[at] = mails[i];
            }
            else
            {
                mMailList.Add(mails[i]);
            }
        }
    }

    private int FindMail(uint mailId)
    {
        for (int i = 0; i < mMailList.Count; i++)
        {
            if (mMailList[i] != null && mMailList[i].mail_id == mailId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>Unread first, then mails with attachments to claim, then newest first.</summary>
    public void MailSort()
    {
        // Snapshot of the order before sorting: List.Sort is not stable, so mails tied on every
        // key keep their earlier relative order through IndexOf.
        List<PBMail> arrived = new List<PBMail>(mMailList);
        mMailList.Sort((a, b) =>
        {
            // A true value sorts higher than false, so comparing b to a puts true first; an unread
            // a against a read b gives -1 and a comes first.
            int byUnread = (b.status == StatusUnread).CompareTo(a.status == StatusUnread);
            if (byUnread != 0)
            {
                return byUnread;
            }
            int byAttach = IsHasAttachedItemsCanGet(b).CompareTo(IsHasAttachedItemsCanGet(a));
            if (byAttach != 0)
            {
                return byAttach;
            }
            // A larger send_time comes first.
            int byTime = b.send_time.CompareTo(a.send_time);
            return byTime != 0 ? byTime : arrived.IndexOf(a).CompareTo(arrived.IndexOf(b));
        });
    }

    /// <summary>
    /// When a mail expires: its expiration time, else its delete time, else MailSaveTime days after
    /// it was sent.
    /// </summary>
    private static long GetExpireTime(PBMail mail)
    {
        if (mail.expiration_time != 0)
        {
            return mail.expiration_time;
        }
        if (mail.del_time != 0)
        {
            return mail.del_time;
        }
        // Without Setting the save time is 0 days, so the mail expires at its send time. Casting
        // to long before multiplying keeps days times 86400 from overflowing int; e.g. 7 days
        // after a send_time of 1000 gives 605800.
        int saveDays = xyjClient.Setting != null ? xyjClient.Setting.MailSaveTime : 0;
        return mail.send_time + (long)saveDays * SecondsPerDay;
    }

    /// <summary>Drops the mails whose time ran out (the server removes them on its side).</summary>
    public void AutoDeleOvertimeMail()
    {
        long now = ClientCommon.GetServerCurTime();
        // A mail whose time equals now is dropped as well, and null entries go too.
        int removed = mMailList.RemoveAll(mail => mail == null || GetExpireTime(mail) <= now);
        if (removed > 0 && mCurIndex >= mMailList.Count)
        {
            mCurIndex = 0;
        }
    }

    private static void SendRequire(enMailOpType op, IEnumerable<uint> mailIds)
    {
        PBMailRequire require = new PBMailRequire();
        require.op_type = (uint)op;
        require.mail_list.AddRange(mailIds);
        MsgMail.SendRequire(require);
    }

    public void ReadMail(uint[] mailIds)
    {
        SendRequire(enMailOpType.enOpRead, mailIds);
    }

    public void GetMailAttachment(uint[] mailIds)
    {
        SendRequire(enMailOpType.enOpGetAttachMent, mailIds);
    }

    public void DeleteMail(uint[] mailIds)
    {
        SendRequire(enMailOpType.enOpDelete, mailIds);
    }

    /// <summary>Deletes every mail except those with attachments still to claim.</summary>
    public void DeleteAllMail()
    {
        // Unread mails are deleted as well; only mails with attachments still to claim are kept.
        List<uint> ids = new List<uint>();
        for (int i = 0; i < mMailList.Count; i++)
        {
            if (mMailList[i] != null && !IsHasAttachedItemsCanGet(mMailList[i]))
            {
                ids.Add(mMailList[i].mail_id);
            }
        }
        if (ids.Count > 0)
        {
            SendRequire(enMailOpType.enOpDelete, ids);
        }
    }

    /// <summary>
    /// Starts claiming every mail with attachments (isContinue keeps the mails still pending from
    /// an earlier run instead of listing them again).
    /// </summary>
    public void StartOneKeyGetMailAttachment(bool isContinue)
    {
        if (!isContinue)
        {
            mOneKeyPending.Clear();
        }
        for (int i = 0; i < mMailList.Count; i++)
        {
            // Contains keeps each id queued once; with isContinue, ids already pending stay ahead
            // of the newly found ones.
            if (IsHasAttachedItemsCanGet(mMailList[i]) && !mOneKeyPending.Contains(mMailList[i].mail_id))
            {
                mOneKeyPending.Add(mMailList[i].mail_id);
            }
        }
        // Clearing the wait before calling Update sends the first batch right away.
        mNextOneKeyTime = 0;
        Update();
    }

    public void CancelOneKeyGetMailAttachment()
    {
        mOneKeyPending.Clear();
        mNextOneKeyTime = 0;
    }

    /// <summary>Sends the next batch of the claim-all run once its wait is over.</summary>
    public void Update()
    {
        if (mOneKeyPending.Count == 0 || Time.realtimeSinceStartup < mNextOneKeyTime)
        {
            return;
        }
        // A batch holds at least one mail even when the setting is 0 or negative. With 7 pending
        // and 3 per time, batches of 3, 3 and 1 go out.
        int perTime = xyjClient.Setting != null ? Math.Max(1, xyjClient.Setting.OneKeyGetMailAttachmentCntPerTime) : 1;
        int count = Math.Min(perTime, mOneKeyPending.Count);
        List<uint> batch = mOneKeyPending.GetRange(0, count);
        // Ids leave the queue before the server answers, so a batch whose claim fails is not
        // queued again.
        mOneKeyPending.RemoveRange(0, count);
        SendRequire(enMailOpType.enOpGetAttachMent, batch);
        // Without Setting the wait is 0, so the next Update call sends the next batch.
        mNextOneKeyTime = Time.realtimeSinceStartup + (xyjClient.Setting != null ? xyjClient.Setting.OneKeyNextGetMailAttachmentTime : 0f);
    }
}
