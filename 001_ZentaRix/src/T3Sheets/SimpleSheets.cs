using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// A cultivation task table.
    /// </summary>
    public class XiuxianSheet : EntitySheet
    {
        private DfnXiuxian m2Record = new DfnXiuxian();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XiuXianInfo;
            return true;
        }
    }

    /// <summary>
    /// The level requests of cultivation.
    /// </summary>
    public class XiuxianLevelRequestSheet : EntitySheet
    {
        private DfnXiuxianLevelReq m2Record = new DfnXiuxianLevelReq();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XiuXianLevelRequest;
            return true;
        }
    }

    /// <summary>
    /// The cultivation advance table.
    /// </summary>
    public class XiuxianAdvanceSheet : EntitySheet
    {
        private DfnXiuxianAdvance m2Record = new DfnXiuxianAdvance();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XiuXianAdvance;
            return true;
        }
    }

    /// <summary>
    /// A material.
    /// </summary>
    public class MaterialSheet : EntitySheet
    {
        private DfnMaterialInfo m2Record = new DfnMaterialInfo();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Material;
            return true;
        }
    }

    /// <summary>
    /// A loot table.
    /// </summary>
    public class ChildLootTableSheet : EntitySheet
    {
        private DfnChildLootTable m2Record = new DfnChildLootTable();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_LootTable;
            return true;
        }
    }

    /// <summary>
    /// The additional properties items may get.
    /// </summary>
    public class AdditionalPropertyListSheet : EntitySheet
    {
        private DfnAddPropList m2Record = new DfnAddPropList();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_ItemAdditionalPropertyDfnList;
            return true;
        }
    }

    /// <summary>
    /// How many additional properties items may get.
    /// </summary>
    public class AdditionalPropertyCountTableSheet : EntitySheet
    {
        private DfnAddPropCountTable m2Record = new DfnAddPropCountTable();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_ItemAdditionalPropertyCountTable;
            return true;
        }
    }

    /// <summary>
    /// A list of items used by configs; the client reads no field of it.
    /// </summary>
    public class ItemListSheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_ItemList;
            return true;
        }
    }

    /// <summary>
    /// The combine table; the client reads no field of it (see ItemCombineListSheet2).
    /// </summary>
    public class ItemCombineListSheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_CombineList;
            return true;
        }
    }

    /// <summary>
    /// Timed dungeon activities; the client reads no field of it.
    /// </summary>
    public class DgActivitySheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_DgActivity;
            return true;
        }
    }

    /// <summary>
    /// Guild building upgrades; the client reads no field of it.
    /// </summary>
    public class DfnBuildTableSheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_GroupBuilding;
            return true;
        }
    }

    /// <summary>
    /// Summonable pets; the client reads no field of it.
    /// </summary>
    public class CallPetListSheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_CallPetList;
            return true;
        }
    }

    /// <summary>
    /// Break-through dungeons; the client reads no field of it.
    /// </summary>
    public class BreakDungeonSheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_BreakDungeon;
            return true;
        }
    }

    /// <summary>
    /// The activity table; the client reads no field of it.
    /// </summary>
    public class ActivitySheet : EntitySheet
    {
        public override bool Serial(ref MemStream memStream)
        {
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Activity;
            return true;
        }
    }
}
