/*
 * Describes a mail message, with sender, text, timestamps, status, attachments and parameter
 * lists, that can be serialised with both protobuf-net and XmlSerializer. Scalar fields become XML
 * attributes, while the three lists become repeated XML elements and repeated protobuf fields 7, 9
 * and 11. Every accessor only reads or writes its backing field. The one piece of state beyond the
 * fields is the extension store that carries unknown protobuf fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
    [XmlType(TypeName="PBMail")]
    [ProtoContract(Name="PBMail")]
    [Serializable]
    public class PBMail : IExtensible
    {
        private uint _mail_id;
        private uint _sender_id;
        /// <summary>
        /// The text fields start empty so that unset values match DefaultValue("") and are left out
        /// of the output.
        /// </summary>
        private string _sender_name = string.Empty;
        private string _title = string.Empty;
        private string _body = string.Empty;
        private uint _send_time;
        /// <summary>
        /// The lists are created up front so callers can add items without a null check.
        /// protobuf-net fills a list through its getter by appending, so decoding into a reused
        /// instance adds to the items already present.
        /// </summary>
        private List<PBAttachment> _attachment = new List<PBAttachment>();
        private uint _status;
        private List<string> _param = new List<string>();
        private uint _del_time;
        private List<PBKeyParam> _key_param = new List<PBKeyParam>();
        private uint _expiration_time;
        private IExtension extensionObject;
        /// <summary>
        /// The uint fields are written as plain varints. A zero value equals the DefaultValue and
        /// is normally skipped on output, so 0 and a missing field read back the same.
        /// </summary>
        [XmlAttribute("mail_id"), DefaultValue((long)0), ProtoMember(1, IsRequired=false, Name="mail_id", DataFormat=DataFormat.TwosComplement)]
        public uint mail_id
        {
            get
            {
                return this._mail_id;
            }
            set
            {
                this._mail_id = value;
            }
        }
        [XmlAttribute("sender_id"), DefaultValue((long)0), ProtoMember(2, IsRequired=false, Name="sender_id", DataFormat=DataFormat.TwosComplement)]
        public uint sender_id
        {
            get
            {
                return this._sender_id;
            }
            set
            {
                this._sender_id = value;
            }
        }
        [XmlAttribute("sender_name"), DefaultValue(""), ProtoMember(3, IsRequired=false, Name="sender_name", DataFormat=DataFormat.Default)]
        public string sender_name
        {
            get
            {
                return this._sender_name;
            }
            set
            {
                this._sender_name = value;
            }
        }
        [XmlAttribute("title"), DefaultValue(""), ProtoMember(4, IsRequired=false, Name="title", DataFormat=DataFormat.Default)]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        [XmlAttribute("body"), DefaultValue(""), ProtoMember(5, IsRequired=false, Name="body", DataFormat=DataFormat.Default)]
        public string body
        {
            get
            {
                return this._body;
            }
            set
            {
                this._body = value;
            }
        }
        [XmlAttribute("send_time"), DefaultValue((long)0), ProtoMember(6, IsRequired=false, Name="send_time", DataFormat=DataFormat.TwosComplement)]
        public uint send_time
        {
            get
            {
                return this._send_time;
            }
            set
            {
                this._send_time = value;
            }
        }
        /// <summary>
        /// Each attachment is written as a nested PBAttachment message under tag 7 and as one
        /// attachment element. Order only fixes the element order in XML, and XmlSerializer expects
        /// Order on every element member once any member has it.
        /// </summary>
        [XmlElement("attachment", Order=7), ProtoMember(7, Name="attachment", DataFormat=DataFormat.Default)]
        public List<PBAttachment> attachment
        {
            get
            {
                return this._attachment;
            }
            set
            {
                this._attachment = value;
            }
        }
        [XmlAttribute("status"), DefaultValue((long)0), ProtoMember(8, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
        public uint status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        /// <summary>
        /// Each string becomes its own entry for field 9 and its own param element, so an empty
        /// list writes nothing at all.
        /// </summary>
        [XmlElement("param", Order=9), ProtoMember(9, Name="param", DataFormat=DataFormat.Default)]
        public List<string> param
        {
            get
            {
                return this._param;
            }
            set
            {
                this._param = value;
            }
        }
        [XmlAttribute("del_time"), DefaultValue((long)0), ProtoMember(10, IsRequired=false, Name="del_time", DataFormat=DataFormat.TwosComplement)]
        public uint del_time
        {
            get
            {
                return this._del_time;
            }
            set
            {
                this._del_time = value;
            }
        }
        /// <summary>
        /// Carries PBKeyParam items the same way attachment does, as repeated nested messages under
        /// tag 11.
        /// </summary>
        [XmlElement("key_param", Order=11), ProtoMember(11, Name="key_param", DataFormat=DataFormat.Default)]
        public List<PBKeyParam> key_param
        {
            get
            {
                return this._key_param;
            }
            set
            {
                this._key_param = value;
            }
        }
        [XmlAttribute("expiration_time"), DefaultValue((long)0), ProtoMember(12, IsRequired=false, Name="expiration_time", DataFormat=DataFormat.TwosComplement)]
        public uint expiration_time
        {
            get
            {
                return this._expiration_time;
            }
            set
            {
                this._expiration_time = value;
            }
        }
        /// <summary>
        /// Uses the same lazy extension store as PBAttachment. It holds unrecognised protobuf
        /// fields so that they are written back out instead of being dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
