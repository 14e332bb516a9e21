/*
 * Holds one block of dungeon settings as a data object marked for both XmlSerializer and
 * protobuf-net. The two nested objects stay null until they are set. The two integers start at the
 * same numbers their DefaultValue attributes name, so a value left at that number is omitted from
 * written XML and comes back unchanged on read.
 */
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigDungeon")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigDungeon")]
    public class PBConfigDungeon : global::ProtoBuf.IExtensible
    {
        public PBConfigDungeon() {}
        
        private ZentaRix.PBBaseInfo _base_info;
        [global::System.Xml.Serialization.XmlElement("base_info", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBBaseInfo base_info
        {
            get { return _base_info; }
            set { _base_info = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue must stay equal. XmlSerializer skips writing 15, and an
        /// absent attribute leaves the field at its initializer, so changing only the initializer
        /// to 20 would turn a stored 15 into 20 after a round trip.
        /// </summary>
        private int _enter_confirm_time = (int)15;
        [global::System.Xml.Serialization.XmlAttribute("enter_confirm_time")]
        [global::System.ComponentModel.DefaultValue((int)15)]
        public int enter_confirm_time
        {
            get { return _enter_confirm_time; }
            set { _enter_confirm_time = value; }
        }
        private int _wildboss_damageclear_time = (int)30;
        [global::System.Xml.Serialization.XmlAttribute("wildboss_damageclear_time")]
        [global::System.ComponentModel.DefaultValue((int)30)]
        public int wildboss_damageclear_time
        {
            get { return _wildboss_damageclear_time; }
            set { _wildboss_damageclear_time = value; }
        }
        private ZentaRix.PBGiveBackCond _give_back_cond;
        [global::System.Xml.Serialization.XmlElement("give_back_cond", Order=4)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBGiveBackCond give_back_cond
        {
            get { return _give_back_cond; }
            set { _give_back_cond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
