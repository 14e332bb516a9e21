/*
 * Protobuf-net and XmlSerializer contract for one PBConfigGameFuncHide.func entry: two integer
 * ids, a name string, and open-ended integer and string parameter lists. The scalars become XML
 * attributes while the two lists become repeated elements with Order 4 and 5.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFuncHide")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBFuncHide")]
	public class PBFuncHide : global::ProtoBuf.IExtensible
	{
		public PBFuncHide() {}
		
		/// <summary>
		/// Varint encoded; 0 is the default and is left out of the output.
		/// </summary>
		private int _game_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("game_id")]
		public int game_id
		{
			get { return _game_id; }
			set { _game_id = value; }
		}

		/// <summary>
		/// FixedSize sends this int as a 4-byte fixed32, so every nonzero value costs four bytes
		/// whatever its size; switching formats would change the wire type and break readers built
		/// against tag 2.
		/// </summary>
		private int _gateway_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("gateway_id")]
		public int gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}

		private string _func_name = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("func_name")]
		public string func_name
		{
			get { return _func_name; }
			set { _func_name = value; }
		}

		/// <summary>
		/// Each value goes out as its own tag-4 varint since the member is not marked packed; an
		/// empty list writes nothing.
		/// </summary>
		private global::System.Collections.Generic.List<int> _func_param_int = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"func_param_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("func_param_int", Order = 4)]
		public global::System.Collections.Generic.List<int> func_param_int
		{
			get { return _func_param_int; }
			set { _func_param_int = value; }
		}
  
		/// <summary>
		/// Nothing in this class ties the length or order of this list to func_param_int; each list
		/// is read and written on its own.
		/// </summary>
		private global::System.Collections.Generic.List<string> _func_param_str = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(5, Name=@"func_param_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("func_param_str", Order = 5)]
		public global::System.Collections.Generic.List<string> func_param_str
		{
			get { return _func_param_str; }
			set { _func_param_str = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
