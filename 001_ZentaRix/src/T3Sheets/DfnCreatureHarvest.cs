/*
 * Sheet record of two Int32 values that Serial reads in order: the mission-harvestable value, then
 * the harvest time. The MissionHarverstable getter returns the first of them.
 */
namespace T3Sheets
{
    public class DfnCreatureHarvest : SheetDfn
    {
        private int _MissionHarvestable;
        private int _HarvestTime;

        public DfnCreatureHarvest() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _MissionHarvestable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _HarvestTime);
        }

        public int MissionHarverstable
        {
            get { return _MissionHarvestable; }
        }

        public int HarvestTime
        {
            get { return _HarvestTime; }
        }
    }
}
