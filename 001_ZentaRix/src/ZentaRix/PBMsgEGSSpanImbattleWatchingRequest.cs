/*
 * Carries the ids a watching request needs: role, match, battle, source gateway, source camp and
 * character. The class only stores them and has no other behaviour. Each property has protobuf
 * field numbers 1 to 6 and a matching XML attribute, so protobuf-net and XmlSerializer can each
 * handle the whole message. Fields that protobuf-net does not recognise go into the extension
 * object instead of being dropped.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgEGSSpanImbattleWatchingRequest"), ProtoContract(Name="PBMsgEGSSpanImbattleWatchingRequest")]
    public class PBMsgEGSSpanImbattleWatchingRequest : IExtensible
    {
        private uint _role_id;
        private ulong _match_id;
        private ulong _battle_id;
        private uint _src_gateway_id;
        private uint _src_camp_id;
        private ulong _char_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// Explicit interface implementation, so the extension store is only reachable through
        /// IExtensible and not through the public surface of the class.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 is a uint varint, which takes one to five bytes; for example, 200 needs two.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0), XmlAttribute("role_id")]
        public uint role_id
        {
            get
            {
                return this._role_id;
            }
            set
            {
                this._role_id = value;
            }
        }
        
        /// <summary>
        /// Field 2 is a 64-bit id. Values above 2^63 still encode correctly because TwosComplement
        /// writes the raw unsigned bits as a varint.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="match_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("match_id"), DefaultValue((float) 0)]
        public ulong match_id
        {
            get
            {
                return this._match_id;
            }
            set
            {
                this._match_id = value;
            }
        }
        
        /// <summary>
        /// Field 3. When the sender leaves the field out, the reader's value stays 0 from the field
        /// initializer.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="battle_id", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("battle_id"), DefaultValue((float) 0)]
        public ulong battle_id
        {
            get
            {
                return this._battle_id;
            }
            set
            {
                this._battle_id = value;
            }
        }
        
        /// <summary>
        /// Field 4 identifies the sending gateway. Like every numeric field here, it cannot be told
        /// apart from an explicit zero once it is missing.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="src_gateway_id", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue((long) 0), XmlAttribute("src_gateway_id")]
        public uint src_gateway_id
        {
            get
            {
                return this._src_gateway_id;
            }
            set
            {
                this._src_gateway_id = value;
            }
        }
        
        /// <summary>
        /// Field 5 is the camp on the sending side, stored as a uint varint.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="src_camp_id", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("src_camp_id"), DefaultValue((long) 0)]
        public uint src_camp_id
        {
            get
            {
                return this._src_camp_id;
            }
            set
            {
                this._src_camp_id = value;
            }
        }
        
        /// <summary>
        /// Field 6 repeats the 64-bit character id encoding used for match and battle ids.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="char_id", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("char_id"), DefaultValue((float) 0)]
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
