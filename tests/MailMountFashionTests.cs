// Managers: mail, mounts, soul stars, fashion advance.
using Xunit;
using ZentaRix;

public class MailMountFashionTests
{
    /// <summary>
    /// Builds a mail whose expiration is the largest uint, so AutoDeleOvertimeMail keeps it;
    /// attachment adds one empty PBAttachment.
    /// </summary>
    private static PBMail Mail(uint id, uint status, uint sendTime, bool attachment)
    {
        PBMail mail = new PBMail();
        mail.mail_id = id;
        mail.status = status;
        mail.send_time = sendTime;
        mail.expiration_time = uint.MaxValue;
        if (attachment)
        {
            mail.attachment.Add(new PBAttachment());
        }
        return mail;
    }

    /// <summary>
    /// Wraps mails in a reply with ret_code 1, and change_type tells OnMailResponse to init,
    /// change, add or delete.
    /// </summary>
    private static PBMailResponse MailChange(Common.enMailChangeType change, params PBMail[] mails)
    {
        PBMailResponse response = new PBMailResponse();
        response.ret_code = 1;
        response.change_type = (uint)change;
        response.mail_list.AddRange(mails);
        return response;
    }

    [Fact]
    public void MailboxFollowsTheServerAndSortsUnreadFirst()
    {
        MailManager mails = Singleton<MailManager>.GetInstance();
        // read, unread, read with attachment (newest), attachment already taken
        mails.OnMailResponse(MailChange(Common.enMailChangeType.enChInit,
            Mail(1, 1, 100, false), Mail(2, 0, 50, false), Mail(3, 1, 300, true), Mail(4, 2, 400, true)));
        // Unread mail 2 leads although it is the oldest, and read mail 1 without an attachment
        // falls behind both attachment mails, so send time alone does not set the order.
        Assert.Equal(new uint[] { 2, 3, 4, 1 }, mails.GetMailList().ConvertAll(m => m.mail_id).ToArray());
        // On while mail 2 is unread; once the change below marks 2 read and 3 as status 2, it goes
        // off.
        Assert.True(mails.GetMallRedDotState());
        // Index 2 of the sorted list is mail 4, whose status 2 marks its attachment as taken, so
        // nothing is left to claim.
        Assert.False(MailManager.IsHasAttachedItemsCanGet(mails.GetMailList()[2]));

        mails.OnMailResponse(MailChange(Common.enMailChangeType.enChChange, Mail(2, 1, 50, false), Mail(3, 2, 300, true)));
        Assert.False(mails.GetMallRedDotState());

        // The delete matches mail 1 by id alone; the status and time sent with it differ from the
        // stored mail.
        mails.OnMailResponse(MailChange(Common.enMailChangeType.enChDelete, Mail(1, 0, 0, false)));
        Assert.Equal(3, mails.GetMailCount());

        // an error reply changes nothing
        PBMailResponse failed = MailChange(Common.enMailChangeType.enChInit);
        // A failure code leaves the box as it was, even for an init reply that carries no mails.
        failed.ret_code = CErrCode.ERR_MAIL_ITEMS_FULL;
        mails.OnMailResponse(failed);
        Assert.Equal(3, mails.GetMailCount());

        // a mail whose time ran out is dropped
        PBMail expired = Mail(9, 0, 10, false);
        expired.expiration_time = 20;
        // The add keeps the mail whatever its expiration (count 4); only AutoDeleOvertimeMail
        // drops it, leaving the three mails that expire at uint.MaxValue.
        mails.OnMailResponse(MailChange(Common.enMailChangeType.enChAdd, expired));
        Assert.Equal(4, mails.GetMailCount());
        mails.AutoDeleOvertimeMail();
        Assert.Equal(3, mails.GetMailCount());
    }

    [Fact]
    public void MountScoresAndRidingFollowTheServer()
    {
        FenteDex.MountManager mounts = Singleton<FenteDex.MountManager>.GetInstance();
        // Clear empties the shared singleton so mounts from other tests don't shift the slot
        // numbers.
        mounts.Clear();
        PBMsgMount owned = new PBMsgMount();
        owned.level = 5;
        owned.battle_score = 900;
        PBMsgMount card = new PBMsgMount();
        // Slots follow list order: owned is slot 0 with level 5, and card is slot 1 with every
        // field at its default, so it is not owned and has level 0.
        mounts.InitMountInfo(new System.Collections.Generic.List<PBMsgMount> { owned, card }, null, 1);

        // the panels open on the active mount; a mount not combined yet has level 0
        Assert.Equal(1, mounts.m_CurMountSlotId);
        Assert.True(mounts.GetMountUnitBySlotID(0).m_OwnFlag);
        Assert.False(mounts.GetMountUnitBySlotID(1).m_OwnFlag);

        PBMsgMountRideOrRestResponse ride = new PBMsgMountRideOrRestResponse();
        ride.mount_slotid = 0;
        ride.ride_or_rest = (int)PBMsgMountOper.enMountOper_Ride;
        mounts.ResponseChangeRideOrRestInfo(ride);
        Assert.True(mounts.IsRideMount(mounts.GetMountUnitBySlotID(0)));
        Assert.False(mounts.IsRideMount(mounts.GetMountUnitBySlotID(1)));
        // With slot 0 ridden, the reported level is owned's 5.
        Assert.Equal(5, mounts.GetMountLevel());

        // the rune part of the score is the total minus the mount's own
        mounts.GetMountUnitBySlotID(0).ChangeMountSelfBattleScore(600);
        mounts.ChangeMountScore(0, 1000);
        // The total of 1000 minus the 600 set as the mount's own score leaves 400 for runes.
        Assert.Equal(400, mounts.GetMountRuneBattleScore());
        // Slot 7 holds no mount; the test only requires the call not to throw.
        mounts.ChangeMountScore(7, 5);

        ride.ride_or_rest = (int)PBMsgMountOper.enMountOper_Rest;
        // The same response object, switched to the rest operation, dismounts slot 0.
        mounts.ResponseChangeRideOrRestInfo(ride);
        Assert.False(mounts.IsRideMount(mounts.GetMountUnitBySlotID(0)));
    }

    [Fact]
    public void SoulStarLevelRowsAreIndexedByLevel()
    {
        FenteDex.MountManager mounts = Singleton<FenteDex.MountManager>.GetInstance();
        T3Sheets.SoulStarLevelUpItemDfn[] rows = { new T3Sheets.SoulStarLevelUpItemDfn(), new T3Sheets.SoulStarLevelUpItemDfn() };
        // The row index equals the level, so level 1 gives rows[1]; level 2 is past the end, -1 is
        // negative and a null array has no rows, and all three give null instead of throwing.
        Assert.Same(rows[1], mounts.GetLevelUpItem(rows, 1));
        Assert.Null(mounts.GetLevelUpItem(rows, 2));
        Assert.Null(mounts.GetLevelUpItem(rows, -1));
        Assert.Null(mounts.GetLevelUpItem(null, 0));
    }

    [Fact]
    public void FashionWeaponLockedPropertiesFollowTheLockStates()
    {
        FenteDex.FashionAdvanceManager fashion = Singleton<FenteDex.FashionAdvanceManager>.GetInstance();
        PBMsgPotentialInfoNotice notice = new PBMsgPotentialInfoNotice();
        notice.cur_class = 2;
        notice.cur_value = 40;
        notice.pro_list = new PBProperties();
        PBProperty strength = new PBProperty(); strength.funcType = 3; strength.funcMode = 1;
        PBProperty spirit = new PBProperty(); spirit.funcType = 4; spirit.funcMode = 1;
        notice.pro_list.properties.Add(strength);
        notice.pro_list.properties.Add(spirit);
        notice.attrstate_list = new PBPotentialAttrList();
        // Spirit (type 4, mode 1) is locked, one entry with type and mode 0 has the lock bit set,
        // and strength (3, 1) is left open.
        PBPotentialAttrState lockSpirit = new PBPotentialAttrState(); lockSpirit.attr_type = 4; lockSpirit.attr_mode = 1; lockSpirit.attr_state = 1;
        PBPotentialAttrState wholeScore = new PBPotentialAttrState(); wholeScore.attr_state = 1;
        PBPotentialAttrState strengthOpen = new PBPotentialAttrState(); strengthOpen.attr_type = 3; strengthOpen.attr_mode = 1;
        notice.attrstate_list.attrstate.Add(lockSpirit);
        notice.attrstate_list.attrstate.Add(wholeScore);
        notice.attrstate_list.attrstate.Add(strengthOpen);
        fashion.InitFashionWeapon(notice);

        Assert.Equal(2, fashion.GetWeaponClass());
        Assert.Equal(40, fashion.GetWeaponValue());
        // Only properties whose type and mode match a locked state are returned, so spirit alone;
        // the locked entry with type 0 and mode 0 matches neither property.
        Assert.Equal(new[] { spirit }, fashion.GetLockProList());

        // the panel edits the shared list in place
        fashion.GetLockAttrStateList()[2].attr_state = 1;
        Assert.Equal(2, fashion.GetLockProList().Count);

        PBMsgPotentialFeedResponse feed = new PBMsgPotentialFeedResponse();
        feed.pro_list = new PBProperties();
        feed.pro_list.properties.Add(new PBProperty());
        // PotentialFeed keeps the reply's properties as the temporary list until ClearTemProList
        // empties it.
        fashion.PotentialFeed(feed);
        Assert.Single(fashion.GetTemProList());
        fashion.ClearTemProList();
        Assert.Empty(fashion.GetTemProList());
    }

    [Fact]
    public void AdvanceNeedsASecondFashionOfTheSameKind()
    {
        FenteDex.FashionAdvanceManager fashion = Singleton<FenteDex.FashionAdvanceManager>.GetInstance();
        fashion.ResetInfo();
        // After ResetInfo no sheets are chosen, so the cost and material getters give the largest
        // int and uint, and checkSameSheet is false.
        Assert.Equal(int.MaxValue, fashion.GetComsumeLingQi());
        Assert.Equal(uint.MaxValue, fashion.GetMaterialNumber(0));
        Assert.False(fashion.checkSameSheet());

        fashion.MainFashionSheet = new T3Sheets.ItemSheet();
        fashion.MainFashionSheet.FashionQuality = 2;
        fashion.MainFashionSheet.FashionComsumeLingQi = 30;
        fashion.ViceFashionSheet = new T3Sheets.ItemSheet();
        fashion.ViceFashionSheet.FashionQuality = 1;
        // The cost comes from the main sheet alone: 30, although the vice sheet's quality differs.
        Assert.Equal(30, fashion.GetComsumeLingQi());
        Assert.False(fashion.checkSameSheet());
        fashion.ViceFashionSheet.FashionQuality = 2;
        // With FashionQuality 2 on both sheets, checkSameSheet now holds.
        Assert.True(fashion.checkSameSheet());
        // Reset again so the shared singleton doesn't carry these sheets into other tests.
        fashion.ResetInfo();
    }
}
