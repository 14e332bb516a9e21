/*
 * Defines a protobuf-net reply named PBMsgConsignShowInfoRespose, with a signed ret_code,
 * start_index and total_count, a list of PBMsgConsign entries and an unsigned 64-bit
 * show_consign_id, tagged 1 to 5. Tags 1 to 4 use the same names and formats as
 * PBMsgConsignSearchResponse. Tag 5 here holds show_consign_id instead of a bool. XmlSerializer
 * maps the scalars to attributes and the list entries to consign_list elements.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignShowInfoRespose"), ProtoContract(Name = @"PBMsgConsignShowInfoRespose")]
    public class PBMsgConsignShowInfoRespose : IExtensible
    {
        private int _ret_code;
        
        private int _start_index;
        
        private int _total_count;
        
        /// <summary>
        /// Has no initializer, so it stays 0 until it is set or decoded from tag 5.
        /// </summary>
        private ulong _show_consign_id;
        private IExtension extensionObject;
        /// <summary>
        /// Initialized empty, so decoding leaves a list rather than null when tag 3 is absent.
        /// </summary>
        private List<PBMsgConsign> _consign_list = new List<PBMsgConsign>();

        public PBMsgConsignShowInfoRespose()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [XmlAttribute("ret_code")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [XmlAttribute("start_index")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"start_index", DataFormat = DataFormat.ZigZag)]
        public int start_index
        {
            get { return _start_index; }
            set { _start_index = value; }
        }


        [ProtoMember(3, Name=@"consign_list", DataFormat = DataFormat.Default)]
        [XmlElement("consign_list", Order = 3)]
        public List<PBMsgConsign> consign_list
        {
            get { return _consign_list; }
            set { _consign_list = value; }
        }
        [XmlAttribute("total_count")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"total_count", DataFormat = DataFormat.ZigZag)]
        public int total_count
        {
            get { return _total_count; }
            set { _total_count = value; }
        }
        /// <summary>
        /// TwosComplement on a ulong writes an ordinary unsigned varint, so ids up to 2^64-1
        /// round-trip in at most ten bytes. An id of 0 is the default and is not sent.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"show_consign_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("show_consign_id")]
        public ulong show_consign_id
        {
            get { return _show_consign_id; }
            set { _show_consign_id = value; }
        }
    }
}
