/*
 * Drives a pet guard screen that shows the guard level, experience bar, remaining feeds and
 * current versus next-level stat bonuses, and lets the player toggle guarding on the current pet
 * or feed a chosen pet into the guard. OnReflectionInit wires the buttons and the selection slot,
 * OnShow subscribes to client events and calls FlushUI, and OnClose unsubscribes and drops the
 * chosen pet. FlushUI first draws the guard state from PetManager's guard info, recording
 * m_CurGuardLevel, then previews the level the guard would reach by eating the chosen pet,
 * recording m_NextGuardLevel. When that preview jumps two or more levels, a request is sent
 * instead of computing the next column locally, and ResetNextLevelAttributeIfNeed redraws the
 * next-level column from those two shared levels when GEPetSelectUpdateAttribute arrives.
 */
using Common;
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
using UnityEngine;

/// <summary>
/// Besides the widgets, the panel holds the pet chosen for feeding and two guard levels that decide
/// whether the next-level column is computed locally or from a score fetched through PetManager.
/// </summary>
public class CPetGuardPanel : GameUIPanelBase
{
    public UIButton m_AttributeBtn;
    public UIButton m_GuardBtn;
    public UIButton m_EatBtn;
    public UIButton m_HelpBtn;
    public UILabel m_GuardLabel;
    public UILabel m_PetName;
    public UILabel m_GuardLvLab;
    public UILabel m_ExpLabel;
    public UISlider m_ExpSlider;
    public GameObject m_Pet;
    public UILabel m_LeftTimesLab;
    public GameObject m_TipLabel;
    /// <summary>
    /// Obtained or added on m_Pet in OnReflectionInit; clicking it opens the selection window, and
    /// it displays the chosen pet's sheet.
    /// </summary>
    private UIGameItemEx2 m_PetItem;
    public UILabel m_CurAddNum;
    public UILabel m_CurAddPower;
    public UILabel m_CurTiZhi;
    public UILabel m_CurJingLi;
    public UILabel m_CurLiLiang;
    public UILabel m_CurZhiLi;
    public UILabel m_CurMinJie;
    public GameObject m_MaxObj;
    public GameObject m_NxtObj;
    public UILabel m_NxtAddNum;
    public UILabel m_NxtAddPower;
    public UILabel m_NxtTiZhi;
    public UILabel m_NxtJingLi;
    public UILabel m_NxtLiLiang;
    public UILabel m_NxtZhiLi;
    public UILabel m_NxtMinJie;
    public UILabel m_CurAddLabel;
    public UILabel m_NxtAddLabel;
    /// <summary>
    /// Pet chosen for feeding; set by OnSelectPetEvent and cleared on close, after an eat event, or
    /// when a refresh event carries this pet's entity_id.
    /// </summary>
    private PBPetInfo m_CurEatPet;
    /// <summary>
    /// Displayed guard level, written by SetGuardInfo only when m_GuardLvLab exists.
    /// </summary>
    private uint m_CurGuardLevel;
    /// <summary>
    /// Level the guard would reach after eating m_CurEatPet, as computed by
    /// SetGuardLevelByEatedPet.
    /// </summary>
    private uint m_NextGuardLevel;
    /// <summary>
    /// Tracks whether the four event handlers are registered so SetEventListener never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;

    public CPetGuardPanel()
        : base()
    {
    }

    /// <summary>
    /// Binds each existing button with EventDelegate.Set, which replaces any earlier handlers on
    /// that click list, then resets all labels to their zero state.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnReflectionInit();
        if (m_AttributeBtn != null)
        {
            EventDelegate.Set(m_AttributeBtn.onClick, OnAttributeBtnClicked);
        }
        if (m_GuardBtn != null)
        {
            EventDelegate.Set(m_GuardBtn.onClick, OnGuardBtnClicked);
        }
        if (m_EatBtn != null)
        {
            EventDelegate.Set(m_EatBtn.onClick, OnEatBtnClicked);
        }
        if (m_HelpBtn != null)
        {
            EventDelegate.Set(m_HelpBtn.onClick, OnHelpBtnClicked);
        }

        // Ensures m_Pet carries a UIGameItemEx2 so the slot can take clicks and later show the
        // chosen pet.
        m_PetItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(m_Pet);
        if (m_PetItem != null)
        {
            m_PetItem.SetOnClicked(OnSelectPetClicked);
        }

        InitUI();
    }

    public override void OnShow(object showParam = null)
    {
        // Handlers are registered before drawing, and stay registered until OnClose.
        SetEventListener(true);
        // The optional show parameter is a string list whose first entry is the level_info index;
        // a missing or unparsable entry leaves index 0, e.g. a list holding "1" draws
        // level_info[1].
        int index = 0;
        List<string> list = showParam as List<string>;
        if (list != null && list.Count > 0)
        {
            int.TryParse(list[0], out index);
        }
        FlushUI(index);
    }

    /// <summary>
    /// Resets the slot, the choice and the tip so the panel reopens empty; removing the handlers
    /// stops a hidden panel reacting to events.
    /// </summary>
    public override void OnClose()
    {
        SetEventListener(false);
        if (m_PetItem != null)
        {
            m_PetItem.Clear();
        }
        m_CurEatPet = null;
        NGUITools.SetActiveSelf(m_TipLabel, true);
    }

    /// <summary>
    /// Clears every widget reference and the chosen pet.
    /// </summary>
    public override void OnRemove()
    {
        m_AttributeBtn = null;
        m_GuardBtn = null;
        m_EatBtn = null;
        m_HelpBtn = null;
        m_GuardLabel = null;
        m_PetName = null;
        m_GuardLvLab = null;
        m_ExpLabel = null;
        m_ExpSlider = null;
        m_Pet = null;
        m_LeftTimesLab = null;
        m_TipLabel = null;
        m_PetItem = null;
        m_CurAddNum = null;
        m_CurAddPower = null;
        m_CurTiZhi = null;
        m_CurJingLi = null;
        m_CurLiLiang = null;
        m_CurZhiLi = null;
        m_CurMinJie = null;
        m_MaxObj = null;
        m_NxtObj = null;
        m_NxtAddNum = null;
        m_NxtAddPower = null;
        m_NxtTiZhi = null;
        m_NxtJingLi = null;
        m_NxtLiLiang = null;
        m_NxtZhiLi = null;
        m_NxtMinJie = null;
        m_CurAddLabel = null;
        m_NxtAddLabel = null;
        m_CurEatPet = null;
    }

    /// <summary>
    /// Opens the attribute panel with parameter "1" only when PetManager has a current pet;
    /// otherwise a numbered message is shown and nothing opens.
    /// </summary>
    private void OnAttributeBtnClicked()
    {
        List<string> param = new List<string>();
        param.Add("1");
        var pet = PetManager.Singleton.m_CurPetInfo;
        if( pet == null )
        {
            MessageCodeMgr.Singleton.ShowMessage((-23337).ToString());
            return;
        }
        GameUIManager.instance.ShowWindow("pet_attribute_panel", true, param, null);
    }

    /// <summary>
    /// Refuses when there is no current pet or its life is zero or below; the active pet needs
    /// confirmation before a guard request, while any other pet toggles between cancel and guard.
    /// </summary>
    private void OnGuardBtnClicked()
    {
        var pet = PetManager.Singleton.m_CurPetInfo;
        if( pet == null )
        {
            MessageCodeMgr.Singleton.ShowMessage((-23337).ToString());
            return;
        }
        if( pet.life <= 0)
        {
            MessageCodeMgr.Singleton.ShowMessage((-23302).ToString());
            return;
        }
        // The active pet never reaches the cancel branch here; it only gets a confirmed guard
        // request.
        if (pet.entity_id == PetManager.Singleton.m_PetActiveId)
        {
            string outStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivePetGuard");
            //popup a affirm window before concentrating-guarding a active pet.
            AffrimManager.Singleton.ShowAffrimWindow(outStr, () =>
            {
                    PetManager.Singleton.SendGuardRequest(pet.entity_id);
            }, null, TConsumeFunction.None);
        }
        else
        {
            if (PetManager.Singleton.IsGuardPet(pet.entity_id))
            {
                PetManager.Singleton.SendCancelGuardRequest(pet.entity_id);
            }
            else
            {
                PetManager.Singleton.SendGuardRequest(pet.entity_id);
            }
        }     
    }

    /// <summary>
    /// Feeding needs guard info with at least one level entry and a chosen pet; a chosen pet whose
    /// sheet cannot be found is ignored without a message.
    /// </summary>
    private void OnEatBtnClicked()
    {       
        var guardPetInfo = PetManager.Singleton.m_GuardPetInfo;
        if (guardPetInfo == null || guardPetInfo.level_info == null || guardPetInfo.level_info.Count <= 0)
        {
            MessageCodeMgr.Singleton.ShowMessage((-23332).ToString());
            return;
        }
        if (m_CurEatPet == null)
        {
            MessageCodeMgr.Singleton.ShowMessage((-23334).ToString());
            return;
        }
        var petsheet = SheetManager.Singleton.GetSheetByID(m_CurEatPet.sheet_id) as PetSheet;
        if (petsheet == null)
        {
            return;
        }
        // PetClass 4 and above asks for confirmation first, while class 3 and below is sent at
        // once; the confirm callback reads m_CurEatPet when confirmed, not when the window opens.
        if (petsheet.PetClass >= 4) //eat a better pet, popup a affirm window
        {
            string outStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SureToEatNBPet");
            AffrimManager.Singleton.ShowAffrimWindow(outStr, () =>
            {
                PetManager.Singleton.SendEatPetRequest(m_CurEatPet.entity_id);
            }, null, TConsumeFunction.None);
        }
        else
        {
            PetManager.Singleton.SendEatPetRequest(m_CurEatPet.entity_id);
        }
    }

    private void OnHelpBtnClicked()
    {
        HelpPanelManager.Singleton.ShowHelpWindow("pet_guard_panel");
    }
    
    /// <summary>
    /// Configures the shared selection manager for pet selection with the default title key, then
    /// opens the selection window.
    /// </summary>
    private void OnSelectPetClicked(UIGameItemEx2 currentSelect)
    {
        CommonSelectManager.Instance.InitSelectInfo(CommonSelectType.CST_PetSelect, null, "cst_default_title");
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// Takes the picked PBPetInfo from the event's first parameter; a missing parameter, null info
    /// or unknown sheet id leaves the current choice untouched.
    /// </summary>
    private void OnSelectPetEvent(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        PBPetInfo info = null;
        int paracount = eve.GetParametersCout();
        if (paracount > 0)
        {
            info = eve.GetParameter<PBPetInfo>(0);
        }
        if (info == null)
        {
            return;
        }
        PetSheet sheet = SheetManager.Singleton.GetSheetByID(info.sheet_id) as PetSheet;
        if (sheet == null)
        {
            return;
        }
        if (m_PetItem != null)
        {
            m_PetItem.SetPet(sheet, false,0,false);
        }
        // Stored before the preview because SetGuardLevelByEatedPet returns early while
        // m_CurEatPet is null.
        m_CurEatPet = info;
        // The preview always uses slot 0.
        SetGuardLevelByEatedPet(0);
        if (m_TipLabel != null)
        {
            NGUITools.SetActiveSelf(m_TipLabel, false);
        }
    }

    /// <summary>
    /// Reads an optional level_info index from parameter 0 and a pet id from parameter 1, both
    /// defaulting to 0, then redraws the whole panel for that index.
    /// </summary>
    private void OnPetRefresh(ClientEvent eve)
    {
        uint index = 0;
        ulong petID = 0;
        if (eve != null)
        {
            int paracount = eve.GetParametersCout();
            if (paracount > 0)
            {
                eve.GetParameter<uint>(ref index, 0);
            }
            if (paracount > 1)
            {
                eve.GetParameter<ulong>(ref petID, 1);
            }
        }
        // With no id parameter petID stays 0, so the choice survives unless its entity_id is 0.
        if (m_CurEatPet != null && petID == m_CurEatPet.entity_id)
        {
            m_CurEatPet = null;
            NGUITools.SetActiveSelf(m_TipLabel, true);
            if (m_PetItem != null)
            {
                m_PetItem.Clear();
            }
        }
        FlushUI((int)index);
    }

    /// <summary>
    /// Clears the slot and choice after any eat event without redrawing the numbers.
    /// </summary>
    private void OnPetEated(ClientEvent eve)
    {
        if (m_PetItem != null)
        {
            m_PetItem.Clear();
        }
        //the eated pet is the active pet, unique the status of active petID.
        var curpetinfo = PetManager.Singleton.m_CurPetInfo;
        // Nulling PetManager's current pet makes the attribute and guard buttons report no pet
        // instead of acting on the eaten one.
        if (m_CurEatPet != null && curpetinfo != null && m_CurEatPet.entity_id == curpetinfo.entity_id)
        {
            PetManager.Singleton.m_CurPetInfo = null;
        }
        m_CurEatPet = null;
        NGUITools.SetActiveSelf(m_TipLabel, true);
    }

    /// <summary>
    /// Redraws the next-level column when the eat preview spans more than one level.
    /// </summary>
    private void OnUpdateNxtAttribute(ClientEvent eve)
    {
        ResetNextLevelAttributeIfNeed();
    }

    /// <summary>
    /// Zero state for a panel with no guard data: level 0, experience 0/0, every bonus "0" and
    /// empty captions.
    /// </summary>
    private void InitUI()
    {
        if (m_GuardLvLab != null)
        {
            // Level text is the number followed by the localized "Lvl" string, e.g. 0 then that
            // suffix.
            m_GuardLvLab.text = "0" + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (m_ExpLabel != null)
        {
            m_ExpLabel.text = "0/0";
        }
        if (m_PetName != null)
        {
            m_PetName.text = string.Empty;
        }
        if (m_CurAddLabel != null)
        {
            m_CurAddLabel.text = string.Empty;
        }
        if (m_CurAddNum != null)
        {
            m_CurAddNum.text = "0";
        }
        if (m_CurAddPower != null)
        {
            m_CurAddPower.text = "0";
        }
        if (m_CurTiZhi != null)
        {
            m_CurTiZhi.text = "0";
        }
        if (m_CurJingLi != null)
        {
            m_CurJingLi.text = "0";
        }
        if (m_CurLiLiang != null)
        {
            m_CurLiLiang.text = "0";
        }
        if (m_CurZhiLi != null)
        {
            m_CurZhiLi.text = "0";
        }
        if (m_CurMinJie != null)
        {
            m_CurMinJie.text = "0";
        }
        if (m_NxtAddLabel != null)
        {
            m_NxtAddLabel.text = string.Empty;
        }
        if (m_NxtAddNum != null)
        {
            m_NxtAddNum.text = "0";
        }
        if (m_NxtAddPower != null)
        {
            m_NxtAddPower.text = "0";
        }
        if (m_NxtTiZhi != null)
        {
            m_NxtTiZhi.text = "0";
        }
        if (m_NxtJingLi != null)
        {
            m_NxtJingLi.text = "0";
        }
        if (m_NxtLiLiang != null)
        {
            m_NxtLiLiang.text = "0";
        }
        if (m_NxtZhiLi != null)
        {
            m_NxtZhiLi.text = "0";
        }
        if (m_NxtMinJie != null)
        {
            m_NxtMinJie.text = "0";
        }
    }

    /// <summary>
    /// Registers or removes the four handlers together; calling twice with the same value is a
    /// no-op thanks to mEveListen.
    /// </summary>
    private void SetEventListener(bool listen)
    {
        if (listen == mEveListen)
        {
            return;
        }
        if (listen)
        {
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEPetSelect, OnSelectPetEvent);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEGuardPetRefresh, OnPetRefresh);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEPetEated, OnPetEated);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEPetSelectUpdateAttribute, OnUpdateNxtAttribute);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEPetSelect, OnSelectPetEvent);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEGuardPetRefresh, OnPetRefresh);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEPetEated, OnPetEated);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEPetSelectUpdateAttribute, OnUpdateNxtAttribute);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Previews feeding m_CurEatPet for the given config slot: reads the current level and exp,
    /// lets PetManager apply petsheet.EatExp, clamps to the top level, then updates the level text,
    /// exp text and slider.
    /// </summary>
    private void SetGuardLevelByEatedPet(uint slot)
    {
        if (m_CurEatPet == null)
        {
            return;
        }
        var petsheet = SheetManager.Singleton.GetSheetByID(m_CurEatPet.sheet_id) as PetSheet;
        if (petsheet == null)
        {
            return;
        }
        uint currentlevel = 0;//如果宠物守护，目前所在的等级
        uint curexp = 0;//。。。当前己喂的经验值

        PetManager.Singleton.GetCurGuardLevel(slot,ref currentlevel, ref curexp);
        // curlvl starts at the current level; GetNextLevelInfo updates curexp, curlvl and maxexp
        // through their ref parameters.
        uint curlvl = currentlevel;
        int maxexp = 0;
        PetManager.Singleton.GetNextLevelInfo(currentlevel, petsheet.EatExp, slot, ref curexp, ref curlvl, ref maxexp);

        PetManager petMgr = PetManager.Singleton;
        uint maxLevel = (uint)petMgr.GetMaxGuardLevel(slot);
        // At or past the top the bar reads full from the config of maxLevel - 1, e.g. a top of 50
        // uses level 49's upgrade_exp as both value and cap.
        if (curlvl >= maxLevel)
        {
            curlvl = maxLevel;
            var maxcfg = PetManager.Singleton.GetLevelCfg(maxLevel - 1, slot);
            if (maxcfg != null)
            {
                curexp = maxcfg.upgrade_exp;
                maxexp = (int)maxcfg.upgrade_exp;
            }
        }

        if (m_GuardLvLab != null)
        {
            string star = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
            m_GuardLvLab.text = curlvl + star;
        }
        if (m_ExpLabel != null)
        {
            m_ExpLabel.text = string.Format("{0}/{1}", curexp, maxexp);
        }
        // A zero cap skips the slider update rather than dividing by zero.
        if (m_ExpSlider != null && maxexp != 0)
        {
            float value = (float)curexp / (float)maxexp;
            m_ExpSlider.value = value;
        }
        m_NextGuardLevel = curlvl;
        //maybe will upgrade more two lvl, we do need request ,and then flush the attribute next addition.
        if (curlvl - currentlevel >= 2)
        {
            PetManager.Singleton.SendSelectEatPetRequest(m_CurEatPet.entity_id);
        }
        else
        {
            if (m_NxtAddLabel != null)
            {
                string levelStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuardAdd");
                m_NxtAddLabel.text = string.Format(levelStr, (m_CurGuardLevel+1));
            }
            uint nextlevel = 0;
            // Config for one past the displayed level, independent of curlvl; no config leaves the
            // bonus at 0.
            var cfg = PetManager.Singleton.GetLevelCfg(m_CurGuardLevel + 1, slot);
            if (cfg != null)
            {
                nextlevel = cfg.pro_addition;
            }
            if (m_NxtAddNum != null)
            {
                m_NxtAddNum.text = GetFormatNumber(nextlevel) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiFenHao");
            }
            SetNxtAddAttribute(nextlevel, false);
        }
    }

    /// <summary>
    /// SetGuardInfo runs first because it records m_CurGuardLevel, which the preview's next-level
    /// column reads.
    /// </summary>
    private void FlushUI(int index)
    {
        SetGuardInfo(index);
        SetGuardLevelByEatedPet(0);
    }

    /// <summary>
    /// Draws level_info[index]: remaining feeds, level, exp bar, current and next bonuses, and
    /// whether the next or max block shows. Returns early, keeping earlier text, when the index is
    /// out of range, the entry or player is missing, or the current level has no config.
    /// </summary>
    private void SetGuardInfo(int index)
    {
        var guardinfo = PetManager.Singleton.m_GuardPetInfo;
        if (guardinfo == null || guardinfo.level_info == null || guardinfo.level_info.Count <= index)
        {
            return;
        }
        var levelinfo = guardinfo.level_info[index];
        if (levelinfo == null)
        {
            return;
        }
        UserEntity player = EntityManager.Instance.GetUserEntity();
        if (player == null)
        {
            return;
        }        
        if (m_LeftTimesLab != null)
        {
            // Used feeds come from the TimeManager counter keyed by 0 and 55, the allowance from
            // the player's VIP level, e.g. allowance 5 with 2 used shows "3/5".
            uint doneCount = (uint)TimeManager.Instance.GetDoneTime(0, 55);
            uint addCount = (uint)VipManager.Instance.GetPetEatTimes(player.GetVipLevelValue());
            uint leftCount = addCount - doneCount;
            m_LeftTimesLab.text = leftCount + "/" + addCount;
            // Red when no feeds remain, otherwise the standard brown text colour.
            if (leftCount <= 0)
            {
                m_LeftTimesLab.color = Color.red;
            }
            else
            {
                m_LeftTimesLab.color = PkgSetting.UITextBrown;
            }
        }

        if (m_GuardLvLab != null)//当前守护等级
        {
            string star = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
            m_GuardLvLab.text = levelinfo.level + star;
            m_CurGuardLevel = levelinfo.level;
        }
        if (m_CurAddLabel != null)
        {
            string levelStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuardAdd");
            m_CurAddLabel.text = string.Format(levelStr, levelinfo.level);
        }
        if (m_NxtAddLabel != null)
        {
            string levelStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuardAdd");
            m_NxtAddLabel.text = string.Format(levelStr, (levelinfo.level+1));
        }
        // Both configs come from the table version stored in this level entry.
        var curcfg = PetManager.Singleton.GetLevelCfg(levelinfo.level, (EPetGuardConfigVersion)levelinfo.guard_config_version);
        var nxtcfg = PetManager.Singleton.GetLevelCfg(levelinfo.level + 1, (EPetGuardConfigVersion)levelinfo.guard_config_version);
        if (curcfg == null)
        {
            return;
        }
        float progress = 0.0f;//当前经验值进度

        PetManager petMgr = PetManager.Singleton;
        uint maxLevel = (uint)petMgr.GetMaxGuardLevel((EPetGuardConfigVersion)levelinfo.guard_config_version);
        string exp = string.Format("{0}/{1}", levelinfo.exp, curcfg.upgrade_exp);
        bool isMaxLevel = levelinfo.level >= maxLevel;
        // exp 30 with upgrade_exp 120 gives 0.25; zero upgrade_exp leaves progress at 0 instead of
        // dividing by zero.
        if (curcfg.upgrade_exp != 0)
        {
            progress = (float)levelinfo.exp / (float)curcfg.upgrade_exp;
        }
        // At the top the bar is full and the text shows the previous level's upgrade_exp twice,
        // e.g. "800/800".
        if (isMaxLevel)
        {
            progress = 1.0f;
            var maxcfg = PetManager.Singleton.GetLevelCfg(maxLevel - 1, (EPetGuardConfigVersion)levelinfo.guard_config_version);
            if (maxcfg != null)
            {
                exp = string.Format("{0}/{1}", maxcfg.upgrade_exp, maxcfg.upgrade_exp);
            }
        }
        if (m_ExpSlider != null)
        {
            m_ExpSlider.value = progress;
        }
        if (m_ExpLabel != null)
        {
            m_ExpLabel.text = exp;
        }
        if (m_CurAddNum != null)//当前加成
        {
            m_CurAddNum.text = GetFormatNumber(curcfg.pro_addition) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiFenHao");
        }
        uint nextlevel = 0;
        if (nxtcfg != null)
        {
            nextlevel = nxtcfg.pro_addition;
        }
        // A zero or missing next bonus leaves the label's previous text in place.
        if (nextlevel > 0 && m_NxtAddNum != null)//下一等级加成
        {
            m_NxtAddNum.text = GetFormatNumber(nextlevel) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiFenHao");
        }
        // Name, guard caption and stat bonuses come from PetManager's current pet, not from the
        // guard entry.
        SetAddAttributeInfo();
        SetCurAddAttribute(curcfg.pro_addition);
        // At the top the next column and its caption are hidden and the max marker shown;
        // otherwise the reverse, with the next column filled.
        if (isMaxLevel)
        {
            NGUITools.SetActiveSelf(m_NxtObj, false);
            if (m_NxtAddLabel != null)
            {
                NGUITools.SetActiveSelf(m_NxtAddLabel.gameObject, false);
            }
            NGUITools.SetActiveSelf(m_MaxObj, true);
        }
        else
        {
            NGUITools.SetActiveSelf(m_NxtObj, true);
            NGUITools.SetActiveSelf(m_MaxObj, false);
            SetNxtAddAttribute(nextlevel, false);
        }
        // Overwrites the next column with the multi-level preview when one is pending.
        ResetNextLevelAttributeIfNeed();
    }

    /// <summary>
    /// Shows the current pet's name and a caption chosen by whether it is already guarding
    /// (PetRest) or not (PetGuard); without a pet or property only the name is cleared and the
    /// caption keeps its text.
    /// </summary>
    private void SetAddAttributeInfo()
    {   
        var petinfo = PetManager.Singleton.m_CurPetInfo;
        if( petinfo != null && petinfo.property != null ) 
        {
            if( m_PetName != null )
            {
                m_PetName.text = petinfo.name;
            }
            if( m_GuardLabel != null )
            {
                if (PetManager.Singleton.IsGuardPet(petinfo.entity_id))
                {
                    m_GuardLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetRest");
                }
                else
                {
                    m_GuardLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetGuard");
                }                
            }
        }
        else 
        {
            if( m_PetName != null )
            {
                m_PetName.text = string.Empty;
            }

        }
    }

    /// <summary>
    /// curadd is scaled by 0.0001 and each of the five property values is multiplied by it and
    /// truncated, e.g. curadd 1500 gives 0.15 and con 200 shows 30.
    /// </summary>
    private void SetCurAddAttribute(uint curadd)
    {
        var petinfo = PetManager.Singleton.m_CurPetInfo;
        float addpower = (float)curadd * (0.0001f);
        bool isnull = petinfo == null || petinfo.property == null;
        if (m_CurAddPower != null)
        {
            // Power is the pet's guard_battle_score field, not derived from curadd.
            m_CurAddPower.text = isnull ? "0" : petinfo.guard_battle_score.ToString();
        }
        if (m_CurTiZhi != null)
        {
            m_CurTiZhi.text = isnull ? "0" : ((int)(((float)petinfo.property.con) * addpower)).ToString();
        }
        if (m_CurJingLi != null)
        {
            m_CurJingLi.text = isnull ? "0" : ((int)(((float)petinfo.property.spr) * addpower)).ToString();
        }
        if (m_CurLiLiang != null)
        {
            m_CurLiLiang.text = isnull ? "0" : ((int)(((float)petinfo.property.str) * addpower)).ToString();
        }
        if (m_CurZhiLi != null)
        {
            m_CurZhiLi.text = isnull ? "0" : ((int)(((float)petinfo.property.wis) * addpower)).ToString();
        }
        if (m_CurMinJie != null)
        {
            m_CurMinJie.text = isnull ? "0" : ((int)(((float)petinfo.property.sta) * addpower)).ToString();
        }
    }

    /// <summary>
    /// Same scaling as SetCurAddAttribute for the next column; power shows the passed score when
    /// needresetScore is true, otherwise the pet's next_level_guard_battle_score.
    /// </summary>
    private void SetNxtAddAttribute(uint nxtadd,bool needresetScore,int score = 0)
    {
        var petinfo = PetManager.Singleton.m_CurPetInfo;
        float addpower = (float)nxtadd * (0.0001f);
        bool isnull = petinfo == null || petinfo.property == null;
        if (m_NxtAddPower != null)
        {
            m_NxtAddPower.text = isnull ? "0" : needresetScore ? score.ToString() : petinfo.next_level_guard_battle_score.ToString();
        }
        if (m_NxtTiZhi != null)
        {
            m_NxtTiZhi.text = isnull ? "0" : ((int)(((float)petinfo.property.con) * addpower)).ToString();
        }
        if (m_NxtJingLi != null)
        {
            m_NxtJingLi.text = isnull ? "0" : ((int)(((float)petinfo.property.spr) * addpower)).ToString();
        }
        if (m_NxtLiLiang != null)
        {
            m_NxtLiLiang.text = isnull ? "0" : ((int)(((float)petinfo.property.str) * addpower)).ToString();
        }
        if (m_NxtZhiLi != null)
        {
            m_NxtZhiLi.text = isnull ? "0" : ((int)(((float)petinfo.property.wis) * addpower)).ToString();
        }
        if (m_NxtMinJie != null)
        {
            m_NxtMinJie.text = isnull ? "0" : ((int)(((float)petinfo.property.sta) * addpower)).ToString();
        }
    }

    /// <summary>
    /// Acts only with a chosen pet whose preview lands more than one level above the displayed one,
    /// e.g. displayed 3 and next 6; then shows level 6's bonus from the Config2 table and a score
    /// from GetGuardBattleScore.
    /// </summary>
    private void ResetNextLevelAttributeIfNeed()
    {
        if (m_CurEatPet == null || m_NextGuardLevel - m_CurGuardLevel <= 1)
        {
            return;
        }
        var petinfo = PetManager.Singleton.m_CurPetInfo;
        if (petinfo == null || petinfo.property == null)
        {
            return;
        }
        var cfg = PetManager.Singleton.GetLevelCfg(m_NextGuardLevel, EPetGuardConfigVersion.EPetGuardConfig_Config2);
        if (cfg == null)
        {
            return;
        }

        if (m_NxtAddLabel != null)
        {
            string levelStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuardAdd");
            m_NxtAddLabel.text = string.Format(levelStr, m_NextGuardLevel);
        }
        int score = PetManager.Singleton.GetGuardBattleScore(petinfo.entity_id);
        if (m_NxtAddNum != null)
        {
            m_NxtAddNum.text = GetFormatNumber(cfg.pro_addition) + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiFenHao");
        }
        SetNxtAddAttribute(cfg.pro_addition, true, score);
    }

    private string GetFormatNumber(uint num)
    {
        // Divides by 100 as a float with default formatting, e.g. 1500 becomes "15" and 125
        // becomes "1.25".
        return ((float)num / (100.0f)).ToString();
    }
}
