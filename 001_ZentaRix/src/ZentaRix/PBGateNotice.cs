/*
 * Defines two gate notices about camp unions: one links a source camp id to a destination camp id
 * with an update type, and the other carries only an update type. Both set their enum member to
 * eCampUnion_Create, so a newly built notice reports that value until it is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix{
#region EnumDefine


#endregion

#region ProtoClassDefine

[System.Serializable, XmlType(TypeName = "PBGateCampUnionNotice"), ProtoContract(Name = @"PBGateCampUnionNotice")]
public partial class PBGateCampUnionNotice : IExtensible
{
    private int _src_camp_id;
    private int _dest_camp_id;
    /// <summary>
    /// Starts at the member named in the DefaultValue attribute, so while the type stays
    /// eCampUnion_Create, XmlSerializer writes no update_type attribute and a reader gets
    /// eCampUnion_Create back.
    /// </summary>
    private PBCampUnionUpdateType _update_type = PBCampUnionUpdateType.eCampUnion_Create;

    public PBGateCampUnionNotice()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("src_camp_id")]
    public int src_camp_id
    {
        get { return _src_camp_id; }
        set { _src_camp_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("dest_camp_id")]
    public int dest_camp_id
    {
        get { return _dest_camp_id; }
        set { _dest_camp_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(PBCampUnionUpdateType.eCampUnion_Create)]
    [XmlAttribute("update_type")]
    public PBCampUnionUpdateType update_type
    {
        get { return _update_type; }
        set { _update_type = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBCampUnionActivityNotice"), ProtoContract(Name = @"PBCampUnionActivityNotice")]
public partial class PBCampUnionActivityNotice : IExtensible
{
    /// <summary>
    /// Has the same enum type as update_type in the notice above, so both classes draw on one set
    /// of values.
    /// </summary>
    private PBCampUnionUpdateType _activity_type = PBCampUnionUpdateType.eCampUnion_Create;

    public PBCampUnionActivityNotice()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::System.ComponentModel.DefaultValueAttribute(PBCampUnionUpdateType.eCampUnion_Create)]
    [XmlAttribute("activity_type")]
    public PBCampUnionUpdateType activity_type
    {
        get { return _activity_type; }
        set { _activity_type = value; }
    }
}
#endregion

}
