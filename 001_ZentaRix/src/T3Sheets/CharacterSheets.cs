using System;
using System.Collections.Generic;
using Common;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// A player class (eST_RaceStates): one DfnRaceStats record with its default weapons and
    /// its static effects.
    /// </summary>
    public class CharacterSheet : EntitySheet
    {
        private DfnRaceStats m2Race = new DfnRaceStats();

        public string mMaleWeaponName = string.Empty;
        public string mFemaleWeaponName = string.Empty;

        public override bool Serial(ref MemStream memStream)
        {
            m2Race.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_RaceStates;
            DfnPlayerDefaultEquip equip = m2Race.DefaultEquipment;
            if (equip != null)
            {
                mMaleWeaponName = equip.MaleEquipment != null ? equip.MaleEquipment.Equipment ?? string.Empty : string.Empty;
                mFemaleWeaponName = equip.FemaleEquipment != null ? equip.FemaleEquipment.Equipment ?? string.Empty : string.Empty;
            }
            return true;
        }

        /// <summary>
        /// The effects of the class whose ground slot is the given type, in table order.
        /// </summary>
        public List<string> GetStaticEffect(TCharacterStaticFXType type)
        {
            List<string> list = new List<string>();
            DfnCreature3dGroundFx[] fxs = m2Race.OtherFx;
            if (fxs == null)
            {
                return list;
            }
            for (int i = 0; i < fxs.Length; i++)
            {
                if (fxs[i] != null && fxs[i].GroundID == (int)type && !string.IsNullOrEmpty(fxs[i].FxName))
                {
                    list.Add(fxs[i].FxName);
                }
            }
            return list;
        }
    }

    /// <summary>
    /// The animations of an entity (eST_Animation): one DfnEntityAnimation record.
    /// </summary>
    public class CAnimationSheet : EntitySheet
    {
        private DfnEntityAnimation m2Animation = new DfnEntityAnimation();

        public override bool Serial(ref MemStream memStream)
        {
            m2Animation.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Animation;
            return true;
        }

        /// <summary>
        /// The animation of state in mode; null when the mode or the state has none.
        /// </summary>
        public CAnimationNameSheet GetAnimation(MBEHAV.EMode mode, TAnimStateStateId state)
        {
            DfnAnimationMode[] modes = m2Animation.Modes;
            if (modes == null)
            {
                return null;
            }
            for (int i = 0; i < modes.Length; i++)
            {
                if (modes[i] == null || modes[i].Mode != (uint)mode || modes[i].Animations == null)
                {
                    continue;
                }
                CAnimationNameSheet[] animations = modes[i].Animations;
                for (int j = 0; j < animations.Length; j++)
                {
                    if (animations[j] != null && animations[j].StateId == (uint)state)
                    {
                        return animations[j];
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One effect of an effect set (DfnAnimationFx).
    /// </summary>
    public class AnimationFxSheet : EntitySheet
    {
        private DfnAnimationFx m2Fx = new DfnAnimationFx();

        public AnimationFxSheet()
        {
        }

        public AnimationFxSheet(DfnAnimationFx fx)
        {
            m2Fx = fx;
        }

        public override bool Serial(ref MemStream memStream)
        {
            m2Fx.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_AnimationFx;
            return true;
        }
    }

    /// <summary>
    /// The sound of an effect set: its name, whether it loops and its delay in seconds.
    /// </summary>
    public class AudioSheet
    {
        public string AudioName = string.Empty;
        public bool Loop = false;
        public float Delay = 0f;
    }

    /// <summary>
    /// The effects, sound and special effect played with an animation (eST_AnimationFxSet): one
    /// DfnAnimationFxSet record.
    /// </summary>
    public class AnimationFxSetSheet : EntitySheet
    {
        private DfnAnimationFxSet m2FxSet = new DfnAnimationFxSet();

        public List<AnimationFxSheet> FX = new List<AnimationFxSheet>();
        public AudioSheet Audio = null;
        public string SpecialEffect = string.Empty;

        public override bool Serial(ref MemStream memStream)
        {
            m2FxSet.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        /// <summary>
        /// FX holds the set's effects Fx0 to Fx3 that are present; Audio is null without an
        /// attached sound. The sound loops when it may play more than once (AudioMaxTime).
        /// </summary>
        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_AnimationFxSet;
            FX.Clear();
            DfnAnimationFx[] fxs = { m2FxSet.Fx0, m2FxSet.Fx1, m2FxSet.Fx2, m2FxSet.Fx3 };
            for (int i = 0; i < fxs.Length; i++)
            {
                if (fxs[i] != null)
                {
                    FX.Add(new AnimationFxSheet(fxs[i]));
                }
            }
            SpecialEffect = m2FxSet.SpecialEffect ?? string.Empty;
            Audio = null;
            if (!string.IsNullOrEmpty(m2FxSet.AttachedAudio))
            {
                Audio = new AudioSheet();
                Audio.AudioName = m2FxSet.AttachedAudio;
                Audio.Loop = m2FxSet.AudioMaxTime != 1;
            }
            return true;
        }
    }

    /// <summary>
    /// What identifies an attack of an attack list; ordered by its number.
    /// </summary>
    public class CAttackIDSheet : SheetDfn
    {
        public uint AttackId = 0;

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref AttackId);
        }

        public void Reset()
        {
            AttackId = 0;
        }

        public override bool Equals(object o)
        {
            CAttackIDSheet other = o as CAttackIDSheet;
            return (object)other != null && other.AttackId == AttackId;
        }

        public override int GetHashCode()
        {
            return (int)AttackId;
        }

        public static bool operator ==(CAttackIDSheet lhs, CAttackIDSheet rhs)
        {
            if ((object)lhs == null || (object)rhs == null)
            {
                return (object)lhs == (object)rhs;
            }
            return lhs.AttackId == rhs.AttackId;
        }

        public static bool operator !=(CAttackIDSheet lhs, CAttackIDSheet rhs)
        {
            return !(lhs == rhs);
        }

        public static bool operator >(CAttackIDSheet lhs, CAttackIDSheet rhs)
        {
            return lhs.AttackId > rhs.AttackId;
        }

        public static bool operator <(CAttackIDSheet lhs, CAttackIDSheet rhs)
        {
            return lhs.AttackId < rhs.AttackId;
        }
    }

    /// <summary>
    /// An attack (eST_Attack): the effect sets (eST_AnimationFxSet sheet names) of its phases.
    /// </summary>
    public class CAttackSheet : EntitySheet
    {
        public string AttackBeginFX = string.Empty;
        public string AttackLoopFX = string.Empty;
        public string AttackEndFX = string.Empty;
        public string AttackStaticObjectCastFX = string.Empty;
        public string AttackFailFX = string.Empty;
        public string projectileFX = string.Empty;
        public string ImpactFX = string.Empty;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref AttackBeginFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref AttackLoopFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref AttackEndFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref AttackStaticObjectCastFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref AttackFailFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref projectileFX, true);
            SheetSerialCommon.SerialString(ref memStream, ref ImpactFX, true);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Attack;
            return true;
        }
    }

    /// <summary>
    /// The attacks of an entity (eST_AttackList): each entry an attack id and its attack.
    /// </summary>
    public class AttackListSheet : EntitySheet
    {
        public class Entry
        {
            public CAttackIDSheet ID;
            public CAttackSheet Attack;
        }

        public List<Entry> Attacks = new List<Entry>();

        /// <summary>
        /// A count, then per entry the id record and the attack's fields.
        /// </summary>
        public override bool Serial(ref MemStream memStream)
        {
            Attacks.Clear();
            int count = 0;
            memStream.Serial(ref count);
            for (int i = 0; i < count; i++)
            {
                Entry entry = new Entry();
                entry.ID = new CAttackIDSheet();
                SheetSerialCommon.SerialDfn<CAttackIDSheet>(ref memStream, ref entry.ID);
                entry.Attack = new CAttackSheet();
                entry.Attack.Serial(ref memStream);
                Attacks.Add(entry);
            }
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_AttackList;
            return true;
        }
    }
}
