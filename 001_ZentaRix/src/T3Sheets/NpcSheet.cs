/*
 * Wraps a deserialized creature definition for client use. Serial fills m2Creature from the stream
 * and calls AfterSerial. BuildSheet then copies display and interaction flags, per-ground effect
 * lists, hand weapons, textures and bone names into private fields. Afterwards it drops the
 * M3dData, Property, Localisation and Basics.Equipment sections. Getters for those values read the
 * cached fields, which keep their defaults until BuildSheet has run. Movement, collision, client
 * asset and material getters read m2Creature directly and fall back to zero, empty or a fixed
 * default when a section is missing.
 */
using UnityEngine;
using Common;
using System;
using System.Collections.Generic;
using RedAlert;
using Logger;
using T3Base;

namespace T3Sheets
{
    public class NpcSheet : EntitySheet
    {
        #region 视觉骨骼部分，上马下马等用到
        /// <summary>
        /// Holds shared values for GetVisualBoneOffset. DefaultBone is returned whenever no offset
        /// is configured, and TempBone carries each found offset back.
        /// </summary>
        public class VisualBones
        {
            static public Vector3 DefaultBone = Vector3.zero;        //对应可能未配置的骨骼
            /// <summary>
            /// Scratch value that GetVisualBoneOffset overwrites on each successful lookup. Because
            /// Vector3 is a struct, the caller gets a copy, not a live reference.
            /// </summary>
            static public Vector3 TempBone = Vector3.zero;

            public enum VisualBoneType
            {
                FxStickBone = 0,         //特效挂点                   
                /// <summary>
                /// Its value, 1, is the count of the members before it and the bound that
                /// visualBoneType indexes below.
                /// </summary>
                NB_VisualBoneType  //骨骼种类总数
            }

        }
        #endregion

        private bool _Turn;
        private bool _Selectable;
        private bool _Talkable;
        private bool _SelectBySpace;
        private bool _DisplayInRadar;
        private bool _DisplayName;
        private bool _DisplayBars;
        private bool _DisplayAlwaysNameOver;
        private bool _Harvestable;
        private bool _MissionHarvestable;
        private float _CreatureOffset;
        private float _Scale;
        private string _StaticFx;
        private DfnCreature m2Creature = new DfnCreature();
        /// <summary>
        /// Defaults to true and is overwritten only when the Property section exists.
        /// </summary>
        private bool _Chargeable = true;
        /// <summary>
        /// Defaults to true and is overwritten only when Basics.MoveSpeeds exists.
        /// </summary>
        private bool _CanHitRun = true;

        /// <summary>
        /// One effect-name list for each ground id or TCharacterStaticFXType value below 23. A slot
        /// stays null until BuildSheet adds a name for that id.
        /// </summary>
        private List<string>[] _MonsterStaticFxList = new List<string>[23];
        /// <summary>
        /// This map and _EventControl use the same ground ids as _MonsterStaticFxList. For each id,
        /// only the first GroundFx entry seen supplies the value.
        /// </summary>
        private Dictionary<int, int> _ProtectIntervel = new Dictionary<int, int>();
        private Dictionary<int, UInt32> _EventControl = new Dictionary<int, uint>();
        private TOfficeLvl _officeLvl;
        private TMonsterType _monsterType;
        private string[] _textureName = null;
        /// <summary>
        /// Three slots are filled from HandL, HandR and Hands in that order. A missing hand leaves
        /// its slot null, and the whole array stays null when Equipment is absent.
        /// </summary>
        private string[] _handWeapon = null;
        /// <summary>
        /// Bone names indexed by (int)EStickBone. The list is null when the creature had no
        /// Localisation section at build time.
        /// </summary>
        private List<string> _BodyToBone;
        private bool _GuardianStatus;
        private int _GuardianCampID;

        public NpcSheet()
        {
        }
       
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2Creature.Serial(ref memStream);
            AfterSerial();

            return true;
        }

        /// <summary>
        /// Every read of M3dData, Property and Localisation must come before the final assignments,
        /// because those assignments null the sections. The Harvest block also reads Property, so
        /// it must stay above them.
        /// </summary>
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_Creature;

            if (m2Creature.M3dData != null)
            {
                _DisplayAlwaysNameOver = SheetSerialCommon.Int32ToBoolead(m2Creature.M3dData.DisplayAlwaysNameOver);
                _DisplayBars = SheetSerialCommon.Int32ToBoolead(m2Creature.M3dData.DisplayBar);
                _DisplayInRadar = SheetSerialCommon.Int32ToBoolead(m2Creature.M3dData.DisplayInRadar);
                _DisplayName = SheetSerialCommon.Int32ToBoolead(m2Creature.M3dData.DisplayName);
                _CreatureOffset = (float)m2Creature.M3dData.NamePosZNormal;
                _Scale = (float)m2Creature.M3dData.Scale;
                _StaticFx = m2Creature.M3dData.Fx;

                // Example: the entries (GroundID 3, FxName a, interval 10) and (3, b, 20) give the
                // list [a, b] and the interval 10 for id 3. A name repeated for the same id is not
                // added again, and ids of 23 or more are ignored.
                if (m2Creature.M3dData.GroundFx != null)
                {
                    int count = m2Creature.M3dData.GroundFx.Length;

                    for (int i = 0; i < count; i++)
                     {
                         int groundID = m2Creature.M3dData.GroundFx[i].GroundID;

                        if (groundID < 23)
                        {
                            if (_MonsterStaticFxList[groundID] == null)
                            {
                                _MonsterStaticFxList[groundID] = new List<string>();
                            }
                            if (!_MonsterStaticFxList[groundID].Contains(m2Creature.M3dData.GroundFx[i].FxName))
                            {
                                _MonsterStaticFxList[groundID].Add(m2Creature.M3dData.GroundFx[i].FxName);
                            }

                            if (!_ProtectIntervel.ContainsKey(groundID))
                            {
                                _ProtectIntervel.Add(groundID, m2Creature.M3dData.GroundFx[i].ProtectIntervel);
                            }

                            if (!_EventControl.ContainsKey(groundID))
                            {
                                _EventControl.Add(groundID, m2Creature.M3dData.GroundFx[i].EventControl);
                            }
                        }
                    }
                }
            }
            if (m2Creature.Property != null)
            {
                _Turn = SheetSerialCommon.Int32ToBoolead(m2Creature.Property.Turn);
                _Selectable = SheetSerialCommon.Int32ToBoolead(m2Creature.Property.Selectable);
                _SelectBySpace = SheetSerialCommon.Int32ToBoolead(m2Creature.Property.SelectableBySpace);
                _Talkable = SheetSerialCommon.Int32ToBoolead(m2Creature.Property.Talkable);
                _Chargeable = SheetSerialCommon.Int32ToBoolead(m2Creature.Property.Chargeable);
            }

            if (m2Creature.Harvest != null)
            {
                _MissionHarvestable = SheetSerialCommon.Int32ToBoolead(m2Creature.Harvest.MissionHarverstable);

                // Harvestable requires a Harvest section plus a Property LootHarvestState exactly
                // equal, case-sensitive, to HARVESTABLE. Without a Harvest section the flag keeps
                // its default of false.
                if (m2Creature.Property != null && m2Creature.Property.LootHarvestState == "HARVESTABLE")
                {
                    _Harvestable = true;
                }
                else
                {
                    _Harvestable = false;
                }
            }

            if (m2Creature.Basics != null)
            {
                if (m2Creature.Basics.Equipment != null)
                {
                    _handWeapon = new string[3];
                    if (m2Creature.Basics.Equipment.HandL != null)
                    {
                        _handWeapon[0] = m2Creature.Basics.Equipment.HandL.Item;
                    }

                    if (m2Creature.Basics.Equipment.HandR != null)
                    {
                        _handWeapon[1] = m2Creature.Basics.Equipment.HandR.Item;
                    }

                    if (m2Creature.Basics.Equipment.Hands != null)
                    {
                        _handWeapon[2] = m2Creature.Basics.Equipment.Hands.Item;
                    }


                    // Predator is detected only inside the Equipment branch, so a creature without
                    // Equipment keeps the default monster type.
                    if (m2Creature.Basics != null && m2Creature.Basics.CreatureBasicType == "PREDATOR")
                    {
                        _monsterType = TMonsterType.Predator;
                    }
               
                    // Equipment is discarded once its item names have been copied into
                    // _handWeapon.
                    m2Creature.Basics.Equipment = null;
                }

                if (m2Creature.Basics.MoveSpeeds != null)
                {
                    _CanHitRun = SheetSerialCommon.StringToBoolean(m2Creature.Basics.MoveSpeeds.CanHitRun);
                }
            }

            if (m2Creature.EntityClient != null)
            {
                _officeLvl = m2Creature.EntityClient.OfficeLvl;
                // Four texture slots, in order: main, second, third and fourth. WeaponName and
                // WeaponExName read the second and third textures straight from EntityClient.
                _textureName = new string[4];
                _textureName[0] = m2Creature.EntityClient.TextureName;

                _textureName[1] = m2Creature.EntityClient.SecondTexture;
                _textureName[2] = m2Creature.EntityClient.ThirdTexture;
                _textureName[3] = m2Creature.EntityClient.ForthTexture;
            }

            if (m2Creature.Localisation != null)
            {
                // The position of each Add is the index that GetBoneName reads with
                // (int)EStickBone. Fifteen named bones are followed by an empty sixteenth entry.
                _BodyToBone = new List<string>();
                _BodyToBone.Add(m2Creature.Localisation.Head);
                _BodyToBone.Add(m2Creature.Localisation.Chest);
                _BodyToBone.Add(m2Creature.Localisation.LeftHand);
                _BodyToBone.Add(m2Creature.Localisation.RightHand);
                _BodyToBone.Add(m2Creature.Localisation.LeftArm);
                _BodyToBone.Add(m2Creature.Localisation.RightArm);
                _BodyToBone.Add(m2Creature.Localisation.LeftLeg);
                _BodyToBone.Add(m2Creature.Localisation.RightLeg);
                _BodyToBone.Add(m2Creature.Localisation.LeftFoot);
                _BodyToBone.Add(m2Creature.Localisation.RightFoot);
                _BodyToBone.Add(m2Creature.Localisation.LeftHorn);
                _BodyToBone.Add(m2Creature.Localisation.RightHorn);
                _BodyToBone.Add(m2Creature.Localisation.LeftEye);
                _BodyToBone.Add(m2Creature.Localisation.RightEye);
                _BodyToBone.Add(m2Creature.Localisation.Tail);
                _BodyToBone.Add(string.Empty);
            }

            // These sections are released after their values are cached. Any getter that needs
            // them has to use the cached fields.
            m2Creature.M3dData = null;
            m2Creature.Property = null;
            m2Creature.Localisation = null;
            return true;
        }

        /// <summary>
        /// This property and RunSpeed return 0 when Basics or MoveSpeeds is missing.
        /// </summary>
        public double WalkSpeed
        {
            get { return m2Creature.Basics != null && m2Creature.Basics.MoveSpeeds != null ? m2Creature.Basics.MoveSpeeds.WalkSpeed : 0.0d; }
        }

        public double RunSpeed
        {
            get { return m2Creature.Basics != null && m2Creature.Basics.MoveSpeeds != null ? m2Creature.Basics.MoveSpeeds.RunSpeed : 0.0d; }
        }

        public float CreatureOffset
        {
            get { return _CreatureOffset; }
        }

        public float Scale
        {
            get { return _Scale; }
        }

        public bool CanHitRun
        {
            get { return _CanHitRun; }
        }
        //创建只有浮空阶段的假怪
        public int DeathFlyStage
        {
            // Falls back to 1, not 0, when Basics or MoveSpeeds is missing.
            get { return m2Creature.Basics != null && m2Creature.Basics.MoveSpeeds != null ? m2Creature.Basics.MoveSpeeds.DeathFlyStage : 1; }
        }
       
       
        public string NpcType   //DBC中的Type
        {
            get { return m2Creature.EntityType; }
        }

        /// <summary>
        /// Reads the list built from Localisation by position. FootBip falls back to Bip000 only
        /// when there is no list or its index is at or beyond the list's 16 entries.
        /// </summary>
        public string GetBoneName(EStickBone logicBone)
        {
            if (_BodyToBone != null && _BodyToBone.Count > (int)logicBone)
            {
                return _BodyToBone[(int)logicBone];
            }

            if (logicBone == EStickBone.FootBip)
            {
                return "Bip000";
            }

            return string.Empty;
        }
             
        public string mShowName
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.ShowName; }
        }
                
        /// <summary>
        /// Cuts the show name at the first $ when it comes after the first character. For example,
        /// Wolf$2 gives Wolf, while $2 or a name without $ is returned whole.
        /// </summary>
        public string mShortName()
        {
            string showName = mShowName;

            int index1 = showName.IndexOf('$');

            if (index1 > 0)
            {
                showName = showName.Substring(0, index1);
            }
           
            return showName;
        }

        public string mAssetPath
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.AssetPath; }
        }

        public int mLevel
        {
            get { return m2Creature.Basics == null ? 0 : m2Creature.Basics.Level; }
        }

        public string mMeshName
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.MeshName; }
        }

        /// <summary>
        /// Returns the cached texture array itself. It is null when EntityClient was missing at
        /// build time.
        /// </summary>
        public string[] mColorName
        {
            get { return _textureName; }
        }

        public string mHeadIcon
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.HeadIcon; }
        }

        public string mHalfAtals
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.HalfAtlas; }
        }

        public string mHalfIcon
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.HalfIcon; }
        }

        public string[] mWeapons
        {
            get { return _handWeapon; }
        }

        public string mAnimConfig
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.AnimConfig; }
        }

        public bool mSelectable
        {
            get { return _Selectable; }
        }

        public bool mChargeable
        {
            get { return _Chargeable; }
        }

        public bool mTalkable
        {
            get { return _Talkable; }
        }

        public bool mTurn
        {
            get { return _Turn; }
        }

        public bool mSelectBySpace
        {
            get { return _SelectBySpace; }
        }

        public bool mHarvestable
        {
            get { return _Harvestable; }
        }

        public bool mMissionHarvestable
        {
            get { return _MissionHarvestable; }
        }

        public bool mDisplayBars
        {
            get { return _DisplayBars; }
        }

        public bool mDisplayName
        {
            get { return _DisplayName; }
        }

        public bool mDisplayInRadar
        {
            get { return _DisplayInRadar; }
        }

        public bool mDispalyAlwaysNameOver
        {
            get { return _DisplayAlwaysNameOver; }
        }

        public string mStaticFx
        {
            get { return _StaticFx; }
        }

        public TOfficeLvl mOfficeLvl
        {
            get { return _officeLvl; }
        }

        public TMonsterType mMonsterType
        {
            get { return _monsterType; }
        }

        /// <summary>
        /// Each collision getter returns 0 when the Collision section is absent.
        /// </summary>
        public float CenterX
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.CenterX; }
        }

        public float CenterY
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.CenterY; }
        }

        public float CenterZ
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.CenterZ; }
        }

        public float BoundingRadius
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.BoundingRadius; }
        }

        public float Width
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.Width; }
        }

        public float Height
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.Height; }
        }

        public float Length
        {
            get { return m2Creature.Collision == null ? 0f : (float)m2Creature.Collision.Length; }
        }

        /// <summary>
        /// Defaults to true, not false, when EntityClient is missing.
        /// </summary>
        public bool playExpFx
        {
            get { return m2Creature.EntityClient == null ? true : m2Creature.EntityClient.PlayExp; }
        }

        /// <summary>
        /// Returns the sheet's own list for that type, so changes made by the caller alter the
        /// sheet. Returns null when the type is 23 or more, or when no effect was registered for
        /// it.
        /// </summary>
        public List<string> GetStaticEffect(TCharacterStaticFXType type)
        {
            if ((int)type < 23)
            {
                return _MonsterStaticFxList[(int)type];
            }

            return null;
        }

        /// <summary>
        /// The value is stored as an int per type and returned as a float. Returns 0 when the type
        /// has no entry.
        /// </summary>
        public float GetProtectIntervel(TCharacterStaticFXType type)
        {
            if ((int)type < 23 && _ProtectIntervel != null && _ProtectIntervel.ContainsKey((int)type))
            {
                return _ProtectIntervel[(int)type];
            }

            return 0;
        }

        /// <summary>
        /// Returns the event control value cached for the type, or 0 when the type has no entry.
        /// </summary>
        public UInt32 GetEventControl(TCharacterStaticFXType type)
        {
            if ((int)type < 23 && _EventControl != null && _ProtectIntervel.ContainsKey((int)type))
            {
                return _EventControl[(int)type];
            }

            return 0;
        }

        /// <summary>
        /// Picks the offset array for one of eight bones: Head, Chest, both arms, both hands,
        /// RightLeg and LeftFoot. Any other bone, a missing VisualBone section, or an array shorter
        /// than visualBoneType + 1 yields DefaultBone. Otherwise the chosen DfnVector is converted
        /// to floats and returned through TempBone.
        /// </summary>
        public Vector3 GetVisualBoneOffset(EStickBone boneName, VisualBones.VisualBoneType visualBoneType)
        {
            if (m2Creature.VisualBone == null)
            {
                return VisualBones.DefaultBone;
            }

            DfnVector[] visualBoneArray;
            switch (boneName)
            {
                case EStickBone.Head:
                    {
                        visualBoneArray = m2Creature.VisualBone.Head;
                    }
                    break;
                case EStickBone.Chest:
                    {
                        visualBoneArray = m2Creature.VisualBone.Chest;
                    }
                    break;
                case EStickBone.LeftArm:
                    {

                        visualBoneArray = m2Creature.VisualBone.LeftArm;
                    }
                    break;
                case EStickBone.RightArm:
                    {
                        visualBoneArray = m2Creature.VisualBone.RightArm;
                    }
                    break;
                case EStickBone.LeftHand:
                    {
                        visualBoneArray = m2Creature.VisualBone.LeftHand;
                    }
                    break;
                case EStickBone.RightHand:
                    {
                        visualBoneArray = m2Creature.VisualBone.RightHand;
                    }
                    break;
                case EStickBone.RightLeg:
                    {
                        visualBoneArray = m2Creature.VisualBone.RightLeg;
                    }
                    break;
                case EStickBone.LeftFoot:
                    {
                        visualBoneArray = m2Creature.VisualBone.LeftFoot;
                    }
                    break;
                default:
                    {
                        visualBoneArray = null;
                    }
                    break;
            }

            if (visualBoneArray == null || visualBoneArray.Length <= (int)visualBoneType)
            {
                return VisualBones.DefaultBone;
            }

            DfnVector visualBoneOffset = visualBoneArray[(int)visualBoneType];
            VisualBones.TempBone.Set((float)visualBoneOffset.X, (float)visualBoneOffset.Y, (float)visualBoneOffset.Z);
            return VisualBones.TempBone;                      
        }

        // 静物素材采集
        public bool mHarvestMaterial  //静物素材采集按钮是否显示
        {
            // Any nonzero HarvestStatus counts as shown.
            get { return (m2Creature != null && m2Creature.MaterialInfo != null && m2Creature.MaterialInfo.HarvestStatus != 0); }
        }

        public int mCollectTime      //静物素材可采集的时长
        {
            get
            {
                if (m2Creature != null && m2Creature.MaterialInfo != null)
                {
                    return m2Creature.MaterialInfo.HarvestTime;
                }

                return 0;
            }
        }

        public int mCollectAnimation   //静物素材的采集动画
        {
            get
            {
                if (m2Creature != null && m2Creature.MaterialInfo != null)
                {
                    return m2Creature.MaterialInfo.Animation;
                }

                return 0;
            }
        }

        public string mAniWeapon    //静物素材的采集动画挂载武器
        {
            get
            {
                if (m2Creature != null && m2Creature.MaterialInfo != null)
                {
                    return m2Creature.MaterialInfo.AniWeapon;
                }
                return string.Empty;
            }
        }

        public TItemClass mIconClass//静物素材的icon表现个数
        {
            get
            {
                if (m2Creature != null)
                {
                    return m2Creature.IconClass;
                }

                return TItemClass.UnKnown;
            }
        }

        //结盟战战斗时长结束后怪物返回出生点
        public bool ReturnBornOfFightAfter 
        {
            get 
            {
                if (m2Creature != null)
                {
                    return m2Creature.ReturnBornOfFightAfter;
                }

                return false;
            }
        }

        public bool mGuardianStatus  //是否为守护怪
        {
            get { return _GuardianStatus; }
        }

        public int mGuardianCampID   //阵营ID
        {
            get { return _GuardianCampID; }
        }

        /// <summary>
        /// Unlike the other string getters, this returns null rather than an empty string when
        /// MaterialInfo is missing.
        /// </summary>
        public string GetChildLootTableSheetName
        {
            get
            {
                if (m2Creature != null && m2Creature.MaterialInfo != null)
                {
                    return m2Creature.MaterialInfo.CostChildLoot;
                }

                return null;
            }
        }

        /// <summary>
        /// Reads EntityClient directly. It gives the same source field as mColorName[1], and
        /// WeaponExName matches slot 2.
        /// </summary>
        public string WeaponName
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.SecondTexture; }
        }

        public string WeaponExName
        {
            get { return m2Creature.EntityClient == null ? string.Empty : m2Creature.EntityClient.ThirdTexture; }
        }
    }
}
