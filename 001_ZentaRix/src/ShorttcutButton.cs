/*
 * Drives one on-screen shortcut button that is bound either to a skill slot through ResetSkillSlot
 * or to a medicine type through ResetMedicine. Binding sets m_Type, registers callbacks on the
 * logic object, and decides which branch OnSpring and Update take. Cooldown shows as a gray
 * sprite: StartCD sets its fillAmount to 1, and SkillCDUpdate or MedicineCDUpdate lowers it each
 * frame until it reaches 0. A click reaches OnSpring through the button hook. Once
 * SetRunSpring(true) has removed that hook, Update calls OnSpring every frame while the button is
 * held. The lock overlay, the count and price labels and two particle effects are switched on and
 * off along the way.
 */
using UnityEngine;
using BattleModule;
using FenteDex;

public class ShorttcutButton : MonoBehaviour
{
    public enum ShortCutType
    {
        None = 0,
        UseItem,
        UseSkill,
        UseMedicine,        
    }

    /// <summary>
    /// Starts as None, and only a successful ResetSkillSlot or ResetMedicine changes it. While it
    /// is None, OnSpring and the cooldown branch of Update do nothing.
    /// </summary>
    ShortCutType m_Type = ShortCutType.None;
    SingleSkillLogic m_SingleSkillLogic = null;

    /// <summary>
    /// These hold the values from the previous SkillCDUpdate frame. They are used to catch the
    /// single frame on which the percent reaches 0 or the left time crosses
    /// c_pre_prompt_ready_time.
    /// </summary>
    float m_fLastPercent = 0f;
    float m_fLastLeftTime = 0f;

    MedicineLogic m_MedicineLogic = null;
    UIButton mClickButton = null;
    UISlicedSprite mGraySprite = null;
    GameObject mEffect = null;
    UIIconBaseEx mIcon = null;

    UISlicedSprite slicedSprite = null;
    UILabel m_LeftTimeLabel;
    UILabel m_MedicianNumLabel;
    UILabel m_PriceValueLabel;
    /// <summary>
    /// When true, the click hook is removed and Update calls OnSpring on every frame that mPressed
    /// holds, so a held button repeats its action.
    /// </summary>
    protected bool mRunSpring = false;
    /// <summary>
    /// The press listener sets this. OnDisable clears it, and so does TryToTalkNpc, which stops the
    /// repeat loop in Update.
    /// </summary>
    protected bool mPressed = false;

    GameObject LockGameObj = null;
    UILabel mLockLabel = null;

    /// <summary>
    /// Seconds of cooldown left at which the ready effect starts. For example, a left time that
    /// goes from 0.45 to 0.38 between frames triggers it once.
    /// </summary>
    private const float c_pre_prompt_ready_time = 0.4f;

    protected UIDynamicEffect mReadyParticleSystem = null;
    protected ParticleSystem mCDOverParticleSystem = null;
    
    protected ExUIRichLabel mPriceRichLabel = null;

    void OnDisable()
    {
        // A button that is hidden while held comes back unpressed, so the repeat loop does not
        // resume on its own.
        mPressed = false;
    }

    void OnEnable()
    {

    }

    /// <summary>
    /// Looks up child widgets by fixed names. Any of them may be missing, which is why later
    /// methods check each one for null. It ends with the lock hidden, the gray sprite active but at
    /// fill 0, and both particle effects off.
    /// </summary>
    void Awake()
    {
        mIcon = new UIIconBaseEx();

        mEffect = ObjectCommon.GetChild(this.gameObject, "effect0", false);
        slicedSprite = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "ss3");
        mIcon.SetSprite(slicedSprite);
        
        mClickButton = ObjectCommon.GetChildComponent<UIButton>(this.gameObject, "b1");
        if (mClickButton != null)
        {
            // A click runs OnSpring. SetRunSpring later removes this hook or puts it back.
            EventDelegate.Set(mClickButton.onClick, OnSpring);

            UIEventListener eventListerner = UIEventListener.Get(mClickButton.gameObject);
            // Press and release only record the state in mPressed. The repeated use happens in
            // Update.
            eventListerner.onPress = OnPress;
        }

        GameObject obj = ObjectCommon.GetChild(this.gameObject, "ss4", false);
        if(obj != null) 
        {
            mGraySprite = obj.GetComponent<UISlicedSprite>();
            mGraySprite.fillAmount = 0f;
        }

        m_MedicianNumLabel = ObjectCommon.GetChildUILabel(this.gameObject, "num");

        //显示技能cd   
        m_LeftTimeLabel = ObjectCommon.GetChildUILabel(this.gameObject, "CD");
        if (m_LeftTimeLabel != null)
        {
            m_LeftTimeLabel.text = string.Empty;
        }

        //解锁按纽
        LockGameObj = ObjectCommon.GetChild(this.gameObject, "lock", false);
        if (LockGameObj != null)
        {
           mLockLabel = ObjectCommon.GetChildComponent<UILabel>(LockGameObj, "label");
        }

        mReadyParticleSystem = ObjectCommon.GetChildComponent<UIDynamicEffect>(this.gameObject, "effect");
        mCDOverParticleSystem = ObjectCommon.GetChildComponent<ParticleSystem>(this.gameObject, "ss3/u_xinshouzy_round");

        mPriceRichLabel = ObjectCommon.GetChildComponent<ExUIRichLabel>(this.gameObject, "price");
        SetLockShowFlag(false);
      
        SetGraySpriteShowFlag(true);
        SetReadyParicleSystemShowFlag(false);
        SetCDOverParticleSystemShowFlag(false);
    }
    /// <summary>
    /// Shows or hides the lock overlay. When showing, it resets the widget's alpha to 1, undoing
    /// any value left by OpenLock's alpha tween. It then fills the label with the skill's required
    /// level through the "SkillLevelOpen" format string. Hiding, or showing with no skill, label or
    /// widget, only toggles the overlay object.
    /// </summary>
    void SetLockShowFlag(bool bShow)
    {
        if (LockGameObj == null)
        {
            return;
        }
        LockGameObj.SetActive(bShow);

        if (!bShow || mLockLabel == null || m_SingleSkillLogic == null)
        {
            return;
        }

        UIWidget uiWidget = LockGameObj.GetComponent<UIWidget>();
        if (uiWidget == null)
        {
            return;
        }

        uiWidget.alpha = 1f;
        
        SkillCfgData skillCfgData = m_SingleSkillLogic.GetSkillCfgData();
        if (skillCfgData == null)
        {
            return;
        }

        string _text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SkillLevelOpen");
        mLockLabel.text = string.Format(_text, (int)skillCfgData.m_nNeedLevel);

        mLockLabel.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Hides the lock label and plays the overlay's alpha tween forward. When the tween finishes,
    /// TweenAlphaPlayOver clears JustLearnFlag, so the next FlushSkillIconShow hides the lock
    /// instead of animating it again.
    /// </summary>
    void OpenLock()
    {
        if (LockGameObj == null || m_SingleSkillLogic == null)
        {
            return;
        }

        TweenAlpha tweenAlpha = LockGameObj.GetComponent<TweenAlpha>();
        if (tweenAlpha == null)
        {
            return;
        }

        if (mLockLabel != null)
        {
            mLockLabel.gameObject.SetActive(false);
        }  

        tweenAlpha.enabled = true;
        tweenAlpha.PlayForward();

        // EventDelegate.Set replaces the finish callbacks rather than adding to them, so repeated
        // unlocks leave one handler.
        EventDelegate.Set(tweenAlpha.onFinished, TweenAlphaPlayOver);

    }

    void TweenAlphaPlayOver()
    {
        if (m_SingleSkillLogic != null)
        {
            m_SingleSkillLogic.JustLearnFlag = false;
        }
    }

    /// <summary>
    /// The object is activated or deactivated only when its state differs. Play restarts on every
    /// call with true, even if the effect is already showing.
    /// </summary>
    void SetReadyParicleSystemShowFlag(bool bShow)
    {
        if (mReadyParticleSystem == null)
        {
            return;
        }

        if (mReadyParticleSystem.gameObject.activeSelf != bShow)
        {
            mReadyParticleSystem.gameObject.SetActive(bShow);
        }

        if (bShow)
        {
            mReadyParticleSystem.OnPlay(-1);
        }
    }

    void OnPress(GameObject gameObj, bool isPressed)
    {
        mPressed = isPressed;
    }

    /// <summary>
    /// Follows the same pattern as SetReadyParicleSystemShowFlag, for the effect shown while no
    /// cooldown is running.
    /// </summary>
    void SetCDOverParticleSystemShowFlag(bool bShow)
    {
        if (mCDOverParticleSystem == null)
        {
            return;
        }

        if (mCDOverParticleSystem.gameObject.activeSelf != bShow)
        {
            mCDOverParticleSystem.gameObject.SetActive(bShow);
        }

        if (bShow)
        {
            mCDOverParticleSystem.Play();
        }
    }

    void SetGraySpriteShowFlag(bool bShow)
    {
        if (mGraySprite == null || mGraySprite.gameObject.activeSelf == bShow)
        {
            return;
        }
        mGraySprite.gameObject.SetActive(bShow);
    }

    void ReadyParticleSystemShowUpdate()
    {
        
    }

    public void ClearItem()
    {
        if (mIcon == null)
        {
            return;
        }

        mIcon.Clear();
    }

    /// <summary>
    /// In run-spring mode the click hook is removed. Otherwise a click would fire OnSpring once
    /// more on top of the per-frame calls Update makes while the button is held. Turning the mode
    /// off restores the hook.
    /// </summary>
    public void SetRunSpring(bool runSpring)
    {
        mRunSpring = runSpring;

        if (mClickButton == null)
        {
            return;
        }

        if (!runSpring)
        {
            EventDelegate.Set(mClickButton.onClick, OnSpring);
        }
        else
        {
            mClickButton.onClick.Clear();
        }        
    }

    /// <summary>
    /// Handles the low HP/MP event. The event's first bool parameter decides whether the effect0
    /// child is shown.
    /// </summary>
    void PromptUseItemEffect(ClientEvent eve)
    {
        if (mEffect == null)
        {
            return;
        }

        bool bShow = false;
        eve.GetParameterBool(ref bShow, 0);
        mEffect.SetActive(bShow);
    }

    void OnCountChanged(ClientEvent eve)
    {

    }
    

    void AddMedicineEvent()
    {
        if (m_MedicineLogic == null)
        {
            return;
        }

        //体力不足刷新
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUserHpOrMpTooLow, PromptUseItemEffect);
        // The removal just above prevents a duplicate registration when ResetMedicine runs more
        // than once.
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEUserHpOrMpTooLow, PromptUseItemEffect);
    }

    /// <summary>
    /// Sets the icon from the medicine's item sheet, then refreshes the count, grey state and price
    /// through FlushMedicineNum.
    /// </summary>
    public void FlushMedicineIconShow()
    {
        if (m_MedicineLogic == null)
        {
            return;
        }

        //! set medicine icon
        T3Sheets.ItemSheet itemSheet = m_MedicineLogic.GetItemSheet();
        if (itemSheet != null && mIcon != null)
        {
            mIcon.SetIcon(itemSheet.m_Atlas, itemSheet.m_Icon, DefaultIconType.DIT_Item);
        }
       
        FlushMedicineNum();
    }

    /// <summary>
    /// Binds the button to the skill in the given slot. If the slot has no skill, a MagicWeapon
    /// button is hidden and any other button only loses its icon and lock, while m_Type stays
    /// unchanged. Otherwise it hooks startCD and OnCostValidate so the skill logic can start the
    /// gray cover and grey the icon. It also shows the cooldown-over effect when the skill is not
    /// cooling down.
    /// </summary>
    public void ResetSkillSlot(EmSkillSlot slot)
    {
        m_SingleSkillLogic = SkillManager.GetInstance().GetSingleSkillLogic((int)slot);
        
        if (m_SingleSkillLogic == null)
        {
            if (slot == EmSkillSlot.MagicWeapon)
            {
                this.gameObject.SetActive(false);
            }
            else
            {

                if (mIcon != null)
                {
                    mIcon.Clear();
                    SetLockShowFlag(false);
                }             
            }
            return;
        }

        // Slot 5 gets a circular-fill hook on its icon sprite, and the sprite is handed to mIcon
        // again after the hook is attached.
        if (m_SingleSkillLogic.GetSlot() == 5 && null != slicedSprite)
        {
            slicedSprite.onPostFill = ExUIRichCommon.ChangeSimpleSpriteToCircle;
            if (mIcon != null)
            {
                mIcon.SetSprite(slicedSprite);
            }          
        }
        this.gameObject.SetActive(true);
        m_Type = ShortCutType.UseSkill;

        // These plain assignments replace any delegate the skill logic already held. Only the
        // button bound most recently to a skill receives its callbacks.
        m_SingleSkillLogic.startCD = this.StartCD;
        m_SingleSkillLogic.OnCostValidate = this.OnCostValidate;

        if (!m_SingleSkillLogic.IsCD())
        {
            SetCDOverParticleSystemShowFlag(true);
        }
        else
        {
            SetCDOverParticleSystemShowFlag(false);
        }
        
    }    

    /// <summary>
    /// Binds the button to the current medicine of the given type, or hides the button if there is
    /// none. It registers the cooldown, count and money callbacks, then syncs the cooldown display
    /// at once. If the medicine is not ready, StartCD covers the icon fully and MedicineCDUpdate
    /// shrinks the cover from the next frame on.
    /// </summary>
    public void ResetMedicine(EmMedicineType medicineType)
    {
        m_MedicineLogic = MedicineManager.GetInstance().GetCurMedicineLogic(medicineType);
        
        if (m_MedicineLogic == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);

        m_Type = ShortCutType.UseMedicine;

        MedicineManager.GetInstance().RegisterPlayerStartCDCallBack(this.MedicineStartCD);
        m_MedicineLogic.RegisterCounntChangeCallBack(this.FlushMedicineNum);
        m_MedicineLogic.RegisterMoneyChangeCallBack(this.FlushPriceRichLabel);

        // Readiness here is read for PlayerMedicine, as is the per-frame percent in
        // MedicineCDUpdate.
        bool _isCD = !MedicineManager.GetInstance().IfMedicineReady(EmMedicineType.PlayerMedicine);
        
        if (_isCD)
        {

            MedicineStartCD();
            SetCDOverParticleSystemShowFlag(false);
        }
        else
        {
            SetCDOverParticleSystemShowFlag(true);
        }
        AddMedicineEvent();
    }

    void MedicineStartCD()
    {
        if (m_MedicineLogic == null)
        {
            return;
        }

        StartCD();
    }

    /// <summary>
    /// Shows the count, greys the icon when the count is 0 or less, and shows the price text only
    /// in that case. For example, a count of 0 shows the price and a count of 3 clears it.
    /// </summary>
    void FlushMedicineNum()
    {
        if (m_MedicineLogic == null)
        {
            return;
        }

        int medicineCnt = m_MedicineLogic.GetMedicineCnt();
        SetMedicianNum(medicineCnt);

        bool _bisMedicineEnough = medicineCnt > 0;


        if (mIcon != null) {
            mIcon.SetGrey(!_bisMedicineEnough);
        }

        if (mPriceRichLabel != null)
        {
            mPriceRichLabel.text = (_bisMedicineEnough ? "":m_MedicineLogic.GetPriceDescription());
        }
    }

    /// <summary>
    /// Runs through the money-change callback. It repeats only the price part of FlushMedicineNum
    /// and leaves the count label and icon untouched.
    /// </summary>
    void FlushPriceRichLabel()
    {
        if (m_MedicineLogic == null || mPriceRichLabel == null)
        {
            return;
        }

        int medicineCnt = m_MedicineLogic.GetMedicineCnt();

        bool _bisMedicineEnough = medicineCnt > 0;

        mPriceRichLabel.text = (_bisMedicineEnough ? "" : m_MedicineLogic.GetPriceDescription());
    }


    /// <summary>
    /// Covers the icon fully. Both per-frame updaters do nothing while fillAmount is 0, so without
    /// this call they never start counting down.
    /// </summary>
    void StartCD()
    {
        if (mGraySprite != null)
        {
            mGraySprite.fillAmount = 1.0f;
        }

        SetCDOverParticleSystemShowFlag(false);
    }

    /// <summary>
    /// Sets the skill icon and then picks the lock state. A skill with MasterFlag false shows the
    /// lock. A just-learned skill shows the lock and plays the unlock fade. Any other skill hides
    /// the lock.
    /// </summary>
    public void FlushSkillIconShow()
    {
        if (m_SingleSkillLogic == null)
        {
            return;
        }

        SkillUIInfoData skillUIInfoData = m_SingleSkillLogic.GetSkillUIInfoData();
        if (skillUIInfoData != null && mIcon!=null)
        {
            mIcon.SetIcon(skillUIInfoData.m_sAtlas, skillUIInfoData.m_sIcon, DefaultIconType.DIT_Item);
        }

        if (!m_SingleSkillLogic.MasterFlag)
        {
            this.SetLockShowFlag(true);          
        }
        else
        {
            if (m_SingleSkillLogic.JustLearnFlag)
            {
                this.SetLockShowFlag(true);
                OpenLock();
            }
            else
            {
                this.SetLockShowFlag(false);
            }
        }     
    }

    void OnCostValidate(bool validate)
    {
        if (mIcon == null) { return; }
        // The flag goes to SetGrey unchanged, so true greys the icon.
        mIcon.SetGrey(validate);
    }

    public void OnSpring()
    {        
        // Dispatches on the bound type. With None, a click does nothing.
        switch (m_Type)
        {
            case ShortCutType.UseSkill:
                OnSpringSkill();
                break;

            case ShortCutType.UseMedicine:
                OnUseMedicine();
                break;
        }
    }    

    void SetMedicianNum(int count)
    {
        if(m_MedicianNumLabel == null)
        {
            return;
        }

        m_MedicianNumLabel.text = count.ToString();
        if(m_MedicianNumLabel != null)
        {
            NGUITools.SetActive(m_MedicianNumLabel.gameObject, true);
        }
    }

    /// <summary>
    /// Uses the bound skill only after two checks pass: the AI controller's use-skill condition,
    /// and MasterFlag, which shows SKILL_IS_LOCK when false. The two SkillManager prompt flags are
    /// true only for the duration of the use call and are reset afterwards. UserAIManager is
    /// cleared at the end.
    /// </summary>
    void OnSpringSkill()
    {
        if (m_SingleSkillLogic == null)
        {
            return;
        }

        //战神状态
        bool _bIsWarModelActive = AIController.GetInstance().CheckUseSkillCondition(true);
        if(!_bIsWarModelActive)
        {
            return;
        }
        //技能封印检测
        if (!m_SingleSkillLogic.MasterFlag)
        {
            Common.MessageCodeMgr.GetInstance().ShowMessage("SKILL_IS_LOCK");
            return;
        }

        SkillManager.GetInstance().NeedPromptNoTarget = true;
        SkillManager.GetInstance().NeedPromptUseSkillFailCause = true;

        // The normal-attack slot first tries to talk to a nearby NPC and attacks only if that does
        // not happen.
        if (m_SingleSkillLogic.GetSlot() == (int)EmSkillSlot.NormalAttack)
        {
            DoNormalAttack();
        }
        else
        {
            RealUseSkill(m_SingleSkillLogic.GetSlot());
        }

        SkillManager.GetInstance().NeedPromptNoTarget = false;
        SkillManager.GetInstance().NeedPromptUseSkillFailCause = false;

        UserAIManager.GetInstance().Clear();
    }

    void DoNormalAttack()
    {
        if(TryToTalkNpc())
        {
            return;
        }

        RealUseSkill((int)EmSkillSlot.NormalAttack);
    }

    /// <summary>
    /// Nothing is used when PromptCancelSpecialBattleStatus returns true. Otherwise the slot's
    /// skill is requested with 0 and null as the remaining arguments.
    /// </summary>
    void RealUseSkill(int skillSlot)
    {
        if (BattleManager.GetInstance().PromptCancelSpecialBattleStatus())
        {
            return;
        }

        SkillManager.GetInstance().UseSkill((int)skillSlot, 0, null);
    }

   /// <summary>
   /// Returns true when it started a conversation, which replaces the normal attack. It returns
   /// false when there is no user, the user is in combat, or no talkable entity is near. It also
   /// returns false when an attackable target within 25 wins the distance checks below.
   /// </summary>
   bool TryToTalkNpc()
    {
        //! 异常情况，并且判断用户是否处于战斗状态           
        UserEntity user = EntityManager.GetInstance().GetUserEntity();
        if (user == null || user.IsCombatStatus())
        {
            return false;
        }

        //! 是否有可聊天，有则选中
        CharacterEntity nearCanTalkEntity = UserController.GetInstance().GetNearCanTalkEntity();
        if (nearCanTalkEntity == null)
        {
            return false;
        }

        //! 如果有自动攻击目标，这时进入聊天会停止自动攻击
        CharacterEntity entity = AttackModeManager.GetNearestCanAttackEntity(user,
                (Common.TAttactMode)user.GetAttackMode(),
                (Common.TAttactTargetType)user.GetAttackTargetType(), 25f);

        if (entity != null)
        {
            float attackDisSQ = BattleAsset.GetDistanceSquare(entity.GetPosition(), user.GetPosition());
            float talkDisSQ = BattleAsset.GetDistanceSquare(nearCanTalkEntity.GetPosition(), user.GetPosition());
            // An NPC farther away than the attack target keeps the attack. When the distances are
            // equal, the talk goes ahead.
            if (talkDisSQ > attackDisSQ)
            {
                return false;
            }
            // A squared distance is compared directly with the setting, so the setting works in
            // squared units. For example, a target 3 away gives 9, and with a setting of 16 the
            // talk is refused.
            if (attackDisSQ < xyjClient.Setting.CannotAutoTalkNpcDis)
            {
                return false;
            }
        }

        // Stops the AI controller before selecting the NPC and starting the talk. mPressed is
        // cleared so a held button in run-spring mode stops firing.
        AIController.GetInstance().Stop();

        user.Selection = nearCanTalkEntity.GetSlot();
        UserController.GetInstance().TalkToCharacterEntity();

        mPressed = false;

        return true;
    }


   /// <summary>
   /// Refuses when the user is dead. When the medicine is in stock, it also refuses if both HP and
   /// MP are full. With a count of 0 or less, the full-bars check is skipped and the use request
   /// still goes to MedicineManager.
   /// </summary>
   void OnUseMedicine()
   {
       if (m_MedicineLogic == null)
       {
           return;
       }

       UserEntity userEntiry = EntityManager.GetInstance().GetUserEntity();

       if (userEntiry != null && userEntiry.EntityIsDead())
       {
           Common.MessageCodeMgr.GetInstance().ShowMessage("OP_DENY_DEATH");
           return;
       }

       int _Cnt = m_MedicineLogic.GetMedicineCnt();
       if (_Cnt > 0)
       {
           UserEntity user = EntityManager.GetInstance().GetUserEntity();
           if (user == null) { return; }

           int curHp = user.GetBars().mCurHP;
           int maxHp = user.GetBars().mMaxHP;
           int curMp = user.GetBars().mCurMP;
           int maxMp = user.GetBars().mMaxMP;
           if (curHp >= maxHp && curMp >= maxMp)
           {
               Common.MessageCodeMgr.GetInstance().ShowMessage("ITME_LIMIT_HP_FULL");
               return;
           }
       }

       MedicineManager.GetInstance().UseMedicine(m_MedicineLogic.m_MedicineType, true, true);
   }


   /// <summary>
   /// Runs the held-button repeat first, then the cooldown refresh for the bound type.
   /// </summary>
   void Update()
   {
       if (mRunSpring && mPressed)
       {
           OnSpring();
       }

       switch (m_Type)
       {
           case ShortCutType.UseSkill:
               SkillCDUpdate();

               break;

           case ShortCutType.UseMedicine:
               MedicineCDUpdate();

               break;
       }
       ReadyParticleSystemShowUpdate();
   }

    /// <summary>
    /// Runs only while the cover is above 0 and sets it to the manager's remaining percent. Once
    /// the manager reports ready, it snaps the cover to 0, which also stops further updates until
    /// StartCD runs again.
    /// </summary>
    void MedicineCDUpdate()
   {
       if(m_MedicineLogic!=null && mGraySprite != null && mGraySprite.fillAmount > 0.0f)
       {
           mGraySprite.fillAmount = MedicineManager.GetInstance().GetLeftPercent(EmMedicineType.PlayerMedicine);

           if (MedicineManager.GetInstance().IfMedicineReady(EmMedicineType.PlayerMedicine))
           {
               mGraySprite.fillAmount = 0.0f;
           }
       }
   }

    /// <summary>
    /// Returns once the cover is about 0, so a new cooldown shows only after StartCD sets the cover
    /// back to 1. Each frame it compares against the previous frame's values to fire one-shot
    /// effects. The cooldown-over effect fires when the percent drops from above 0 to exactly 0.
    /// The ready effect fires when the left time crosses 0.4, so going from 0.5 to 0.3 triggers it
    /// while going from 0.2 to 0.1 does not.
    /// </summary>
    void SkillCDUpdate()
   {
       if (m_SingleSkillLogic == null || mGraySprite == null) { return; }
       if(Mathf.Approximately(mGraySprite.fillAmount, 0.0f))
       {
           return;
       }

       float _percent = m_SingleSkillLogic.GetCDPercent();

       if (m_fLastPercent > 0.0f && _percent == 0.0f)
       {
           SetCDOverParticleSystemShowFlag(true);
       }

       float _leftTime = m_SingleSkillLogic.GetLeftCDTime();

       if(m_fLastLeftTime > c_pre_prompt_ready_time && _leftTime <= c_pre_prompt_ready_time)
       {
           SetReadyParicleSystemShowFlag(true);
       }

       if (m_LeftTimeLabel != null)
       {
           float time = m_SingleSkillLogic.GetLeftCDTime();
           // F1 keeps one decimal, so 2.36 becomes "2.4". At 0 or below, the label is emptied
           // instead.
           m_LeftTimeLabel.text = time.ToString("F1");
           if (time <= 0.0f)
           {
               m_LeftTimeLabel.text = string.Empty;
           }
       }


       mGraySprite.fillAmount = _percent;
       m_fLastPercent = _percent;
       m_fLastLeftTime = m_SingleSkillLogic.GetLeftCDTime();
   }   
}
