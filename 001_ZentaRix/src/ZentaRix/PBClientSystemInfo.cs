/*
 * Bundles a snapshot of client hardware and platform capabilities into one message that
 * protobuf-net and XmlSerializer can both read and write. Each property wraps a private field and
 * maps to one protobuf tag, 1 through 32, and one XML attribute of the same name. Strings start
 * empty, numbers start at zero and flags start false. The DefaultValue attributes match those
 * starting values, so a member left at its starting value is left out of both serializers' output.
 * Fields the reader does not know are kept in the extension object, so they survive a read and
 * rewrite.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	/// <summary>
	/// The contract name and XML type name both equal the class name. Protobuf bytes carry only tag
	/// numbers, not names, and peers match members by those tags, so a tag must never be reused for
	/// a different member.
	/// </summary>
	[Serializable, XmlType(TypeName="PBClientSystemInfo"), ProtoContract(Name=@"PBClientSystemInfo")]
	public class PBClientSystemInfo : IExtensible
	{
		
		/// <summary>
		/// Unset strings read back as empty rather than null, because the initializer runs when the
		/// object is constructed, before protobuf-net fills members. A string assigned null is not
		/// written at all and reads back as empty.
		/// </summary>
		private System.String _device_model = System.String.Empty;
		/// <summary>
		/// This DefaultValue must stay equal to the field initializer. If they differed, a member
		/// left at its initializer would still be written. A reader would then fill an absent
		/// member with the initializer, not with the DefaultValue.
		/// </summary>
		[DefaultValue("")]
		[XmlAttribute("device_model")]
		[ProtoMember(1, IsRequired = false, Name=@"device_model", DataFormat = DataFormat.Default)]
		public System.String device_model
		{
			get { return _device_model; }
			set { _device_model = value; }
		}
		
		private System.String _device_name = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("device_name")]
		[ProtoMember(2, IsRequired = false, Name=@"device_name", DataFormat = DataFormat.Default)]
		public System.String device_name
		{
			get { return _device_name; }
			set { _device_name = value; }
		}
		
		/// <summary>
		/// TwosComplement writes this int as a plain varint. For example, 300 becomes the key byte
		/// 0x18 (tag 3 shifted left by 3, wire type 0) followed by 0xAC 0x02. Any negative value
		/// takes ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		private int _device_type = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("device_type")]
		[ProtoMember(3, IsRequired = false, Name=@"device_type", DataFormat = DataFormat.TwosComplement)]
		public int device_type
		{
			get { return _device_type; }
			set { _device_type = value; }
		}
		
		private System.String _device_unique_identifier = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("device_unique_identifier")]
		[ProtoMember(4, IsRequired = false, Name=@"device_unique_identifier", DataFormat = DataFormat.Default)]
		public System.String device_unique_identifier
		{
			get { return _device_unique_identifier; }
			set { _device_unique_identifier = value; }
		}
		
		/// <summary>
		/// Zero is the default here, so a real value of zero cannot be told apart on the wire from
		/// a value that was never set; the reader sees zero in both cases.
		/// </summary>
		private int _graphics_device_id = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("graphics_device_id")]
		[ProtoMember(5, IsRequired = false, Name=@"graphics_device_id", DataFormat = DataFormat.TwosComplement)]
		public int graphics_device_id
		{
			get { return _graphics_device_id; }
			set { _graphics_device_id = value; }
		}
		
		private System.String _graphics_device_name = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("graphics_device_name")]
		[ProtoMember(6, IsRequired = false, Name=@"graphics_device_name", DataFormat = DataFormat.Default)]
		public System.String graphics_device_name
		{
			get { return _graphics_device_name; }
			set { _graphics_device_name = value; }
		}
		
		private System.String _graphics_device_vendor = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("graphics_device_vendor")]
		[ProtoMember(7, IsRequired = false, Name=@"graphics_device_vendor", DataFormat = DataFormat.Default)]
		public System.String graphics_device_vendor
		{
			get { return _graphics_device_vendor; }
			set { _graphics_device_vendor = value; }
		}
		
		private int _graphics_device_vendor_id = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("graphics_device_vendor_id")]
		[ProtoMember(8, IsRequired = false, Name=@"graphics_device_vendor_id", DataFormat = DataFormat.TwosComplement)]
		public int graphics_device_vendor_id
		{
			get { return _graphics_device_vendor_id; }
			set { _graphics_device_vendor_id = value; }
		}
		
		private System.String _graphics_device_version = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("graphics_device_version")]
		[ProtoMember(9, IsRequired = false, Name=@"graphics_device_version", DataFormat = DataFormat.Default)]
		public System.String graphics_device_version
		{
			get { return _graphics_device_version; }
			set { _graphics_device_version = value; }
		}
		
		private int _graphics_memory_size = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("graphics_memory_size")]
		[ProtoMember(10, IsRequired = false, Name=@"graphics_memory_size", DataFormat = DataFormat.TwosComplement)]
		public int graphics_memory_size
		{
			get { return _graphics_memory_size; }
			set { _graphics_memory_size = value; }
		}
		
		private int _graphics_pixel_fillrate = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("graphics_pixel_fillrate")]
		[ProtoMember(11, IsRequired = false, Name=@"graphics_pixel_fillrate", DataFormat = DataFormat.TwosComplement)]
		public int graphics_pixel_fillrate
		{
			get { return _graphics_pixel_fillrate; }
			set { _graphics_pixel_fillrate = value; }
		}
		
		private int _graphics_shader_level = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("graphics_shader_level")]
		[ProtoMember(12, IsRequired = false, Name=@"graphics_shader_level", DataFormat = DataFormat.TwosComplement)]
		public int graphics_shader_level
		{
			get { return _graphics_shader_level; }
			set { _graphics_shader_level = value; }
		}
		
		private int _max_texture_size = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("max_texture_size")]
		[ProtoMember(13, IsRequired = false, Name=@"max_texture_size", DataFormat = DataFormat.TwosComplement)]
		public int max_texture_size
		{
			get { return _max_texture_size; }
			set { _max_texture_size = value; }
		}
		
		private int _npot_support = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("npot_support")]
		[ProtoMember(14, IsRequired = false, Name=@"npot_support", DataFormat = DataFormat.TwosComplement)]
		public int npot_support
		{
			get { return _npot_support; }
			set { _npot_support = value; }
		}
		
		private System.String _operating_system = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("operating_system")]
		[ProtoMember(15, IsRequired = false, Name=@"operating_system", DataFormat = DataFormat.Default)]
		public System.String operating_system
		{
			get { return _operating_system; }
			set { _operating_system = value; }
		}
		
		/// <summary>
		/// From tag 16 on, the key no longer fits in one byte. Tag 16 with wire type 0 gives 16
		/// &lt;&lt; 3 = 128, written as the varint 0x80 0x01, so every member from here to tag 32
		/// costs one extra key byte.
		/// </summary>
		private int _processor_count = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("processor_count")]
		[ProtoMember(16, IsRequired = false, Name=@"processor_count", DataFormat = DataFormat.TwosComplement)]
		public int processor_count
		{
			get { return _processor_count; }
			set { _processor_count = value; }
		}
		
		private System.String _processor_type = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("processor_type")]
		[ProtoMember(17, IsRequired = false, Name=@"processor_type", DataFormat = DataFormat.Default)]
		public System.String processor_type
		{
			get { return _processor_type; }
			set { _processor_type = value; }
		}
		
		private int _supported_render_target_count = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("supported_render_target_count")]
		[ProtoMember(18, IsRequired = false, Name=@"supported_render_target_count", DataFormat = DataFormat.TwosComplement)]
		public int supported_render_target_count
		{
			get { return _supported_render_target_count; }
			set { _supported_render_target_count = value; }
		}
		
		/// <summary>
		/// Bools are written as a one-byte varint, 1 for true. Since false equals the DefaultValue,
		/// only true flags appear in the output, and a missing flag reads back as false.
		/// </summary>
		private bool _supports_3d_textures = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_3d_textures")]
		[ProtoMember(19, IsRequired = false, Name=@"supports_3d_textures", DataFormat = DataFormat.Default)]
		public bool supports_3d_textures
		{
			get { return _supports_3d_textures; }
			set { _supports_3d_textures = value; }
		}
		
		private bool _supports_accelerometer = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_accelerometer")]
		[ProtoMember(20, IsRequired = false, Name=@"supports_accelerometer", DataFormat = DataFormat.Default)]
		public bool supports_accelerometer
		{
			get { return _supports_accelerometer; }
			set { _supports_accelerometer = value; }
		}
		
		private bool _supports_compute_shaders = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_compute_shaders")]
		[ProtoMember(21, IsRequired = false, Name=@"supports_compute_shaders", DataFormat = DataFormat.Default)]
		public bool supports_compute_shaders
		{
			get { return _supports_compute_shaders; }
			set { _supports_compute_shaders = value; }
		}
		
		private bool _supports_gyroscope = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_gyroscope")]
		[ProtoMember(22, IsRequired = false, Name=@"supports_gyroscope", DataFormat = DataFormat.Default)]
		public bool supports_gyroscope
		{
			get { return _supports_gyroscope; }
			set { _supports_gyroscope = value; }
		}
		
		private bool _supports_image_effects = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_image_effects")]
		[ProtoMember(23, IsRequired = false, Name=@"supports_image_effects", DataFormat = DataFormat.Default)]
		public bool supports_image_effects
		{
			get { return _supports_image_effects; }
			set { _supports_image_effects = value; }
		}
		
		private bool _supports_instancing = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_instancing")]
		[ProtoMember(24, IsRequired = false, Name=@"supports_instancing", DataFormat = DataFormat.Default)]
		public bool supports_instancing
		{
			get { return _supports_instancing; }
			set { _supports_instancing = value; }
		}
		
		private bool _supports_location_service = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_location_service")]
		[ProtoMember(25, IsRequired = false, Name=@"supports_location_service", DataFormat = DataFormat.Default)]
		public bool supports_location_service
		{
			get { return _supports_location_service; }
			set { _supports_location_service = value; }
		}
		
		private bool _supports_render_textures = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_render_textures")]
		[ProtoMember(26, IsRequired = false, Name=@"supports_render_textures", DataFormat = DataFormat.Default)]
		public bool supports_render_textures
		{
			get { return _supports_render_textures; }
			set { _supports_render_textures = value; }
		}
		
		private bool _supports_render_to_cubemap = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_render_to_cubemap")]
		[ProtoMember(27, IsRequired = false, Name=@"supports_render_to_cubemap", DataFormat = DataFormat.Default)]
		public bool supports_render_to_cubemap
		{
			get { return _supports_render_to_cubemap; }
			set { _supports_render_to_cubemap = value; }
		}
		
		private bool _supports_shadows = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_shadows")]
		[ProtoMember(28, IsRequired = false, Name=@"supports_shadows", DataFormat = DataFormat.Default)]
		public bool supports_shadows
		{
			get { return _supports_shadows; }
			set { _supports_shadows = value; }
		}
		
		/// <summary>
		/// Unlike its bool neighbours, this member is an int. It goes out as a varint of whatever
		/// number is set and is omitted only at zero, so values other than 0 and 1 pass through
		/// unchanged.
		/// </summary>
		private int _supports_stencil = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("supports_stencil")]
		[ProtoMember(29, IsRequired = false, Name=@"supports_stencil", DataFormat = DataFormat.TwosComplement)]
		public int supports_stencil
		{
			get { return _supports_stencil; }
			set { _supports_stencil = value; }
		}
		
		private bool _supports_vertex_programs = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_vertex_programs")]
		[ProtoMember(30, IsRequired = false, Name=@"supports_vertex_programs", DataFormat = DataFormat.Default)]
		public bool supports_vertex_programs
		{
			get { return _supports_vertex_programs; }
			set { _supports_vertex_programs = value; }
		}
		
		private bool _supports_vibration = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("supports_vibration")]
		[ProtoMember(31, IsRequired = false, Name=@"supports_vibration", DataFormat = DataFormat.Default)]
		public bool supports_vibration
		{
			get { return _supports_vibration; }
			set { _supports_vibration = value; }
		}
		
		/// <summary>
		/// This is the last member, at tag 32. A new member needs an unused tag above 32, so that
		/// readers without it keep it in their extension object instead of misreading it.
		/// </summary>
		private int _system_memory_size = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("system_memory_size")]
		[ProtoMember(32, IsRequired = false, Name=@"system_memory_size", DataFormat = DataFormat.TwosComplement)]
		public int system_memory_size
		{
			get { return _system_memory_size; }
			set { _system_memory_size = value; }
		}
		/// <summary>
		/// Holds unknown fields captured during deserialization, and stays null until protobuf-net
		/// asks for it with createIfMissing set. Being private, it is not written by XmlSerializer.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// As an explicit interface implementation, this is reachable only through IExtensible.
		/// Extensible.GetExtensionObject takes the field by ref so it can create the extension
		/// lazily and store it back here. It returns null when none exists and createIfMissing is
		/// false.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
