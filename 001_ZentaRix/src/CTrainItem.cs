/*
 * Drives one training block (XianYuan or MoYuan luck type) on the mount training panel: current
 * and next luck values, battle values, a ring of five stars, the required prop icon and the
 * upgrade button. Awake caches child widgets and subscribes to three manager events, and OnEnable
 * marks this item's type as selected in CMountTrainManager and refreshes it without animation. A
 * refresh runs GetData, FlushDefaultShowIfNoData, ShowStaticInfo and ShowDanymicInfo in that
 * order. The star ring compares the previous star count with cur_start to pick effects. At five
 * stars with enough props, clicking upgrade plays the circle tween first and sends the request
 * after the tween's duration.
 */
using UnityEngine;
using FenteDex;
using Common;
using StringManager = T3StringManager.StringManagerParser;
using ZentaRix;

/// <summary>
/// 负责单项强化信息的显示控制
/// </summary>
public class CTrainItem : MonoBehaviour {
  #region 变量
  /// <summary>
  /// Background sprite names for mMiddleSpriteBg. The normal one is used unless cur_start equals 5,
  /// when a type-specific one is chosen.
  /// </summary>
  private const string C_NORMAL_BG        = "zhongjian4";    //普通状态的背景
  private const string C_XIANYUAN_FIVE_STAR_BG   = "zhongjian2";    //先缘五星的背景
  private const string C_MOYUAN_FIVE_STAR_BG     = "zhongjian3";    //墨缘五星的背景

  /// <summary>
  /// Star sprite names: one for stars not yet reached, and one lit sprite per luck type.
  /// </summary>
  private const string C_NORMAL_STAR      = "7";  //播放光效的白星
  private const string C_XIANYUAN_STAR    = "5";  //先缘点亮的黄星
  private const string C_MOYUAN_STAR      = "6";  //墨缘点亮的红星

  private PBELuckType m_LuckType;
  /// <summary>
  /// Refreshed by GetData from CMountTrainManager. It stays null until the manager has data for
  /// this type, and most Flush methods return early on null.
  /// </summary>
  private PBMsgMountLuck m_MountLuckData;

  private UIGameItemEx2 m_PropIcon;
  private UIButton m_UpdateBtn;
  private UILabel m_BtnLabel;

  private UILabel m_CurDescLabel;    //当前属性文字描述
  private UILabel m_CurValueLabel;   //当前属性值
  private UILabel m_CurBattleLabel;  //当前战斗力

  private GameObject m_NextObj;
  private UILabel m_NextDescLabel;   //下一级属性文字描述
  private UILabel m_NextValueLabel;  //下一级属性值
  private UILabel m_NextBattleLabel; //下一级战斗力

  private GameObject m_MaxLevelObj;  //满级显示

  /// <summary>
  /// The three arrays are allocated together, with five slots each, only when the "OutCircle" child
  /// exists. Slots stay null for any missing XING child.
  /// </summary>
  private UISprite[] mXingSprites = null;  //星星图片
  private UIDynamicEffect[] mOpenEffects = null;  //升星光效
  private UIDynamicEffect[] mCloseEffects = null;  //降星光效

  private UIDynamicEffect mUpdateEffect = null;   //转化没有星变化的光效
  private UIDynamicEffect mNoChangeEffect = null; //转化后没有星变化的光效

  private UISprite mMiddleSpriteBg = null;  //显示星星的特殊背景
  private TweenRotation mOutCircleTR = null;  //外圈的动画
  private TweenRotation mInnerCircleTR = null;  //内圈的动画

  /// <summary>
  /// Set by ShowDanymicInfo. It is true only on the level-up path (FlushShow) and decides whether
  /// the star effects play.
  /// </summary>
  private bool mHasAnim = false;  //当前是否需要动画
  /// <summary>
  /// Star count from the previous SetCircleDisplay call, compared with the new cur_start to choose
  /// between open and close effects.
  /// </summary>
  private int mOldStarCnt = 0;   //记录旧的星星数量

  /// <summary>
  /// Computed in FlushPropItem. Together with five stars it selects the animated path in
  /// OnClickUpdateBtn.
  /// </summary>
  private bool mCanUpdate = false;     //升级所需道具是否足够

  private bool mEveListen = false;
  #endregion

  //------------------------------------------------------------------------------------
  #region 组件函数
  private static System.Text.StringBuilderEx mStrBuilder = new System.Text.StringBuilderEx( 32 );
  private void Awake() {
    var TempObject = ObjectCommon.GetChild(gameObject, "it0", false) ;
    if (TempObject != null)
    {
      m_PropIcon = TempObject.AddComponent<UIGameItemEx2>();
      // Clicking the prop icon opens the prop selection window for this item's type.
      m_PropIcon.SetOnClicked(ClickPropItem);
    }


    m_UpdateBtn = ObjectCommon.GetChildUIButton(gameObject, "shengji");
    // The label is reached through the button's child path.
    m_BtnLabel = ObjectCommon.GetChildUILabel(gameObject, "shengji/Label");

    if (m_UpdateBtn != null)
    {
      EventDelegate.Set(m_UpdateBtn.onClick,  OnClickUpdateBtn);
    }

    mUpdateEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "yuan/effect");
    mNoChangeEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "yuan/effect1");

    TempObject = ObjectCommon.GetChild(gameObject, "p1", false);
    if(TempObject != null){
      m_CurDescLabel = ObjectCommon.GetChildUILabel(TempObject, "l0");
      m_CurValueLabel = ObjectCommon.GetChildUILabel(TempObject, "value");
      m_CurBattleLabel = ObjectCommon.GetChildUILabel(TempObject, "fight");
    }

    m_NextObj = ObjectCommon.GetChild(gameObject, "p2", false);
    if(m_NextObj != null){
      m_NextDescLabel = ObjectCommon.GetChildUILabel(m_NextObj, "l0");
      m_NextValueLabel = ObjectCommon.GetChildUILabel(m_NextObj, "value");
      m_NextBattleLabel = ObjectCommon.GetChildUILabel(m_NextObj, "fight");
    }

    m_MaxLevelObj = ObjectCommon.GetChild(gameObject, "maxLevel", false);

    TempObject = ObjectCommon.GetChild(gameObject, "OutCircle", false);
    if(TempObject != null){
      mOutCircleTR = TempObject.GetComponent<TweenRotation>();
      if(mOutCircleTR != null){
        // The tweens start disabled so they stay still until the five-star click path enables
        // them.
        mOutCircleTR.enabled = false;
      }

      mXingSprites = new UISprite[5];
      mOpenEffects = new UIDynamicEffect[5];
      mCloseEffects = new UIDynamicEffect[5];
      GameObject xingObj = null;

      //取得星星图片和加星光效组
      for(int idx = 1; idx <= 5; ++idx){
        // Children are named XING1 to XING5, and slot idx-1 holds star number idx.
        xingObj = ObjectCommon.GetChild(TempObject, "XING" + idx, false);

        if(xingObj == null){
          continue;
        }

        mXingSprites[idx-1] = xingObj.GetComponent<UISprite>();

        mOpenEffects[idx-1] = ObjectCommon.GetChildComponent<UIDynamicEffect>(xingObj, "effect1");
        mCloseEffects[idx-1] = ObjectCommon.GetChildComponent<UIDynamicEffect>(xingObj, "effect2");
      }
    }

    TempObject = ObjectCommon.GetChild(gameObject, "InnerCircle", false);
    if(TempObject != null){
      mInnerCircleTR = TempObject.GetComponent<TweenRotation>();
      if(mInnerCircleTR != null){
        mInnerCircleTR.enabled = false;
      }
    }

    mMiddleSpriteBg = ObjectCommon.GetChildUISprite(gameObject, "wenli");

    // Subscribed from Awake until OnDestroy, so the handlers also run while the item is disabled.
    // The prop-change and info-change handlers then filter on CurSelectType.
    SetEventListen(true);
  }
  
  //增加与移除事件监听
  private void SetEventListen(bool bListen){
    if(bListen == mEveListen){
      return;
    }

    if(bListen){
      Singleton<ClientEventManager>.GetInstance().AddProcessFunction( GameEventID.GEMountTrainPropSelectChange, FlushPropItem );
      Singleton<ClientEventManager>.GetInstance().AddProcessFunction( GameEventID.GEMountTrainInfoChange, FlushShowImmediatly );
      Singleton<ClientEventManager>.GetInstance().AddProcessFunction( GameEventID.GEMountTrainLevelUp, FlushShow );
      mEveListen = true;
    }else{
      Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMountTrainPropSelectChange, FlushPropItem );
      Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMountTrainInfoChange, FlushShowImmediatly );
      Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMountTrainLevelUp, FlushShow );
      mEveListen = false;
    }
  }
  
  void OnDestroy(){
    if(m_PropIcon != null){
      m_PropIcon.Clear();
    }

    SetEventListen(false);

    // Cancels a SendUpdateRequest still pending from the five-star click animation.
    CancelInvoke();
  }

  void OnEnable(){
    // Enabling this item makes its type the selected one, so the FlushShowImmediatly call that
    // follows passes its CurSelectType check.
    Singleton<CMountTrainManager>.GetInstance().SetSelectType(m_LuckType);
    FlushShowImmediatly(null);
  }
  #endregion


  #region 事件处理
  private void OnClickUpdateBtn(){
    PBMsgMountLuck luckData =  Singleton<CMountTrainManager>.GetInstance().GetPbMsgMountLuckByType(m_LuckType);
    // The request is sent at once when there is no data, the props are short, or fewer than five
    // stars are lit. For example, cur_start 3 sends immediately, while cur_start 5 with mCanUpdate
    // true plays the circle animation first.
    if(luckData == null || !mCanUpdate || luckData.cur_start < 5){
      SendUpdateRequest();
      return;
    }

    if(mOutCircleTR != null){
      mOutCircleTR.enabled = true;
      mOutCircleTR.ResetToBeginning();
      mOutCircleTR.PlayForward();

      // The request is delayed by exactly the outer tween's duration and is invoked by method
      // name.
      Invoke("SendUpdateRequest", mOutCircleTR.duration);
    }

    if(mInnerCircleTR != null){
      mInnerCircleTR.enabled = true;
      mInnerCircleTR.ResetToBeginning();
      mInnerCircleTR.PlayForward();
    }

    if(mUpdateEffect != null){
      mUpdateEffect.OnPlay();
    }

    //播放先缘或者墨缘升到5级后的音效
    CLuckModuleCfg luckCfg = Singleton<CMountTrainManager>.GetInstance().LuckModuleCfg;
    if(luckCfg != null){
      Singleton<AudioManager>.GetInstance().PlayAudioSimple(luckCfg.five_update_music);
    }

    //为了防止连点，在动画播放时，设置按钮不可触发
    SetBtnShowFlag(false);
  }

  //发送升级请求
  private void SendUpdateRequest(){
    // Shows the button again, since the animated path hid it.
    SetBtnShowFlag(true);

    // The manager sends the request for this item's luck type.
    Singleton<CMountTrainManager>.GetInstance().SendUpdateRequest(m_LuckType);
  }

  private void ClickPropItem(UIGameItemEx2 gameItemEx2){
    // Any type other than XianYuan opens the curse selection.
    if(m_LuckType == PBELuckType.eLuckType_XianYuan){
      Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_MountTrainLuck, null, "cst_default_title");
    }else{
      Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_MountTrainCurse, null, "cst_default_title");
    }
    
    
    // The shared selection window opens after its select info has been set above.
    GameUIManager.instance.ShowWindow("skill_select_panel");
  }
  #endregion


  #region 功能函数
  //------------------------------------------------------------------------------------
  //初始化自已的LuckType
  public void InitLuckType(PBELuckType luckType){
    m_LuckType = luckType;
  }
  
  //仅初始化静态信息
  //------------------------------------------------------------------------------------
  public void ShowStaticInfo(){

    // Each of these methods returns early when m_MountLuckData is null, except FlushPropItem,
    // which needs only the icon.
    FlushCurInfo();
    FlushNextInfo();
    FlushBtnInfo();
    // Also recomputes mCanUpdate.
    FlushPropItem();
  }
  
  //取得自已对应类型的数据
  //------------------------------------------------------------------------------------
  private void GetData(){
    // Any type other than MoYuan reads XianYuanData.
    if(m_LuckType == PBELuckType.eLuckType_MoYuan){
      m_MountLuckData = Singleton<CMountTrainManager>.GetInstance().MoYuanData;
    }else{
      m_MountLuckData = Singleton<CMountTrainManager>.GetInstance().XianYuanData;
    }
  }
  
  //如果没有数据，就显示一个默认的
  //------------------------------------------------------------------------------------
  //首次加强列表回来时没有信息，显示默认的空信息
  private void FlushDefaultShowIfNoData(){
    // When data exists, this does nothing. Otherwise it writes zeros and blanks, and because the
    // later flushes return early on null, these defaults remain on screen.
    if(m_MountLuckData != null){
      return;
    }
    
    if(m_CurValueLabel != null){
      m_CurValueLabel.text = "0";
    }
    
    if(m_CurBattleLabel != null){
      m_CurBattleLabel.text = "0";
    }

    if(m_CurDescLabel != null){
      m_CurDescLabel.text = string.Empty;
    }
    
    if(m_MaxLevelObj != null){
      m_MaxLevelObj.SetActive(false);
    }

    if(m_NextObj != null){
      m_NextObj.SetActive(true);
    }

    if(m_NextValueLabel != null){
      m_NextValueLabel.text = "0";
    }
    
    if(m_NextBattleLabel != null){
      m_NextBattleLabel.text = "0";
    }
    
    if(m_NextDescLabel != null){
      m_NextDescLabel.text = string.Empty;
    }

    if(m_UpdateBtn != null){
      // The upgrade button is disabled while there is no data.
      m_UpdateBtn.isEnabled = false;
    }

    if(m_PropIcon != null){
      m_PropIcon.Clear();
    }

    if(mMiddleSpriteBg != null){
      mMiddleSpriteBg.spriteName = C_NORMAL_BG;
    }

    if(mXingSprites != null){
      for(int idx = 0; idx < mXingSprites.Length; ++idx){
        if(mXingSprites[idx] != null){
          mXingSprites[idx].spriteName = C_NORMAL_STAR;
        }
      }
    }
  }
  
  //只刷新自己的层级部分
  //------------------------------------------------------------------------------------
  private void FlushCurInfo(){
    if(m_MountLuckData == null){
      return;
    }

    if(m_CurValueLabel != null){
      m_CurValueLabel.text = m_MountLuckData.cur_luck_value.ToString();
    }

    if(m_CurBattleLabel != null){
      m_CurBattleLabel.text = m_MountLuckData.cur_battle.ToString();
    }

    if(mStrBuilder == null){
      mStrBuilder = new System.Text.StringBuilderEx( 32 );
    }
    mStrBuilder.Length = 0;
    if(m_CurDescLabel != null){
      // The description key is chosen by luck type.
      string key = ( m_LuckType == PBELuckType.eLuckType_MoYuan ) ? "CurseDesc" : "LuckDesc";
      mStrBuilder.Append( StringManager.instance().GetStaticStringVal( key ) );
      mStrBuilder.Append( " " );
      // The "StarDesc" template takes a level and a star count, each passed through
      // GetNumberString. For example, cur_level 2 and cur_start 3 format the number strings for 2
      // and 3.
      mStrBuilder.AppendFormat( StringManager.instance().GetStaticStringVal( "StarDesc" ), ClientCommon.GetNumberString( m_MountLuckData.cur_level ),  ClientCommon.GetNumberString( m_MountLuckData.cur_start ) );
      m_CurDescLabel.text = mStrBuilder.ToString();
    }
  }
  
  //刷新下一级的提升信息部分
  //------------------------------------------------------------------------------------
  private void FlushNextInfo(){
    if(m_MountLuckData == null){
      return;
    }

    // At max level, the max-level object is shown, the next-level block is hidden, and no next
    // values are written.
    if(m_MountLuckData.is_max_level){
      if(m_MaxLevelObj != null){
        m_MaxLevelObj.SetActive(true);
      }

      if(m_NextObj != null){
        m_NextObj.SetActive(false);
      }

      return;
    }

    if(m_MaxLevelObj != null){
      m_MaxLevelObj.SetActive(false);
    }

    if(m_NextObj != null){
      m_NextObj.SetActive(true);
    }

    CLuckModuleCfg luckCfg = Singleton<CMountTrainManager>.GetInstance().LuckModuleCfg;
    
    // The colour tags come from the module config, with fixed literal tags used when the config is
    // missing.
    string upFlag = (luckCfg != null) ? luckCfg.up_color : "[00a33b]";
    string normalFlag = (luckCfg != null) ? luckCfg.normal_color : "[3c1f09]";

    if(m_NextValueLabel != null){
      m_NextValueLabel.text = m_MountLuckData.next_luck_value.ToString();
    }

    if(m_NextBattleLabel != null){
      m_NextBattleLabel.text = m_MountLuckData.next_battle.ToString();
    }

    if(mStrBuilder == null){
      mStrBuilder = new System.Text.StringBuilderEx( 32 );
    }
    mStrBuilder.Length = 0;
    if(m_NextDescLabel != null){
      string key = ( m_LuckType == PBELuckType.eLuckType_MoYuan ) ? "CurseDesc" : "LuckDesc";
      
      mStrBuilder.Append( normalFlag );
      mStrBuilder.Append( StringManager.instance().GetStaticStringVal( key ) );
      // The up colour tag is inserted after the type label only when next_battle exceeds
      // cur_battle, so the star text after it is drawn in that colour.
      if(m_MountLuckData.next_battle > m_MountLuckData.cur_battle){
        mStrBuilder.Append( upFlag );  
      }
      mStrBuilder.Append( " " );
      mStrBuilder.AppendFormat( StringManager.instance().GetStaticStringVal( "StarDesc" ), ClientCommon.GetNumberString( m_MountLuckData.next_level ), ClientCommon.GetNumberString( m_MountLuckData.next_start ) );
      m_NextDescLabel.text = mStrBuilder.ToString();
    }
  }
  
  //刷新显示按钮
  //------------------------------------------------------------------------------------
  private void FlushBtnInfo(){
    if(m_MountLuckData == null){
      return;
    }

    if(m_UpdateBtn != null){
      // The button is enabled unless the item is at max level.
      m_UpdateBtn.isEnabled = !m_MountLuckData.is_max_level;
    }

    if(m_BtnLabel != null){
      if(m_MountLuckData.is_max_level){
        m_BtnLabel.text = StringManager.instance().GetStaticStringVal( "LevelMax" );
      }else{
        // When next_level exceeds cur_level, the advance text is used; otherwise the update text
        // is used. For example, cur_level 2 with next_level 3 gives "LuckAdvanceDesc".
        if(m_MountLuckData.next_level > m_MountLuckData.cur_level){
          m_BtnLabel.text = StringManager.instance().GetStaticStringVal( "LuckAdvanceDesc" );
        }else{
          m_BtnLabel.text = StringManager.instance().GetStaticStringVal( "LuckUpdateDesc" );
        }
      }
    }
  }
  
  //刷新道具按钮
  //------------------------------------------------------------------------------------
  private void FlushPropItem(ClientEvent eve){
    // The event overload acts only for the currently selected type, so only one of the two items
    // refreshes its icon.
    if(Singleton<CMountTrainManager>.GetInstance().CurSelectType != m_LuckType){
      return;
    }

    FlushPropItem();
  }
  private void FlushPropItem(){
    if(m_PropIcon == null){
      return;
    }

    // propName is passed by ref, so the sheet lookup uses whatever name the manager leaves in it
    // after computing the count.
    string propName = Singleton<CMountTrainManager>.GetInstance().GetSelectPropNameByType(m_LuckType);
    int itemCnt = Singleton<CMountTrainManager>.GetInstance().GetLevelUpNeedPropCnt(m_LuckType, ref propName);

    T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByName( propName ) as T3Sheets.ItemSheet;
    int curCnt = Singleton<PlayerInvManager>.GetInstance().GetItemCount( itemSheet, TItemAssemble.enBag );

    // For example, 3 in the bag with 5 needed gives false, and 5 with 5 needed gives true.
    mCanUpdate = (curCnt >= itemCnt);

    m_PropIcon.SetSheet( itemSheet, curCnt, itemCnt );
  }
  
  //立即刷新自已的信息
  //------------------------------------------------------------------------------------
  private void FlushShowImmediatly(ClientEvent eve){
    // GetData runs before the type check, so m_MountLuckData stays current even for the item that
    // is not selected.
    GetData();
    
    if(Singleton<CMountTrainManager>.GetInstance().CurSelectType != m_LuckType){
      return;
    }

    FlushDefaultShowIfNoData();
    ShowStaticInfo();
    // Without animation, any running effects are closed.
    ShowDanymicInfo(false);
  }
  
  //显示升级信息
  //------------------------------------------------------------------------------------
  private void FlushShow(ClientEvent eve){
    // Unlike FlushShowImmediatly, this has no CurSelectType check, so a level-up event refreshes
    // both items with animation.
    GetData();
    FlushDefaultShowIfNoData();

    ShowStaticInfo();
    ShowDanymicInfo(true);
  }
  
  //显示动态信息
  //------------------------------------------------------------------------------------
  private void ShowDanymicInfo(bool hasAnim){
    mHasAnim = hasAnim;

    // On the animated path, effects that are already playing are left running.
    if(!mHasAnim){
      //立即刷新时取消动画播放
      CancelEffectPlay();
    }

    // Rotation is reset on every refresh, including the animated path, so the tweens started on
    // click end at identity.
    CancelRation();

    SetCircleDisplay();
  }
  
  //取消特效的播放
  //------------------------------------------------------------------------------------
  private void CancelEffectPlay(){
    if(mUpdateEffect != null){
      mUpdateEffect.OnClose();
    }
    
    if(mNoChangeEffect != null){
      mNoChangeEffect.OnClose();
    }

    UIDynamicEffect effect = null;
    if(mOpenEffects != null){
      for(int idx = 0; idx < mOpenEffects.Length; ++idx){
        effect = mOpenEffects[idx];
        if(effect != null){
          effect.OnClose();
        }
      }
    }

    if(mCloseEffects != null){
      for(int idx = 0; idx < mCloseEffects.Length; ++idx){
        effect = mCloseEffects[idx];
        if(effect != null){
          effect.OnClose();
        }
      }
    }
  }
  
  //设置按钮的显示状态，避免按钮连点
  //------------------------------------------------------------------------------------
  private void SetBtnShowFlag(bool show){
    if(m_UpdateBtn == null || m_UpdateBtn.gameObject == null){
      return;
    }

    // Calls SetActive only when the state actually changes.
    if(m_UpdateBtn.gameObject.activeSelf != show){
      m_UpdateBtn.gameObject.SetActive(show);
    }
  }
  
  //不让旋转
  //------------------------------------------------------------------------------------
  private void CancelRation(){
    if(mOutCircleTR != null && mOutCircleTR.transform != null){
      mOutCircleTR.transform.localRotation = Quaternion.identity;
      mOutCircleTR.enabled = false;
    }
    
    if(mInnerCircleTR != null && mInnerCircleTR.transform != null){
      mInnerCircleTR.transform.localRotation = Quaternion.identity;
      mInnerCircleTR.enabled = false;
    }
  }
  
  //设置星星的显示
  //------------------------------------------------------------------------------------
  private void SetCircleDisplay(){
    if(m_MountLuckData == null){
      return;
    }

    if(mMiddleSpriteBg != null){
      // At five stars, the type-specific background is used; otherwise the normal one.
      if(m_MountLuckData.type == PBELuckType.eLuckType_XianYuan){
        //五星时的特殊背景
        mMiddleSpriteBg.spriteName = ( m_MountLuckData.cur_start == 5 ) ? C_XIANYUAN_FIVE_STAR_BG : C_NORMAL_BG;
      }else{
        mMiddleSpriteBg.spriteName = ( m_MountLuckData.cur_start == 5 ) ? C_MOYUAN_FIVE_STAR_BG : C_NORMAL_BG;
      }
    }

    CLuckModuleCfg luckCfg = Singleton<CMountTrainManager>.GetInstance().LuckModuleCfg;
    
    UIDynamicEffect effect = null;
    int curStarCnt = m_MountLuckData.cur_start;
    bool playMusic = false;
    if(mXingSprites != null){
      for(int idx = 0; idx < mXingSprites.Length; ++idx)
      {
        if(mXingSprites[idx] == null){
          continue;
        }

        // Stars with an index below cur_start are lit. For example, with cur_start 3, indexes 0 to
        // 2 are lit and indexes 3 and 4 show the normal star.
        if(curStarCnt > idx){
          //已经升级
          mXingSprites[idx].spriteName = ( m_MountLuckData.type == PBELuckType.eLuckType_XianYuan ) ? C_XIANYUAN_STAR : C_MOYUAN_STAR;
        }else{
          //没升级的显示白星
          mXingSprites[idx].spriteName = C_NORMAL_STAR;
        }

        // When there is no animation, or the count is unchanged, no open or close effect plays;
        // with animation, an unchanged count plays the no-change effect instead.
        if(!mHasAnim || mOldStarCnt == curStarCnt){
          //没星变化的动画
          if(mHasAnim && mNoChangeEffect != null){
            mNoChangeEffect.OnPlay();
          }
        }else{
          //灭星光效
          if(mOldStarCnt > curStarCnt && idx >= curStarCnt && idx < mOldStarCnt){
            // Stars that went out play the close effect. For example, going from 4 to 2 stars
            // plays it at indexes 2 and 3. The array is non-null here because it is allocated
            // together with mXingSprites.
            effect = mCloseEffects[idx];
            if(effect != null){
              effect.OnPlay();
            }

            // playMusic limits each call to at most one sound.
            if(!playMusic && luckCfg != null){
              Singleton<AudioManager>.GetInstance().PlayAudioSimple(luckCfg.close_music);
              playMusic = true;
            }
          }
              
          //加星光效
          if(mOldStarCnt < curStarCnt && idx >= mOldStarCnt && idx < curStarCnt){
            // Stars that were gained play the open effect. For example, going from 1 to 3 stars
            // plays it at indexes 1 and 2.
            effect = mOpenEffects[idx];
            if(effect != null){
              effect.OnPlay();
            }
            
            if(!playMusic && luckCfg != null){
              Singleton<AudioManager>.GetInstance().PlayAudioSimple(luckCfg.open_music);
              playMusic = true;
            }
          }
        }
      }
    }

    // Stored for the next comparison, including after non-animated refreshes.
    mOldStarCnt = curStarCnt;

    // Shows the button again, in case the click animation hid it.
    SetBtnShowFlag(true);
  }
  #endregion
}
