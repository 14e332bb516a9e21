/*
 * Shows a confirmation window for releasing the pet held in PetManager.m_CurPetInfo. Awake binds
 * the window's buttons, labels and item slots once, and OnShow fills them from that pet and its
 * pet sheet before calling FlushUI for the refund item and the hint. The confirm button sends a
 * delete request for the pet's entity_id, the cancel button closes with a rollback, and clicking
 * the refund slot opens an item tooltip. OnShow copies the pet's name into PetManager.mPetFreeName
 * and OnRemove resets it to empty.
 */
using UnityEngine;


public class CPetFreeTipPanel : GameUIPanelBase
{
    void Awake()
    {
        // Every lookup below is relative to this window; if it is missing, Awake stops here and
        // all fields stay null, which the null checks in OnShow, FlushUI and OnRemove tolerate.
        GameObject win = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == win)
        {
            Debug.LogError("can't find win obj in PetWindow");
            return;
        }
        UIButton close_btn = ObjectCommon.GetChildUIButton(win, "Btn0");
        if (null != close_btn)
            EventDelegate.Set(close_btn.onClick, OnClickCloseBtn);

        // The refund slot gets a UIGameItemEx2 on child "it"; a click routes to
        // OnButtonTipClicked, which shows the tooltip for whatever sheet FlushUI put into the
        // slot.
        m_BackGift = ObjectCommon.AddChildComponent<UIGameItemEx2>(win, "it");
        if (null != m_BackGift)
        {
            m_BackGift.SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnButtonTipClicked));
        }

        m_BackGold = ObjectCommon.GetChildRichLabel(win, "rl1");


        UIButton back_sure_btn = ObjectCommon.GetChildUIButton(win, "Btn1");
        if (null != back_sure_btn)
            EventDelegate.Set(back_sure_btn.onClick, OnClickBackSureBtn);

        UIButton back_cancle_btn = ObjectCommon.GetChildUIButton(win, "Btn2");
        if (null != back_cancle_btn)
            EventDelegate.Set(back_cancle_btn.onClick, OnClickBackCancleBtn);

        m_PetLevel = ObjectCommon.GetChildUILabel(win, "l2");
        m_PetName = ObjectCommon.GetChildUILabel(win, "l3");
        m_PetType = ObjectCommon.GetChildUILabel(win, "l4");
        m_PetStar = ObjectCommon.GetChildUILabel(win, "l5");
        // The hint starts hidden; FlushUI decides from the pet sheet's grade and class whether to
        // show it.
        m_tips = ObjectCommon.GetChild(win, "l7", false);
        if (null != m_tips)
        { m_tips.SetActive(false); }

        // The pet icon gets its UIGameItemEx2 added directly to child "it0", and OnShow fills it
        // through SetPet.
        GameObject petGg = ObjectCommon.GetChild(win, "it0", false);
        if (null != petGg)
        {
            m_PetGg = petGg.AddComponent<UIGameItemEx2>();
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Without a current pet or its sheet the panel keeps what it showed last, and neither
        // mPetFreeName nor FlushUI is touched.
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        T3Sheets.PetSheet sheetitem = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id);
        if (sheetitem == null)
        {
            return;
        }

        if (null != m_PetGg)
        {
            m_PetGg.SetPet(sheetitem, false, 0, false);
            m_PetGg.SetCheckSprite(false);
        }

        // The four labels are written together only when every one of them was found, so a single
        // missing label leaves all four unchanged; m_PetStar receives battle_score.
        if (null != m_PetLevel && null != m_PetName && null != m_PetType && null != m_PetStar)
        {
            m_PetLevel.text = "Lv." + FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.level.ToString();
            m_PetName.text = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.name;
            m_PetStar.text = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.battle_score.ToString();
            m_PetType.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetGradeString(sheetitem.PetGrade);
        }

        //备份当前宠物名称
        FenteDex.Singleton<PetManager>.GetInstance().mPetFreeName = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.name;

        this.FlushUI();
    }

    void FlushUI()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        T3Sheets.PetSheet sheetitem = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id);
        if (sheetitem == null)
        {
            return;
        }

        // FlushUI repeats OnShow's lookups so it can run on its own, and also needs the item sheet
        // named by PetManager.m_evolve_item; without it, it returns before the gold label and the
        // hint are touched.
        T3Sheets.ItemSheet back_gift = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(FenteDex.Singleton<PetManager>.GetInstance().m_evolve_item);
        if (back_gift == null)
        {
            return;
        }

        if (null != m_BackGift)
        {
            // The refund count on the slot is the pet sheet's DelGetNum, shown on the item from
            // m_evolve_item.
            m_BackGift.SetSheet(back_gift, sheetitem.DelGetNum, true);
        }

        if (null != m_BackGold)
        {
				// The gold text is a fixed rich-label string and does not depend on the pet.
				m_BackGold.text = "1000[I=1,34,34]#ui_icon_1:tongqian[/I]";
        }

        // The hint shows when grade is above 1 or class above 2: grade 1 with class 3 shows it,
        // grade 1 with class 2 hides it.
        if (sheetitem.PetGrade > 1 || sheetitem.PetClass > 2)
        {
            if (null != m_tips)
                m_tips.SetActive(true);
        }
        else if (null != m_tips)
            m_tips.SetActive(false);
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        // Both item slots are cleared before their references are dropped, and the stored pet name
        // is reset to empty at the end.
        m_BackGold = null;
        if (m_BackGift != null)
        {
            m_BackGift.Clear();
        }
        m_BackGift = null;

        m_PetLevel = null;
        m_PetName = null;
        m_PetType = null;
        m_PetStar = null;
        m_tips = null;

        if (m_PetGg != null)
        {
            m_PetGg.Clear();
        }
        m_PetGg = null;


        FenteDex.Singleton<PetManager>.GetInstance().mPetFreeName = string.Empty;

    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindow("pet_free_tip_panel");
    }

    void OnClickBackSureBtn()
    {
        // Confirm sends the delete request for the current pet; it does not close the panel
        // itself.
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        FenteDex.Singleton<PetManager>.GetInstance().SendDeletePet(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id);
    }

    void OnClickBackCancleBtn()
    {
        // Cancel closes through CloseWindowToRollback, while the close button uses plain
        // CloseWindow.
        GameUIManager.instance.CloseWindowToRollback("pet_free_tip_panel");
    }

    private void OnButtonTipClicked(UIGameItemEx2 current)
    {
        // Nothing is shown when the slot holds no sheet, for example when FlushUI returned before
        // filling it.
        if (null == current)
        {
            return;
        }

        T3Sheets.ItemSheet sheet = current.GetSheet();
        if (null == sheet)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);

    }

    //---------------------------------------------------------------------------
    //退还物品
    private UIGameItemEx2 m_BackGift;

    //回收金额
    private ExUIRichLabel m_BackGold;

    //宠物等级
    private UILabel m_PetLevel;

    //宠物名字
    private UILabel m_PetName;

    //宠物类型
    private UILabel m_PetType;

    //宠物评分
    private UILabel m_PetStar;

    //退回Label
    private GameObject m_tips;

    //宠物对象
    private UIGameItemEx2 m_PetGg;
}
