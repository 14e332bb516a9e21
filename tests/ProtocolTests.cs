/*
 * Checks the client's wire formats and message dispatch at several depths. Protobuf bodies are
 * round-tripped through GameplayMessage and BitMemStream, and BitMemStream and MemStream encodings
 * are checked bit for bit. It also covers action packing, dispatch by DalrotecMessageManager into
 * handlers and chat events, and live exchanges over loopback TCP where the test plays the server
 * with 4-byte big-endian length frames. Socket tests take a listener, a client NetManager and the
 * accepted server socket from Connect, drive the client with Pump, and close all three in a
 * finally block. Several tests change process-wide singletons (the message header tree, event
 * handlers, the blacklist), so each either undoes its change or relies on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using FenteDex;
using T3Network;
using T3Sheets;
using Xunit;
using ZentaRix;

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so the shipped header tree
/// is back in place before the next test, whatever tree that test loaded.
/// </summary>
public class ProtocolTests : IDisposable
{
    // Some tests here set a message tree of their own; the client the job tests share gets the
    // shipped one (the config package's msg) back after each.
    public void Dispose()
    {
        string url = ScriptsLoader.getGameURL(PkgSetting.PkgConfigDataName, PkgSetting.PkgConfigDataName);
        // The tree is reloaded after every test, including those that never touched it, so the
        // next test finds the shipped tree no matter which test ran before.
        GenericXmlMsgHeaderManager.Instance.Init(ScriptsLoader.GetPkgFileHolder(url, PkgSetting.PkgConfigDataName).GetFileBinByName("msg"));
    }

    [Fact]
    public void ChatRequireRoundTripsThroughProtobuf()
    {
        var sent = new PBChatRequire { chat_channel = 3, chat_content = "hello", item_slot = 7 };
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, sent);
        // Serialize leaves the stream at its end; without rewinding, Deserialize would read
        // nothing and every field would come back as its default.
        ms.Position = 0;
        var got = ProtoBuf.Serializer.Deserialize<PBChatRequire>(ms);
        Assert.Equal(3u, got.chat_channel);
        Assert.Equal("hello", got.chat_content);
        Assert.Equal(7u, got.item_slot);
    }

    // Bodies the client builds (GameplayMessage.Build) and reads (BitMemStream.ReadPB) keep each field.
    [Fact]
    public void MessageFieldsSurviveTheClientsProtobufPath()
    {
        // Each RoundTrip below sends one message type through the same build-and-read path and
        // compares its fields afterwards; some values are chosen to cross type limits.
        var notice = RoundTrip(new PBMsgMonorBattleStatusNotice { status = 2 });
        Assert.Equal(2, notice.status);
        var sign = RoundTrip(new PBMsgSignMonorBattleRequest { gateway_id = 1, appay_cost = 500, guild_battle_score = 70, guild_name = "Ann's", guild_level = 3, camp_id = 2 });
        Assert.Equal((500, 70u, "Ann's", 3u, 2u), (sign.appay_cost, sign.guild_battle_score, sign.guild_name, sign.guild_level, sign.camp_id));
        // consign_id 9000000001 is larger than uint.MaxValue (4294967295), so it only survives if
        // the field is 64-bit on both the writing and the reading side.
        var buy = RoundTrip(new PBConsignBuyRequire { game_id = 1, gw_id = 2, user_id = 3, role_id = 4, consign_id = 9000000001, balance_account = 6 });
        Assert.Equal((2u, 4u, 9000000001ul, 6), (buy.gw_id, buy.role_id, buy.consign_id, buy.balance_account));
        var cross = RoundTrip(new PBCrossInfo { status = ECrossStatus.enCrossState_Crossing, cross_gateway_id = 12 });
        Assert.Equal(12u, cross.cross_gateway_id);
        // 33554433 is 2^25 + 1: as a varint it needs four bytes, with both its lowest and its
        // highest set bit to keep.
        var leader = RoundTrip(new PBIULeaderInfo { leader_name = "Ann", vpa = 1, vpb = 33554433, vpc = 3 });
        Assert.Equal(("Ann", 1ul, 33554433ul, 3ul), (leader.leader_name, leader.vpa, leader.vpb, leader.vpc));
        var look = RoundTrip(new PBMsgCheckOtherRequest { dec_roleid = 1, dec_gatewayid = 2, src_roleid = 3, src_gatewayid = 4, src_campid = 5, sessionid = 6, router_num = 7 });
        Assert.Equal((1u, 2u, 3u, 4u, 5u, 6u, 7u), (look.dec_roleid, look.dec_gatewayid, look.src_roleid, look.src_gatewayid, look.src_campid, look.sessionid, look.router_num));
        Assert.Equal(810001, RoundTrip(new PBMsgMagicPetStarUpRequest { magic_pet_id = 810001 }).magic_pet_id);
        // cross_info is a nested message; its field must come back through the outer body's
        // length-delimited encoding.
        var role = RoundTrip(new PBRoleBase { role_id = 1, level = 12, exp = 5000, status = ERoleStatus.ROLE_STATUS_ONLINE, guild_name = "Oaks", role_gateway_id = 25, cross_info = new PBCrossInfo { cross_gateway_id = 9 }, last_quittime = 32 });
        Assert.Equal((12, 5000L, ERoleStatus.ROLE_STATUS_ONLINE, "Oaks", 25u, 9u, 32u), (role.level, role.exp, role.status, role.guild_name, role.role_gateway_id, role.cross_info.cross_gateway_id, role.last_quittime));
        var marry = RoundTrip(new PBServerMarriageMarryRequest { husband_id = 1, wife_id = 2, leader_id = 3, member_id = 4 });
        Assert.Equal((1u, 2u, 3ul, 4ul), (marry.husband_id, marry.wife_id, marry.leader_id, marry.member_id));
        var roll = RoundTrip(new PBServerMarriageMarryRollRequest { marriage_id = 1, leader_id = 2, member_id = 3 });
        Assert.Equal((1ul, 3ul), (roll.marriage_id, roll.member_id));
        Assert.Equal(3ul, RoundTrip(new PBServerMarriageMarryRollResponse { member_id = 3 }).member_id);
        var book = RoundTrip(new PBSkillBookList { book_sheet = "B1", book_lv = 2 });
        Assert.Equal(("B1", 2), (book.book_sheet, book.book_lv));
        // The collection initializer fills a repeated message field; skill[0] reads the single
        // element back.
        var repair = RoundTrip(new PBXianfuSkillList { skill = { new PBXianfuSkillRepair { skill_level = 1, equip_level = 2, equip_quality = 3 } } }).skill[0];
        Assert.Equal((1, 2, 3), (repair.skill_level, repair.equip_level, repair.equip_quality));
        var coefficient = RoundTrip(new PBCoefficient { cost_coefficient = 1.5f, loss_coefficient = 0.25f });
        Assert.Equal((1.5f, 0.25f), (coefficient.cost_coefficient, coefficient.loss_coefficient));
        Assert.Equal("drop_1", RoundTrip(new PBTowerRunshInfo { layer = 1, drop_table = "drop_1" }).drop_table);
        var crop = RoundTrip(new PBMsgCropRankListResponse { rank_list = { new PBCropScoreInfo { crops_id = 7, crop_name = "Dragons", rank_grade = 2, score = 120, history_score = 300 } } }).rank_list[0];
        Assert.Equal((7ul, "Dragons", 2, 120u, 300u), (crop.crops_id, crop.crop_name, crop.rank_grade, crop.score, crop.history_score));
        var joined = RoundTrip(new PBMsgJoinCropsNotice { role_id = 1, char_gender = 1, head_icon = "h1", camp_id = 2 });
        Assert.Equal((1, "h1", 2u), (joined.char_gender, joined.head_icon, joined.camp_id));
        var loserNotice = RoundTrip(new PBMsgLoserDoEquipNotice { loser_roleid = 1, loser_gatewayid = 2, winer_roleid = 3, winer_gatewayid = 4, duel_time = 5 });
        Assert.Equal((1u, 2u, 3u, 4u, 5u), (loserNotice.loser_roleid, loserNotice.loser_gatewayid, loserNotice.winer_roleid, loserNotice.winer_gatewayid, loserNotice.duel_time));
        var loser = RoundTrip(new PBMsgLoserDoEquipRequest { loser_roleid = 1, loser_gatewayid = 2, winer_roleid = 3, winer_gatewayid = 4, duel_time = 5, sessionid = 6 });
        Assert.Equal((1u, 2u, 3u, 4u, 5u, 6u), (loser.loser_roleid, loser.loser_gatewayid, loser.winer_roleid, loser.winer_gatewayid, loser.duel_time, loser.sessionid));
        Assert.Equal(3u, RoundTrip(new PBMsgLoserDoEquipResponse { roleid = 3 }).roleid);
        // memberlist is a repeated integer field; joining it as "2,3" checks both its count and
        // its order.
        var save = RoundTrip(new PBMsgSaveTeamInfoToSpanWildRequest { leaderid = 1, memberlist = { 2, 3 }, campid = 5 });
        Assert.Equal(("2,3", 5u), (string.Join(",", save.memberlist), save.campid));
        Assert.Equal(2, RoundTrip(new PBMsgRksFireworksActInfo { status = 2 }).status);
        Assert.Equal(3, RoundTrip(new PBMsgRksFireworksActScoreNotice { cur_score = 3 }).cur_score);
        Assert.Equal(40, RoundTrip(new PBMsgRksFireworksOpenNotice { act_percent = 40 }).act_percent);
        var shard = RoundTrip(new PBMsgSpanWildShardNotice { gatewayid = 1, campid = 2, isup = true });
        Assert.Equal((1u, 2u, true), (shard.gatewayid, shard.campid, shard.isup));
        var fight = RoundTrip(new PBMsgPetBattleFightDataRequest { challenger_role_id = 1, request_key = 2, is_request_robot = true });
        Assert.Equal((1u, 2u, true), (fight.challenger_role_id, fight.request_key, fight.is_request_robot));
        var fightData = RoundTrip(new PBMsgPetBattleFightDataResponse { challenger_role_id = 2, my_rank = 4 });
        Assert.Equal((2u, 4u), (fightData.challenger_role_id, fightData.my_rank));
        var result = RoundTrip(new PBMsgPetBattleResultNotice { challenger_role_id = 1, fighter_role_id = 2, is_win = true, is_fighter_robot = true, fighter_rank = 5 });
        Assert.Equal((1u, 2u, true, true, 5u), (result.challenger_role_id, result.fighter_role_id, result.is_win, result.is_fighter_robot, result.fighter_rank));
        var attachment = RoundTrip(new PBAttachment { sheet_id = 610001, quantity = 3, bind = true, item_desc = "Three roses" });
        Assert.Equal((true, "Three roses"), (attachment.bind, attachment.item_desc));
        var bet = RoundTrip(new PBBetlist { bet_lv = 2, byb_val = 500 });
        Assert.Equal((2, 500), (bet.bet_lv, bet.byb_val));
        Assert.Equal(20, RoundTrip(new PBCampChatLevelTable { level = 30, maxchatallowed = 20 }).maxchatallowed);
        var field = RoundTrip(new PBSpanBattleField { AddbuffoftenBekill = 31, dungeon_sheet = "d1", NoAfkWinReward = "w", NoAfkLoseReward = "l" });
        Assert.Equal((31, "d1", "w", "l"), (field.AddbuffoftenBekill, field.dungeon_sheet, field.NoAfkWinReward, field.NoAfkLoseReward));
        var contact = RoundTrip(new PBFriendServerAddContactRequest { src_char_id = 1, dest_char_id = 2 });
        Assert.Equal((1ul, 2ul), (contact.src_char_id, contact.dest_char_id));
        var energy = RoundTrip(new PBFriendServerAddEnergyNotice { src_char_id = 1, enerty_count = 5 });
        Assert.Equal((1ul, 5ul), (energy.src_char_id, energy.enerty_count));
        var watch = RoundTrip(new PBMsgEGSSpanImbattleWatchingRequest { role_id = 1, match_id = 2, battle_id = 3, src_gateway_id = 4, src_camp_id = 5, char_id = 6 });
        Assert.Equal((3ul, 4u, 5u, 6ul), (watch.battle_id, watch.src_gateway_id, watch.src_camp_id, watch.char_id));
        Assert.Equal(502u, RoundTrip(new PBMsgFlushPetPvPMatchInfoResponse { ret_code = 1, my_role_id = 502 }).my_role_id);
        var grant = RoundTrip(new PBMsgMailGrantItem { char_role_id = 7, mail = new PBMailGrantItem { mail_body = 8, log_action = 9 } });
        Assert.Equal((7u, 8, 9), (grant.char_role_id, grant.mail.mail_body, grant.mail.log_action));
        var married = RoundTrip(new PBServerMarriageMarryResponse { ret_code = 1, leader_id = 3, member_id = 4, marriage_index = 6, friend_list = new PBServerMarriageFriend { friend_id = { 5 } } });
        Assert.Equal((3ul, 4ul, 6u, 5u), (married.leader_id, married.member_id, married.marriage_index, married.friend_list.friend_id[0]));
        Assert.Equal(502u, RoundTrip(new PBMsgBattleRecordResponse { ret_code = 1, my_role_id = 502 }).my_role_id);
        Assert.Equal(7, RoundTrip(new PBMsgMagicPetRestResponse { ret_code = 1, rest_magic_pet_id = 7 }).rest_magic_pet_id);
        var friend = RoundTrip(new PBFriendServerAddFriendOneRequest { src_char_id = 1, dest_char_id = 2 });
        Assert.Equal((1ul, 2ul), (friend.src_char_id, friend.dest_char_id));
        var quest = RoundTrip(new PBServerQuestOpEventNotice { char_id = 1, event_type = "kill", event_count = 3 });
        Assert.Equal(("kill", 3), (quest.event_type, quest.event_count));
        var train = RoundTrip(new PBMsgMagicPetProTrainRequest { magic_pet_id = 1, pro_slot_id = 2 });
        Assert.Equal((1, 2), (train.magic_pet_id, train.pro_slot_id));
        var vector = RoundTrip(new PBConfigSpimVector { position_x = 1.5f, position_y = 2.5f });
        Assert.Equal((1.5f, 2.5f), (vector.position_x, vector.position_y));
        // follow_open_ctrl = 0 is the default value, so it reads back as 0 whether or not the
        // encoder writes it; the other four fields carry the check.
        var team = RoundTrip(new PBConfigTeam { base_info = new PBTeamBaseInfo { offline_keep_team_seconds = 60, callfriend_alive = 300 }, follow_info = new PBTeamFollowInfo { order_keep_second = 5, follow_change_speed = 3000, follow_open_ctrl = 0 } });
        Assert.Equal((60, 300, 5, 3000, 0), (team.base_info.offline_keep_team_seconds, team.base_info.callfriend_alive, team.follow_info.order_keep_second, team.follow_info.follow_change_speed, team.follow_info.follow_open_ctrl));
    }

    /// <summary>
    /// Builds a GameplayMessage around pb, serializes it the way the client sends it, then reads
    /// the bytes back as a receiver would and returns the decoded body. The message id is fixed
    /// because only the body is compared.
    /// </summary>
    static T RoundTrip<T>(T pb) where T : class
    {
        var msg = new GameplayMessage();
        msg.Build(EDalrotecMessageId.MSG_StartPlay_Request, pb);
        var s = new BitMemStream();
        msg.SerialTo(ref s);
        // Every stream read from in this class is created with true and then given its bytes
        // through SetData.
        var read = new BitMemStream(true);
        read.SetData(Bytes(s));
        uint id = 0, seq = 0;
        // SerialTo puts the message id and then a sequence number before the body; both must be
        // consumed, in this order, before ReadPB reaches the body.
        read.Serial(ref id); read.Serial(ref seq);
        return read.ReadPB<T>();
    }

    // ---- helpers: the server's side of the wire (u32 big-endian length, then a BitMemStream) ----

    static byte[] Bytes(BitMemStream s)
    {
        // Length() is the count of bytes written, rounded up from bits (see the 243-bit stream
        // below), so only that prefix of Buffer() is copied.
        var b = new byte[s.Length()];
        Array.Copy(s.Buffer(), b, b.Length);
        return b;
    }

    static void WriteFrame(NetworkStream ns, BitMemStream s)
    {
        var body = Bytes(s);
        // The length goes out most significant byte first: a 300-byte body gives 00 00 01 2C.
        var len = new byte[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length };
        ns.Write(len, 0, 4);
        ns.Write(body, 0, body.Length);
    }

    /// <summary>
    /// Reads one frame laid out as WriteFrame writes it and wraps the body in a reading stream.
    /// </summary>
    static BitMemStream ReadFrame(NetworkStream ns)
    {
        var len = ReadFully(ns, 4);
        // The four length bytes are joined back in the same big-endian order, so 00 00 01 2C asks
        // for 300 bytes.
        var body = ReadFully(ns, (len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]);
        var s = new BitMemStream(true);
        s.SetData(body);
        return s;
    }

    static byte[] ReadFully(NetworkStream ns, int n)
    {
        var b = new byte[n];
        for (int read = 0; read < n;)
        {
            // A single Read can return fewer bytes than asked, so the loop keeps reading until n
            // have arrived; a return of 0 means the peer closed, and the assert fails the test
            // rather than looping forever.
            int r = ns.Read(b, read, n - read);
            Assert.True(r > 0, "connection closed");
            read += r;
        }
        return b;
    }

    /// <summary>
    /// Writes the prefix that comes before a message id in a proto frame: a one-bit flag set to
    /// true, then the proto action code in two bits. The client's own frames start the same way, as
    /// the send test below reads back.
    /// </summary>
    static void ProtoHeader(BitMemStream s)
    {
        bool small = true;
        uint code = T3Network.Action.ACTION_PROTO_CODE;
        s.Serial(ref small);
        s.Serial(ref code, 2);
    }

    /// <summary>
    /// Calls UpdateNetwork on the test's own thread between 10 ms sleeps. It stops as soon as
    /// done() is true or after 200 rounds (about two seconds) and does not fail by itself, so the
    /// caller's asserts report a timeout.
    /// </summary>
    static void Pump(NetManager net, Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
        {
            net.UpdateNetwork(0.01f);
            Thread.Sleep(10);
        }
    }

    static (TcpListener, NetManager, TcpClient) Connect()
    {
        // Port 0 lets the system choose a free port; the real port is read back from
        // LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var net = new NetManager();
        // BeginConnectServer returns true here once connected; against a closed port it returns
        // false (see the last test).
        Assert.True(net.BeginConnectServer("127.0.0.1", port, AddressFamily.InterNetwork, true));
        // AcceptTcpClient blocks until the client's connection is queued. The caller owns the
        // listener, the manager and the server socket and must close all three.
        var server = listener.AcceptTcpClient();
        Assert.True(net.IsConnected());
        return (listener, net, server);
    }

    // ---- streams ----

    [Fact]
    public void BitMemStreamPacksBitsAndReadsThemBack()
    {
        var w = new BitMemStream();
        bool flag = true; uint two = 2; int neg = -5; string text = "héllo"; string wide = "宠物"; ulong big = 0x0123456789ABCDEFUL;
        w.Serial(ref flag);
        w.Serial(ref two, 2);
        w.Serial(ref neg);
        w.Serial(ref text);
        w.SerialUnicodeString(ref wide);
        w.SerialUInt64(ref big);
        // Traced: 3 bits for the bool and the two-bit value, 32 for the int, 32 plus 6×8 for the
        // UTF-8 string (é takes two bytes), 32 plus 2×16 for the two UTF-16 units, and 64 for the
        // ulong, giving 243 bits.
        Assert.Equal(3 + 32 + 32 + 6 * 8 + 32 + 2 * 16 + 64, w.GetPosInBit());
        // (243 + 7) / 8 = 31: Length() counts whole bytes, including the partly filled last one.
        Assert.Equal((w.GetPosInBit() + 7) / 8, w.Length());

        var r = new BitMemStream(true);
        r.SetData(Bytes(w));
        bool f2 = false; uint t2 = 0; int n2 = 0; string s2 = null, u2 = null; ulong b2 = 0;
        // Reads must repeat the writes' order and widths; reading the two-bit value with another
        // width would shift every later field.
        r.Serial(ref f2); r.Serial(ref t2, 2); r.Serial(ref n2); r.Serial(ref s2); r.SerialUnicodeString(ref u2); r.SerialUInt64(ref b2);
        Assert.True(f2);
        Assert.Equal(2u, t2);
        Assert.Equal(-5, n2);
        Assert.Equal("héllo", s2);
        Assert.Equal("宠物", u2);
        Assert.Equal(big, b2);
        // An int is written most significant bit first: after 3 header bits, -5 = 0xFFFFFFFB.
        Assert.Equal(0b1101_1111, Bytes(w)[0]);
    }

    [Fact]
    public void ActionFactoryPacksAGenericActionThatUnpacksWithItsMessage()
    {
        var action = new ActionGeneric();
        uint body = 0xCAFE;
        action.Message.Serial(ref body);
        var frame = new BitMemStream();
        ActionFactory.Pack(action, ref frame);
        // Size gives the packed action in bits, and it must equal the number of bits Pack wrote.
        Assert.Equal((int)ActionFactory.Size(action), frame.GetPosInBit());

        var read = new BitMemStream(true);
        read.SetData(Bytes(frame));
        // Unpack chooses the action type from the frame; the as cast yields null for any other
        // type, which NotNull catches.
        var got = ActionFactory.Unpack(ref read) as ActionGeneric;
        Assert.NotNull(got);
        uint back = 0;
        got.Message.Serial(ref back);
        Assert.Equal(0xCAFEu, back);
    }

    [Fact]
    public void SheetRecordsWrittenByMemStreamAreReadBySheetSerialCommon()
    {
        // A DfnClothColor record as SerialDfn reads it: Int32 length, then the record's bytes
        // (role as UInt32 count + UTF-16 units, then a list of DfnRGBA records).
        var rgba = new MemStream();
        // Four Int32 values make one DfnRGBA record of 16 bytes; the asserts read its second and
        // fourth as ColorG and ColorA.
        foreach (int c in new[] { 10, 20, 30, 255 }) { int v = c; rgba.Serial(ref v); }
        var cloth = new MemStream();
        // The role is a UInt32 count of UTF-16 units (4 for "Hero"), followed by one UInt16 per
        // unit.
        uint n = 4; cloth.Serial(ref n);
        foreach (char ch in "Hero") { ushort u = ch; cloth.Serial(ref u); }
        int count = 1; cloth.Serial(ref count);
        // The RGBA record is embedded with the same framing as the whole record: an Int32 length,
        // then its bytes.
        int rlen = rgba.Length(); cloth.Serial(ref rlen);
        for (int i = 0; i < rlen; i++) cloth.Serial(ref rgba.Buffer()[i]);
        var file = new MemStream();
        // Sizes traced: rgba is 16 bytes; cloth is 4 + 8 + 4 + 4 + 16 = 36; file is 4 + 36 = 40.
        int clen = cloth.Length(); file.Serial(ref clen);
        for (int i = 0; i < clen; i++) file.Serial(ref cloth.Buffer()[i]);

        var reader = new MemStream(file.Buffer(), file.Length(), true);
        DfnClothColor dfn = null;
        SheetSerialCommon.SerialDfn(ref reader, ref dfn);
        Assert.Equal("Hero", dfn.Role);
        Assert.Single(dfn.Color);
        Assert.Equal(20, dfn.Color[0].ColorG);
        Assert.Equal(255, dfn.Color[0].ColorA);
        // The reader must end exactly at 40, the file's length, so SerialDfn consumed the length
        // prefix and every byte it announced, and nothing more.
        Assert.Equal(file.Length(), reader.GetPos());
    }

    [Fact]
    public void MemStreamRefusesToReadPastItsEnd()
    {
        // Three bytes cannot hold a four-byte Int32.
        var reader = new MemStream(new byte[] { 1, 0, 0 }, 3, true);
        int v = 0;
        Assert.Throws<EndOfStreamException>(() => reader.Serial(ref v));
        // A string whose length overruns the data is refused too, not read as garbage.
        var s = new MemStream(new byte[] { 200, 0, 0, 0, 65 }, 5, true);
        string str = null;
        // The first four bytes claim a far longer string than the single byte left after them.
        Assert.Throws<EndOfStreamException>(() => s.Serial(ref str));
    }

    [Fact]
    public void ReadPBOfATruncatedBodyGivesNull()
    {
        var w = new BitMemStream();
        var body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, new PBChatContent { chat_channel = 1, sender_name = "abc" });
        w.Serial(ref body);
        var cut = Bytes(w);
        var r = new BitMemStream(true);
        // Dropping the last two bytes leaves the body shorter than it was written; ReadPB answers
        // with null rather than throwing or returning a partly filled object.
        r.SetData(cut.AsSpan(0, cut.Length - 2).ToArray());
        Assert.Null(r.ReadPB<PBChatContent>());
    }

    // ---- dispatch ----

    [Fact]
    public void MessageIdWithCodeBitReachesHandlerRegisteredForPlainId()
    {
        uint id = (uint)EDalrotecMessageId.MSG_DungeonSkip_Response;   // an id no handler group claims
        PBChatContent got = null;
        // The handler is registered under the plain id, without flag bits.
        DalrotecMessageManager.Instance.AddDalrotecMessageHandler(id, (ref BitMemStream s) => got = s.ReadPB<PBChatContent>());

        var w = new BitMemStream();
        // Bit 0x4000 in the id marks that an Int32 code follows it; dispatch still finds the
        // handler registered for the plain id, stores 45010 in MessageCode and passes the stream
        // on at the body.
        uint flagged = id | 0x4000; int code = 45010;
        w.Serial(ref flagged);
        w.Serial(ref code);
        var body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, new PBChatContent { chat_channel = 2, sender_name = "lin" });
        w.Serial(ref body);
        var r = new BitMemStream(true);
        r.SetData(Bytes(w));
        DalrotecMessageManager.Instance.ExecuteDalrotecMessage(r);

        Assert.NotNull(got);
        Assert.Equal("lin", got.sender_name);
        Assert.Equal(45010, DalrotecMessageManager.Instance.MessageCode);

        // Without the code bits no code is read and the last one is cleared.
        var w2 = new BitMemStream();
        // Only the bare id is written, with no code and no body.
        w2.Serial(ref id);
        var r2 = new BitMemStream(true);
        r2.SetData(Bytes(w2));
        DalrotecMessageManager.Instance.ExecuteDalrotecMessage(r2);
        Assert.Equal(0, DalrotecMessageManager.Instance.MessageCode);
    }

    /// <summary>
    /// Appends a MSG_Chat_Response id (with no code bit) and its protobuf body to s and returns s.
    /// A caller can therefore write ProtoHeader first for a socket frame, or pass an empty stream
    /// for direct dispatch.
    /// </summary>
    static BitMemStream ChatResponse(BitMemStream s, TChatChannel channel, ulong sender, string text)
    {
        uint id = (uint)EDalrotecMessageId.MSG_Chat_Response;
        s.Serial(ref id);
        var body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, new PBChatContent { chat_channel = (uint)channel, sender_id = sender, sender_name = "mei", chat_content = new PBStr { original_str = text } });
        s.Serial(ref body);
        return s;
    }

    [Fact]
    public void ChatResponseFromServerReachesChatManagerThroughTheHandlersInitMsgRegisters()
    {
        T3StringManager.StringManagerParser.instance().Init();
        // InitMsg gets an empty XML tree; the test relies on this call to register the handlers
        // that take MSG_Chat_Response to the chat manager.
        GameClient.GetInstance().InitMsg(Encoding.UTF8.GetBytes("<root/>"));
        var events = Singleton<ClientEventManager>.GetInstance();
        var got = new List<string>();
        // GENewChatChanged carries the channel first and text in its next two parameters;
        // GEShowChannelChanged carries the formatted line first and the channel second.
        ClientEventManager.VoidDelegate onNew = e => got.Add(e.GetParameter<TChatChannel>(0) + " " + e.GetParameter<string>(1) + " " + e.GetParameter<string>(2));
        ClientEventManager.VoidDelegate onShow = e => got.Add(e.GetParameter<TChatChannel>(1) + " " + e.GetParameter<string>(0));
        events.AddProcessFunction(GameEventID.GENewChatChanged, onNew);
        events.AddProcessFunction(GameEventID.GEShowChannelChanged, onShow);
        var (listener, net, server) = Connect();
        try
        {
            var frame = new BitMemStream();
            ProtoHeader(frame);
            // The frame is ProtoHeader followed by the chat message, in the order a game server
            // frame starts.
            WriteFrame(server.GetStream(), ChatResponse(frame, TChatChannel.universe, 77, "hello"));

            // Events are only delivered when OnUpdate runs, so the pump's predicate calls it
            // between network updates.
            Pump(net, () => { events.OnUpdate(); return got.Count > 0; });
            // The chat list gets the sender header and the text; the chat window gets one world line.
            const string who = "[E=29,77,mei,0][S=ChtPlayer]◆mei[/S][/E]";
            Assert.Equal(new[] { "universe [S=ChnWorld]" + who + "[/S]  hello", "universe [S=ChnWorld]世界[/S]" + who + ": hello" }, got);
        }
        finally
        {
            events.RemoveProcessFunction(GameEventID.GENewChatChanged, onNew);
            events.RemoveProcessFunction(GameEventID.GEShowChannelChanged, onShow);
            net.CloseAndJoin(); server.Close(); listener.Stop();
        }
    }

    [Fact]
    public void BlacklistedSenderIsDroppedOnGuildChatButNotOnWorldChat()
    {
        GameClient.GetInstance().InitMsg(Encoding.UTF8.GetBytes("<root/>"));
        var friends = Singleton<FriendManager>.GetInstance();
        // Char id 88 matches the sender of both messages below.
        friends.mBlackList.Add(new FriendDate { char_base = new PBCharFriendBase { char_id = 88 } });
        var events = Singleton<ClientEventManager>.GetInstance();
        var got = new List<string>();
        ClientEventManager.VoidDelegate onNew = e => got.Add(e.GetParameter<TChatChannel>(0) + " " + e.GetParameter<string>(2));
        events.AddProcessFunction(GameEventID.GENewChatChanged, onNew);
        try
        {
            // Guild first, world second; only the second is expected to raise an event.
            foreach (var (channel, text) in new[] { (TChatChannel.guild, "psst"), (TChatChannel.universe, "hi all") })
            {
                var r = new BitMemStream(true);
                // No ProtoHeader here: ExecuteDalrotecMessage takes a stream that starts at the
                // message id.
                r.SetData(Bytes(ChatResponse(new BitMemStream(), channel, 88, text)));
                DalrotecMessageManager.Instance.ExecuteDalrotecMessage(r);
            }
            // One OnUpdate delivers whatever both dispatches queued.
            events.OnUpdate();
            Assert.Equal(new[] { "universe hi all" }, got);
        }
        finally { events.RemoveProcessFunction(GameEventID.GENewChatChanged, onNew); friends.mBlackList.Clear(); }
    }

    [Fact]
    public void ProtoMessageSentByClientArrivesFramedWithIdSequenceAndBody()
    {
        var (listener, net, server) = Connect();
        try
        {
            var msg = new GameplayMessage();
            msg.Build(EDalrotecMessageId.MSG_StartPlay_Request, new PBChatRequire { chat_channel = 5, chat_content = "hi" });
            Assert.True(net.SendProtoMessage(msg, true));

            var s = ReadFrame(server.GetStream());
            bool small = false; uint code = 0, id = 0, seq = 0;
            // The frame reads in the order the client wrote it: the one-bit flag, the two-bit
            // action code, the message id, the sequence number, and then the body.
            s.Serial(ref small); s.Serial(ref code, 2); s.Serial(ref id); s.Serial(ref seq);
            Assert.True(small);
            Assert.Equal((uint)T3Network.Action.ACTION_PROTO_CODE, code);
            Assert.Equal((uint)EDalrotecMessageId.MSG_StartPlay_Request, id);
            // The first proto message sent by a new NetManager carries sequence 1.
            Assert.Equal(1u, seq);
            var pb = s.ReadPB<PBChatRequire>();
            Assert.Equal(5u, pb.chat_channel);
            Assert.Equal("hi", pb.chat_content);
        }
        finally { net.CloseAndJoin(); server.Close(); listener.Stop(); }
    }

    [Fact]
    public void NamedMessagesTravelBothWaysWithTheirXmlHeaders()
    {
        // Names are addressed as BRANCH:LEAF; this tree gives USER three leaves and PVE one.
        var xml = "<root><branch name=\"USER\"><leaf name=\"LOGIN\"/><leaf name=\"REQUIRE_FEST\"/><leaf name=\"QUIT\"/></branch>"
            + "<branch name=\"PVE\"><leaf name=\"CANCLE_MATCH\"/></branch></root>";
        var (listener, net, server) = Connect();
        try
        {
            net.InitGenericMsg(Encoding.UTF8.GetBytes(xml));
            // A name missing from the tree is refused, and nothing is registered.
            Assert.False(net.AddActionGenericDelegate("USER:NOT_THERE", (ref BitMemStream s) => { }));
            uint got = 0;
            Assert.True(net.AddActionGenericDelegate("PVE:CANCLE_MATCH", (ref BitMemStream s) => s.Serial(ref got)));

            // Client -> server: the sender's stream holds the header and the body.
            var outMsg = new BitMemStream();
            // The header for the name goes into the stream first, so the body is written after it.
            Assert.True(GenericXmlMsgHeaderManager.Instance.PushNameToStream("USER:REQUIRE_FEST", ref outMsg));
            uint day = 9; outMsg.Serial(ref day);
            Assert.True(net.SendActionGeneric(outMsg));
            // SendActionGeneric leaves the caller's stream empty once it is sent.
            Assert.Equal(0, outMsg.Length());
            var s1 = ReadFrame(server.GetStream());
            var act = ActionFactory.Unpack(ref s1) as ActionGeneric;
            var m = act.Message;
            // PopNameFromStream reads the header back to the same name and leaves m at the body.
            Assert.Equal("USER:REQUIRE_FEST", GenericXmlMsgHeaderManager.Instance.PopNameFromStream(ref m));
            uint day2 = 0; m.Serial(ref day2);
            Assert.Equal(9u, day2);

            // Server -> client: dispatched by name.
            var reply = new ActionGeneric();
            var body = reply.Message;
            // The server side builds its reply with the same tree, because both ends use the one
            // singleton in this process.
            GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVE:CANCLE_MATCH", ref body);
            uint sheet = 4242; body.Serial(ref sheet);
            var frame = new BitMemStream();
            ActionFactory.Pack(reply, ref frame);
            WriteFrame(server.GetStream(), frame);
            // The handler registered for PVE:CANCLE_MATCH reads 4242 into got; the pump stops once
            // got is non-zero.
            Pump(net, () => got != 0);
            Assert.Equal(4242u, got);
        }
        finally { net.CloseAndJoin(); server.Close(); listener.Stop(); }
    }

    [Fact]
    public void UnknownMessageNameWritesNothing()
    {
        GenericXmlMsgHeaderManager.Instance.Init(Encoding.UTF8.GetBytes("<root><b name=\"A\"><l name=\"B\"/></b></root>"));
        var s = new BitMemStream();
        // A:C names a leaf that A does not have, and "A" alone names only a branch; both are
        // refused.
        Assert.False(GenericXmlMsgHeaderManager.Instance.PushNameToStream("A:C", ref s));
        Assert.False(GenericXmlMsgHeaderManager.Instance.PushNameToStream("A", ref s));
        // A refused name leaves the stream untouched, not half written.
        Assert.Equal(0, s.GetPosInBit());
    }

    [Fact]
    public void ConnectingToAClosedPortFailsAndSendsNothing()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The port was free a moment ago and nothing listens on it now, so the connect is refused.
        listener.Stop();
        var net = new NetManager();
        Assert.False(net.BeginConnectServer("127.0.0.1", port, AddressFamily.InterNetwork, true));
        // The failure also shows in State and IsConnected, and a send on the failed manager
        // returns false.
        Assert.Equal(NetState.State_ConnectFailed, net.State);
        Assert.False(net.IsConnected());
        Assert.False(net.SendActionGeneric(new BitMemStream()));
    }
}
