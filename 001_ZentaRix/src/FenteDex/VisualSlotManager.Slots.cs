using System.Collections.Generic;
using System.IO;
using T3Network;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// VisualSlotManager: the visual slot table (the "visual_slot" entry of the sheet package,
    /// handed over by ScriptsLoader.LoadVisualSlot). For each visual slot (SLOTTYPE.EVisualSlot
    /// order) it lists the items that can be shown there, each with the small index that the
    /// server sends in the visual properties instead of the item's sheet id.
    /// File layout (MemStream, little-endian): int slot count, then per slot an int element count
    /// and that many (uint index, uint sheet id) pairs.
    /// </summary>
    public partial class VisualSlotManager
    {
        private readonly List<Dictionary<int, uint>> mSheetByIndex = new List<Dictionary<int, uint>>();
        private readonly List<Dictionary<uint, uint>> mIndexBySheet = new List<Dictionary<uint, uint>>();

        public void Init()
        {
            Clear();
        }

        public void Clear()
        {
            mSheetByIndex.Clear();
            mIndexBySheet.Clear();
        }

        /// <summary>
        /// Replaces the table with the one in data. False (and an empty table) when data is
        /// missing or cut short.
        /// </summary>
        public bool LoadVisualSlot(byte[] data)
        {
            Clear();
            if (data == null)
            {
                return false;
            }
            MemStream ms = new MemStream(data, data.Length, true);
            try
            {
                int slots = 0;
                ms.Serial(ref slots);
                for (int s = 0; s < slots; s++)
                {
                    Dictionary<int, uint> sheets = new Dictionary<int, uint>();
                    Dictionary<uint, uint> indices = new Dictionary<uint, uint>();
                    int count = 0;
                    ms.Serial(ref count);
                    for (int i = 0; i < count; i++)
                    {
                        uint index = 0;
                        uint sheetId = 0;
                        ms.Serial(ref index);
                        ms.Serial(ref sheetId);
                        sheets[(int)index] = sheetId;
                        indices[sheetId] = index;
                    }
                    mSheetByIndex.Add(sheets);
                    mIndexBySheet.Add(indices);
                }
            }
            catch (EndOfStreamException)
            {
                Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The sheet id of the item shown at index in slot; 0 when the slot has no such index.
        /// </summary>
        public uint GetSheetID(SLOTTYPE.EVisualSlot slot, int index)
        {
            int s = (int)slot;
            uint sheetId;
            if (s < 0 || s >= mSheetByIndex.Count || !mSheetByIndex[s].TryGetValue(index, out sheetId))
            {
                return 0;
            }
            return sheetId;
        }

        /// <summary>
        /// The index of an item in the slot it is worn on (its attachment); 0 when the item is not
        /// in the table.
        /// </summary>
        public uint GetSlotIdBySheet(ItemSheet sheet)
        {
            if (sheet == null || sheet.sheetID == null)
            {
                return 0;
            }
            int s = (int)sheet.mAttachment;
            uint index;
            if (s < 0 || s >= mIndexBySheet.Count || !mIndexBySheet[s].TryGetValue(sheet.sheetID.ID, out index))
            {
                return 0;
            }
            return index;
        }
    }
}
