#pragma warning disable 1591
#region Designer generated code

namespace ZentaRix {
	
	#region Messages
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSpanTeamPVP"), global::ProtoBuf.ProtoContract(Name=@"PBSpanTeamPVP")]
	public class PBSpanTeamPVP : global::ProtoBuf.IExtensible
	{
		public PBSpanTeamPVP() {}
		
		  
		    private int _OpenBattleMinNumber = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("OpenBattleMinNumber")]
			public int OpenBattleMinNumber
			{
		  		get { return _OpenBattleMinNumber; }
		  		set { _OpenBattleMinNumber = value; }
			}

		    private int _BattleGroupMaxPlayer = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("BattleGroupMaxPlayer")]
			public int BattleGroupMaxPlayer
			{
		  		get { return _BattleGroupMaxPlayer; }
		  		set { _BattleGroupMaxPlayer = value; }
			}

		    private int _OpenBattleCountDown = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("OpenBattleCountDown")]
			public int OpenBattleCountDown
			{
		  		get { return _OpenBattleCountDown; }
		  		set { _OpenBattleCountDown = value; }
			}

		    private string _dungeon_sheet = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("dungeon_sheet")]
			public string dungeon_sheet
			{
		  		get { return _dungeon_sheet; }
		  		set { _dungeon_sheet = value; }
			}

			        private global::System.Collections.Generic.List<PBTeamPvPJoinGroupType> _group_type = new global::System.Collections.Generic.List<PBTeamPvPJoinGroupType>();
			      	[global::System.Xml.Serialization.XmlElement("group_type", Order=5)]
			public global::System.Collections.Generic.List<PBTeamPvPJoinGroupType> group_type
			{
					get { return _group_type; }
					set { _group_type = value; }
			}
			  
		    private int _time_mode = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("time_mode")]
			public int time_mode
			{
		  		get { return _time_mode; }
		  		set { _time_mode = value; }
			}

		    private string _creature_a = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("creature_a")]
			public string creature_a
			{
		  		get { return _creature_a; }
		  		set { _creature_a = value; }
			}

		    private string _creature_b = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("creature_b")]
			public string creature_b
			{
		  		get { return _creature_b; }
		  		set { _creature_b = value; }
			}

		    private string _win_award = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("win_award")]
			public string win_award
			{
		  		get { return _win_award; }
		  		set { _win_award = value; }
			}

		    private string _lose_award = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("lose_award")]
			public string lose_award
			{
		  		get { return _lose_award; }
		  		set { _lose_award = value; }
			}

		    private int _victory_score = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("victory_score")]
			public int victory_score
			{
		  		get { return _victory_score; }
		  		set { _victory_score = value; }
			}

			        private global::System.Collections.Generic.List<PBTeamPVPRoleBuff> _role_buff = new global::System.Collections.Generic.List<PBTeamPVPRoleBuff>();
			      	[global::System.Xml.Serialization.XmlElement("role_buff", Order=12)]
			public global::System.Collections.Generic.List<PBTeamPVPRoleBuff> role_buff
			{
					get { return _role_buff; }
					set { _role_buff = value; }
			}
			  
			        private global::System.Collections.Generic.List<PBTeamPVPTowerBuff> _tower_buff = new global::System.Collections.Generic.List<PBTeamPVPTowerBuff>();
			      	[global::System.Xml.Serialization.XmlElement("tower_buff", Order=13)]
			public global::System.Collections.Generic.List<PBTeamPVPTowerBuff> tower_buff
			{
					get { return _tower_buff; }
					set { _tower_buff = value; }
			}
			  
			        private global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> _kill_buff = new global::System.Collections.Generic.List<PBTeamPVPPlayerBuff>();
			      	[global::System.Xml.Serialization.XmlElement("kill_buff", Order=14)]
			public global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> kill_buff
			{
					get { return _kill_buff; }
					set { _kill_buff = value; }
			}
			  
			        private global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> _break_buff = new global::System.Collections.Generic.List<PBTeamPVPPlayerBuff>();
			      	[global::System.Xml.Serialization.XmlElement("break_buff", Order=16)]
			public global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> break_buff
			{
					get { return _break_buff; }
					set { _break_buff = value; }
			}
			  
			        private global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> _down_buff = new global::System.Collections.Generic.List<PBTeamPVPPlayerBuff>();
			      	[global::System.Xml.Serialization.XmlElement("down_buff", Order=17)]
			public global::System.Collections.Generic.List<PBTeamPVPPlayerBuff> down_buff
			{
					get { return _down_buff; }
					set { _down_buff = value; }
			}
			  
		    private int _pet_buff = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("pet_buff")]
			public int pet_buff
			{
		  		get { return _pet_buff; }
		  		set { _pet_buff = value; }
			}

		    private int _double_kill = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("double_kill")]
			public int double_kill
			{
		  		get { return _double_kill; }
		  		set { _double_kill = value; }
			}

		    private int _five_kill = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("five_kill")]
			public int five_kill
			{
		  		get { return _five_kill; }
		  		set { _five_kill = value; }
			}

		    private string _NoAfkWinReward = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("NoAfkWinReward")]
			public string NoAfkWinReward
			{
		  		get { return _NoAfkWinReward; }
		  		set { _NoAfkWinReward = value; }
			}

		    private string _NoAfkLoseReward = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("NoAfkLoseReward")]
			public string NoAfkLoseReward
			{
		  		get { return _NoAfkLoseReward; }
		  		set { _NoAfkLoseReward = value; }
			}

				        private global::System.Collections.Generic.List<string> _TeamMatchRule = new global::System.Collections.Generic.List<string>();
			      	[global::System.Xml.Serialization.XmlElement("TeamMatchRule", Order=23)]
			public global::System.Collections.Generic.List<string> TeamMatchRule
			{
					get { return _TeamMatchRule; }
					set { _TeamMatchRule = value; }
			}
			  
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBTeamPVPRoleBuff"), global::ProtoBuf.ProtoContract(Name=@"PBTeamPVPRoleBuff")]
	public class PBTeamPVPRoleBuff : global::ProtoBuf.IExtensible
	{
		public PBTeamPVPRoleBuff() {}
		
		  
		    private int _role_type = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("role_type")]
			public int role_type
			{
		  		get { return _role_type; }
		  		set { _role_type = value; }
			}

		    private int _buff_id = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("buff_id")]
			public int buff_id
			{
		  		get { return _buff_id; }
		  		set { _buff_id = value; }
			}

		    private int _max_floor = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("max_floor")]
			public int max_floor
			{
		  		get { return _max_floor; }
		  		set { _max_floor = value; }
			}

		    private int _show_buff_id = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("show_buff_id")]
			public int show_buff_id
			{
		  		get { return _show_buff_id; }
		  		set { _show_buff_id = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBTeamPVPTowerBuff"), global::ProtoBuf.ProtoContract(Name=@"PBTeamPVPTowerBuff")]
	public class PBTeamPVPTowerBuff : global::ProtoBuf.IExtensible
	{
		public PBTeamPVPTowerBuff() {}
		
		    private string _creature_sheet = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("creature_sheet")]
			public string creature_sheet
			{
		  		get { return _creature_sheet; }
		  		set { _creature_sheet = value; }
			}

		    private int _buff_id = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("buff_id")]
			public int buff_id
			{
		  		get { return _buff_id; }
		  		set { _buff_id = value; }
			}

		    private int _begin_count = (int)2147483647;
			[global::System.Xml.Serialization.XmlAttributeAttribute("begin_count")]
			[global::System.ComponentModel.DefaultValueAttribute(typeof(int), "2147483647")]
			public int begin_count
			{
		  		get { return _begin_count; }
		  		set { _begin_count = value; }
			}

		    private int _down_count = (int)2147483647;
			[global::System.Xml.Serialization.XmlAttributeAttribute("down_count")]
			[global::System.ComponentModel.DefaultValueAttribute(typeof(int), "2147483647")]
			public int down_count
			{
		  		get { return _down_count; }
		  		set { _down_count = value; }
			}

		    private int _type = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("type")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int type
			{
		  		get { return _type; }
		  		set { _type = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBTeamPVPPlayerBuff"), global::ProtoBuf.ProtoContract(Name=@"PBTeamPVPPlayerBuff")]
	public class PBTeamPVPPlayerBuff : global::ProtoBuf.IExtensible
	{
		public PBTeamPVPPlayerBuff() {}
		
		    private int _kill_count = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("kill_count")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int kill_count
			{
		  		get { return _kill_count; }
		  		set { _kill_count = value; }
			}

		    private int _buff_count = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("buff_count")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int buff_count
			{
		  		get { return _buff_count; }
		  		set { _buff_count = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSpanSingleCfg"), global::ProtoBuf.ProtoContract(Name=@"PBSpanSingleCfg")]
	public class PBSpanSingleCfg : global::ProtoBuf.IExtensible
	{
		public PBSpanSingleCfg() {}
		
		    private int _BattleMatchUpdateDelta = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("BattleMatchUpdateDelta")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int BattleMatchUpdateDelta
			{
		  		get { return _BattleMatchUpdateDelta; }
		  		set { _BattleMatchUpdateDelta = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBTeamPvPJoinGroupType"), global::ProtoBuf.ProtoContract(Name=@"PBTeamPvPJoinGroupType")]
	public class PBTeamPvPJoinGroupType : global::ProtoBuf.IExtensible
	{
		public PBTeamPvPJoinGroupType() {}
		
		    private int _index = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("index")]
			public int index
			{
		  		get { return _index; }
		  		set { _index = value; }
			}

		    private int _MinLevel = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("MinLevel")]
			public int MinLevel
			{
		  		get { return _MinLevel; }
		  		set { _MinLevel = value; }
			}

		    private int _MaxLevel = default(int);
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("MaxLevel")]
			public int MaxLevel
			{
		  		get { return _MaxLevel; }
		  		set { _MaxLevel = value; }
			}

		    private int _dungeon_level = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("dungeon_level")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int dungeon_level
			{
		  		get { return _dungeon_level; }
		  		set { _dungeon_level = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMountLuckCfg"), global::ProtoBuf.ProtoContract(Name=@"PBMountLuckCfg")]
	public class PBMountLuckCfg : global::ProtoBuf.IExtensible
	{
		public PBMountLuckCfg() {}
		
		    private global::System.Collections.Generic.List<PBLuckBaseInfo> _base_info = new global::System.Collections.Generic.List<PBLuckBaseInfo>();
	      	[global::System.Xml.Serialization.XmlElement("base_info", Order=1)]
			public global::System.Collections.Generic.List<PBLuckBaseInfo> base_info
			{
					get { return _base_info; }
					set { _base_info = value; }
			}
			  
			        private global::System.Collections.Generic.List<PBUpgrateInfo> _upgrade = new global::System.Collections.Generic.List<PBUpgrateInfo>();
			      	[global::System.Xml.Serialization.XmlElement("upgrade", Order=2)]
			public global::System.Collections.Generic.List<PBUpgrateInfo> upgrade
			{
					get { return _upgrade; }
					set { _upgrade = value; }
			}
			  
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		  
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBLuckBaseInfo"), global::ProtoBuf.ProtoContract(Name=@"PBLuckBaseInfo")]
	public class PBLuckBaseInfo : global::ProtoBuf.IExtensible
	{
		public PBLuckBaseInfo() {}
		
		    private int _star_step_value = (int)1;
			[global::System.Xml.Serialization.XmlAttributeAttribute("star_step_value")]
			[global::System.ComponentModel.DefaultValueAttribute((int)1)]
			public int star_step_value
			{
		  		get { return _star_step_value; }
		  		set { _star_step_value = value; }
			}

		    private int _type = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("type")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int type
			{
		  		get { return _type; }
		  		set { _type = value; }
			}

		    private int _max_level = (int)10;
			[global::System.Xml.Serialization.XmlAttributeAttribute("max_level")]
			[global::System.ComponentModel.DefaultValueAttribute((int)10)]
			public int max_level
			{
		  		get { return _max_level; }
		  		set { _max_level = value; }
			}

			        private global::System.Collections.Generic.List<PBLevel> _level = new global::System.Collections.Generic.List<PBLevel>();
			      	[global::System.Xml.Serialization.XmlElement("level", Order=4)]
			public global::System.Collections.Generic.List<PBLevel> level
			{
					get { return _level; }
					set { _level = value; }
			}
			  
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBLevel"), global::ProtoBuf.ProtoContract(Name=@"PBLevel")]
	public class PBLevel : global::ProtoBuf.IExtensible
	{
		public PBLevel() {}
		
		    private int _num = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("num")]
			public int num
			{
		  		get { return _num; }
		  		set { _num = value; }
			}

		    private int _base_value = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("base_value")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int base_value
			{
		  		get { return _base_value; }
		  		set { _base_value = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBUpgrateInfo"), global::ProtoBuf.ProtoContract(Name=@"PBUpgrateInfo")]
	public class PBUpgrateInfo : global::ProtoBuf.IExtensible
	{
		public PBUpgrateInfo() {}
		
		    private string _item = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("item")]
			public string item
			{
		  		get { return _item; }
		  		set { _item = value; }
			}

		    private int _need_item_count = (int)1;
			[global::System.Xml.Serialization.XmlAttributeAttribute("need_item_count")]
			[global::System.ComponentModel.DefaultValueAttribute((int)1)]
			public int need_item_count
			{
		  		get { return _need_item_count; }
		  		set { _need_item_count = value; }
			}

		    private int _type = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("type")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int type
			{
		  		get { return _type; }
		  		set { _type = value; }
			}

			        private global::System.Collections.Generic.List<PBStepInfo> _info = new global::System.Collections.Generic.List<PBStepInfo>();
			      	[global::System.Xml.Serialization.XmlElement("info", Order=4)]
			public global::System.Collections.Generic.List<PBStepInfo> info
			{
					get { return _info; }
					set { _info = value; }
			}
			  
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBStepInfo"), global::ProtoBuf.ProtoContract(Name=@"PBStepInfo")]
	public class PBStepInfo : global::ProtoBuf.IExtensible
	{
		public PBStepInfo() {}
		
		    private int _level = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("level")]
			public int level
			{
		  		get { return _level; }
		  		set { _level = value; }
			}

			        private global::System.Collections.Generic.List<PBStar> _star = new global::System.Collections.Generic.List<PBStar>();
			      	[global::System.Xml.Serialization.XmlElement("star", Order=2)]
			public global::System.Collections.Generic.List<PBStar> star
			{
					get { return _star; }
					set { _star = value; }
			}
			  
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBStar"), global::ProtoBuf.ProtoContract(Name=@"PBStar")]
	public class PBStar : global::ProtoBuf.IExtensible
	{
		public PBStar() {}
		
		    private int _num = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttributeAttribute("num")]
			public int num
			{
		  		get { return _num; }
		  		set { _num = value; }
			}

		    private int _succ_ratio = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("succ_ratio")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int succ_ratio
			{
		  		get { return _succ_ratio; }
		  		set { _succ_ratio = value; }
			}

		    private int _fail_ratio = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("fail_ratio")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int fail_ratio
			{
		  		get { return _fail_ratio; }
		  		set { _fail_ratio = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgMountLuck"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMountLuck")]
	public class PBMsgMountLuck : global::ProtoBuf.IExtensible
	{
		public PBMsgMountLuck() {}
		
		    private PBELuckType _type = PBELuckType.eLuckType_XianYuan;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(PBELuckType.eLuckType_XianYuan)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("type")]
			public PBELuckType type
			{
		  		get { return _type; }
		  		set { _type = value; }
			}

		    private int _cur_level = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("cur_level")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int cur_level
			{
		  		get { return _cur_level; }
		  		set { _cur_level = value; }
			}

		    private int _cur_start = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("cur_start")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int cur_start
			{
		  		get { return _cur_start; }
		  		set { _cur_start = value; }
			}

		    private int _cur_battle = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_battle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("cur_battle")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int cur_battle
			{
		  		get { return _cur_battle; }
		  		set { _cur_battle = value; }
			}

		    private int _cur_luck_value = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cur_luck_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("cur_luck_value")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int cur_luck_value
			{
		  		get { return _cur_luck_value; }
		  		set { _cur_luck_value = value; }
			}

		    private int _next_level = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"next_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("next_level")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int next_level
			{
		  		get { return _next_level; }
		  		set { _next_level = value; }
			}

		    private int _next_start = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"next_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("next_start")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int next_start
			{
		  		get { return _next_start; }
		  		set { _next_start = value; }
			}

		    private int _next_battle = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"next_battle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("next_battle")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int next_battle
			{
		  		get { return _next_battle; }
		  		set { _next_battle = value; }
			}

		    private int _next_luck_value = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"next_luck_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("next_luck_value")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int next_luck_value
			{
		  		get { return _next_luck_value; }
		  		set { _next_luck_value = value; }
			}

		    private bool _is_max_level = default(bool);
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_max_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("is_max_level")]
			[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
			public bool is_max_level
			{
		  		get { return _is_max_level; }
		  		set { _is_max_level = value; }
			}

			        private global::System.Collections.Generic.List<PBLuckItem> _pb_Item = new global::System.Collections.Generic.List<PBLuckItem>();
			      	[global::System.Xml.Serialization.XmlElement("pb_Item", Order=11)]
			public global::System.Collections.Generic.List<PBLuckItem> pb_Item
			{
					get { return _pb_Item; }
					set { _pb_Item = value; }
			}
			  
		    private int _battle_score = default(int);
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.Xml.Serialization.XmlAttributeAttribute("battle_score")]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int battle_score
			{
		  		get { return _battle_score; }
		  		set { _battle_score = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBLuckItem"), global::ProtoBuf.ProtoContract(Name=@"PBLuckItem")]
	public class PBLuckItem : global::ProtoBuf.IExtensible
	{
		public PBLuckItem() {}
		
		    private string _sheetId = "";
			[global::System.ComponentModel.DefaultValueAttribute("")]
			[global::System.Xml.Serialization.XmlAttributeAttribute("sheetId")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string sheetId
			{
		  		get { return _sheetId; }
		  		set { _sheetId = value; }
			}

		    private int _num = default(int);
			[global::System.Xml.Serialization.XmlAttributeAttribute("num")]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int num
			{
		  		get { return _num; }
		  		set { _num = value; }
			}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgMoutAllLuckRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMoutAllLuckRequest")]
	public class PBMsgMoutAllLuckRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgMoutAllLuckRequest() {}
		
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}

#endregion Designer generated code
