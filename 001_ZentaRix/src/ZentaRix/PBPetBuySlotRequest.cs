/*
 * An empty slot-purchase request. With no fields it serializes to zero bytes, apart from any
 * unknown tags held in extensionObject.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBuySlotRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetBuySlotRequest")]
	public class PBPetBuySlotRequest : global::ProtoBuf.IExtensible
	{
		public PBPetBuySlotRequest() {}
		
		/// <summary>
		/// The only state. It holds unknown tags if any are read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
