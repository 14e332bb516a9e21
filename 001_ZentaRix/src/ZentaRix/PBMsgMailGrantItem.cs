/*
 * Wraps a mail grant for one role: a uint role id and a nested grant object. The role id is
 * protobuf field 1 and an XML attribute, while the grant becomes the child element mail. The grant
 * reference starts as null and is only present once assigned.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgMailGrantItem"), ProtoContract(Name="PBMsgMailGrantItem")]
    public class PBMsgMailGrantItem : IExtensible
    {
        private uint _char_role_id;
        private PBMailGrantItem _mail;
        private IExtension extensionObject;
        
        /// <summary>
        /// Holds protobuf fields that the class does not declare, created on demand.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 is a uint varint. A missing value reads as 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="char_role_id", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue((long) 0), XmlAttribute("char_role_id")]
        public uint char_role_id
        {
            get
            {
                return this._char_role_id;
            }
            set
            {
                this._char_role_id = value;
            }
        }
        
        /// <summary>
        /// Child element with Order 2. XmlSerializer writes nothing for it while the reference is
        /// null, so a reader gets null back.
        /// </summary>
        [DefaultValue((string) null), XmlElement("mail", Order=2)]
        public PBMailGrantItem mail
        {
            get
            {
                return this._mail;
            }
            set
            {
                this._mail = value;
            }
        }
    }
}
