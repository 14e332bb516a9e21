/*
 * Drives the in-game map window: it switches between an area page and two other pages, and draws
 * the current scene's background. It also draws NPC, monster and teleport marks, plus text and
 * sprite icons, all taken from MapMarkManager's current map info. A player arrow and one radar dot
 * per entity id are kept up to date. Awake wires buttons, tabs and branch-line events once,
 * OnReflectionInit builds the template pool, path drawer and position tool, and OnShow must find
 * current map data before anything is drawn. Map clicks become world positions through the shared
 * UIAreaMapPosTool and are handed to UIAreaMapPath, while radar slots are filled on show and kept
 * current by client events and a half-second timer in Update.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using GameCmd;
using FenteDex;

/// <summary>
/// Stored as a static instance in Awake so other code can reach the panel through GetInstance; it
/// keeps map, mark and radar state between OnShow and OnClose.
/// </summary>
public class CUIAreaMapPanel : GameUIPanelBase
{
    public   GameObject     mWindowObj                 = null;         // 窗口物体

    // 分支线
    public   UIPopupList    mBranchPopList             = null;

    /// <summary>
    /// Button over the branch-line popup; its enabled state follows CMapManager.IsCanChangeBranch,
    /// and a click opens the channel window.
    /// </summary>
    private  UIButton       mBranchBtn                 = null;
    /// <summary>
    /// Shows the current line text built by ShowBranchLine; Awake blanks it until the first update.
    /// </summary>
    private  UILabel        mBranchLabel               = null;

    // 地图
    public   GameObject     mParentObj                 = null;
    /// <summary>
    /// Background sprite of the scene map; its width sizes the position tool, and its parent's
    /// space is where map clicks are measured.
    /// </summary>
    private  UISprite       mSceneSprite               = null;

    // 角色列表
    public   ExUIListViewTest      mCharacterList              = null;
    /// <summary>
    /// Transform of the player arrow, moved and rotated by UpdateUserPosition.
    /// </summary>
    public   Transform      mUserTran                  = null;
    public   UILabel        mSceneNameLab              = null;
    public   GameObject     mNpcIconTempleteObj        = null;
    public   GameObject     mPointTempleteObj          = null;
    public   ExUIRichLabel  mLabelTemplete             = null;
    public   GameObject     mMarkTemplete              = null;
    public   ExUITab[]      mMarkTypeTabs              = null;

    /// <summary>
    /// Localized pattern fetched once in Awake; ShowBranchLine formats it with the current line id
    /// as the single argument.
    /// </summary>
    protected string        mStrLineText               = string.Empty;

    /// <summary>
    /// Icon loaders bound in Awake and SetUserSprite; both are released in OnRemove.
    /// </summary>
    private  UIIconBaseEx   mSceneIconBase             = new UIIconBaseEx();
    private  UIIconBaseEx   mUserIconBase              = new UIIconBaseEx();

    /// <summary>
    /// Page currently shown and mark type whose marks are drawn; Unknown means nothing has been
    /// drawn for that part yet.
    /// </summary>
    protected MapType       mMapType                   = MapType.MapType_Unknown;
    protected MarkType      mMarkType                  = MarkType.MarkType_Unknown;
    protected byte          mSelectCharacterType       = 1;

    protected UserEntity    mUserEntity                = null;
    protected ushort        mMapID                     = 0;

    /// <summary>
    /// Map data taken from MapMarkManager in InitAreaMapData; RefurbishNPCInfo and RefurbishUIInfo
    /// dereference it directly, so they must only run after InitAreaMapData has returned true.
    /// </summary>
    protected CMapMarkInfo  mCurMapInfo                = null;

    /// <summary>
    /// Hands out and takes back icon, label and mark objects cloned from the templates prepared in
    /// OnReflectionInit.
    /// </summary>
    protected UIAreaMapTemPool mTempletePool           = new UIAreaMapTemPool();

    protected UIAreaMapPath mAreaPath                  = new UIAreaMapPath();

    protected UIAreaMapPosTool mAreaPosTool            = new UIAreaMapPosTool();

    /// <summary>
    /// Icons and labels currently taken from the pool by RefurbishUIInfo, kept so ClearNPCIcon can
    /// return them.
    /// </summary>
    protected List<UIAreaMapIconInfo> mNpcIconList     = new List<UIAreaMapIconInfo>();
    protected List<ExUIRichLabel> mNpcLabelList        = new List<ExUIRichLabel>();

    /// <summary>
    /// Marks placed on the map for the current mark type, keyed by their data so Move2Target and
    /// MoveEnd can find the on-map object; ClearMarkInfo returns them all to the pool.
    /// </summary>
    protected Dictionary<CMarkInfo, UIAreaMapMarkInfo> mMarkInfoList 
                                                       = new Dictionary<CMarkInfo, UIAreaMapMarkInfo>();
    protected Dictionary<string, byte> mBranchList     = new Dictionary<string, byte>();
    static CUIAreaMapPanel _Instance                   = null;

    // 地图分页
    private  GameObject     mAreaMapPage               = null;
    private  GameObject     mCountryMapPage            = null;
    private  GameObject     mWorldMapPage              = null;
    private  ExUITab        mAreaTab                   = null;
    private  ExUITab        mCountryTab                = null;
    private  ExUITab        mWorldTab                  = null;

    /// <summary>
    /// Mark type of the selected list tab; InitAreaMapData resets it for each scene and SetMapType
    /// reselects it whenever the area page opens.
    /// </summary>
    protected MarkType mCurMarkType                    = MarkType.MarkType_NPC;
    
    public CUIAreaMapPanel()
    {
        
    }

    /// <summary>
    /// Returns the panel stored by Awake, or null if no panel has woken yet.
    /// </summary>
    public static CUIAreaMapPanel GetInstance()
    {
        return _Instance;
    }

    public UIAreaMapPosTool GetUIAreaMapPosTool()
    {
        return mAreaPosTool;
    }

    /// <summary>
    /// Tab handlers; ChangeTab also calls them directly with a null sender when the matching tab
    /// widget is missing.
    /// </summary>
    private void AreaTabClick(ExUIWidget sender)
    {
        SetMapType(MapType.MapType_Area);
    }

    private void CountryTabClick(ExUIWidget sender)
    {
        SetMapType(MapType.MapType_Country);
    }

    private void WorldTabClick(ExUIWidget sender)
    {
        SetMapType(MapType.MapType_World);
    }

    /// <summary>
    /// Runs once per panel object: caches widgets by child path, adds the country and world page
    /// behaviours at runtime, wires the three page tabs and registers branch-line events, which
    /// stay registered until OnRemove.
    /// </summary>
    void Awake()
    {
        _Instance = this;
        mStrLineText = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Line");
        mBranchBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/Popup List/Popup List");
        EventDelegate.Add(mBranchBtn.onClick, new EventDelegate.Callback(OnBranchClick));
        mBranchLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/Popup List/Popup List/Label");
        if (mBranchLabel != null)
        {
            mBranchLabel.text = string.Empty;
        }
        // The area page is the Anchor child itself; the country and world pages only get their
        // behaviour components when those child objects exist.
        mAreaMapPage = ObjectCommon.GetChild(gameObject, "Anchor", false);
        mCountryMapPage = ObjectCommon.GetChild(gameObject, "Anchor_country", false);
        if (mCountryMapPage != null)
        {
            mCountryMapPage.AddComponent<UIAreaCountryMap>();
        }
        mWorldMapPage = ObjectCommon.GetChild(gameObject, "Anchor_world", false);
        if (mWorldMapPage != null)
        {
            mWorldMapPage.AddComponent<UIAreaWorldMap>();
        }
        
        mAreaTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab0");
        if (mAreaTab != null)
        {
            mAreaTab.OnClickHandler = AreaTabClick;
        }
        mCountryTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab1");
        if (mCountryTab != null)
        {
            mCountryTab.OnClickHandler = CountryTabClick;
        }
        mWorldTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab2");
        if (mWorldTab != null)
        {
            mWorldTab.OnClickHandler = WorldTabClick;
        }

        mSceneSprite = ObjectCommon.GetChildUISprite(gameObject, "Anchor/Window/lv_map/bg_map");
        // Binds the background sprite to the scene icon loader; SetMapInfo later loads the scene
        // image through it.
        mSceneIconBase.SetSprite(mSceneSprite);

        RegisterEvents();
    }

    /// <summary>
    /// Both the branch-change and the line-init event simply refresh the line label.
    /// </summary>
    protected void RegisterEvents()
    {
        // 线处理
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEServiceBranchChange, OnBranchChange);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELINEINIT, OnBranchChange);
    }

    protected void UnRegisterEvents()
    {
        // 线处理
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEServiceBranchChange, OnBranchChange);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELINEINIT, OnBranchChange);
    }

    public override void OnShow(object showParam = null)
    {
        // The order below matters: map data must load before the user sprite, page tab and radar
        // are set up. When there is no current map info, the panel returns with nothing drawn and
        // without a radar array or radar events.
        SetBrachBtnStatus();
        
        // Clearing these makes the later SetMapType and SetNPCInfo calls, which return early on an
        // unchanged value, treat every value as new and redraw.
        mMapType = MapType.MapType_Unknown;
        mMarkType = MarkType.MarkType_Unknown;

        MapType showType = MapType.MapType_Unknown;
        if (false == InitAreaMapData())
        {
            return;
        }
        // Keeps the default depth of 10 when no map list is loaded; radar dots created later use
        // this depth.
        mUserSpriteDepth = MapMarkManager.GetInstance().mapList != null ?
                    MapMarkManager.GetInstance().mapList.user_depth : mUserSpriteDepth;
        SetUserSprite();

        // Stops the position loop left from a previous show before SetMapType can start a new one.
        StopAllCoroutines();
        // Only a List<string> whose first entry parses as an integer selects a page: for example
        // ["2"] becomes (MapType)2, while null, an empty list or "abc" fall back to the area page.
        List<string> strParams = showParam as List<string>;
        if (strParams != null && strParams.Count > 0)
        {
            int firstParam = 0;
            bool ret = int.TryParse(strParams[0], out firstParam);
            if (ret)
            {
                showType = (MapType)firstParam;
            }
        }
        if (showType == MapType.MapType_Unknown)
        {            
            showType = MapType.MapType_Area;
        }
        ChangeTab(showType);
        ShowBranchLine();

        // 请求分线
        ServerBranchManager.GetInstance().GetBranchNum();

        // One slot per entity id from 0 to ET_ALLPLAYER inclusive, so an entity id indexes the
        // array directly; a fresh array is made on every show.
        mRadarObjArray = new UIAreaRadarInfo[(byte)EntityType.ET_ALLPLAYER + 1];
        RegisterRadarEvents();

        // Fills the slots from the current entities, then positions them once instead of waiting
        // for the Update timer.
        ForceFlushUI();
        UpdateAllEnityInRadar();
    }

    /// <summary>
    /// Selects the tab widget for the page; when that tab is absent, its handler is called directly
    /// so the page still opens. Any type other than Country or World goes to the area page.
    /// </summary>
    private void ChangeTab(MapType type)
    {
        switch (type)
        {
            case MapType.MapType_Country:
                if (mCountryTab != null)
                {
                    mCountryTab.pressed = true;
                }
                else
                {
                    CountryTabClick(null);
                }
                break;
            case MapType.MapType_World:
                if (mWorldTab != null)
                {
                    mWorldTab.pressed = true;
                }
                else
                {
                    WorldTabClick(null);
                }
                break;
            default:
                if (mAreaTab != null)
                {
                    mAreaTab.pressed = true;
                }
                else
                {
                    AreaTabClick(null);
                }
                break;
        }
    }

    public override void OnRemove()
    {
        // Final teardown: besides the radar cleanup also done in OnClose, it releases both icon
        // loaders and removes the branch-line handlers added in Awake.
        mSceneIconBase.Clear();
        mUserIconBase.Clear();

        ClearRadarObjArray();
        
        // 取消所有事件注册
        UnRegisterEvents();
        UnRegisterRadarEvents();
    }

    // 窗口关闭
    public override void OnClose()
    {
        // Closing keeps the branch handlers but drops radar slots and handlers, erases any drawn
        // path and stops the position loop; OnShow rebuilds all of these.
        ClearRadarObjArray();
        UnRegisterRadarEvents();
        if (mAreaPath != null)
        {
            mAreaPath.Clear();
        }
        StopAllCoroutines();
    }

    // 初始化
    public override void OnReflectionInit()
    {
        // Sizes the position tool from the background width, or from 128 when there is no sprite.
        base.OnStart();
        mAreaPosTool.Init(mSceneSprite != null? mSceneSprite.width : 128);

        // The pool is set up only when all three templates are assigned. The icon template's
        // parent is passed as the parent for pooled copies, and the templates are hidden so that
        // only the copies show.
        if (mNpcIconTempleteObj != null
            && mLabelTemplete != null
            && mMarkTemplete != null)
        {
            UIAreaMapIconInfo iconInfo = mNpcIconTempleteObj.AddComponent<UIAreaMapIconInfo>();
            UIAreaMapMarkInfo markInfo = mMarkTemplete.AddComponent<UIAreaMapMarkInfo>();
            mTempletePool.Init(iconInfo, mLabelTemplete, markInfo, mNpcIconTempleteObj.transform.parent);
            mNpcIconTempleteObj.SetActive(false);
            mMarkTemplete.SetActive(false);
            mLabelTemplete.gameObject.SetActive(false);
        }

        if (mPointTempleteObj != null)
        {
            // Path points are cloned from the point template under the same parent and placed with
            // the shared position tool.
            mAreaPath.Init(mPointTempleteObj.transform, mPointTempleteObj.transform.parent, 
                           mAreaPosTool);
            mPointTempleteObj.SetActive(false);
        }
    }

    /// <summary>
    /// 走向目标(红色标记)
    /// </summary>
    /// <param name="info"></param>
    public void Move2Target(CMarkInfo info)
    {
        // Only marks currently placed by RefurbishNPCInfo are in the dictionary; any other info is
        // ignored.
        UIAreaMapMarkInfo markInfo = null;
        if (false == mMarkInfoList.TryGetValue(info, out markInfo))
        {
            return;
        }
        
        // 显示目标下的选中状态
        markInfo.ShowName();
        // 箭头直接指向目标
        markInfo.SetQuestPosition();
    }

    /// <summary>
    /// 走向结束，走到目标点
    /// </summary>
    /// <param name="info"></param>
    public void MoveEnd(CMarkInfo info)
    {
        // Same lookup as Move2Target; hides the name that Move2Target showed.
        UIAreaMapMarkInfo markInfo = null;
        if (false == mMarkInfoList.TryGetValue(info, out markInfo))
        {
            return;
        }
        // 选中状态隐藏
        markInfo.ClearName();
    }

    #region click
    protected void OnCloseClick()
    {
        GameUIManager.instance.CloseWindowToRollback("activity_map_panel");
    }

    protected void OnBranchClick()
    {
        // Does nothing when ServerBranchManager refuses a line change, even though the button
        // itself may be enabled.
        if (false == ServerBranchManager.GetInstance().CanChangeLine())
        {
            return;
        }
        GameUIManager.instance.ShowWindow("chanel_panel");
    }

    protected void OnMapClick(GameObject gObj)
    {
        // Accepts a click only when both the raycast hit and the press land on the map parent
        // object, so presses that started elsewhere or that hit objects on top are ignored.
        if (mParentObj != gObj)
        {
            return;
        }
        if (UICamera.lastHit.collider == null || UICamera.currentTouch == null)
        {
            return;
        }
        if (UICamera.lastHit.collider.gameObject != gObj || UICamera.currentTouch.pressed != gObj)
        {
            return;
        }
        // 相对点击位置
        Vector3 mapLocalPos = mSceneSprite.transform.parent.InverseTransformPoint(UICamera.lastHit.point);

        // 转换成服务器地图坐标
        Vector3 targetPos = Vector3.zero;
        // The hit point was first put into the background's parent space; the position tool now
        // maps that local point to server map coordinates.
        mAreaPosTool.ComputeLocal2WorldPos(ref targetPos, mapLocalPos);

        // Needs mCurMapInfo, set by InitAreaMapData, for the map id sent with the target.
        mAreaPath.Move2Pos(mCurMapInfo.id, targetPos);
    }

    protected void OnMarkTypeClick(ExUIWidget sender)
    {
        // Maps tab position to mark type by adding one: the first tab (i = 0) gives (MarkType)1
        // and the second (i = 1) gives (MarkType)2. TabAutoClick relies on the same layout,
        // pressing index 1 for monsters and index 0 otherwise.
        if (sender == null
            || mMarkTypeTabs == null)
        {
            return;
        }
        for (int i = 0; i < mMarkTypeTabs.Length; ++i)
        {
            if (mMarkTypeTabs[i] == sender)
            {
                mCurMarkType = (MarkType)(i + 1);
                SetNPCInfo(mCurMarkType);
            }
        }
    }
    #endregion

    #region show info
    protected void SetMapType(MapType mapType)
    {
        // Returns at once when the page is unchanged, so repeated clicks on the same tab rebuild
        // nothing.
        if (mMapType == mapType)
        {
            return;
        }
        // All pages are hidden first, then only the chosen one is shown. Only the area page
        // redraws the scene image, reselects the mark tab and starts the player position loop.
        CloseAllPage();

        mMapType = mapType;
        switch (mMapType)
        {
            case MapType.MapType_Area:
                {
                    if (mAreaMapPage != null)
                    {
                        mAreaMapPage.SetActive(true);
                    }
                    if (mSceneSprite != null && mCurMapInfo != null)
                    {
                        // Places the background at the offset given in the current map info.
                        mSceneSprite.transform.localPosition = new Vector3(mCurMapInfo.offsetX, mCurMapInfo.offsetY, 0);
                    }
                    SetMapInfo();
                    TabAutoClick(mCurMarkType);
                    StartCoroutine(FixedUpdateInfo());
                }
                break;
            case MapType.MapType_Country:
                {
                    if (mCountryMapPage != null)
                    {
                        mCountryMapPage.SetActive(true);
                    }
                }
                break;
            case MapType.MapType_World:
                {
                    if (mWorldMapPage != null)
                    {
                        mWorldMapPage.SetActive(true);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 初始化场景信息，清除配置
    /// </summary>
    /// <returns></returns>
    public bool InitAreaMapData()
    {
        // 初始化地图场景数据
        mCurMapInfo = MapMarkManager.GetInstance().curMapInfo;
        // When MapMarkManager has no current map, the method returns false and leaves the mark
        // type, map id and position tool as they were.
        if (mCurMapInfo == null)
        {
            return false;
        }
        ZentaRix.PBGameMapConfig config = CMapManager.GetInstance().GetMapConfig(mCurMapInfo.id);
        // Wild, esPT_BianJing and span-wild scenes open on the monster marks; every other scene,
        // or a map with no config, opens on NPCs.
        if (config != null
            && (config.scene_type == ZentaRix.PBEScenePlayType.eSPT_Wild
                || config.scene_type == ZentaRix.PBEScenePlayType.esPT_BianJing
                || config.scene_type == ZentaRix.PBEScenePlayType.eSPT_SpanWild))
        {
            mCurMarkType = MarkType.MarkType_Monster;
        }
        else
        {
            mCurMarkType = MarkType.MarkType_NPC;
        }
        mMapID = mCurMapInfo.id;
        if (mAreaPosTool != null && mCurMapInfo != null)
        {
            // The position tool computes its map-to-sprite transform for this map, which every
            // later coordinate conversion uses.
            mAreaPosTool.ComputeTransMatrix(mCurMapInfo);
        }
        return true;
    }
    
    private void CloseAllPage()
    {
        if (mAreaMapPage != null)
        {
            mAreaMapPage.SetActive(false);
        }
        if (mCountryMapPage != null)
        {
            mCountryMapPage.SetActive(false);
        }
        if (mWorldMapPage != null)
        {
            mWorldMapPage.SetActive(false);
        }
    }

    /// <summary>
    /// Presses the matching mark tab when it exists; only when that tab is missing is SetNPCInfo
    /// called directly.
    /// </summary>
    private void TabAutoClick(MarkType type)
    {
        if (type == MarkType.MarkType_Monster)
        {
            if (mMarkTypeTabs != null &&
                mMarkTypeTabs.Length > 1 && mMarkTypeTabs[1] != null)
            {
                mMarkTypeTabs[1].pressed = true;
                return;
            }
        }
        else
        {
            if (mMarkTypeTabs != null && 
                mMarkTypeTabs.Length > 0 && mMarkTypeTabs[0] != null)
            {
                mMarkTypeTabs[0].pressed = true;
                return;
            }
        }

        SetNPCInfo(type);
    }

    protected   void SetMapInfo()
    {
        // Needs both map info and the background sprite; shows the scene name and loads the scene
        // sprite name as both atlas and sprite argument, with the map default icon type.
        if (mCurMapInfo == null
            || mSceneSprite == null)
        {
            return;
        }
        if (mSceneNameLab != null)
        {
            mSceneNameLab.text = mCurMapInfo.sceneName;
        }
        if (mSceneSprite != null)
        {
            mSceneSprite.enabled = true;
        }
        mSceneIconBase.SetIcon(mCurMapInfo.sceneSprite,
                               mCurMapInfo.sceneSprite,
                               DefaultIconType.DIT_Map);
    }

    protected void CloseMapInfo()
    {
    }

    protected void ShowBranchLine()
    {
        // Reads the line id from GameClient on every call, which is why it also serves as the
        // handler for the branch events.
        if (mBranchLabel != null)
        {
            int curBanchID = GameClient.GetInstance().LineId;
            mBranchLabel.text = string.Format(mStrLineText, curBanchID.ToString());
        }
    }

    protected void CloseBranchLine()
    {
        if (mBranchPopList == null)
        {
            return;
        }
        mBranchPopList.Clear();
        mBranchList.Clear();
        mBranchPopList.value = string.Empty;
    }

    protected void SetNPCInfo(MarkType markType)
    {
        // Skips all work when the type is unchanged.
        if (mMarkType == markType)
        {
            return;
        }
        mMarkType = markType;

        // 设置列表
        RefurbishNPCList();

        // 场景地图标记设置
        ClearMarkInfo();
        // Teleport marks are always placed first; the chosen type is placed afterwards unless it
        // is teleport itself, which would place the same marks twice.
        RefurbishNPCInfo(MarkType.MarkType_Teleport);
        if (mMarkType != MarkType.MarkType_Teleport)
        {
            RefurbishNPCInfo(mMarkType);
        }
        // Text and sprite icons follow the chosen type only, not the teleport type.
        RefurbishUIInfo();
    }

    protected void RefurbishNPCList()
    {
        // The side list shows teleport points first, followed by marks of the current type.
        if (mCharacterList == null
            || mCurMapInfo == null)
        {
            return;
        }
        mCharacterList.Clear();

        // 瞬移点和NPC一起展示
        List<CMarkInfo> markInfoList = mCurMapInfo.GetListByType(MarkType.MarkType_Teleport);
        // Starts from the map's teleport list, or from an empty list when the map has none.
        if (markInfoList == null)
        {
            markInfoList = new List<CMarkInfo>();
        }
            
        markInfoList.AddRange(mCurMapInfo.GetListByType(mMarkType));
        if (markInfoList == null
            || markInfoList.Count < 1)
        {
            return;
        }
        // Null entries, and entries for which the list view returns no item, are skipped; each
        // item receives the map info, path drawer and this panel.
        for (int i = 0; i < markInfoList.Count; ++i)
        {
            CMarkInfo markInfo = markInfoList[i];
            if (markInfo == null)
            {
                continue;
            }
            UIAreaMarkListItem item = mCharacterList.AddElmToList<UIAreaMarkListItem>();
            if (item == null)
            {
                continue;
            }
            item.SetMarkInfo(markInfo, mCurMapInfo, mAreaPath, this);
        }
    }

    protected void RefurbishNPCInfo(MarkType type)
    {
        // Takes one pooled mark object per entry and places it with the position tool. A mark
        // already in the dictionary keeps its first object, and the loop stops at the first null
        // entry.
        List<CMarkInfo> markInfoList = mCurMapInfo.GetListByType(type);
        if (markInfoList == null
            || markInfoList.Count < 1)
        {
            return;
        }
        for (int i = 0; i < markInfoList.Count; ++i)
        {
            CMarkInfo markInfo = markInfoList[i];
            if (markInfo == null)
            {
                return;
            }
            UIAreaMapMarkInfo markTem = mTempletePool.GetMarkInfo();
            if (markTem == null)
            {
                continue;
            }
            markTem.SetInfo(markInfo, mAreaPosTool);
            if (false == mMarkInfoList.ContainsKey(markInfo))
            {
                mMarkInfoList.Add(markInfo, markTem);
            }
        }
    }

    protected void RefurbishUIInfo()
    {
        // Returns the previous icons to the pool before drawing the new type's icons.
        ClearNPCIcon();
        List<CMarkUIInfo> iconList = mCurMapInfo.GetUIListByType(mMarkType);
        if (iconList == null
            || iconList.Count < 1)
        {
            return;
        }
        for (int i = 0; i < iconList.Count; ++i)
        {
            CMarkUIInfo info = iconList[i];
            if (info == null)
            {
                continue;
            }
            // iconType 1 becomes a sprite icon and iconType 2 becomes a text label, both placed at
            // posX/posY in their parent's local space; other values are ignored. A missing pooled
            // sprite skips that entry, while a missing label ends the whole loop.
            switch (info.iconType)
            {
                case 1:
                    {
                        UIAreaMapIconInfo spirteInfo = mTempletePool.GetSprite();
                        if (spirteInfo == null)
                        {
                            break;
                        }
                        spirteInfo.SetInfo(info);
                        spirteInfo.transform.localPosition = new Vector3((float)info.posX, (float)info.posY, 0);
                        mNpcIconList.Add(spirteInfo);
                    }
                    break;
                case 2:
                    {
                        ExUIRichLabel label = mTempletePool.GetLabel();
                        if (label == null)
                        {
                            return;
                        }
                        label.text = info.text;
                        label.transform.localPosition = new Vector3((float)info.posX, (float)info.posY, 0);
                        mNpcLabelList.Add(label);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    protected void ClearMarkInfo()
    {
        // Returns every placed mark to the pool before emptying the dictionary, so Move2Target
        // finds nothing until marks are placed again.
        foreach(KeyValuePair<CMarkInfo, UIAreaMapMarkInfo> markPair in mMarkInfoList)
        {
            if (markPair.Value == null)
            {
                continue;
            }
            mTempletePool.RemoeveMarkInfo(markPair.Value);
        }
        mMarkInfoList.Clear();
    }

    protected void ClearNPCIcon()
    {
        // Both lists are emptied after their non-null entries are returned to the pool.
        for (int i = 0; i < mNpcIconList.Count; ++i)
        {
            UIAreaMapIconInfo info = mNpcIconList[i];
            if (info == null)
            {
                continue;
            }
            mTempletePool.RemoeveSprite(info);
        }
        mNpcIconList.Clear();
        for (int i = 0; i < mNpcLabelList.Count; ++i)
        {
            ExUIRichLabel info = mNpcLabelList[i];
            if (info == null)
            {
                continue;
            }
            mTempletePool.RemoeveLabel(info);
        }
        mNpcLabelList.Clear();
    }

    #endregion

    #region ui event
    protected void OnBranchChange(ClientEvent eve)
    {
        ShowBranchLine();
    }

    protected void UpdateChangeInfo()
    {
    }

    protected IEnumerator FixedUpdateInfo()
    {
        // Loops until stopped, moving the player arrow every mUpdateRecycle seconds (0.5 by
        // default); StopAllCoroutines in OnShow or OnClose ends it.
        while (true)
        {
            UpdateUserPosition();
            yield return new WaitForSeconds(mUpdateRecycle);
        }
    }

    protected void UpdateUserPosition()
    {
        // Fetches entity 0 as the user the first time and caches it; the arrow does not move until
        // that entity reports Ready.
        if (mUserEntity == null)
        {
            mUserEntity = EntityManager.GetInstance().GetEntity(0) as UserEntity;
        }
        if (mUserEntity == null
            || mUserTran == null)
        {
            return;
        }
        if (mUserEntity.GetEntityStatus() != EntityCL.TEntityStatus.Ready)
        {
            return;
        }
        mAreaPosTool.SetTranPosByWorld(mUserTran, mUserEntity.GetPosition());
        // Rotation subtracts the entity's orientation from the tool's direction offset: for
        // example, a dirChange of 90 and an entityOrg of 30 give a z angle of 60.
        mUserTran.localEulerAngles = new Vector3(0, 0, mAreaPosTool.dirChange - mUserEntity.entityOrg);
    }

#endregion
#region 雷达
    /// <summary>
    /// Radar slot per entity id; null until OnShow allocates it, and each entry stays null until an
    /// entity or teammate slot needs one.
    /// </summary>
    private UIAreaRadarInfo[] mRadarObjArray = null;
    /// <summary>
    /// Guards against registering the radar handlers twice across repeated shows.
    /// </summary>
    private bool mIsRegistRadarEvent = false;

    /// <summary>
    /// Seconds since the last radar refresh; Update compares it with mUpdateRecycle, which also
    /// paces the position loop.
    /// </summary>
    private float mCurrentUpdate = 0f;
    private float mUpdateRecycle = 0.5f;
    /// <summary>
    /// Value FreshTeamMatePoint passes to UnActive for teammate slots; set by ForceFlushUI and by
    /// the entity add and delete handlers.
    /// </summary>
    private bool mIsAllMapShowTeamMate = false;
    /// <summary>
    /// Draw depth for radar dots; OnShow overrides it from the map list when one is loaded.
    /// </summary>
    private int mUserSpriteDepth = 10;

    protected void Update()
    {
        // The path is advanced every frame, but radar dots are refreshed only after mUpdateRecycle
        // seconds have built up. At 60 frames per second that is about 30 frames of adding
        // deltaTime, followed by one frame that resets the counter and refreshes.
        if (mAreaPath != null)
        {
            mAreaPath.OnUpdate();
        }
        if (mCurrentUpdate < mUpdateRecycle)
        {
            mCurrentUpdate += Time.deltaTime;
            return;
        }
        mCurrentUpdate = 0;
        UpdateAllEnityInRadar();
    }

    private void SetUserSprite()
    {
        // Uses the atlas, sprite name and depth from the map list; nothing changes when the list
        // or the arrow transform is missing.
        CMapList mapList = MapMarkManager.GetInstance().mapList;
        if (mapList == null || mUserTran == null)
        {
            return;
        }
        string atlas = mapList.user_atlas;
        string sprite = mapList.user_sprite;
        int depth = mapList.user_depth;
        UISprite userSprite = mUserTran.GetComponent<UISprite>();
        if (userSprite != null)
        {
            userSprite.enabled = true;
            userSprite.depth = depth;
        }
        mUserIconBase.SetSprite(userSprite);
        // Turns on the loader's pixel-perfect flag before the icon is loaded.
        mUserIconBase.mIfMakePixelPerfect = true;
        mUserIconBase.SetIcon(atlas, sprite, DefaultIconType.DIT_Map);
    }
#region register
    private void RegisterRadarEvents()
    {
        // Radar handlers cover entity add, delete and icon change, quest state refresh, scene load
        // end and token change.
        if (mIsRegistRadarEvent)
        {
            return;
        }
        mIsRegistRadarEvent = true;

        //实体增删改
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIAddEntity, OnEntityAdded);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIDeleteEnity, OnEntityDeleted);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIRadarChangeEntityIcon, UpdateEntityIcon);
        //任务流程变化
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFlushQuestState, UpdateAllEntityIcon);
        //加载场景消息
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELoadSceneEnd, LoadSceneComplete);
        //令牌更新事件
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEIMBATTLETOKENCHANGE, OnTokenChange);
    }

    private void UnRegisterRadarEvents()
    {
        if(false == mIsRegistRadarEvent)
        {
            return;
        }
        mIsRegistRadarEvent = false;
        
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIAddEntity, OnEntityAdded);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIDeleteEnity, OnEntityDeleted);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIRadarChangeEntityIcon, UpdateEntityIcon);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFlushQuestState, UpdateAllEntityIcon);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELoadSceneEnd, LoadSceneComplete);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEIMBATTLETOKENCHANGE, OnTokenChange);
    }
#endregion
#region operate points
    //进入地图时刷新一次界面
    private void ForceFlushUI()
    {
        // Walks each id from ET_MIN up to but not including ET_ALLPLAYER, using the id as both
        // slot index and entity id.
        if (mRadarObjArray == null)
        {
            return;
        }
        EntityManager entityManager = EntityManager.GetInstance();
        bool isAllMapShowTeamMate = false;
        EntityCL entity = null;
        for (byte i = (byte)EntityType.ET_MIN; i < (byte)EntityType.ET_ALLPLAYER; i++)
        {
            // The last MaxTeamMateCount ids below ET_ALLPLAYER are teammate slots: if ET_ALLPLAYER
            // were 20 with 4 teammates, these would be ids 16 to 19. An empty one is created with
            // no entity and skipped, while a filled one is handled like any other id.
            if (i >= (byte)EntityType.ET_ALLPLAYER - TeamManager.GetInstance().MaxTeamMateCount
                && mRadarObjArray[(int)i] == null)
            {
                //如果是队友的话，在创建
                CreateRadarObjByIndex(i, null);
                continue;
            }
            entity = entityManager.GetEntity(i);
            if (null == entity)
            {
                // An id with no entity deactivates its existing slot rather than deleting it, so
                // ReActive can reuse the slot later.
                if (null != mRadarObjArray[(int)i])
                {
                    mRadarObjArray[(int)i].UnActive(false);
                }
                continue;
            }
            if (TeamManager.GetInstance().IsTeammate(entity.mEntityID))
            {
                isAllMapShowTeamMate = true;
            }

            if (null == mRadarObjArray[(int)i])
            {
                CreateRadarObjByIndex(i, entity);
            }
            else
            {
                mRadarObjArray[(int)i].ReActive(entity);
            }

        }

        //判断全部地图是否包含队伍成员
        mIsAllMapShowTeamMate = !isAllMapShowTeamMate;

        // The flag ends up true only when no teammate entity was found above; FreshTeamMatePoint
        // then passes it to the teammate slots.
        FreshTeamMatePoint();
    }

    private void UpdateAllEnityInRadar()
    {
        // Hands each non-null slot the map sprite size, the original map size and the current zoom
        // from the position tool.
        if (mRadarObjArray == null
            || mAreaPosTool == null)
        {
            return;
        }
        int length = mRadarObjArray.Length;
        for (int i = 0; i < length; i++)
        {
            if (mRadarObjArray[i] == null)
            {
                continue;
            }
            mRadarObjArray[i].OnUpdate(mAreaPosTool.MapSpriteSize,
                                       mAreaPosTool.MapOriSize,
                                       mAreaPosTool.CurrentZoom);
        }
    }

    private void FreshTeamMatePoint()
    {
        if (mRadarObjArray == null)
        {
            return;
        }
        // Only slots in the teammate range whose stored team entity id is still a teammate are
        // touched, and they all receive the current value of mIsAllMapShowTeamMate.
        int startIndex = (byte)EntityType.ET_ALLPLAYER -
                         TeamManager.GetInstance().MaxTeamMateCount;
        for (int i = 0; i < mRadarObjArray.Length; i++)
        {
            if (i < startIndex || mRadarObjArray[i] == null)
            {
                continue;
            }
            if (!TeamManager.GetInstance().IsTeammate(
                    (long)mRadarObjArray[i].mTeamEntityId))
            {
                continue;
            }
            mRadarObjArray[i].UnActive(mIsAllMapShowTeamMate);
        }
    }

    private void CreateRadarObjByIndex(
        byte index, EntityCL entity)
    {
        // Ids outside the array are ignored.
        if (mRadarObjArray == null
            || index < 0 || index >= mRadarObjArray.Length)
        {
            return;
        }
        // Builds the dot under the map parent (or with no parent) at mUserSpriteDepth, then
        // updates it once with zero sizes before the Update timer supplies real ones.
        mRadarObjArray[index] = new UIAreaRadarInfo(index, entity,
                    mParentObj == null ? null : mParentObj.transform,
                    mUserSpriteDepth);
        mRadarObjArray[index].OnUpdate(0, 0, 0);
    }
    #endregion
    #region 事件处理
    /// <summary>
    /// r> 实体增加事件处理
    /// </summary>
    /// <param name="eve">
    ///     实体创建事件,本事件带1个参数
    ///     第0参数: EntityID, 创建的实体的ID
    /// </param>
    private void OnEntityAdded(ClientEvent eve)
    {
        // Reads the entity id as a byte from parameter 0; the invalid id is skipped before any
        // slot is touched.
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        byte entityId = 0;
        eve.GetParameterByte(ref entityId, 0);
        EntityCL entity = EntityManager.GetInstance().GetEntity(entityId);
        if (entityId == (byte)EntityType.ET_INVALID)
        {
            return;
        }

        // Creates a slot for an unseen id; otherwise the existing slot takes the new entity.
        if (mRadarObjArray[entityId] == null)
        {
            //如果是队友的话，在创建
            CreateRadarObjByIndex(entityId, entity);
        }
        else
        {
            mRadarObjArray[entityId].ReActive(entity);
        }

        //判断全部地图是否包含队伍成员
        if (null != entity)
        {
            // The flag ends false either way: for a teammate it is set true and flipped before
            // FreshTeamMatePoint runs, and for anyone else the lookup itself leaves it false.
            mIsAllMapShowTeamMate = TeamManager.GetInstance().IsTeammate(
                                        entity.mEntityID);
            if (mIsAllMapShowTeamMate)
            {
                mIsAllMapShowTeamMate = !mIsAllMapShowTeamMate;
                FreshTeamMatePoint();
            }
        }
    }

    /// <summary>
    /// r> 实体删除事件处理
    /// </summary>
    /// <param name="eve">
    ///     本事件带1个参数
    ///     第0参数: EntityID, 删除的实体的ID
    /// </param>
    private void OnEntityDeleted(ClientEvent eve)
    {
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        byte entityId = 0;
        eve.GetParameterByte(ref entityId, 0);
        //如果是队友的话，找到是否地图里全部显示队伍成员
        if (mRadarObjArray[entityId] == null)
        {
            //如果是队友的话，在创建
            CreateRadarObjByIndex(entityId, null);
            // A deleted id that never had a slot still gets one, created with no entity and then
            // deactivated.
            mRadarObjArray[entityId].UnActive(false);
        }
        else
        {
            // For a teammate, the flag is set true and FreshTeamMatePoint applies it to the
            // teammate slots, and the method returns without deactivating this slot directly.
            // Non-teammates and slots with no entity are deactivated.
            EntityCL entity = mRadarObjArray[entityId].GetRelateEntity();
            if (null != entity)
            {
                mIsAllMapShowTeamMate = TeamManager.GetInstance().IsTeammate(
                                        entity.mEntityID);
                if (mIsAllMapShowTeamMate)
                {
                    FreshTeamMatePoint();
                    return;
                }
            }
            mRadarObjArray[entityId].UnActive(false);
        }
    }

    /// <summary>
    /// r> 实体Icon更新处理
    /// </summary>
    /// <param name="eve">
    ///    本事件带1个参数
    ///    第0参数 -- byte, 需要更新的实体的ID
    /// </param>
    private void UpdateEntityIcon(ClientEvent eve)
    {
        if (null != eve)
        {
            // Nothing happens for the invalid id or for an id with no live entity; otherwise the
            // slot is created, or the existing one is asked to change its icon.
            byte entityId = 0;
            eve.GetParameterByte(ref entityId, 0);
            if(entityId == (byte)EntityType.ET_INVALID)
            {
                return;
            }
            EntityCL entity = EntityManager.GetInstance().GetEntity(entityId);
            if (null == entity)
            {
                return;
            }
            if (mRadarObjArray[entityId] == null)
            {
                //如果是队友的话，在创建
                CreateRadarObjByIndex(entityId, entity);
            }
            else
            {
                mRadarObjArray[entityId].ChangeIcon();
            }
        }
    }
    /// <summary>
    /// r> 更新全部实体的Icon
    /// </summary>
    /// <param name="eve"></param>
    private void UpdateAllEntityIcon(ClientEvent eve)
    {
        // Same walk as ForceFlushUI, run on quest state changes, but ids without an entity are
        // left untouched and existing slots only change their icon.
        if (mRadarObjArray == null)
        {
            return;
        }
        byte i = (byte)EntityType.ET_MIN;
        {
            for (; i < (byte)EntityType.ET_ALLPLAYER; i++)
            {
                //如果是队友的话，在创建
                if (i >= (byte)EntityType.ET_ALLPLAYER - TeamManager.GetInstance().MaxTeamMateCount
                    && mRadarObjArray[(int)i] == null)
                {
                    CreateRadarObjByIndex(i, null);
                    continue;
                }
                EntityCL entity = EntityManager.GetInstance().GetEntity(i);
                if (null == entity)
                {
                    continue;
                }
                if (mRadarObjArray[i] == null)
                {
                    CreateRadarObjByIndex(i, entity);
                }
                else
                {
                    mRadarObjArray[i].ChangeIcon();             
                }
            }
        }
    }
    /// <summary>
    /// r> 场景加载完毕处理
    /// </summary>
    /// <param name="eve"></param>
    private void LoadSceneComplete(ClientEvent eve)
    {
        // After a scene loads, the branch button is enabled or disabled again according to the new
        // scene.
        SetBrachBtnStatus();
    }

    private void SetBrachBtnStatus()
    {
        if (mBranchBtn != null)
        {
            mBranchBtn.isEnabled = CMapManager.GetInstance().IsCanChangeBranch();
        }
    }

    private void OnTokenChange(ClientEvent eve)
    {
        uint entityDataId = 0;
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        // Reads the token holder's dataset id as a uint; every slot whose entity has that dataset
        // id is marked, and every other slot with an entity is unmarked.
        eve.GetParameterUInt32(ref entityDataId, 0);
        //将令牌玩家设置为true，其余则为false
        for (int i = 0; i < mRadarObjArray.Length; i++)
        {
            UIAreaRadarInfo temp = mRadarObjArray[i];
            if (null == temp)
            {
                continue;
            }
            if (null == temp.GetRelateEntity())
            {
                continue;
            }
            if (temp.GetRelateEntity().GetDatasetId() == entityDataId)
            {
                temp.SetTokenPlayer(true);
            }
            else
            {
                temp.SetTokenPlayer(false);
            }
        }
    }
    #endregion
    private void ClearRadarObjArray()
    {
        // Calls Clear on each slot and nulls it; the array itself stays allocated until OnShow
        // replaces it.
        if (mRadarObjArray != null)
        {
            for (int i = 0; i < mRadarObjArray.Length; ++i)
            {
                if (mRadarObjArray[i] == null)
                {
                    continue;
                }
                mRadarObjArray[i].Clear();
                mRadarObjArray[i] = null;
            }
            System.Array.Clear(mRadarObjArray, 0, mRadarObjArray.Length);
        }
    }
#endregion
}
