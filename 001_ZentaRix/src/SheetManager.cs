using System;
using System.Collections.Generic;
using Common;
using T3Sheets;

/// <summary>
/// Hands out the design-table sheets by id or name. A sheet is built from the sheet bytes
/// (SheetByteContainer) the first time it is asked for, at the place the sheet index
/// (SheetIndexManager) gives, and kept until Clear. Sheet names have the form "name.type", e.g.
/// "700001008.sitem".
/// </summary>
public class SheetManager : Singleton<SheetManager>
{
    private readonly Dictionary<uint, EntitySheet> mSheets = new Dictionary<uint, EntitySheet>();

    public void Init()
    {
        Clear();
    }

    /// <summary>
    /// Forgets the built sheets; they are built again from the bytes when next asked for.
    /// </summary>
    public void Clear()
    {
        mSheets.Clear();
    }

    /// <summary>
    /// The sheet with this id, or null when the index does not know it or it cannot be read.
    /// </summary>
    public EntitySheet GetSheetByID(uint sheetId)
    {
        EntitySheet sheet;
        if (mSheets.TryGetValue(sheetId, out sheet))
        {
            return sheet;
        }
        SheetIdIndex entry = SheetIndexManager.GetInstance().FindById(sheetId);
        if (entry == null)
        {
            return null;
        }
        return Build(entry.sheetId, entry.offset, entry.sheetType);
    }

    /// <summary>
    /// The sheet with this name, or null.
    /// </summary>
    public EntitySheet GetSheetByName(string sheetName)
    {
        SheetNameIndex entry = SheetIndexManager.GetInstance().FindByName(sheetName);
        if (entry == null)
        {
            return null;
        }
        EntitySheet sheet;
        if (mSheets.TryGetValue(entry.sheetId, out sheet))
        {
            return sheet;
        }
        return Build(entry.sheetId, entry.offset, entry.sheetType);
    }

    private EntitySheet Build(uint sheetId, int offset, int sheetType)
    {
        EntitySheet sheet = SheetByteContainer.GetInstance().GetEntitySheet(offset, (EntitySheet.ESheetType)sheetType);
        if (sheet != null)
        {
            mSheets[sheetId] = sheet;
        }
        return sheet;
    }

    /// <summary>
    /// The id of the named sheet; 0 when there is none.
    /// </summary>
    public uint GetSheetIDByName(string sheetName)
    {
        SheetNameIndex entry = SheetIndexManager.GetInstance().FindByName(sheetName);
        return entry != null ? entry.sheetId : 0;
    }

    /// <summary>
    /// The name of the sheet with this id; empty when there is none.
    /// </summary>
    public string GetSheetNameByID(uint sheetId)
    {
        SheetNameIndex entry = SheetIndexManager.GetInstance().FindNameById(sheetId);
        if (entry == null || entry.sheetName == null)
        {
            return string.Empty;
        }
        return System.Text.Encoding.UTF8.GetString(entry.sheetName);
    }

    /// <summary>
    /// Every sheet of the type, built if needed, in id order.
    /// </summary>
    public List<EntitySheet> GetAllSheets(SheetType type)
    {
        List<EntitySheet> list = new List<EntitySheet>();
        SheetIndexManager index = SheetIndexManager.GetInstance();
        for (int i = 0; i < index.IdCount; i++)
        {
            SheetIdIndex entry = index.GetIdEntry(i);
            if (entry == null || entry.sheetType != (int)type)
            {
                continue;
            }
            EntitySheet sheet = GetSheetByID(entry.sheetId);
            if (sheet != null)
            {
                list.Add(sheet);
            }
        }
        return list;
    }

    /// <summary>
    /// The gem rule table: the first sheet of type GEM_RULE.
    /// </summary>
    public GemRuleSheet GetGemRuleSheet()
    {
        List<EntitySheet> sheets = GetAllSheets(SheetType.GEM_RULE);
        return sheets.Count > 0 ? sheets[0] as GemRuleSheet : null;
    }

    public ItemSheet GetItemSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as ItemSheet;
    }

    public ItemSheet GetItemSheet(uint sheetId)
    {
        return GetSheetByID(sheetId) as ItemSheet;
    }

    public PetSheet GetPetSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as PetSheet;
    }

    public PetSheet GetPetSheet(uint sheetId)
    {
        return GetSheetByID(sheetId) as PetSheet;
    }

    public DungeonSheet GetDungeonSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as DungeonSheet;
    }

    public DungeonSheet GetDungeonSheet(uint sheetId)
    {
        return GetSheetByID(sheetId) as DungeonSheet;
    }

    public ActivityEntrySheet GetActivityEntrySheet(string sheetName)
    {
        return GetSheetByName(sheetName) as ActivityEntrySheet;
    }

    public ActivityEntrySheet GetActivityEntrySheet(uint sheetId)
    {
        return GetSheetByID(sheetId) as ActivityEntrySheet;
    }

    public MagicPetSheet GetMagicPetSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MagicPetSheet;
    }

    public DgShareTimeSheet GetDgShareTimeSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as DgShareTimeSheet;
    }

    public PriceGradeTableSheet GetPriceGradeTableSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as PriceGradeTableSheet;
    }

    public NpcSheet GetNpcSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as NpcSheet;
    }

    public MountSheet GetMountSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MountSheet;
    }

    public MountSheet GetMountSheet(uint sheetId)
    {
        return GetSheetByID(sheetId) as MountSheet;
    }

    public CAnimationSheet GetCAnimationSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as CAnimationSheet;
    }

    public MountLevelUpSheet GetMountLevelUpSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MountLevelUpSheet;
    }

    public MountClassUpSheet GetMountClassUpSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MountClassUpSheet;
    }

    public XinFaSheet GetXinFaSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as XinFaSheet;
    }

    public XinFaLevelUpSheet GetXinFaLevelUpSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as XinFaLevelUpSheet;
    }

    public SpecialEffectSheet GetSpecialEffectSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as SpecialEffectSheet;
    }

    public SoulStarSheet GetSoulStarSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as SoulStarSheet;
    }

    public PetEquipSheet GetPetEquipSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as PetEquipSheet;
    }

    public MagicWeaponDebrisSheet GetMagicWeaponDebrisSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MagicWeaponDebrisSheet;
    }

    public GoodsSheet GetGoodsSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as GoodsSheet;
    }

    public BubbleSpeakSheet GetBubbleSpeakSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as BubbleSpeakSheet;
    }

    public AnimationFxSetSheet GetAnimationFxSetSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as AnimationFxSetSheet;
    }

    public WingTrainSheet GetWingTrainSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as WingTrainSheet;
    }

    public MeridianSheet GetMeridianSheet(string sheetName)
    {
        return GetSheetByName(sheetName) as MeridianSheet;
    }
}
