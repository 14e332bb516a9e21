/*
 * The attributes fix the XML and protobuf names of both enums, so renaming a member in C# leaves
 * the serialized names unchanged.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace REP
{
    /// <summary>
    /// No member is 0, so a default-initialized PBFreeBagType field holds a value that names none
    /// of these.
    /// </summary>
    [XmlType(TypeName = "PBFreeBagType")]
    [ProtoContract(Name = "PBFreeBagType")]
    public enum PBFreeBagType
    {
        [XmlEnum("enPB_Default_Free_Bag")]
        [ProtoEnum(Name = "enPB_Default_Free_Bag", Value = 1)]
        enPB_Default_Free_Bag = 1,

        [XmlEnum("enPB_Free_Bag")]
        [ProtoEnum(Name = "enPB_Free_Bag", Value = 2)]
        enPB_Free_Bag = 2,

        [XmlEnum("enPB_Null")]
        [ProtoEnum(Name = "enPB_Null", Value = 3)]
        enPB_Null = 3,
    }

    [XmlType(TypeName = "PBFreeCellType")]
    [ProtoContract(Name = "PBFreeCellType")]
    public enum PBFreeCellType
    {
        [XmlEnum("enPB_Free")]
        [ProtoEnum(Name = "enPB_Free", Value = 1)]
        enPB_Free = 1,

        [XmlEnum("enPB_Charge")]
        [ProtoEnum(Name = "enPB_Charge", Value = 2)]
        enPB_Charge = 2,
    }
}
