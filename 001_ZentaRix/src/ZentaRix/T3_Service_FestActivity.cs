/*
 * Festival activity configuration is held as XmlSerializer types: PBFestActivityCfg lists time
 * windows, each a sheet id with start and end times kept as raw strings, and PBFestActivityRank
 * lists rank entries that each carry one sheet_str string. None of the properties has a protobuf
 * tag, so in protobuf terms these contracts carry no fields. Constructors seed every string with
 * an empty string and every list with an empty list, so a sparse document still yields non-null
 * values.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [XmlType(TypeName="PBFestActivityCfg"), ProtoContract(Name="PBFestActivityCfg"), Serializable]
    public class PBFestActivityCfg : IExtensible
    {
        private List<FestActivityTime> _act_time;
        private IExtension extensionObject;

        public PBFestActivityCfg()
        {
            this._act_time = new List<FestActivityTime>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each entry is a repeated act_time element directly under the parent; as the only element
        /// member, its Order of 1 sets no relative ordering.
        /// </summary>
        [XmlElement("act_time", Order=1)]
        public List<FestActivityTime> act_time
        {
            get
            {
                return this._act_time;
            }
            set
            {
                this._act_time = value;
            }
        }
    }

    [XmlType(TypeName="FestActivityTime"), Serializable, ProtoContract(Name="FestActivityTime")]
    public class FestActivityTime : IExtensible
    {
        private string _sheet_id;
        /// <summary>
        /// start_time and end_time are stored exactly as read, with no parsing or range check here,
        /// so an unparseable or reversed window passes through unchanged and interpretation falls
        /// to the caller.
        /// </summary>
        private string _start_time;
        private string _end_time;
        private IExtension extensionObject;

        public FestActivityTime()
        {
            this._sheet_id = string.Empty;
            this._start_time = string.Empty;
            this._end_time = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlAttribute("sheet_id"), DefaultValue("")]
        public string sheet_id
        {
            get
            {
                return this._sheet_id;
            }
            set
            {
                this._sheet_id = value;
            }
        }

        [XmlAttribute("start_time"), DefaultValue("")]
        public string start_time
        {
            get
            {
                return this._start_time;
            }
            set
            {
                this._start_time = value;
            }
        }

        [DefaultValue(""), XmlAttribute("end_time")]
        public string end_time
        {
            get
            {
                return this._end_time;
            }
            set
            {
                this._end_time = value;
            }
        }
    }

    [XmlType(TypeName="FestActivityRank"), Serializable, ProtoContract(Name="FestActivityRank")]
    public class FestActivityRank : IExtensible
    {
        /// <summary>
        /// A missing sheet_str attribute reads back as the empty string set here, and an empty
        /// value is not written since it equals the DefaultValue.
        /// </summary>
        private string _sheet_str;
        private IExtension extensionObject;

        public FestActivityRank()
        {
            this._sheet_str = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlAttribute("sheet_str"), DefaultValue("")]
        public string sheet_str
        {
            get
            {
                return this._sheet_str;
            }
            set
            {
                this._sheet_str = value;
            }
        }
    }

    /// <summary>
    /// Its list property is named sheet_id but holds FestActivityRank objects, unlike
    /// FestActivityTime.sheet_id, which is a single string; each entry is written as its own
    /// sheet_id element.
    /// </summary>
    [ProtoContract(Name="PBFestActivityRank"), XmlType(TypeName="PBFestActivityRank"), Serializable]
    public class PBFestActivityRank : IExtensible
    {
        private List<FestActivityRank> _sheet_id;
        private IExtension extensionObject;

        public PBFestActivityRank()
        {
            this._sheet_id = new List<FestActivityRank>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlElement("sheet_id", Order=1)]
        public List<FestActivityRank> sheet_id
        {
            get
            {
                return this._sheet_id;
            }
            set
            {
                this._sheet_id = value;
            }
        }
    }
}
