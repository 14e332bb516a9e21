/*
 * Wraps one pet definition read from a byte stream and offers its fields to callers, mostly
 * through read-only properties that fall back to an empty string, zero or null when a nested
 * record is missing. Serial fills m2Pet and then calls AfterSerial. BuildSheet reads only m2Pet,
 * so its caches reflect the stream only once Serial has filled the definition. Those caches are
 * four texture names, per-ground effect lists with their interval and event-control values, and a
 * body-part-to-bone list. The lookup methods then index those caches with an enum value cast to
 * int.
 */
using System;
using System.Collections.Generic;
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

using Object = System.Object;

namespace T3Sheets
{
    public class PetSheet : EntitySheet
    {
        /// <summary>
        /// Created with the sheet and filled in place by Serial; every getter reads through it, so
        /// the null checks on m2Pet in the getters only come into play if the field is reassigned.
        /// </summary>
        private DfnPet m2Pet = new DfnPet();

        /// <summary>
        /// Built by BuildSheet with exactly four slots, in the order main, second, third and fourth
        /// texture; null before that, which is then what mColorName returns.
        /// </summary>
        private string[] _textureName;
        /// <summary>
        /// Copied from the definition's Fx during BuildSheet; null until then.
        /// </summary>
        private string _StaticFx;
        //宠物静态特效地面 
        private List<string>[] _PetStaticFxList = new List<string>[23];
        /// <summary>
        /// Keyed by ground ID like the 23-slot effect-list array above, so only IDs 0 to 22 are
        /// stored; for each ID only the first ProtectIntervel seen in GroundFx is kept.
        /// </summary>
        private Dictionary<int, int> _ProtectIntervel = new Dictionary<int, int>();
        /// <summary>
        /// Filled in the same loop step as _ProtectIntervel, so both dictionaries always hold the
        /// same set of ground IDs; the first EventControl per ID wins.
        /// </summary>
        private Dictionary<int, uint> _EventControl = new Dictionary<int, uint>();
        /// <summary>
        /// Indexed by EStickBone cast to int; holds 16 entries when the definition carries a
        /// Localisation record and stays null otherwise, which GetBoneName allows for.
        /// </summary>
        private List<string> _BodyToBone;
        public PetSheet()
        {
        }

        // 序列化
        public override Boolean Serial(ref MemStream memStream)
        {
            // The result is always true; no outcome of the read is checked here.
            m2Pet.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Pet;
            // A new array on each build, so texture names from an earlier build are never mixed
            // into this one.
            _textureName = new string[4];
            if (m2Pet.EntityClient != null)
            {
                _textureName[0] = m2Pet.EntityClient.TextureName;
                _textureName[1] = m2Pet.EntityClient.SecondTexture;
                _textureName[2] = m2Pet.EntityClient.ThirdTexture;
                _textureName[3] = m2Pet.EntityClient.ForthTexture;
            }
            else
            {
                // Without a client record the slots hold empty strings rather than null, matching
                // the empty-string fallback of the other client-backed getters.
                _textureName[0] = string.Empty;
                _textureName[1] = string.Empty;
                _textureName[2] = string.Empty;
                _textureName[3] = string.Empty;
            }
            _StaticFx = m2Pet.Fx;
            // Folds GroundFx entries into the per-ground caches; null entries and ground IDs of 23
            // or more are skipped, since the effect-list array has 23 slots.
            if (m2Pet.GroundFx != null)
            {
                int size = m2Pet.GroundFx.Length;
                int id = 0;
                for (int i = 0; i < size; ++i)
                {
                    if (m2Pet.GroundFx[i] == null)
                    {
                        continue;
                    }
                    id = m2Pet.GroundFx[i].GroundID;
                    // Example: an entry with GroundID 5 feeds slot 5 and key 5; one with GroundID
                    // 23 leaves all three caches untouched.
                    if (id < 23)
                    {
                        if (_PetStaticFxList[id] == null)
                        {
                            // Slots are created only when an entry for that ground arrives, so a
                            // ground with no entries keeps a null list and GetStaticEffect returns
                            // null for it.
                            _PetStaticFxList[id] = new List<string>();
                        }
                        // Repeated effect names for one ground are stored once: two entries for
                        // ground 5 naming the same effect give a one-element list.
                        if (!_PetStaticFxList[id].Contains(m2Pet.GroundFx[i].FxName))
                        {
                            _PetStaticFxList[id].Add(m2Pet.GroundFx[i].FxName);
                        }
                        // Only the first entry for a ground sets its interval; a later entry for
                        // the same ground with a different ProtectIntervel is ignored, though its
                        // effect name is still added above.
                        if (!_ProtectIntervel.ContainsKey(id))
                        {
                            _ProtectIntervel.Add(id, m2Pet.GroundFx[i].ProtectIntervel);
                        }
                        if (!_EventControl.ContainsKey(id))
                        {
                            _EventControl.Add(id, m2Pet.GroundFx[i].EventControl);
                        }
                    }
                }
            }
            if (m2Pet.Localisation != null)
            {
                // The position of each add is the index GetBoneName uses for the EStickBone value
                // with that number, so reordering these lines changes which bone each logical bone
                // resolves to.
                _BodyToBone = new List<string>();
                _BodyToBone.Add(m2Pet.Localisation.Head); //头
                _BodyToBone.Add(m2Pet.Localisation.Chest); //胸
                _BodyToBone.Add(m2Pet.Localisation.LeftHand); //左手
                _BodyToBone.Add(m2Pet.Localisation.RightHand); //右手
                _BodyToBone.Add(m2Pet.Localisation.LeftArm); //左臂
                _BodyToBone.Add(m2Pet.Localisation.RightArm); //右臂
                _BodyToBone.Add(m2Pet.Localisation.LeftLeg); //左腿
                _BodyToBone.Add(m2Pet.Localisation.RightLeg); //右腿
                _BodyToBone.Add(m2Pet.Localisation.LeftFoot); //左脚
                _BodyToBone.Add(m2Pet.Localisation.RightFoot); //右脚
                _BodyToBone.Add(m2Pet.Localisation.LeftHorn); //左角
                _BodyToBone.Add(m2Pet.Localisation.RightHorn); //右角
                _BodyToBone.Add(m2Pet.Localisation.LeftEye); //左眼
                _BodyToBone.Add(m2Pet.Localisation.RightEye); //右眼
                _BodyToBone.Add(m2Pet.Localisation.Tail); //尾巴
                // The last slot, index 15, is always an empty string; GetBoneName returns it as-is
                // whenever the list exists.
                _BodyToBone.Add(string.Empty); //脚底
            }
            return true;

        }
		
		//宠物吃经验
		public int EatExp
        {
            get { return m2Pet.EatExp; }
        }
        public int mLifeTime
        {
            get { return m2Pet.LifeTime; }
        }

        // 名称
        public string mShowName
        {
            get { return m2Pet.PetName; }
        }
        public string mPetLootSrc
        {
            get { return m2Pet.PetLootSrc; }
        }
        /// <summary>
        /// Like the asset path, animation config and icon getters below, returns an empty string
        /// when the client record is missing instead of dereferencing null.
        /// </summary>
        public string mMeshName
        {
            get 
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.MeshName; 
            }
        }

        // 模型文件路径
        public string mAssetPath
        {
            get 
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.AssetPath; 
            }
        }

        // 动作控制
        public string mAnimConfig
        {
            get 
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.AnimConfig; 
            }
        }

        /// <summary>
        /// Returns the cached array itself, so element changes made by one caller are seen by all
        /// later callers.
        /// </summary>
        public string[] mColorName
        {
            get { return _textureName; }
        }

        public float mNameHeight
        {
            // Both this and mScale read the definition on every call and cast the stored value to
            // float.
            get { return (float)(m2Pet.NamePosZNormal); }
        }

        // 缩放值
        public float mScale
        {
            get { return (float)(m2Pet.Scale); }
        }

        public string mHeadIcon
        {
            get
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.HeadIcon;
            }
        }
        public string mHalfAtals
        {
            get
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.HalfAtlas;
            }
        }

        public string mHalfIcon
        {
            get
            {
                if (m2Pet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2Pet.EntityClient.HalfIcon;
            }
        }
        public string mStaticFx
        {
            get { return _StaticFx; }
        }


        public uint mProfessionID
        {
            get { return m2Pet.ProfessionID; }
        }

        /// <summary>
        /// Wraps the display name in a style tag chosen by PetClass read as a TItemClass; e.g. a
        /// Blue pet named Foo gives [S=SClassBlue]Foo[/S], and any value without its own case uses
        /// the TipNameLv1 style.
        /// </summary>
        public string GetNameWithColor()
        {
            StringBuilderEx name = new StringBuilderEx();
            switch ((TItemClass)PetClass)
            {
                case TItemClass.White:
                    name.AppendFormat("[S=SClassGreen]{0}[/S]", mShowName);
                    break;
                case TItemClass.Green:
                    name.AppendFormat("[S=SClassGreen]{0}[/S]", mShowName);
                    break;
                case TItemClass.Blue:
                    name.AppendFormat("[S=SClassBlue]{0}[/S]", mShowName);
                    break;
                case TItemClass.Purple:
                    name.AppendFormat("[S=SClassPurple]{0}[/S]", mShowName);
                    break;
                case TItemClass.Orange:
                    name.AppendFormat("[S=SClassOrange]{0}[/S]", mShowName);
                    break;
                case TItemClass.Red:
                    name.AppendFormat("[S=SClassRed]{0}[/S]", mShowName);
                    break;
                default:
                    name.AppendFormat("[S=TipNameLv1]{0}[/S]", mShowName);
                    break;
            }
            return name.ToString();
        }

        /// <summary>
        /// Returns the shared cached list for that ground, not a copy; the result is null for types
        /// of 23 or more and for grounds that had no effect entries.
        /// </summary>
        public List<string> GetStaticEffect(TCharacterStaticFXType type)
        {
            if ((int)type < 23)
            {
                return _PetStaticFxList[(int)type];
            }
            return null;
        }

        /// <summary>
        /// The stored int interval comes back as a float; 0 stands both for an out-of-range type
        /// and for a ground with no entry, so callers cannot tell those apart from a stored
        /// interval of 0.
        /// </summary>
        public float GetProtectIntervel(TCharacterStaticFXType type)
        {
            if ((int)type < 23 &&
                _ProtectIntervel != null &&
                _ProtectIntervel.ContainsKey((int)type))
            {
                return _ProtectIntervel[(int)type];
            }
            return 0;
        }

        /// <summary>
        /// The key test on _ProtectIntervel is equivalent to one on _EventControl, since BuildSheet
        /// adds the same IDs to both; types of 23 or more and unknown grounds give 0.
        /// </summary>
        public uint GetEventControl(TCharacterStaticFXType type)
        {
            if ((int)type < 23 && 
                _EventControl != null &&
                _ProtectIntervel.ContainsKey((int)type))
            {
                return _EventControl[(int)type];
            }
            return 0;
        }

        /// <summary>
        /// 宠物等级:初级，中级，高级。。。
        /// </summary>
        public uint PetGrade
        {
            get
            {
                // Most PetQuality-backed getters below use this same guard and return 0, an empty
                // string or null when the quality record is missing.
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.Grade;
            }
        }
        public string PetNextGrade
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.NextGrade;
            }
        }
        /// <summary>
        /// 宠物品阶：白，绿，蓝，紫，橙，红
        /// </summary>
        public uint PetClass
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                // GetNameWithColor casts this value to TItemClass to choose the name's style tag.
                return m2Pet.PetQuality.Class;
            }
        }
        //下一阶宠物id
        public string PetNextClassID
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.NextClassID;
            }
        }
        /// <summary>
        /// 宠物编号:数量(用于进阶)
        /// </summary>
        public int PetCount
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.Count;
            }
        }

        /// <summary>
        /// 升阶条件： 宠物等级（已有的，替换升阶宠物）
        /// </summary>
        public int PetClassUpMinLevel
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.ClassUpMinLevel;
            }
        }
        /// <summary>
        /// 升阶费用
        /// </summary>
        public int PetQualityCost1
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.QualityCost1;
            }
        }
        /// <summary>
        /// 升阶费用
        /// </summary>
        public int PetQualityCost2
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.QualityCost2;
            }
        }

        /// <summary>
        /// 升阶费金钱
        /// </summary>
        public int PetQualityCostMoney
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.QualityCostMoney;
            }
        }

        /// <summary>
        /// 宠物再造费用道具ID
        /// </summary>
        public string RenaCostItem
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.RenaCostItem;
            }
        }

        /// <summary>
        /// 宠物再造费用道具数量
        /// </summary>
        public int RenaCostNum
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.RenaCostNum;
            }
        }

        /// <summary>
        /// 宠物再造费用(金币)
        /// </summary>
        public int RenaCostMoney
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.RenaCostMoney;
            }
        }

        /// <summary>
        /// 洗炼费用
        /// </summary>
        public int GrowCostNum
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowCostNum;
            }
        }
        /// <summary>
        /// 洗炼费用
        /// </summary>
        public int GrowCostMoney
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowCostMoney;
            }
        }
        /// <summary>
        /// 宠物替换消耗物品数量
        /// </summary>
        public int DelGetNum
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return 0;
            }
        }
        /// <summary>
        /// 替换时需要消耗的物品
        /// </summary>
        public string[] ChangePet
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return null;
                }
                // Returns the definition's own array, or null when the quality record is missing,
                // so callers must null-check before iterating.
                return m2Pet.PetQuality.PetTransSheet;
            }
        }
        public DfnPetBaseProperty[] BaseProperty
        {
            get
            {
                if (m2Pet == null)
                {
                    return null;
                }
                // Only m2Pet is checked; the array is returned as stored, so a missing array comes
                // back as null.
                return m2Pet.BaseProperty;
            }
        }
        public DfnPetBattleProperty BattleProperty
        {
            get
            {
                if (m2Pet == null)
                {
                    return null;
                }
                return m2Pet.BattleProperty;
            }
        }
        /// <summary>
        /// 主动生长:技能数量上限
        /// </summary>
        public int SkillNum
        {
            get
            {
                if (m2Pet == null || m2Pet.PetSkill == null)
                {
                    return 0;
                }
                // 0 comes back both for a missing skill record and for a stored limit of 0.
                return m2Pet.PetSkill.SkillMax;
            }
        }
        /// <summary>
        /// 主动生长:出战等级要求
        /// </summary>
        public int ActiveLevel
        {
            get
            {
                if (m2Pet == null)
                {
                    return 0;
                }
                return m2Pet.ActiveLevel;
            }
        }

        /// <summary>
        /// 主动生长:自身成长范围
        /// </summary>
        public string GrowID
        {
            get
            {
                // GrowID, MinGrow and MaxGrow read the battle record rather than PetQuality, so
                // they fall back only when that record is missing.
                if (m2Pet == null || m2Pet.BattleProperty == null)
                {
                    return string.Empty;
                }
                return m2Pet.BattleProperty.GrowID;
            }
        }

        /// <summary>
        /// 主动生长:成长小值
        /// </summary>
        public int MinGrow
        {
            get
            {
                if (m2Pet == null || m2Pet.BattleProperty == null)
                {
                    return 0;
                }
                return m2Pet.BattleProperty.MinGrow;
            }
        }

        /// <summary>
        /// 主动生长:成长大值
        /// </summary>
        public int MaxGrow
        {
            get
            {
                if (m2Pet == null || m2Pet.BattleProperty == null)
                {
                    return 0;
                }
                return m2Pet.BattleProperty.MaxGrow;
            }
        }

        public int SpSkill1
        {
            get
            {
                // SpSkill1, SpSkill2 and SkillLibrary read the skill record and fall back to 0 or
                // an empty string without it.
                if (m2Pet == null || m2Pet.PetSkill == null)
                {
                    return 0;
                }
                return m2Pet.PetSkill.SpSkill1;
            }
        }
        public int SpSkill2
        {
            get
            {
                if (m2Pet == null || m2Pet.PetSkill == null)
                {
                    return 0;
                }
                return m2Pet.PetSkill.SpSkill2;
            }
        }
        public string SkillLibrary
        {
            get
            {
                if (m2Pet == null || m2Pet.PetSkill == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetSkill.SkillLibrary;
            }
        }

        /// <summary>
        /// Uses the enum value cast to int as the list index, and the count check keeps an index
        /// past the end from throwing; e.g. a bone whose int value is 1 gets the Chest entry. With
        /// no list, or one too short, FootBip still resolves to a fixed node name and every other
        /// bone to an empty string.
        /// </summary>
        public string GetBoneName(EStickBone logicBone)
        {
            if (_BodyToBone != null && _BodyToBone.Count > (int)logicBone)
            {
                return _BodyToBone[(int)logicBone];
            }
            if (logicBone == EStickBone.FootBip)
            {
                return "Bip000"; //最后一个为与脚底对应角色特效节点
            }
            return string.Empty;
        }
        /// <summary>
        /// 自质再造所需材料
        /// </summary>
        public string ZiZhiRenaCostItem
        {
            get
            {
                // The ZiZhi getters read the Grow-prefixed quality fields, while GrowthCostItem
                // and the getters after it read the Growth-prefixed ones; the two sets are
                // separate values.
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.GrowRenaCostItem;
            }
        }

        /// <summary>
        /// 自质再造所需材料数量
        /// </summary>
        public int ZiZhiRenaCostNum
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowRenaCostNumber;
            }
        }
        /// <summary>
        /// 自质再造所需金币
        /// </summary>
        public int ZiZhiRenaCostMoney
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowRenaCostMoney;
            }
        }
        
        /// <summary>
        /// 自质成长所需材料
        /// </summary>
        public string GrowthCostItem
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.GrowthCostItem;
            }
        }

        /// <summary>
        /// 自质成长所需材料数量
        /// </summary>
        public int GrowthCostNumber
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowthCostNumber;
            }
        }
        /// <summary>
        /// 自质成长所需金币
        /// </summary>
        public int GrowthCostMoney
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowthCostMoney;
            }
        }

        /// <summary>
        /// 成长道具材料
        /// </summary>
        public string GrowthPropCostItem
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return string.Empty;
                }
                return m2Pet.PetQuality.GrowthPropCostItem;
            }
        }

        /// <summary>
        /// 成长道具材料数量
        /// </summary>
        public int GrowthPropCostNumber
        {
            get
            {
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowthPropCostNumber;
            }
        }

        public int GrowthPropCostMoney
        {
            get
            {
                // Returns 0 without a quality record, like the other Growth cost getters.
                if (m2Pet == null || m2Pet.PetQuality == null)
                {
                    return 0;
                }
                return m2Pet.PetQuality.GrowthPropCostMoney;
            }
        }
    }
}
