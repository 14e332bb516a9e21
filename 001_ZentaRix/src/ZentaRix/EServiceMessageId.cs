/*
 * Assigns fixed integer identifiers to the messages exchanged between server processes. Each
 * member carries a protobuf-net name and value and an XmlSerializer string, so its wire number and
 * XML text stay fixed even if the C# member is renamed. Values fall into ranges that start near
 * round numbers and share name prefixes: 1–16, MSG_GM_ from 101, MSG_CONSIGN_ from 201, MSG_TEAM_
 * from 500, guild names from 1500, and so on up to 37044, with unused gaps between ranges.
 * Declaration order does not set the values: the 10001–10004 range is declared last, after 37044.
 * Changing any number changes what a peer reads for that message, while adding a member in an
 * unused gap leaves existing messages untouched.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// The type-level attributes pin the names protobuf-net and XmlSerializer use for the enum
    /// itself, so renaming the C# type leaves serialized type names as they are. No underlying type
    /// is given, so it is int; every value here, up to 37044, fits. No member is 0, so
    /// default(EServiceMessageId), and any field never set, holds 0, which ToString prints as "0"
    /// and Enum.IsDefined rejects. Enum.GetValues returns members sorted by numeric value, not in
    /// declaration order, so the 10001 range comes before 35000 there.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"EServiceMessageId")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "EServiceMessageId")]
    public enum EServiceMessageId
    {

        /// <summary>
        /// Lowest value in the enum and first of the MSG_ROLE_ names, which take 1 through 4.
        /// Protobuf encodes enum values as varints, and any value from 1 to 127 takes a single
        /// byte, so this one is written as 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ROLE_ENTER_EGS", Value = 1)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ROLE_ENTER_EGS")]
        MSG_ROLE_ENTER_EGS = 1,

        /// <summary>
        /// Takes the next integer after the enter member. Its ProtoEnumAttribute Value repeats the
        /// C# number, so the wire value and a plain (int) cast both give 2.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ROLE_LEAVE_EGS", Value = 2)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ROLE_LEAVE_EGS")]
        MSG_ROLE_LEAVE_EGS = 2,

        /// <summary>
        /// Sits between leave and sync with no spare number, so a new MSG_ROLE_ member cannot go in
        /// this run without renumbering, and renumbering changes what existing peers read for 3 and
        /// 4.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ROLE_DELETE", Value = 3)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ROLE_DELETE")]
        MSG_ROLE_DELETE = 3,

        /// <summary>
        /// Closes the MSG_ROLE_ run; values 5 through 10 are unassigned before the next run begins
        /// at 11, leaving room to add members there without moving any number.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ROLE_SYNC", Value = 4)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ROLE_SYNC")]
        MSG_ROLE_SYNC = 4,

        /// <summary>
        /// Opens the run 11 to 16, whose names do not share one prefix. The request takes 11 and
        /// its response 12, one apart, written as varint bytes 0x0B and 0x0C.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_TO_GATE_REGISTER_REQUEST", Value = 11)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_TO_GATE_REGISTER_REQUEST")]
        MSG_EGS_TO_GATE_REGISTER_REQUEST = 11,

        /// <summary>
        /// Response partner of the 11 request, numbered one higher; the database pair that follows
        /// repeats the same request-then-response spacing with 13 and 14.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_TO_GATE_REGISTER_RESPONSE", Value = 12)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_TO_GATE_REGISTER_RESPONSE")]
        MSG_EGS_TO_GATE_REGISTER_RESPONSE = 12,

        /// <summary>
        /// Request at 13 whose response is the next value, 14; in varint form 13 is the single byte
        /// 0x0D.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DB_OP_REQUEST", Value = 13)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DB_OP_REQUEST")]
        MSG_DB_OP_REQUEST = 13,

        /// <summary>
        /// Response at 14, one above its request; both stay in one-byte varint range because they
        /// are below 128.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DB_OP_RESPONSE", Value = 14)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DB_OP_RESPONSE")]
        MSG_DB_OP_RESPONSE = 14,

        /// <summary>
        /// Stands alone at 15 with no paired request or response name in this run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATEWAY_DOWN", Value = 15)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATEWAY_DOWN")]
        MSG_GATEWAY_DOWN = 15,

        /// <summary>
        /// Last member of the 11–16 run; values 17 through 100 are unassigned, so the MSG_GM_ run
        /// that follows starts at 101.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_KICK_ROLE_LIST_NOTICE", Value = 16)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_KICK_ROLE_LIST_NOTICE")]
        MSG_KICK_ROLE_LIST_NOTICE = 16,


        /// <summary>
        /// Starts the MSG_GM_ run, which takes every value from 101 to 116 in declaration order. At
        /// 101 the value still fits one varint byte, 0x65, as do all MSG_GM_ values since the
        /// highest is 116.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_KICK_ROLE", Value = 101)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_KICK_ROLE")]
        MSG_GM_KICK_ROLE = 101,

        /// <summary>
        /// Second MSG_GM_ value. The XmlEnumAttribute text is matched exactly when XML is read, so
        /// the spelling inside the string, not the C# member name, is what XML data must contain.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_ANNOUCE", Value = 102)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_ANNOUCE")]
        MSG_GM_ANNOUCE = 102,

        /// <summary>
        /// 103 is written as the varint byte 0x67. Like the other MSG_GM_ names it keeps its number
        /// if the member is moved within the source, since the value is explicit.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_MOVE_ROLE", Value = 103)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_MOVE_ROLE")]
        MSG_GM_MOVE_ROLE = 103,

        /// <summary>
        /// Paired by name with the cancel member at 105, one value higher, so the two can be told
        /// apart by a single integer comparison.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_SHUTUP", Value = 104)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_SHUTUP")]
        MSG_GM_SHUTUP = 104,

        /// <summary>
        /// Follows directly after the value it is named against, 104; a switch on this enum needs a
        /// separate case for each, since they share no bits in a meaningful way.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_CANCEL_SHUTUP", Value = 105)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_CANCEL_SHUTUP")]
        MSG_GM_CANCEL_SHUTUP = 105,

        /// <summary>
        /// First of two MSG_GM_ names about groups, at 106; its companion sits directly after at
        /// 107.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_TRANSFER_GROUP", Value = 106)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_TRANSFER_GROUP")]
        MSG_GM_TRANSFER_GROUP = 106,

        /// <summary>
        /// Second group-related MSG_GM_ value, 107, varint byte 0x6B.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_DELETE_GROUP", Value = 107)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_DELETE_GROUP")]
        MSG_GM_DELETE_GROUP = 107,

        /// <summary>
        /// 108 sits between the group names and the mail name; the values follow declaration order
        /// rather than any grouping by name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_RENAME_ROLE", Value = 108)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_RENAME_ROLE")]
        MSG_GM_RENAME_ROLE = 108,

        /// <summary>
        /// Singular mail name at 109. The plural form is not adjacent but at 113, so code that
        /// treats both must list 109 and 113 explicitly rather than a range.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_SEND_MAIL", Value = 109)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_SEND_MAIL")]
        MSG_GM_SEND_MAIL = 109,

        /// <summary>
        /// First of three MSG_GM_RECOVER_ names; the other two take 114 and 115, so a range test
        /// over 110–115 would also catch 111, 112 and 113.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_RECOVER_ROLE", Value = 110)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_RECOVER_ROLE")]
        MSG_GM_RECOVER_ROLE = 110,

        /// <summary>
        /// Sits at 111 between two recover names, which is why the recover values do not form one
        /// contiguous range.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_CLEAR_ITEM", Value = 111)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_CLEAR_ITEM")]
        MSG_GM_CLEAR_ITEM = 111,

        /// <summary>
        /// 112 is written as varint byte 0x70 and lies inside the one-byte range like every other
        /// MSG_GM_ value.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_COMMAND", Value = 112)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_COMMAND")]
        MSG_GM_COMMAND = 112,

        /// <summary>
        /// Plural mail name at 113, four above the singular name at 109; XML for the two differs
        /// only by the trailing S in the attribute string.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_SEND_MAILS", Value = 113)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_SEND_MAILS")]
        MSG_GM_SEND_MAILS = 113,

        /// <summary>
        /// Second recover name at 114, directly followed by the third at 115.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_RECOVER_PET", Value = 114)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_RECOVER_PET")]
        MSG_GM_RECOVER_PET = 114,

        /// <summary>
        /// Third recover name at 115; with 114 it forms the only contiguous pair of recover values.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_RECOVER_ITEM", Value = 115)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_RECOVER_ITEM")]
        MSG_GM_RECOVER_ITEM = 115,

        /// <summary>
        /// Highest MSG_GM_ value; 117 through 200 are unassigned before the MSG_CONSIGN_ run
        /// starts.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GM_EGS_RESPONSE", Value = 116)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GM_EGS_RESPONSE")]
        MSG_GM_EGS_RESPONSE = 116,

        /// <summary>
        /// Starts the MSG_CONSIGN_ run, which takes each value from 201 to 212. From 128 upward a
        /// varint needs two bytes; 201 is written as 0xC9 0x01 (201 = 1×128 + 73, and 73 with the
        /// continuation bit set is 0xC9).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_MYLIST", Value = 201)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_MYLIST")]
        MSG_CONSIGN_MYLIST = 201,

        /// <summary>
        /// Next consecutive value, 202. The whole MSG_CONSIGN_ run still fits in a byte, since its
        /// highest value is 212 and a byte holds up to 255; no later run fits.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_LIST", Value = 202)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_LIST")]
        MSG_CONSIGN_LIST = 202,

        /// <summary>
        /// Paired by name with the down member at 204, one value apart with the MSG_CONSIGN_DOWN
        /// name in between no other.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_UP", Value = 203)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_UP")]
        MSG_CONSIGN_UP = 203,

        /// <summary>
        /// 204 follows the up member directly; its two-byte varint form is 0xCC 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_DOWN", Value = 204)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_DOWN")]
        MSG_CONSIGN_DOWN = 204,

        /// <summary>
        /// Uses the shortened GETRWD name at 205, while GETREWARD is a separate member at 208; data
        /// carrying 205 never deserializes as 208 or the reverse.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_GETRWD", Value = 205)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_GETRWD")]
        MSG_CONSIGN_GETRWD = 205,

        /// <summary>
        /// 206, varint 0xCE 0x01, between the reward names at 205 and the extended list at 207.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_BUY", Value = 206)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_BUY")]
        MSG_CONSIGN_BUY = 206,

        /// <summary>
        /// LISTEX at 207 is a separate id from LIST at 202, so handlers for one do not receive the
        /// other unless both values are matched.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_LISTEX", Value = 207)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_LISTEX")]
        MSG_CONSIGN_LISTEX = 207,

        /// <summary>
        /// The longer reward name at 208, three above the GETRWD member at 205.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_GETREWARD", Value = 208)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_GETREWARD")]
        MSG_CONSIGN_GETREWARD = 208,

        /// <summary>
        /// 209, varint 0xD1 0x01, inside the contiguous 201–212 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_TIP", Value = 209)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_TIP")]
        MSG_CONSIGN_TIP = 209,

        /// <summary>
        /// 210 is paired by name with the update member at 211, one higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_INITDATA", Value = 210)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_INITDATA")]
        MSG_CONSIGN_INITDATA = 210,

        /// <summary>
        /// 211, one above the init member; both sit near the end of the MSG_CONSIGN_ run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_UPDATEDATA", Value = 211)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_UPDATEDATA")]
        MSG_CONSIGN_UPDATEDATA = 211,

        /// <summary>
        /// Highest MSG_CONSIGN_ value; 213 through 299 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CONSIGN_UPDATEHOTITEM", Value = 212)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CONSIGN_UPDATEHOTITEM")]
        MSG_CONSIGN_UPDATEHOTITEM = 212,


        /// <summary>
        /// Starts a three-value run at 300. From here on no value fits in a byte, since 300 exceeds
        /// 255. The varint is 0xAC 0x02: 300 = 2×128 + 44, and 44 with the continuation bit is
        /// 0xAC.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BIANJING_TP_REQUIRE", Value = 300)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BIANJING_TP_REQUIRE")]
        MSG_BIANJING_TP_REQUIRE = 300,

        /// <summary>
        /// Response partner of the 300 request, one value higher, varint 0xAD 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BIANJING_TP_RESPONSE", Value = 301)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BIANJING_TP_RESPONSE")]
        MSG_BIANJING_TP_RESPONSE = 301,

        /// <summary>
        /// Closes the 300–302 run; values 303 through 399 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BIANJING_TP_CANCEL", Value = 302)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BIANJING_TP_CANCEL")]
        MSG_BIANJING_TP_CANCEL = 302,


        /// <summary>
        /// Starts a two-value run at 400, varint 0x90 0x03 (400 = 3×128 + 16).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CHAT_EX_REQUIRE", Value = 400)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CHAT_EX_REQUIRE")]
        MSG_CHAT_EX_REQUIRE = 400,

        /// <summary>
        /// Ends the 400–401 run. Its MSG_GATE_ prefix differs from the MSG_CHAT_ name before it, so
        /// ranges and name prefixes do not match one to one.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_PRIVATE_CHAT", Value = 401)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_PRIVATE_CHAT")]
        MSG_GATE_PRIVATE_CHAT = 401,


        /// <summary>
        /// Opens the MSG_TEAM_ run, which takes every value from 500 to 534. 500 is written as 0xF4
        /// 0x03, because 500 = 3×128 + 116 and 116 with the continuation bit is 0xF4.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_BUILD_REQUIRE", Value = 500)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_BUILD_REQUIRE")]
        MSG_TEAM_BUILD_REQUIRE = 500,

        /// <summary>
        /// Response to the 500 request, one value higher; several MSG_TEAM_ names use REQUIRE for
        /// the asking side and RESPONSE for the answer.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_BUILD_RESPONSE", Value = 501)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_BUILD_RESPONSE")]
        MSG_TEAM_BUILD_RESPONSE = 501,

        /// <summary>
        /// 502, the first of several MSG_TEAM_ REQUIRE names that have no RESPONSE value directly
        /// after them.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_DISMISS_REQUIRE", Value = 502)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_DISMISS_REQUIRE")]
        MSG_TEAM_DISMISS_REQUIRE = 502,

        /// <summary>
        /// Request name at 503; the matching SYNC name is not adjacent but at 515.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_CHANGE_LEADER_REQUIRE", Value = 503)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_CHANGE_LEADER_REQUIRE")]
        MSG_TEAM_CHANGE_LEADER_REQUIRE = 503,

        /// <summary>
        /// 504 is distinct from the dungeon leave name at 513; the two are separate messages with
        /// separate handlers.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_LEAVE_REQUIRE", Value = 504)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_LEAVE_REQUIRE")]
        MSG_TEAM_LEAVE_REQUIRE = 504,

        /// <summary>
        /// 505, varint 0xF9 0x03, between the leave request at 504 and the invite request at 506.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_KICK_REQUIRE", Value = 505)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_KICK_REQUIRE")]
        MSG_TEAM_KICK_REQUIRE = 505,

        /// <summary>
        /// First of three invite names, at 506, 507 and 508, which do form a contiguous range.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_INVITE_REQUIRE", Value = 506)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_INVITE_REQUIRE")]
        MSG_TEAM_INVITE_REQUIRE = 506,

        /// <summary>
        /// Middle invite name at 507, between the invite request and the invite response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_INVITE_EXAM_REQUIRE", Value = 507)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_INVITE_EXAM_REQUIRE")]
        MSG_TEAM_INVITE_EXAM_REQUIRE = 507,

        /// <summary>
        /// Invite response at 508, two above the invite request at 506 because the exam request
        /// sits between them.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_INVITE_RESPONSE", Value = 508)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_INVITE_RESPONSE")]
        MSG_TEAM_INVITE_RESPONSE = 508,

        /// <summary>
        /// Apply request at 509, directly followed by the apply answer request at 510.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_APPLY_REQUIRE", Value = 509)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_APPLY_REQUIRE")]
        MSG_TEAM_APPLY_REQUIRE = 509,

        /// <summary>
        /// 510, one above the apply request; both names end in REQUIRE, so the suffix alone does
        /// not mark which side sends.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_APPLY_ANSWER_REQUIRE", Value = 510)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_APPLY_ANSWER_REQUIRE")]
        MSG_TEAM_APPLY_ANSWER_REQUIRE = 510,

        /// <summary>
        /// System build at 511 with its response at 512, the same one-apart spacing as the 500 and
        /// 501 pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SYSTEM_BUILD", Value = 511)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SYSTEM_BUILD")]
        MSG_TEAM_SYSTEM_BUILD = 511,

        /// <summary>
        /// 512, response to the system build at 511.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SYSTEM_BUILD_RESPONSE", Value = 512)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SYSTEM_BUILD_RESPONSE")]
        MSG_TEAM_SYSTEM_BUILD_RESPONSE = 512,

        /// <summary>
        /// 513, varint 0x81 0x04 (513 = 4×128 + 1); values from 512 upward have 0x04 as the high
        /// byte until 639.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_LEAVE_TEAM_DUNGEON", Value = 513)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_LEAVE_TEAM_DUNGEON")]
        MSG_TEAM_LEAVE_TEAM_DUNGEON = 513,

        /// <summary>
        /// Start of the MSG_TEAM_ SYNC names, which occupy 514 to 524 with one name each.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_DISMISS_SYNC", Value = 514)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_DISMISS_SYNC")]
        MSG_TEAM_DISMISS_SYNC = 514,

        /// <summary>
        /// SYNC counterpart of the 503 request, twelve values later at 515.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_CHANGE_LEADER_SYNC", Value = 515)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_CHANGE_LEADER_SYNC")]
        MSG_TEAM_CHANGE_LEADER_SYNC = 515,

        /// <summary>
        /// Add member at 516, paired by name with remove member at 517.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_ADD_MEMBER_SYNC", Value = 516)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_ADD_MEMBER_SYNC")]
        MSG_TEAM_ADD_MEMBER_SYNC = 516,

        /// <summary>
        /// Remove member at 517, directly after the add member name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_REMOVE_MEMBER_SYNC", Value = 517)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_REMOVE_MEMBER_SYNC")]
        MSG_TEAM_REMOVE_MEMBER_SYNC = 517,

        /// <summary>
        /// Add applicant at 518, paired with remove applicant at 519.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_ADD_APPLICANT_SYNC", Value = 518)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_ADD_APPLICANT_SYNC")]
        MSG_TEAM_ADD_APPLICANT_SYNC = 518,

        /// <summary>
        /// 519, the remove side of the applicant pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_REMOVE_APPLICANT_SYNC", Value = 519)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_REMOVE_APPLICANT_SYNC")]
        MSG_TEAM_REMOVE_APPLICANT_SYNC = 519,

        /// <summary>
        /// 520, varint 0x88 0x04, the first of the role sync names that run to 522.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_ROLE_BASE_SYNC", Value = 520)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_ROLE_BASE_SYNC")]
        MSG_TEAM_ROLE_BASE_SYNC = 520,

        /// <summary>
        /// Enter scene at 521, paired with leave scene at 522.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_ROLE_ENTER_SCENE_SYNC", Value = 521)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_ROLE_ENTER_SCENE_SYNC")]
        MSG_TEAM_ROLE_ENTER_SCENE_SYNC = 521,

        /// <summary>
        /// Leave scene at 522, closing the three role sync names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_ROLE_LEAVE_SCENE_SYNC", Value = 522)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_ROLE_LEAVE_SCENE_SYNC")]
        MSG_TEAM_ROLE_LEAVE_SCENE_SYNC = 522,

        /// <summary>
        /// General team sync at 523, distinct from the more specific SYNC names around it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SYNC", Value = 523)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SYNC")]
        MSG_TEAM_SYNC = 523,

        /// <summary>
        /// Build sync at 524, the last of the SYNC names in this run and 24 above the build request
        /// at 500.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_BUILD_SYNC", Value = 524)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_BUILD_SYNC")]
        MSG_TEAM_BUILD_SYNC = 524,

        /// <summary>
        /// 525 has neither REQUIRE nor RESPONSE in its name and stands alone.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SET_PURPOSE", Value = 525)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SET_PURPOSE")]
        MSG_TEAM_SET_PURPOSE = 525,

        /// <summary>
        /// Purpose list request at 526, two after the set purpose name rather than one, with no
        /// response value directly following.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_PURPOSE_LIST_REQUIRE", Value = 526)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_PURPOSE_LIST_REQUIRE")]
        MSG_TEAM_PURPOSE_LIST_REQUIRE = 526,

        /// <summary>
        /// Fetch request at 527 with its response at 528.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_FETCH_TARGET_TEAM_REQUIRE", Value = 527)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_FETCH_TARGET_TEAM_REQUIRE")]
        MSG_TEAM_FETCH_TARGET_TEAM_REQUIRE = 527,

        /// <summary>
        /// Response to the 527 fetch, one value higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_FETCH_TARGET_TEAM_RESPONSE", Value = 528)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_FETCH_TARGET_TEAM_RESPONSE")]
        MSG_TEAM_FETCH_TARGET_TEAM_RESPONSE = 528,

        /// <summary>
        /// Dungeon check request at 529, response at 530.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_DUNGEON_CHECK_REQUIRE", Value = 529)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_DUNGEON_CHECK_REQUIRE")]
        MSG_TEAM_DUNGEON_CHECK_REQUIRE = 529,

        /// <summary>
        /// 530, varint 0x92 0x04, response to the 529 check.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_DUNGEON_CHECK_RESPONSE", Value = 530)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_DUNGEON_CHECK_RESPONSE")]
        MSG_TEAM_DUNGEON_CHECK_RESPONSE = 530,

        /// <summary>
        /// Match sync at 531, alone between the dungeon check pair and the signup request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_MATCH_SYNC", Value = 531)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_MATCH_SYNC")]
        MSG_TEAM_MATCH_SYNC = 531,

        /// <summary>
        /// Signup request at 532 with no response value of its own in this run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SIGNUP_REQUIRE", Value = 532)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SIGNUP_REQUIRE")]
        MSG_TEAM_SIGNUP_REQUIRE = 532,

        /// <summary>
        /// Session leave request at 533, answered at 534.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SESSION_LEAVE_REQUIRE", Value = 533)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SESSION_LEAVE_REQUIRE")]
        MSG_TEAM_SESSION_LEAVE_REQUIRE = 533,

        /// <summary>
        /// Highest MSG_TEAM_ value; 535 through 599 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_TEAM_SESSION_LEAVE_RESPONSE", Value = 534)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_TEAM_SESSION_LEAVE_RESPONSE")]
        MSG_TEAM_SESSION_LEAVE_RESPONSE = 534,


        /// <summary>
        /// Starts the MSG_WORLD_LEVEL_ run, 600 to 604, varint 0xD8 0x04 (600 = 4×128 + 88).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_LEVEL_FINISH_QUEST", Value = 600)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_LEVEL_FINISH_QUEST")]
        MSG_WORLD_LEVEL_FINISH_QUEST = 600,

        /// <summary>
        /// 601, one above the finish quest name; the run has no REQUEST or RESPONSE suffixes.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_LEVEL_UPDATE", Value = 601)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_LEVEL_UPDATE")]
        MSG_WORLD_LEVEL_UPDATE = 601,

        /// <summary>
        /// 602, varint 0xDA 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_LEVEL_AWARD", Value = 602)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_LEVEL_AWARD")]
        MSG_WORLD_LEVEL_AWARD = 602,

        /// <summary>
        /// 603, the fourth MSG_WORLD_LEVEL_ value.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_LEVEL_INFO", Value = 603)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_LEVEL_INFO")]
        MSG_WORLD_LEVEL_INFO = 603,

        /// <summary>
        /// Last MSG_WORLD_LEVEL_ value; 605 through 649 are unassigned, so the red packet run
        /// begins at 650 rather than 700.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_LEVEL_CHANGE_ICON", Value = 604)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_LEVEL_CHANGE_ICON")]
        MSG_WORLD_LEVEL_CHANGE_ICON = 604,


        /// <summary>
        /// Starts the MSG_REDPACKET_ run at 650, in the same hundred as the 600 run; varint 0x8A
        /// 0x05 (650 = 5×128 + 10).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_SHAKE_REQUEST", Value = 650)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_SHAKE_REQUEST")]
        MSG_REDPACKET_SHAKE_REQUEST = 650,

        /// <summary>
        /// Response to the 650 request, one value higher; this run keeps strict
        /// request-then-response pairs up to 657.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_SHAKE_RESPONSE", Value = 651)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_SHAKE_RESPONSE")]
        MSG_REDPACKET_SHAKE_RESPONSE = 651,

        /// <summary>
        /// Exchange request at 652, answered at 653.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_EXCHANGE_REQUEST", Value = 652)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_EXCHANGE_REQUEST")]
        MSG_REDPACKET_EXCHANGE_REQUEST = 652,

        /// <summary>
        /// 653, the exchange response, one above its request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_EXCHANGE_RESPONSE", Value = 653)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_EXCHANGE_RESPONSE")]
        MSG_REDPACKET_EXCHANGE_RESPONSE = 653,

        /// <summary>
        /// Exchange list request at 654, distinct from the plain exchange request at 652.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_EXCHANGE_LIST_REQUEST", Value = 654)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_EXCHANGE_LIST_REQUEST")]
        MSG_REDPACKET_EXCHANGE_LIST_REQUEST = 654,

        /// <summary>
        /// Response to the 654 list request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_EXCHANGE_LIST_RESPONSE", Value = 655)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_EXCHANGE_LIST_RESPONSE")]
        MSG_REDPACKET_EXCHANGE_LIST_RESPONSE = 655,

        /// <summary>
        /// Request at 656 whose response is 657, the last pair of this run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_JIFEN_REQUEST", Value = 656)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_JIFEN_REQUEST")]
        MSG_REDPACKET_JIFEN_REQUEST = 656,

        /// <summary>
        /// Highest MSG_REDPACKET_ value; 658 through 699 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_REDPACKET_JIFEN_RESPONSE", Value = 657)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_REDPACKET_JIFEN_RESPONSE")]
        MSG_REDPACKET_JIFEN_RESPONSE = 657,



        /// <summary>
        /// Starts a run of MSG_GATE_ and MSG_SPAN_ names at 700, varint 0xBC 0x05 (700 = 5×128 +
        /// 60).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_CHARINFO_REQUEST", Value = 700)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_CHARINFO_REQUEST")]
        MSG_GATE_CHARINFO_REQUEST = 700,

        /// <summary>
        /// Response to the 700 request, one value higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_CHARINFO_RESPONSE", Value = 701)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_CHARINFO_RESPONSE")]
        MSG_GATE_CHARINFO_RESPONSE = 701,

        /// <summary>
        /// Item request at 702, answered at 703.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_ITEM_REQUEST", Value = 702)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_ITEM_REQUEST")]
        MSG_GATE_ITEM_REQUEST = 702,

        /// <summary>
        /// 703, the item response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_ITEM_RESPONSE", Value = 703)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_ITEM_RESPONSE")]
        MSG_GATE_ITEM_RESPONSE = 703,

        /// <summary>
        /// 704 is a report with no paired request or response value.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_GMMAIL_REPORT", Value = 704)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_GMMAIL_REPORT")]
        MSG_GATE_GMMAIL_REPORT = 704,

        /// <summary>
        /// 705 shares the item wording with 702 but is a separate id under the MSG_SPAN_ prefix;
        /// 706 through 800 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_ITEM_REQUEST", Value = 705)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_ITEM_REQUEST")]
        MSG_SPAN_ITEM_REQUEST = 705,


        /// <summary>
        /// Starts a two-value run at 801, not 800; 800 is unassigned. Varint 0xA1 0x06 (801 = 6×128
        /// + 33).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CREATE_ARENA_RESPONSE", Value = 801)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CREATE_ARENA_RESPONSE")]
        MSG_CREATE_ARENA_RESPONSE = 801,

        /// <summary>
        /// 802 closes the run; it is a request name with no response value following it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ENTER_ARENA_REQUIRE", Value = 802)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ENTER_ARENA_REQUIRE")]
        MSG_ENTER_ARENA_REQUIRE = 802,


        /// <summary>
        /// Starts a three-name run at 901, varint 0x85 0x07; 900 itself is unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_KILL_MAP_REPORT", Value = 901)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_KILL_MAP_REPORT")]
        MSG_GUILD_KILL_MAP_REPORT = 901,

        /// <summary>
        /// Request at 902 answered at 903, after the report at 901.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_KILL_MAP_REQUEST", Value = 902)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_KILL_MAP_REQUEST")]
        MSG_GUILD_KILL_MAP_REQUEST = 902,

        /// <summary>
        /// 903, the response, last of the three names with this prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_KILL_MAP_RESPONSE", Value = 903)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_KILL_MAP_RESPONSE")]
        MSG_GUILD_KILL_MAP_RESPONSE = 903,


        /// <summary>
        /// The MSG_FRIEND_SERVER_ names begin at 904, directly after the 901–903 names rather than
        /// at a fresh hundred, and take each value up to 934.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDFRIEND_REQUEST", Value = 904)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDFRIEND_REQUEST")]
        MSG_FRIEND_SERVER_ADDFRIEND_REQUEST = 904,

        /// <summary>
        /// Response to the 904 request, one value higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDFRIEND_RESPONSE", Value = 905)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDFRIEND_RESPONSE")]
        MSG_FRIEND_SERVER_ADDFRIEND_RESPONSE = 905,

        /// <summary>
        /// 906 is a separate request from the 904 add request, with no response value directly
        /// after it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDFRIENDACK_REQUEST", Value = 906)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDFRIENDACK_REQUEST")]
        MSG_FRIEND_SERVER_ADDFRIENDACK_REQUEST = 906,

        /// <summary>
        /// Remove request at 907, answered at 908.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_REMOVEFRIEND_REQUEST", Value = 907)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_REMOVEFRIEND_REQUEST")]
        MSG_FRIEND_SERVER_REMOVEFRIEND_REQUEST = 907,

        /// <summary>
        /// 908, one above the remove request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_REMOVEFRIEND_RESPONSE", Value = 908)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_REMOVEFRIEND_RESPONSE")]
        MSG_FRIEND_SERVER_REMOVEFRIEND_RESPONSE = 908,

        /// <summary>
        /// Give and gather requests take 909 and 910 without response values between them.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_GIVEENERGY_REQUEST", Value = 909)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_GIVEENERGY_REQUEST")]
        MSG_FRIEND_SERVER_GIVEENERGY_REQUEST = 909,

        /// <summary>
        /// 910, varint 0x8E 0x07 (910 = 7×128 + 14).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_GATHERENERGY_REQUEST", Value = 910)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_GATHERENERGY_REQUEST")]
        MSG_FRIEND_SERVER_GATHERENERGY_REQUEST = 910,

        /// <summary>
        /// First of three NOTICE names in this run, at 911, 912 and 913.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_LOGIN_NOTICE", Value = 911)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_LOGIN_NOTICE")]
        MSG_FRIEND_SERVER_LOGIN_NOTICE = 911,

        /// <summary>
        /// 912, between the login notice and the add energy notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_DATASYNC_NOTICE", Value = 912)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_DATASYNC_NOTICE")]
        MSG_FRIEND_SERVER_DATASYNC_NOTICE = 912,

        /// <summary>
        /// 913, the last of the three consecutive notices.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDENERGY_NOTICE", Value = 913)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDENERGY_NOTICE")]
        MSG_FRIEND_SERVER_ADDENERGY_NOTICE = 913,

        /// <summary>
        /// Head icon request at 914, answered at 915; a separate head icon check request sits at
        /// 922.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_CHANGEHEADICON_REQUEST", Value = 914)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_CHANGEHEADICON_REQUEST")]
        MSG_FRIEND_SERVER_CHANGEHEADICON_REQUEST = 914,

        /// <summary>
        /// 915, one above the change head icon request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_CHANGEHEADICON_RESPONSE", Value = 915)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_CHANGEHEADICON_RESPONSE")]
        MSG_FRIEND_SERVER_CHANGEHEADICON_RESPONSE = 915,

        /// <summary>
        /// Plain search request at 916, followed by the condition search request at 917; neither
        /// has its own response value here.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_SEARCH_REQUEST", Value = 916)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_SEARCH_REQUEST")]
        MSG_FRIEND_SERVER_SEARCH_REQUEST = 916,

        /// <summary>
        /// 917, one after the plain search request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_CONDITIONSEARCH_REQUEST", Value = 917)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_CONDITIONSEARCH_REQUEST")]
        MSG_FRIEND_SERVER_CONDITIONSEARCH_REQUEST = 917,

        /// <summary>
        /// 918, varint 0x96 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDCONTACT_REQUEST", Value = 918)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDCONTACT_REQUEST")]
        MSG_FRIEND_SERVER_ADDCONTACT_REQUEST = 918,

        /// <summary>
        /// 919, a request name with no response value after it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_MOVETARGET_REQUEST", Value = 919)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_MOVETARGET_REQUEST")]
        MSG_FRIEND_SERVER_MOVETARGET_REQUEST = 919,

        /// <summary>
        /// 920, a notice name between two request names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_PLAYEREVENT_NOTICE", Value = 920)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_PLAYEREVENT_NOTICE")]
        MSG_FRIEND_SERVER_PLAYEREVENT_NOTICE = 920,

        /// <summary>
        /// 921 is separate from the 904 add request; a handler for one does not see the other
        /// unless both are listed.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDFRIENDONE_REQUEST", Value = 921)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDFRIENDONE_REQUEST")]
        MSG_FRIEND_SERVER_ADDFRIENDONE_REQUEST = 921,

        /// <summary>
        /// 922, the head icon check, eight values after the head icon change request at 914.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_HEADICONCHECK_REQUEST", Value = 922)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_HEADICONCHECK_REQUEST")]
        MSG_FRIEND_SERVER_HEADICONCHECK_REQUEST = 922,

        /// <summary>
        /// Start of four intimate-number names at 923 to 926: add, delete, clear and notify.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ADDFRIENDINTIMATENUM", Value = 923)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ADDFRIENDINTIMATENUM")]
        MSG_FRIEND_SERVER_ADDFRIENDINTIMATENUM = 923,

        /// <summary>
        /// 924, directly after the add name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_DELFRIENDINTIMATENUM", Value = 924)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_DELFRIENDINTIMATENUM")]
        MSG_FRIEND_SERVER_DELFRIENDINTIMATENUM = 924,

        /// <summary>
        /// 925, third of the intimate-number names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_CLEARFRIENDINTIMATENUM", Value = 925)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_CLEARFRIENDINTIMATENUM")]
        MSG_FRIEND_SERVER_CLEARFRIENDINTIMATENUM = 925,

        /// <summary>
        /// 926 closes the intimate-number group; the max notify name at 933 is separate.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_NOTIFYABOUTINTIMATENUM", Value = 926)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_NOTIFYABOUTINTIMATENUM")]
        MSG_FRIEND_SERVER_NOTIFYABOUTINTIMATENUM = 926,

        /// <summary>
        /// Is-friend request at 927 answered at 928.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ISFRIEND_REQUEST", Value = 927)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ISFRIEND_REQUEST")]
        MSG_FRIEND_SERVER_ISFRIEND_REQUEST = 927,

        /// <summary>
        /// 928, one above the is-friend request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_ISFRIEND_RESPONSE", Value = 928)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_ISFRIEND_RESPONSE")]
        MSG_FRIEND_SERVER_ISFRIEND_RESPONSE = 928,

        /// <summary>
        /// First of four update names at 929 to 932, differing only in their last word.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_NORMAL", Value = 929)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_NORMAL")]
        MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_NORMAL = 929,

        /// <summary>
        /// 930, second of the four update names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_ENEMY", Value = 930)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_ENEMY")]
        MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_ENEMY = 930,

        /// <summary>
        /// 931, third of the four update names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_BLACK", Value = 931)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_BLACK")]
        MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_BLACK = 931,

        /// <summary>
        /// 932, last of the four update names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_CONTACT", Value = 932)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_CONTACT")]
        MSG_FRIEND_SERVER_UPDATE_EGS_FRIEND_CONTACT = 932,

        /// <summary>
        /// 933, seven values after the other intimate-number names at 923–926.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_NOTIFYMAXINTIMATEUM", Value = 933)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_NOTIFYMAXINTIMATEUM")]
        MSG_FRIEND_SERVER_NOTIFYMAXINTIMATEUM = 933,

        /// <summary>
        /// Highest MSG_FRIEND_SERVER_ value at 934; 935 through 1000 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_FRIEND_SERVER_REMOVE_RECENT_CONTACT", Value = 934)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_FRIEND_SERVER_REMOVE_RECENT_CONTACT")]
        MSG_FRIEND_SERVER_REMOVE_RECENT_CONTACT = 934,


        /// <summary>
        /// Starts a three-value run at 1001, not 1000; varint 0xE9 0x07 (1001 = 7×128 + 105).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_REQUEST", Value = 1001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_REQUEST")]
        MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_REQUEST = 1001,

        /// <summary>
        /// Response to the 1001 request, one value higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_RESPONSE", Value = 1002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_RESPONSE")]
        MSG_CHAR_SEND_FLOWER_OF_SEARCH_PLAYER_IS_ONLINE_RESPONSE = 1002,

        /// <summary>
        /// 1003 closes the run and has no response value; 1004 through 1099 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CHAR_SEND_FLOWER_TO_DIFF_CAMP_PLAYER", Value = 1003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CHAR_SEND_FLOWER_TO_DIFF_CAMP_PLAYER")]
        MSG_CHAR_SEND_FLOWER_TO_DIFF_CAMP_PLAYER = 1003,



        /// <summary>
        /// Starts the MSG_GUILDBT_ run at 1100, taking each value to 1107; varint 0xCC 0x08 (1100 =
        /// 8×128 + 76).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_IMPULSE", Value = 1100)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_IMPULSE")]
        MSG_GUILDBT_IMPULSE = 1100,

        /// <summary>
        /// 1101, second MSG_GUILDBT_ value.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_SIGN", Value = 1101)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_SIGN")]
        MSG_GUILDBT_SIGN = 1101,

        /// <summary>
        /// 1102, varint 0xCE 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_JOIN", Value = 1102)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_JOIN")]
        MSG_GUILDBT_JOIN = 1102,

        /// <summary>
        /// 1103, between the join and field names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_STATUS_CHANGE", Value = 1103)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_STATUS_CHANGE")]
        MSG_GUILDBT_STATUS_CHANGE = 1103,

        /// <summary>
        /// 1104, the fifth MSG_GUILDBT_ value.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_CREATE_FIELD", Value = 1104)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_CREATE_FIELD")]
        MSG_GUILDBT_CREATE_FIELD = 1104,

        /// <summary>
        /// Plain report at 1105, directly followed by the people report at 1106.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_REPORT", Value = 1105)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_REPORT")]
        MSG_GUILDBT_REPORT = 1105,

        /// <summary>
        /// 1106, one above the plain report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_REPORT_PEOPLE", Value = 1106)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_REPORT_PEOPLE")]
        MSG_GUILDBT_REPORT_PEOPLE = 1106,

        /// <summary>
        /// Last MSG_GUILDBT_ value; 1108 through 1199 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILDBT_DRAWBACK_APPLY", Value = 1107)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILDBT_DRAWBACK_APPLY")]
        MSG_GUILDBT_DRAWBACK_APPLY = 1107,



        /// <summary>
        /// Starts the MSG_SERVER_MARRIAGE_ run at 1200, which keeps strict request-then-response
        /// pairs up to 1213; varint 0xB0 0x09 (1200 = 9×128 + 48).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRY_REQUEST", Value = 1200)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRY_REQUEST")]
        MSG_SERVER_MARRIAGE_MARRY_REQUEST = 1200,

        /// <summary>
        /// Response to 1200; in this run each request is even and its response is the odd value
        /// after it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRY_RESPONSE", Value = 1201)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRY_RESPONSE")]
        MSG_SERVER_MARRIAGE_MARRY_RESPONSE = 1201,

        /// <summary>
        /// Divorce request at 1202, answered at 1203.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_DIVORCE_REQUEST", Value = 1202)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_DIVORCE_REQUEST")]
        MSG_SERVER_MARRIAGE_DIVORCE_REQUEST = 1202,

        /// <summary>
        /// 1203, odd, the divorce response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_DIVORCE_RESPONSE", Value = 1203)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_DIVORCE_RESPONSE")]
        MSG_SERVER_MARRIAGE_DIVORCE_RESPONSE = 1203,

        /// <summary>
        /// Request at 1204, answered at 1205.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRYROLL_REQUEST", Value = 1204)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRYROLL_REQUEST")]
        MSG_SERVER_MARRIAGE_MARRYROLL_REQUEST = 1204,

        /// <summary>
        /// 1205, response to the 1204 request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRYROLL_RESPONSE", Value = 1205)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRYROLL_RESPONSE")]
        MSG_SERVER_MARRIAGE_MARRYROLL_RESPONSE = 1205,

        /// <summary>
        /// Info request at 1206, answered at 1207.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_INFO_REQUEST", Value = 1206)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_INFO_REQUEST")]
        MSG_SERVER_MARRIAGE_INFO_REQUEST = 1206,

        /// <summary>
        /// 1207, varint 0xB7 0x09.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_INFO_RESPONSE", Value = 1207)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_INFO_RESPONSE")]
        MSG_SERVER_MARRIAGE_INFO_RESPONSE = 1207,

        /// <summary>
        /// Forced divorce request at 1208, separate from the plain divorce request at 1202.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_DIVORCEFORCE_REQUEST", Value = 1208)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_DIVORCEFORCE_REQUEST")]
        MSG_SERVER_MARRIAGE_DIVORCEFORCE_REQUEST = 1208,

        /// <summary>
        /// 1209, response to the forced divorce request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_DIVORCEFORCE_RESPONSE", Value = 1209)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_DIVORCEFORCE_RESPONSE")]
        MSG_SERVER_MARRIAGE_DIVORCEFORCE_RESPONSE = 1209,

        /// <summary>
        /// Ready request at 1210, answered at 1211.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRY_READY_REQUEST", Value = 1210)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRY_READY_REQUEST")]
        MSG_SERVER_MARRIAGE_MARRY_READY_REQUEST = 1210,

        /// <summary>
        /// 1211, the ready response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_MARRY_READY_RESPONSE", Value = 1211)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_MARRY_READY_RESPONSE")]
        MSG_SERVER_MARRIAGE_MARRY_READY_RESPONSE = 1211,

        /// <summary>
        /// Last request of the run at 1212, following the even-request pattern.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_REQUEST", Value = 1212)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_REQUEST")]
        MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_REQUEST = 1212,

        /// <summary>
        /// Highest marriage value at 1213; 1214 through 1299 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_RESPONSE", Value = 1213)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_RESPONSE")]
        MSG_SERVER_MARRIAGE_TITLECHANGE_ASK_INTIMACY_RESPONSE = 1213,



        /// <summary>
        /// The only member in the 1300 hundred; varint 0x94 0x0A (1300 = 10×128 + 20). Values 1301
        /// to 1399 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_QUEST_OP_EVENT_NOTICE", Value = 1300)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_QUEST_OP_EVENT_NOTICE")]
        MSG_QUEST_OP_EVENT_NOTICE = 1300,



        /// <summary>
        /// Starts a three-value run at 1400, varint 0xF8 0x0A (1400 = 10×128 + 120).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_NATION_CAMP_UNION_NOTICE", Value = 1400)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_NATION_CAMP_UNION_NOTICE")]
        MSG_NATION_CAMP_UNION_NOTICE = 1400,

        /// <summary>
        /// 1401, one above the plain union notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_NATION_CAMP_UNION_ACTIVITY_NOTICE", Value = 1401)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_NATION_CAMP_UNION_ACTIVITY_NOTICE")]
        MSG_NATION_CAMP_UNION_ACTIVITY_NOTICE = 1401,

        /// <summary>
        /// 1402 carries a MSG_GATE_ prefix but lies in the 1400 run; 1403 through 1499 are
        /// unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_CHANGE_CAMP_NOTICE", Value = 1402)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_CHANGE_CAMP_NOTICE")]
        MSG_GATE_CHANGE_CAMP_NOTICE = 1402,


        /// <summary>
        /// Starts the guild run at 1500, which takes each value to 1558 under several prefixes;
        /// varint 0xDC 0x0B (1500 = 11×128 + 92).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_CREATE_SYNC", Value = 1500)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_CREATE_SYNC")]
        MSG_GUILD_CREATE_SYNC = 1500,

        /// <summary>
        /// Dismiss sync at 1501, separate from the dismiss request at 1528.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_DISMISS_SYNC", Value = 1501)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_DISMISS_SYNC")]
        MSG_GUILD_DISMISS_SYNC = 1501,

        /// <summary>
        /// 1502, the third sync name of the guild run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_SUMMARY_SYNC", Value = 1502)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_SUMMARY_SYNC")]
        MSG_GUILD_SUMMARY_SYNC = 1502,

        /// <summary>
        /// Member add at 1503, member remove at 1504, member change at 1505.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MEMBER_ADD_SYNC", Value = 1503)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MEMBER_ADD_SYNC")]
        MSG_GUILD_MEMBER_ADD_SYNC = 1503,

        /// <summary>
        /// 1504, between the member add and member change names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MEMBER_REMOVE_SYNC", Value = 1504)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MEMBER_REMOVE_SYNC")]
        MSG_GUILD_MEMBER_REMOVE_SYNC = 1504,

        /// <summary>
        /// 1505, last of the three member sync names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MEMBER_CHANGE_SYNC", Value = 1505)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MEMBER_CHANGE_SYNC")]
        MSG_GUILD_MEMBER_CHANGE_SYNC = 1505,

        /// <summary>
        /// Applicant add at 1506, applicant remove at 1507.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_APPLICANT_ADD_SYNC", Value = 1506)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_APPLICANT_ADD_SYNC")]
        MSG_GUILD_APPLICANT_ADD_SYNC = 1506,

        /// <summary>
        /// 1507, one above the applicant add.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_APPLICANT_REMOVE_SYNC", Value = 1507)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_APPLICANT_REMOVE_SYNC")]
        MSG_GUILD_APPLICANT_REMOVE_SYNC = 1507,

        /// <summary>
        /// 1508, the last of the guild SYNC names before the gate request names begin.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_BUILDING_SYNC", Value = 1508)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_BUILDING_SYNC")]
        MSG_GUILD_BUILDING_SYNC = 1508,

        /// <summary>
        /// First MSG_GUILD_GATE_ name at 1509; the gate names run to 1521 with some breaks in the
        /// suffix pattern.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_CREATE_REQUEST", Value = 1509)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_CREATE_REQUEST")]
        MSG_GUILD_GATE_CREATE_REQUEST = 1509,

        /// <summary>
        /// Apply request at 1510; its cancel request is at 1512 and its confirm request at 1514.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_APPLY_REQUEST", Value = 1510)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_APPLY_REQUEST")]
        MSG_GUILD_GATE_APPLY_REQUEST = 1510,

        /// <summary>
        /// 1511, a quit request between apply and apply cancel.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_QUIT_REQUEST", Value = 1511)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_QUIT_REQUEST")]
        MSG_GUILD_GATE_QUIT_REQUEST = 1511,

        /// <summary>
        /// 1512, two above the apply request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_APPLY_CANCEL_REQUEST", Value = 1512)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_APPLY_CANCEL_REQUEST")]
        MSG_GUILD_GATE_APPLY_CANCEL_REQUEST = 1512,

        /// <summary>
        /// 1513 has no REQUEST suffix, unlike most gate names around it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_QUICK_JOIN", Value = 1513)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_QUICK_JOIN")]
        MSG_GUILD_GATE_QUICK_JOIN = 1513,

        /// <summary>
        /// 1514, four above the apply request it is named after.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_APPLY_CONFIRM_REQUEST", Value = 1514)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_APPLY_CONFIRM_REQUEST")]
        MSG_GUILD_GATE_APPLY_CONFIRM_REQUEST = 1514,

        /// <summary>
        /// Kick request at 1515, varint 0x8B 0x0C (1515 = 11×128 + 107).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_KICK_REQUEST", Value = 1515)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_KICK_REQUEST")]
        MSG_GUILD_GATE_KICK_REQUEST = 1515,

        /// <summary>
        /// 1516, the modify request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_MODIFY_REQUEST", Value = 1516)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_MODIFY_REQUEST")]
        MSG_GUILD_GATE_MODIFY_REQUEST = 1516,

        /// <summary>
        /// 1517, the change post request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_CHANGE_POST_REQUEST", Value = 1517)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_CHANGE_POST_REQUEST")]
        MSG_GUILD_GATE_CHANGE_POST_REQUEST = 1517,

        /// <summary>
        /// 1518, a gate name with no REQUEST suffix.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_DONATE", Value = 1518)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_DONATE")]
        MSG_GUILD_GATE_DONATE = 1518,

        /// <summary>
        /// 1519, separate from the team leader names in the 500 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_CHANGE_LEADER", Value = 1519)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_CHANGE_LEADER")]
        MSG_GUILD_GATE_CHANGE_LEADER = 1519,

        /// <summary>
        /// 1520, varint 0xE0 0x0B; the member name and XML string carry the same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_LEAVEL_UP_REQUEST", Value = 1520)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_LEAVEL_UP_REQUEST")]
        MSG_GUILD_GATE_LEAVEL_UP_REQUEST = 1520,

        /// <summary>
        /// Building level request at 1521, the last MSG_GUILD_GATE_ request in this sequence.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_BUILDING_LVUP_REQUEST", Value = 1521)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_BUILDING_LVUP_REQUEST")]
        MSG_GUILD_GATE_BUILDING_LVUP_REQUEST = 1521,

        /// <summary>
        /// Skill study request at 1522, with its sync at 1523.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_SKILL_STUDY_REQUEST", Value = 1522)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_SKILL_STUDY_REQUEST")]
        MSG_GUILD_SKILL_STUDY_REQUEST = 1522,

        /// <summary>
        /// 1523, the sync for the 1522 request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_SKILL_STUDY_SYNC", Value = 1523)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_SKILL_STUDY_SYNC")]
        MSG_GUILD_SKILL_STUDY_SYNC = 1523,

        /// <summary>
        /// 1524, a reset request with no paired value after it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_RESET_SKILL_CD_REQUEST", Value = 1524)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_RESET_SKILL_CD_REQUEST")]
        MSG_GUILD_RESET_SKILL_CD_REQUEST = 1524,

        /// <summary>
        /// Boss open request at 1525, with its sync at 1526.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_OPEN_BOSS_REQUEST", Value = 1525)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_OPEN_BOSS_REQUEST")]
        MSG_GUILD_OPEN_BOSS_REQUEST = 1525,

        /// <summary>
        /// 1526, one above the open boss request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_OPEN_BOSS_SYNC", Value = 1526)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_OPEN_BOSS_SYNC")]
        MSG_GUILD_OPEN_BOSS_SYNC = 1526,

        /// <summary>
        /// 1527, a boss report name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_BOSS_CHANGE_REPORT", Value = 1527)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_BOSS_CHANGE_REPORT")]
        MSG_GUILD_BOSS_CHANGE_REPORT = 1527,

        /// <summary>
        /// Dismiss request at 1528, paired by name with the cancel at 1529.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_DISMISS_REQUEST", Value = 1528)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_DISMISS_REQUEST")]
        MSG_GUILD_DISMISS_REQUEST = 1528,

        /// <summary>
        /// 1529, directly after the dismiss request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_CANCEL_DISMISS_REQUEST", Value = 1529)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_CANCEL_DISMISS_REQUEST")]
        MSG_GUILD_CANCEL_DISMISS_REQUEST = 1529,

        /// <summary>
        /// 1530, varint 0xFA 0x0B.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_DATA_IMPULSE", Value = 1530)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_DATA_IMPULSE")]
        MSG_GUILD_DATA_IMPULSE = 1530,

        /// <summary>
        /// 1531 uses the MSG_GATEWAY_ prefix while sitting inside the guild run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATEWAY_TIME_COME_REPORT", Value = 1531)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATEWAY_TIME_COME_REPORT")]
        MSG_GATEWAY_TIME_COME_REPORT = 1531,

        /// <summary>
        /// 1532, a sync name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MAINTENANCE_SYNC", Value = 1532)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MAINTENANCE_SYNC")]
        MSG_GUILD_MAINTENANCE_SYNC = 1532,

        /// <summary>
        /// 1533, a gate battle sign request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_BATTLE_SIGN_REQUEST", Value = 1533)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_BATTLE_SIGN_REQUEST")]
        MSG_GUILD_GATE_BATTLE_SIGN_REQUEST = 1533,

        /// <summary>
        /// 1534, a gate report name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_GATE_ADD_MONEY_REPORT", Value = 1534)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_GATE_ADD_MONEY_REPORT")]
        MSG_GUILD_GATE_ADD_MONEY_REPORT = 1534,

        /// <summary>
        /// Power update request at 1535, answered at 1536.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_POWER_UPDATE_REQUEST", Value = 1535)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_POWER_UPDATE_REQUEST")]
        MSG_GUILD_POWER_UPDATE_REQUEST = 1535,

        /// <summary>
        /// 1536, one above the power update request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_POWER_UPDATE_RESPONSE", Value = 1536)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_POWER_UPDATE_RESPONSE")]
        MSG_GUILD_POWER_UPDATE_RESPONSE = 1536,

        /// <summary>
        /// Store post request at 1537, answered at 1538; the store names keep request-then-response
        /// pairs up to 1542.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_POSTITEM_REQUEST", Value = 1537)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_POSTITEM_REQUEST")]
        MSG_GUILD_STORE_POSTITEM_REQUEST = 1537,

        /// <summary>
        /// 1538, the post item response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_POSTITEM_RESPONSE", Value = 1538)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_POSTITEM_RESPONSE")]
        MSG_GUILD_STORE_POSTITEM_RESPONSE = 1538,

        /// <summary>
        /// Grant request at 1539, answered at 1540.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_GRANTITEM_REQUEST", Value = 1539)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_GRANTITEM_REQUEST")]
        MSG_GUILD_STORE_GRANTITEM_REQUEST = 1539,

        /// <summary>
        /// 1540, varint 0x84 0x0C (1540 = 12×128 + 4).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_GRANTITEM_RESPONSE", Value = 1540)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_GRANTITEM_RESPONSE")]
        MSG_GUILD_STORE_GRANTITEM_RESPONSE = 1540,

        /// <summary>
        /// Expand bag request at 1541, answered at 1542.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_EXPANDBAG_REQUEST", Value = 1541)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_EXPANDBAG_REQUEST")]
        MSG_GUILD_STORE_EXPANDBAG_REQUEST = 1541,

        /// <summary>
        /// 1542, the expand bag response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_STORE_EXPANDBAG_RESPONSE", Value = 1542)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_STORE_EXPANDBAG_RESPONSE")]
        MSG_GUILD_STORE_EXPANDBAG_RESPONSE = 1542,

        /// <summary>
        /// Span sign request at 1543, answered at 1544.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_SPAN_SIGN_REQUEST", Value = 1543)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_SPAN_SIGN_REQUEST")]
        MSG_GUILD_SPAN_SIGN_REQUEST = 1543,

        /// <summary>
        /// 1544, the span sign response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_SPAN_SIGN_RESPONSE", Value = 1544)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_SPAN_SIGN_RESPONSE")]
        MSG_GUILD_SPAN_SIGN_RESPONSE = 1544,

        /// <summary>
        /// 1545, a report name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_IMBATTLE_REWARD_REPORT", Value = 1545)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_IMBATTLE_REWARD_REPORT")]
        MSG_GUILD_IMBATTLE_REWARD_REPORT = 1545,

        /// <summary>
        /// Manor create report at 1546, followed by its sync at 1547.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MANOR_CREATE_REPORT", Value = 1546)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MANOR_CREATE_REPORT")]
        MSG_GUILD_MANOR_CREATE_REPORT = 1546,

        /// <summary>
        /// 1547, one above the manor create report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MANOR_CREATE_SYNC", Value = 1547)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MANOR_CREATE_SYNC")]
        MSG_GUILD_MANOR_CREATE_SYNC = 1547,

        /// <summary>
        /// 1548, a manor request name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MANOR_OPENFIRE_REQUEST", Value = 1548)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MANOR_OPENFIRE_REQUEST")]
        MSG_GUILD_MANOR_OPENFIRE_REQUEST = 1548,

        /// <summary>
        /// 1549, a sync name that drops the MANOR word used at 1548.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_OPEN_FIRE_SYNC", Value = 1549)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_OPEN_FIRE_SYNC")]
        MSG_GUILD_OPEN_FIRE_SYNC = 1549,

        /// <summary>
        /// Statue flush sync at 1550, with the matching report at 1551.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MANOR_STATUE_FLUSH_SYNC", Value = 1550)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MANOR_STATUE_FLUSH_SYNC")]
        MSG_GUILD_MANOR_STATUE_FLUSH_SYNC = 1550,

        /// <summary>
        /// 1551, one above the statue flush sync.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GUILD_MANOR_STATUE_FLUSH_REPORT", Value = 1551)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GUILD_MANOR_STATUE_FLUSH_REPORT")]
        MSG_GUILD_MANOR_STATUE_FLUSH_REPORT = 1551,

        /// <summary>
        /// 1552 mixes MSG_RKS_ and EGS in one name while lying in the guild run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_TO_EGS_SIGNLIST_REQUEST", Value = 1552)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_TO_EGS_SIGNLIST_REQUEST")]
        MSG_RKS_TO_EGS_SIGNLIST_REQUEST = 1552,

        /// <summary>
        /// 1553, a MSG_EGS_ notice, followed by a MSG_RKS_ sync at 1554.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GUILD_ADD_LIVENESS_NOTICE", Value = 1553)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GUILD_ADD_LIVENESS_NOTICE")]
        MSG_EGS_GUILD_ADD_LIVENESS_NOTICE = 1553,

        /// <summary>
        /// 1554, one above the liveness notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_GUILD_LIVENESS_SYNC", Value = 1554)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_GUILD_LIVENESS_SYNC")]
        MSG_RKS_GUILD_LIVENESS_SYNC = 1554,

        /// <summary>
        /// MSG_EGS_ request at 1555 answered by the MSG_RKS_ response at 1556; the prefixes of a
        /// pair can differ.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GUILD_LAST_HIT_REWARD_REQUEST", Value = 1555)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GUILD_LAST_HIT_REWARD_REQUEST")]
        MSG_EGS_GUILD_LAST_HIT_REWARD_REQUEST = 1555,

        /// <summary>
        /// 1556, response to the last hit request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_GUILD_LAST_HIT_REWARD_RESPONSE", Value = 1556)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_GUILD_LAST_HIT_REWARD_RESPONSE")]
        MSG_RKS_GUILD_LAST_HIT_REWARD_RESPONSE = 1556,

        /// <summary>
        /// Max damage request at 1557, answered at 1558.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GUILD_MAX_DMG_REWARD_REQUEST", Value = 1557)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GUILD_MAX_DMG_REWARD_REQUEST")]
        MSG_EGS_GUILD_MAX_DMG_REWARD_REQUEST = 1557,

        /// <summary>
        /// Highest guild value at 1558; 1559 through 1599 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_GUILD_MAX_DMG_REWARD_RESPONSE", Value = 1558)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_GUILD_MAX_DMG_REWARD_RESPONSE")]
        MSG_RKS_GUILD_MAX_DMG_REWARD_RESPONSE = 1558,


        /// <summary>
        /// Starts the 1600 range, which is split into small runs at 1600–1605, 1610–1613,
        /// 1620–1621, 1631–1637 and 1650. Varint 0xC0 0x0C (1600 = 12×128 + 64).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_PETINFO_UPDATE_NOTICE", Value = 1600)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_PETINFO_UPDATE_NOTICE")]
        MSG_PETINFO_UPDATE_NOTICE = 1600,

        /// <summary>
        /// 1601, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RANKMSG_TRANSPOND_NOTICE", Value = 1601)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RANKMSG_TRANSPOND_NOTICE")]
        MSG_RANKMSG_TRANSPOND_NOTICE = 1601,

        /// <summary>
        /// First of the draw lottery names at 1602 to 1605.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DRAW_LOTTERY_SYNC", Value = 1602)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DRAW_LOTTERY_SYNC")]
        MSG_DRAW_LOTTERY_SYNC = 1602,

        /// <summary>
        /// Data request at 1603, answered at 1604.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DRAW_LOTTERY_DATA_REQUEST", Value = 1603)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DRAW_LOTTERY_DATA_REQUEST")]
        MSG_DRAW_LOTTERY_DATA_REQUEST = 1603,

        /// <summary>
        /// 1604, one above the data request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DRAW_LOTTERY_DATA_RESPONSE", Value = 1604)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DRAW_LOTTERY_DATA_RESPONSE")]
        MSG_DRAW_LOTTERY_DATA_RESPONSE = 1604,

        /// <summary>
        /// 1605 ends the 1600–1605 run; 1606 through 1609 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_DRAW_LOTTERY_DATA_NOTICE", Value = 1605)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_DRAW_LOTTERY_DATA_NOTICE")]
        MSG_DRAW_LOTTERY_DATA_NOTICE = 1605,

        /// <summary>
        /// Starts a four-value run at 1610 after a gap.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ONEARMBANDIT_SYNC", Value = 1610)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ONEARMBANDIT_SYNC")]
        MSG_ONEARMBANDIT_SYNC = 1610,

        /// <summary>
        /// 1611, a report name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ONEARMBANDIT_REPORT", Value = 1611)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ONEARMBANDIT_REPORT")]
        MSG_ONEARMBANDIT_REPORT = 1611,

        /// <summary>
        /// 1612, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ONEARMBANDIT_NOTICE", Value = 1612)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ONEARMBANDIT_NOTICE")]
        MSG_ONEARMBANDIT_NOTICE = 1612,

        /// <summary>
        /// 1613 ends the run; 1614 through 1619 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_ONEARMBANDIT_END_REPORT", Value = 1613)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_ONEARMBANDIT_END_REPORT")]
        MSG_ONEARMBANDIT_END_REPORT = 1613,

        /// <summary>
        /// Report at 1620 with its callback at 1621.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RANK_CHARM_TOP3_REPORT", Value = 1620)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RANK_CHARM_TOP3_REPORT")]
        MSG_RANK_CHARM_TOP3_REPORT = 1620,

        /// <summary>
        /// 1621, one above the report; 1622 through 1630 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RANK_CHARM_TOP3_REPORT_CALLBACK", Value = 1621)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RANK_CHARM_TOP3_REPORT_CALLBACK")]
        MSG_RANK_CHARM_TOP3_REPORT_CALLBACK = 1621,

        /// <summary>
        /// Starts a run at 1631, not 1630; 1630 is unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_KEEPTEAMINFO_REQUIRE", Value = 1631)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_KEEPTEAMINFO_REQUIRE")]
        MSG_SPANPVE_KEEPTEAMINFO_REQUIRE = 1631,

        /// <summary>
        /// Regain team request at 1632, answered at 1633.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_REGAINTEAM_REQUEST", Value = 1632)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_REGAINTEAM_REQUEST")]
        MSG_SPANPVE_REGAINTEAM_REQUEST = 1632,

        /// <summary>
        /// 1633, one above the regain team request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_REGAINTEAM_RESPONSE", Value = 1633)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_REGAINTEAM_RESPONSE")]
        MSG_SPANPVE_REGAINTEAM_RESPONSE = 1633,

        /// <summary>
        /// Leave dungeon request at 1634; the enter dungeon request follows at 1635, with no
        /// response values between.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_LEAVEDUNGEON_REQUEST", Value = 1634)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_LEAVEDUNGEON_REQUEST")]
        MSG_SPANPVE_LEAVEDUNGEON_REQUEST = 1634,

        /// <summary>
        /// 1635, one above the leave dungeon request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_ENTERDUNGEON_REQUEST", Value = 1635)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_ENTERDUNGEON_REQUEST")]
        MSG_SPANPVE_ENTERDUNGEON_REQUEST = 1635,

        /// <summary>
        /// Match list request at 1636, answered at 1637.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_GETMATCHLIST_REQUEST", Value = 1636)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_GETMATCHLIST_REQUEST")]
        MSG_SPANPVE_GETMATCHLIST_REQUEST = 1636,

        /// <summary>
        /// 1637 ends the 1631–1637 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANPVE_GETMATCHLIST_RESPONSE", Value = 1637)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANPVE_GETMATCHLIST_RESPONSE")]
        MSG_SPANPVE_GETMATCHLIST_RESPONSE = 1637,

        /// <summary>
        /// Stands alone at 1650; 1651 through 1699 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SEND_MAIL_REWARD", Value = 1650)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SEND_MAIL_REWARD")]
        MSG_SEND_MAIL_REWARD = 1650,

        /// <summary>
        /// Starts the 1700 run, which takes each value to 1710; varint 0xA4 0x0D (1700 = 13×128 +
        /// 36).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CROSS_STATE_REPORT", Value = 1700)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CROSS_STATE_REPORT")]
        MSG_CROSS_STATE_REPORT = 1700,

        /// <summary>
        /// 1701, the callback for the 1700 report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_CROSS_STATE_REPORT_CALLBACK", Value = 1701)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_CROSS_STATE_REPORT_CALLBACK")]
        MSG_CROSS_STATE_REPORT_CALLBACK = 1701,

        /// <summary>
        /// 1702, varint 0xA6 0x0D.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BILLING_CHARGE_NOTICE", Value = 1702)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BILLING_CHARGE_NOTICE")]
        MSG_BILLING_CHARGE_NOTICE = 1702,

        /// <summary>
        /// First of two MSG_SPAN_ notices at 1703 and 1704.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_CHAT_NOTICE", Value = 1703)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_CHAT_NOTICE")]
        MSG_SPAN_CHAT_NOTICE = 1703,

        /// <summary>
        /// 1704, the second MSG_SPAN_ notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_MUTE_NOTICE", Value = 1704)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_MUTE_NOTICE")]
        MSG_SPAN_MUTE_NOTICE = 1704,

        /// <summary>
        /// 1705, a MSG_RKS_ notice within the 1700 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_STOP_NOTICE", Value = 1705)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_STOP_NOTICE")]
        MSG_RKS_STOP_NOTICE = 1705,

        /// <summary>
        /// The rank request at 1706 is followed by four response names at 1707 to 1710, not one.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_GETRANK_REQUEST", Value = 1706)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_GETRANK_REQUEST")]
        MSG_SPAN_GETRANK_REQUEST = 1706,

        /// <summary>
        /// 1707, first of the four rank responses.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_GETRANK_RESPONSE", Value = 1707)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_GETRANK_RESPONSE")]
        MSG_SPAN_GETRANK_RESPONSE = 1707,

        /// <summary>
        /// 1708, the guild rank response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_GETGUILDRANK_RESPONSE", Value = 1708)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_GETGUILDRANK_RESPONSE")]
        MSG_SPAN_GETGUILDRANK_RESPONSE = 1708,

        /// <summary>
        /// 1709, the main rank response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_GETMAINRANK_RESPONSE", Value = 1709)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_GETMAINRANK_RESPONSE")]
        MSG_SPAN_GETMAINRANK_RESPONSE = 1709,

        /// <summary>
        /// Highest value of the 1700 run at 1710; 1711 through 1799 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPAN_GETMAINGUILDRANK_RESPONSE", Value = 1710)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPAN_GETMAINGUILDRANK_RESPONSE")]
        MSG_SPAN_GETMAINGUILDRANK_RESPONSE = 1710,


        /// <summary>
        /// Starts a four-value run at 1800, varint 0x88 0x0E (1800 = 14×128 + 8).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_ACTIVITY_QUESTION_ANSWER_NOTICE", Value = 1800)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_ACTIVITY_QUESTION_ANSWER_NOTICE")]
        MSG_EGS_ACTIVITY_QUESTION_ANSWER_NOTICE = 1800,

        /// <summary>
        /// 1801, one above the answer notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_ACTIVITY_QUESTION_END_NOTICE", Value = 1801)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_ACTIVITY_QUESTION_END_NOTICE")]
        MSG_EGS_ACTIVITY_QUESTION_END_NOTICE = 1801,

        /// <summary>
        /// 1802 carries the MSG_RKS_ prefix between two MSG_EGS_ names.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_ACTIVITY_QUESTION_REWARD_NOTICE", Value = 1802)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_ACTIVITY_QUESTION_REWARD_NOTICE")]
        MSG_RKS_ACTIVITY_QUESTION_REWARD_NOTICE = 1802,

        /// <summary>
        /// 1803 ends the run; 1804 through 1899 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_ACTIVITY_QUESTION_ENTER_NOTICE", Value = 1803)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_ACTIVITY_QUESTION_ENTER_NOTICE")]
        MSG_EGS_ACTIVITY_QUESTION_ENTER_NOTICE = 1803,



        /// <summary>
        /// Request at 1900, answered at 1901; varint 0xEC 0x0E (1900 = 14×128 + 108).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_BOSS_TO_CAMP_REQUEST", Value = 1900)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_BOSS_TO_CAMP_REQUEST")]
        MSG_WORLD_BOSS_TO_CAMP_REQUEST = 1900,

        /// <summary>
        /// 1901, the only other value in the 1900 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_BOSS_TO_CAMP_RESPONSE", Value = 1901)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_BOSS_TO_CAMP_RESPONSE")]
        MSG_WORLD_BOSS_TO_CAMP_RESPONSE = 1901,

        /// <summary>
        /// Starts the 2000 run, which takes each value to 2016; varint 0xD0 0x0F (2000 = 15×128 +
        /// 80).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANIMBATTLE_WATCHING_REQUEST", Value = 2000)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANIMBATTLE_WATCHING_REQUEST")]
        MSG_EGS_SPANIMBATTLE_WATCHING_REQUEST = 2000,

        /// <summary>
        /// 2001, the watching response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANIMBATTLE_WATCHING_RESPONSE", Value = 2001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANIMBATTLE_WATCHING_RESPONSE")]
        MSG_EGS_SPANIMBATTLE_WATCHING_RESPONSE = 2001,

        /// <summary>
        /// 2002, a MSG_EGS_ mail notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MAIL_NOTICE", Value = 2002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MAIL_NOTICE")]
        MSG_EGS_SPAN_MAIL_NOTICE = 2002,

        /// <summary>
        /// 2003, a report name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANIMBATTLE_GUILDDATA_REPORT", Value = 2003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANIMBATTLE_GUILDDATA_REPORT")]
        MSG_EGS_SPANIMBATTLE_GUILDDATA_REPORT = 2003,

        /// <summary>
        /// 2004, the first MSG_BWS_ name in the run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANIMBATTLE_HISTORYDATA_NOTICE", Value = 2004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANIMBATTLE_HISTORYDATA_NOTICE")]
        MSG_BWS_SPANIMBATTLE_HISTORYDATA_NOTICE = 2004,

        /// <summary>
        /// Bet request at 2005, answered by a MSG_BWS_ response at 2006.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANIMBATTLE_BET_REQUEST", Value = 2005)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANIMBATTLE_BET_REQUEST")]
        MSG_EGS_SPANIMBATTLE_BET_REQUEST = 2005,

        /// <summary>
        /// 2006, one above the bet request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANIMBATTLE_BET_RESPONSE", Value = 2006)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANIMBATTLE_BET_RESPONSE")]
        MSG_BWS_SPANIMBATTLE_BET_RESPONSE = 2006,

        /// <summary>
        /// 2007, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_RACE_IDLE_NOTICE", Value = 2007)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_RACE_IDLE_NOTICE")]
        MSG_BWS_SPAN_RACE_IDLE_NOTICE = 2007,

        /// <summary>
        /// 2008, a round name with no suffix.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANIMBATTLE_BET_ROUND", Value = 2008)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANIMBATTLE_BET_ROUND")]
        MSG_BWS_SPANIMBATTLE_BET_ROUND = 2008,

        /// <summary>
        /// 2009, a clear request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_BET_CLEAR_REQUEST", Value = 2009)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_BET_CLEAR_REQUEST")]
        MSG_BWS_BET_CLEAR_REQUEST = 2009,

        /// <summary>
        /// 2010, a start notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANIMBATTLE_START_NOTICE", Value = 2010)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANIMBATTLE_START_NOTICE")]
        MSG_BWS_SPANIMBATTLE_START_NOTICE = 2010,

        /// <summary>
        /// 2011, a status change notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_STATUS_CHANGE_NOTICE", Value = 2011)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_STATUS_CHANGE_NOTICE")]
        MSG_BWS_SPAN_STATUS_CHANGE_NOTICE = 2011,

        /// <summary>
        /// 2012, a bet notice, separate from the bet request at 2005 and bet response at 2006.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANIMBATTLE_BET_NOTICE", Value = 2012)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANIMBATTLE_BET_NOTICE")]
        MSG_BWS_SPANIMBATTLE_BET_NOTICE = 2012,

        /// <summary>
        /// 2013 uses the MSG_SERVER_ prefix inside the 2000 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SERVER_GUILD_ID_REPORT", Value = 2013)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SERVER_GUILD_ID_REPORT")]
        MSG_SERVER_GUILD_ID_REPORT = 2013,

        /// <summary>
        /// 2014, a load notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_LOAD_SUCCESS_NOTICE", Value = 2014)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_LOAD_SUCCESS_NOTICE")]
        MSG_BWS_LOAD_SUCCESS_NOTICE = 2014,

        /// <summary>
        /// 2015, a sign list request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_REQUEST_SIGN_LIST", Value = 2015)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_REQUEST_SIGN_LIST")]
        MSG_BWS_REQUEST_SIGN_LIST = 2015,

        /// <summary>
        /// Highest value of the 2000 run at 2016; 2017 through 2019 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANIMBATTLE_FINAL_REPORT", Value = 2016)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANIMBATTLE_FINAL_REPORT")]
        MSG_EGS_SPANIMBATTLE_FINAL_REPORT = 2016,



        /// <summary>
        /// Starts the 2020 run, which takes each value to 2049; varint 0xE4 0x0F (2020 = 15×128 +
        /// 100).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANMONORBATTLE_BET_REQUEST", Value = 2020)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANMONORBATTLE_BET_REQUEST")]
        MSG_EGS_SPANMONORBATTLE_BET_REQUEST = 2020,

        /// <summary>
        /// 2021, response to the 2020 bet request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANMONORBATTLE_BET_RESPONSE", Value = 2021)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANMONORBATTLE_BET_RESPONSE")]
        MSG_BWS_SPANMONORBATTLE_BET_RESPONSE = 2021,

        /// <summary>
        /// Enter request at 2022, answered at 2023.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_ENTER_MONOR_REQUEST", Value = 2022)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_ENTER_MONOR_REQUEST")]
        MSG_EGS_SPAN_MONOR_ENTER_MONOR_REQUEST = 2022,

        /// <summary>
        /// 2023, the enter response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_ENTER_MONOR_RESPONSE", Value = 2023)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_ENTER_MONOR_RESPONSE")]
        MSG_BWS_SPAN_MONOR_ENTER_MONOR_RESPONSE = 2023,

        /// <summary>
        /// 2024, an idle notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_ACT_IDLE_NOTICE", Value = 2024)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_ACT_IDLE_NOTICE")]
        MSG_BWS_SPAN_MONOR_ACT_IDLE_NOTICE = 2024,

        /// <summary>
        /// 2025, a load notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_MONOR_DATA_LOAD_SUCCESS_NOTICE", Value = 2025)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_MONOR_DATA_LOAD_SUCCESS_NOTICE")]
        MSG_BWS_MONOR_DATA_LOAD_SUCCESS_NOTICE = 2025,

        /// <summary>
        /// 2026, a status change notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_STATUS_CHANGE_NOTICE", Value = 2026)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_STATUS_CHANGE_NOTICE")]
        MSG_BWS_SPAN_MONOR_STATUS_CHANGE_NOTICE = 2026,

        /// <summary>
        /// Enter dungeon request at 2027, answered at 2028.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_ENTER_DUNGEON_REQUEST", Value = 2027)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_ENTER_DUNGEON_REQUEST")]
        MSG_EGS_SPAN_MONOR_ENTER_DUNGEON_REQUEST = 2027,

        /// <summary>
        /// 2028, the enter dungeon response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_ENTER_DUNGEON_RESPONSE", Value = 2028)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_ENTER_DUNGEON_RESPONSE")]
        MSG_BWS_SPAN_MONOR_ENTER_DUNGEON_RESPONSE = 2028,

        /// <summary>
        /// 2029, a result notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_DUNGEON_RESULT_NOTICE", Value = 2029)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_DUNGEON_RESULT_NOTICE")]
        MSG_EGS_SPAN_MONOR_DUNGEON_RESULT_NOTICE = 2029,

        /// <summary>
        /// Create battle request at 2030, answered by a MSG_EGS_ response at 2031, the reverse
        /// prefix order of most pairs here.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_CREATE_BATTLE_REQUEST", Value = 2030)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_CREATE_BATTLE_REQUEST")]
        MSG_BWS_SPAN_MONOR_CREATE_BATTLE_REQUEST = 2030,

        /// <summary>
        /// 2031, one above the create battle request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_CREATE_BATTLE_RESPONSE", Value = 2031)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_CREATE_BATTLE_RESPONSE")]
        MSG_EGS_SPAN_MONOR_CREATE_BATTLE_RESPONSE = 2031,

        /// <summary>
        /// 2032, a battle notice; the member name and XML string share the same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_DESTORY_BATTLE_NOTICE", Value = 2032)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_DESTORY_BATTLE_NOTICE")]
        MSG_BWS_SPAN_MONOR_DESTORY_BATTLE_NOTICE = 2032,

        /// <summary>
        /// 2033, the first of two winning guild notices; the second is at 2039.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_RACEONE_WIN_GUILD_NOTICE", Value = 2033)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_RACEONE_WIN_GUILD_NOTICE")]
        MSG_BWS_SPAN_MONOR_RACEONE_WIN_GUILD_NOTICE = 2033,

        /// <summary>
        /// 2034, paired by name with the monor notice at 2035.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_CREATE_MONOR_NOTICE", Value = 2034)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_CREATE_MONOR_NOTICE")]
        MSG_BWS_SPAN_MONOR_CREATE_MONOR_NOTICE = 2034,

        /// <summary>
        /// 2035, one above the create monor notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_DESTORY_MONOR_NOTICE", Value = 2035)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_DESTORY_MONOR_NOTICE")]
        MSG_BWS_SPAN_MONOR_DESTORY_MONOR_NOTICE = 2035,

        /// <summary>
        /// Sign request at 2036, answered by a MSG_RKS_ response at 2037.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_SIGN_COSTMONOY_REQUEST", Value = 2036)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_SIGN_COSTMONOY_REQUEST")]
        MSG_EGS_SPAN_MONOR_SIGN_COSTMONOY_REQUEST = 2036,

        /// <summary>
        /// 2037, one above the sign request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_SPAN_MONOR_SIGN_COSTMONOY_RESPONSE", Value = 2037)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_SPAN_MONOR_SIGN_COSTMONOY_RESPONSE")]
        MSG_RKS_SPAN_MONOR_SIGN_COSTMONOY_RESPONSE = 2037,

        /// <summary>
        /// 2038, a flush notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_FLUSH_SIGN_DATA_NOTICE", Value = 2038)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_FLUSH_SIGN_DATA_NOTICE")]
        MSG_BWS_SPAN_MONOR_FLUSH_SIGN_DATA_NOTICE = 2038,

        /// <summary>
        /// 2039, the second winning guild notice, six values after the first at 2033.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_RACETWO_WIN_GUILD_NOTICE", Value = 2039)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_RACETWO_WIN_GUILD_NOTICE")]
        MSG_BWS_SPAN_MONOR_RACETWO_WIN_GUILD_NOTICE = 2039,

        /// <summary>
        /// 2040, a reward notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_SEND_GUILD_REWARD_NOTICE", Value = 2040)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_SEND_GUILD_REWARD_NOTICE")]
        MSG_BWS_SPAN_MONOR_SEND_GUILD_REWARD_NOTICE = 2040,

        /// <summary>
        /// 2041, a give back notice, with its result notice at 2042.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_NOTICE", Value = 2041)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_NOTICE")]
        MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_NOTICE = 2041,

        /// <summary>
        /// 2042, one above the give back notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_RET_NOTICE", Value = 2042)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_RET_NOTICE")]
        MSG_BWS_SPAN_MONOR_GIVE_BACK_MONEY_RET_NOTICE = 2042,

        /// <summary>
        /// Watch request at 2043, answered at 2044.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_WATCH_BATTLE_REQUEST", Value = 2043)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_WATCH_BATTLE_REQUEST")]
        MSG_EGS_SPAN_MONOR_WATCH_BATTLE_REQUEST = 2043,

        /// <summary>
        /// 2044, the watch response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_WATCH_BATTLE_RESPONSE", Value = 2044)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_WATCH_BATTLE_RESPONSE")]
        MSG_BWS_SPAN_MONOR_WATCH_BATTLE_RESPONSE = 2044,

        /// <summary>
        /// Top score request at 2045, answered by a MSG_EGS_ response at 2046.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_GUILD_TOP_SCORE_REQUEST", Value = 2045)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_GUILD_TOP_SCORE_REQUEST")]
        MSG_BWS_SPAN_MONOR_GUILD_TOP_SCORE_REQUEST = 2045,

        /// <summary>
        /// 2046, one above the top score request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPAN_MONOR_GUILD_TOP_SCORE_RESPONSE", Value = 2046)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPAN_MONOR_GUILD_TOP_SCORE_RESPONSE")]
        MSG_EGS_SPAN_MONOR_GUILD_TOP_SCORE_RESPONSE = 2046,

        /// <summary>
        /// Member request at 2047, answered by a MSG_RKS_ response at 2048; 2048 is 2^11, varint
        /// 0x80 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_GUILD_MEMBER_REQUEST", Value = 2047)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_GUILD_MEMBER_REQUEST")]
        MSG_BWS_SPAN_MONOR_GUILD_MEMBER_REQUEST = 2047,

        /// <summary>
        /// 2048, one above the member request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_SPAN_MONOR_GUILD_MEMBER_RESPONSE", Value = 2048)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_SPAN_MONOR_GUILD_MEMBER_RESPONSE")]
        MSG_RKS_SPAN_MONOR_GUILD_MEMBER_RESPONSE = 2048,

        /// <summary>
        /// 2049 ends the 2020 run with a start name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPAN_MONOR_BATTLE_START", Value = 2049)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPAN_MONOR_BATTLE_START")]
        MSG_BWS_SPAN_MONOR_BATTLE_START = 2049,



        /// <summary>
        /// Starts the 2050 run, 2050 to 2059; varint 0x82 0x10 (2050 = 16×128 + 2).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANWILDRANK_REPORT", Value = 2050)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANWILDRANK_REPORT")]
        MSG_EGS_SPANWILDRANK_REPORT = 2050,

        /// <summary>
        /// Rank request at 2051, answered at 2052.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GETSPANWILDRANK_REQUEST", Value = 2051)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GETSPANWILDRANK_REQUEST")]
        MSG_EGS_GETSPANWILDRANK_REQUEST = 2051,

        /// <summary>
        /// 2052, one above the rank request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GETSPANWILDRANK_RESPONSE", Value = 2052)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GETSPANWILDRANK_RESPONSE")]
        MSG_EGS_GETSPANWILDRANK_RESPONSE = 2052,

        /// <summary>
        /// Boss level request at 2053, answered at 2054.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GETSPANWILDBOSSLV_REQUEST", Value = 2053)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GETSPANWILDBOSSLV_REQUEST")]
        MSG_EGS_GETSPANWILDBOSSLV_REQUEST = 2053,

        /// <summary>
        /// 2054, the boss level response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GETSPANWILDBOSSLV_RESPONSE", Value = 2054)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GETSPANWILDBOSSLV_RESPONSE")]
        MSG_EGS_GETSPANWILDBOSSLV_RESPONSE = 2054,

        /// <summary>
        /// 2055, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANWILDPLAYERNUM_NOTICE", Value = 2055)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANWILDPLAYERNUM_NOTICE")]
        MSG_SPANWILDPLAYERNUM_NOTICE = 2055,

        /// <summary>
        /// 2056, a request name written without an underscore before REQUEST; the XML string
        /// matches that form exactly.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SAVETEAMINFOSPANWILDREQUEST", Value = 2056)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SAVETEAMINFOSPANWILDREQUEST")]
        MSG_SAVETEAMINFOSPANWILDREQUEST = 2056,

        /// <summary>
        /// 2057, response to 2056.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SAVETEAMINFOSPANWILDRESPONSE", Value = 2057)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SAVETEAMINFOSPANWILDRESPONSE")]
        MSG_SAVETEAMINFOSPANWILDRESPONSE = 2057,

        /// <summary>
        /// Regain team request at 2058, answered at 2059; a different id from the regain pair at
        /// 1632 and 1633.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANWILD_REGAINTEAM_REQUEST", Value = 2058)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANWILD_REGAINTEAM_REQUEST")]
        MSG_SPANWILD_REGAINTEAM_REQUEST = 2058,

        /// <summary>
        /// 2059 ends the run; 2060 through 2069 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANWILD_REGAINTEAM_RESPONSE", Value = 2059)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANWILD_REGAINTEAM_RESPONSE")]
        MSG_SPANWILD_REGAINTEAM_RESPONSE = 2059,

        /// <summary>
        /// Report at 2070 answered at 2071; varint 0x96 0x10 (2070 = 16×128 + 22).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_MERGESERVERDATA_REPORT", Value = 2070)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_MERGESERVERDATA_REPORT")]
        MSG_MERGESERVERDATA_REPORT = 2070,

        /// <summary>
        /// 2071 ends the two-value run; 2072 through 2079 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_MERGESERVERDATA_RESPONSE", Value = 2071)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_MERGESERVERDATA_RESPONSE")]
        MSG_MERGESERVERDATA_RESPONSE = 2071,

        // 跨服玩家信息
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GETSPANCHARINFO_REQUEST", Value = 2080)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GETSPANCHARINFO_REQUEST")]
        MSG_GETSPANCHARINFO_REQUEST = 2080,

        /// <summary>
        /// 2081, the first duel name, with its response at 2082.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDUEL_REQUEST", Value = 2081)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDUEL_REQUEST")]
        MSG_BWSDUEL_REQUEST = 2081,

        /// <summary>
        /// 2082, the duel response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDUEL_RESPONSE", Value = 2082)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDUEL_RESPONSE")]
        MSG_BWSDUEL_RESPONSE = 2082,

        /// <summary>
        /// 2083, a delete item notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDUELDELITEM_NOTICE", Value = 2083)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDUELDELITEM_NOTICE")]
        MSG_BWSDUELDELITEM_NOTICE = 2083,

        /// <summary>
        /// 2084, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDODUEL_NOTICE", Value = 2084)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDODUEL_NOTICE")]
        MSG_BWSDODUEL_NOTICE = 2084,

        /// <summary>
        /// 2085, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDUELPLAYERENTERGAME_NOTICE", Value = 2085)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDUELPLAYERENTERGAME_NOTICE")]
        MSG_BWSDUELPLAYERENTERGAME_NOTICE = 2085,

        /// <summary>
        /// 2086, written without underscores between its words, as is its XML string.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSDESPISESUCCEEDNOTICE", Value = 2086)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSDESPISESUCCEEDNOTICE")]
        MSG_BWSDESPISESUCCEEDNOTICE = 2086,

        /// <summary>
        /// 2087, a notice name, with request and response names at 2088 and 2089.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSLOSEREQUIPNOTICE", Value = 2087)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSLOSEREQUIPNOTICE")]
        MSG_BWSLOSEREQUIPNOTICE = 2087,

        /// <summary>
        /// 2088, the request name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSLOSEREQUIPREQUEST", Value = 2088)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSLOSEREQUIPREQUEST")]
        MSG_BWSLOSEREQUIPREQUEST = 2088,

        /// <summary>
        /// 2089, the response to 2088.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWSLOSEREQUIPRESPONSE", Value = 2089)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWSLOSEREQUIPRESPONSE")]
        MSG_BWSLOSEREQUIPRESPONSE = 2089,

        /// <summary>
        /// 2090 reuses the name of the 2080 request with a trailing 2; it is a different value and
        /// a different id. 2091 through 2999 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GETSPANCHARINFO_REQUEST2", Value = 2090)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GETSPANCHARINFO_REQUEST2")]
        MSG_GETSPANCHARINFO_REQUEST2 = 2090,

        /// <summary>
        /// Starts the 3000 range, split into runs at 3000–3008, 3020–3024 and 3030–3044. Varint
        /// 0xB8 0x17 (3000 = 23×128 + 56).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PLAYERPK_REQUEST", Value = 3000)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PLAYERPK_REQUEST")]
        MSG_EGS_PLAYERPK_REQUEST = 3000,

        /// <summary>
        /// Response at 3001 with the MSG_RKS_ prefix, answering the MSG_EGS_ request at 3000.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PLAYERPK_RESPONSE", Value = 3001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PLAYERPK_RESPONSE")]
        MSG_RKS_PLAYERPK_RESPONSE = 3001,

        /// <summary>
        /// 3002, a cancel notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_CANCEL_PLAYERPK_NOTICE", Value = 3002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_CANCEL_PLAYERPK_NOTICE")]
        MSG_EGS_CANCEL_PLAYERPK_NOTICE = 3002,

        /// <summary>
        /// 3003, a reject notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REJECT_PLAYERPK_NOTICE", Value = 3003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REJECT_PLAYERPK_NOTICE")]
        MSG_EGS_REJECT_PLAYERPK_NOTICE = 3003,

        /// <summary>
        /// Accept request at 3004, answered at 3005.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_ACCEPT_PLAYERPK_REQUEST", Value = 3004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_ACCEPT_PLAYERPK_REQUEST")]
        MSG_EGS_ACCEPT_PLAYERPK_REQUEST = 3004,

        /// <summary>
        /// 3005, one above the accept request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_ACCEPT_PLAYERPK_RESPONSE", Value = 3005)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_ACCEPT_PLAYERPK_RESPONSE")]
        MSG_RKS_ACCEPT_PLAYERPK_RESPONSE = 3005,

        /// <summary>
        /// 3006, a notice; the member and XML string share the same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REMOVE_PALYERPK_NOTICE", Value = 3006)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REMOVE_PALYERPK_NOTICE")]
        MSG_EGS_REMOVE_PALYERPK_NOTICE = 3006,

        /// <summary>
        /// 3007 starts two names with the MSG_RSK_ prefix, which is a different prefix from
        /// MSG_RKS_.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FORWARD_PLAYERPK_NOTICE", Value = 3007)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FORWARD_PLAYERPK_NOTICE")]
        MSG_RSK_FORWARD_PLAYERPK_NOTICE = 3007,

        /// <summary>
        /// 3008 ends the run; 3009 through 3019 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FORWARD_REJECT_PLAYERPK_NOTICE", Value = 3008)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FORWARD_REJECT_PLAYERPK_NOTICE")]
        MSG_RSK_FORWARD_REJECT_PLAYERPK_NOTICE = 3008,

        /// <summary>
        /// Starts a five-value run at 3020, every name in it a notice or report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FIREWORKS_STATUS_NOTICE", Value = 3020)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FIREWORKS_STATUS_NOTICE")]
        MSG_RSK_FIREWORKS_STATUS_NOTICE = 3020,

        /// <summary>
        /// 3021, an open notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FIREWORKS_OPEN_NOTICE", Value = 3021)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FIREWORKS_OPEN_NOTICE")]
        MSG_RSK_FIREWORKS_OPEN_NOTICE = 3021,

        /// <summary>
        /// 3022, the only MSG_EGS_ name in the 3020 run.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_FIREWORKS_SCORE_REPORT", Value = 3022)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_FIREWORKS_SCORE_REPORT")]
        MSG_EGS_FIREWORKS_SCORE_REPORT = 3022,

        /// <summary>
        /// 3023, a score notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FIREWORKS_SCORE_NOTICE", Value = 3023)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FIREWORKS_SCORE_NOTICE")]
        MSG_RSK_FIREWORKS_SCORE_NOTICE = 3023,

        /// <summary>
        /// 3024 ends the run; 3025 through 3029 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RSK_FIREWORKS_FX_NOTICE", Value = 3024)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RSK_FIREWORKS_FX_NOTICE")]
        MSG_RSK_FIREWORKS_FX_NOTICE = 3024,

        /// <summary>
        /// Starts the 3030 run, which takes each value to 3044; fight data request at 3030 answered
        /// at 3031.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_FIGHTDATA_REQUEST", Value = 3030)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_FIGHTDATA_REQUEST")]
        MSG_EGS_PETBATTLE_FIGHTDATA_REQUEST = 3030,

        /// <summary>
        /// 3031, one above the fight data request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_FIGHTDATA_RESPONSE", Value = 3031)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_FIGHTDATA_RESPONSE")]
        MSG_RKS_PETBATTLE_FIGHTDATA_RESPONSE = 3031,

        /// <summary>
        /// 3032, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_CHALLENGERDATA_NOTICE", Value = 3032)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_CHALLENGERDATA_NOTICE")]
        MSG_EGS_PETBATTLE_CHALLENGERDATA_NOTICE = 3032,

        /// <summary>
        /// 3033, a result notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_RESULT_NOTICE", Value = 3033)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_RESULT_NOTICE")]
        MSG_EGS_PETBATTLE_RESULT_NOTICE = 3033,

        /// <summary>
        /// 3034, a flush notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_FLUSH_PVP_MATCH_NOTICE", Value = 3034)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_FLUSH_PVP_MATCH_NOTICE")]
        MSG_EGS_PETBATTLE_FLUSH_PVP_MATCH_NOTICE = 3034,

        /// <summary>
        /// 3035, an EGS query notice; a matching RKS query notice sits at 3042.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_QUERY_RECORD_NOTICE", Value = 3035)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_QUERY_RECORD_NOTICE")]
        MSG_EGS_PETBATTLE_QUERY_RECORD_NOTICE = 3035,

        /// <summary>
        /// Get info request at 3036, answered at 3037.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_GETPVPINFO_REQUEST", Value = 3036)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_GETPVPINFO_REQUEST")]
        MSG_EGS_PETBATTLE_GETPVPINFO_REQUEST = 3036,

        /// <summary>
        /// 3037, one above the get info request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_GETPVPINFO_RESPONSE", Value = 3037)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_GETPVPINFO_RESPONSE")]
        MSG_RKS_PETBATTLE_GETPVPINFO_RESPONSE = 3037,

        /// <summary>
        /// Send request at 3038, with its response at 3039.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_SEND_MATCH_INFO_REQUEST", Value = 3038)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_SEND_MATCH_INFO_REQUEST")]
        MSG_RKS_PETBATTLE_SEND_MATCH_INFO_REQUEST = 3038,

        /// <summary>
        /// 3039, one above the send request; the member and XML string share the same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_RECIVE_MATCH_INFO_RESPONSE", Value = 3039)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_RECIVE_MATCH_INFO_RESPONSE")]
        MSG_RKS_PETBATTLE_RECIVE_MATCH_INFO_RESPONSE = 3039,

        /// <summary>
        /// 3040, a rank notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_SETPLAYER_RANK_NOTICE", Value = 3040)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_SETPLAYER_RANK_NOTICE")]
        MSG_EGS_PETBATTLE_SETPLAYER_RANK_NOTICE = 3040,

        /// <summary>
        /// 3041, a clear rank notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_CLEAR_RANK_NOTICE", Value = 3041)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_CLEAR_RANK_NOTICE")]
        MSG_EGS_PETBATTLE_CLEAR_RANK_NOTICE = 3041,

        /// <summary>
        /// 3042, seven values after the EGS query notice at 3035.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_QUERY_RECORD_NOTICE", Value = 3042)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_QUERY_RECORD_NOTICE")]
        MSG_RKS_PETBATTLE_QUERY_RECORD_NOTICE = 3042,

        /// <summary>
        /// 3043, a mail reward notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_PETBATTLE_SENDMAIL_REWARD_NOTICE", Value = 3043)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_PETBATTLE_SENDMAIL_REWARD_NOTICE")]
        MSG_RKS_PETBATTLE_SENDMAIL_REWARD_NOTICE = 3043,

        /// <summary>
        /// Highest value of the 3030 run at 3044; the next declared value jumps to 35000.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_PETBATTLE_ADD_ROBOT_NOTICE", Value = 3044)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_PETBATTLE_ADD_ROBOT_NOTICE")]
        MSG_EGS_PETBATTLE_ADD_ROBOT_NOTICE = 3044,

        /// <summary>
        /// Starts the 35000 run, taking each value to 35012. Values from 16384 upward need three
        /// varint bytes: 35000 is 0xB8 0x91 0x02. These values exceed short.MaxValue (32767), so a
        /// cast to short wraps, 35000 becoming -30536.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_INFO_SYNC", Value = 35000)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_INFO_SYNC")]
        MSG_COUPLEPVP_INFO_SYNC = 35000,

        /// <summary>
        /// Sign-in request at 35001, answered at 35002.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_SIGNIN_REQUEST", Value = 35001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_SIGNIN_REQUEST")]
        MSG_COUPLEPVP_SIGNIN_REQUEST = 35001,

        /// <summary>
        /// 35002, one above the sign-in request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_SIGNIN_RESPONSE", Value = 35002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_SIGNIN_RESPONSE")]
        MSG_COUPLEPVP_SIGNIN_RESPONSE = 35002,

        /// <summary>
        /// 35003, a begin notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_SIGNIN_BEGIN_NOTICE", Value = 35003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_SIGNIN_BEGIN_NOTICE")]
        MSG_COUPLEPVP_SIGNIN_BEGIN_NOTICE = 35003,

        /// <summary>
        /// Create request at 35004, answered at 35005.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_CREATEDG_REQUEST", Value = 35004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_CREATEDG_REQUEST")]
        MSG_COUPLEPVP_CREATEDG_REQUEST = 35004,

        /// <summary>
        /// 35005, one above the create request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_CREATEDG_RESPONSE", Value = 35005)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_CREATEDG_RESPONSE")]
        MSG_COUPLEPVP_CREATEDG_RESPONSE = 35005,

        /// <summary>
        /// 35006, an end report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_DUNGEON_END_REPORT", Value = 35006)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_DUNGEON_END_REPORT")]
        MSG_COUPLEPVP_DUNGEON_END_REPORT = 35006,

        /// <summary>
        /// 35007, a force end notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_FORCE_END_NOTICE", Value = 35007)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_FORCE_END_NOTICE")]
        MSG_COUPLEPVP_FORCE_END_NOTICE = 35007,

        /// <summary>
        /// 35008, a battle begin notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_BATTLE_BEGIN_NOTICE", Value = 35008)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_BATTLE_BEGIN_NOTICE")]
        MSG_COUPLEPVP_BATTLE_BEGIN_NOTICE = 35008,

        /// <summary>
        /// 35009, a race end notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_RACE_END_NOTICE", Value = 35009)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_RACE_END_NOTICE")]
        MSG_COUPLEPVP_RACE_END_NOTICE = 35009,

        /// <summary>
        /// 35010, a reward notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_RACE_REWARD_NOTICE", Value = 35010)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_RACE_REWARD_NOTICE")]
        MSG_COUPLEPVP_RACE_REWARD_NOTICE = 35010,

        /// <summary>
        /// Cancel sign-in request at 35011, answered at 35012.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_CANCEL_SIGNIN_REQUEST", Value = 35011)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_CANCEL_SIGNIN_REQUEST")]
        MSG_COUPLEPVP_CANCEL_SIGNIN_REQUEST = 35011,

        /// <summary>
        /// 35012 ends the run; 35013 through 35999 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_COUPLEPVP_CANCEL_SIGNIN_RESPONSE", Value = 35012)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_COUPLEPVP_CANCEL_SIGNIN_RESPONSE")]
        MSG_COUPLEPVP_CANCEL_SIGNIN_RESPONSE = 35012,

        /// <summary>
        /// Starts the 36000 run, taking each value to 36009; varint 0xA0 0x99 0x02. Cast to short
        /// it wraps to -29536.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REDBAG_SEND_REQUEST", Value = 36000)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REDBAG_SEND_REQUEST")]
        MSG_EGS_REDBAG_SEND_REQUEST = 36000,

        /// <summary>
        /// 36001, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_NOTICE", Value = 36001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_NOTICE")]
        MSG_RKS_REDBAG_NOTICE = 36001,

        /// <summary>
        /// Open request at 36002, answered at 36003.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REDBAG_OPEN_REQUEST", Value = 36002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REDBAG_OPEN_REQUEST")]
        MSG_EGS_REDBAG_OPEN_REQUEST = 36002,

        /// <summary>
        /// 36003, one above the open request; both carry the MSG_EGS_ prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REDBAG_OPEN_RESPONSE", Value = 36003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REDBAG_OPEN_RESPONSE")]
        MSG_EGS_REDBAG_OPEN_RESPONSE = 36003,

        /// <summary>
        /// List request at 36004, answered by a MSG_RKS_ response at 36005.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_REDBAG_LIST_REQUEST", Value = 36004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_REDBAG_LIST_REQUEST")]
        MSG_EGS_REDBAG_LIST_REQUEST = 36004,

        /// <summary>
        /// 36005, one above the list request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_LIST_RESPONSE", Value = 36005)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_LIST_RESPONSE")]
        MSG_RKS_REDBAG_LIST_RESPONSE = 36005,

        /// <summary>
        /// 36006, a count name ending in SYN rather than SYNC; the XML string uses the same ending.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_COUNT_SYN", Value = 36006)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_COUNT_SYN")]
        MSG_RKS_REDBAG_COUNT_SYN = 36006,

        /// <summary>
        /// 36007, a mail report.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_MAIL_REPORT", Value = 36007)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_MAIL_REPORT")]
        MSG_RKS_REDBAG_MAIL_REPORT = 36007,

        /// <summary>
        /// 36008, an error name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_PF_ERROR", Value = 36008)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_PF_ERROR")]
        MSG_RKS_REDBAG_PF_ERROR = 36008,

        /// <summary>
        /// 36009 ends the run; 36010 through 36999 are unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_REDBAG_BALANCE_NOTICE", Value = 36009)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_REDBAG_BALANCE_NOTICE")]
        MSG_RKS_REDBAG_BALANCE_NOTICE = 36009,

        /// <summary>
        /// Starts the 37000 run, which goes up to 37044 and is the highest range in the enum.
        /// Varint 0x88 0xA1 0x02 (37000 = 2×16384 + 33×128 + 8).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_CROPINFO_REQUEST", Value = 37000)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_CROPINFO_REQUEST")]
        MSG_EGS_CROPINFO_REQUEST = 37000,

        /// <summary>
        /// 37001, a rank list request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_CROPRANKLIST_REQUEST", Value = 37001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_CROPRANKLIST_REQUEST")]
        MSG_EGS_CROPRANKLIST_REQUEST = 37001,

        /// <summary>
        /// Create request at 37002, answered by a MSG_RKS_ response at 37003; a separate MSG_RKS_
        /// create request is at 37029.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_CREATECROP_REQUEST", Value = 37002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_CREATECROP_REQUEST")]
        MSG_EGS_CREATECROP_REQUEST = 37002,

        /// <summary>
        /// 37003, one above the create request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_CREATECROP_RESPONSE", Value = 37003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_CREATECROP_RESPONSE")]
        MSG_RKS_CREATECROP_RESPONSE = 37003,

        /// <summary>
        /// Exit request at 37004, answered at 37005.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_EXITCROP_REQUEST", Value = 37004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_EXITCROP_REQUEST")]
        MSG_EGS_EXITCROP_REQUEST = 37004,

        /// <summary>
        /// 37005, the exit response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_EXITCROP_RESPONSE", Value = 37005)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_EXITCROP_RESPONSE")]
        MSG_RKS_EXITCROP_RESPONSE = 37005,

        /// <summary>
        /// 37006, an apply request with no response value after it.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_APPLYJOINCROP_REQUEST", Value = 37006)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_APPLYJOINCROP_REQUEST")]
        MSG_EGS_APPLYJOINCROP_REQUEST = 37006,

        /// <summary>
        /// Agree request at 37007, answered at 37008.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_AGREEJOINCROP_REQUEST", Value = 37007)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_AGREEJOINCROP_REQUEST")]
        MSG_EGS_AGREEJOINCROP_REQUEST = 37007,

        /// <summary>
        /// 37008, the agree response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_AGREEJOINCROP_RESPONSE", Value = 37008)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_AGREEJOINCROP_RESPONSE")]
        MSG_RKS_AGREEJOINCROP_RESPONSE = 37008,

        /// <summary>
        /// 37009, an invite request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_INVITE_REQUEST", Value = 37009)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_INVITE_REQUEST")]
        MSG_EGS_INVITE_REQUEST = 37009,

        /// <summary>
        /// Invite answer request at 37010, answered at 37011.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_INVITEANSWER_REQUEST", Value = 37010)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_INVITEANSWER_REQUEST")]
        MSG_EGS_INVITEANSWER_REQUEST = 37010,

        /// <summary>
        /// 37011, one above the invite answer request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_INVITEANSWER_RESPONSE", Value = 37011)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_INVITEANSWER_RESPONSE")]
        MSG_RKS_INVITEANSWER_RESPONSE = 37011,

        /// <summary>
        /// 37012, a leader request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_LEADEREXAMINE_REQUEST", Value = 37012)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_LEADEREXAMINE_REQUEST")]
        MSG_EGS_LEADEREXAMINE_REQUEST = 37012,

        /// <summary>
        /// 37013, a change leader request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_CHANGELEADER_REQUEST", Value = 37013)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_CHANGELEADER_REQUEST")]
        MSG_EGS_CHANGELEADER_REQUEST = 37013,
        /// <summary>
        /// Kick request at 37014, answered at 37015.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_KICKOUT_REQUEST", Value = 37014)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_KICKOUT_REQUEST")]
        MSG_EGS_KICKOUT_REQUEST = 37014,

        /// <summary>
        /// 37015, the kick response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_KICKOUT_RESPONSE", Value = 37015)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_KICKOUT_RESPONSE")]
        MSG_RKS_KICKOUT_RESPONSE = 37015,

        /// <summary>
        /// Disband request at 37016, answered at 37017.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_DISBAND_REQUEST", Value = 37016)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_DISBAND_REQUEST")]
        MSG_EGS_DISBAND_REQUEST = 37016,

        /// <summary>
        /// 37017, the disband response.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_DISBAND_RESPONSE", Value = 37017)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_DISBAND_RESPONSE")]
        MSG_RKS_DISBAND_RESPONSE = 37017,

        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_MYCROPINFO_REQUEST", Value = 37018)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_MYCROPINFO_REQUEST")]
        MSG_EGS_MYCROPINFO_REQUEST = 37018,
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_STARTMATCH_NOTICE", Value = 37018)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_STARTMATCH_NOTICE")]
        MSG_RKS_STARTMATCH_NOTICE = 37018,

        /// <summary>
        /// 37019, a match success notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_MATCHSUCCESS_NOTICE", Value = 37019)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_MATCHSUCCESS_NOTICE")]
        MSG_BWS_MATCHSUCCESS_NOTICE = 37019,
        /// <summary>
        /// 37020, a result notice for the normal race; a final battle result notice follows at
        /// 37023.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_NORMALRACE_RESULT_NOTICE", Value = 37020)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_NORMALRACE_RESULT_NOTICE")]
        MSG_EGS_NORMALRACE_RESULT_NOTICE = 37020,

        /// <summary>
        /// 37021, a create notice for the final battle.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_CREATE_FINALBATTLE_NOTICE", Value = 37021)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_CREATE_FINALBATTLE_NOTICE")]
        MSG_BWS_CREATE_FINALBATTLE_NOTICE = 37021,

        /// <summary>
        /// 37022, a join notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_JOIN_FINAL_BATTLE_NOTICE", Value = 37022)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_JOIN_FINAL_BATTLE_NOTICE")]
        MSG_EGS_JOIN_FINAL_BATTLE_NOTICE = 37022,

        /// <summary>
        /// 37023, three above the normal race result notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_FINALBATTLE_RESULT_NOTICE", Value = 37023)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_FINALBATTLE_RESULT_NOTICE")]
        MSG_EGS_FINALBATTLE_RESULT_NOTICE = 37023,

        /// <summary>
        /// 37024, a reward notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SEND_REWARD_NOTICE", Value = 37024)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SEND_REWARD_NOTICE")]
        MSG_BWS_SEND_REWARD_NOTICE = 37024,

        /// <summary>
        /// 37025, a team mail reward notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_SEND_TEAMMAIL_REWARD_NOTICE", Value = 37025)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_SEND_TEAMMAIL_REWARD_NOTICE")]
        MSG_RKS_SEND_TEAMMAIL_REWARD_NOTICE = 37025,

        /// <summary>
        /// 37026, an info sync.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_TEAM_INFO_SYNC", Value = 37026)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_TEAM_INFO_SYNC")]
        MSG_BWS_TEAM_INFO_SYNC = 37026,

        /// <summary>
        /// 37027, a status sync.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_TEAMBATTLE_STATUS_SYNC", Value = 37027)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_TEAMBATTLE_STATUS_SYNC")]
        MSG_BWS_TEAMBATTLE_STATUS_SYNC = 37027,

        /// <summary>
        /// 37028, a score notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_CROPSCOREINFO_NOTICE", Value = 37028)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_CROPSCOREINFO_NOTICE")]
        MSG_BWS_CROPSCOREINFO_NOTICE = 37028,

        /// <summary>
        /// 37029, a create request with the MSG_RKS_ prefix, separate from the MSG_EGS_ create
        /// request at 37002.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_CREATECROP_REQUEST", Value = 37029)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_CREATECROP_REQUEST")]
        MSG_RKS_CREATECROP_REQUEST = 37029,

        /// <summary>
        /// 37030, a disband request, distinct from the MSG_EGS_ disband request at 37016.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_DISBANDCROP_REQUEST", Value = 37030)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_DISBANDCROP_REQUEST")]
        MSG_RKS_DISBANDCROP_REQUEST = 37030,

        /// <summary>
        /// 37031, a friend list request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_FRIENDCROPLIST_REQUEST", Value = 37031)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_FRIENDCROPLIST_REQUEST")]
        MSG_EGS_FRIENDCROPLIST_REQUEST = 37031,

        /// <summary>
        /// 37032, a start notice, followed by a ready notice at 37033.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_STARTMATCHING_NOTICE", Value = 37032)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_STARTMATCHING_NOTICE")]
        MSG_EGS_STARTMATCHING_NOTICE = 37032,

        /// <summary>
        /// 37033, one above the start notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_GETREADYMATCHING_NOTICE", Value = 37033)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_GETREADYMATCHING_NOTICE")]
        MSG_EGS_GETREADYMATCHING_NOTICE = 37033,

        /// <summary>
        /// Watch battle request at 37034, answered at 37035.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_STWATCHBATTLE_REQUEST", Value = 37034)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_STWATCHBATTLE_REQUEST")]
        MSG_EGS_STWATCHBATTLE_REQUEST = 37034,

        /// <summary>
        /// 37035, one above the watch battle request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_STWATCHBATTLE_RESPONSE", Value = 37035)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_STWATCHBATTLE_RESPONSE")]
        MSG_EGS_STWATCHBATTLE_RESPONSE = 37035,

        /// <summary>
        /// 37036, a fight table request.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANTEAM_FIGHTTABLE_REQUEST", Value = 37036)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANTEAM_FIGHTTABLE_REQUEST")]
        MSG_EGS_SPANTEAM_FIGHTTABLE_REQUEST = 37036,

        /// <summary>
        /// 37037, a next match notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANTEAM_NEXTMATCH_NOTICE", Value = 37037)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANTEAM_NEXTMATCH_NOTICE")]
        MSG_BWS_SPANTEAM_NEXTMATCH_NOTICE = 37037,

        /// <summary>
        /// 37038, a list notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_CROPSLIST_NOTICE", Value = 37038)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_CROPSLIST_NOTICE")]
        MSG_RKS_CROPSLIST_NOTICE = 37038,

        /// <summary>
        /// 37039, a role notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_ROLECROP_NOTICE", Value = 37039)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_ROLECROP_NOTICE")]
        MSG_RKS_ROLECROP_NOTICE = 37039,

        /// <summary>
        /// MSG_BWS_ cancel status at 37040 and MSG_RKS_ cancel status at 37041 share the rest of
        /// the name but are separate ids.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_BWS_SPANTEAM_CANCELMATCH_STATUS", Value = 37040)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_BWS_SPANTEAM_CANCELMATCH_STATUS")]
        MSG_BWS_SPANTEAM_CANCELMATCH_STATUS = 37040,

        /// <summary>
        /// 37041, one above its MSG_BWS_ counterpart.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_SPANTEAM_CANCELMATCH_STATUS", Value = 37041)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_SPANTEAM_CANCELMATCH_STATUS")]
        MSG_RKS_SPANTEAM_CANCELMATCH_STATUS = 37041,

        /// <summary>
        /// 37042, a final match notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_STFINAL_MATCH_NOTICE", Value = 37042)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_STFINAL_MATCH_NOTICE")]
        MSG_EGS_STFINAL_MATCH_NOTICE = 37042,

        /// <summary>
        /// 37043, a cancel ready notice.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_EGS_SPANTEAM_CANCELREADY_NOTICE", Value = 37043)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_EGS_SPANTEAM_CANCELREADY_NOTICE")]
        MSG_EGS_SPANTEAM_CANCELREADY_NOTICE = 37043,

        /// <summary>
        /// Highest value in the enum at 37044, varint 0xB4 0xA1 0x02; a cast to short wraps it to
        /// -28492.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_RKS_SPANTEAM_CANCELMATCH_NOTICE", Value = 37044)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_RKS_SPANTEAM_CANCELMATCH_NOTICE")]
        MSG_RKS_SPANTEAM_CANCELMATCH_NOTICE = 37044,

        /// <summary>
        /// Declared after 37044 but valued at 10001, so sorting by value puts this range between
        /// 3044 and 35000. Varint 0x91 0x4E (10001 = 78×128 + 17).
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_GATE_WORLDlEVEL_REPORT", Value = 10001)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_GATE_WORLDlEVEL_REPORT")]
        MSG_GATE_WORLDlEVEL_REPORT = 10001,

        /// <summary>
        /// 10002, one above the report name; the member and XML string use the same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_WORLD_WORLDlEVEL_NOTICE", Value = 10002)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_WORLD_WORLDlEVEL_NOTICE")]
        MSG_WORLD_WORLDlEVEL_NOTICE = 10002,

        /// <summary>
        /// 10003, a notice name.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_SPANWILDSHARDID_NOTICE", Value = 10003)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_SPANWILDSHARDID_NOTICE")]
        MSG_SPANWILDSHARDID_NOTICE = 10003,

        /// <summary>
        /// Last declared member, 10004, varint 0x94 0x4E. Being last in the source does not make it
        /// the maximum, which is 37044.
        /// </summary>
        [global::ProtoBuf.ProtoEnumAttribute(Name = @"MSG_MSGCOUNT_NOTICE", Value = 10004)]
        [global::System.Xml.Serialization.XmlEnumAttribute("MSG_MSGCOUNT_NOTICE")]
        MSG_MSGCOUNT_NOTICE = 10004
    }
}
