/// <summary>
/// 结婚---对方发起的结婚申请面板
/// </summary>
using UnityEngine;
using FenteDex;
using T3Sheets;

public class CMarryPanel : GameUIPanelBase
{
    /// <summary>
    /// Slot showing the item required to marry; clicking it opens that item's tooltip.
    /// </summary>
    UIGameItemEx2 mTokenItem;                    //物品
    UILabel mManLv;
    UILabel mManName;
    UILabel mWoManLv;
    UILabel mWoManName;
    ExUIRichLabel mIntimate;
    /// <summary>
    /// Rich label for the money fee taken from mMarryList; mIntimate beside it shows a fixed
    /// intimacy requirement.
    /// </summary>
    ExUIRichLabel mGlod;

    public CMarryPanel()
    {

    }

    void Awake()
    {
        GameObject window = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (window == null)
        {
            return;
        }

        UIButton backBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/guanbi");
        if (null != backBtn)
        {
            EventDelegate.Set(backBtn.onClick, OnClickClose);
        }

        GameObject itemToken = ObjectCommon.GetChild(window, "it0");
        if (null != itemToken)
        {
            mTokenItem = itemToken.AddComponent<UIGameItemEx2>();
            if (null != mTokenItem)
            {
                mTokenItem.SetOnClicked(OnItemClick);
            }
        }

        UIButton cancelBtn = ObjectCommon.GetChildUIButton(window, "Btn0");
        if (null != cancelBtn)
        {
            EventDelegate.Set(cancelBtn.onClick, OnClickCancel);
        }

        UIButton agreeBtn = ObjectCommon.GetChildUIButton(window, "Btn1");
        if (null != agreeBtn)
        {
            EventDelegate.Set(agreeBtn.onClick, OnClickAgree);
        }

        // Labels are blanked here so that, if Init returns early, no text set in the scene remains
        // visible.
        mManLv = ObjectCommon.GetChildUILabel(window, "label/l3");
        if (null != mManLv)
        {
            mManLv.text = string.Empty;
        }

        mManName = ObjectCommon.GetChildUILabel(window, "label/l4");
        if (null != mManName)
        {
            mManName.text = string.Empty;
        }

        mWoManLv = ObjectCommon.GetChildUILabel(window, "label/l6");
        if (null != mWoManLv)
        {
            mWoManLv.text = string.Empty;
        }

        mWoManName = ObjectCommon.GetChildUILabel(window, "label/l7");
        if (null != mWoManName)
        {
            mWoManName.text = string.Empty;
        }

        mIntimate = ObjectCommon.GetChildRichLabel(window, "rl0");
        if (null != mIntimate)
        {
            mIntimate.text = string.Empty;
        }

        mGlod = ObjectCommon.GetChildRichLabel(window, "rl1");
        if (null != mGlod)
        {
            mGlod.text = string.Empty;
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Rebuilt on every show from MarryManager's current request state.
        Init();
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        if (null != mTokenItem)
        {
            // Clears the slot's content before the reference is dropped.
            mTokenItem.Clear();
        }

        mTokenItem = null;
        mManLv = null;
        mManName = null;
        mWoManLv = null;
        mWoManName = null;
        mIntimate = null;
        mGlod = null;
    }

    void Init()
    {
        // With no marry entries Init returns here, so the fee, intimacy, names, levels and item
        // slot all stay blank.
        if (MarryManager.GetInstance().mMarryList == null ||
            MarryManager.GetInstance().mMarryList.Count == 0)
        {
            return;
        }

        ItemSheet item = null;

        for (int i = 0; i < MarryManager.GetInstance().mMarryList.Count; i++)
        {
            if (MarryManager.GetInstance().mMarryList[i] == null)
            {
                continue;
            }

            // Entries whose sheet cannot be found are skipped. Only UnboundMoney entries change
            // the display, and the last such entry sets the label.
            item = SheetManager.GetInstance().GetItemSheet(MarryManager.GetInstance().mMarryList[i].mSheetName);
            if (item == null)
            {
                continue;
            }

            if (item.m_ItemType == Common.TItemType.UnboundMoney)
            {
                if (null != mGlod)
                {
                    mGlod.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + MarryManager.GetInstance().mMarryList[i].mCount;
                }

                // Red when the BOUND_MONEY value is below the fee: a fee of 500 with 499 shows
                // red, and with exactly 500 it stays the main colour.
                if (MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY) < MarryManager.GetInstance().mMarryList[i].mCount)
                {
                    if (null != mGlod)
                    {
                        mGlod.color = Color.red;
                    }
                }
                else
                {
                    if (null != mGlod)
                    {
                        mGlod.color = PkgSetting.MainText;
                    }
                }
            }
        }

        if (null != mIntimate)
        {
            // Fixed text, not read from mMarryList or any sheet.
            mIntimate.text = "[I=1,34,34]#item_02:qinmi[/I]3000";
        }

        // Without partner info, the names, levels and item slot stay blank, though the fee and
        // intimacy are already filled by this point.
        if (MarryManager.GetInstance().mParterInfo == null)
        {
            return;
        }

        // The label pairs are chosen by the partner's role. A partner of type enMarryWife goes
        // into the woman labels and the local player into the man labels; any other role type
        // swaps them.
        if (MarryManager.GetInstance().mParterInfo.role_type == ZentaRix.PBRelationRoleType.enMarryWife)
        {
            if (null != mWoManName)
            {
                mWoManName.text = MarryManager.GetInstance().mParterInfo.parter_name;
            }

            if (null != mWoManLv)
            {
                mWoManLv.text = "Lv." + MarryManager.GetInstance().mParterInfo.parter_level.ToString();
            }

            // If there is no user entity, only the partner's side is filled.
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user != null)
            {
                if (null != mManName)
                {
                    mManName.text = user.GetShortName();
                }

                if (null != mManLv)
                {
                    mManLv.text = "Lv." + user.GetLevelValue().ToString();
                }
            }
        }
        else
        {
            if (null != mManName)
            {
                mManName.text = MarryManager.GetInstance().mParterInfo.parter_name;
            }

            if (null != mManLv)
            {
                mManLv.text = "Lv." + MarryManager.GetInstance().mParterInfo.parter_level.ToString();
            }

            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user != null)
            {
                if (null != mWoManName)
                {
                    mWoManName.text = user.GetShortName();
                }

                if (null != mWoManLv)
                {
                    mWoManLv.text = "Lv." + user.GetLevelValue().ToString();
                }
            }
        }

        if (null != mTokenItem)
        {
            // The slot's sheet comes from GetMarryCostItem, independently of the entries looped
            // over above.
            string sheetName = MarryManager.GetInstance().GetMarryCostItem();
            ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(sheetName);
            mTokenItem.SetSheet(sheet, false);
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("marry_panel");
    }

    /// <summary>
    /// obj is the clicked slot; a slot without a sheet shows no tooltip.
    /// </summary>
    void OnItemClick(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }

        ItemSheet sheet = obj.GetSheet();

        if (null != sheet)
        {
            CommonTipsManager.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
        }
    }

    void OnClickCancel()
    {
        GameUIManager.instance.CloseWindowToRollback("marry_panel");
    }

    void OnClickAgree()
    {
        // Sends the acceptance only; unlike cancel and close, this does not close the panel.
        T3MsgHandle.MsgMarry.SendMarryLeaderAckRequest();
    }
}
