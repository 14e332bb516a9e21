/*
 * Title messages for protobuf, also mappable to XML: a request naming a title sheet and how it is
 * to be used, a response with a signed result code, and a notice carrying a list of per-title
 * states. Every property has both a ProtoMember tag and an XmlAttribute or XmlElement, so both
 * formats see the same fields. The request's constructor sets type to EUseType_Apperance, matching
 * its DefaultValue.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [XmlType(TypeName="PBMsgChangeTitleRequest"), ProtoContract(Name="PBMsgChangeTitleRequest"), Serializable]
    public class PBMsgChangeTitleRequest : IExtensible
    {
        private uint _title_sheet;
        private EUseTitleType _type;
        private IExtension extensionObject;

        public PBMsgChangeTitleRequest()
        {
            // protobuf-net skips a field equal to its DefaultValue and leaves an absent field at
            // the constructor's value, so a request whose type is EUseType_Apperance sends only
            // tag 1 and still decodes with that type.
            this._type = EUseTitleType.EUseType_Apperance;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// title_sheet uses tag 1 both here and in PBCharacterTitleInfo, encoded as a plain
        /// unsigned varint.
        /// </summary>
        [XmlAttribute("title_sheet"), DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="title_sheet", DataFormat=DataFormat.TwosComplement)]
        public uint title_sheet
        {
            get
            {
                return this._title_sheet;
            }
            set
            {
                this._title_sheet = value;
            }
        }

        [DefaultValue(EUseTitleType.EUseType_Apperance), XmlAttribute("type"), ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public EUseTitleType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="PBMsgChangeTitleResponse"), XmlType(TypeName="PBMsgChangeTitleResponse")]
    public class PBMsgChangeTitleResponse : IExtensible
    {
        private int _ret_code;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag suits a code that can be negative: -1 is encoded as 1 and -2 as 3, each in a
        /// single byte, where TwosComplement would spend ten bytes.
        /// </summary>
        [XmlAttribute("ret_code"), DefaultValue(0), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }
    }

    /// <summary>
    /// Six tagged fields numbered 1 to 6 in declaration order: four are bools encoded as varint 0
    /// or 1, and title_sheet and remaining_time are unsigned varints. With no constructor, every
    /// field starts at false or 0.
    /// </summary>
    [ProtoContract(Name="PBCharacterTitleInfo"), XmlType(TypeName="PBCharacterTitleInfo"), Serializable]
    public class PBCharacterTitleInfo : IExtensible
    {
        private uint _title_sheet;
        private bool _is_active;
        private bool _is_use_apperance;
        private bool _is_use_buff;
        private uint _remaining_time;
        private bool _is_first_active;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlAttribute("title_sheet"), DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="title_sheet", DataFormat=DataFormat.TwosComplement)]
        public uint title_sheet
        {
            get
            {
                return this._title_sheet;
            }
            set
            {
                this._title_sheet = value;
            }
        }

        [DefaultValue(false), XmlAttribute("is_active"), ProtoMember(2, IsRequired=false, Name="is_active", DataFormat=DataFormat.Default)]
        public bool is_active
        {
            get
            {
                return this._is_active;
            }
            set
            {
                this._is_active = value;
            }
        }

        [XmlAttribute("is_use_apperance"), DefaultValue(false), ProtoMember(3, IsRequired=false, Name="is_use_apperance", DataFormat=DataFormat.Default)]
        public bool is_use_apperance
        {
            get
            {
                return this._is_use_apperance;
            }
            set
            {
                this._is_use_apperance = value;
            }
        }

        [DefaultValue(false), XmlAttribute("is_use_buff"), ProtoMember(4, IsRequired=false, Name="is_use_buff", DataFormat=DataFormat.Default)]
        public bool is_use_buff
        {
            get
            {
                return this._is_use_buff;
            }
            set
            {
                this._is_use_buff = value;
            }
        }

        /// <summary>
        /// A bare uint; this class attaches no unit to it and does not count it down.
        /// </summary>
        [DefaultValue(0L), XmlAttribute("remaining_time"), ProtoMember(5, IsRequired=false, Name="remaining_time", DataFormat=DataFormat.TwosComplement)]
        public uint remaining_time
        {
            get
            {
                return this._remaining_time;
            }
            set
            {
                this._remaining_time = value;
            }
        }

        [DefaultValue(false), XmlAttribute("is_first_active"), ProtoMember(6, IsRequired=false, Name="is_first_active", DataFormat=DataFormat.Default)]
        public bool is_first_active
        {
            get
            {
                return this._is_first_active;
            }
            set
            {
                this._is_first_active = value;
            }
        }
    }

    [ProtoContract(Name="PBMsgTitleInfoNotice"), XmlType(TypeName="PBMsgTitleInfoNotice"), Serializable]
    public class PBMsgTitleInfoNotice : IExtensible
    {
        private List<PBCharacterTitleInfo> _info;
        private IExtension extensionObject;

        public PBMsgTitleInfoNotice()
        {
            this._info = new List<PBCharacterTitleInfo>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Carries no IsRequired flag, and the list starts empty from the constructor; protobuf-net
        /// adds each decoded info entry to it as a length-prefixed nested message, so a notice with
        /// no entries reads back as an empty list, not null.
        /// </summary>
        [ProtoMember(1, Name="info", DataFormat=DataFormat.Default), XmlElement("info", Order=1)]
        public List<PBCharacterTitleInfo> info
        {
            get
            {
                return this._info;
            }
            set
            {
                this._info = value;
            }
        }
    }
}
