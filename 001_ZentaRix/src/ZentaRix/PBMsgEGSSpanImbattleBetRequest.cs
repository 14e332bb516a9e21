/*
 * Ties a bet to a guild and a character by id. XmlSerializer writes every property as an
 * attribute, and protobuf-net reads and writes the properties that carry a field number.
 * Unrecognised protobuf fields are kept in the extension object, so they are not lost when the
 * message is deserialized and written again.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgEGSSpanImbattleBetRequest"), ProtoContract(Name="PBMsgEGSSpanImbattleBetRequest")]
    public class PBMsgEGSSpanImbattleBetRequest : IExtensible
    {
        private ulong _guild_id;
        private int _bet_byb;
        private ulong _char_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// The store is created lazily by protobuf-net's Extensible helper, and only when
        /// createIfMissing asks for it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A varint with no ZigZag step, which suits an unsigned id. For example, 300 encodes in
        /// two bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="guild_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("guild_id"), DefaultValue((float) 0)]
        public ulong guild_id
        {
            get
            {
                return this._guild_id;
            }
            set
            {
                this._guild_id = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes this as the attribute bet_byb. Because the default is declared as
        /// an int 0, a zero bet is left out of the XML and reads back as 0.
        /// </summary>
        [XmlAttribute("bet_byb"), DefaultValue((int) 0)]
        public int bet_byb
        {
            get
            {
                return this._bet_byb;
            }
            set
            {
                this._bet_byb = value;
            }
        }
        
        /// <summary>
        /// Field 3. A reader that finds no value here sees char_id as 0, the same as an explicit
        /// zero.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="char_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0), XmlAttribute("char_id")]
        public ulong char_id
        {
            get
            {
                return this._char_id;
            }
            set
            {
                this._char_id = value;
            }
        }
    }
}
