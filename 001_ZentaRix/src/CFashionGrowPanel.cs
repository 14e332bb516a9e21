/*
 * Binds seven checkboxes to attribute state entries from
 * FashionAdvanceManager.GetLockAttrStateList and saves the user's choices back to them. Awake
 * finds the widgets under Anchor/Window. OnShow calls InitUI, which copies each entry's attr_state
 * into the checkbox picked by its attr_mode and attr_type. The close button calls SetStateList,
 * which writes 1 or 0 back into the same entry objects and sends the whole list to the server. The
 * window closes only when at least one box is checked. mTips1 and mTips2 are shown one at a time,
 * following the summary checkbox.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using Common;

public class CFashionGrowPanel:GameUIPanelBase
{
    /// <summary>
    /// Each checkbox is bound to child "Selecte/cbN" in Awake and matched to list entries in InitUI
    /// and SetStateList; a box left null is skipped by both.
    /// </summary>
    private ExUICheckbox mCheckBoxSum;        //综合潜能
    private ExUICheckbox mCheckBoxHp;         //生命上限
    private ExUICheckbox mCheckBoxWuLiDf;     //物理防御
    private ExUICheckbox mCheckBoxfaSuDf;     //法术防御
    private ExUICheckbox mCheckBoxWuLiGj;     //物理攻击
    private ExUICheckbox mCheckBoxfaSuGj;     //法术攻击
    private ExUICheckbox mCheckBoxAllDf;      //防御

    /// <summary>
    /// Hint objects shown one at a time: mTips1 while mCheckBoxSum is checked, mTips2 while it is
    /// not.
    /// </summary>
    private GameObject   mTips1 = null;
    private GameObject   mTips2 = null;

	public CFashionGrowPanel() 
    {

	}
    void Awake()
    {
        // If the window child is missing, Awake returns with every field null; every later use
        // null-checks, so the panel then shows nothing and sends nothing.
        GameObject window = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        if (null == window)
        {
            return;
        }
        //关闭
        UIButton closeBtn = ObjectCommon.GetChildUIButton(window, "Btn1");
        if (null != closeBtn)
        {
            // NGUI's EventDelegate.Set replaces any handlers already on onClick, so repeated
            // binding cannot stack up close calls.
            EventDelegate.Set(closeBtn.onClick, new EventDelegate.Callback(OnClickCloseBtn));
        }
        //综合潜能
        mCheckBoxSum = ObjectCommon.GetChildCheckBox(window, "Selecte/cb1");
        if (null != mCheckBoxSum)
        {
            mCheckBoxSum.onClickEvent = OnCheckBoxSum;
            // Starts unchecked; InitUI overwrites this from the manager's list each time the panel
            // is shown.
            mCheckBoxSum.isChecked = false;
        }
        //生命上限
        mCheckBoxHp = ObjectCommon.GetChildCheckBox(window, "Selecte/cb2");
        if (null != mCheckBoxHp)
        {
            mCheckBoxHp.onClickEvent = OnCheckBoxHp;
            mCheckBoxHp.isChecked = false;
        }
        //物理防御
        mCheckBoxWuLiDf = ObjectCommon.GetChildCheckBox(window, "Selecte/cb3");
        if(null != mCheckBoxWuLiDf)
        {
            mCheckBoxWuLiDf.onClickEvent = OnCheckBoxWuLiDf;
            mCheckBoxWuLiDf.isChecked = false;
        }
        //法术防御
        mCheckBoxfaSuDf = ObjectCommon.GetChildCheckBox(window, "Selecte/cb4");
        if(null != mCheckBoxfaSuDf)
        {
            mCheckBoxfaSuDf.onClickEvent = OnCheckBoxfaSuDf;
            mCheckBoxfaSuDf.isChecked = false;
        }
        //物理攻击
        mCheckBoxWuLiGj = ObjectCommon.GetChildCheckBox(window, "Selecte/cb5");
        if(null != mCheckBoxWuLiGj)
        {
            mCheckBoxWuLiGj.onClickEvent = OnCheckBoxWuLiGj;
            mCheckBoxWuLiGj.isChecked = false;
        }
        //魔法攻击
        mCheckBoxfaSuGj = ObjectCommon.GetChildCheckBox(window, "Selecte/cb6");
        if(null != mCheckBoxfaSuGj)
        {
            mCheckBoxfaSuGj.onClickEvent = OnCheckBoxfaSuGj;
            mCheckBoxfaSuGj.isChecked = false;
        }
        //防御类型
        mCheckBoxAllDf = ObjectCommon.GetChildCheckBox(window, "Selecte/cb7");
        if(null != mCheckBoxAllDf)
        {
            mCheckBoxAllDf.onClickEvent = OnCheckBoxAllDf;
            mCheckBoxAllDf.isChecked = false;
        }
        // Either hint may be absent; every SetActive call below is guarded for that.
        mTips1 = ObjectCommon.GetChild(window, "Tips1", false);
        mTips2 = ObjectCommon.GetChild(window, "Tips2", false);
    }

    /// <summary>
    /// Rereads the manager's list each time the panel is shown, so the boxes reflect stored entries
    /// rather than widget state left from an earlier showing.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        InitUI();
    }

    /// <summary>
    /// Drops the widget references; the handlers and InitUI null-check every field, so later calls
    /// do nothing.
    /// </summary>
    public override void OnRemove()
    {
        mCheckBoxSum = null;
        mCheckBoxHp = null;
        mCheckBoxWuLiDf = null;
        mCheckBoxfaSuDf = null;
        mCheckBoxWuLiGj = null;
        mCheckBoxfaSuGj = null;
        mCheckBoxAllDf = null;
        mTips1 = null;
        mTips2 = null;
    }


    public override void OnClose()
    {
        
    }


    //初始化UI数据
    void InitUI()
    {
        // These entry objects are the same ones SetStateList later writes into, so edits saved on
        // close show up the next time the panel opens.
        System.Collections.Generic.List<PBPotentialAttrState> attrStateList = FashionAdvanceManager.GetInstance().GetLockAttrStateList();
        if (null == attrStateList)
        {
            return;
        }

        // A box with no matching entry keeps its previous state, unchecked from Awake or whatever
        // it last showed. If two entries match one box, the later entry wins.
        for (int i = 0; i < attrStateList.Count; i++)
        {
            if (null == attrStateList[i])
            {
                continue;
            }
            // The summary entry needs both attr_mode and attr_type to be 0. This test stands apart
            // from the chain below, and no branch of the chain matches type 0.
            if (0 == attrStateList[i].attr_mode && 0 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxSum)
                {
                    // Any positive attr_state counts as checked; for example, state 2 checks the
                    // box the same way as 1.
                    mCheckBoxSum.isChecked = attrStateList[i].attr_state > 0 ? true : false;

                    // Sets the hints the same way OnCheckBoxSum does, so they match the stored
                    // state before the user clicks anything.
                    if (mCheckBoxSum.isChecked)
                    {
                        if (null != mTips1)
                        {
                            mTips1.SetActive(true);
                        }
                        if (null != mTips2)
                        {
                            mTips2.SetActive(false);
                        }
                    }
                    else
                    {
                        if (null != mTips1)
                        {
                            mTips1.SetActive(false);
                        }
                        if (null != mTips2)
                        {
                            mTips2.SetActive(true);
                        }
                    }
                }
            }
            // Each attr_type picks exactly one box: 6, 11, 12, 9, 10 and 85 in that order.
            // attr_mode is not tested here, so an entry of type 6 drives mCheckBoxHp whatever its
            // mode.
            if (6 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxHp)
                {
                    mCheckBoxHp.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
            else if (11 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxWuLiDf)
                {
                    mCheckBoxWuLiDf.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
            else if (12 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxfaSuDf)
                {
                    mCheckBoxfaSuDf.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
            else if (9 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxWuLiGj)
                {
                    mCheckBoxWuLiGj.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
            else if (10 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxfaSuGj)
                {
                    mCheckBoxfaSuGj.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
            else if(85 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxAllDf)
                {
                    mCheckBoxAllDf.isChecked = attrStateList[i].attr_state > 0 ? true : false;
                }
            }
        }

    }


    void OnClickCloseBtn()
    {
        // SetStateList returns false when no box is checked or no list exists. The message is then
        // shown under key POTENTIAL_CHECK and the window stays open.
        if (false == SetStateList())
        {
            MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_CHECK");
            return;
        }

        GameUIManager.instance.CloseWindowToRollback("fashion_growconfig_panel");
    }

    /// <summary>
    /// Writes each box's state into its matching entries in place, counts the checked ones and
    /// sends the list only if the count is positive. The entries keep the written values even when
    /// it returns false.
    /// </summary>
    bool SetStateList()
    {
        System.Collections.Generic.List<PBPotentialAttrState> attrStateList = FashionAdvanceManager.GetInstance().GetLockAttrStateList();
        if (null == attrStateList)
        {
            // A missing list counts the same as an empty selection, so the close button shows the
            // message.
            return false;
        }
        // Sum of the 1/0 states written below. For example, with only the summary box and the HP
        // box checked, num is 2 and the request is sent; with all boxes clear, num stays 0.
        int num = 0;

        for (int i = 0; i < attrStateList.Count; i++)
        {
            if (null == attrStateList[i])
            {
                continue;
            }
            // Same matching rules as InitUI. A null box leaves its entry's attr_state as it was,
            // and that entry adds nothing to num.
            if (0 == attrStateList[i].attr_mode && 0 == attrStateList[i].attr_type )
            {
                if (null != mCheckBoxSum)
                {
                    attrStateList[i].attr_state = mCheckBoxSum.isChecked?1:0;
                    num += attrStateList[i].attr_state;
                }
            }

            if (6 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxHp)
                {
                    attrStateList[i].attr_state = mCheckBoxHp.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
            else if (11 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxWuLiDf)
                {
                    attrStateList[i].attr_state = mCheckBoxWuLiDf.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
            else if (12 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxfaSuDf)
                {
                    attrStateList[i].attr_state = mCheckBoxfaSuDf.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
            else if (9 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxWuLiGj)
                {
                    attrStateList[i].attr_state = mCheckBoxWuLiGj.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
            else if (10 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxfaSuGj)
                {
                    attrStateList[i].attr_state = mCheckBoxfaSuGj.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
            else if(85 == attrStateList[i].attr_type)
            {
                if (null != mCheckBoxAllDf)
                {
                    attrStateList[i].attr_state = mCheckBoxAllDf.isChecked ? 1 : 0;
                    num += attrStateList[i].attr_state;
                }
            }
        }

        if (num > 0)
        {
            // Sends the entire list, including entries no box matched, whose attr_state is sent
            // unchanged.
            T3MsgHandle.MsgFashion.SendAttrStateRequest(attrStateList);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Click handler that keeps the two hints in step with the summary box. With the box missing it
    /// falls back to the checked layout, showing mTips1.
    /// </summary>
    void OnCheckBoxSum()
    {
        if (null == mCheckBoxSum)
        {
            if (null != mTips1)
            {
                mTips1.SetActive(true);
            }
            if (null != mTips2)
            {
                mTips2.SetActive(false);
            }
            return;
        }
        if (mCheckBoxSum.isChecked)
        {
            if (null != mTips1)
            {
                mTips1.SetActive(true);
            }
            if (null != mTips2)
            {
                mTips2.SetActive(false);
            }
        }
        else
        {
            if (null != mTips1)
            {
                mTips1.SetActive(false);
            }
            if (null != mTips2)
            {
                mTips2.SetActive(true);
            }
        }
    }


    void OnCheckBoxHp()
    {

    }

    void OnCheckBoxWuLiDf()
    {

    }

    void OnCheckBoxfaSuDf()
    {

    }

    void OnCheckBoxWuLiGj()
    {

    }

    void OnCheckBoxfaSuGj()
    {

    }

    void OnCheckBoxAllDf()
    {

    }
}
