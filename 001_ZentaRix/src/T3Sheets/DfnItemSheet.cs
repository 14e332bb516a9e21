/*
 * Defines item-sheet records: gem cutting data, wing training and wing appearance data, soul star
 * entries, pet items, and the DfnSItem aggregate that ties many of them into one item row. Each
 * class fills its fields inside Serial through SheetSerialCommon in a fixed order. It uses
 * SerialDfn for one nested record, SerialList for arrays and SerialEnum for enum values, then
 * exposes the results through getters. Wing training data forms its own chain: WingTrainListDfn
 * holds WingTrainDfn entries, and each of those holds one WingTrainBase and one WingPropertyDfn.
 */
using System;

using T3Network;
using Common;
using GameS2C;


namespace T3Sheets
{
    /// <summary>
    /// 宝石打磨数据
    /// </summary>
    public class DfnItemCuttingStone : SheetDfn
    {
        TGemCuttingType _GemCuttingType;	//宝石类型
        int _GemCuttingExp;					//宝石经验
		
        public DfnItemCuttingStone()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {
            // SerialEnum returns the value rather than filling a ref, and the cast to
            // TGemCuttingType accepts any number, even one with no named member.
            _GemCuttingType = (TGemCuttingType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref _GemCuttingExp);
        }
		
        public TGemCuttingType gemCuttingType
        {
            get { return _GemCuttingType; }
        }
		
        public int gemCuttingExp
        {
            get { return _GemCuttingExp; }
        }
    }

    /// <summary>
    /// Two property lists for wings, one for training and one for upgrades.
    /// </summary>
    public class WingPropertyDfn : SheetDfn
    {
        DfnProperty[] _TrainProperties;		//历练属性
        DfnProperty[] _UpgradeProperties;	//升级属性
        public WingPropertyDfn()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            // The training list is read before the upgrade list.
            SheetSerialCommon.SerialList(ref memStream, ref _TrainProperties);
            SheetSerialCommon.SerialList(ref memStream, ref _UpgradeProperties);
        }

        public DfnProperty[] TrainProperties
        {
            get
            {
                return _TrainProperties;
            }
        }
		
        public DfnProperty[] UpgradeProperties
        {
            get
            {
                return _UpgradeProperties;
            }
        }
    }

    /// <summary>
    /// Cost and limit data for one wing stage. It holds a regular cost (sheet name and count), the
    /// stage number and star cap, a separate stage-up cost, and the stage look.
    /// </summary>
    public class WingTrainBase : SheetDfn
    {
        string _CostSheet;	   	//品阶消耗物品Sheet
        int _CostCount;			//品阶消耗物品数量

        int _CurJie;            //当前品阶
        int _MaxStar;           //品阶限制

        int _CostCountUpJie;
        string _CostSheetUpJie;

        string _ChangeShape;	//阶段外型

		

        public WingTrainBase()
        {
        }

        /// <summary>
        /// The regular cost is read as string then Int32, but the stage-up cost as Int32 then
        /// string. Keep this exact order, because swapping the calls would read a count where a
        /// string is stored.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _CostSheet, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CostCount);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CurJie);
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxStar); 

            SheetSerialCommon.SerialInt32(ref memStream, ref _CostCountUpJie);
            SheetSerialCommon.SerialString(ref memStream, ref _CostSheetUpJie, true);

            SheetSerialCommon.SerialString(ref memStream, ref _ChangeShape, true);

        }


        public string CostSheet
        {   
            get { return _CostSheet; }
        }
        public int CostCount
        {
            get { return _CostCount; }
        }

        public int CurJie
        {
            get { return _CurJie; }
        }
        public int MaxStar
        {
            get { return _MaxStar; }
        }

        public int CostCountUpJie
        {
            get { return _CostCountUpJie; }
        }

        public string CostSheetUpJie
        {
            get { return _CostSheetUpJie; }
        }

        /// <summary>
        /// ChangeSheep returns _ChangeShape, the last string read in Serial.
        /// </summary>
        public string ChangeSheep
        {
            get { return _ChangeShape; }
        }

    }


    /// <summary>
    /// Pairs one stage's base data with its property lists; WingTrainListDfn holds an array of
    /// these.
    /// </summary>
    public class WingTrainDfn : SheetDfn
    {
        WingTrainBase _WingTrainBase;
        WingPropertyDfn _WingProperty;


        public WingTrainDfn()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            // The base record is read before the property record, each as a nested definition.
            SheetSerialCommon.SerialDfn(ref memStream, ref _WingTrainBase);
            SheetSerialCommon.SerialDfn(ref memStream, ref _WingProperty);
        }

        public WingTrainBase WingTrainBaseProperty
        {
            get
            {
                return _WingTrainBase;
            }
        }

        public WingPropertyDfn WingProperty
        {
            get
            {
                return _WingProperty;
            }
        }
    }

    /// <summary>
    /// The whole wing training table, as one list of WingTrainDfn entries.
    /// </summary>
    public class WingTrainListDfn : SheetDfn
    {
        WingTrainDfn[] _WingTrainDfnList;

        public WingTrainListDfn()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref _WingTrainDfnList);
        }

        public WingTrainDfn[] WingTrainDfnList
        {
            get
            {
                return _WingTrainDfnList;
            }
        }


    }

    /// <summary>
    /// One effect on a wing: its kind, the effect name and the bone it is attached to.
    /// </summary>
    public class WingFXDfn : SheetDfn
    {
        WingFXType _Type;       //类型
        string _Name;			//翅膀特效名称
        string _BoneName;       //骨骼名称

        public WingFXDfn()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            // The type is cast from the value SerialEnum returns, and the two strings follow it.
            _Type = (WingFXType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialString(ref memStream, ref _Name, true);
            SheetSerialCommon.SerialString(ref memStream, ref _BoneName, true);
        }

        public WingFXType Type
        {
            get { return _Type; }
        }
        public string Name
        {
            get { return _Name; }
        }
        public string BoneName
        {
            get { return _BoneName; }
        }
    }

    /// <summary>
    /// Wing appearance entry holding sex and role as text, a model scale, the attach, mesh, texture
    /// and shader names, and a list of WingFXDfn effects.
    /// </summary>
    public class WingDfn : SheetDfn
    {       
        string _Sex;
        string _Role; //职业
        double _Scale; //模型比例

        //以下都是翅膀显示相关
        string _AttachName;				//附加模型类型
        string _MeshName;				//模型名称		
        string _TextureName;			//指定翅膀用的贴图名字  
        string _Shader;					//指定翅膀用的shader名字        
        WingFXDfn[] _WingFx;            //特效数组

        public WingDfn()
        {
        }

        /// <summary>
        /// The stream order is sex, role, scale, then the attach, mesh, texture and shader names,
        /// with the effect list last.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {          
            SheetSerialCommon.SerialString(ref memStream, ref _Sex, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Role, true);
            SheetSerialCommon.SerialDouble(ref memStream, ref _Scale);

            SheetSerialCommon.SerialString(ref memStream, ref _AttachName, true);

            SheetSerialCommon.SerialString(ref memStream, ref _MeshName, true);

            SheetSerialCommon.SerialString(ref memStream, ref _TextureName, true);

            SheetSerialCommon.SerialString(ref memStream, ref _Shader, true);


            SheetSerialCommon.SerialList(ref memStream, ref _WingFx);
        }

        /// <summary>
        /// Enum.Parse runs on every read, not once. A null _Sex throws ArgumentNullException, and
        /// text that names no ESex member throws ArgumentException. A numeric string such as "1"
        /// also parses and yields the member with that value.
        /// </summary>
        public ESex Sex
        {
            get { return (ESex)Enum.Parse(typeof(ESex), _Sex); }

        }
        /// <summary>
        /// Parses _Role the same way as Sex, with the same exceptions for null or unknown text.
        /// </summary>
        public ERole Role
        {
            get { return (ERole)Enum.Parse(typeof(ERole), _Role); }
           
        }
        /// <summary>
        /// The value is stored as a double and narrowed to float here. For example, 1.25 comes back
        /// exactly, but digits beyond float precision are dropped.
        /// </summary>
        public float Scale
        {
            get { return (float)_Scale; }
        }
        public string AttachName
        {
            get { return _AttachName; }
        }
        public string MeshName
        {
            get { return _MeshName; }
        }
        public string TextureName
        {
            get { return _TextureName; }
        }
        public string Shader
        {
            get { return _Shader; }
        }

        public WingFXDfn[] WingFx
        {
            get { return _WingFx; }
        }

    }
    #region 元魂星盘条目
    /// <summary>
    /// One soul star entry: level, the name of its level-up table, the properties it grants, a slot
    /// type, a direction and a chip count.
    /// </summary>
    public class ItemSoulStarDfn : SheetDfn
    {
        int _Level;
        string _LevelUpTable;
        DfnProperty[] _Properties;
        SoulStarType _Type;
        SoulStarDir _Dir;
        uint _ChipNum;

        public ItemSoulStarDfn()
        {

        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Level);
            SheetSerialCommon.SerialString(ref memStream, ref _LevelUpTable, true);

            SheetSerialCommon.SerialList(ref memStream, ref _Properties);
            // Type and direction are stored as plain Int32 values. They are read into locals that
            // start at zero and only then cast to SoulStarType and SoulStarDir, so an unnamed
            // number still becomes an enum value without error.
            int iType = 0;
            SheetSerialCommon.SerialInt32(ref memStream, ref iType);

            int iDir = 0;
            SheetSerialCommon.SerialInt32(ref memStream, ref iDir);

            _Type = (SoulStarType)iType;
            _Dir = (SoulStarDir)iDir;

            // The chip count is the final UInt32 of the record.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _ChipNum);

        }

        public int Level
        {
            get { return _Level; }
        }
        public string LevelUpTable
        {
            get { return _LevelUpTable; }
        }
        public DfnProperty[] Properties
        {
            get { return _Properties; }
        }
        public SoulStarType Type
        {
            get { return _Type; }
        }
        public SoulStarDir Dir
        {
            get { return _Dir; }
        }
    }
    #endregion
	
    /// <summary>
    /// Aggregate item row. Each field is one nested record or list covering a facet of the item:
    /// basic data, 3D display, client data, mount, gem, fashion, rune, pet items, wings, soul star
    /// and so on.
    /// </summary>
    public class DfnSItem : SheetDfn
    {		
        DfnItemBasic _ItemBasic;
        DfnItemMagicWeaponExp _ItemMagicWeaponExp;
        DfnItem3d _Item3d;
        DfnItemClient _ItemClient;
        DfnItemCharacterPropMod _ItemCharacterPropModifier;
        DfnItemMount _ItemMount;
        DfnItemDisintegrate _ItemDis;
        DfnItemGem _ItemGem;
        DfnItemFashion _ItemFashion;
        DfnItemPetBook _ItemPetBook;
        DfnItemEnchantOneCost _ItemEnchantOneCost;
        string[] _SeriseItems;
        DfnFashionTrans _ItemFashionTrans;
        DfnItemFunction _ItemFunction;
        DfnItemRune _ItemRune;
        DfnItemPetSkillBook _ItemPetSkillBook;
        DfnItemBestProperty _BestProperty;
        DfnItemPetDrug _ItemPetDrug;
        DfnEquipRune _EquipRune;
        DfnGemExcavate[] mOpenRuneSlotCost;
        DfnItemCuttingStone _GemCuttingStone;  
        WingDfn[] _WingFX; 
        ItemSoulStarDfn _ItemSoul;

        DfnItemMagicPetGiftLvUp _ItemMagicPet;
	
        public DfnSItem()
        {	
        }

        /// <summary>
        /// The call order is the stream layout, and it differs from the field declaration order.
        /// _ItemFunction is read right after the character property modifier and before _ItemMount.
        /// The lists (_SeriseItems, mOpenRuneSlotCost, _WingFX) sit between nested records, and
        /// _ItemMagicPet comes last. A new field must go in this sequence exactly where the stream
        /// carries it.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {	
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemBasic);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemMagicWeaponExp);
            SheetSerialCommon.SerialDfn(ref memStream, ref _Item3d);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemClient);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemCharacterPropModifier);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemFunction);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemMount);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemDis);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemGem);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemFashion);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemPetBook);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemEnchantOneCost);
            // _SeriseItems is a string array read with the same SerialList call used for arrays of
            // records.
            SheetSerialCommon.SerialList(ref memStream, ref _SeriseItems);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemFashionTrans);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemRune);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemPetSkillBook);
            SheetSerialCommon.SerialDfn(ref memStream, ref _BestProperty);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemPetDrug);
            SheetSerialCommon.SerialDfn(ref memStream, ref _EquipRune);
            SheetSerialCommon.SerialList(ref memStream, ref mOpenRuneSlotCost);
            SheetSerialCommon.SerialDfn(ref memStream, ref _GemCuttingStone);
            SheetSerialCommon.SerialList(ref memStream, ref _WingFX);
            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemSoul);

            SheetSerialCommon.SerialDfn(ref memStream, ref _ItemMagicPet);
        }
		
        /// <summary>
        /// Every getter returns the stored object or array itself without copying; these fields
        /// stay null until Serial has run.
        /// </summary>
        public DfnItemBasic ItemBasic
        {
            get { return _ItemBasic; }
        }
		
        public DfnItemMagicWeaponExp ItemMagicWeaponExp
        {
            get { return _ItemMagicWeaponExp; }
        }
		
        public DfnItem3d Item3d 
        {
            get { return _Item3d; }
        }
	
        public DfnItemClient ItemClient
        {
            get { return _ItemClient; }
        }
	
        public DfnItemCharacterPropMod ItemCharacterPropModifier
        {
            get { return _ItemCharacterPropModifier; }
        }
		
        public DfnItemMount ItemMount
        {
            get { return _ItemMount; }
        }

        public DfnItemDisintegrate ItemDis
        {
            get { return _ItemDis; }
        }
		
        public DfnItemGem ItemGem
        {
            get { return _ItemGem; }
        }
		
        public DfnItemFashion ItemFashion
        {
            get { return _ItemFashion; }
        }
		
        public DfnItemPetBook ItemPetBook
        {
            get { return _ItemPetBook; }
        }
		
        public DfnItemEnchantOneCost ItemEnchantOneCost
        {
            get { return _ItemEnchantOneCost; }
        }

        public string[] SeriseItems
        {
            get { return _SeriseItems; }
        }
		
        public DfnFashionTrans ItemFashionTrans
        {
            get { return _ItemFashionTrans; }
        }
		
        public DfnItemFunction ItemFunction
        {
            get { return _ItemFunction; }
        }
		
        public DfnItemRune ItemRune
        {
            get { return _ItemRune; }
        }		
		
        public DfnItemPetSkillBook ItemPetSkillBook
        {
            get { return _ItemPetSkillBook; }
        }		
		
        public DfnItemBestProperty BestProperty
        {
            get { return _BestProperty; }
        }
		
        public DfnItemPetDrug ItemPetDrug
        {
            get { return _ItemPetDrug; }
        }
		
        /// <summary>
        /// 融魂条目引用
        /// </summary>
        public DfnEquipRune EquipRune
        {
            get { return _EquipRune; }
        }
		
        /// <summary>
        /// 开启融魂槽消耗
        /// </summary>
        public DfnGemExcavate[] OpenRuneSlotCost
        {
            get { return mOpenRuneSlotCost; }
        }	
		
        /// <summary>
        ///  宝石打磨数据
        /// </summary>
        public DfnItemCuttingStone GemCuttingStone
        {
            get { return _GemCuttingStone; }
        }
		
        /// <summary>
        /// 翅膀数据
        /// </summary>
        public WingDfn[] Wings
        {
            get { return _WingFX; }
        }
		
        /// <summary>
        /// 元魂星盘升级道具
        /// </summary>
        public ItemSoulStarDfn ItemSoul
        {
            get { return _ItemSoul; }
        }

        public DfnItemMagicPetGiftLvUp ItemMagicPet
        {
            get { return _ItemMagicPet; }
        }
    }	


    /// <summary>
    /// 宠物技能书
    /// </summary>
    public class DfnItemPetSkillBook : SheetDfn
    {
        int mSkillId;
        int mLevel;
        uint mBookType;
        int mCostMoney;
		
        public DfnItemPetSkillBook()
        {
        }
		
        /// <summary>
        /// Fields are read as Int32, Int32, UInt32, Int32 in this order; BookType is the only
        /// unsigned field.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {			
            SheetSerialCommon.SerialInt32(ref memStream, ref mSkillId);
            SheetSerialCommon.SerialInt32(ref memStream, ref mLevel);
            SheetSerialCommon.SerialUInt32(ref memStream, ref mBookType);
            SheetSerialCommon.SerialInt32(ref memStream, ref mCostMoney);
        }
		
        public int SkillId
        {
            get { return mSkillId; }
        }
		
        public int Level
        {
            get { return mLevel; }
        }
		
        public uint BookType
        {
            get { return mBookType; }
        }
		
        public int CostMoney
        {
            get { return mCostMoney; }
        }		
    }
	
    /// <summary>
    /// 宠物丹药
    /// </summary>
    public class DfnItemPetDrug : SheetDfn
    {
        /// <summary>
        /// This single Int32 is the whole record.
        /// </summary>
        int mAddDrug;		
        public DfnItemPetDrug()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {			
            SheetSerialCommon.SerialInt32(ref memStream, ref mAddDrug);
        }
		
        public int AddDrug
        {
            get { return mAddDrug; }
        }
    }
	
    /// <summary>
    /// Has the same layout as DfnItemPetDrug: one Int32 exposed as AddDrug. DfnSItem holds it as
    /// _ItemMagicPet.
    /// </summary>
    public class DfnItemMagicPetGiftLvUp : SheetDfn
    {
        int mAddDrug;		
        public DfnItemMagicPetGiftLvUp()
        {
        }
		
        public override void Serial(ref MemStream memStream)
        {			
            SheetSerialCommon.SerialInt32(ref memStream, ref mAddDrug);
        }
		
        public int AddDrug
        {
            get { return mAddDrug; }
        }
    }
	
	
	
	
}
