/*
 * Drives a pet detail panel that shows the current pet's avatar, name, score, life, experience,
 * grade effect and six aptitude bars, and routes its buttons to PetManager requests or to other
 * windows. Awake binds every widget under "Anchor/zizhi" once. OnShow redraws right away and then
 * subscribes FlushUI to the battle-pet refresh event, and OnClose unsubscribes it. Each redraw
 * first resets widgets to placeholders in ClearInfo, then fills them from PetManager.m_CurPetInfo
 * and its PetSheet through SetAvatarPet. m_petSheet is cached by that fill and read later by the
 * preview button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using ZentaRix;
using T3MsgHandle;
using T3StringManager;

/// <summary>
/// 资质与培养
/// </summary>
public class CPetTrainPanel : GameUIPanelBase
{
    #region Member Data

    /// <summary>
    /// Sets the size of mApBar and the number of "P0/BarN" sliders Awake looks up (Bar0 to Bar5).
    /// InitPrece fills indices 0 to 5 by hand, so changing this value means editing that method as
    /// well.
    /// </summary>
    private const int MAXGROW = 6;

    /// <summary>
    /// Root of all widgets bound in Awake. If it is missing, Awake returns before binding anything,
    /// and every other widget field stays null.
    /// </summary>
    private GameObject mZiZhiObj;
    //形象面板
    private UISlicedSprite mAvatarSprite;
    //难度类型
    private UILabel mPetType;
    //名称
    private UILabel mPetName;
    //战力
    private UILabel mPetPower;
    //生命
    private UILabel mPetLife;
    /// <summary>
    /// Shows the pet's savvy value, scaled down by 10000 in InitPrece, and reset to "0" by
    /// ClearInfo.
    /// </summary>
    private UILabel mPetUnder;
    /// <summary>
    /// Shows the sheet's ActiveLevel through the "BuildLv" format string. ClearInfo blanks it.
    /// </summary>
    private UILabel mPetTakeLevel;

    /// <summary>
    /// Grade effect children found under "P1/leixing", named "0", "1" and so on. SetPetGrowStyle
    /// shows only the one whose name matches the pet's grade.
    /// </summary>
    private List<GameObject> m_PetGrows;
    
    /// <summary>
    /// Caption of the fight button. RefreshBtnSprite rewrites it to match the three actions
    /// OnClickFightBtn can take.
    /// </summary>
    private UILabel mFightBtnLabel;

    private UISlider mLifeBar;
    private UILabel mLifeLabel;

    private UISlider mExpBar;
    private UILabel mExpLabel;

    /// <summary>
    /// Sheet of the pet last drawn by SetAvatarPet. It is kept between redraws and read by
    /// OnClickPreviewPet, so it may be null or left over from an earlier fill.
    /// </summary>
    private PetSheet m_petSheet;

    #endregion

    #region Inherited

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {
        // Every lookup below is relative to this node. An early return leaves mApBar holding
        // default structs with null members, which ClearInfo and InitPrece already guard against.
        mZiZhiObj = ObjectCommon.GetChild(gameObject, "Anchor/zizhi");
        if (mZiZhiObj == null)
        {
            return;
        }

        //添加头像
        mAvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(mZiZhiObj, "P1/Show/Renwuguadian");
        // Registers the sprite under the key "pet_train_panel". The pet model is created into it
        // later by SetAvatarPet and dropped again by ClearPet.
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "pet_train_panel", true);

        UIButton mVerFightBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn0");
        if (mVerFightBtn != null)
        {
            EventDelegate.Set(mVerFightBtn.onClick, OnClickFightBtn);
            mFightBtnLabel = ObjectCommon.GetChildUILabel(mVerFightBtn.gameObject, "Label");
        }
        mPetType = ObjectCommon.GetChildUILabel(mZiZhiObj, "P1/l1");
        mPetName = ObjectCommon.GetChildUILabel(mZiZhiObj, "P1/name");
        mPetPower = ObjectCommon.GetChildUILabel(mZiZhiObj, "P1/l2");
        GameObject petGrowUI = ObjectCommon.GetChild(mZiZhiObj, "P1/leixing");
        if (petGrowUI != null && petGrowUI.transform != null)
        {
            m_PetGrows = new List<GameObject>();
            // Looks children up by index name ("0", "1", ...), not by position. A child with any
            // other name is skipped and never toggled.
            int i = petGrowUI.transform.childCount;
            for (int j = 0; j < i; j++)
            {
                GameObject child = ObjectCommon.GetChild(petGrowUI, j + "");
                if (child == null)
                {
                    continue;
                }
                // All grade effects start hidden until SetPetGrowStyle turns on the matching one.
                child.SetActive(false);
                m_PetGrows.Add(child);
            }
        }
        UIButton mChangeBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn1");
        if (mChangeBtn != null)
        {
            EventDelegate.Set(mChangeBtn.onClick, OnClickChangeBtn);
        }
        UIButton mFreeBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn2");
        if (mFreeBtn != null)
        {
            EventDelegate.Set(mFreeBtn.onClick, OnClickFreeBtn);
        }
        //消息回收宠物
        UIButton btnLoop = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn3");
        if (btnLoop != null)
        {
            EventDelegate.Set(btnLoop.onClick, OnClickLoopBtn);
        }
        UIButton btnAttr = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn4");
        if (btnAttr != null)
        {
            EventDelegate.Set(btnAttr.onClick, OnClickAttriBtn);
        }

        mPetUnder = ObjectCommon.GetChildUILabel(mZiZhiObj, "P0/l");
        mPetTakeLevel = ObjectCommon.GetChildUILabel(mZiZhiObj, "P0/take_lv");

        UIButton b1_ApBar = ObjectCommon.GetChildUIButton(mZiZhiObj, "b_t");
        if (b1_ApBar != null)
        {
            // The help button passes the fixed index 0 to OnHelpBtnClick through the parameter
            // callback.
            EventDelegate.Set(b1_ApBar.onClick, new EventDelegate.CallbackByParameter(OnHelpBtnClick), 0);
        }

        for (int i = 0; i < MAXGROW; i++)
        {
            AptitudeBar apBar = new AptitudeBar();
            // A missing bar leaves its struct with null slider, title and label, and every later
            // use checks for that.
            apBar.mAptitude = ObjectCommon.GetChildComponent<UISlider>(mZiZhiObj, "P0/Bar" + i);
            apBar.mAptitudeTitle = null;
            apBar.mAptitudeNum = null;

            if (apBar.mAptitude != null)
            {
                apBar.mAptitudeTitle = ObjectCommon.GetChildUILabel(apBar.mAptitude.gameObject, "Title");
                apBar.mAptitudeNum = ObjectCommon.GetChildUILabel(apBar.mAptitude.gameObject, "Label");
            }

            // AptitudeBar is a struct, so this stores a copy. Later code must write through
            // mApBar[i] rather than through a local copy.
            mApBar[i] = apBar;
        }
        mLifeBar = ObjectCommon.GetChildComponent<UISlider>(mZiZhiObj, "P1/Bar1");
        mLifeLabel = ObjectCommon.GetChildUILabel(mZiZhiObj, "P1/Bar1/Label");

        UIButton mLifeBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn");
        if (mLifeBtn != null)
        {
            EventDelegate.Set(mLifeBtn.onClick, OnClickAddLife);

        }
        mExpBar = ObjectCommon.GetChildComponent<UISlider>(mZiZhiObj, "P1/Bar2");
        mExpLabel = ObjectCommon.GetChildUILabel(mZiZhiObj, "P1/Bar2/Label");

        UIButton mExpBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn5");
        if (mExpBtn != null)
        {
            EventDelegate.Set(mExpBtn.onClick, OnClickAddExp);
        }
        //宠物预览
        UIButton mPreviewBtn = ObjectCommon.GetChildUIButton(mZiZhiObj, "P1/btn6");
        if (mPreviewBtn != null)
        {
            EventDelegate.Set(mPreviewBtn.onClick, OnClickPreviewPet);
        }

    }

    /// <summary>
    /// 打开
    /// </summary>
    /// <param name="showParam"></param>
    public override void OnShow(object showParam = null)
    {
        // Draws once before subscribing, so the panel is filled even if no refresh event arrives
        // while it is open.
        FlushUI(null);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetRefresh, FlushUI);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public override void OnClose()
    {
        Singleton<AvatarManager>.GetInstance().ClearPet();
        // Must mirror the subscription in OnShow. Otherwise FlushUI would keep running against a
        // closed panel.
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetRefresh, FlushUI);
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public override void OnRemove()
    {
        //清理空间
        mExpBar = null;
        mExpLabel = null;
        mZiZhiObj = null;
        mAvatarSprite = null;
        mPetType = null;
        mPetName = null;
        m_PetGrows = null;
        mPetPower = null;
        mPetUnder = null;
        mPetTakeLevel = null;
        m_petSheet = null;

        mFightBtnLabel = null;
        mLifeBar = null;
        mLifeLabel = null;
        // Resets the six structs to default, but the array itself stays in place, so ClearInfo can
        // still loop over it safely.
        Array.Clear(mApBar, 0, MAXGROW);
    }

    #endregion

    #region Button Event

    /// <summary>
    /// 点击加生命
    /// </summary>
    private void OnClickAddLife()
    {
        GameUIManager.instance.ShowWindow("pet_life_panel", true);
    }
    /// <summary>
    /// 点击加经验
    /// </summary>
    private void OnClickAddExp()
    {
        GameUIManager.instance.ShowWindow("pet_level_panel", true);
    }
    /// <summary>
    /// 预览宠物属性
    /// </summary>
    private void OnClickPreviewPet()
    {
        // The preview needs both the live pet info and the sheet cached by the last SetAvatarPet.
        // If either is missing, the generic "PetALLNull" message is shown instead.
        PBPetInfo pet = Singleton<PetManager>.GetInstance().m_CurPetInfo;
        if (null == m_petSheet || null == m_petSheet.sheetID || null == pet)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        PetChatTipData data = new PetChatTipData(m_petSheet, pet.entity_id);

        Singleton<UIToolTipManagerEx>.GetInstance().HandleTipShowPet(data);
        // After handing the tip data to the tooltip manager, this closes "tips_panel" through the
        // rollback path.
        GameUIManager.instance.CloseWindowToRollback("tips_panel");
    }

    private void FlushUI(ClientEvent eve)
    {
        // Resetting first means any widget that SetAvatarPet skips (for example when the sheet
        // lookup fails) shows a placeholder rather than the previous pet's data.
        ClearInfo();
        FlushZiZhi();
    }

    private void ClearInfo()
    {
        // Placeholder state is a full bar with "00". InitPrece and InitBaseBar overwrite it only
        // where data exists.
        for (int i = 0; i < mApBar.Length; i++)
        {
            if (mApBar[i].mAptitude != null)
            {
                mApBar[i].mAptitude.value = 1;
            }
            if (mApBar[i].mAptitudeNum != null)
            {
                mApBar[i].mAptitudeNum.text = "00";
            }
        }
        if (mPetUnder != null)
        {
            mPetUnder.text = "0";
        }
        if (mPetTakeLevel != null)
        {
            mPetTakeLevel.text = null;
        }
        if (mPetName != null)
        {
            mPetName.text = string.Empty;
        }
        if (mPetPower != null)
        {
            mPetPower.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), "0");
        }

        // Avatar, life bar and experience bar are cleared only when the player has no pets at all.
        // Otherwise they keep their last values until SetAvatarPet redraws them.
        List<PBPetInfo> petList = Singleton<PetManager>.GetInstance().GetPetList();
        if (petList == null || petList.Count == 0)
        {
            Singleton<AvatarManager>.GetInstance().ClearPet();
            if (null != mLifeBar && null != mLifeLabel)
            {
                mLifeBar.value = 1;
                mLifeLabel.text = string.Empty;
            }
            if (null != mExpBar && null != mExpLabel)
            {
                mExpBar.value = 1;
                mExpLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 点击出战按钮
    /// </summary>
    void OnClickFightBtn()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        // There are three outcomes. If the selected pet is the active one and dead, it is revived.
        // If it is active and alive, it is rested. Any other pet is sent into battle.
        // RefreshBtnSprite labels the button with the same three cases.
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id == Singleton<PetManager>.GetInstance().m_PetActiveId)
        {
            if (Singleton<PetManager>.GetInstance().m_type == MBEHAV.EMode.DEATH)
            {
                Singleton<PetManager>.GetInstance().SendRelivePet();
            }
            else
            {
                Singleton<PetManager>.GetInstance().SendRestPet(Singleton<PetManager>.GetInstance().m_PetActiveId);
            }
        }
        else
        {
            //如果是护卫宠物，出战时还会弹出信息框
            if (Singleton<PetManager>.GetInstance().IsGuardPet(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id))
            {
                string sMsg = StringManagerParser.instance().GetStaticStringVal("GuardPetFight");
                // The confirm callback reads m_CurPetInfo again when it runs, so it activates
                // whichever pet is current at that moment, not necessarily the one clicked.
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(sMsg, delegate { Singleton<PetManager>.GetInstance().SendActivePet(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id); }, null, Common.TConsumeFunction.None);
            }
            else
            {
                Singleton<PetManager>.GetInstance().SendActivePet(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id);
            }
        }
    }
    /// <summary>
    /// 放生
    /// </summary>
    void OnClickFreeBtn()
    {
        PBPetInfo pet = Singleton<PetManager>.GetInstance().m_CurPetInfo;
        if (pet == null)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        // The active pet and guard pets cannot be released. Each case shows its own numeric
        // message code, passed as a string, before the free tip window can open.
        if (Singleton<PetManager>.GetInstance().m_PetActiveId == pet.entity_id)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage((-23335).ToString());
            return;
        }

        if (Singleton<PetManager>.GetInstance().IsGuardPet(pet.entity_id))
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage((-23336).ToString());
            return;
        }

        GameUIManager.instance.ShowWindow("pet_free_tip_panel", true);
    }
    /// <summary>
    /// 属性面板
    /// </summary>
    void OnClickAttriBtn()
    {
        PBPetInfo pet = Singleton<PetManager>.GetInstance().m_CurPetInfo;
        if (pet == null)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage((-23337).ToString());
            return;
        }
        GameUIManager.instance.ShowWindow("pet_attribute_panel", true);
    }
    /// <summary>
    /// 送回宠物栏
    /// </summary>
    void OnClickLoopBtn()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        // A pet with bind equal to 1 cannot go back to the container. A missing sheet returns
        // silently with no message.
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo.bind == 1)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PET_BIND");
            return;
        }

        PetSheet bSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id);
        if (bSheet == null)
        {
            return;
        }

        // Capacity is counted per PetClass from the sheet. A count of 0 stops the request before
        // the confirm window appears.
        if (Singleton<PetManager>.GetInstance().GetContainNum((int)bSheet.PetClass) == 0)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PET_CONTAIN_NULL");
            return;
        }

        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("PetBackCon"), OnClickPlayTwen, null, Common.TConsumeFunction.None);
    }

    /// <summary>
    /// 播放
    /// </summary>
    void OnClickPlayTwen()
    {
        // Runs as the confirm callback from OnClickLoopBtn, so the current pet is checked again,
        // since it may have been cleared while the window was open.
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }
        MsgPet.SendPetContainerRequest(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id);
    }
    /// <summary>
    /// 改名
    /// </summary>
    void OnClickChangeBtn()
    {
        GameUIManager.instance.ShowWindow("pet_rename_panel", true);
    }

    /// <summary>
    /// 帮助按钮回调方法
    /// </summary>
    /// <param name="index"></param>
    void OnHelpBtnClick(int index)
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);
    }

    #endregion

    #region Flush Info

    /// <summary>
    /// 资质刷新
    /// </summary>
    void FlushZiZhi()
    {
        // With no current pet, nothing is filled and the placeholders from ClearInfo stay on
        // screen.
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }
        else
        {
            SetAvatarPet(Singleton<PetManager>.GetInstance().m_CurPetInfo);
        }
    }

    private void SetPetGrowStyle(List<GameObject> petGrows, uint petGrade)
    {

        if (null == petGrows)
        {
            return;
        }
        for (int i = 0; i < petGrows.Count; i++)
        {
            if (null == petGrows[i])
            {
                continue;
            }
            // Matches on the object name as a string. For example, PetGrade 3 activates the child
            // named "3" and hides all others, and a grade with no matching child hides every
            // effect.
            if (petGrows[i].name == petGrade.ToString())
            {
                petGrows[i].SetActive(true);
            }
            else
            {
                petGrows[i].SetActive(false);
            }
        }
    }

    #region 宠物类

    void SetAvatarPet(PBPetInfo pet)
    {
        if (pet == null)
        {
            return;
        }

        // If the sheet is not found, the method returns before touching any widget, and the panel
        // keeps ClearInfo's placeholders.
        m_petSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(pet.sheet_id);
        if (null == m_petSheet)
        {
            return;
        }
        Singleton<AvatarManager>.GetInstance().CreatePetAvatar(mAvatarSprite, m_petSheet.sheetID.ID);
        // Stores the entity just created by AvatarManager on PetManager, so other code reading
        // m_CurPetEntity sees this panel's model.
        Singleton<PetManager>.GetInstance().m_CurPetEntity = Singleton<AvatarManager>.GetInstance().GetPetEntity();
        //生命条
        if (null != mLifeBar && null != mLifeLabel)
        {
            // The bar is the current life over the sheet maximum. For example, life 300 with
            // mLifeTime 1000 gives 0.3 and the label "300/1000".
            float cur_value = (float)pet.life / (float)m_petSheet.mLifeTime;
            mLifeBar.value = cur_value;
            mLifeLabel.text = string.Format("{0}/{1}", pet.life.ToString(), m_petSheet.mLifeTime.ToString());
        }

        //名称
        if (null != mPetName)
        {
            mPetName.text = pet.name;
        }

        ///宠物档次
        SetPetGrowStyle(m_PetGrows, m_petSheet.PetGrade);//设置光效
        //战力
        if (null != mPetPower)
        {
            mPetPower.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), pet.battle_score.ToString());
        }
        //难度类型
        if (null != mPetType)
        {
            mPetType.text = Singleton<PetManager>.GetInstance().GetPetType(m_petSheet.mProfessionID);
        }

        if (null != mPetLife)
        {
            ///寿命
            mPetLife.text = string.Format(StringManagerParser.instance().GetStaticStringVal("PetLifeTT"), pet.life.ToString(), m_petSheet.mLifeTime.ToString());
        }

        if (null != mPetTakeLevel)
        {
            // 出战等级
            mPetTakeLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), m_petSheet.ActiveLevel.ToString());
        }

        //经验条
        if (null != mExpBar && null != mExpLabel)
        {
            // The experience fill is exp over the cap for the pet's current level. For example, 50
            // of 200 gives 0.25. The label shows only the level followed by the "Lvl" string.
            float cur_value = (float)pet.exp / (float)Singleton<PetManager>.GetInstance().GetCurMaxExp(pet.level);
            mExpBar.value = cur_value;
            mExpLabel.text = string.Format("{0}{1}", pet.level.ToString(), StringManagerParser.instance().GetStaticStringVal("Lvl"));
        }

        //属性加成
        InitPrece(pet);

        // Runs last, after the fill, so the fight button caption matches the current active and
        // dead state.
        RefreshBtnSprite();
    }

    void RefreshBtnSprite()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }
        // The same branch order as OnClickFightBtn: active and dead shows "m_PetLife", active and
        // alive shows "m_PetReset", and anything else shows "m_PetFight".
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id == Singleton<PetManager>.GetInstance().m_PetActiveId)
        {
            if (Singleton<PetManager>.GetInstance().m_type == MBEHAV.EMode.DEATH)
            {
                if (mFightBtnLabel != null)
                {
                    mFightBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("m_PetLife");
                }
            }
            else
            {
                if (mFightBtnLabel != null)
                {
                    mFightBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("m_PetReset");
                }
            }
        }
        else
        {
            if (mFightBtnLabel != null)
            {
                mFightBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("m_PetFight");
            }
        }
    }

    void InitPrece(PBPetInfo pet)
    {
        // Without grow data, all aptitude bars and the savvy label keep their ClearInfo
        // placeholders.
        if (pet == null || pet.grow_pro == null || pet.grow_pro.property == null)
        {
            return;
        }
        if (null != mPetUnder)
        {
            // Savvy is stored scaled by 10000. For example, 12500 displays as 1.25 through the
            // "BuildLv" format.
            float value = pet.savvy / 10000f;
            mPetUnder.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), value.ToString());
        }

        // Bars 0 to 4 are each filled only if both the bar slot and the matching grow_pro.property
        // entry exist. A short property list leaves the later bars at placeholder values.
        if (0 < mApBar.Length && 0 < pet.grow_pro.property.Count)
        {
            if (mApBar[0].mAptitudeTitle != null)
            {
                //勇猛
                mApBar[0].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetCon");
            }
            if (mApBar[0].mAptitude != null)
            {
                InitBaseBar(pet.grow_pro.property[0], mApBar[0].mAptitude, 0, mApBar[0].mAptitudeNum);
            }
        }

        if (1 < mApBar.Length && 1 < pet.grow_pro.property.Count)
        {
            if (mApBar[1].mAptitudeTitle != null)
            {
                //灵慧
                mApBar[1].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetSpr");
            }
            if (mApBar[1].mAptitude != null)
            {
                InitBaseBar(pet.grow_pro.property[1], mApBar[1].mAptitude, 1, mApBar[1].mAptitudeNum);
            }
        }
        if (2 < mApBar.Length && 2 < pet.grow_pro.property.Count)
        {
            if (mApBar[2].mAptitudeTitle != null)
            {
                //柔情
                mApBar[2].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetStr");
            }
            if (mApBar[2].mAptitude != null)
            {
                InitBaseBar(pet.grow_pro.property[2], mApBar[2].mAptitude, 2, mApBar[2].mAptitudeNum);
            }
        }
        if (3 < mApBar.Length && 3 < pet.grow_pro.property.Count)
        {
            if (mApBar[3].mAptitudeTitle != null)
            {
                mApBar[3].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetWis");
            }
            if (mApBar[3].mAptitude != null)
            {
                InitBaseBar(pet.grow_pro.property[3], mApBar[3].mAptitude, 3, mApBar[3].mAptitudeNum);
            }
        }
        if (4 < mApBar.Length && 4 < pet.grow_pro.property.Count)
        {
            if (mApBar[4].mAptitudeTitle != null)
            {
                //敏捷
                mApBar[4].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetSta");
            }
            if (mApBar[4].mAptitude != null)
            {
                InitBaseBar(pet.grow_pro.property[4], mApBar[4].mAptitude, 4, mApBar[4].mAptitudeNum);
            }
        }
        // Bar 5 does not depend on grow_pro.property. It shows grow_battle against
        // grow_battle_max, both scaled by 10000.
        if (5 < mApBar.Length)
        {
            if (mApBar[5].mAptitudeTitle != null)
            {
                mApBar[5].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha");
            }

            float cur_exp = pet.grow_battle / 10000f;
            float cur_max = pet.grow_battle_max / 10000f;
            if (mApBar[5].mAptitudeNum != null)
            {
                // For example, grow_battle 15000 and grow_battle_max 20000 give the label "1.5/2".
                mApBar[5].mAptitudeNum.text = string.Format("{0}/{1}", cur_exp.ToString(), cur_max.ToString());
            }
            // The slider uses the raw ratio instead of the scaled values. With the numbers above
            // it is 0.75.
            cur_exp = (float)pet.grow_battle / (float)pet.grow_battle_max;
            if (mApBar[5].mAptitude != null)
            {
                mApBar[5].mAptitude.value = cur_exp;
            }
        }

    }

    void InitBaseBar(int baseValue, UISlider proBar, int index, UILabel mLabel)
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }
        // The sheet is fetched again through GetSheetByID instead of reusing m_petSheet. The "as"
        // cast yields null for a sheet that is not a PetSheet, and the bar then keeps its
        // placeholder.
        PetSheet petsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (petsheet == null)
        {
            return;
        }

        if (petsheet.BaseProperty == null)
        {
            return;
        }

        int maxValue = 0;
        // The maximum comes from the first BaseProperty entry whose GrowType equals the bar index.
        // If no entry matches, maxValue stays 0.
        for (int i = 0; i < petsheet.BaseProperty.Length; ++i)
        {
            if (petsheet.BaseProperty[i] == null)
            {
                continue;
            }
            if (index == petsheet.BaseProperty[i].GrowType)
            {
                maxValue = petsheet.BaseProperty[i].GrowIninMax;
                break;
            }
        }
        
        if (proBar != null)
        {
            // The fill is the raw ratio. For example, baseValue 1234 with maxValue 2000 gives
            // about 0.617.
            float value = (float)baseValue / (float)maxValue;
            proBar.value = value; 
        }
        if (mLabel != null)
        {
            // Both numbers use integer division by 10, which truncates. The example above shows
            // "123/200".
            mLabel.text = string.Format("{0}/{1}", (baseValue / 10).ToString(), (maxValue / 10).ToString());
        }
    }
    #endregion

    #endregion

    #region Member Data
    /// <summary>
    /// Groups the slider, title label and number label of one aptitude row. Any member can be null
    /// when its node is missing.
    /// </summary>
    struct AptitudeBar
    {
        public UISlider mAptitude;
        public UILabel mAptitudeTitle;
        public UILabel mAptitudeNum;
        
    }

    /// <summary>
    /// Allocated when the object is built, before Awake runs, so ClearInfo can loop over it even if
    /// Awake returned early.
    /// </summary>
    AptitudeBar[] mApBar = new AptitudeBar[MAXGROW];
    #endregion
}
