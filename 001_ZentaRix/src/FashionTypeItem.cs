/*
 * A list cell that shows one wardrobe fashion entry for the manager's current type filter and
 * reports clicks as a selection event. Awake attaches a UIGameItemEx2 to the "it0" child, wires
 * the cell's UIButton click to OnTabFashion and hides the select marker. OnInitItem takes the
 * sorted entry at mIndex, shows the item of its first sheet, stores that type's data in info, and
 * sets the icon black when the entry is not owned and its wardrobe items list is empty.
 * OnTabFashion selects this cell in the list, clears the manager's IsResetStatus flag and raises a
 * wardrobe-select event carrying info.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;

public class FashionTypeItem : UIListItem
{
    private UIGameItemEx2 mGarderobeItem;

	/// <summary>
	/// Sent as the select event's parameter; it is only assigned once a sheet and display were
	/// found, so otherwise it keeps its earlier value or null.
	/// </summary>
	PBMsgWardrobeFashion info;

    private GameObject mSelectObj;

    void Awake()
    {
        GameObject _mGameractionItemObj = ObjectCommon.GetChild(gameObject, "it0");
        if (null != _mGameractionItemObj)
        {
            this.mGarderobeItem = _mGameractionItemObj.AddComponent<UIGameItemEx2>();
        }       

        UIButton button2 = this.gameObject.GetComponent<UIButton>();
        if (null != button2)
        {
            EventDelegate.Set(button2.onClick, OnTabFashion);
        }

		this.mSelectObj = ObjectCommon.GetChild(gameObject, "it0/select", false);
		if (null != this.mSelectObj) 
		{
			this.mSelectObj.SetActive(false);
		}
	}



    #region 继承
    public override void OnInitItem()
    {
        List<PBFashionWardrobe> temp1 = Singleton<FashionAdvanceManager>.GetInstance().GetSortedFashionByType(Singleton<FashionAdvanceManager>.GetInstance().mEType);

        if (temp1 == null) { return; }

		// The list is rebuilt from the manager on every init, so an index beyond its current count
		// leaves the cell unchanged.
		if(mIndex < 0 || mIndex >= temp1.Count)
		{
            return;
		}

        PBFashionWardrobe temp2 = temp1[mIndex];

        if (temp2 == null || temp2.fashion_sheet == null) { return; }

        if (temp2.fashion_sheet.Count > 0 && temp2.fashion_sheet[0] != null && string.IsNullOrEmpty(temp2.fashion_sheet[0].item) == false)
        {
            T3Sheets.ItemSheet temp3 = Singleton<SheetManager>.GetInstance().GetItemSheet(temp2.fashion_sheet[0].item);

            if (null != temp3 && null != this.mGarderobeItem)
            {
                this.mGarderobeItem.SetSheet(temp3);


                info = Singleton<FashionAdvanceManager>.GetInstance().GetFashionTypeData(temp2.fashion_type, Singleton<FashionAdvanceManager>.GetInstance().mEType);


                if (info != null)
				{
                    if (info.wardrobe != null && info.wardrobe.items != null)
                    {
                        if (info.is_have == false)
                        {
                           
                            // Not owned with an empty items list shows black; not owned with at
                            // least one item shows normally.
                            if (info.wardrobe.items.Count == 0)
                            {
                                this.mGarderobeItem.SetBlack(true);
                            }
                            else
                            {
                                this.mGarderobeItem.SetBlack(false);
                            }
                        }
                        else
                        {
                            this.mGarderobeItem.SetBlack(false);

                        }
                    }
                }
            }
        }

        // Re-initialising the selected cell raises the selection again, so the event carries the
        // freshly loaded info.
        if (this.mSelectIndex == this.mIndex)
		{
            OnTabFashion();
		}

    }


	public override void SetSelect(bool state)
	{
		if (null == mSelectObj)
		{
			return;
		}

		this.mSelectObj.SetActive(state);
	}



    void OnDestroy()
    {
        if (this.mGarderobeItem != null)
        {
            this.mGarderobeItem.Clear();
            this.mGarderobeItem = null;
        }

        this.mSelectObj = null;
    }


    void OnTabFashion()
    {   
		if (null != this.listView) {
			this.listView.SetSelectByIndex (this.index);
		}

		Singleton<FashionAdvanceManager>.GetInstance().IsResetStatus = false;

        ClientEvent tempEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFashionWardrobeSelect);
        if (tempEvent != null)
        {
            tempEvent.AddParameter(this.info);
        }
		
	}






    #endregion
}
