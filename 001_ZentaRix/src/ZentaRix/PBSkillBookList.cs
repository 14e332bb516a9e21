/*
 * Pairs a book_sheet string with an integer book_lv, as protobuf fields 1 and 2 and as XML
 * attributes. It describes one skill book and its level. The values are stored without checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [XmlType(TypeName="PBSkillBookList"), Serializable]
    [ProtoContract(Name="PBSkillBookList")]
    public class PBSkillBookList : IExtensible
    {
        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an absent value reads back as empty, not
        /// null.
        /// </summary>
        private string _book_sheet = string.Empty;
        private int _book_lv;
        private IExtension extensionObject;
        
        public PBSkillBookList()
        {
        }
        
        /// <summary>
        /// Written as a length-delimited string in field 1, and skipped entirely when empty.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="book_sheet", DataFormat=DataFormat.Default)]
        [DefaultValue(""), XmlAttribute("book_sheet")]
        public string book_sheet
        {
            get
            {
                return this._book_sheet;
            }
            set
            {
                this._book_sheet = value;
            }
        }
        
        /// <summary>
        /// ZigZag maps the level to an unsigned varint. A book_lv of 3 encodes as 6 and -1 as 1,
        /// each in one byte. A level of 0 is omitted.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="book_lv", DataFormat=DataFormat.ZigZag)]
        [DefaultValue(0), XmlAttribute("book_lv")]
        public int book_lv
        {
            get
            {
                return this._book_lv;
            }
            set
            {
                this._book_lv = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which creates the extension object in the shared field on
        /// demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
