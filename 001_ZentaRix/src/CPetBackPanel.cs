/*
 * Shows the current pet's growth aptitudes, grade and skill slots, and opens related pet windows
 * from its buttons. Awake looks up the child widgets under "Anchor/huantong" once. OnShow
 * subscribes FlushUI to three client events and refreshes immediately; OnClose unsubscribes.
 * FlushUI resets the bars, then FlushBack reads PetManager's m_CurPetInfo to fill five attribute
 * bars, a sixth battle-growth bar, the grade label and the skill slot lock states. FlushSkill then
 * places the skills into the slots. OnRemove drops the cached references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZentaRix;
using Common;
using T3Sheets;
using T3MsgHandle;
using FenteDex;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using T3StringManager;
using BattleModule;
using Global;


/// <summary>
/// Pairs a pet tab type with an arbitrary object passed along as a show parameter.
/// </summary>
public class PetBackgroundData
{
    public EmPetTabType     m_OperateType;
    public object           m_ShowParam;
}

/// <summary>
/// 宠物还童UI界面
/// </summary>
public class CPetBackPanel : GameUIPanelBase
{
    /// <summary>
    /// Six aptitude bars: indices 0 to 4 hold the five attributes and index 5 (MAXGROW - 1) holds
    /// battle growth.
    /// </summary>
    const int MAXGROW = 6;
    /// <summary>
    /// Number of skill slots, looked up as children "it0" to "it11"; FlushSkill never places more
    /// skills than this.
    /// </summary>
    const int MAXSKILL = 12;

    //背景
    GameObject mBackObj;
    UIButton mBackChildBtn;
    UIButton mGrowthBtn;

    UIListView mSkillList;    

    UILabel mPetBaby;           //宠物等级标签

    /// <summary>
    /// Value type, so assigning it into mChildBar copies the three references, and Array.Clear
    /// resets every entry to null references.
    /// </summary>
    struct AptitudeBar
    {
        public UISlider mAptitude;
        public UILabel mAptitudeTitle;
        public UILabel mAptitudeNum;
    }

    /// <summary>
    /// Entry i is bound to the child slider "Bar" + i.
    /// </summary>
    AptitudeBar[] mChildBar = new AptitudeBar[MAXGROW];
    UIGameItemEx2[] skillItem = new UIGameItemEx2[MAXSKILL];
    /// <summary>
    /// Sheet of the current pet, cached by FlushBack so the grade label and the skill slot count
    /// can read it.
    /// </summary>
    PetSheet       m_petSheet;

    /// <summary>
    /// Tracks whether FlushUI is currently registered, so SetEventListen can skip repeated calls.
    /// </summary>
    bool mEveListen;

    /// <summary>
    /// If "Anchor/huantong" is missing, Awake returns early and every widget field stays null; the
    /// other methods null-check before using them.
    /// </summary>
    void Awake()
    {
        mBackObj = ObjectCommon.GetChild(gameObject, "Anchor/huantong");
        if (null == mBackObj)
        {
            return;
        }

        mBackChildBtn = ObjectCommon.GetChildUIButton(mBackObj, "btn1");
        if (null != mBackChildBtn)
        {
            EventDelegate.Set(mBackChildBtn.onClick, new EventDelegate.Callback(OnClickBackChild));
        }

        mGrowthBtn = ObjectCommon.GetChildUIButton(mBackObj, "btn2");
        if (null != mGrowthBtn)
        {
            EventDelegate.Set(mGrowthBtn.onClick, new EventDelegate.Callback(OnClickGrowthBtn));
        }

        //点击帮助
        UIButton helpBtn = ObjectCommon.GetChildUIButton(mBackObj, "b_t");
        if (null != helpBtn)
        {
            // The trailing 0 is the parameter that OnHelpBtnClick later receives as its help
            // index.
            EventDelegate.Set(helpBtn.onClick, new EventDelegate.CallbackByParameter(OnHelpBtnClick), 0);
        }

        for (int i = 0; i < MAXGROW; i++)
        {
            AptitudeBar bar;
            bar.mAptitude = ObjectCommon.GetChildComponent<UISlider>(mBackObj, "Bar" + i);
            // Every field of the local struct must be definitely assigned before the struct is
            // copied into the array, so the labels start as null when the slider is missing.
            bar.mAptitudeTitle = null;
            bar.mAptitudeNum = null;
            if (null != bar.mAptitude)
            {
                bar.mAptitudeTitle = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Title");
                bar.mAptitudeNum = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Label");
            }

            mChildBar[i] = bar;
        }

        mPetBaby = ObjectCommon.GetChildUILabel(mBackObj, "l2");


        mSkillList = ObjectCommon.GetChildComponent<UIListView>(mBackObj, "listview/ListView");

        for (int i = 0; i < MAXSKILL; i++)
        {
            GameObject itemObj = ObjectCommon.GetChild(mBackObj, "it" + i);
            if (null != itemObj)
            {
                // Attaches a new UIGameItemEx2 component at runtime and registers the shared
                // tooltip click handler on it.
                skillItem[i] = itemObj.AddComponent<UIGameItemEx2>();
                if (null != skillItem[i])
                {
                    skillItem[i].SetOnClicked(OnClickItemBtn);
                }
            }
        }
    }

    /// <summary>
    /// The show parameter is ignored, and FlushUI is called with a null event because it never
    /// reads the event.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushUI(null);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        mBackObj = null;

        mSkillList = null;

        mBackChildBtn = null;
        mGrowthBtn = null;
        mPetBaby = null;
        m_petSheet = null;

        // Clears the struct entries, which drops the slider and label references of all six bars.
        System.Array.Clear(mChildBar, 0, MAXGROW);

        for (int i = 0; i < skillItem.Length; i++)
        {
            if (skillItem[i] == null)
            {
                continue;
            }
            // Each slot is cleared before the array is nulled, so the component releases whatever
            // it holds.
            skillItem[i].Clear();
        }
        System.Array.Clear(skillItem, 0, MAXSKILL);
    }

    void SetEventListen(bool bListen)
    {
        // Returns early when the requested state is already active, so a second OnShow does not
        // register FlushUI twice and an OnClose without a prior OnShow removes nothing.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetRefresh, FlushUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, FlushUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEChangeNewRenascence, FlushUI);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetRefresh, FlushUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, FlushUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEChangeNewRenascence, FlushUI);

            mEveListen = false;
        }
    }

    /// <summary>
    /// All three subscribed events lead here. If FlushBack bails out because there is no current
    /// pet or sheet, the bars keep the reset values from ClearInfo.
    /// </summary>
    void FlushUI(ClientEvent eve)
    {
        ClearInfo();

        FlushBack();
    }

    //清空信息
    void ClearInfo()
    {
        for (int i = 0; i < mChildBar.Length; i++)
        {
            if (mChildBar[i].mAptitude != null)
            {
                // Reset state is a full bar with the text "00" until real data overwrites it.
                mChildBar[i].mAptitude.value = 1f;
            }
            if (mChildBar[i].mAptitudeNum != null)
            {
                mChildBar[i].mAptitudeNum.text = "00";
            }
        }

        if (null != mSkillList)
        {
            mSkillList.Clear();
        }
    }

    //帮助按钮
    void OnHelpBtnClick(int index)
    {
        // Uses the panel's GameObject name as the help key, with the index bound in Awake.
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);
    }

    //技能单元点击回调函数
    void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        // A tooltip appears only when the slot holds skill data with UI info; clicks on a slot
        // without skill data do nothing.
        if (null == currentSelect)
        {
            return;
        }
        SkillCfgData skillData = currentSelect.GetSkillData();
        if (null == skillData || null == skillData.m_UIInfoData)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skillData);
    }

    void OnClickBackChild()
    {
        GameUIManager.instance.ShowWindow("pet_replace_panel", true, null, null);
    }

    void OnClickGrowthBtn()
    {
        // Without a current pet, no request is sent and no window opens.
        if (null == Singleton<PetManager>.GetInstance().m_CurPetInfo)
        {
            return;
        }

        // Requests growth info for the current pet's entity id before opening the growth window.
        MsgPet.SendPetGrowthInfoRequest(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id);
        GameUIManager.instance.ShowWindow("pet_add_panel", true, null, null);
    }

    void OnSureBtn()
    {
        // Sends the pet's entity id through PetManager.SendChild, and does nothing when no pet is
        // selected.
        if (null == Singleton<PetManager>.GetInstance().m_CurPetInfo)
        {
            return;
        }

        Singleton<PetManager>.GetInstance().SendChild(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id);
    }
    //刷新背景栏
    void FlushBack()
    {
        // The property list must exist, because SingleAttribute indexes into it by bar position.
        if (null == Singleton<PetManager>.GetInstance().m_CurPetInfo
            || null == Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro
            || null == Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property)
        {
            return;
        }

        m_petSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id);
        if (null == m_petSheet)
        {
            return;
        }

        //一次计算单个属性
        SingleAttribute(0, Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetCon");
        SingleAttribute(1, Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetSpr");
        SingleAttribute(2, Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetStr");
        SingleAttribute(3, Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetWis");
        SingleAttribute(4, Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetSta");

        //特殊计算战力
        if (MAXGROW - 1 < mChildBar.Length)
        {
            if (mChildBar[MAXGROW - 1].mAptitudeTitle != null)
            {
                mChildBar[MAXGROW - 1].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha");
            }
            // Battle growth is stored scaled by 10000. For example, grow_battle 12500 and
            // grow_battle_max 15000 produce the text "1.25/1.5".
            float f1 = (float)(Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_battle) / 10000;
            float f2 = (float)(Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_battle_max) / 10000;
            if (mChildBar[MAXGROW - 1].mAptitudeNum != null)
            {
                mChildBar[MAXGROW - 1].mAptitudeNum.text = string.Format("{0}/{1}", f1.ToString(), f2.ToString());
            }

            // The slider gets the raw ratio instead, 12500 / 15000 ≈ 0.833 in the same example.
            f1 = (float)(Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_battle) / (float)Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_battle_max;

            if (mChildBar[MAXGROW - 1].mAptitude != null)
            {
                mChildBar[MAXGROW - 1].mAptitude.value = f1;
            }
        }

        //宠物等级
        if (null != mPetBaby && null != m_petSheet)
        {
            mPetBaby.text = Singleton<PetManager>.GetInstance().GetPetGrade(m_petSheet.PetGrade);
        }

        //计算技能格子
        int iSkillNum = Singleton<PetManager>.GetInstance().GetSpSkillNum() + m_petSheet.SkillNum;
        for (int i = 0; i < MAXSKILL; i++)
        {
            if (null != skillItem[i])
            {
                // Every slot is emptied here, before FlushSkill refills the leading ones, so
                // skills from a previously shown pet don't linger.
                skillItem[i].Clear();
                if (i < iSkillNum)
                {
                    skillItem[i].SetLock(false);
                }
                else
                {
                    skillItem[i].SetLock(true);
                }
            }
        }

        //刷新技能
        FlushSkill();
    }

    //单个属性计算方法
    void SingleAttribute(int mindex, List<int> mlist, string key)
    {
        // A missing list leaves the bar at its ClearInfo defaults.
        if (null == mlist)
        {
            return;
        }
        // The index must fit both the bar array and the property list; a short property list
        // leaves the later bars untouched.
        if (mindex < mChildBar.Length && mindex < mlist.Count)
        {
            if (null != mChildBar[mindex].mAptitudeTitle)
            {
                mChildBar[mindex].mAptitudeTitle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(key);
            }

            if (null != mChildBar[mindex].mAptitude)
            {
                InitBaseBar(mlist[mindex], mChildBar[mindex].mAptitude, mindex, mChildBar[mindex].mAptitudeNum);
            }
        }
    }

    //初始化基础能力面板
    void InitBaseBar(int baseValue, UISlider proBar, int index, UILabel mLabel)
    {
        // Looks up the pet sheet again by sheet_id and uses the first BaseProperty entry whose
        // GrowType equals the bar index as the bar's maximum.
        if (null == Singleton<PetManager>.GetInstance().m_CurPetInfo)
        {
            return;
        }
        //宠物基础表
        PetSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (null == sheet)
        {
            return;
        }
        if (null == sheet.BaseProperty)
        {
            return;
        }
        int uMaxValue = 0;
        for (int i = 0; i < sheet.BaseProperty.Length; i++)
        {
            if (null == sheet.BaseProperty[i])
            {
                continue;
            }
            if (index == sheet.BaseProperty[i].GrowType)
            {
                uMaxValue = sheet.BaseProperty[i].GrowIninMax;
                break;
            }
        }

        if (null != proBar)
        {
            // Float division gives the fill ratio: baseValue 850 with GrowIninMax 1000 gives 0.85.
            float proValue = (float)baseValue / uMaxValue;
            proBar.value = proValue;
        }
        if (null != mLabel)
        {
            // Integer division by 10 truncates both values, so 857 / 1000 shows as "85/100".
            mLabel.text = string.Format("{0}/{1}", (baseValue / 10).ToString(), (uMaxValue / 10).ToString());
        }
    }

    //添加列表
    void PlushUIListView()
    {
        // Rebuilds the list view with MAXSKILL SkillListItem rows, clearing any earlier rows
        // first.
        if (null == mSkillList)
        {
            return;
        }
        mSkillList.Clear();

        mSkillList.AddItem<SkillListItem>(MAXSKILL, false);
    }

    //刷新技能
    void FlushSkill()
    {
        // The position of each group in skill_list selects its kind: 0 is potential skills
        // (e_PetSkill_Sp, marked with SetSkillType(true)), 1 is the pet's own skills, and 2 is
        // master skills. Groups at higher positions are ignored.
        if (null == Singleton<PetManager>.GetInstance().m_CurPetInfo || null == Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list)
        {
            return;
        }

        // The slot cursor is shared by all groups, so the groups fill consecutive slots. For
        // example, two potential skills and three own skills occupy slots 0–1 and 2–4.
        int iIndex = 0;
        for (int i = 0; i < Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list.Count; i++)
        {
            PBPetSkillList pbSkillList = Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list[i];

            if (null == pbSkillList)
            {
                continue;
            }

            if (0 == i) //潜力技能
            {
                for (int j = 0; j < pbSkillList.skill.Count; j++)
                {
                    if (null == pbSkillList.skill[j])
                    {
                        continue;
                    }
                    SkillCfgData skillData = Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pbSkillList.skill[j].skill_secial_id, pbSkillList.skill[j].level);
                    // Skills without a config entry are skipped and don't use up a slot.
                    if (null == skillData)
                    {
                        continue;
                    }
                    // A slot is consumed only when it is filled, and once twelve are filled any
                    // further skills are not shown.
                    if (iIndex < MAXSKILL && null != skillItem[iIndex])
                    {
                        skillItem[iIndex].SetSkill(skillData, EPetSkillType.e_PetSkill_Sp);
                        skillItem[iIndex].SetSkillType(true);
                        iIndex++;
                    }
                }
            }
            else if (1 == i)    //技能
            {
                for (int j = 0; j < pbSkillList.skill.Count; j++)
                {
                    if (null == pbSkillList.skill[j])
                    {
                        continue;
                    }
                    SkillCfgData skillData = Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pbSkillList.skill[j].skill_secial_id, pbSkillList.skill[j].level);
                    if (null == skillData)
                    {
                        continue;
                    }
                    if (iIndex < MAXSKILL && null != skillItem[iIndex])
                    {
                        skillItem[iIndex].SetSkill(skillData, EPetSkillType.e_PetSkill_Self);
                        skillItem[iIndex].SetSkillType(false);
                        iIndex++;
                    }
                }
            }
            else if (2 == i)    //主人技能
            {
                for (int j = 0; j < pbSkillList.skill.Count; j++)
                {
                    if (null == pbSkillList.skill[j])
                    {
                        continue;
                    }
                    SkillCfgData skillData = Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(pbSkillList.skill[j].skill_secial_id, pbSkillList.skill[j].level);
                    if (null == skillData)
                    {
                        continue;
                    }
                    if (iIndex < MAXSKILL && null != skillItem[iIndex])
                    {
                        skillItem[iIndex].SetSkill(skillData, EPetSkillType.e_PetSkill_Master);
                        skillItem[iIndex].SetSkillType(false);
                        iIndex++;
                    }
                }
            }
        }
    }
}

//ListItem
class SkillListItem : UIListItem
{
    public UIGameItemEx2 skillItem;

    /// <summary>
    /// Each list row wraps a single UIGameItemEx2 attached to its child "it0", with the same
    /// tooltip click behaviour as the panel's fixed slots.
    /// </summary>
    void Awake()
    {
        GameObject itemObj = ObjectCommon.GetChild(gameObject, "it0");
        if (null != itemObj)
        {
            skillItem = itemObj.AddComponent<UIGameItemEx2>();
            if (null != skillItem)
            {
                skillItem.SetOnClicked(OnClickItemBtn);
            }
        }
    }

    void OnDestroy()
    {
        // Clears the item and drops the reference when the row is destroyed.
        if (null != skillItem)
        {
            skillItem.Clear();
            skillItem = null;
        }      
    }

    public override void OnInitItem()
    { }

    //技能单元点击回调函数
    void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        // Same rule as the panel: the tooltip is shown only for a slot whose skill data has UI
        // info.
        if (null == currentSelect)
        {
            return;
        }
        SkillCfgData skillData = currentSelect.GetSkillData();
        if (null == skillData || null == skillData.m_UIInfoData)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skillData);
    }
}
