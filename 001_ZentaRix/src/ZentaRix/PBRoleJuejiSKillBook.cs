/*
 * Associates an integer role with a list of PBSkillBookList entries. The role maps to protobuf
 * field 1 and an XML attribute, and the entries become repeated book elements. It forms one
 * per-role entry of a change-job configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBRoleJuejiSKillBook")]
    [XmlType(TypeName="PBRoleJuejiSKillBook")]
    public class PBRoleJuejiSKillBook : IExtensible
    {
        /// <summary>
        /// Starts at 0, matching its DefaultValue.
        /// </summary>
        private int _role;
        /// <summary>
        /// Starts empty, so a role with no books gives an empty list rather than null.
        /// </summary>
        private List<PBSkillBookList> _book = new List<PBSkillBookList>();
        private IExtension extensionObject;
        
        public PBRoleJuejiSKillBook()
        {
        }
        
        /// <summary>
        /// ZigZag encoding stores role compactly even if negative, for example -2 becomes 3, one
        /// byte. A role of 0 is not written.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="role", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("role")]
        public int role
        {
            get
            {
                return this._role;
            }
            set
            {
                this._role = value;
            }
        }
        
        /// <summary>
        /// Each book entry is written as its own book element at Order=2.
        /// </summary>
        [XmlElement("book", Order=2)]
        public List<PBSkillBookList> book
        {
            get
            {
                return this._book;
            }
            set
            {
                this._book = value;
            }
        }
        
        /// <summary>
        /// Creates the shared extension object on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
