/*
 * Describes one translation rule: begin_time and end_time strings as XML attributes, plus a list
 * of PBTransPair mappings as repeated trans_pair elements. The time strings are stored as plain
 * text, with no parsing or validation in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [XmlType(TypeName="PBTransRule"), Serializable]
    [ProtoContract(Name="PBTransRule")]
    public class PBTransRule : IExtensible
    {
        /// <summary>
        /// Both time strings start as "" to match their DefaultValue. An empty time writes no
        /// attribute, and a missing one reads back as "" rather than null.
        /// </summary>
        private string _begin_time = string.Empty;
        private string _end_time = string.Empty;
        /// <summary>
        /// Starts empty, so a rule with no pairs has an empty list.
        /// </summary>
        private List<PBTransPair> _trans_pair = new List<PBTransPair>();
        private IExtension extensionObject;
        
        public PBTransRule()
        {
        }
        
        /// <summary>
        /// Kept as a string, so any format the data uses passes through unchanged.
        /// </summary>
        [DefaultValue(""), XmlAttribute("begin_time")]
        public string begin_time
        {
            get
            {
                return this._begin_time;
            }
            set
            {
                this._begin_time = value;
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
        
        /// <summary>
        /// Each pair is written as its own trans_pair element at Order=3, with no wrapper element.
        /// </summary>
        [XmlElement("trans_pair", Order=3)]
        public List<PBTransPair> trans_pair
        {
            get
            {
                return this._trans_pair;
            }
            set
            {
                this._trans_pair = value;
            }
        }
        
        /// <summary>
        /// Creates the shared extension object on demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
