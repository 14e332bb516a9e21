/*
 * Shows the outcome of a batch of potential-growth results taken from FashionAdvanceManager, in a
 * best-result area and a scrolling record list. Each time the panel is shown, InitUI clears the
 * best labels, switches the save area on or off by mTenSuccess and caches the manager's result
 * list. When mTenSuccess is set, the list's last entry is drawn as the best result by SetBestInfo.
 * InitList then draws the other entries in reverse order into pooled GrowInfo rows, cloning the
 * template only when the pool is too small. The buttons send feed or replace requests through
 * MsgFashion and close the window, some only after a confirm dialog.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using Common;
using FenteDex;
using T3MsgHandle;

public class CFashionGrowListPanel :GameUIPanelBase
{
    /// <summary>
    /// Title object of the save area; it is shown or hidden together with mSaveValue, opposite to
    /// mSaveNull.
    /// </summary>
    private GameObject mSaveValueTitle;             //固化说明
    private GameObject mSaveValue;                  //固化属性
    private GameObject mSaveNull;                   //未固化
    /// <summary>
    /// These six labels live under mSaveValue and show the best result's total change and up to two
    /// changed properties, as filled by SetBestInfo.
    /// </summary>
    private UILabel mBestSum;                       //最佳成长总和
    private UILabel mBestSumValue;
    private UILabel mBestOne;                       //最佳成长属性1
    private UILabel mBestOneValue;
    private UILabel mBestTwo;                       //最佳成长属性2
    private UILabel mBestTwoValue;

    /// <summary>
    /// Parent of every record row; InitList resets its scroll position and instantiated rows are
    /// put under its transform.
    /// </summary>
    private UIScrollView mGorwList;                 //成长记录
    /// <summary>
    /// Template row that is cloned for new records; it is kept hidden so it never shows as a row
    /// itself.
    /// </summary>
    private GameObject mGoreTemplate;               //消息模板
    /// <summary>
    /// Pool of row views reused across InitList calls; entry i holds the i-th displayed row, and
    /// the pool only grows, with spare rows hidden.
    /// </summary>
    private List<GrowInfo> mPotentialItemList = new List<GrowInfo>();
    /// <summary>
    /// Cached copy of the manager's result list, read again on every InitUI; InitList relies on it
    /// being set first.
    /// </summary>
    private List<ZentaRix.PBMsgPotentialTenResult> mPotentialTenList;

    void Awake() 
    { 
        // Every widget is found by a path under Anchor/Window; if the window is missing nothing is
        // bound, and the null checks in the other methods then skip all UI work.
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (null == window)
        {
            return;
        }

        UIButton bGuanbi = ObjectCommon.GetChildUIButton(window, "Btn0");
        if (null != bGuanbi)
        {
            // EventDelegate.Set replaces any handler already on the button, so running Awake again
            // cannot stack duplicate close handlers.
            EventDelegate.Set(bGuanbi.onClick, new EventDelegate.Callback(OnClickClose));
        }

        mSaveValueTitle = ObjectCommon.GetChild(window, "SuccessResult/Title");
        mSaveValue = ObjectCommon.GetChild(window, "SuccessResult/p0");
        mSaveNull = ObjectCommon.GetChild(window, "SuccessResult/Tips");

        if (null != mSaveValue)
        {
            // The best-value labels are looked up only when the save area exists; otherwise they
            // stay null and ClearInfo and SetBestInfo leave them alone.
            mBestSum = ObjectCommon.GetChildUILabel(mSaveValue, "l0");
            mBestSumValue = ObjectCommon.GetChildUILabel(mSaveValue, "l0value");
            mBestOne = ObjectCommon.GetChildUILabel(mSaveValue, "l1");
            mBestOneValue = ObjectCommon.GetChildUILabel(mSaveValue, "l1value");
            mBestTwo = ObjectCommon.GetChildUILabel(mSaveValue, "l2");
            mBestTwoValue = ObjectCommon.GetChildUILabel(mSaveValue, "l2value");
        }

        mGorwList = ObjectCommon.GetChildUIScrollView(window, "FaultResult/list");
        // The template is a child of the list itself, so clones created from it share the list as
        // their parent and local space.
        mGoreTemplate = ObjectCommon.GetChild(window, "FaultResult/list/p0");

        // Btn1 asks for another round of growth and Btn2 keeps the shown result; both are wired
        // the same way as the close button.
        UIButton mAgian = ObjectCommon.GetChildUIButton(window, "Btn1");
        if (null != mAgian)
        {
            EventDelegate.Set(mAgian.onClick, new EventDelegate.Callback(OnClickAgian));
        }
        UIButton mSave = ObjectCommon.GetChildUIButton(window, "Btn2");
        if (null != mSave)
        {
            EventDelegate.Set(mSave.onClick, new EventDelegate.Callback(OnClickSave));
        }
    }

    public override void OnShow(object showParam = null)
    {
        // InitUI runs on every show, so the panel always reflects the manager's current flags and
        // list rather than the state from its last opening.
        InitUI();
    }

    public override void OnRemove()
    {
        mSaveValueTitle = null;
        mSaveValue = null;
        mSaveNull = null;
        mBestSum = null;
        mBestSumValue = null;
        mBestOne = null;
        mBestOneValue = null;
        mBestTwo = null;
        mBestTwoValue = null;

        mGorwList = null;

        // Only each pooled row's references are dropped; the GrowInfo objects stay in the list,
        // and InitList later skips positioning any row whose mObj is null.
        if (mPotentialItemList != null)
        {
            for (int i = 0; i < mPotentialItemList.Count;i++)
            {
                if (mPotentialItemList[i] == null)
                {
                    continue;
                }
                mPotentialItemList[i].Clear();
            }
        }
    }

    public override void OnClose()
    {

    }

    private void ClearInfo()
    {
        // Each label is null-checked on its own because any of them may have failed to bind in
        // Awake.
        if (null != mBestSum)
        {
            mBestSum.text = string.Empty;
        }
        if (null != mBestSumValue)
        {
            mBestSumValue.text = string.Empty;
        }
        if (null != mBestOne)
        {
            mBestOne.text = string.Empty;
        }
        if (null != mBestOneValue)
        {
            mBestOneValue.text = string.Empty;
        }
        if (null != mBestTwo)
        {
            mBestTwo.text = string.Empty;
        }
        if (null != mBestTwoValue)
        {
            mBestTwoValue.text = string.Empty;
        }
    }

    private void InitUI()
    {
        // Clearing first keeps old best values from staying on screen when one of the early
        // returns below stops the refresh.
        ClearInfo();
        // mTenSuccess selects the layout: when set, the save area with best values is shown and
        // the tips object hidden; when not set, the reverse.
        if (FashionAdvanceManager.GetInstance().mTenSuccess == true)
        {
            if (null != mSaveValueTitle)
            {
                mSaveValueTitle.SetActive(true);
            }
            if (null != mSaveValue)
            {
                mSaveValue.SetActive(true);
            }
            if (null != mSaveNull)
            {
                mSaveNull.SetActive(false);
            }
            // The best result is taken as the last element of the manager's list; InitList leaves
            // that same element out of the record rows so it is not shown twice.
            mPotentialTenList = FashionAdvanceManager.GetInstance().GetPotentialTenList();
            if (mPotentialTenList == null)
            {
                return;
            }
            ZentaRix.PBMsgPotentialTenResult node = mPotentialTenList[mPotentialTenList.Count - 1];
            if (node == null)
            {
                return;
            }
            SetBestInfo(node);
        }
        else 
        {
            if (null != mSaveValueTitle)
            {
                mSaveValueTitle.SetActive(false);
            }
            if (null != mSaveValue)
            {
                mSaveValue.SetActive(false);
            }
            if (null != mSaveNull)
            {
                mSaveNull.SetActive(true);
            }
            // With no success flag, the list is still fetched so every entry can be shown as a
            // record row.
            mPotentialTenList = FashionAdvanceManager.GetInstance().GetPotentialTenList();
            if (mPotentialTenList == null)
            {
                return;
            }
        }
        // Reached only when the list is not null; a null list returns before the rows are rebuilt.
        InitList();
    }

    private void OnClickClose()
    {
        // While a success result is pending, closing first asks for confirmation with the
        // FashionWeaponTenClose text; SureClose is passed as the first callback of that dialog.
        if (FashionAdvanceManager.GetInstance().mTenSuccess == true)
        {
            AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponTenClose"), SureClose, null, TConsumeFunction.None);
        }
        else 
        {
            SureClose();
        }
    }

    private void SureClose()
    {
        // The GEPotentialTenBac event is raised before the window closes, so listeners hear of it
        // on every confirmed close.
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPotentialTenBac);
        GameUIManager.instance.CloseWindowToRollback("fashion_growlist_panel");
    }

    private void OnClickAgian()
    {   
        // mIsCanGrow picks between two prompt flows; in both, SendAgian is passed as the second
        // dialog callback and the dialog text depends on mTenSuccess or on the FashionCanGrowUp
        // string.
        if (FashionAdvanceManager.GetInstance().mIsCanGrow == true)
        {
            // The current no-notice choice for enWeaponFashion is written back: a new key is added
            // when none exists yet, otherwise the existing one is changed to the same value.
            bool isSelect = AffrimManager.GetInstance().GetNoNoticeState(TConsumeFunction.enWeaponFashion);
            //保存检查状态
            bool isHave = AffrimManager.GetInstance().IsHaveNoNoticeKey(TConsumeFunction.enWeaponFashion);
            if (isHave == false) //没有key
            {
                AffrimManager.GetInstance().AddNoticeKey(TConsumeFunction.enWeaponFashion, isSelect);
            }
            else
            {
                AffrimManager.GetInstance().ChangeNoNotice(TConsumeFunction.enWeaponFashion, isSelect);
            }
            // When isSelect is true, a pending success result still leads to a
            // FashionWeaponTenDown dialog whose first callback is SaveFirst; with no pending
            // result, the request is sent at once.
            if (isSelect == true)
            {
                if (FashionAdvanceManager.GetInstance().mTenSuccess == true)
                {
                    AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponTenDown"),SaveFirst,SendAgian, TConsumeFunction.None);
                }
                else
                {
                    SendAgian();
                }
            }
            else
            {
                // When isSelect is false, the FashionCanGrowUp dialog is shown with CloseUI and
                // SendAgian as its callbacks and enWeaponFashion as its function type.
                AffrimManager.GetInstance().ShowAffrimWindowOnClose(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionCanGrowUp"), CloseUI, SendAgian, TConsumeFunction.enWeaponFashion);
            }
        }
        else
        {
            if (FashionAdvanceManager.GetInstance().mTenSuccess == true)
            {
                // When growth is not possible, a pending success result is confirmed through the
                // OnClose dialog variant, again offering SaveFirst or SendAgian; with no pending
                // result the request goes out directly.
                AffrimManager.GetInstance().ShowAffrimWindowOnClose(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponTenDown"), SaveFirst, SendAgian, TConsumeFunction.None);
            }else
            {
                SendAgian();
            }
        }
    }

    //重新请求
    private void SendAgian()
    {
        // Only the request is sent here; the panel is not redrawn until it is shown again and
        // InitUI reads the manager once more.
        MsgFashion.SendPotentialTenFeedRequest();
    }

    //关闭ui
    private void CloseUI()
    {
        // Closes the window without raising the GEPotentialTenBac event that SureClose raises.
        GameUIManager.instance.CloseWindowToRollback("fashion_growlist_panel");
    }
    //确定固化
    private void OnClickSave()
    {
        // The replace request is sent before the window closes, and the window closes right after
        // without waiting for any reply.
        MsgFashion.SendPotentialTenReplaceRequest();
        GameUIManager.instance.CloseWindowToRollback("fashion_growlist_panel"); 
    }
    //先固化，再响应
    private void SaveFirst()
    {
        // Order matters here: the replace request goes out before the new feed request, so the
        // kept result is sent first.
        MsgFashion.SendPotentialTenReplaceRequest();
        MsgFashion.SendPotentialTenFeedRequest();
    }
    //最佳数值
    private void SetBestInfo(ZentaRix.PBMsgPotentialTenResult node)
    {
        // Any missing level of the result (node, pro_list, properties) or a null current property
        // list leaves the best labels as ClearInfo left them.
        if (node == null)
        {
            return;
        }
        if (node.pro_list == null)
        {
            return;
        }
        if (node.pro_list.properties == null)
        {
            return;
        }

        // bestSumz5 accumulates the total change; newFunc and newFunc2 are indexes into proList,
        // with -1 meaning no changed property was found.
        int bestSumz5 = 0;
        int newFunc = -1;
        int newValue = 0;
        int newFunc2 = -1;
        int newValue2 = 0;
        List<ZentaRix.PBProperty> proList = FashionAdvanceManager.GetInstance().GetCurProList();
        if (proList == null)
        {
            return;
        }
        // Every result property is matched with every current property of the same funcType, so a
        // funcType that appears twice in proList is counted twice.
        for (int i = 0; i < node.pro_list.properties.Count; i++)
        {
            if (node.pro_list.properties[i] == null)
            {
                continue;
            }
            for (int j = 0; j < proList.Count; j++)
            {
                if (proList[j] == null)
                {
                    continue;
                }
                if (proList[j].funcType == node.pro_list.properties[i].funcType)
                {
                    // Example: current A=100, B=200, C=300 and result A=150, B=200, C=250 give a
                    // total of 50 + 0 - 50 = 0.
                    bestSumz5 += node.pro_list.properties[i].value - proList[j].value;
                    // The first changed property fills newFunc and newValue; every later change
                    // overwrites newFunc2 and newValue2, so with three changes the last one is
                    // shown. In the example, A gives index 0 and +50, C gives index 2 and -50.
                    if (proList[j].value != node.pro_list.properties[i].value)
                    {
                        if (newFunc >= 0)
                        {
                            newFunc2 = j;
                            newValue2 = node.pro_list.properties[i].value - proList[j].value;
                        }
                        else
                        {
                            newFunc = j;
                            newValue = node.pro_list.properties[i].value - proList[j].value;
                        }
                    }
                }
            }
        }
        if (null != mBestSum)
        {
            mBestSum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponSum");
        }
        if (null != mBestSumValue)
        {
            // A total of zero counts as non-negative and is shown as "+0" in green.
            if (bestSumz5 >= 0)
            {
                mBestSumValue.text = string.Format("+{0}", bestSumz5.ToString());
                mBestSumValue.color = PkgSetting.WeaponGreen;
            }
            else
            {
                // Negative totals are written as "-" plus the absolute value, so the sign is never
                // doubled.
                mBestSumValue.text = string.Format("-{0}", Mathf.Abs(bestSumz5).ToString());
                mBestSumValue.color = PkgSetting.WeaponRed;
            }
        }
        // With no changed property, the first pair of labels is blanked instead of showing a zero.
        if (newFunc < 0)
        {
            if (null != mBestOne)
            {
                mBestOne.text = string.Empty;
            }
            if (null != mBestOneValue)
            {
                mBestOneValue.text = string.Empty;
            }
        }
        else
        {
            if (null != mBestOne)
            {
                // The bounds check guards the proList index taken from newFunc before it is read.
                if (newFunc < proList.Count && proList[newFunc] != null)
                {
                    mBestOne.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)proList[newFunc].funcType, 0);
                }
            }
            if (null != mBestOneValue)
            {
                if (newValue >= 0)
                {
                    if (newFunc < proList.Count && proList[newFunc] != null)
                    {
                        // funcType 85 is shown as a plain integer; any other type is treated as
                        // hundredths and shown as a percentage, so a change of 250 reads "+2.5%".
                        if (proList[newFunc].funcType == 85)
                        {
                            mBestOneValue.text = string.Format("+{0}", newValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            float pointValue = newValue / 100.0f;
                            mBestOneValue.text = string.Format("+{0}%", pointValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponGreen;
                        }
                    }
                }
                else
                {
                    if (newFunc < proList.Count && proList[newFunc] != null)
                    {
                        if (proList[newFunc].funcType == 85)
                        {
                            mBestOneValue.text = string.Format("-{0}", Mathf.Abs(newValue).ToString());
                            mBestOneValue.color = PkgSetting.WeaponRed;
                        }
                        else
                        {
                            // The absolute value is divided before formatting, so -250 reads
                            // "-2.5%" and is shown in red.
                            float tempValue = Mathf.Abs(newValue) / 100.0f;
                            mBestOneValue.text = string.Format("-{0}%", tempValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponRed;
                        }
                    }

                }
            }
        }
        // The second pair uses the same sign, color and funcType 85 rules as the first, applied to
        // newFunc2 and newValue2.
        if (newFunc2 < 0)
        {
            if (null != mBestTwo)
            {
                mBestTwo.text = string.Empty;
            }
            if (null != mBestTwoValue)
            {
                mBestTwoValue.text = string.Empty;
            }
        }
        else
        {
            if (null != mBestTwo)
            {
                if (newFunc2 < proList.Count && proList[newFunc2] != null)
                {
                    mBestTwo.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)proList[newFunc2].funcType, 0);
                }
            }
            if (null != mBestTwoValue)
            {
                if (newValue2 >= 0)
                {
                    if (newFunc2 < proList.Count && proList[newFunc2] != null)
                    {
                        if (proList[newFunc2].funcType == 85)
                        {
                            mBestTwoValue.text = string.Format("+{0}", newValue2.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            float pointValue = newValue2 / 100.0f;
                            mBestTwoValue.text = string.Format("+{0}%", pointValue.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponGreen;
                        }
                    }
                }
                else
                {
                    if (newFunc2 < proList.Count && proList[newFunc2] != null)
                    {
                        if (proList[newFunc2].funcType == 85)
                        {
                            mBestTwoValue.text = string.Format("-{0}", Mathf.Abs(newValue2).ToString());
                            mBestTwoValue.color = PkgSetting.WeaponRed;
                        }
                        else
                        {
                            float tempValue2 = Mathf.Abs(newValue2) / 100.0f;
                            mBestTwoValue.text = string.Format("-{0}%", tempValue2.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponRed;
                        }
                    }
                }
            }
        }
    }

    //成长记录列表
    private void InitList()
    {
        // Without the list view or the template, no rows can be positioned or cloned, so the
        // method stops before touching the pool.
        if (null == mGorwList || null == mGoreTemplate)
        {
            return;
        }
        if (mPotentialTenList == null)
        {
            // A null result list leaves the template hidden and the existing rows untouched.
            mGoreTemplate.SetActive(false);
            return;
        }
        List<ZentaRix.PBMsgPotentialTenResult> growList = new List<ZentaRix.PBMsgPotentialTenResult>();
        for (int i = 0; i < mPotentialTenList.Count; i++)
        {
            if (mPotentialTenList[i] == null)
            {
                continue;
            }
            // When mTenSuccess is set, the last entry is already drawn in the best area by
            // SetBestInfo, so it is left out of the rows.
            if (i == mPotentialTenList.Count - 1 && FashionAdvanceManager.GetInstance().mTenSuccess == true)
            {
                continue;
            }
            growList.Add(mPotentialTenList[i]);
        }
        if (growList != null)
        {
            // Reversing puts the last entry of the manager's list at the top row and the first
            // entry at the bottom.
            growList.Reverse();
        }
        // The scroll position is reset before rows are placed so the newly built list starts from
        // its top.
        mGorwList.ResetPosition();
        mGoreTemplate.SetActive(false); 
        // posY counts the rows placed so far; each row sits 90 units below the previous one, so
        // three rows land at y = 0, -90 and -180.
        int posY = 0;
        // When there are more entries than pooled rows, every pooled row is reused and the rest
        // are cloned; otherwise only the first growList.Count rows are reused and the others are
        // hidden.
        if (growList.Count > mPotentialItemList.Count)
        {
            for (int i = 0; i < mPotentialItemList.Count; i++)
            {
                if (mPotentialItemList[i] != null && growList[i] != null)
                {
                    if (mPotentialItemList[i].mObj != null)
                    {
                        mPotentialItemList[i].mObj.SetActive(true);
                        mPotentialItemList[i].mObj.transform.localPosition = new Vector3(0.0f, posY * -90.0f, 0.0f);
                        // posY only advances for rows that have a live object, so a pooled entry
                        // whose mObj was cleared takes no vertical slot.
                        posY++;
                    }
                    mPotentialItemList[i].SetInfo(growList[i]);
                }
            }
            for (int i = mPotentialItemList.Count; i < growList.Count; i++)
            {
                if (growList[i] == null)
                {
                    continue;
                }
                // New rows are cloned from the template and given a name built from their entry
                // index, then placed below the reused rows.
                GameObject reward = GameObject.Instantiate(mGoreTemplate) as GameObject;
                reward.SetActive(true);
                reward.name = string.Format("group{0}", i);
                reward.transform.parent = mGorwList.transform;
                // The scale is reset to one after parenting so the clone keeps its intended size
                // under the list's transform.
                reward.transform.localScale = Vector3.one;
                reward.transform.localPosition = new Vector3(0.0f, posY * -90.0f, 0.0f);

                GrowInfo nodeTemp = new GrowInfo();
                nodeTemp.InitObj(reward);
                nodeTemp.SetInfo(growList[i]);

                // Adding the new row to the pool lets later calls reuse it instead of cloning
                // again.
                mPotentialItemList.Add(nodeTemp);
                posY++;
            }       
        }
        else
        {
            for (int i = 0; i < growList.Count; i++)
            {
                if (mPotentialItemList[i] != null && growList[i] != null)
                {
                    if (mPotentialItemList[i].mObj != null)
                    {
                        mPotentialItemList[i].mObj.SetActive(true);
                        mPotentialItemList[i].mObj.transform.localPosition = new Vector3(0.0f, posY * -90.0f, 0.0f);
                        posY++;
                    }
                    mPotentialItemList[i].SetInfo(growList[i]);
                }
            }
	        // Rows beyond the current entry count are hidden, not destroyed, so they stay in the
	        // pool for later use.
	        for (int i = growList.Count; i < mPotentialItemList.Count; i++)
	        {
                if (mPotentialItemList[i] != null && mPotentialItemList[i].mObj != null)
                {
                    mPotentialItemList[i].mObj.SetActive(false);
                }
            }
        }
    }
}

/// <summary>
/// View for one record row: InitObj binds its labels by child name, SetInfo fills them from one
/// result, and Clear drops every reference.
/// </summary>
class GrowInfo
{
    private UILabel mBestSum;                       //最佳成长总和
    private UILabel mBestSumValue;
    private UILabel mBestOne;                       //最佳成长属性1
    private UILabel mBestOneValue;
    private UILabel mBestTwo;                       //最佳成长属性2
    private UILabel mBestTwoValue;

    /// <summary>
    /// Shows the result's feed_times formatted into the FashionWeaponGrowSum string.
    /// </summary>
    private UILabel mNum;                          //用第几次洗潜能
    /// <summary>
    /// Public so InitList can show, hide and position the row; it is null before InitObj and after
    /// Clear.
    /// </summary>
    public GameObject mObj;
    public void InitObj(GameObject go)
    {
        // A null object leaves the row unbound, and every label stays null, so SetInfo writes
        // nothing into it.
        if (null == go)
        {
            return;
        }
        mObj = go;
        mBestSum = ObjectCommon.GetChildUILabel(go, "l0");
        mBestSumValue = ObjectCommon.GetChildUILabel(go, "l0value");
        mBestOne = ObjectCommon.GetChildUILabel(go, "l1");
        mBestOneValue = ObjectCommon.GetChildUILabel(go, "l1value");
        mBestTwo = ObjectCommon.GetChildUILabel(go, "l2");
        mBestTwoValue = ObjectCommon.GetChildUILabel(go, "l2value");

        mNum = ObjectCommon.GetChildUILabel(go, "num");
    }

    public void Clear()
    {
        // Only the references are dropped; the row GameObject itself is neither hidden nor
        // destroyed here.
        mBestSum = null;                  
        mBestSumValue = null;
        mBestOne = null;                
        mBestOneValue = null;
        mBestTwo = null;                
        mBestTwoValue = null;

        mNum = null;
        mObj = null;
    }

    public void SetInfo(ZentaRix.PBMsgPotentialTenResult node)
    {
        // Stops at the first missing level of the result before writing any label, so the row
        // keeps whatever it showed last.
        if (node == null)
        {
            return;
        }

        if (node.pro_list == null)
        {
            return;
        }
        if (node.pro_list.properties == null)
        {
            return;
        }

        int bestSumz5 = 0;
        int newFunc = -1;
        int newValue = 0;
        int newFunc2 = -1;
        int newValue2 = 0;

        if (null != mNum)
        {
            // The count label is set before the current property list is fetched, so it is updated
            // even when that list is null and the rest of the row is not.
            mNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponGrowSum"), node.feed_times.ToString());
        }
        List<ZentaRix.PBProperty> proList = FashionAdvanceManager.GetInstance().GetCurProList();
        if (proList == null)
        {
            return;
        }
        // Same comparison as SetBestInfo: changes are summed per matching funcType, the first
        // change fills newFunc and the last later change fills newFunc2.
        for (int i = 0; i < node.pro_list.properties.Count; i++)
        {
            if (node.pro_list.properties[i] == null)
            {
                continue;
            }
            for (int j = 0; j < proList.Count; j++)
            {
                if (proList[j] == null)
                {
                    continue;
                }
                if (proList[j].funcType == node.pro_list.properties[i].funcType)
                {
                    bestSumz5 += node.pro_list.properties[i].value - proList[j].value;
                    if (proList[j].value != node.pro_list.properties[i].value)
                    {
                        if (newFunc >= 0)
                        {
                            newFunc2 = j;
                            newValue2 = node.pro_list.properties[i].value - proList[j].value;
                        }
                        else
                        {
                            newFunc = j;
                            newValue = node.pro_list.properties[i].value - proList[j].value;
                        }
                    }
                }
            }
        }
        if (null != mBestSum)
        {
            mBestSum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponSum");
        }
        if (null != mBestSumValue)
        {
            if (bestSumz5 >= 0)
            {
                mBestSumValue.text = string.Format("+{0}", bestSumz5.ToString());
                mBestSumValue.color = PkgSetting.WeaponGreen;
            }
            else
            {
                mBestSumValue.text = string.Format("-{0}", Mathf.Abs(bestSumz5).ToString());
                mBestSumValue.color = PkgSetting.WeaponRed;
            }
        }
        if (newFunc < 0)
        {
            if (null != mBestOne)
            {
                mBestOne.text = string.Empty;
            }
            if (null != mBestOneValue)
            {
                mBestOneValue.text = string.Empty;
            }
        }
        else
        {
            if (null != mBestOne)
            {
                if (newFunc < proList.Count && proList[newFunc] != null)
                {
                    mBestOne.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)proList[newFunc].funcType, 0);
                }
            }
            if (null != mBestOneValue)
            {
                if (newValue >= 0)
                {
                    if (newFunc < proList.Count && proList[newFunc] != null)
                    {
                        // funcType 85 shows the raw integer change; other types are divided by 100
                        // and shown with a percent sign.
                        if (proList[newFunc].funcType == 85)
                        {
                            mBestOneValue.text = string.Format("+{0}", newValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            float pointValue = newValue / 100.0f;
                            mBestOneValue.text = string.Format("+{0}%", pointValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponGreen;
                        }
                    }
                }
                else
                {
                    if (newFunc < proList.Count && proList[newFunc] != null)
                    {
                        if (proList[newFunc].funcType == 85)
                        {
                            mBestOneValue.text = string.Format("-{0}", Mathf.Abs(newValue).ToString());
                            mBestOneValue.color = PkgSetting.WeaponRed;
                        }
                        else
                        {
                            float tempValue = Mathf.Abs(newValue) / 100.0f;
                            mBestOneValue.text = string.Format("-{0}%", tempValue.ToString());
                            mBestOneValue.color = PkgSetting.WeaponRed;
                        }
                    }
                    
                }
            }
        }
        // With fewer than two changed properties, the second pair of labels is blanked so a reused
        // row does not keep values from its previous result.
        if (newFunc2 < 0)
        {
            if (null != mBestTwo)
            {
                mBestTwo.text = string.Empty;
            }
            if (null != mBestTwoValue)
            {
                mBestTwoValue.text = string.Empty;
            }
        }
        else
        {
            if (null != mBestTwo)
            {
                if (newFunc2 < proList.Count && proList[newFunc2] != null)
                {
                    mBestTwo.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)proList[newFunc2].funcType, 0);
                }
            }
            if (null != mBestTwoValue)
            {
                if (newValue2 >= 0)
                {
                    if (newFunc2 < proList.Count && proList[newFunc2] != null)
                    {
                        if (proList[newFunc2].funcType == 85)
                        {
                            mBestTwoValue.text = string.Format("+{0}", newValue2.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            float pointValue = newValue2 / 100.0f;
                            mBestTwoValue.text = string.Format("+{0}%", pointValue.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponGreen;
                        }
                    }
                   
                }
                else
                {
                    if (newFunc2 < proList.Count && proList[newFunc2] != null)
                    {
                        if (proList[newFunc2].funcType == 85)
                        {
                            mBestTwoValue.text = string.Format("-{0}", Mathf.Abs(newValue2).ToString());
                            mBestTwoValue.color = PkgSetting.WeaponRed;
                        }
                        else
                        {
                            float tempValue2 = Mathf.Abs(newValue2) / 100.0f;
                            mBestTwoValue.text = string.Format("-{0}%", tempValue2.ToString());
                            mBestTwoValue.color = PkgSetting.WeaponRed;
                        }
                    }
                }
            }
        }
    }
}
