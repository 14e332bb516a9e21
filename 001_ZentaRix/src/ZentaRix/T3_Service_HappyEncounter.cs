/*
 * Encounter configuration is modelled as a three-level tree: PBHappyEncounterCfg lists encounter
 * entries; each entry has count and dataset strings, an int probability and a list of parameters;
 * and each parameter holds a typed value plus an optional map location. XML maps every property,
 * while only the location's x and y carry protobuf tags. Constructors give strings and lists empty
 * starting values and the parameter type eUnknown, each matching its DefaultValue, so those values
 * are left out on write and restored on read.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [XmlType(TypeName="PBHappyEncounterCfg"), ProtoContract(Name="PBHappyEncounterCfg"), Serializable]
    public class PBHappyEncounterCfg : IExtensible
    {
        private List<PBHappyEncounterInfo> _happy_encounter_info;
        private IExtension extensionObject;

        public PBHappyEncounterCfg()
        {
            this._happy_encounter_info = new List<PBHappyEncounterInfo>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Repeated happy_encounter_info elements sit directly under the root; an empty list writes
        /// nothing and reads back as the empty list the constructor made.
        /// </summary>
        [XmlElement("happy_encounter_info", Order=1)]
        public List<PBHappyEncounterInfo> happy_encounter_info
        {
            get
            {
                return this._happy_encounter_info;
            }
            set
            {
                this._happy_encounter_info = value;
            }
        }
    }

    [XmlType(TypeName="PBHappyEncounterInfo"), Serializable, ProtoContract(Name="PBHappyEncounterInfo")]
    public class PBHappyEncounterInfo : IExtensible
    {
        /// <summary>
        /// count_info and happy_encounter_dataset are kept as raw strings; nothing in this class
        /// parses them.
        /// </summary>
        private string _count_info;
        private int _occurs_probability;
        private string _happy_encounter_dataset;
        private List<PBHappyEncounterParam> _happy_encounter_param;
        private IExtension extensionObject;

        public PBHappyEncounterInfo()
        {
            this._count_info = string.Empty;
            this._happy_encounter_dataset = string.Empty;
            this._happy_encounter_param = new List<PBHappyEncounterParam>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(""), XmlAttribute("count_info")]
        public string count_info
        {
            get
            {
                return this._count_info;
            }
            set
            {
                this._count_info = value;
            }
        }

        [XmlElement("happy_encounter_param", Order=4)]
        public List<PBHappyEncounterParam> happy_encounter_param
        {
            get
            {
                return this._happy_encounter_param;
            }
            set
            {
                this._happy_encounter_param = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range or scale applied by this class.
        /// </summary>
        [DefaultValue(0), XmlAttribute("occurs_probability")]
        public int occurs_probability
        {
            get
            {
                return this._occurs_probability;
            }
            set
            {
                this._occurs_probability = value;
            }
        }

        [DefaultValue(""), XmlAttribute("happy_encounter_dataset")]
        public string happy_encounter_dataset
        {
            get
            {
                return this._happy_encounter_dataset;
            }
            set
            {
                this._happy_encounter_dataset = value;
            }
        }
    }

    [XmlType(TypeName="PBHappyEncounterParam"), Serializable, ProtoContract(Name="PBHappyEncounterParam")]
    public class PBHappyEncounterParam : IExtensible
    {
        /// <summary>
        /// One parameter carries both a string slot and a 64-bit integer slot next to its type; the
        /// class does not tie either slot to a particular type value.
        /// </summary>
        private PBHappyEncounterType _happy_encounter_type;
        private string _string_param;
        private long _int_param;
        private PBHappyEncounterLocation _location;
        private IExtension extensionObject;

        public PBHappyEncounterParam()
        {
            // eUnknown is both the constructor value and the DefaultValue, so a parameter of that
            // type omits the attribute on write, and one read without it gets eUnknown back;
            // XmlSerializer writes enum values by their member names.
            this._happy_encounter_type = PBHappyEncounterType.eUnknown;
            this._string_param = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(PBHappyEncounterType.eUnknown), XmlAttribute("happy_encounter_type")]
        public PBHappyEncounterType happy_encounter_type
        {
            get
            {
                return this._happy_encounter_type;
            }
            set
            {
                this._happy_encounter_type = value;
            }
        }

        [DefaultValue(""), XmlAttribute("string_param")]
        public string string_param
        {
            get
            {
                return this._string_param;
            }
            set
            {
                this._string_param = value;
            }
        }

        [DefaultValue(0L), XmlAttribute("int_param")]
        public long int_param
        {
            get
            {
                return this._int_param;
            }
            set
            {
                this._int_param = value;
            }
        }

        /// <summary>
        /// location is the only child element of a parameter (Order 4) and stays null unless the
        /// XML holds one, so callers must check it before reading x, y or range.
        /// </summary>
        [DefaultValue((string) null), XmlElement("location", Order=4)]
        public PBHappyEncounterLocation location
        {
            get
            {
                return this._location;
            }
            set
            {
                this._location = value;
            }
        }
    }

    [XmlType(TypeName="PBHappyEncounterLocation"), ProtoContract(Name="PBHappyEncounterLocation"), Serializable]
    public class PBHappyEncounterLocation : IExtensible
    {
        private float _x;
        private float _y;
        private float _range;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the float as four bytes under tag 2, with x under tag 1; range has no
        /// tag and travels only in XML.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f), XmlAttribute("y")]
        public float y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        [XmlAttribute("range"), DefaultValue((float) 0f)]
        public float range
        {
            get
            {
                return this._range;
            }
            set
            {
                this._range = value;
            }
        }

        [DefaultValue((float) 0f), ProtoMember(1, IsRequired=false, Name="x", DataFormat=DataFormat.FixedSize), XmlAttribute("x")]
        public float x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }
    }
}
