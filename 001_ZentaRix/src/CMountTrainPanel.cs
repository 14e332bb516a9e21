/*
 * Shows the mount training panel: the current mount's avatar, name and level on the left, and two
 * CTrainItem blocks for the XianYuan and MoYuan luck types. Awake caches child widgets, registers
 * the avatar sprite with AvatarManager, wires the help button and attaches the two CTrainItem
 * components. OnShow resolves the mount unit from MountManager's current slot, fills the left
 * side, then subscribes to the train-info-change and level-up events. Those events refresh only
 * the two value labels, from the shared data in CMountTrainManager. OnClose hides the avatar and
 * unsubscribes, and OnRemove drops the cached references.
 */
using UnityEngine;
using FenteDex;
using Common;
using StringManager = T3StringManager.StringManagerParser;
using ZentaRix;

public class CMountTrainPanel : GameUIPanelBase {
  #region 变量
  /// <summary>
  /// Resolved in OnShow. It can be null, and then FlushLeftShowInfo shows the default values
  /// instead of mount data.
  /// </summary>
  private MountUnit m_CurMountUnit;

  private UILabel m_MountNameLabel;
  private UILabel m_MountLevelLabel;
  private UISlicedSprite m_MountSprite;

  private UILabel m_XianYuanLabel;
  private UILabel m_MoYuanLabel;

  private CTrainItem m_XianYuanInfo;
  private CTrainItem m_MoYuanInfo;

  /// <summary>
  /// Records whether FlushShow is currently registered, so SetEventListen adds or removes the
  /// handlers only once per state change.
  /// </summary>
  private bool mEveListen = false;
  #endregion


  #region 组件函数
  void Awake() {
    m_MountLevelLabel = ObjectCommon.GetChildUILabel( gameObject, "lv1" );

    GameObject showContext = ObjectCommon.GetChild( gameObject, "show", false );
    if ( showContext != null )
    {
      m_MountNameLabel = ObjectCommon.GetChildUILabel( showContext, "name" );
      
      m_XianYuanLabel = ObjectCommon.GetChildUILabel( showContext, "l0" );
      m_MoYuanLabel = ObjectCommon.GetChildUILabel( showContext, "l1" );

      m_MountSprite = ObjectCommon.GetChildUISlicedSprite( showContext, "Renwuguadian" );
      // The sprite is registered here once. FlushMountFashionAvatarShow later passes this same
      // sprite to CreateMountAvatar.
      Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_MountSprite, "mount_panel", true);
    }

    UIButton btn = null;
    
    GameObject windowContext = ObjectCommon.GetChild( gameObject, "Window1", false );
    if ( windowContext != null ) {
      btn = ObjectCommon.GetChildUIButton( windowContext, "Btn1" );
      if(btn != null){
        EventDelegate.Set(btn.onClick, OnClickHelpBtn);
      }
    }//帮助按钮

    GameObject xyInfoObj = ObjectCommon.GetChild(gameObject, "xianyuan", false);
    if ( xyInfoObj != null ) {
      // The component is added at runtime rather than placed on the prefab, and its luck type
      // decides which manager data and events the item answers to. Each of the two items gets a
      // different type.
      m_XianYuanInfo = xyInfoObj.AddComponent<CTrainItem>();
      if(m_XianYuanInfo != null){
        m_XianYuanInfo.InitLuckType(PBELuckType.eLuckType_XianYuan);
      }
    }

    GameObject myInfoObj = ObjectCommon.GetChild(gameObject, "moyuan", false);
    if ( myInfoObj != null ) {
      m_MoYuanInfo = myInfoObj.AddComponent<CTrainItem>();
      if(m_MoYuanInfo != null){
        m_MoYuanInfo.InitLuckType(PBELuckType.eLuckType_MoYuan);
      }
    }
  }

  public override void OnShow( object showParam = null ) {
    // Uses the slot ID that MountManager holds as current. A null result makes the left side fall
    // back to defaults.
    m_CurMountUnit = Singleton<MountManager>.GetInstance().GetMountUnitBySlotID(Singleton<MountManager>.GetInstance().m_CurMountSlotId);
    
    FlushLeftShowInfo();

    // Subscribes after the first flush. Because of the mEveListen guard, repeated OnShow calls
    // register the handlers only once.
    SetEventListen(true);
  }

  /// <summary>
  /// Drops cached widget references only. Event unsubscription happens in OnClose.
  /// </summary>
  public override void OnRemove() {
    m_MountNameLabel = null;
    m_MountLevelLabel = null;
    m_MountSprite = null;

    m_XianYuanLabel = null;
    m_MoYuanLabel = null;

    m_XianYuanInfo = null;
    m_MoYuanInfo = null;
  }

  /// <summary>
  /// Hides the avatar; FlushMountFashionAvatarShow reactivates it the next time a mount unit is
  /// present.
  /// </summary>
  public override void OnClose () {
    if (m_MountSprite != null) {
      m_MountSprite.gameObject.SetActive(false);
    }

    SetEventListen(false);
  }
  #endregion


  #region 功能函数
  //------------------------------------------------------------------------------------
  //刷新左侧的显示信息
  private void FlushLeftShowInfo(){
    // Without a mount unit, only the labels are reset. The avatar is not created, and the sprite
    // keeps its current active state.
    if(m_CurMountUnit == null){
      FlushDefaultShow();
      return;
    }

    FlushMountFashionAvatarShow();
    FlushFashionName();
    FlushMountLevel();
    FlushDataLabel();
  }
  
  //没有坐骑数据时，显示默认信息
  //------------------------------------------------------------------------------------
  private void FlushDefaultShow(){
    if(m_MountNameLabel != null){
      m_MountNameLabel.text = string.Empty;
    }

    if(m_MountLevelLabel != null){
      // The level shows "0" rather than an empty string.
      m_MountLevelLabel.text = "0";
    }

    if(m_XianYuanLabel != null){
      m_XianYuanLabel.text = string.Empty;
    }

    if(m_MoYuanLabel != null){
      m_MoYuanLabel.text = string.Empty;
    }
  }
  
  //坐骑时装avatar模型显示
  //------------------------------------------------------------------------------------
  private void FlushMountFashionAvatarShow(){
    if(m_CurMountUnit == null){
      return;
    }

    if (m_MountSprite != null) {
      m_MountSprite.gameObject.SetActive(true);
    }
    
    // The same show index, cast to int, picks the avatar here and the fashion name in
    // FlushFashionName.
    Singleton<AvatarManager>.GetInstance().CreateMountAvatar(m_MountSprite, m_CurMountUnit.m_Sheet, (int)m_CurMountUnit.m_ShowIndex);
  }
  
  //刷新坐骑名字
  //------------------------------------------------------------------------------------
  private void FlushFashionName() {
    if(m_MountNameLabel != null && m_CurMountUnit != null) {
      // The name is taken from the slot that matches the current show index.
      m_MountNameLabel.text = m_CurMountUnit.GetShowFashionName( m_CurMountUnit.GetSlotByShowType((int) m_CurMountUnit.m_ShowIndex) );
    }
  }		
  
  //刷新数值
  //------------------------------------------------------------------------------------
  private void FlushMountLevel() {
    if(m_MountLevelLabel == null || m_CurMountUnit == null){
      return;
    }

    m_MountLevelLabel.text = m_CurMountUnit.m_level.ToString();
  }

  //增加与移除事件监听
  private void SetEventListen(bool bListen){
    // Does nothing when the requested state already matches.
    if(bListen == mEveListen){
      return;
    }

    if(bListen){
      // Both events go to FlushShow, which refreshes only the luck value labels, not the avatar,
      // name or level.
      Singleton<ClientEventManager>.GetInstance().AddProcessFunction( GameEventID.GEMountTrainInfoChange, FlushShow );
      Singleton<ClientEventManager>.GetInstance().AddProcessFunction( GameEventID.GEMountTrainLevelUp, FlushShow );
      mEveListen = true;
    }else{
      Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMountTrainInfoChange, FlushShow );
      Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMountTrainLevelUp, FlushShow );
      mEveListen = false;
    }
  }
  #endregion


  #region 事件处理
  /// <summary>
  /// The event payload is ignored.
  /// </summary>
  private void FlushShow(ClientEvent eve){
    FlushDataLabel();
  }

  private void FlushDataLabel(){
    // Reads the same manager data that each CTrainItem reads, so the labels and the items show
    // matching values.
    PBMsgMountLuck xianyuanData = Singleton<CMountTrainManager>.GetInstance().XianYuanData;
    PBMsgMountLuck moyuanData = Singleton<CMountTrainManager>.GetInstance().MoYuanData;

    if(m_XianYuanLabel != null){
      if(xianyuanData == null){
        m_XianYuanLabel.text = string.Empty;
      }else{
        // The string-table template takes one argument, cur_luck_value. The MoYuan label below
        // uses the "CurseValue" key with its own cur_luck_value.
        m_XianYuanLabel.text = string.Format( StringManager.instance().GetStaticStringVal( "LuckValue" ), xianyuanData.cur_luck_value.ToString() );
      }
    }

    if(m_MoYuanLabel != null){
      if(moyuanData == null){
        m_MoYuanLabel.text = string.Empty;
      }else{
        m_MoYuanLabel.text = string.Format( StringManager.instance().GetStaticStringVal( "CurseValue" ), moyuanData.cur_luck_value.ToString() );
      }
    }
  }

  private void OnClickHelpBtn(){
    // Opens the help window keyed "mount_train" with index 0.
    Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow( "mount_train", 0 );
  }
  #endregion
}
