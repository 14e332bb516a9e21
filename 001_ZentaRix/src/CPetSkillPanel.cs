/*
 * Runs the pet skill panel: a main grid of up to twelve skill slots next to the pet's avatar, a
 * learn section where a skill book from the bag is chosen and sent to be learned, and a pick
 * section where a book item is chosen for a forget request. Awake finds the child objects by path
 * and wires every button and slot click. OnShow shows the main section, hides the other two, fills
 * the view through FlushUI, and registers three client-event handlers that OnClose removes again.
 * Choosing an item in the selection window raises a client event carrying its bag location, and a
 * handler in this class reads that location back to fill the learn or pick section. Skill data
 * comes from PetManager's current pet info, the pet sheet that InitAvater stores, and
 * BattleDataManager's skill configs, so InitAvater has to run before the grid is refreshed.
 */
using System;
using UnityEngine;
using BattleModule;
using FenteDex;
using T3Sheets;
using Common;
using System.Collections.Generic;
using ZentaRix;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using T3StringManager;

public class CPetSkillPanel : GameUIPanelBase
{
 
    /// <summary>
    /// Size of each of the three slot arrays. The Awake loops look for children named "it0" through
    /// "it11", and FlushSkill locks or unlocks slots by index within this range.
    /// </summary>
    const int MAXSKILL = 12;

    /// <summary>
    /// 当前技能展示对象
    /// </summary>
    GameObject mSkillObj = null;
    /// <summary>
    /// UIGameItemEx2技能展示
    /// </summary>
    UIGameItemEx2[] mSkillItem = new UIGameItemEx2[MAXSKILL];
    /// <summary>
    /// 形象
    /// </summary>
    UISlicedSprite mAvatarSprite = null;
    /// <summary>
    /// 宠物学习技能对象
    /// </summary>
    GameObject mLearnObj = null;
    /// <summary>
    /// 学习技能对象
    /// </summary>
    GameObject mSkillInfoObj = null;
    /// <summary>
    /// 技能名称
    /// </summary>
    UILabel mSkillName = null;
    /// <summary>
    /// 技能类型
    /// </summary>
    UILabel mSkillType = null;
    /// <summary>
    ///技能描述
    /// </summary>
    ExUIRichLabel mSkillDes = null;
    /// <summary>
    /// 当前正在学习技能
    /// </summary>
    UIGameItemEx2 mCurSkillItem = null;
    /// <summary>
    /// 技能书（Item）
    /// </summary>
    UIGameItemEx2 mCurSkillBookItem = null;
    /// <summary>
    /// 学习需要
    /// </summary>
    UILabel mSkillLearnLabel = null;
    /// <summary>
    /// 提示技能书为空
    /// </summary>
    GameObject mBookTips = null;
    /// <summary>
    /// 技能提取对象渲染
    /// </summary>
    GameObject mPickObj = null;
    /// <summary>
    /// 学习技能展示
    /// </summary>
    UIGameItemEx2[] mLearnSkillItem = new UIGameItemEx2[MAXSKILL];
    //技能提取对象渲染
    GameObject mPickSkillObj = null;
    /// <summary>
    /// Slots of the pick section, taken from children "it0".."it11" of the takeoff root in Awake;
    /// clicking one goes to OnButtonSkillPickClicked.
    /// </summary>
    UIGameItemEx2[] mPickSkillItem = new UIGameItemEx2[MAXSKILL];
    //技能提取砂砾
    UIGameItemEx2 mPickItem = null;
    //技能书
    UIGameItemEx2 mPickSkillBook = null;
    //需要银两
    UILabel mPickGold = null;
    /// <summary>
    /// Placeholder under the pick section's book slot: FlushUI shows it when that slot is cleared,
    /// and FlushNullSkillItem hides it once an item is placed.
    /// </summary>
    GameObject mAddObj = null;
    /// <summary>
    /// Running index of the next slot to fill, reset to zero at the start of each flush; after a
    /// flush it equals the number of skills placed.
    /// </summary>
    int nCount = 0;


    //宠物模板数据
    PetSheet petSheet = null;
    

    //当前技能ID
    int mCurSkillId;

    /// <summary>
    /// Wiring happens in nested stages. A missing Anchor/Skill root returns before anything is
    /// wired. A missing Anchor/learn root also leaves the pick section unwired. A missing
    /// Anchor/takeoff root skips only the pick section. Slot components are added at runtime with
    /// AddComponent, so the click handlers are bound to these new components.
    /// </summary>
    void Awake()
    {

        // Every later section hangs off the same panel object; the main root is also the parent of
        // the help, pick, learn and atlas buttons.
        mSkillObj = ObjectCommon.GetChild(gameObject, "Anchor/Skill");
        if (null == mSkillObj)
            return;
        // The sprite is registered with AvatarManager under the key "pet_skill_panel"; the pet
        // model itself is only created later, by InitAvater, into this sprite.
        mAvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(gameObject, "Anchor/Show/Renwuguadian");
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "pet_skill_panel", true);
        UIButton pickSkill = ObjectCommon.GetChildUIButton(mSkillObj, "btn0");
        if (null != pickSkill)
        {
            EventDelegate.Set(pickSkill.onClick, OnClickOpenPick);
        }
        UIButton amendSkill = ObjectCommon.GetChildUIButton(mSkillObj, "btn1");
        if (null != amendSkill)
        {
            EventDelegate.Set(amendSkill.onClick, OnClickOpenLearn);
        }
        UIButton serchBtn = ObjectCommon.GetChildUIButton(mSkillObj, "b_t");
        if (null != serchBtn)
        {
            // The extra argument is the index that OnHelpBtnClick receives; all three help buttons
            // in this panel bind index 0.
            EventDelegate.Set(serchBtn.onClick, OnHelpBtnClick, 0);
        }
        UIButton btn2 = ObjectCommon.GetChildUIButton(mSkillObj,"btn2");
        if (null != btn2)
        {
            EventDelegate.Set(btn2.onClick, OnSkillAtlasBtnClick);
        }
        GameObject temp = null;
        for (int i = 0; i < MAXSKILL; i++)
        {
            temp = ObjectCommon.GetChild(mSkillObj, "it" + i);
            if(null != temp)
            {
                // The index i pairs each slot with the child "it" + i, so slot order in the array
                // matches the layout order used by FlushSkill.
                mSkillItem[i] = temp.AddComponent<UIGameItemEx2>();
                if(null != mSkillItem[i])
                {
                    mSkillItem[i].SetOnClicked(OnClickItemBtn);
                    // The UI index lets OnClickItemBtn compare the clicked slot with the pet
                    // sheet's SkillNum; only the main grid sets an index here.
                    mSkillItem[i].SetUIIndex( i);
                }
            }

        }



      

        mLearnObj = ObjectCommon.GetChild(gameObject, "Anchor/learn");
        if (null == mLearnObj) return;
        for (int i = 0; i < MAXSKILL; i++)
        {
            temp = ObjectCommon.GetChild(mLearnObj, "it" + i);
            if (null != temp)
            {
                mLearnSkillItem[i] = temp.AddComponent<UIGameItemEx2>();
                if (null != mLearnSkillItem[i])
                {
                    // Learn slots share OnClickItemBtn with the main grid but are given no UI
                    // index in this loop.
                    mLearnSkillItem[i].SetOnClicked(OnClickItemBtn);
                }
            }
        }
        UIButton serchLearnBtn = ObjectCommon.GetChildUIButton(mLearnObj, "b_t");
        if (null != serchLearnBtn)
        {
            EventDelegate.Set(serchLearnBtn.onClick, OnHelpBtnClick, 0);
        }
        UIButton closeLearn = ObjectCommon.GetChildUIButton(mLearnObj, "btn0");
        if (null != closeLearn)
        {
            EventDelegate.Set(closeLearn.onClick, OnClickCloseLearn);
        }

        // The "skill" child holds the name, type and description labels and the two item slots
        // that FlushSkillItem fills.
        mSkillInfoObj = ObjectCommon.GetChild(mLearnObj, "skill");
        if (null != mSkillInfoObj)
        {
            mSkillName = ObjectCommon.GetChildUILabel(mSkillInfoObj, "l0");
            mSkillType = ObjectCommon.GetChildUILabel(mSkillInfoObj, "l1");

            mSkillDes = ObjectCommon.GetChildExUIRichLabel(mSkillInfoObj, "l2");
            if (mSkillDes != null)
            {
                // The rich label's child UIPanel named "Nodes" is destroyed here once, and
                // FlushSkillItem destroys it again after each new description text.
                UIPanel panel = ObjectCommon.GetChildComponent<UIPanel>(mSkillDes.gameObject, "Nodes");
                if (panel != null)
                {
                    GameObject.Destroy(panel);
                }
            }


            // The confirm button sends the learn request through OnClickLearnSure, using the ID
            // that FlushSkillItem stored.
            UIButton sureBtn = ObjectCommon.GetChildUIButton(mSkillInfoObj, "Btn0");
            if (null != sureBtn)
            {
                EventDelegate.Set(sureBtn.onClick, OnClickLearnSure);
            }
            // "it0" shows the skill that the chosen book teaches; "it1" holds the book itself and
            // opens the book selection when clicked.
            temp = ObjectCommon.GetChild(mSkillInfoObj, "it0");
            if(null != temp)
            {
                mCurSkillItem = temp.AddComponent<UIGameItemEx2>();
                if(mCurSkillItem != null)
                {
                    mCurSkillItem.SetOnClicked(OnClickItemBtn);
                }
            }
            temp = ObjectCommon.GetChild(mSkillInfoObj, "it1");
            if (null != temp)
            {
                mCurSkillBookItem = temp.AddComponent<UIGameItemEx2>();
                if(mCurSkillBookItem != null)
                {
                    mCurSkillBookItem.SetOnClicked(OnButtonSkillClicked);
                }

                // The tip object is a child of the book slot: FlushUI shows it and FlushSkillItem
                // hides it once a skill config is found.
                mBookTips = ObjectCommon.GetChild(temp,"l_tip");

            }
            // The learn cost label sits under the book slot at the path "it1/l1" and is coloured
            // by FlushSkillItem.
            mSkillLearnLabel = ObjectCommon.GetChildUILabel(mSkillInfoObj, "it1/l1");

        }



        mPickObj = ObjectCommon.GetChild(gameObject, "Anchor/takeoff");
        if (null == mPickObj) return;
        for (int i = 0; i < MAXSKILL; i++)
        {
            temp = ObjectCommon.GetChild(mPickObj, "it" + i);
            if (null != temp)
            {
                mPickSkillItem[i] = temp.AddComponent<UIGameItemEx2>();
                if (null != mPickSkillItem[i])
                {
                    mPickSkillItem[i].SetOnClicked(OnButtonSkillPickClicked);
                }
            }
        }

        UIButton pickBtn = ObjectCommon.GetChildUIButton(mPickObj, "b_t");
        if (null != pickBtn)
        {
            EventDelegate.Set(pickBtn.onClick, OnHelpBtnClick, 0);
        }
        UIButton closePBtn = ObjectCommon.GetChildUIButton(mPickObj, "btn0");
        if (null != closePBtn)
        {
            EventDelegate.Set(closePBtn.onClick, OnClickClosePick);
        }

        // The pick section's "skill" child mirrors the learn layout: "it0" for the extraction
        // item, "it1" for the book and "it1/l1" for the cost.
        mPickSkillObj = ObjectCommon.GetChild(mPickObj, "skill");
        if (null != mPickSkillObj)
        {
            UIButton sureBtn = ObjectCommon.GetChildUIButton(mPickSkillObj, "Btn0");
            if (null != sureBtn)
            {
                // The confirm button goes through OnClickPickSkill, which asks for confirmation
                // before anything is sent.
                EventDelegate.Set(sureBtn.onClick, OnClickPickSkill);
            }
         
            temp = ObjectCommon.GetChild(mPickSkillObj, "it0");
            if (null != temp)
            {
                mPickItem = temp.AddComponent<UIGameItemEx2>();
                if (mPickItem != null)
                {
                    mPickItem.SetOnClicked(OnClickItemBtn);

                }
            }

            temp = ObjectCommon.GetChild(mPickSkillObj, "it1");
            if (null != temp)
            {
                mPickSkillBook = temp.AddComponent<UIGameItemEx2>();
                if (mPickSkillBook != null)
                {
                    // A book chosen here comes back as a GEBattleNullSkillBook event raised by
                    // GemInlayT and handled by FlushNullSkillItem.
                    mPickSkillBook.SetOnClicked(OnButtonPickClicked);
                }
                mAddObj = ObjectCommon.GetChild(temp, "add");

            }

            mPickGold = ObjectCommon.GetChildUILabel(mPickSkillObj, "it1/l1");
        }

    }

    /// <summary>
    /// The panel always opens on the main grid, whichever section was visible before. FlushUI is
    /// called directly with null because it never reads its event argument.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (null != mSkillObj)
        {
            mSkillObj.SetActive(true);
        }
        if (null != mLearnObj)
        {
            mLearnObj.SetActive(false);
        }
        if (null != mPickObj)
        {
            mPickObj.SetActive(false);
        }
        FlushUI(null);

        // GEBattlePetRefresh rebuilds the whole main view. The other two events are raised by
        // GemInlay and GemInlayT in this class after an item is chosen, so a choice only reaches
        // this panel while these handlers are registered.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetRefresh, FlushUI);

        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetSkillBook, FlushSkillItem);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattleNullSkillBook, FlushNullSkillItem);    
    }


    /// <summary>
    /// Releases the pet avatar that InitAvater created and removes the same three handlers that
    /// OnShow added.
    /// </summary>
    public override void OnClose()
    {
        Singleton<AvatarManager>.GetInstance().ClearPet();
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetRefresh, FlushUI);

        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetSkillBook, FlushSkillItem);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattleNullSkillBook, FlushNullSkillItem);

        
    }



    /// <summary>
    /// Drops the cached references and clears the slot components. Event handlers are not touched
    /// here; OnClose removes them.
    /// </summary>
    public override void OnRemove()
    {
        mBookTips = null;
        mAddObj = null;
        mSkillObj = null;
        mLearnObj = null;
        mSkillName = null;
        mSkillType = null;
        mPickObj = null; 
        if (mPickItem != null)
        {
            mPickItem.Clear();
        }
        mPickItem = null;
        if (mPickSkillBook != null)
        {
            mPickSkillBook.Clear();
        }
        mPickSkillBook = null;
        mPickSkillObj = null;
        mSkillInfoObj = null;
        mAvatarSprite = null;

        if (mCurSkillItem != null)
        {
            mCurSkillItem.Clear();
        }
        mCurSkillItem = null;
        if (mCurSkillBookItem != null)
        {
            mCurSkillBookItem.Clear();
        }
        mCurSkillBookItem = null;

        petSheet = null;
        mPickGold = null;
        mSkillLearnLabel = null;
        mSkillDes = null;
        mCurSkillId = 0;
        for (int i = 0; i < MAXSKILL; i++)
        {
            if (null == mSkillItem[i]) continue;
            mSkillItem[i].Clear();
            if (null == mLearnSkillItem[i]) continue;
            mLearnSkillItem[i].Clear();
            if (null == mPickSkillItem[i]) continue;
            mPickSkillItem[i].Clear();

        }
        // Array.Clear sets all twelve entries of each array to null.
        Array.Clear(mSkillItem, 0, MAXSKILL);
        Array.Clear(mLearnSkillItem, 0, MAXSKILL);
        Array.Clear(mPickSkillItem, 0, MAXSKILL);
    }


    /// <summary>
    /// Empties the learn and pick book slots and shows their placeholders, then refreshes the
    /// avatar and the main grid. InitAvater must run before FlushSkill because it stores petSheet,
    /// whose SkillNum FlushSkill reads. With no current pet, both return early and the grid keeps
    /// its old contents.
    /// </summary>
    private void FlushUI(ClientEvent eve)
    {
        if (null != mCurSkillBookItem)
        {
            mCurSkillBookItem.Clear();
        }
        if (null != mBookTips)
        {
            mBookTips.SetActive(true);
        }
        if (mCurSkillItem != null)
        {
            mCurSkillItem.Clear();
        }
        if (null != mAddObj)
        {
            mAddObj.SetActive(true);
        }
        if (mPickSkillBook != null)
        {
            mPickSkillBook.Clear();
        }


        // The avatar is rebuilt on every refresh, so a change of current pet in PetManager shows
        // up after the next GEBattlePetRefresh.
        InitAvater();
        FlushSkill();


    }




    void OnClickOpenPick()
    {
        // This opens a separate window named "pet_pick_skill_panel" instead of showing this
        // panel's own takeoff section.
        GameUIManager.instance.ShowWindow("pet_pick_skill_panel", true, null, null);
    }
    void OnClickOpenLearn()
    {
        PBPetInfo petinfo = Singleton<PetManager>.GetInstance().m_CurPetInfo;
        if(petinfo == null)
        {
            return;
        }
        // For a guard pet, a confirmation with the "GuardPetLearn" text comes first, and the learn
        // window opens only from its callback. Other pets go straight to the window. With no
        // current pet, nothing opens.
        if (Singleton<PetManager>.GetInstance().IsGuardPet(petinfo.entity_id))
        {

            string str = StringManagerParser.instance().GetStaticStringVal("GuardPetLearn");
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, () =>
            {
                GameUIManager.instance.ShowWindow("pet_get_skill_panel", true, null, null);
            });

        }
        else
        {
            GameUIManager.instance.ShowWindow("pet_get_skill_panel", true, null, null);
        }
     
    }

    /// <summary>
    /// 打开技能图鉴
    /// </summary>
    void OnSkillAtlasBtnClick()
    {
        // Selection info is set before the window opens, because ShowWindow receives only the list
        // of skill data.
        Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetSkillAtlas, null, 
            "cst_petskillatlas_title");

        List<BattleModule.SkillUIInfoData> listSkillData = new List<BattleModule.SkillUIInfoData>();

        if(mSkillItem != null)
        {
            BattleModule.SkillUIInfoData data = null;
            // Collects UI data from the main slots in slot order and skips empty slots and slots
            // whose config has no UI data. For example, with five filled slots the window receives
            // five entries in the same order as the grid.
            for (int i = 0, max = mSkillItem.Length; i < max; i++)
            {
                if (null == mSkillItem[i] 
                        || null == mSkillItem[i].GetSkillData())
                    continue;

                data = mSkillItem[i].GetSkillData().m_UIInfoData;
                if (null == data)
                    continue;

                listSkillData.Add(data);
            }
        }

        GameUIManager.instance.ShowWindow("skill_select_panel", true, listSkillData, null);
    }

    /// <summary>
    /// Help is looked up by this GameObject's name together with the index bound in Awake.
    /// </summary>
    void OnHelpBtnClick(int index)
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);
    }
    /// <summary>
    /// For a filled slot, shows the skill tooltip. For an empty slot, it picks one of two message
    /// keys by comparing the slot's UI index with petSheet.SkillNum and formats that number into
    /// the text. For example, with SkillNum 4, clicking empty slot 2 shows the "PetSkillLock" text
    /// and clicking slot 7 shows the "PetSkillUnLock" text. Nothing happens until InitAvater has
    /// set petSheet.
    /// </summary>
    void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null || petSheet == null)
            return;
        BattleModule.SkillCfgData data = currentSelect.GetSkillData();
        if (data == null || data.m_UIInfoData == null)
        {
            int num = petSheet.SkillNum;
            if(currentSelect.GetUIIndex < num)
            {
                string str = string.Format(StringManagerParser.instance().GetStaticStringVal("PetSkillLock"), num.ToString());
                Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(str);
            }
            else
            {
                string str = string.Format(StringManagerParser.instance().GetStaticStringVal("PetSkillUnLock"), num.ToString());
                Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(str);
            }
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(data);
    }


    /// <summary>
    /// Looks up the current pet's sheet, stores it in petSheet, builds the avatar into
    /// mAvatarSprite and records the resulting entity on PetManager. If there is no pet or no
    /// sheet, it returns early and petSheet keeps its previous value.
    /// </summary>
    void InitAvater()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        petSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id);
        if (petSheet == null)
            return;

        Singleton<AvatarManager>.GetInstance().CreatePetAvatar(mAvatarSprite, petSheet.sheetID.ID);
        // The avatar's entity is written back to PetManager, so the current pet entity changes
        // each time this panel rebuilds the avatar.
        Singleton<PetManager>.GetInstance().m_CurPetEntity = Singleton<AvatarManager>.GetInstance().GetPetEntity(); 
    }

    /// <summary>
    /// Rebuilds the main grid in two passes. The first pass clears every slot and sets its lock
    /// state. The second pass places skills in order from the pet's skill_list groups. Both need a
    /// current pet, a skill list and petSheet.
    /// </summary>
    void FlushSkill()
    {
        nCount = 0;
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null || Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list == null || petSheet == null)
            return;
        // num is the special-skill count plus the sheet's SkillNum. For example, 2 special skills
        // and SkillNum 4 give num 6, so slots 0-5 are unlocked and slots 6-11 are locked.
        int num = Singleton<PetManager>.GetInstance().GetSpSkillNum() + petSheet.SkillNum;
        for(int i = 0; i < MAXSKILL; i++)
        {
            if (mSkillItem[i] != null)
            {
                mSkillItem[i].Clear();
                mSkillItem[i].SetSkillType(false);

                if (i < num)
                {
                    mSkillItem[i].SetLock(false);
                }
                else
                {
                    mSkillItem[i].SetLock(true);
                }

            }
        }
        // Group 0 of skill_list is placed as Sp with the type flag set, group 1 as Self and group
        // 2 as Master; groups past index 2 are ignored. nCount carries on across groups, so with
        // two Sp and three Self skills, slots 0-1 show Sp and slots 2-4 show Self.
        for (int i = 0; i < Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list.Count; i++)
        {
            PBPetSkillList skillList = Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list[i];
            if (skillList == null) continue;
            if (i == 0)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    // A skill whose config lookup by id and level fails is skipped without using
                    // up a slot.
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;



                    // At most ten skills are placed, so slots 10 and 11 stay empty even when
                    // unlocked.
                    if (nCount < 10)
                    {

                        if (mSkillItem != null && mSkillItem[nCount] != null)
                        {
                            mSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Sp);
                            mSkillItem[nCount].SetSkillType(true);
                            // A placed skill always unlocks its slot, even past num from the first
                            // pass.
                            mSkillItem[nCount].SetLock(false);

                        }
                        nCount++;
                    }
                }
            }
            else if(i == 1)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Self);
                        mSkillItem[nCount].SetSkillType(false);
                        mSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }
            else if(i == 2)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Master);
                        mSkillItem[nCount].SetSkillType(false);
                        mSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }

        }
 

    }


    /// <summary>
    /// Handles GEBattlePetSkillBook, which GemInlay raises. The inventory type is read at index 0
    /// and the slot at index 1, which must match the order in which GemInlay adds them. It resolves
    /// the bag item, fills the learn section from the skill config the book refers to, and shows
    /// the book count and the learn cost.
    /// </summary>
    void FlushSkillItem(ClientEvent eve)
    {

        if (eve == null)
        {
            return;
        }
        int slot = 0;
        INVENTORY.TInventory location = INVENTORY.TInventory.enBag;
        eve.GetParameter<INVENTORY.TInventory>(ref location, 0);
        eve.GetParameterInt32(ref slot, 1);

        INVENTORY.TInvLocation invloction = new INVENTORY.TInvLocation();
        invloction.Slot = slot;
        invloction.InvType = location;


        GameItemSlot itemslot = Singleton<PlayerInvManager>.GetInstance().GetItem(invloction);
        // Returns before anything changes when the location is empty or its item has no sheet, so
        // the learn section keeps whatever it showed before.
        if (itemslot == null || itemslot.GetSheet() == null)
        {
            return;
        }

        // mCurSkillId becomes the book's item sheet ID, which OnClickLearnSure later sends. It is
        // set before, and regardless of, the config lookup below.
        mCurSkillId = (int)itemslot.GetSheet().sheetID.ID;
        // The skill shown is found through the book sheet's PetSkillId and PetSkillLevel, not
        // through the item's own ID.
        BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(itemslot.GetSheet().PetSkillId, itemslot.GetSheet().PetSkillLevel);
        if (skillCfg != null)
        {
            if (null != mSkillName)
            {
                mSkillName.text = skillCfg.m_UIInfoData.m_sSkillName;
            }
            if (null != mSkillType)
            {
                mSkillType.text = skillCfg.m_UIInfoData.m_sSkillTypeDes;
            }
            if (null != mSkillDes)
            {

                mSkillDes.text = skillCfg.m_UIInfoData.m_sDescription;
                // The "Nodes" panel is destroyed again after the text is set, as in Awake.
                UIPanel panel = ObjectCommon.GetChildComponent<UIPanel>(mSkillDes.gameObject, "Nodes");
                if (panel != null)
                {
                    GameObject.Destroy(panel);
                }
            }
            if (mCurSkillItem != null)
            {
                // The current-skill slot shows the skill with the e_AutoBattle_Skill type.
                mCurSkillItem.SetSkill(skillCfg, EPetSkillType.e_AutoBattle_Skill);
            }
            if (mBookTips != null) mBookTips.SetActive(false);
        }
        if (null != mCurSkillBookItem)
        {
            // The count shown comes from GetItemCount for this sheet in the bag collection, not
            // from the chosen slot alone.
            int cnt = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemslot.GetSheet(), TItemAssemble.enBag); 
            mCurSkillBookItem.SetInfo(invloction, cnt, 1);
        }
        if (null != mSkillLearnLabel)
        {
            mSkillLearnLabel.text = itemslot.GetSheet().PetSkillCost.ToString();
            long silverCnt = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);
            // The cost turns red when bound money is below it. For example, a cost of 500 with 300
            // bound money shows red, while 500 or more shows the normal text colour.
            if (silverCnt < itemslot.GetSheet().PetSkillCost)
            {
                mSkillLearnLabel.color = Color.red;
            }
            else
            {
                mSkillLearnLabel.color = PkgSetting.MainText;
            }
        }
    }

    /// <summary>
    /// Handles GEBattleNullSkillBook, which GemInlayT raises, reading the inventory type and slot
    /// at indices 0 and 1 in the same order. It places the chosen item in the pick book slot, hides
    /// the add placeholder, then shows the matching cost from PetManager's m_skill_itemList.
    /// </summary>
    void FlushNullSkillItem(ClientEvent eve)
    {

        if (eve == null)
        {
            return;
        }
        int slot = 0;
        INVENTORY.TInventory location = INVENTORY.TInventory.enBag;
        eve.GetParameter<INVENTORY.TInventory>(ref location, 0);
        eve.GetParameterInt32(ref slot, 1);

        INVENTORY.TInvLocation invloction = new INVENTORY.TInvLocation();
        invloction.Slot = slot;
        invloction.InvType = location;


        GameItemSlot itemslot = Singleton<PlayerInvManager>.GetInstance().GetItem(invloction);
        if (itemslot == null || itemslot.GetSheet() == null)
        {
            return;
        }

        if (null != mPickSkillBook)
        {
            int cnt = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemslot.GetSheet(), TItemAssemble.enBag);
            // The slot is filled by sheet with the bag count, and the add placeholder is hidden
            // only when the book slot exists.
            mPickSkillBook.SetSheet(itemslot.GetSheet(), cnt, 1);
            if (null != mAddObj)
            {
                mAddObj.SetActive(false);
            }
        }
        // The scan looks for the entry whose skillitem resolves to the same item sheet. The last
        // match wins, and if nothing matches, listIndex stays 0, so the first entry's cost is
        // shown.
        int listIndex = 0;
        for (int i = 0; i < Singleton<PetManager>.GetInstance().m_skill_itemList.Count; i++)
        {
            if (Singleton<PetManager>.GetInstance().m_skill_itemList[i] == null) continue;
            // Compares the item's sheet with the sheet of the entry's skill item.
            if (itemslot.GetSheet() == Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem))
            {
                listIndex = i;
            }
        }
        if (Singleton<PetManager>.GetInstance().m_skill_itemList != null && listIndex < Singleton<PetManager>.GetInstance().m_skill_itemList.Count
            && Singleton<PetManager>.GetInstance().m_skill_itemList[listIndex] != null && null != mPickGold)
        {
            // The cost uses the same colour rule as the learn cost: red when bound money is below
            // costmoney, the normal text colour otherwise.
            mPickGold.text = Singleton<PetManager>.GetInstance().m_skill_itemList[listIndex].costmoney.ToString();
            long silverCnt = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);
            if (silverCnt < Singleton<PetManager>.GetInstance().m_skill_itemList[listIndex].costmoney)
            {
                mPickGold.color = Color.red;
            }
            else
            {
                mPickGold.color = PkgSetting.MainText;
            }
        }

    }



    /// <summary>
    /// Sends the learn request for the current pet with the book sheet ID stored by FlushSkillItem.
    /// mCurSkillId stays 0 until a book has been handled (FlushUI does not reset it), and while it
    /// is 0 the "PetSkillBookFull" message is shown and no request goes out.
    /// </summary>
    void OnClickLearnSure()
    {

        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        if (mCurSkillId == 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PetSkillBookFull");
            return;
        }

        // The stored int ID is cast to uint for the request.
        Singleton<PetManager>.GetInstance().SendLearnSkill(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, (uint)mCurSkillId);

    }

    /// <summary>
    /// Returns to the main section, rebuilds the avatar and re-enables the list on
    /// CPetBackgroundPanel when its static instance exists. The grid itself is not refreshed here;
    /// that waits for GEBattlePetRefresh.
    /// </summary>
    void OnClickCloseLearn()
    {
        if (null != mSkillObj)
        {
            mSkillObj.SetActive(true);
        }
        if (null != mLearnObj)
        {
            mLearnObj.SetActive(false);
        }
        if (null != mPickObj)
        {
            mPickObj.SetActive(false);
        }

        InitAvater();
        if (CPetBackgroundPanel._Instance != null)
        {
            CPetBackgroundPanel._Instance.SetListActive(true);
        }

    }

    /// <summary>
    /// Opens an item selection for one item, titled with the "PetSkillBook" text. GemInlay is
    /// passed as the callback only when PetManager returns a book list; with a null list, a choice
    /// does not reach this panel.
    /// </summary>
    void OnButtonSkillClicked(UIGameItemEx2 current)
    {

        if (Singleton<PetManager>.GetInstance().GetPetSkillBookListBg() == null)
        {
            Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(
            ItemJewelSelectManager.TSelectUIType.enCommon,
            null,
            null,
            1,
            true,
            StringManagerParser.instance().GetStaticStringVal("PetSkillBook"));
        }
        else
        {
            Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(
                ItemJewelSelectManager.TSelectUIType.enCommon,
                Singleton<PetManager>.GetInstance().GetPetSkillBookListBg(),
                GemInlay,
                1,
                true,
                StringManagerParser.instance().GetStaticStringVal("PetSkillBook"));
        }

    }

    /// <summary>
    /// Turns the chosen bag location into a GEBattlePetSkillBook event, adding the inventory type
    /// first and the slot second, the order FlushSkillItem reads. FlushSkillItem runs only while
    /// OnShow's registration is active.
    /// </summary>
    void GemInlay(INVENTORY.TInvLocation firstSelectd)
    {
        if (firstSelectd == null)
        {
            return;
        }
        INVENTORY.TInventory location = firstSelectd.InvType;
        int slot = firstSelectd.Slot;
        ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetSkillBook);
        if (evt != null)
        {
            evt.AddParameter(location);
            evt.AddParameter(slot);
        }
    }

    /// <summary>
    /// Same flow as OnButtonSkillClicked, but the list comes from GetNullSkillBg and choices go to
    /// GemInlayT.
    /// </summary>
    void OnButtonPickClicked(UIGameItemEx2 current)
    {

        if (Singleton<PetManager>.GetInstance().GetNullSkillBg() == null)
        {
            Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(
            ItemJewelSelectManager.TSelectUIType.enCommon,
            null,
            null,
            1,
            true,
            StringManagerParser.instance().GetStaticStringVal("PetSkillBook"));
        }
        else
        {
            Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(
                ItemJewelSelectManager.TSelectUIType.enCommon,
                Singleton<PetManager>.GetInstance().GetNullSkillBg(),
                GemInlayT,
                1,
                true,
                StringManagerParser.instance().GetStaticStringVal("PetSkillBook"));


        }

    }

    /// <summary>
    /// Same as GemInlay but raises GEBattleNullSkillBook, so the location ends up in
    /// FlushNullSkillItem and fills the pick section.
    /// </summary>
    void GemInlayT(INVENTORY.TInvLocation firstSelectd)
    {
        if (firstSelectd == null)
        {
            return;
        }
        INVENTORY.TInventory location = firstSelectd.InvType;
        int slot = firstSelectd.Slot;
        ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleNullSkillBook);
        if (evt != null)
        {
            evt.AddParameter(location);
            evt.AddParameter(slot);
        }
    }




    void FlushLearnSkill()
    {
        nCount = 0;
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null || Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list == null || petSheet == null)
            return;
        ClearInfo();
        int num = Singleton<PetManager>.GetInstance().GetSpSkillNum() + petSheet.SkillNum;
    
        for (int i = 0; i < MAXSKILL; i++)
        {
            if (mLearnSkillItem[i] != null)
            {
                mLearnSkillItem[i].Clear();
                mLearnSkillItem[i].SetSkillType(false);
                if (i < num)
                {
                    mLearnSkillItem[i].SetLock(true);
                    mLearnSkillItem[i].SetHui(false);
                }
                else
                {
                    mLearnSkillItem[i].SetLock(false);
                    mLearnSkillItem[i].SetHui(true);
                }
            }
        }



        for (int i = 0; i < Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list.Count; i++)
        {
            PBPetSkillList skillList = Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list[i];
            if (skillList == null) continue;

            if(i == 0)
            {
                for (int j = 0; j < skillList.skill.Count && j < 2; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {

                        mLearnSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Sp);
                        mLearnSkillItem[nCount].SetSkillType(true);
                        mLearnSkillItem[nCount].SetLock(false);
                        nCount++;

                    }

                }
            }
            else if(i == 1)
            {
                for (int j = 0; j < skillList.skill.Count && j < 4; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mLearnSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Self);
                        mLearnSkillItem[nCount].SetSkillType(false);
                        mLearnSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }
            else if (i == 2)
            {
                for (int j = 0; j < skillList.skill.Count && j < 4; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mLearnSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Master);
                        mLearnSkillItem[nCount].SetSkillType(false);
                        mLearnSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }
        }
       

    }






    void ClearInfo()
    {
        if (null != mSkillName)
        {
            mSkillName.text = string.Empty;
        }
        if (null != mSkillType)
        {
            mSkillType.text = string.Empty;
        }
        if (null != mSkillDes)
        {
            mSkillDes.text = StringManagerParser.instance().GetStaticStringVal("DefaultSkillNotice");
            UIPanel panel = ObjectCommon.GetChildComponent<UIPanel>(mSkillDes.gameObject, "Nodes");
            if (panel != null)
            {
                GameObject.Destroy(panel);
            }
        }
    }




    /// <summary>
    /// Same reset as OnClickCloseLearn: shows the main grid, rebuilds the avatar and restores the
    /// background panel's list.
    /// </summary>
    void OnClickClosePick()
    {
        if (null != mSkillObj)
        {
            mSkillObj.SetActive(true);
        }
        if (null != mLearnObj)
        {
            mLearnObj.SetActive(false);
        }
        if (null != mPickObj)
        {
            mPickObj.SetActive(false);
        }

        InitAvater();
        if (CPetBackgroundPanel._Instance != null)
        {
            CPetBackgroundPanel._Instance.SetListActive(true);
        }


    }

    /// <summary>
    /// Needs a current pet and an item in the pick book slot; without the item, the
    /// "PetSkillBookNull" message is shown. Otherwise a confirmation with the "PetPickBaBy" text
    /// opens, and OnSureBtn runs only if it is accepted.
    /// </summary>
    void OnClickPickSkill()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        if (mPickSkillBook == null || mPickSkillBook.GetSheet() == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PetSkillBookNull");
            return;
        }
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("PetPickBaBy"), OnSureBtn);

    }

    /// <summary>
    /// Repeats the pet and book checks at the moment of confirmation, then sends the forget request
    /// with the pet's entity ID and the book's item sheet ID.
    /// </summary>
    void OnSureBtn()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        if (mPickSkillBook == null || mPickSkillBook.GetSheet() == null)
        {
            return;
        }

        Singleton<PetManager>.GetInstance().SendForgetSkill(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, mPickSkillBook.GetSheet().sheetID.ID);


    }

    void RefreshItem()
    {

        if (Singleton<PetManager>.GetInstance().m_skill_itemList == null || Singleton<PetManager>.GetInstance().m_skill_itemList.Count == 0
            || Singleton<PetManager>.GetInstance().m_skill_itemList[0] == null)
        {
            return;
        }
        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<PetManager>.GetInstance().m_skill_itemList[0].skillitem);
        if (sheet == null)
        {
            return;
        }
        int exitcount = 0;
        List<INVENTORY.TInvLocation> listLocations = Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag);
        for (int i = 0; i < listLocations.Count; ++i)
        {
            if (listLocations[i] == null) continue;

            GameItemSlot slot = Singleton<PlayerInvManager>.GetInstance().GetItem(listLocations[i]);
            if (slot == null)
            {
                continue;
            }

            ItemSheet itemnow = slot.GetSheet();
            if (itemnow == null)
            {
                continue;
            }
            if (sheet == itemnow)
            {
                exitcount = slot.GetQuantity();
                break;
            }


        }
        if (null != mPickSkillBook)
        {
            mPickSkillBook.SetSheet(sheet, exitcount, 1);
        }
    }

    void FlushPickSkill()
    {
        nCount = 0;
  
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null || Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list == null)
            return;
        int num = Singleton<PetManager>.GetInstance().GetSpSkillNum() + petSheet.SkillNum;

        for (int i = 0; i < MAXSKILL; i++)
        {
            if (mPickSkillItem[i] != null)
            {
                mPickSkillItem[i].Clear();
                mPickSkillItem[i].SetSkillType(false);
                if (i < num)
                {
                    mPickSkillItem[i].SetLock(true);
                    mPickSkillItem[i].SetHui(false);
                }
                else
                {
                    mPickSkillItem[i].SetLock(false);
                    mPickSkillItem[i].SetHui(true);
                }
            }
        }



        for (int i = 0; i < Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list.Count; i++)
        {
            PBPetSkillList skillList = Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list[i];
            if (skillList == null) continue;

            if (i == 0)
            {
                for (int j = 0; j < skillList.skill.Count && j < 2; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {

                        mPickSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Sp);
                        mPickSkillItem[nCount].SetSkillType(true);
                        mPickSkillItem[nCount].SetLock(false);
                        nCount++;
                    }

                }
            }
            else if (i == 1)
            {
                for (int j = 0; j < skillList.skill.Count && j < 4; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mPickSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Self);
                        mPickSkillItem[nCount].SetSkillType(false);
                        mPickSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }
            else if (i == 2)
            {
                for (int j = 0; j < skillList.skill.Count && j < 4; j++)
                {
                    if (skillList.skill[j] == null) continue;
                    BattleModule.SkillCfgData skillCfg = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillList.skill[j].skill_secial_id, skillList.skill[j].level);
                    if (skillCfg == null) continue;
                    if (nCount < 10)
                    {
                        mPickSkillItem[nCount].SetSkill(skillCfg, EPetSkillType.e_PetSkill_Master);
                        mPickSkillItem[nCount].SetSkillType(false);
                        mPickSkillItem[nCount].SetLock(false);
                        nCount++;
                    }
                }
            }
        }


    }
    /// <summary>
    /// Shows the tooltip for a filled pick slot. An empty slot is ignored with no message, unlike
    /// OnClickItemBtn in the main grid.
    /// </summary>
    void OnButtonSkillPickClicked(UIGameItemEx2 current)
    {
        if (current == null)
            return;
        BattleModule.SkillCfgData data = current.GetSkillData();
        if (data == null || data.m_UIInfoData == null)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(data);
    }


}
