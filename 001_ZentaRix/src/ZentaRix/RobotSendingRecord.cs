/*
 * Holds a recorded sequence of outgoing packets in a list wrapper, each packet a float time value
 * and a byte array. Both types map through XML only, and neither declares a ProtoMember tag.
 */
using System;
using System.Collections.Generic;
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotSendingRecord")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRobotSendingRecord")]
    public class PBRobotSendingRecord : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Readonly and refilled in place by the setter, so list order is the only sequence kept.
		  /// Nothing here sorts packets by sending_time.
		  /// </summary>
		  private readonly List<PBRobotSendingPacket> _packet = new List<PBRobotSendingPacket>();
		  private global::ProtoBuf.IExtension extensionObject;
    
        [global::System.Xml.Serialization.XmlElement("packet", Order = 1)]
        public List<PBRobotSendingPacket> packet
		{
			get { return _packet; }
			set
			{
				if(value != _packet)
				{
					_packet.Clear();
					_packet.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotSendingPacket")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRobotSendingPacket")]
    public class PBRobotSendingPacket : global::ProtoBuf.IExtensible
	{		  
		  private float _sending_time;
		  private byte[] _sending_data;
		  private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Zero, the DefaultValue, is left out of written XML and reads back as zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("sending_time")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float sending_time
		{
			get { return _sending_time; }
			set { _sending_time = value; }
		}
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so an attribute value of AAEC holds
        /// the bytes 0, 1 and 2. The default, null, leaves the attribute out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("sending_data")]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] sending_data
		{
			get { return _sending_data; }
			set { _sending_data = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
