/*
 * Keeps a loot list of sheet-id and quantity pairs filled from a network stream. Serial reads a
 * record count: zero resets and empties the list, and otherwise each record's count is added to
 * the entry with the same sheet id or appended as a new entry. Quantities therefore build up
 * across calls until Clear runs or an empty update arrives.
 */
using System;
using System.Collections.Generic;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using T3Network;

public class GambleManager
{
    private List<SlootItem> lootList;

    public GambleManager()
    {
        lootList = new List<SlootItem>();
    }

    public void Serial(ref BitMemStream stream)
    {
        UInt32 objNum = 0;
        stream.Serial(ref objNum);
        // An empty update resets every item before emptying the list.
        if(objNum == 0)
        {
            for(int i = 0; i < lootList.Count; i ++)
            {
                if(lootList[i] != null)
                {
                    lootList[i].clear();
                }
            }

            lootList.Clear();
            return;
        }
        for (UInt32 i = 0; i < objNum; i++)
        {
            UInt32 nSheetID = 0;
            Int32 nCount = 0;
            bool bIsExist = false;
            stream.Serial(ref nSheetID);
            stream.Serial(ref nCount);
            // The item is built before the lookup but kept only when no entry already has this
            // sheet id.
            SlootItem item = new SlootItem(nSheetID, nCount);
            for(int j = 0; j < lootList.Count; j++)
            {
                if(nSheetID == lootList[j].getSheetId())
                {
                    // A matching entry grows rather than being replaced: an entry for sheet 5
                    // holding 3 that receives a count of 2 ends with 5.
                    lootList[j].setQuantity(nCount);
                    bIsExist = true;
                    break;
                }
            }
            if (bIsExist == false)
            {
                lootList.Add(item);
            }
        }
    }

    public List<SlootItem> getLootList()
    {
        return lootList;
    }

    public void Clear()
    {
        if(lootList == null)
        {
            return;
        }
        for (int i = 0; i < lootList.Count; i++)
        {
            if (lootList[i] != null)
            {
                lootList[i].clear();
            }
        }

        lootList.Clear();
    }
}

public class SlootItem
{
    UInt32 sheetId;
    Int32 quantity;

    public SlootItem()
    {
        this.sheetId = 0;
        this.quantity = 0;
    }

    public SlootItem(UInt32 sheetId, Int32 quantity)
    {
        this.sheetId = sheetId;
        this.quantity = quantity;
    }
    
    public void clear()
    {
        this.sheetId = 0;
        this.quantity = 0;
    }
    
    public UInt32 getSheetId()
    {
        return sheetId;
    }

    public Int32 getQuantity()
    {
        return quantity;
    }
    
    public void setSheetId(UInt32 newValue)
    {
        this.sheetId = newValue;
    }

    public void setQuantity(Int32 newValue)
    {
        // Adds to the current quantity instead of assigning it.
        this.quantity += newValue;
    }
}
