/*
 * Holds the activity calendar's sheet records. DfnActivityEntry reads one activity's display
 * texts, sort weight, flags, open level, schedule, rewards, liveness, counter, costs and button
 * texts from a sheet stream, field by field. It nests DfnOpenWeekDay, DfnActiveTime,
 * DfnActiveLiveness and DfnMulAward records, which it reads through SerialDfn and SerialList.
 */
namespace T3Sheets
{
    /// <summary>
    /// An activity of the activity calendar.
    /// </summary>
    public class DfnActivityEntry : SheetDfn
    {
        public uint ID;
        public string Name;
        public string Description;
        public string Atlas;
        public string Icon;
        public string TagAtlas;
        public string TagName;
        public string JoinParam;
        public uint EscapePlate;
        public uint SortWeight;
        public bool IsStatePush;
        public bool IsShowMulti;
        public bool IsEscapeDone;
        public bool IsShowFinish;
        public int OpenLevel;
        public DfnOpenWeekDay OpenWeekDay;
        public string[] Reward;
        public DfnActiveTime[] OpenTime;
        public DfnActiveLiveness[] ActiveLivenessArray;
        public DfnMulAward[] MulAwardArray;
        public int CounterType;
        public string CounterParam;
        public uint ActForm;
        public string AwardName;
        public DfnMountCostItem CostItem;
        public string TipIcon;
        public uint BtnNum;
        public bool IsFreshTime;
        public uint RecommendStar;
        public string OpenTimeShow;
        public string OneBtnShow;

        /// <summary>
        /// Reads the fields one after another in this fixed order. Adding, removing or moving a
        /// line would make every later field read the wrong data.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref ID);
            SheetSerialCommon.SerialString(ref memStream, ref Name, true);
            SheetSerialCommon.SerialString(ref memStream, ref Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref Atlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref Icon, true);
            SheetSerialCommon.SerialString(ref memStream, ref TagAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref TagName, true);
            SheetSerialCommon.SerialString(ref memStream, ref JoinParam, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref EscapePlate);
            SheetSerialCommon.SerialUInt32(ref memStream, ref SortWeight);
            // Each flag is stored as text. It is read into the shared scratch string
            // EntitySheet.tempStr and compared with "true" at once, so only that exact lowercase
            // spelling sets it; "True" or "1" give false. The compare must directly follow its own
            // read, because the next flag overwrites the same string.
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsStatePush = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsShowMulti = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsEscapeDone = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsShowFinish = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialInt32(ref memStream, ref OpenLevel);
            // OpenWeekDay is a nested record, read in place at this point of the stream.
            SheetSerialCommon.SerialDfn<DfnOpenWeekDay>(ref memStream, ref OpenWeekDay);
            // Reward is a list of strings, while the next three lists hold nested records. Each
            // list is read where it stands in the field order.
            SheetSerialCommon.SerialList(ref memStream, ref Reward);
            SheetSerialCommon.SerialList<DfnActiveTime>(ref memStream, ref OpenTime);
            SheetSerialCommon.SerialList<DfnActiveLiveness>(ref memStream, ref ActiveLivenessArray);
            SheetSerialCommon.SerialList<DfnMulAward>(ref memStream, ref MulAwardArray);
            SheetSerialCommon.SerialInt32(ref memStream, ref CounterType);
            SheetSerialCommon.SerialString(ref memStream, ref CounterParam, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ActForm);
            SheetSerialCommon.SerialString(ref memStream, ref AwardName, true);
            // CostItem is a nested DfnMountCostItem record, read in place between AwardName and
            // TipIcon.
            SheetSerialCommon.SerialDfn<DfnMountCostItem>(ref memStream, ref CostItem);
            SheetSerialCommon.SerialString(ref memStream, ref TipIcon, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref BtnNum);
            // IsFreshTime uses the same text-flag rule and the same shared scratch string as the
            // flags above.
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            IsFreshTime = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialUInt32(ref memStream, ref RecommendStar);
            SheetSerialCommon.SerialString(ref memStream, ref OpenTimeShow, true);
            SheetSerialCommon.SerialString(ref memStream, ref OneBtnShow, true);
        }
    }

    /// <summary>
    /// The week days an activity is open.
    /// </summary>
    public class DfnOpenWeekDay : SheetDfn
    {
    }

    /// <summary>
    /// A time span an activity is open.
    /// </summary>
    public class DfnActiveTime : SheetDfn
    {
    }

    /// <summary>
    /// Liveness an activity gives.
    /// </summary>
    public class DfnActiveLiveness : SheetDfn
    {
    }

    /// <summary>
    /// A multiple award of an activity.
    /// </summary>
    public class DfnMulAward : SheetDfn
    {
    }
}
