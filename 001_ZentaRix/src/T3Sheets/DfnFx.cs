/*
 * Holds client-side records for animation effect sets, entity animations, phrase trees, race stats
 * and a one-string entity-type record, each a SheetDfn. Each class's Serial override moves its
 * fields through a MemStream in a fixed order, and its properties return what was stored. Nested
 * single records go through SheetSerialCommon.SerialDfn and arrays through SerialList, so a record
 * such as DfnRaceStats brings in its child records inside its own Serial call. Until Serial has
 * run, reference fields are null and numeric fields are zero.
 */
using Fx;
using Common;
using T3Network;

namespace T3Sheets
{
   /// <summary>
   /// Bundles four effect slots with three attack animation ids, a random-mode value, several
   /// string flags, a follow-up effect id and an audio block for one action.
   /// </summary>
   public class DfnAnimationFxSet : SheetDfn
    {
        DfnAnimationFx _Fx0;
        DfnAnimationFx _Fx1;
        DfnAnimationFx _Fx2;
        DfnAnimationFx _Fx3;
        int _AtkAnim0;
        int _AtkAnim1;
        int _AtkAnim2;
        int _RandAnimMode;
  		string _IsTotem;
		int _NextSkillEffect;                        // 这个特效播完之后，会接着播哪个技能特效
		string _PlayOnSelf;                          // 技能特效是否放在玩家自己身上,1 0
        string _SpecialEffect;                          // 特殊的特效，当玩家飞行时起作用
		string _AttachedAudio;   //这个动作伴随的声音
		int _AudioMaxTime;   //最大播放次数
		double  _AudioOffsetX;   //声音偏移值
		double _AudioOffsetY;
		double _AudioOffsetZ;
		uint _AudioStickMode;  //声音粘合模式
		
        public DfnAnimationFxSet()
        {
        }

        /// <summary>
        /// The call order here is the stream layout. It reads the four effect records first, then
        /// the three attack ids and the random mode, then the flags and audio fields, ending with
        /// the three offset doubles and the stick mode. Adding, removing or swapping any call
        /// shifts every later field, so this sequence must stay in step with the stream format.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialDfn(ref memStream, ref _Fx0);
            SheetSerialCommon.SerialDfn(ref memStream, ref _Fx1);
            SheetSerialCommon.SerialDfn(ref memStream, ref _Fx2);
            SheetSerialCommon.SerialDfn(ref memStream, ref _Fx3);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AtkAnim0);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AtkAnim1);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AtkAnim2);
            SheetSerialCommon.SerialInt32(ref memStream, ref _RandAnimMode);
			// _IsTotem and _PlayOnSelf are kept as raw strings rather than bools, so callers must
			// compare the text themselves.
			SheetSerialCommon.SerialString(ref memStream, ref _IsTotem, true);
			SheetSerialCommon.SerialInt32(ref memStream, ref _NextSkillEffect);
			SheetSerialCommon.SerialString(ref memStream, ref _PlayOnSelf, true);
            SheetSerialCommon.SerialString(ref memStream, ref _SpecialEffect, true);
			SheetSerialCommon.SerialString(ref memStream, ref _AttachedAudio, true);
			SheetSerialCommon.SerialInt32(ref memStream, ref _AudioMaxTime);
            // The three audio offsets are stored as separate doubles and returned unchanged;
            // nothing here combines them into a vector.
            SheetSerialCommon.SerialDouble(ref memStream, ref _AudioOffsetX);
            SheetSerialCommon.SerialDouble(ref memStream, ref _AudioOffsetY);
            SheetSerialCommon.SerialDouble(ref memStream, ref _AudioOffsetZ);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _AudioStickMode);
        }

        public DfnAnimationFx Fx0
        {
            get
            {
                return _Fx0;
            }
        }

        public DfnAnimationFx Fx1
        {
            get
            {
                return _Fx1;
            }
        }

        public DfnAnimationFx Fx2
        {
            get
            {
                return _Fx2;
            }
        }

        public DfnAnimationFx Fx3
        {
            get
            {
                return _Fx3;
            }
        }

        public int AtkAnim0
        {
            get
            {
                return _AtkAnim0;
            }
        }

        public int AtkAnim1
        {
            get
            {
                return _AtkAnim1;
            }
        }

        public int AtkAnim2
        {
            get
            {
                return _AtkAnim2;
            }
        }

        public int RandAnimMode
        {
            get
            {
                return _RandAnimMode;
            }
        }
		
		public string IsTotem
		{
			get
			{
				return _IsTotem;
			}
		}
		
		public int NextSkillEffect
		{
			get
			{
				return _NextSkillEffect;
			}
		}
		
		public string PlayOnSelf
		{
			get
			{
				return _PlayOnSelf;
			}
		}
		
		public string SpecialEffect
		{
			get
			{
				return _SpecialEffect;
			}
		}
		
		public string AttachedAudio
		{
			get
			{
				return _AttachedAudio;
			}
		}
		
		public int AudioMaxTime
		{
			get
			{
				return _AudioMaxTime;
			}
		}
		
		
		public double AudioOffsetX
		{
			get
			{
				return _AudioOffsetX;
			}
		}
		
		public double AudioOffsetY
		{
			get
			{
				return _AudioOffsetY;
			}
		}
		
		public double AudioOffsetZ
		{
			get
			{
				return _AudioOffsetZ;
			}
		}
		
		public uint AudioStickMode
		{
			get
			{
				return _AudioStickMode;
			}
		}
    }

    /// <summary>
    /// Holds three lists for one entity: animation modes, animation speeds and animation audio.
    /// Nothing here checks that their lengths agree.
    /// </summary>
    public class DfnEntityAnimation : SheetDfn
    {
        DfnAnimationMode[] _Modes;
        DfnAnimationSpeed[] _AnimationSpeed;
        DfnAnimationAudio[] _AnimationAudio;

        public DfnEntityAnimation()
        {
        }

        /// <summary>
        /// The modes list comes first, then speeds, then audio.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _Modes);
            SheetSerialCommon.SerialList(ref memStream, ref _AnimationSpeed);
            SheetSerialCommon.SerialList(ref memStream, ref _AnimationAudio);
        }

        /// <summary>
        /// The getters hand out the stored array references and copy nothing, so writing into an
        /// element changes the shared definition.
        /// </summary>
        public DfnAnimationMode[] Modes
        {
            get { return _Modes; }
        }

        public DfnAnimationSpeed[] AnimationSpeed
        {
            get { return _AnimationSpeed; }
        }

        public DfnAnimationAudio[] AnimationAudio
        {
            get { return _AnimationAudio; }
        }
    }	
    /// <summary>
    /// This record's whole part of the stream is the single list of phrase elements.
    /// </summary>
    public class DfnPhraseTree : SheetDfn
    {
        DfnPhraseElem[] _PhraseTreeEles;

        public DfnPhraseTree()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _PhraseTreeEles);
        }

        public DfnPhraseElem[] PhraseTreeEles
        {
            get { return _PhraseTreeEles; }
        }


    }

    public class DfnRaceStats : SheetDfn
    {
        DfnPlayerDefaultEquip _DefaultEquipment;
        DfnBodyToBone _BodyToBone;
        DfnEntityClient _EntityClient;
        DfnCreature3dGroundFx[] _OtherFx;


        public DfnRaceStats()
        {
        }

        /// <summary>
        /// The three nested records are read before the effect list. If a nested record consumes a
        /// different amount than the stream holds, _OtherFx is read from the wrong position.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialDfn(ref memStream, ref _DefaultEquipment);
            SheetSerialCommon.SerialDfn(ref memStream, ref _BodyToBone);
			SheetSerialCommon.SerialDfn(ref memStream, ref _EntityClient);
            SheetSerialCommon.SerialList(ref memStream, ref _OtherFx);
        }

        public DfnPlayerDefaultEquip DefaultEquipment
        {
            get { return _DefaultEquipment; }
        }

        public DfnBodyToBone BodyToBone
        {
            get { return _BodyToBone;}
        }

        public DfnEntityClient EntityClient
        {
            get { return _EntityClient; }
        }

        public DfnCreature3dGroundFx[] OtherFx
        {
            get { return _OtherFx; }
        }


    }
	

    /// <summary>
    /// Smallest record here: a single string naming an entity type.
    /// </summary>
    public class DfnFx : SheetDfn
    { 
		string _EntityType;
		
		public DfnFx(){}
		public override void Serial(ref MemStream memStream)
		{
			SheetSerialCommon.SerialString(ref memStream, ref _EntityType, true);
		}
		
		public string EntityType
		{
			get{ return _EntityType; }
		}
	}
}
