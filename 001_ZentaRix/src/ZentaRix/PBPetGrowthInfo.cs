/*
 * Message holding two unsigned counters, growth_last_times and growth_last_prop_times. It is
 * embedded as the nested growth_info field of the growth responses.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBPetGrowthInfo")]
	[XmlType(TypeName="PBPetGrowthInfo")]
	public class PBPetGrowthInfo : IExtensible
	{
		/// <summary>
		/// Encoded as an unsigned varint: 127 fits in one byte, 128 needs two. It reads as 0 when
		/// absent.
		/// </summary>
		private uint _growth_last_times;
		/// <summary>
		/// Field 2, another unsigned varint. It is independent of field 1, and no relation between
		/// the two values is enforced here.
		/// </summary>
		private uint _growth_last_prop_times;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="growth_last_times", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("growth_last_times")]
		public uint growth_last_times
		{
			get
			{
				return this._growth_last_times;
			}
			set
			{
				this._growth_last_times = value;
			}
		}

		[XmlAttribute("growth_last_prop_times"), DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="growth_last_prop_times", DataFormat=DataFormat.TwosComplement)]
		public uint growth_last_prop_times
		{
			get
			{
				return this._growth_last_prop_times;
			}
			set
			{
				this._growth_last_prop_times = value;
			}
		}

		/// <summary>
		/// Returns, or creates lazily when createIfMissing is true, the store where protobuf-net
		/// keeps undeclared fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
