/*
 * Renders one slot of the soul-stone bag list. OnInitItem looks up its entry by list index in
 * MountManager.m_CurSoulStarInvList, which the panel fills before adding items, and shows the
 * stone with its direction and level badges; a click opens the item tooltip.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using INVENTORY;
using Common;
using ZentaRix;
using T3Sheets;

public class CStarPackageItem : UIListItem {

    private UIGameItemEx2 m_UIItem;

  void Awake()
  {
    m_UIItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(gameObject);
  }
  /// <summary>
  /// Clears first so a recycled item never keeps a previous stone; indexes at or past the list
  /// length become empty slots with the mask turned off.
  /// </summary>
  public override void OnInitItem()
  {
    if (m_UIItem == null)
    {
      return;
    }
    m_UIItem.Clear();
    List<TInvLocation> dataList = MountManager.GetInstance().m_CurSoulStarInvList;
    if (dataList == null)
    {
      return;
    }
    if (mIndex < 0)
    {
      return;
    }


    
    if (mIndex < dataList.Count)
    {
        TInvLocation loc = dataList[mIndex];
        if (loc == null)
        {
            return;
        }

        m_UIItem.SetInfo(loc, ERole.NB_ROLES, ESex.NoSex);
        m_UIItem.SetOnClicked(OnItemClicked);

        // The direction and level badges need the item's sheet definition; if any lookup fails,
        // the slot shows only what SetInfo set.
        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(loc);
        if (item == null)
        {
            return;
        }

        ItemSheet sheet = item.GetSheet();
        if (sheet == null)
        {
            return;
        }

        ItemSoulStarDfn dfn = sheet.GetSoulDfn();
        if (dfn != null)
        {
            m_UIItem.FlushPolishLvEx(dfn.Dir);
            m_UIItem.FlushLevelEx(dfn.Level);
        }
    }
    else
    {
        m_UIItem.SetMask(false);
    }
  }

  void OnItemClicked(UIGameItemEx2 currentSelect)
  {
      CommonTipsManager.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enBag, currentSelect.GetInfo());
  }

  void OnDestroy()
  {
    m_UIItem = null;
  }
}
