/*
 * Builds and drives the mount soul-star panel. Awake looks up the widgets and wires the buttons.
 * OnShow lays out one page of star slots per sheet group, draws lines between the slots, fills the
 * bag list and chip counters, and then applies the current mount's server data. Star slots are
 * kept in m_EquipStarPageList by page and slot index, and FlushSoulStar, SetSelect and
 * SetSoulStarActiveProperties all index into it, so OnShow must build it before they run and
 * OnClose empties it for the next show. The selected page and slot are mirrored into MountManager,
 * and the bag filter result reaches the list items through MountManager.m_CurSoulStarInvList.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using Common;
using INVENTORY;
using T3Sheets;

public class CMountStarPanel : GameUIPanelBase  {
  private UIPopupList m_StarPopList;
  private UILabel m_StarTypeLab;
  private UIListView m_StarList;
  private UILabel m_EastChips;
  private UILabel m_WestChips;
  private UILabel m_SounthChips;
  private UILabel m_NorthChips;
  private UIButton m_ExchangeBtn;
  private UIButton m_MulDecomposeBtn;
  private UILabel m_ScoreLab;
  private UIButton m_AttrBtn;
  private UIButton m_HelpBtn;
  private UICenterOnChildEx mUICenterOnChild;
  private ExUIGrid m_ExUiGrid;
  /// <summary>
  /// Star slot components per page, indexed [page][slot] in sheet order. InitSoulStar appends pages
  /// on each show and OnClose empties the list, so the indexes stay aligned with the sheet.
  /// </summary>
  private List<List<CStarEquipItem>> m_EquipStarPageList;
  private ExUIRichLabel m_AddProperties;
  private GameObject m_PageNodeGo = null;
  private GameObject m_StarNodeGo = null;
  private GameObject m_GridGo = null;
  private GameObject m_LineGo = null;
  // 包裹标签
  private UILabel m_PackgeLab;

  // 设置点击背包符石传入的值
  private int m_CurPage = 0;
  /// <summary>
  /// -1 means no slot is selected; SetSelect only deselects a previous slot when this value and
  /// m_CurPage are in range.
  /// </summary>
  private int m_CurIndex = -1;


  /// <summary>
  /// Tracks whether the two event handlers are registered, so SetEventListener adds or removes them
  /// at most once per state.
  /// </summary>
  bool mEveListen = false;

  private SoulStarType m_PopListSelect;

  /// <summary>
  /// Maps each localized filter label to its star type; the labels become the popup items in the
  /// dictionary's enumeration order.
  /// </summary>
  private Dictionary<string, SoulStarType> mMountStarDataList = new Dictionary<string, SoulStarType>();
  void Awake()
  {
    GameObject goLeft = ObjectCommon.GetChild(gameObject, "LeftWindow" );

    m_StarPopList = ObjectCommon.GetChildUIPopupList(goLeft, "Popup List/Popup List");
    if (m_StarPopList != null)
    {
      mMountStarDataList.Clear();
      // Dictionary.Add throws if two labels resolve to the same text, so every localized name here
      // must be distinct.
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllMountStar"), SoulStarType.Undefine);
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("TanLang"), SoulStarType.TanLang);
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PoJun"), SoulStarType.PoJun);
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("HongLuan"), SoulStarType.HongLuan);
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("QiSha"), SoulStarType.QiSha);
      mMountStarDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ZiWei"), SoulStarType.ZiWei);

      InitPopupListData(m_StarPopList, mMountStarDataList);

      EventDelegate.Add(m_StarPopList.onChange, OnChangeSoulStarType);
    }
    m_StarTypeLab = ObjectCommon.GetChildUILabel(goLeft, "Popup List/Popup List/Label");
    m_StarList = ObjectCommon.GetChildUIListView(goLeft, "ListView");
    m_EastChips = ObjectCommon.GetChildUILabel(goLeft, "suipian/dong_value");
    m_WestChips = ObjectCommon.GetChildUILabel(goLeft, "suipian/xi_value");
    m_SounthChips = ObjectCommon.GetChildUILabel(goLeft, "suipian/nan_value");
    m_NorthChips = ObjectCommon.GetChildUILabel(goLeft, "suipian/bei_value");
    m_ExchangeBtn = ObjectCommon.GetChildUIButton(goLeft, "Btn0");
    if (m_ExchangeBtn != null)
    {
      EventDelegate.Set(m_ExchangeBtn.onClick, OnClickExchangeBtn);
    }
    m_MulDecomposeBtn = ObjectCommon.GetChildUIButton(goLeft, "Btn1");
    if (m_MulDecomposeBtn != null)
    {
      EventDelegate.Set(m_MulDecomposeBtn.onClick, OnClickMulDecomposeBtn);
    }
    m_PackgeLab = ObjectCommon.GetChildUILabel(goLeft, "Popup List/Popup List/l1");

    GameObject goRight = ObjectCommon.GetChild(gameObject, "RightWindow");

    m_ScoreLab = ObjectCommon.GetChildUILabel(goRight, "nan");
    m_AttrBtn = ObjectCommon.GetChildUIButton(goRight, "Btn0");
    if (m_AttrBtn != null)
    {
      EventDelegate.Set(m_AttrBtn.onClick, OnClickAttrBtn);
    }
    m_HelpBtn = ObjectCommon.GetChildUIButton(goRight, "Btn1");
    if (m_HelpBtn != null)
    {
      EventDelegate.Set(m_HelpBtn.onClick, OnClickHelpBtn);
    }
    // The centring callback updates the current page and the bonus text after the player scrolls
    // the page grid.
    mUICenterOnChild = ObjectCommon.GetChildComponent<UICenterOnChildEx>(goRight, "sv/ExUIGrid");
    if (mUICenterOnChild != null)
    {
      mUICenterOnChild.onFinished = OnCenterFinished;
    }

    m_ExUiGrid = ObjectCommon.GetChildComponent<ExUIGrid>(goRight, "sv/ExUIGrid");
    // it0 is the first page node and the clone source for pages beyond those already in the grid;
    // template and tmpline play the same role for star slots and connecting lines.
    m_PageNodeGo = ObjectCommon.GetChild(goRight, "sv/ExUIGrid/it0");
    m_StarNodeGo = ObjectCommon.GetChild(goRight, "sv/ExUIGrid/it0/template");
    m_GridGo = ObjectCommon.GetChild(goRight, "sv/ExUIGrid");
    m_LineGo = ObjectCommon.GetChild(goRight, "sv/ExUIGrid/tmpline");
    m_AddProperties = ObjectCommon.GetChildExUIRichLabel(goRight, "icon");

    m_EquipStarPageList = new List<List<CStarEquipItem>>();
  }

  /// <summary>
  /// Returns early when the requested state matches mEveListen, so repeated OnShow or OnClose calls
  /// never add a handler twice or remove one that was not added.
  /// </summary>
  void SetEventListener(bool bListen)
  {
    if (bListen == mEveListen)
    {
      return;
    }
    if (bListen)
    {
      ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GERefreshSoulStar, OnSoulStarRefresh);
      ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEMountBattleChange, OnRefreshMountBattle);
      mEveListen = true;
    }
    else
    {
      ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GERefreshSoulStar, OnSoulStarRefresh);
      ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEMountBattleChange, OnRefreshMountBattle);
      mEveListen = false;
    }
  }

  /// <summary>
  /// Order matters: slots must exist before lines are drawn between them and before FlushSoulStar
  /// maps server items onto them, and chips are zeroed first so directions missing from the server
  /// list show 0.
  /// </summary>
  public override void OnShow(System.Object  showParam = null) {
    SetEventListener(true);
    InitSoulStar();
    InitSoulStarChips();
    InitSoulstarLine();
    //刷新背包的符石
    InitSoulStarBag();

    MountUnit unit = MountManager.GetInstance().GetMountUnitBySlotID(MountManager.GetInstance().m_CurMountSlotId);
    // Without a mount unit for the current slot, the layout and bag are still shown, but the
    // score, stars, chips and bonuses keep their previous or default state.
    if (unit == null)
    {
      return;
    }
    RefreshMountBattleScore();

    PBMsgSoulStarInfo soulStarInfo = unit.m_SoulStarInfo;
    if (soulStarInfo == null)
    {
      return;
    }
    FlushSoulStar(soulStarInfo.soul_star_page);
    FlushSoulStarChip(soulStarInfo.soul_star_chip_list);
    SetSoulStarActiveProperties();
  }

  /// <summary>
  /// Empties the slot lists and resets the page to 0 and the index to -1, both here and in
  /// MountManager, so the next OnShow rebuilds m_EquipStarPageList from page 0 with no stale
  /// selection.
  /// </summary>
  public override void OnClose()
  {
    if (m_EquipStarPageList != null)
    {
      for (int i = 0; i < m_EquipStarPageList.Count; i++)
      {
        List<CStarEquipItem> equipList = m_EquipStarPageList[i];
        if (equipList == null)
        {
          continue;
        }
        equipList.Clear();
      }
      m_EquipStarPageList.Clear();
    }
    // 默认当前的页数
    m_CurPage = 0;
    m_CurIndex = -1;
    MountManager.GetInstance().m_CurSoulPage = m_CurPage;
    MountManager.GetInstance().m_CurSoulIndex = m_CurIndex;

    SetEventListener(false);

  }

  /// <summary>
  /// Drops the widget references; methods that null-check their widget then do nothing.
  /// </summary>
  public override void OnRemove()
  {
    m_StarPopList = null;
    m_StarTypeLab = null;
    m_StarList = null;
    m_EastChips = null;
    m_WestChips = null;
    m_SounthChips = null;
    m_NorthChips = null;
    m_ExchangeBtn = null;
    m_MulDecomposeBtn = null;
    m_ScoreLab = null;
    m_AttrBtn = null;
    m_HelpBtn = null;
    mUICenterOnChild = null;
    m_ExUiGrid = null;
    m_EquipStarPageList = null;
    m_AddProperties = null;
    m_PageNodeGo = null;
    m_StarNodeGo = null;
    m_GridGo = null;
    m_LineGo = null;
    m_PackgeLab = null;
  }

  /// <summary>
  /// Rebuilds the bag list for the selected filter. The list view always gets bagSize items, and
  /// each CStarPackageItem reads MountManager.m_CurSoulStarInvList by its own index, so slots past
  /// the filtered count show as empty.
  /// </summary>
  void OnChangeSoulStarType()
  {
    if (m_StarPopList == null || m_StarPopList.items == null)
    {
      return;
    }
    InvBase bagInstance = PlayerInvManager.GetInstance().GetInventory(INVENTORY.TInventory.enInvSoulStarBag);
    if (bagInstance == null)
    {
      return;
    }
    int bagSize = bagInstance.GetSlotMaxCount();
    // The selected label's position in the popup list is cast to SoulStarType, so the items must
    // follow the enum's numeric order, with position 0 meaning Undefine (all types).
    SoulStarType type = (SoulStarType)m_StarPopList.items.IndexOf(m_StarPopList.value);
    List<TInvLocation> invList = null;
    if (type == SoulStarType.Undefine)
    {
      invList = MountManager.GetInstance().GetSoulStarList();
    }
    else
    {
      invList = MountManager.GetInstance().GetFilteredSoulList(SoulStarFilterType.Type, type);
    }
    if (m_StarList != null)
    {
      // Set before the items are added, because each item reads this shared list to decide what it
      // shows.
      MountManager.GetInstance().m_CurSoulStarInvList = invList;
      m_StarList.Clear();
      m_StarList.AddItem<CStarPackageItem>(bagSize);
    }
    if (m_PackgeLab != null)
    {
      // A null list counts as 0; for example, 12 returned slots and a 50-slot bag give "12/50".
      List<GameItemSlot> itemList = MountManager.GetInstance().GetCurSourStarCount();
      int curBagNum = itemList == null ? 0 : itemList.Count;
      m_PackgeLab.text = string.Format("{0}/{1}", curBagNum, bagSize);
    }
  }

  void OnClickExchangeBtn()
  {
    GameUIManager.instance.ShowWindow("xinghun_zhuanhuan_panel", true);
  }

  /// <summary>
  /// Offers the same unfiltered list that the all-types filter shows, regardless of the popup's
  /// current selection.
  /// </summary>
  void OnClickMulDecomposeBtn()
  {
    List<TInvLocation> selectList = MountManager.GetInstance().GetSoulStarList();
    CommonSelectManager.GetInstance().ShowItemSelect(CommonSelectType.CST_SoulStarMulDecopose,
                                                    null,
                                                    selectList,
                                                    "cst_default_title");
  }

  void OnClickAttrBtn()
  {
     // The help panel receives a two-element parameter list: the title and content item, then a
     // true flag.
     HelpContentInfo.HelpItemInfo itemInfo = new HelpContentInfo.HelpItemInfo();
     itemInfo.Title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Mount_XH_Title");
     itemInfo.Content = MountManager.GetInstance().GetAllSoulStarProperties();

     List<object> paramList = new List<object>();
     paramList.Add(itemInfo);
     paramList.Add(true);
       GameUIManager.instance.ShowWindow("help_panel", true, paramList);
  }

  void OnClickHelpBtn()
  {

    HelpPanelManager.GetInstance().ShowHelpWindow("mount_panel", 4);
  }

  // 刷新武骑评分
  void RefreshMountBattleScore()
  {
    if (m_ScoreLab == null)
    {
      return;
    }
    MountUnit unit = MountManager.GetInstance().GetMountUnitBySlotID(MountManager.GetInstance().m_CurMountSlotId);
    if (unit == null)
    {
      return;
    }
    // The localized format string takes the mount's battle score as its only argument.
    m_ScoreLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountBattleScore"), unit.m_MountBattleScore);
  }

  void OnRefreshMountBattle(ClientEvent eve)
  {
    RefreshMountBattleScore();
  }

  /// <summary>
  /// Re-runs the data steps of OnShow (bag, stars, bonuses) without rebuilding slots or lines.
  /// Chips are not zeroed first, so a direction absent from the new list keeps its old count.
  /// </summary>
  void OnSoulStarRefresh(ClientEvent eve)
  {
    MountUnit unit = MountManager.GetInstance().GetMountUnitBySlotID(MountManager.GetInstance().m_CurMountSlotId);
    if (unit == null)
    {
      return;
    }
    PBMsgSoulStarInfo soulStarInfo = unit.m_SoulStarInfo;
    if (soulStarInfo == null)
    {
      return;
    }
    InitSoulStarBag();
    FlushSoulStar(soulStarInfo.soul_star_page);
    FlushSoulStarChip(soulStarInfo.soul_star_chip_list);
    SetSoulStarActiveProperties();
  }

  #region 滚动栏
  void OnCenterFinished()
  {
    if (mUICenterOnChild != null)
    {
      // pageIndex is cast through byte, so only values 0–255 pass through unchanged.
      m_CurPage = (byte)mUICenterOnChild.pageIndex;
      // 设置全局中的当前页
      MountManager.GetInstance().m_CurSoulPage = m_CurPage;
    }
    // Runs after m_CurPage is updated, so the bonuses listed are for the page now centred.
    SetSoulStarActiveProperties();
  }
  #endregion

  /// <summary>
  /// Replaces the popup's items with the dictionary keys only; the types are not stored, so
  /// OnChangeSoulStarType recovers the type from each item's position.
  /// </summary>
  void InitPopupListData(UIPopupList popList, Dictionary<string, SoulStarType> dict)
  {
    popList.items.Clear();

    foreach (string key in dict.Keys)
    {
      popList.items.Add(key);
    }
  }

  /// <summary>
  /// Lays out one page per sheet group and one slot per item definition, reusing existing child
  /// nodes and cloning templates only for indexes past the current child count. Each slot is
  /// positioned from PosX/PosY and initialized with its page, group, index, direction, icon and
  /// SetSelect as its callback.
  /// </summary>
  void InitSoulStar()
  {
    SoulStarSheet sheet = SheetManager.GetInstance().GetSoulStarSheet(xyjClient.Setting.SoulStarSheetName);
    if (m_EquipStarPageList == null || sheet == null)
    {
      return;
    }
    SoulStarPageDfn[] soulPageList = sheet.m_SoulStarGroups;

    if (soulPageList == null || m_GridGo == null || m_GridGo.transform == null)
    {
      return;
    }

    // Counted before any clone is added, so pages already in the grid from the scene or an earlier
    // show are reused rather than duplicated.
    int curPageChildCount = m_GridGo.transform.childCount;
    // 加载所有的页数
    for (int i = 0; i < soulPageList.Length; i++)
    {
      SoulStarPageDfn soulPage = soulPageList[i];
      if (soulPage == null)
      {
        continue;
      }
      SoulStarItemDfn[] itemList = soulPage.SoulStarItems;
      if (itemList == null)
      {
        continue;
      }

      if (i >= curPageChildCount)
      {
        GameObject goPage = NGUITools.AddChild(m_GridGo, m_PageNodeGo);
        if (goPage != null)
        {
          goPage.SetActive(true);
          goPage.name = "it" + i;
        }
      }

      // The page node at position i, whether it already existed or was just cloned above.
      Transform compPageTrans = m_GridGo.transform.GetChild(i);
      if (compPageTrans == null)
      {
        continue;
      }
      int curStarChildCount = compPageTrans.childCount;
      // 加载每页的符石
      List<CStarEquipItem> equipPage = new List<CStarEquipItem>();
      for (int j = 0; j < itemList.Length; j++)
      {
        SoulStarItemDfn itemDfn = itemList[j];
        if (itemDfn == null)
        {
          continue;
        }
        if (j >= curStarChildCount)
        {
          GameObject goStar = NGUITools.AddChild(compPageTrans.gameObject, m_StarNodeGo);
          if (goStar != null)
          {
            goStar.SetActive(true);
            goStar.name = "star" + j;
          }
        }
        GameObject goChild = null;

        Transform childTrans = compPageTrans.GetChild(j);
        if (childTrans != null)
        {
          goChild = childTrans.gameObject;
        }
        if (goChild == null || goChild.transform == null)
        {
          continue;
        }
        goChild.SetActive(true);
        // Renamed and repositioned even when reused, so a node from an earlier show takes the
        // current sheet's layout.
        goChild.name = "star" + j;
        goChild.transform.localPosition = new Vector3((float)itemDfn.PosX, (float)itemDfn.PosY, 0);

        // 给每个符石添加一个点击的脚本
        CStarEquipItem comStarItem = goChild.GetComponentAddIfNotExist<CStarEquipItem>();
        if (comStarItem == null)
        {
          continue;
        }
        // Page i and slot j are the same indexes m_EquipStarPageList uses, and SetSelect takes
        // that (page, index) pair.
        comStarItem.InitSoulStar(i, 
                                 (int)itemDfn.GroupID, 
                                 j,
                                 itemDfn.Dir,
                                 itemDfn.TypeAtlas,
                                 itemDfn.TypeIcon,
                                 true,
                                 SetSelect);
        equipPage.Add(comStarItem);
      }

      m_EquipStarPageList.Add(equipPage);
    }
  }

  /// <summary>
  /// Connects each slot to the next one in sheet order on every page. DrawLine skips pairs whose
  /// groups differ, so lines only join stars of one group. The line template is then hidden so that
  /// only its activated clones show.
  /// </summary>
  void InitSoulstarLine()
  {
    if (m_EquipStarPageList == null)
    {
      return;
    }
    for (int pageIndex = 0; pageIndex < m_EquipStarPageList.Count; pageIndex++)
    {
      List<CStarEquipItem> starPage = m_EquipStarPageList[pageIndex];
      if (starPage == null)
      {
        continue;
      }
      for (int i = 0; i < starPage.Count - 1; i++)
      {
        //画线
        DrawLine(starPage[i], starPage[i + 1], i);
      }
    }

    if (m_LineGo != null)
    {
      NGUITools.SetActiveSelf(m_LineGo.gameObject, false);
    }
  }

  /// <summary>
  /// Clones the line template under the first slot's parent and fits it between the two slots:
  /// placed at their midpoint, rotated to their slope and stretched to their distance. For slots at
  /// (0,0) and (30,40), the line sits at (15,20), turns 53.13° and is 50 wide; the sprite is picked
  /// by group index, e.g. line2 for group 2.
  /// </summary>
  void DrawLine(CStarEquipItem first, CStarEquipItem second, int index)
  {
    if (first == null || 
      second == null ||
      first.m_CurGroupIndex != second.m_CurGroupIndex)
    {
      return;
    }

    //获取两个符石的attachGameObj
    GameObject goFirst = first.gameObject;
    GameObject goSecond = second.gameObject;

    if (goFirst == null || first.transform == null || first.transform.parent == null ||
       goSecond == null || goSecond.transform == null)
    {
      return;
    }
    GameObject lineObj = NGUITools.AddChild(first.transform.parent.gameObject, m_LineGo);
    if (lineObj == null || lineObj.transform == null)
    {
      return;
    }
    lineObj.SetActive(true);
    lineObj.name = "line" + index;
    // Re-parented to the same parent AddChild used, so its local position shares the slots'
    // coordinate space.
    lineObj.transform.parent = first.transform.parent;
    //ugui中暂时使用localpos
    lineObj.transform.localPosition = GetCenterPos(goFirst.transform.localPosition, goSecond.transform.localPosition);
    lineObj.transform.localEulerAngles = GetLocalRotation(goFirst.transform.localPosition, goSecond.transform.localPosition);

    UISprite line = lineObj.GetComponent<UISprite>();
    if(line != null)
    {
      line.width = (int)GetLineLength(goFirst.transform.localPosition, goSecond.transform.localPosition);
      line.spriteName = "line" + first.m_CurGroupIndex;
    }
  }

  /// <summary>
  /// Converts the slope's arctangent from radians to degrees; Atan yields -90..90, so offsets
  /// (30,40) and (-30,-40) both give 53.13°.
  /// </summary>
  Vector3 GetLocalRotation(Vector3 pos1, Vector3 pos2)
  {
    float yspan = pos2.y - pos1.y;
    float xspan = pos2.x - pos1.x;
    float angle = Mathf.Atan(yspan / xspan) * 180 / 3.1415926f;
    return new Vector3(0, 0, angle);
  }

  /// <summary>
  /// Euclidean distance in the x-y plane; z is ignored.
  /// </summary>
  float GetLineLength(Vector3 pos1, Vector3 pos2)
  {
    float yspan = pos2.y - pos1.y;
    float xspan = pos2.x - pos1.x;
    float length = Mathf.Sqrt(Mathf.Pow(yspan, 2) + Mathf.Pow(xspan, 2));
    return length;
  }

  Vector3 GetCenterPos(Vector3 pos1, Vector3 pos2)
  {
    float x = (pos1.x + pos2.x) / 2;
    float y = (pos1.y + pos2.y) / 2;
    float z = (pos1.z + pos2.z) / 2;
    Vector3 centerPos = new Vector3(x, y, z);

    return centerPos;
  }

  // 设置已点亮的符石属性列表
  void SetSoulStarActiveProperties()
  {
    // sheet中的GroupId绑定页数
    SoulStarSheet sheet = SheetManager.GetInstance().GetSoulStarSheet(xyjClient.Setting.SoulStarSheetName);
    if (sheet == null)
    {
      return;
    }
    SoulStarPageDfn[] soulPageList = sheet.m_SoulStarGroups;
    // Sheet groups are indexed directly by m_CurPage. An out-of-range page returns before the text
    // is cleared, so the previous bonus text stays.
    if (soulPageList == null || m_CurPage < 0 || m_CurPage >= soulPageList.Length)
    {
      return;
    }
    SoulStarPageDfn soulPage = soulPageList[m_CurPage];

    List<List<PBMsgSoulStarItem>> curPageSoulList = MountManager.GetInstance().GetCurPageSoulList(soulPage, m_CurPage);
    if (curPageSoulList == null)
    {
      return;
    }

    // 添加属性
    if (m_AddProperties != null)
    {
      // Cleared only after the page and list checks pass, then rebuilt by appending one block per
      // group, with i passed as the group index within the page.
      m_AddProperties.text = string.Empty;
    }
    for(int i = 0; i < curPageSoulList.Count; ++i)
    {
      List<PBMsgSoulStarItem> soulList = curPageSoulList[i];
      if (soulList == null)
      {
        continue;
      }
      if (m_AddProperties != null)
      {
        // 成组
        m_AddProperties.text += MountManager.GetInstance().GetSoulStarActiveProperties(soulPage, soulList, i);
      }
    }
  }

  void InitSoulStarBag()
  {
    OnChangeSoulStarType();
  }

  /// <summary>
  /// Highlights the clicked slot and unhighlights the previous one when the page or index differs,
  /// then records the new pair here and in MountManager. Clicking the already selected slot just
  /// sets its highlight again. Out-of-range or null targets are ignored, and the stored selection
  /// does not change.
  /// </summary>
  void SetSelect(int page, int index)
  {
    if (m_EquipStarPageList == null || page < 0 || page >= m_EquipStarPageList.Count)
    {
      return;
    }

    List<CStarEquipItem> equipPage = m_EquipStarPageList[page];
    if (equipPage == null || index < 0 || index >= equipPage.Count)
    {
      return;
    }

    CStarEquipItem comEquip = equipPage[index];
    if (comEquip == null)
    {
      return;
    }

    comEquip.SetSelect(true);
    if (m_CurPage != page || m_CurIndex != index)
    {
      CStarEquipItem lastEquip = null;
      if (m_CurPage >= 0 && m_CurPage < m_EquipStarPageList.Count)
      {
        List<CStarEquipItem> lastPage = m_EquipStarPageList[m_CurPage];
        if (lastPage != null && m_CurIndex >= 0 && m_CurIndex < lastPage.Count)
        {
          lastEquip = lastPage[m_CurIndex];
        }
      }
      if (lastEquip != null)
      {
        lastEquip.SetSelect(false);
      }
    }

    m_CurPage = page;
    m_CurIndex = index;
    MountManager.GetInstance().m_CurSoulPage = m_CurPage;
    MountManager.GetInstance().m_CurSoulIndex = m_CurIndex;
  }

  /// <summary>
  /// Places each server item onto the slot named by its page_num and slot_index. Items whose
  /// indexes fall outside the built pages are skipped, and slots not mentioned keep whatever they
  /// showed before.
  /// </summary>
  void FlushSoulStar(List<PBMsgSoulStarItem> soullist)
  {
    if (soullist == null || m_EquipStarPageList == null)
    {
      return;
    }

    for (int i = 0; i < soullist.Count; i++)
    {
      PBMsgSoulStarItem star = soullist[i];
      if(star == null)
      {
        continue;
      }
      if (star.page_num < 0 || star.page_num >= m_EquipStarPageList.Count)
      {
        continue;
      }
      List<CStarEquipItem> equipPage = m_EquipStarPageList[(int)star.page_num];
      if (equipPage == null || star.slot_index < 0 || star.slot_index >= equipPage.Count)
      {
        continue;
      }
      CStarEquipItem equipItem = equipPage[(int)star.slot_index];
      if (equipItem == null)
      {
        continue;
      }

      equipItem.SetSoulStarItem(star);
    }
  }

  /// <summary>
  /// Resets all four direction counters to 0 so that directions absent from the server list read 0
  /// after OnShow.
  /// </summary>
  void InitSoulStarChips()
  {
    if (m_EastChips != null)
    {
      m_EastChips.text = "0";
    }
    if (m_NorthChips != null)
    {
      m_NorthChips.text = "0";
    }
    if (m_SounthChips != null)
    {
      m_SounthChips.text = "0";
    }
    if (m_WestChips != null)
    {
      m_WestChips.text = "0";
    }
  }

  void FlushSoulStarChip(List<PBMsgSoulStarChip> chiplist)
  {
    if (chiplist == null)
    {
      return;
    }
    for (int i = 0; i < chiplist.Count; i++)
    {
      PBMsgSoulStarChip chip = chiplist[i];
      if(chip == null)
      {
        continue;
      }
      FlushChip(chip.soul_direction, chip.left_num);
    }
  }

  /// <summary>
  /// Casts the server direction value to SoulStarDir and writes the count to that direction's
  /// label; values outside the four directions are ignored.
  /// </summary>
  void FlushChip(uint dir, int num)
  {
    SoulStarDir dirEnum = (SoulStarDir)dir;
    switch (dirEnum)
    {
      case SoulStarDir.East:
        if (m_EastChips != null)
        {
          m_EastChips.text = num.ToString();
        }
        break;
      case SoulStarDir.North:
        if (m_NorthChips != null)
        {
          m_NorthChips.text = num.ToString();
        }
        break;
      case SoulStarDir.South:
        if (m_SounthChips != null)
        {
          m_SounthChips.text = num.ToString();
        }
        break;
      case SoulStarDir.West:
        if (m_WestChips != null)
        {
          m_WestChips.text = num.ToString();
        }
        break;
      default:
        break;
    }

  }
}
