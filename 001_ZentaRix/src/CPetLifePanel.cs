/*
 * Drives the pet life panel: it shows the current pet's life against the maximum from its pet
 * sheet, lets the player choose how many of the life item to use, and sends the use request. The
 * item id comes from PetManager.m_life_item, and its bag count becomes m_Max. OnShow refreshes and
 * then subscribes FlushUI to the pet exp refresh and item add events; OnClose unsubscribes, zeroes
 * the counts and clears the pet reset flag. Count changes call ExpPreview, which redraws the pet's
 * current life and does not use the chosen count.
 */
using UnityEngine;
using Common;
using FenteDex;
using T3Sheets;
using T3StringManager;
using ZentaRix;
public class CPetLifePanel : GameUIPanelBase
{
    #region 控件

    private UISlider mLifeBar;//寿命控件

    private UILabel mLifeNum;

    private UILabel mLifeLabel;

    private UIGameItemEx2 mItemAy;
    //物品表格
    private ItemSheet sheetlife;

    /// <summary>
    /// Set from the bag count in FlushUI; it keeps its old value if the item sheet is not found.
    /// </summary>
    private int m_Max;//道具的最大数量
    /// <summary>
    /// The + and - buttons keep it between 0 and m_Max, and RefreshItem resets it to 1 or 0.
    /// </summary>
    private int m_curNum;//道具实际使用数量

    private UIInput mInput;//输入框信息

    private UILabel mItemName;

    private UILabel mItemDes;
    #endregion

    //初始化对话框控件
    private void Awake()
    {
        GameObject lefObj = ObjectCommon.GetChild(gameObject, "Anchor/levelup", false);//寿命对话框
        if (null == lefObj)
            return;
        mLifeBar = ObjectCommon.GetChildComponent<UISlider>(lefObj, "Bar0");//寿命条
        mLifeNum = ObjectCommon.GetChildUILabel(lefObj, "Bar0/Title");
        mLifeLabel = ObjectCommon.GetChildUILabel(lefObj, "Bar0/Label");

        GameObject itemObj = ObjectCommon.GetChild(lefObj, "it0", false);//物品信息
        if (itemObj != null)
        {
            mItemAy = itemObj.AddComponent<UIGameItemEx2>();
            if (null != mItemAy)
            {
                mItemAy.SetOnClicked(OnButtonDrugClicked);
            }
        }

        UIButton btn = ObjectCommon.GetChildUIButton(lefObj, "btn1");//使用道具按钮
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickUseBtn);
        }

        // Its onChange is not hooked, so typed text is never read back; the count changes only
        // through the buttons.
        mInput = ObjectCommon.GetChildComponent<UIInput>(lefObj, "Input");//输入数量控件

        UIButton btnAdd = ObjectCommon.GetChildUIButton(lefObj, "btn+");//增加道具数量
        if (null != btnAdd)
        {
            EventDelegate.Set(btnAdd.onClick, OnClickAddBtn);
        }

        UIButton btnDes = ObjectCommon.GetChildUIButton(lefObj, "btn-");//减少道具数量
        if (null != btnDes)
        {
            EventDelegate.Set(btnDes.onClick, OnClickDesBtn);
        }

        UIButton btnMax = ObjectCommon.GetChildUIButton(lefObj, "btn2");//设置最大值
        if (null != btnMax)
        {
            EventDelegate.Set(btnMax.onClick, OnClickMaxBtn);
        }

        UIButton btnClose = ObjectCommon.GetChildUIButton(lefObj, "btn");//关闭界面按钮
        if (null != btnClose)
        {
            EventDelegate.Set(btnClose.onClick, OnClickClose);
        }

        mItemName = ObjectCommon.GetChildUILabel(lefObj, "l0");
        mItemDes = ObjectCommon.GetChildUILabel(lefObj, "l1");
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="showParam"></param>
    public override void OnShow(object showParam = null)
    {
        // The panel draws once before subscribing, and then redraws on each exp refresh or item
        // add event.
        FlushUI(null);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetExpRefresh, FlushUI);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, FlushUI);
    }

    /// <summary>
    /// 关闭时
    /// </summary>
    public override void OnClose()
    {
        m_Max = 0;
        m_curNum = 0;
        // Clearing the flag means a pending active-pet switch is not applied the next time the
        // panel opens.
        Singleton<PetManager>.GetInstance().mIsCurActivePetReset = false;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetExpRefresh, FlushUI);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, FlushUI);
    }

    /// <summary>
    /// 移除界面
    /// </summary>
    public override void OnRemove()
    {
        mInput = null;
        mLifeBar = null;
        mLifeNum = null;
        mLifeLabel = null;
        if (mItemAy != null)
        {
            mItemAy.Clear();
            mItemAy = null;
        }
        sheetlife = null;
        mItemName = null;
        mItemDes = null;

    }

    //刷新界面
    private void FlushUI(ClientEvent eve)
    {
        // Re-reads the item id from PetManager on each refresh, so a changed life item is picked
        // up on the next event.
        sheetlife = Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<PetManager>.GetInstance().m_life_item);
        if (sheetlife != null)
        {
            m_Max = Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheetlife, TItemAssemble.enBag, false);
            mItemAy.SetSheet(sheetlife, m_Max, false);
        }
        
      RefreshItem();
    }

    /// <summary>
    /// 设置物品，name,Des,intp数量设为1
    /// </summary>
    private void RefreshItem()
    {
        // Without the item sheet it returns before ExpPreview, so the life bar is not drawn on
        // this path.
        if (sheetlife == null)
            return;
        if (m_Max > 0)
        {
            m_curNum = 1;
        }
        else
        {
            m_curNum  = 0;
        }
        ExpPreview();
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        if (null != mItemDes)
        {
            mItemDes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("PetLIFE"), sheetlife.PetDrug);
        }
        if (null != mItemName)
        {
            mItemName.text = sheetlife.m_Name;
        }
    }

    //增加道具
    private void OnClickAddBtn()
    {
        if (sheetlife == null)
        {
            return;
        }
        bool isFull = false;
        // At the cap, the count stays at m_Max and QuickBuy is triggered, the same as in the level
        // panel.
        m_curNum++;
        if (m_curNum > m_Max)
        {
            m_curNum = m_Max;
            isFull = true;
        }
        ExpPreview();
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        if (isFull && sheetlife.sheetID != null)
        {
            Singleton<SuperTradeManager>.GetInstance().QuickBuy(sheetlife.sheetID.Name);
        }
    }

    //减少道具
    private void OnClickDesBtn()
    {
        if (sheetlife == null)
        {
            return;
        }
        m_curNum--;
        if (m_curNum <= 0)
        {
            m_curNum = 0;
        }
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        ExpPreview();
    }
    //设置设置最大值
    private void OnClickMaxBtn()
    {
        if (null != mInput && sheetlife != null)
        {
            m_curNum = m_Max;
            mInput.value = m_Max.ToString();
            ExpPreview();
        }
    }


    /// <summary>
    /// 寿命值预览显示，状态仅改变显示控件
    /// </summary>
    private void ExpPreview()
    {
        // If PetManager flagged an active-pet reset, it replaces the shared m_CurPetInfo with the
        // active pet found by the battle UI entity id, if one is found. It then clears the flag,
        // which changes the state other panels read.
        if (Singleton<PetManager>.GetInstance().mIsCurActivePetReset)
        {
            PBPetInfo tmpInfo = Singleton<PetManager>.GetInstance().GetActivePetById(Singleton<PetManager>.GetInstance().m_BattlePetUIData.m_EntityID);
            if (tmpInfo != null)
            {
                Singleton<PetManager>.GetInstance().m_CurPetInfo = tmpInfo;
            }
            Singleton<PetManager>.GetInstance().mIsCurActivePetReset = false;
        }
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        PetSheet p = Singleton<SheetManager>.GetInstance().GetSheetByID(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (p == null)
            return;

        //寿命值显示
        if (null != mLifeLabel)
        {
            mLifeLabel.text = string.Format("{0}/{1}", Singleton<PetManager>.GetInstance().m_CurPetInfo.life.ToString(), p.mLifeTime.ToString());
        }

        if(null != mLifeNum)
        {
            mLifeNum.text = StringManagerParser.instance().GetStaticStringVal("PetLifeTTStr");
        }

        if (null != mLifeBar)
        {
            // Example: life 60 and mLifeTime 200 give a bar of 0.3 and a label of "60/200".
            float liPer = (float)Singleton<PetManager>.GetInstance().m_CurPetInfo.life / (float)p.mLifeTime;
            mLifeBar.value = liPer;
        }
    }
    //关闭界面
    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_life_panel");
    }
    //使用道具
    private void OnClickUseBtn()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PET_LEVEL_NULL");
            return;
        }
        // A count of 0 opens QuickBuy for the life item instead of showing a message.
        if (m_curNum == 0)
        {
            if (sheetlife != null)
            {
                Singleton<SuperTradeManager>.GetInstance().QuickBuy(sheetlife.sheetID.Name);
            }
            return;
        }
        // The count is at least 0 because of the button clamps, so the uint cast keeps its value.
        Singleton<PetManager>.GetInstance().SendDrug(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, (uint)sheetlife.sheetID.ID, (uint)m_curNum);
    }

    private void OnButtonDrugClicked(UIGameItemEx2 current)
    {
        // Shows the item tooltip for the clicked slot's sheet; the use button is separate.
        if (null == current)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(current.GetSheet(), ShowTipsType.STT_ItemSheet);
    }
}
