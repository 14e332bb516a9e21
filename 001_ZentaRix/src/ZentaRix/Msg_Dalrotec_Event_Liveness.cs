/*
 * Defines protobuf-net message contracts, also mapped for XmlSerializer, for a liveness event. The
 * response carries a return code, a daily score and its maximum, a 64-bit reward status and a
 * repeated list of per-game-op entries. The request names a single reward id. The response nests
 * PBLivenessGameOp items under field 5, so reading a response builds each entry as its own nested
 * message. Each type is a plain data holder with no logic, and each keeps an extension object so
 * fields this contract does not declare survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    
  /// <summary>
  /// Field numbers 1 to 5 are this message's wire identity, so renumbering or reusing one breaks
  /// compatibility with the peer.
  /// </summary>
  [Serializable, XmlType(TypeName = "PBEventLivenessInfoResponse"), ProtoContract(Name = @"PBEventLivenessInfoResponse")]
    public class PBEventLivenessInfoResponse : IExtensible
    {
        public PBEventLivenessInfoResponse() {}
        
        private int _ret_code = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a small positive code takes one byte
        /// while -1 is sign-extended to ten bytes. When the value equals DefaultValue 0,
        /// protobuf-net leaves the field out, and a reader that finds no field keeps 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _daily_score = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"daily_score", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("daily_score")]
        public int daily_score
        {
            get { return _daily_score; }
            set { _daily_score = value; }
        }
        private int _max_daily_score = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"max_daily_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("max_daily_score")]
        public int max_daily_score
        {
            get { return _max_daily_score; }
            set { _max_daily_score = value; }
        }
        private ulong _reward_status = default(ulong);
        /// <summary>
        /// FixedSize makes this a fixed64 field, always eight bytes on the wire whatever the value,
        /// and the peer must use the same encoding to decode it.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"reward_status", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("reward_status")]
        public ulong reward_status
        {
            get { return _reward_status; }
            set { _reward_status = value; }
        }
        /// <summary>
        /// Starts as an empty list so deserialization can append each repeated field-5 element as
        /// it arrives; an empty list writes nothing.
        /// </summary>
        private List<PBLivenessGameOp> _daily_info = new List<PBLivenessGameOp>();
        /// <summary>
        /// Unlike the scalar members, this is written as child XML elements, because an XML
        /// attribute cannot hold a repeated complex value.
        /// </summary>
        [XmlElement("daily_info", Order = 5)]
        [ProtoMember(5, Name = @"daily_info", DataFormat = DataFormat.Default)]
        public List<PBLivenessGameOp> daily_info
        {
            get { return _daily_info; }
            set { _daily_info = value;}
        }
        /// <summary>
        /// Store for undeclared fields; Extensible.GetExtensionObject creates it only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// One daily_info entry. Its four int fields use the same zero-default varint encoding as the
    /// response's scalars, so an entry whose fields are all zero serializes to an empty nested
    /// message.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBLivenessGameOp"), ProtoContract(Name = @"PBLivenessGameOp")]
    public class PBLivenessGameOp : IExtensible
    {
        public PBLivenessGameOp() {}
        
        private int _gameop_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"gameop_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("gameop_id")]
        public int gameop_id
        {
            get { return _gameop_id; }
            set { _gameop_id = value; }
        }
        private int _gameop_times = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"gameop_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("gameop_times")]
        public int gameop_times
        {
            get { return _gameop_times; }
            set { _gameop_times = value; }
        }
        private int _max_times = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"max_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("max_times")]
        public int max_times
        {
            get { return _max_times; }
            set { _max_times = value; }
        }
        private int _daily_status = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"daily_status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("daily_status")]
        public int daily_status
        {
            get { return _daily_status; }
            set { _daily_status = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only reward_id; when it is 0 the field is omitted and the message body is empty.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBEventLivenessGetRewardRequest"), ProtoContract(Name = @"PBEventLivenessGetRewardRequest")]
    public class PBEventLivenessGetRewardRequest : IExtensible
    {
        public PBEventLivenessGetRewardRequest() {}
        
        private int _reward_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"reward_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("reward_id")]
        public int reward_id
        {
            get { return _reward_id; }
            set { _reward_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
