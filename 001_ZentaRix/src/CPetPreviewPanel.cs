/*
 * Shows a preview panel for one of two pet operations, chosen by PetManager.mCurUIOpType: change
 * (洗点) when it is enPetChange, and inheritance for every other value. Awake runs once and caches
 * widgets found by fixed paths under "Anchor/Window". OnShow then reads the shared PetManager
 * state (mCurOpMainPet, mCurOpVicePet or mCurOpVicePetSheet, mCurOpInfo, mPetOpCost) to fill the
 * before and after icons, the pet detail list, the equipment slots and the cost, and to swap the
 * title and labels. The OK button opens a confirmation window, and only its confirm callback,
 * OnClickChange, sends the change or inheritance request. OnRemove releases the cached widgets,
 * and OnClose clears mCurOpInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using ZentaRix;
using T3Module;
using BattleModule;
using Common;

public class CPetPreviewPanel : GameUIPanelBase
{
    #region  Fields

    // 标题
    private UILabel mTitle;

    // 继承成功提示
    private GameObject mInheritTips;
    // 继承前
    private UIGameItemEx2 mInheritOld;
    // 继承后
    private UIGameItemEx2 mInheritNew;
    // 继承费用
    private UILabel mCost;

    // 宠物名字
    private UILabel mPetName;

    // 等级
    private UILabel mLevel;

    // 类型
    private UILabel mType;

    // 新宠物图标
    private UIGameItemEx2 mItemNew;

    // 成长
    private UILabel mGrow;
    // 寿命
    private UILabel mLife;
    // 悟性
    private UILabel mSavvy;
    // 战力
    private UILabel mPower;

    // 体力数量
    private UILabel mlifeNum;

    /// <summary>
    /// Used twice: as the number of aptitude bars (Bar0..Bar4), and as the number of skills per row
    /// when the equipment and property blocks are moved down in PlushPetInfo.
    /// </summary>
    private const int mSkillItemNum = 5;
    private const int MAXNUM = 5;
    /// <summary>
    /// Fallback number of equipment slots, used only when xyjClient.Setting is null in Awake.
    /// </summary>
    private const int MAXEQUIP = 6;
    /// <summary>
    /// Index i of both arrays is bound to node "list/p1/Bar{i}" and lines up with index i of
    /// petInfo.grow_pro.property and of the pet sheet's BaseProperty.
    /// </summary>
    private UISlider[] mItemPetBarList = new UISlider[mSkillItemNum];
    private UILabel[] mItemPetAptitudeList = new UILabel[mSkillItemNum];
    // 体力资质
    private UILabel mTiLiZiZhiNum;
    // 精力资质
    private UILabel mJingLiZiZhiNum;
    // 力量资质
    private UILabel mLiLiangZiZhiNum;
    // 智力资质
    private UILabel mZhiLiZiZhiNum;
    // 敏捷资质
    private UILabel mMinJieZiZhiNum;

    // 装备
    private PetEquipUIItem[] mEquipItems;

    // 宠物技能列表
    private GameObject mItemPetSkill;
    // 宠物技能列表Prefab
    private GameObject mItemPetSkillItem;
    /// <summary>
    /// Pool of skill widgets cloned from mItemPetSkillItem. It only grows: a later pet with fewer
    /// skills hides the extra widgets instead of removing them.
    /// </summary>
    private List<UIGameItemEx2> m_ItemPetSkillList = new List<UIGameItemEx2>();

    // 物理攻击上限
    private UILabel mItemPetPAttackMax;
    // 魔法攻击上限
    private UILabel mItemPetMAttackMax;
    // 物理防御
    private UILabel mItemPetPDefence;
    // 魔法防御
    private UILabel mItemPetMDefence;
    // 物理闪避
    private UILabel mItemPetPhyDodge;
    // 魔法闪避
    private UILabel mItemPetMagDodge;
    // 物理命中
    private UILabel mItemPetPhyAccurate;
    // 魔法命中
    private UILabel mItemPetMagAccurate;
    // 物理增益
    private UILabel mItemPetPhyBonus;
    // 魔法增益
    private UILabel mItemPetMagBonus;
    // 属性列表
    private GameObject mItemPetProperty;

    // 滚动区域
    private UIScrollView mItemPetList;

    // 装备列表父节点
    private GameObject mPetEquipGo;
    #endregion

    #region region

    // 洗点染色
    private GameObject mOldCLbl;
    private GameObject mNewCLbl;
    private GameObject mBtnCLbl;

    // 传承染色
    private GameObject mOldILbl;
    private GameObject mNewILbl;
    private GameObject mBtnILbl;
    #endregion

    #region Method

    /// <summary>
    /// Looks up every widget once by its hierarchy path. If "Anchor/Window" is missing, it returns
    /// at once and every field stays null, which is why each later use checks for null first.
    /// </summary>
    private void Awake()
    {
        GameObject mWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == mWindow) return;

        // 关闭按钮关闭窗口
        UIButton close = ObjectCommon.GetChildUIButton(mWindow, "lv0/bquit");
        if (null != close)
        {
            // NGUI's EventDelegate.Set replaces the button's whole onClick list, so each button
            // has a single handler.
            EventDelegate.Set(close.onClick, OnClickClose);
        }

        // 标题
        mTitle = ObjectCommon.GetChildUILabel(mWindow, "lv0/title");

        // 底部确定按钮
        var sureBtn = ObjectCommon.GetChildUIButton(mWindow, "b_ok");
        if (null != sureBtn)
        {
            EventDelegate.Set(sureBtn.onClick, OnClickSure);
        }

        // 继承成功
        mInheritTips = ObjectCommon.GetChild(mWindow, "zb/l_tips0", false);

        // 继承前
        GameObject child = ObjectCommon.GetChild(mWindow, "zb/it0", false);
        if (null != child)
        {
            // UIGameItemEx2 is added at runtime on the plain item nodes. Clicking the before icon
            // shows the main pet's tooltip, and clicking the after icon shows a tooltip that
            // depends on the operation type.
            mInheritOld = child.AddComponent<UIGameItemEx2>();
            mInheritOld.SetOnClicked(OnOldItemClicked);
        }

        // 继承后
        child = ObjectCommon.GetChild(mWindow, "zb/it3", false);
        if (null != child)
        {
            mInheritNew = child.AddComponent<UIGameItemEx2>();
            mInheritNew.SetOnClicked(OnNewItemClicked);
        }

        // 继承费用
        mCost = ObjectCommon.GetChildUILabel(mWindow, "p2/Label1");

        // Icon in the detail list. It shows the sheet of the pet in mCurOpInfo, not the before or
        // after icon.
        child = ObjectCommon.GetChild(mWindow, "list/p0/it", false);
        if (null != child)
        {
            mItemNew = child.AddComponent<UIGameItemEx2>();
        }
        // 宠物类型
        mType = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l9");
        mPetName = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l1");
        mLevel = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l5value");
        mGrow = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l6value");
        mLife = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l7value");
        mSavvy = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l8value");
        mPower = ObjectCommon.GetChildUILabel(mWindow, "list/p0/l2value");

        mlifeNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/a0/l1");
        string path = string.Empty;
        for (int i = 0; i < mSkillItemNum; i++)
        {
            // Each bar's child "Label" receives the "base/max" aptitude text written by
            // InitBaseBar.
            mItemPetBarList[i] = ObjectCommon.GetChildUISlider(mWindow, "list/p1/Bar" + i);
            path = string.Format("list/p1/Bar{0}/Label", i);
            mItemPetAptitudeList[i] = ObjectCommon.GetChildUILabel(mWindow, path);
        }
        // The "l1" labels on the same bars are separate from the aptitude labels. They show the
        // pet's current con, spr, str, wis and sta values, in that bar order.
        mTiLiZiZhiNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/Bar0/l1");
        mJingLiZiZhiNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/Bar1/l1");
        mLiLiangZiZhiNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/Bar2/l1");
        mZhiLiZiZhiNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/Bar3/l1");
        mMinJieZiZhiNum = ObjectCommon.GetChildUILabel(mWindow, "list/p1/Bar4/l1");

        if(xyjClient.Setting != null)
        {
            // The slot count comes from config PetEquipMaxNum. Slot i is bound to
            // "list/p4/its/it{i}", and every slot gets a PetEquipUIItem whether or not its node
            // was found.
            mEquipItems = new PetEquipUIItem[xyjClient.Setting.PetEquipMaxNum];
        }
        else
        {
            mEquipItems = new PetEquipUIItem[MAXEQUIP];
        }
        if (null != mEquipItems)
        {
            for(int mIndex = 0; mIndex < mEquipItems.Length; mIndex++)
            {
                GameObject mEquipGo = ObjectCommon.GetChild(mWindow, "list/p4/its/it" + mIndex.ToString(), false);
                mEquipItems[mIndex] = new PetEquipUIItem();
                mEquipItems[mIndex].InitUI(mEquipGo, mIndex);
            }
        }

        mItemPetSkill = ObjectCommon.GetChild(mWindow, "list/p2", false);
        mItemPetSkillItem = ObjectCommon.GetChild(mWindow, "list/p2/it", false);
        //列表的item初始化时，把item设置为没有激活
        if (null != mItemPetSkillItem)
        {
            // The skill item is only a template for cloning. It is hidden so the template itself
            // never appears in the list, and each clone is activated explicitly.
            mItemPetSkillItem.SetActive(false);
        }

        mItemPetPAttackMax = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a7/l1");
        mItemPetMAttackMax = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a8/l1");
        mItemPetPDefence = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a9/l1");
        mItemPetMDefence = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a10/l1");
        mItemPetPhyDodge = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a11/l1");
        mItemPetMagDodge = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a12/l1");
        mItemPetPhyAccurate = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a13/l1");
        mItemPetMagAccurate = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a14/l1");
        mItemPetPhyBonus = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a15/l1");
        mItemPetMagBonus = ObjectCommon.GetChildUILabel(mWindow, "list/p3/a16/l1");

        // The root scroll view is reset on every show, so a new preview starts at the top.
        mItemPetList = ObjectCommon.GetChildUIScrollView(mWindow, "list");
        mItemPetProperty = ObjectCommon.GetChild(mWindow, "list/p3", false);

        // 装备列表父节点
        mPetEquipGo = ObjectCommon.GetChild(mWindow, "list/p4", false);

        mOldCLbl = ObjectCommon.GetChild(mWindow, "zb/l1", false);
        mNewCLbl = ObjectCommon.GetChild(mWindow, "zb/l2", false);
        mBtnCLbl = ObjectCommon.GetChild(mWindow, "b_ok/Label", false);

        mOldILbl = ObjectCommon.GetChild(mWindow, "zb/l3", false);
        mNewILbl = ObjectCommon.GetChild(mWindow, "zb/l4", false);
        mBtnILbl = ObjectCommon.GetChild(mWindow, "b_ok/Label1", false);
    }

    /// <summary>
    /// The order matters only in that each step reads the shared PetManager state. FlushUI fills
    /// the icons, PlushPetInfo and FlushEquipList both read mCurOpInfo, and then the cost and the
    /// mode-specific title and labels are applied.
    /// </summary>
    public override void OnShow(object showParam = null)
    {

        FlushUI();
        // mCurOpInfo is the server description (PBPetInfo) of the pet whose details are listed. If
        // it is null, both calls leave their widgets as they were, except that FlushEquipList
        // hides the equipment block.
        PlushPetInfo(FenteDex.Singleton<PetManager>.GetInstance().mCurOpInfo);
        FlushEquipList(FenteDex.Singleton<PetManager>.GetInstance().mCurOpInfo);

        //设置当前所需金额
        SetGoldCost();

        //设置继承和洗点状态
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            //设置当前显示洗点界面
            if (null != mTitle)
            {
                mTitle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetChangePre");
            }
            // true selects the change label set and hides the inheritance set.
            SetUIStatus(true);
        }
        else
        {
            //设置当前显示继承界面
            if (null != mTitle)
            {
                mTitle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetInheritPre");
            }
            SetUIStatus(false);
        }
    }

    /// <summary>
    /// Widgets that hold their own state (UIGameItemEx2, PetEquipUIItem) are cleared with Clear or
    /// RemoveUI before their references are dropped. Plain labels and objects are simply set to
    /// null.
    /// </summary>
    public override void OnRemove()
    {
        mTitle = null;

        if (null != mInheritOld)
        {
            mInheritOld.Clear();
            mInheritOld = null;
        }
        if (null != mInheritNew)
        {
            mInheritNew.Clear();
            mInheritNew = null;
        }
        mInheritTips = null;
        mCost = null;
        if (null != mItemNew)
        {
            mItemNew.Clear();
            mItemNew = null;
        }
        mType = null;
        mPetName = null;
        mLevel = null;
        mGrow = null;
        mLife = null;
        mSavvy = null;
        mPower = null;
        mlifeNum = null;
        // Array.Clear sets the five slider and label entries to null; the arrays themselves stay
        // allocated.
        System.Array.Clear(mItemPetBarList, 0, mSkillItemNum);
        System.Array.Clear(mItemPetAptitudeList, 0, mSkillItemNum);
        mTiLiZiZhiNum = null;
        mJingLiZiZhiNum = null;
        mLiLiangZiZhiNum = null;
        mZhiLiZiZhiNum = null;
        mMinJieZiZhiNum = null;
        if (mEquipItems != null)
        {
            for(int i = 0; i < mEquipItems.Length; i++)
            {
                if (mEquipItems[i] == null) continue;
                mEquipItems[i].RemoveUI();
                mEquipItems[i] = null;
            }
            mEquipItems = null;
        }

        mItemPetSkill = null;
        mItemPetSkillItem = null;
        // Each pooled skill widget is cleared, but the widgets stay in m_ItemPetSkillList.
        if (null != m_ItemPetSkillList)
        {
            for (int i = 0; i < m_ItemPetSkillList.Count; i++)
            {
                if (null == m_ItemPetSkillList[i])
                {
                    continue;
                }
                if (null != m_ItemPetSkillList[i])
                {
                    m_ItemPetSkillList[i].Clear();
                }
            }
        }
        mItemPetPAttackMax = null;
        mItemPetMAttackMax = null;
        mItemPetPDefence = null;
        mItemPetMDefence = null;
        mItemPetPhyDodge = null;
        mItemPetMagDodge = null;
        mItemPetPhyAccurate = null;
        mItemPetMagAccurate = null;
        mItemPetPhyBonus = null;
        mItemPetMagBonus = null;
        mItemPetList = null;
        mItemPetProperty = null;
        mPetEquipGo = null;

        mOldCLbl = null;
        mNewCLbl = null;
        mBtnCLbl = null;
        mOldILbl = null;
        mNewILbl = null;
        mBtnILbl = null;
    }

    /// <summary>
    /// Clears the shared detail info, so the next OnShow only lists pet details if the caller sets
    /// mCurOpInfo again.
    /// </summary>
    public override void OnClose()
    {
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpInfo = null;
    }

    //设置相关消耗的显示方式
    private void SetGoldCost()
    {
        var pEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (pEntity == null)
        {
            if (null != mCost)
            {
                mCost.text = FenteDex.Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
                mCost.color = PkgSetting.MainText;
            }
        }
        else
        {
            long mOwnGold = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
            if (mOwnGold < FenteDex.Singleton<PetManager>.GetInstance().mPetOpCost)
            {
                if (null != mCost)
                {
                    mCost.text = FenteDex.Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
                    mCost.color = PkgSetting.LackRed;
                }
            }
            else
            {
                if (null != mCost)
                {
                    mCost.text = FenteDex.Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
                    mCost.color = PkgSetting.MainText;
                }
            }
        }
    }
    //设置显示状态
    private void SetUIStatus(bool state)
    {
        //洗点状态
        if (null != mOldCLbl)
        {
            mOldCLbl.SetActive(state);
        }
        if (null != mNewCLbl)
        {
            mNewCLbl.SetActive(state);
        }
        if (null != mBtnCLbl)
        {
            mBtnCLbl.gameObject.SetActive(state);
        }

        //传承状态
        if (null != mOldILbl)
        {
            mOldILbl.SetActive(!state);
        }
        if (null != mNewILbl)
        {
            mNewILbl.SetActive(!state);
        }
        if (null != mBtnILbl)
        {
            mBtnILbl.gameObject.SetActive(!state);
        }
    }

    //确定处理
    private void OnClickSure()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            //洗点
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet == null)
                return;

            PetSheet mMainPetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet.sheet_id);
            if (mMainPetSheet == null)
                return;

            string mMsg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetChangeSure"), mMainPetSheet.GetNameWithColor(),
                                        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet.GetNameWithColor());

            FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(mMsg, OnClickChange);
        }
        else
        {
            //继承
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet == null)
                return;

            PetSheet mMainPetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet.sheet_id);
            if (mMainPetSheet == null)
                return;

            PetSheet mVicePetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet.sheet_id);
            if (mVicePetSheet == null)
                return;

            string mMsg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetInheritSure"), mMainPetSheet.GetNameWithColor(),
                                        mVicePetSheet.GetNameWithColor());

            FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(mMsg, OnClickChange);
        }
    }

    //洗点/继承处理
    private void OnClickChange()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            //洗点
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet == null ||
                FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet.sheetID == null)
                return;
            //发送洗点协议
            T3MsgHandle.MsgPet.SendPetTransRequest(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet.entity_id, FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet.sheetID.ID);
        }
        else
        {
            //继承
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet == null)
                return;

            //发送继承协议
            T3MsgHandle.MsgPet.SendPetLegacyRequest(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet.entity_id, FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet.entity_id);
        }
    }

    //关闭界面请求
    private void OnClickClose()
    {
        // Closes this panel through GameUIManager, addressing it by the window name
        // "pet_preview_panel".
        GameUIManager.instance.CloseWindowToRollback("pet_preview_panel");
    }

    /// <summary>
    /// Fills the before icon from the main pet's sheet and the after icon from mCurOpVicePetSheet.
    /// It needs both values in either mode, and it returns with the icons unchanged if either is
    /// null or the sheet is not a PetSheet.
    /// </summary>
    private void FlushUI()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet == null)
            return;

        // GetSheetByID returns a general sheet. The "as PetSheet" cast gives null for any other
        // sheet type, which the next line treats as "no preview".
        var mPetPre = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet.sheet_id) as PetSheet;
        if (mPetPre == null)
            return;
        if (null != mInheritOld)
        {
            mInheritOld.SetPet(mPetPre);
        }
        if (null != mInheritTips)
        {
            // The inheritance success tip always starts hidden when the panel is shown.
            mInheritTips.SetActive(false);
        }
        if (null != mInheritNew)
        {
            mInheritNew.SetPet(FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet);
        }
    }

    /// <summary>
    /// Colors a label by item class through ClientCommon.GetFontColor. PlushPetInfo casts PetClass
    /// to that enum to color the pet name.
    /// </summary>
    private void SetLabelColor(UILabel label, Common.TItemClass mclass)
    {
        if (null == label)
            return;

        label.color = ClientCommon.GetFontColor(mclass);
    }

    /// <summary>
    /// The slider fraction is base/max, and the label shows both values divided by 10 with integer
    /// division. For example, base 1234 and max 2000 give 0.617 and "123/200".
    /// </summary>
    private void InitBaseBar(UISlider proBar, UILabel mLabel, int baseValue
        , int maxValue)
    {
        if (proBar == null || mLabel == null)
            return;

        // A maximum of 0 becomes 1, so the float division stays finite. Base 50 then gives a
        // fraction of 50 and the label "5/0", because 1/10 is 0 in integer math.
        if (maxValue == 0)
        {
            //解决有服务端发来的宠物总资质为0时导致除以0而崩溃
            maxValue = 1;
        }

        proBar.value = (float)baseValue / maxValue;
        mLabel.text = string.Format("{0}/{1}", (baseValue / 10).ToString(), (maxValue / 10).ToString());
    }
    /// <summary>
    /// Shows a tooltip for the skill config stored on the clicked pooled widget. Widgets without
    /// skill data are ignored.
    /// </summary>
    private void OnClickSkillBtn(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        BattleModule.SkillCfgData mSheetData = currentSelect.GetSkillData();
        if (mSheetData == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(mSheetData);
    }

    // Calculate position according to skill number
    private void CalculaGoPosBySkillNum(GameObject go,int row, float y)
    {
        if (null == go)
        {
            return;
        }

        Vector3 mCurPos = go.transform.localPosition;

         mCurPos.y = y;
        go.transform.localPosition = mCurPos;
        
    }

    //根据服务器数据更新UI界面
    private void PlushPetInfo(PBPetInfo petInfo)
    {
        // property and grow_pro are required. Without them nothing is updated and the previous
        // pet's values stay on screen.
        if (petInfo == null || petInfo.property == null || petInfo.grow_pro == null)
            return;

        PetSheet mPetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(petInfo.sheet_id) as PetSheet;
        if (mPetSheet == null)
            return;

        //复原scrollview的位置
        if (mItemPetList != null)
        {
            mItemPetList.ResetPosition();
        }
        //刷新UI界面的值
        if (mPetName != null)
        {
            mPetName.text = mPetSheet.mShowName;
        }
        SetLabelColor(mPetName, (Common.TItemClass)mPetSheet.PetClass);
        if (mItemNew != null)
        {
            mItemNew.SetPet(mPetSheet);
        }

        if (mLevel != null)
        {
            // The level number is joined with the "Lvl" static string, so 35 becomes "35" followed
            // by that string.
            mLevel.text = petInfo.level + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (mPower != null)
        {
            mPower.text = petInfo.battle_score.ToString();
        }
        if (mType != null)
        {
            mType.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetType(mPetSheet.mProfessionID);
        }
        if (mLife != null)
        {
            // Shows the current life against the sheet's mLifeTime, for example "80/100".
            mLife.text = string.Format("{0}/{1}", petInfo.life, mPetSheet.mLifeTime);
        }
        // savvy arrives multiplied by 10000: 12500 becomes 1.25 and is placed into the "BuildLv"
        // format string.
        float mGrowth = petInfo.savvy / 10000f;
        if (mSavvy != null)
        {
            mSavvy.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"),mGrowth.ToString());
        }
        //设置基础资质的UI
        if (null == mItemPetBarList || null == mItemPetAptitudeList)
        {
            return;
        }
        //获取宠物的基础资质数据
        if (null == mPetSheet.BaseProperty || null == petInfo.grow_pro.property)
        {
            return;
        }
        // Stops at the shortest of the server list, the sheet's BaseProperty and the five bars.
        // Six server values draw only bars 0 to 4, and a null sheet entry leaves its bar
        // unchanged.
        for (int i = 0; i < petInfo.grow_pro.property.Count; i++)
        {
            if (i >= mPetSheet.BaseProperty.Length || i >= mItemPetBarList.Length || i >= mItemPetBarList.Length)
                break;

            if (null == mPetSheet.BaseProperty[i])
            {
                continue;
            }
            InitBaseBar(mItemPetBarList[i], mItemPetAptitudeList[i], petInfo.grow_pro.property[i]
                , mPetSheet.BaseProperty[i].GrowIninMax);
        }

        //注释:服务器计算成长系数，转化为整数传递过来，显示要除以10000
        float mctGrow = petInfo.grow_battle / 10000f;
        if (mGrow != null)
        {
            mGrow.text = mctGrow.ToString();
        }
        if (mlifeNum != null)
        {
            // HP is shown as "cur/max", for example "420/500".
            mlifeNum.text = string.Format("{0}/{1}", petInfo.property.cur_hp, petInfo.property.max_hp);
        }

        //设置资质属性
        if (mTiLiZiZhiNum != null)
        {
            mTiLiZiZhiNum.text = petInfo.property.con.ToString();
        }
        if (mJingLiZiZhiNum != null)
        {
            mJingLiZiZhiNum.text = petInfo.property.spr.ToString();
        }
        if (mLiLiangZiZhiNum != null)
        {
            mLiLiangZiZhiNum.text = petInfo.property.str.ToString();
        }
        if (mZhiLiZiZhiNum != null)
        {
            mZhiLiZiZhiNum.text = petInfo.property.wis.ToString();
        }
        if (mMinJieZiZhiNum != null)
        {
            mMinJieZiZhiNum.text = petInfo.property.sta.ToString();
        }


        //设置宠物属性
        if (mItemPetPAttackMax != null)
        {
            mItemPetPAttackMax.text = petInfo.property.phy_attack_max.ToString();
        }
        if (mItemPetMAttackMax != null)
        {
            mItemPetMAttackMax.text = petInfo.property.mag_Attack_max.ToString();
        }
        if (mItemPetPDefence != null)
        {
            mItemPetPDefence.text = petInfo.property.phy_defence.ToString();
        }
        if (mItemPetMDefence != null)
        {
            mItemPetMDefence.text = petInfo.property.mag_defence.ToString();
        }
        if (mItemPetPhyDodge != null)
        {
            mItemPetPhyDodge.text = petInfo.property.phy_dodge.ToString();
        }
        if (mItemPetMagDodge != null)
        {
            mItemPetMagDodge.text = petInfo.property.mag_dodge.ToString();
        }
        if (mItemPetPhyAccurate != null)
        {
            mItemPetPhyAccurate.text = petInfo.property.phy_accurate.ToString();
        }
        if (mItemPetMagAccurate != null)
        {
            mItemPetMagAccurate.text = petInfo.property.mag_accurate.ToString();
        }
        if (mItemPetPhyBonus != null)
        {
            mItemPetPhyBonus.text = petInfo.property.phy_bonus.ToString();
        }
        if (mItemPetMagBonus != null)
        {
            mItemPetMagBonus.text = petInfo.property.mag_bonus.ToString();
        }

        //宠物技能
        if (null == petInfo.skill_list || petInfo.skill_list.Count <= 0
            || mItemPetSkillItem == null || mItemPetSkill == null)
        {
            if (mItemPetSkill != null)
            {
                mItemPetSkill.gameObject.SetActive(false);
            }
        }
        else
        {
            if (mItemPetSkill != null)
            {
                mItemPetSkill.gameObject.SetActive(true);
            }
            //获取宠物拥有的技能
            List<SkillInfoData> mPetSkillInfoDataList = new List<SkillInfoData>();
            // skill_list holds groups of skills. Group index i is cast to EPetSkillType, and only
            // groups 0 to 2 are used. Skills are flattened in group order, so every group 0 skill
            // comes before group 1.
            for (int i = 0; i < petInfo.skill_list.Count; i++)
            {
                if(petInfo.skill_list[i] == null || petInfo.skill_list[i].skill == null)
                {
                    continue;
                }
                if (i < 3)
                {
                    PBPetSkillList skillCls = petInfo.skill_list[i];
                    if (skillCls != null && skillCls.skill != null)
                    {
                        for (int j = 0; j < skillCls.skill.Count; j++)
                        {
                            if (petInfo.skill_list[i].skill[j] == null)
                            {
                                continue;
                            }
                            SkillInfoData mSkillNew = new SkillInfoData();
                            mSkillNew.m_SkillInfo = skillCls.skill[j];
                            mSkillNew.m_Type = (EPetSkillType)i;
                            mPetSkillInfoDataList.Add(mSkillNew);
                        }
                    }
                }
            }

            // Reuses pooled widgets. With 3 pooled and 7 entries, widgets 0 to 2 are refreshed and
            // 3 to 6 are cloned. A later pet with 4 entries refreshes 0 to 3 and clears and hides
            // 4 to 6.
            if (mPetSkillInfoDataList.Count > m_ItemPetSkillList.Count)
            {
                //更新列表中的控件
                for (int i = 0; i < m_ItemPetSkillList.Count; i++)
                {
                    if(null == m_ItemPetSkillList[i] || null == m_ItemPetSkillList[i].gameObject
                        || null == mPetSkillInfoDataList[i] || null == mPetSkillInfoDataList[i].m_SkillInfo)
                    {
                        continue;
                    }
                    // The displayed config is looked up by the skill's id and level. Entries with
                    // no config or no m_UIInfoData are skipped.
                    SkillCfgData mSheetSkillData = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(mPetSkillInfoDataList[i].m_SkillInfo.skill_secial_id, mPetSkillInfoDataList[i].m_SkillInfo.level);
                    if(null == mSheetSkillData || null == mSheetSkillData.m_UIInfoData)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(mSheetSkillData, mPetSkillInfoDataList[i].m_Type);
                }

                //新的个数超过原来个数则增加新的控件列表
                int mOriginCount = m_ItemPetSkillList.Count;
                for (int i = mOriginCount; i < mPetSkillInfoDataList.Count; i++)
                {
                    if (null == mPetSkillInfoDataList[i])
                    {
                        continue;
                    }
                    SkillCfgData mSheetSkillData = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(mPetSkillInfoDataList[i].m_SkillInfo.skill_secial_id, mPetSkillInfoDataList[i].m_SkillInfo.level);
                    if (null == mSheetSkillData || null == mSheetSkillData.m_UIInfoData)
                    {
                        continue;
                    }
                    // Each clone is copied from the hidden template, so it must be activated and
                    // given a unique name "skill{i}".
                    GameObject mNew = GameObject.Instantiate(mItemPetSkillItem) as GameObject;
                    mNew.SetActive(true);
                    mNew.name = string.Format("skill{0}", i);
                    mNew.transform.parent = mItemPetSkill.transform;
                    // Setting transform.parent keeps the world scale, so the local scale is reset
                    // to one to match the other items.
                    mNew.transform.localScale = Vector3.one;
                    mNew.transform.localPosition = new Vector3(xyjClient.Setting.PetTipSkillItemDis * (i % (xyjClient.Setting.PetTipSkillRowCount + 1))
                        - xyjClient.Setting.PetTipSkillLeftDis,
                        (i / (xyjClient.Setting.PetTipSkillRowCount + 1)) * - xyjClient.Setting.PetTipSkillItemDis - xyjClient.Setting.PetTipSkillLineDis, 0.0f);
                    UIGameItemEx2 mItem = mNew.GetComponent<UIGameItemEx2>();
                    if (null == mItem)
                    {
                        mItem = mNew.AddComponent<UIGameItemEx2>();
                    }
                    mItem.SetOnClicked(OnClickSkillBtn);
                    mItem.SetSkill(mSheetSkillData,mPetSkillInfoDataList[i].m_Type);
                    m_ItemPetSkillList.Add(mItem);
                }
            }
            else
            {
                //更新列表中的控件
                for (int i = 0; i < mPetSkillInfoDataList.Count; i++)
                {
                    if(null == m_ItemPetSkillList[i] || null == m_ItemPetSkillList[i].gameObject
                        || null == mPetSkillInfoDataList[i])
                    {
                        continue;
                    }
                    SkillCfgData mSheetSkillData = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(mPetSkillInfoDataList[i].m_SkillInfo.skill_secial_id, mPetSkillInfoDataList[i].m_SkillInfo.level);
                    if (null == mSheetSkillData || null == mSheetSkillData.m_UIInfoData)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(mSheetSkillData, mPetSkillInfoDataList[i].m_Type);
                }

                //老的个数超多新的个数则隐藏剩下的控件
                for (int i = mPetSkillInfoDataList.Count; i < m_ItemPetSkillList.Count; i++)
                {
                    if (null == m_ItemPetSkillList[i] || null == m_ItemPetSkillList[i].gameObject)
                    {
                        continue;
                    }
                    // Extra pooled widgets are cleared and hidden, so they keep their place in the
                    // pool for a later pet with more skills.
                    m_ItemPetSkillList[i].Clear();
                    m_ItemPetSkillList[i].gameObject.SetActive(false);
                }
            }

            // Second line skill position
            int row = mPetSkillInfoDataList.Count != 0 ? (mPetSkillInfoDataList.Count - 1) / mSkillItemNum + 1 : 0;
            int height = 0;
            // The equipment block is placed row*PetTipItemHeight below the skill block, then 40
            // lower. For example, skill y -300, 2 rows and height 80 give -500. The property block
            // is then placed 2*PetTipItemHeight further down when the pet has equipment (-700), or
            // only 40 lower without it (-540).
            if (null != mItemPetSkill && null != mPetEquipGo && xyjClient.Setting != null)
            {
                height = (int)mItemPetSkill.transform.localPosition.y;
                float equipPosY = -row * xyjClient.Setting.PetTipItemHeight + height;
                CalculaGoPosBySkillNum(mPetEquipGo, row, equipPosY - 40);


                // This layout runs only when the pet has skills. A pet without skills leaves both
                // blocks where they were last placed.
                if (petInfo.equip_class == null || petInfo.equip_class.Count == 0)
                {
                    height = 0;
                }
                else
                {
                    height = 2 * xyjClient.Setting.PetTipItemHeight;
                }
                equipPosY = mPetEquipGo.transform.localPosition.y - height;
                CalculaGoPosBySkillNum(mItemPetProperty, row, equipPosY - 40);
            }
        }

    }

    //刷新装备列表
    private void FlushEquipList(PBPetInfo petInfo)
    {
        if (null == mEquipItems)
            return;

        if (petInfo == null || petInfo.equip_class == null || petInfo.equip_class.Count == 0)
        {
            NGUITools.SetActive(mPetEquipGo, false);
            return;
        }

        int mItemNum = 0;
        List<PetEquipItemInfo> mItemList = FenteDex.Singleton<PetEquipManager>.GetInstance().MakePetEquipItemInfoList(petInfo);
        if (null == mItemList)
        {
            NGUITools.SetActive(mPetEquipGo, false);
            return;
        }
        else
        {
            NGUITools.SetActive(mPetEquipGo, true);
        }
        for (int i = 0; i < mItemList.Count; i++)
        {
            if (i >= mEquipItems.Length)
                break;

            if (mEquipItems[i] == null)
            {
                continue;
            }
            PetEquipItemInfo mInfo = mItemList[i];
            if (mInfo == null)
            {
                continue;
            }
            mEquipItems[i].SetGameItem(mInfo);
            mItemNum = i + 1;
        }
        //把物品栏位中没有装备的隐藏
        for (int i = mItemNum; i < mEquipItems.Length; i++)
        {
            if (mEquipItems[i] == null)
            {
                continue;
            }
            mEquipItems[i].SetGoActive(false);
        }
    }

    /// <summary>
    /// Shows the tooltip of the main pet instance, not the sheet shown on the icon.
    /// </summary>
    private void OnOldItemClicked(UIGameItemEx2 gameItem)
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet == null)
            return;

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowPetToolTipNotWindow(FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet);
    }

    /// <summary>
    /// In change mode the target exists only as a sheet, so a generic tooltip keyed by sheetID.Name
    /// is shown. In inheritance mode the vice pet instance's own pet tooltip is shown.
    /// </summary>
    private void OnNewItemClicked(UIGameItemEx2 gameItem)
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet == null || FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet.sheetID == null)
                return;

            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowToolTip(FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet.sheetID.Name);
        }
        else
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet == null)
                return;

            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowPetToolTipNotWindow(FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet);
        }
    }
    #endregion
}
